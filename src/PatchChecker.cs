/*
 * Brings a database schema forward one numbered level at a time, from the level stored in tbversi
 * up to mxSupportPatch. RunPatch shows a modal progress form, and the form's Shown handler creates
 * the shared log list and starts a worker thread on ProcessPatch. The worker reads the stored
 * level with GetVersiUpdate, then calls ApplyUpdateN by reflection through CallMethod for each
 * next N, and stops at the first result other than 0. Each ApplyUpdateN gathers its statement text
 * from literals, fields or a file decrypted by ReadUpdateFile, runs it on the shared QueryRunner,
 * records N through UpdateVersi only after that succeeds, and adds one line to logLines. SaveLog
 * writes those lines to a per-version file when the loop ends, and NeddedPatch lets a caller ask
 * beforehand whether the stored level is below mxSupportPatch.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Threading;
using iPos.Library;

/// <summary>
/// Holds the state of one patch run: the query runner every step uses, the worker thread, the
/// progress form and the log list. The steps are found by name at run time, so a new level needs a
/// public parameterless method named ApplyUpdate plus the plain decimal level, returning int,
/// together with a raised mxSupportPatch.
/// </summary>
internal sealed class PatchChecker
{
    /// <summary>
    /// Kept only so the constructor can build benSql on it; nothing else here reads it.
    /// </summary>
    private DatabaseConnection connection;
    /// <summary>
    /// The one QueryRunner shared by GetVersiUpdate, UpdateVersi and every step. Each step hands it
    /// text and then calls Execute, and UpdateVersi does the same right after, so two steps must
    /// never use it at the same time; the worker loop runs them strictly one after another.
    /// </summary>
    private QueryRunner benSql;
    /// <summary>
    /// Worker thread created in fpch_Shown to run ProcessPatch, so the modal form's message loop
    /// stays free to paint and to serve the worker's Invoke calls.
    /// </summary>
    private System.Threading.Thread proses;
    /// <summary>
    /// Created and shown by RunPatch on the calling thread. The worker touches its label and
    /// progress bar only through progressForm.Invoke, which runs each delegate on the form's thread
    /// and waits for it to finish.
    /// </summary>
    private iPos.Library.ProgressForm2 progressForm;
    /// <summary>
    /// Log of one run: an opening line, then one line per attempted step or failed reflection call.
    /// It stays null until fpch_Shown creates it, so an ApplyUpdate method, CallMethod or SaveLog
    /// called before the form is shown fails at its first Add or foreach.
    /// </summary>
    private System.Collections.ArrayList logLines;
    /// <summary>
    /// Raised by one for each failed step, failed file read, failed row query or failed reflection
    /// call; a run in which every step succeeds leaves it at 0.
    /// </summary>
    private int errorCount;
    /// <summary>
    /// Full path of the log written by the last SaveLog call; empty before SaveLog has run.
    /// </summary>
    private string firlog = string.Empty;
    /// <summary>
    /// Highest level this class applies. ProcessPatch runs levels up to and including this number,
    /// NeddedPatch compares against it, and ApplyUpdate188 is the matching last step. Adding level
    /// 189 means adding ApplyUpdate189 and raising this to 189; if only the method is added,
    /// ProcessPatch never reaches it.
    /// </summary>
    private int mxSupportPatch = 188;

    /// <summary>
    /// Binds the checker to one connection and builds the shared runner; the form, the thread and
    /// the log list are not created until RunPatch.
    /// </summary>
    public PatchChecker(DatabaseConnection c)
    {
        connection = c;
        benSql = new QueryRunner(connection);
    }
    /// <summary>
    /// Reads the stored schema level from tbversi. It returns -1 when the select reports failure,
    /// otherwise the versi value of the last row read, converted to int.
    /// </summary>
    public int GetVersiUpdate()
    {
        string vers;
        int vsup = -1;
        vers = string.Empty;
        benSql.Query("select versi from tbversi");
        DataTable dts = null;
        // A result above 0 from this Query overload is treated as failure and gives -1.
        // NeddedPatch then turns -1 into 0 and reports that a patch is needed, and ProcessPatch
        // starts at level 0 with needUpdate = 188 - (-1) = 189.
        if (benSql.Query("select versi,versinm from tbversi", ref dts, true) > 0)
        {
            return vsup;
        }
        // Only the last row's value survives the loop: with rows holding 40 and then 41, the
        // method returns 41. That is why UpdateVersi writes every row, so the order of rows does
        // not change the answer.
        foreach (DataRow dr in dts.Rows)
        {
            vers = ValueConverter.ToText(dr["versi"]);
            string def = ValueConverter.ToText(dr["versinm"]);
        }
        // With no rows, vers is still string.Empty, and Convert.ToInt32 throws FormatException for
        // it, as it does for text such as 4a; the caller receives the exception rather than -1.
        return Convert.ToInt32(vers);
    }
    /// <summary>
    /// Stores level vs in tbversi after a step's own statements have run. It is called only from
    /// success paths, so the stored level advances one step at a time.
    /// </summary>
    private void UpdateVersi(int vs)
    {
        string sql = string.Empty;
        // For vs = 42 the text is update tbversi set versi=42; with no WHERE clause, so every row
        // of tbversi takes the new level and GetVersiUpdate reads it back whichever row comes
        // last.
        sql = "update tbversi set versi=" + vs.ToString() + ";";
        benSql.Query(sql);
        // Exceptions from this Execute end here. The calling step goes on to log its line and
        // return 0 either way, so the log alone does not show whether the version write itself
        // succeeded.
        try
        {
            benSql.Execute();
        }
        catch (Exception e1)
        {
        }
    }
    /// <summary>
    /// Writes every line in logLines to a log file in a per-major-version folder under the user's
    /// local application data, then records that path in firlog. ProcessPatch calls it once, after
    /// its loop, whether the loop finished or broke.
    /// </summary>
    private void SaveLog()
    {
        // The folder is LocalApplicationData, then iPos, AppInfo.MajorVersion and us joined
        // without separators, for example %LOCALAPPDATA%\iPos<major>us.
        string pthl = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\iPos" + AppInfo.MajorVersion + "us";
        // StreamWriter does not create missing folders, so the folder is made before the file is
        // opened.
        if (!Directory.Exists(pthl))
        {
            Directory.CreateDirectory(pthl);
        }
        // The file name depends only on the product version, for example pch_<product
        // version>.log, so every run under one build writes to the same file.
        firlog = pthl + @"\pch_" + Application.ProductVersion + ".log";
        // This constructor truncates an existing file, so the earlier log for the same product
        // version is replaced rather than added to.
        StreamWriter swl = new StreamWriter(firlog);
        try
        {
            foreach (string logLine in logLines)
            {
                swl.WriteLine(logLine);
            }
        }
        finally
        {
            // finally closes the file even if a WriteLine throws, so the handle is not left open
            // for the next run.
            swl.Dispose();
        }
    }
    /// <summary>
    /// Entry point for a patch run: builds the progress form, wires its Shown event to start the
    /// worker, and shows it modally. The calling thread blocks inside ShowDialog until the form is
    /// closed.
    /// </summary>
    public void RunPatch()
    {
        progressForm = new iPos.Library.ProgressForm2();
        progressForm.Text = "Patching Database";
        progressForm.StartPosition = FormStartPosition.CenterScreen;
        // The handler must be attached before ShowDialog, because Shown is raised while ShowDialog
        // is already running and ShowDialog returns only after the form closes.
        progressForm.Shown += new EventHandler(fpch_Shown);
        // The modal loop started here is also what carries out the worker's progressForm.Invoke
        // calls; without a running loop on this thread they would wait indefinitely.
        progressForm.ShowDialog();
    }
    /// <summary>
    /// Starting the worker after Shown guarantees the form has a window handle, which the worker's
    /// progressForm.Invoke calls need.
    /// </summary>
    void fpch_Shown(object sender, EventArgs e)
    {
        // A fresh list for each run, created before the thread starts, so every step the worker
        // calls can add to it without a null check.
        logLines = new System.Collections.ArrayList();
        // This opening line is always the first line written by SaveLog, ahead of the step lines.
        logLines.Add("Inisialisasi Database");
        // ProcessPatch runs on its own thread so the long chain of database steps does not block
        // the form's message loop.
        proses = new Thread(new ThreadStart(ProcessPatch));
        proses.Start();
    }
    /// <summary>
    /// Tells a caller whether ProcessPatch would run at least one level, comparing the stored level
    /// plus one with mxSupportPatch. It returns false only when the stored level is 188 or higher.
    /// </summary>
    public bool NeddedPatch()
    {
        bool nder = true;
        int cversi = mxSupportPatch;
        int idb = GetVersiUpdate();
        // Worked cases: stored 188 gives 189, which is above 188, so false; stored 150 gives 151,
        // so true; a failed read gives -1 + 1 = 0, so true.
        idb = idb + 1;
        if (idb > cversi)
        {
            // tak perlu patch...
            nder = false;
        }
        return nder;
    }
    /// <summary>
    /// Body of the worker thread. Runs ApplyUpdate(stored+1) through ApplyUpdate(mxSupportPatch) in
    /// order and stops at the first step that returns a value other than 0. Every form access goes
    /// through progressForm.Invoke, because the form belongs to the UI thread.
    /// </summary>
    private void ProcessPatch()
    {
        int vrDb = -1;
        // cversi is a local copy of the top level, 188 as the field stands.
        int cversi = mxSupportPatch;
        vrDb = GetVersiUpdate();
        // Number of levels to run, and the bar's Maximum: with 185 stored, needUpdate is 3 and
        // levels 186, 187 and 188 follow.
        int needUpdate = (cversi - vrDb);
        int level = vrDb;
        level = level + 1;
        // Nothing to run: the method returns before touching the form or calling SaveLog, so no
        // log file is written on this path and the bar keeps its initial style.
        if (level > cversi)
        {
            return;
        }
        // Invoke is synchronous, so the Maximum and Blocks style are set before the first step
        // starts.
        progressForm.Invoke(new MethodInvoker(delegate()
        {
            progressForm.progressBar1.Maximum = needUpdate;
            progressForm.progressBar1.Style = ProgressBarStyle.Blocks;
        }));
        // idx counts steps started. It is raised inside the UI delegate, and because Invoke waits,
        // the value read in the next delegate is already current.
        int idx = 0;
        while (level <= cversi)
        {
            // The label names the level about to run. level is captured by the delegate, and since
            // Invoke waits, the label shows the current value, not a later one.
            progressForm.Invoke(new MethodInvoker(delegate()
            {
                idx++;
                progressForm.label1.Text = "Update Versi " + level.ToString() + " ...";
            }));
            // Any result other than 0 stops the chain. CallMethod returns -1 when the method is
            // missing or throws, and -1 stops the loop as well.
            if (CallMethod("ApplyUpdate" + level.ToString()) != 0)
                break;
            // Reached only after a 0 result, so the bar shows completed levels. With 185 stored,
            // if 186 succeeds and 187 fails, the label reads Update Versi 187, idx is 2, but the
            // bar stays at 1 when the loop breaks.
            progressForm.Invoke(new MethodInvoker(delegate()
            {
                progressForm.progressBar1.Value = idx;
            }));
            // level moves on only after a step returned 0. The loop never rereads tbversi, so the
            // next level comes from this counter, not from the table.
            level = level + 1;
        }
        // Runs after a normal end and after a break alike, so the log always covers the step that
        // failed.
        SaveLog();
        // This also runs after a break, so a full bar alone does not show that every level ran;
        // the log lines do.
        progressForm.Invoke(new MethodInvoker(delegate()
        {
            progressForm.progressBar1.Style = ProgressBarStyle.Continuous;
            progressForm.progressBar1.Value = progressForm.progressBar1.Maximum;
        }));
    }
    /// <summary>
    /// Calls the public method named stdm on this object by reflection and returns its int result.
    /// Any exception, including a name that is not found, is logged and turned into -1.
    /// </summary>
    private int CallMethod(string stdm)
    {
        // -1 is what ProcessPatch sees for any failure in this method, and it ends the loop like
        // any other result other than 0.
        int nret = -1;
        try
        {
            // GetMethod(string) finds only public methods, so a private step or an unknown name
            // such as ApplyUpdate07 yields null, and Invoke on null throws NullReferenceException.
            // A method that takes parameters or does not return int also throws, at Invoke or at
            // the cast.
            nret = (int)this.GetType().GetMethod(stdm).Invoke(this, null);
        }
        catch (Exception stde)
        {
            // An exception thrown inside the invoked method arrives wrapped in
            // TargetInvocationException, so stde.Message is usually the wrapper's text rather than
            // the step's own error.
            string logLine = "Call Method " + stdm + " error" + stde.Message; ;
            logLines.Add(logLine);
            errorCount++;
        }
        return nret;
    }
    /// <summary>
    /// Escapes a value for use inside a single-quoted SQL literal by doubling every quote: a'b
    /// becomes a''b. null comes back as null, and an empty string comes back unchanged.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }
    /// <summary>
    /// Decrypts sql\&lt;fil&gt; under the application folder into a temp file, reads it as text and
    /// hands it back in sql. Returns 0 with err "OK" on success, 1 if the source file is missing,
    /// and 2 if decryption left no output file. Mind the order of the out parameters: err is the
    /// status text and sql is the script. Callers pass (out message, out err), so in those callers
    /// err holds the SQL and message holds the status.
    /// </summary>
    private int ReadUpdateFile(string fil, out string err, out string sql)
    {
        string vMsg = string.Empty;
        err = "OK";
        sql = vMsg;
        // The encrypted script lives in the sql folder beside the executable, for example <startup
        // folder>\sql\42-32-042-wh.px.
        string spt = Application.StartupPath + @"\sql\" + fil;
        // Every call decrypts to the same fixed name, ~tmp.zip in the user-level TEMP folder, so
        // calls must not overlap; the worker runs the steps one at a time.
        string tpt = Environment.GetEnvironmentVariable("TEMP", EnvironmentVariableTarget.User) + @"\~tmp.zip";
        string pss = AppSettings.CustomerPassword;
        // An old temp file is removed first so that the existence check after Decrypt reflects
        // this decryption only, and a leftover file from an earlier call cannot pass as success.
        if (File.Exists(tpt))
        {
            File.Delete(tpt);
        }
        if (!File.Exists(spt))
        {
            err = "File " + fil + " not found...";
            return 1;
        }
        // AES mode with the password from AppSettings is used for every level file; Decrypt's own
        // result is not checked, only whether it produced the temp file.
        ArchiveExtractor dex = new ArchiveExtractor(ArchiveExtractor.ArchiveMode.AES);
        dex.Decrypt(spt, tpt, pss);
        // No output file means decryption produced nothing usable, reported as code 2 with the
        // file name in the status text.
        if (!File.Exists(tpt))
        {
            err = "Error Decipher File " + fil + " ...?";
            return 2;
        }
        // The whole decrypted text is read into memory at once and then handed back as a single
        // script.
        StreamReader sr = new StreamReader(tpt);
        vMsg = sr.ReadToEnd();
        sr.Close();
        // The temp file is deleted right after reading, so the next level's file starts from an
        // empty slot.
        if (File.Exists(tpt))
        {
            File.Delete(tpt);
        }
        sql = vMsg;
        return 0;
    }
    /// <summary>
    /// Level 2 and the template most steps follow: hand benSql the statement text, call Execute
    /// inside try, and only after it returns record the level through UpdateVersi and log the line.
    /// A throw is logged with its message, counted in errorCount and returned as 1, which ends
    /// ProcessPatch with tbversi still at the previous level, so the next run begins here again.
    /// </summary>
    public int ApplyUpdate2()
    {
        int result = -1;
        int version = 2;
        // message holds Cn.asuc until an exception replaces it with the exception's text, so the
        // step's single log line carries one or the other.
        string message = Cn.asuc;
        benSql.Query("alter table tbdisc add transtype integer");
        try
        {
            // Execute is inside try so that a failing statement comes back as a logged 1. If it
            // escaped, CallMethod would log only the reflection wrapper's message and return -1.
            benSql.Execute();
            // UpdateVersi comes after this step's Execute; recording level 2 first would mark it
            // as done even if the alter then failed.
            UpdateVersi(version);
            // With level 2 the line reads V, the product version, then to versi 2 - and the
            // message.
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 3 runs a script decrypted from sql\3-32-003t.px instead of fixed text. A missing or
    /// unreadable file returns 1 or 2 before anything is executed, so tbversi stays at 2.
    /// </summary>
    public int ApplyUpdate3()
    {
        int result = -1;
        int version = 3;
        string message = Cn.asuc;
        string err = string.Empty;
        // Despite its name, err receives the decrypted SQL, and message the status text. On success
        // the log line therefore ends in "OK".
        result = ReadUpdateFile("3-32-003t.px", out message, out err);
        // Either code from ReadUpdateFile ends the run just as a failed Execute does; the log line
        // then carries ReadUpdateFile's status text, such as the not-found message naming
        // 3-32-003t.px.
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        // The whole decrypted script goes to benSql as one text.
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 4 adds three varchar(200) columns: reasonchg to tborder, and voidreason to tbinvc and
    /// tbretbrg_h, all sent as one text.
    /// </summary>
    public int ApplyUpdate4()
    {
        int result = -1;
        int version = 4;
        string message = Cn.asuc;
        result = 0;
        string stdsq = string.Empty;
        // Each statement ends in a semicolon so the joined text keeps the three alters apart. If
        // Execute throws, the log line holds only the exception message and does not say which of
        // the three alters was reached.
        stdsq = "alter table tborder add reasonchg varchar(200);";
        stdsq += "alter table tbinvc add voidreason varchar(200);";
        stdsq += "alter table tbretbrg_h add voidreason varchar(200);";
        benSql.Query(stdsq);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 5 is one fixed alter adding servercustomnum, varchar(36), to tbsetting. When tbversi
    /// holds 4, this is the first level run and the bar's Maximum is 188 - 4 = 184.
    /// </summary>
    public int ApplyUpdate5()
    {
        int result = -1;
        int version = 5;
        string message = Cn.asuc;
        result = 0;
        benSql.Query("alter table tbsetting add servercustomnum varchar(36)");
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 6 takes the file path of level 3 with 6-32-006t.px. If the file is not found, nothing
    /// reaches benSql, the log line names the file, and the run ends with tbversi at 5.
    /// </summary>
    public int ApplyUpdate6()
    {
        int result = -1;
        int version = 6;
        string message = Cn.asuc;
        string err = string.Empty;
        // The return code from ReadUpdateFile is kept in result and returned unchanged on failure,
        // so ProcessPatch sees 1 for a missing file and 2 for a failed decryption.
        result = ReadUpdateFile("6-32-006t.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 7 uses 7-32-007t.px. Because ReadUpdateFile decrypts into one shared temp file and
    /// deletes it after reading, this step and the file steps around it rely on running one after
    /// another.
    /// </summary>
    public int ApplyUpdate7()
    {
        int result = -1;
        int version = 7;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("7-32-007t.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 8 joins four fields in a fixed order, iExe32, iExe118, iExe118_end, then iExe219, and
    /// sends them as one text. The numbers in the field names differ from the level; only the order
    /// of the += lines decides the order benSql receives them in.
    /// </summary>
    public int ApplyUpdate8()
    {
        int result = -1;
        int version = 8;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe32;
        err += Cl.iExe118;
        err += Cl.iExe118_end;
        err += Cl.iExe219;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 9 sends the longest assembled text below level 153: 38 pieces joined in the order of
    /// the lines below, run by a single Execute.
    /// </summary>
    public int ApplyUpdate9()
    {
        int result = -1;
        int version = 9;
        string message = Cn.asuc;
        string err = string.Empty;
        // iExe9_01 through iExe9_22 come first, in numeric order.
        err = Cl.iExe9_01;
        err += Cl.iExe9_02;
        err += Cl.iExe9_03;
        err += Cl.iExe9_04;
        err += Cl.iExe9_05;
        err += Cl.iExe9_06;
        err += Cl.iExe9_07;
        err += Cl.iExe9_08;
        err += Cl.iExe9_09;
        err += Cl.iExe9_10;
        err += Cl.iExe9_11;
        err += Cl.iExe9_12;
        err += Cl.iExe9_13;
        err += Cl.iExe9_14;
        err += Cl.iExe9_15;
        err += Cl.iExe9_16;
        err += Cl.iExe9_17;
        err += Cl.iExe9_18;
        err += Cl.iExe9_19;
        err += Cl.iExe9_20;
        err += Cl.iExe9_21;
        err += Cl.iExe9_22;
        // From here the fields repeat in groups of four, X, b, X, c, with X taken as a, d, e and f
        // in turn; iExe9_b and iExe9_c each appear four times, and a, d, e and f twice each.
        // Dropping or moving one of these repeats changes the text sent.
        err += Cl.iExe9_a;
        err += Cl.iExe9_b;
        err += Cl.iExe9_a;
        err += Cl.iExe9_c;
        err += Cl.iExe9_d;
        err += Cl.iExe9_b;
        err += Cl.iExe9_d;
        err += Cl.iExe9_c;
        err += Cl.iExe9_e;
        err += Cl.iExe9_b;
        err += Cl.iExe9_e;
        err += Cl.iExe9_c;
        err += Cl.iExe9_f;
        err += Cl.iExe9_b;
        err += Cl.iExe9_f;
        err += Cl.iExe9_c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 10 sends the fixed text alter wizard set sourcenc='' with an empty quoted value. If
    /// Execute rejects it, level 10 is logged with the error and the run stops with tbversi at 9.
    /// </summary>
    public int ApplyUpdate10()
    {
        int result = -1;
        int version = 10;
        string message = Cn.asuc;
        benSql.Query("alter wizard set sourcenc=''");
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 11 sends iExe518 followed by iExe89 as one text; as at level 8, the numbers in the
    /// field names are not the level number.
    /// </summary>
    public int ApplyUpdate11()
    {
        int result = -1;
        int version = 11;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe518;
        err += Cl.iExe89;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 12 passes Cl.iExe12 straight to benSql without a local string, the shortest form of
    /// the template.
    /// </summary>
    public int ApplyUpdate12()
    {
        int result = -1;
        int version = 12;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe12);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 13 sends iExe213 then iExe204. iExe213 is sent again at level 101, so a database that
    /// runs both levels receives that text twice, and any change to that field affects both levels.
    /// </summary>
    public int ApplyUpdate13()
    {
        int result = -1;
        int version = 13;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe213;
        err += Cl.iExe204;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 14 sends Cl.iExe422. With tbversi at 13 when the run starts, the label shows Update
    /// Versi 14 ... first, and after success the bar is set to 1 of 175.
    /// </summary>
    public int ApplyUpdate14()
    {
        int result = -1;
        int version = 14;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe422);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 15 sends Cl.iExe210. After success ProcessPatch goes on to 16 in the same pass without
    /// reading tbversi again.
    /// </summary>
    public int ApplyUpdate15()
    {
        int result = -1;
        int version = 15;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe210);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 16 sends Cl.iExe118_161, a different field from the iExe118 used at level 8.
    /// </summary>
    public int ApplyUpdate16()
    {
        int result = -1;
        int version = 16;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe118_161);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 17 sends Cl.iExe416. The log line is added after UpdateVersi, so a success line for 17
    /// means both this Execute and the version write were reached.
    /// </summary>
    public int ApplyUpdate17()
    {
        int result = -1;
        int version = 17;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe416);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 18 sends Cl.iExe18. result starts at -1, but both the success branch and the catch
    /// overwrite it, so this step returns only 0 or 1.
    /// </summary>
    public int ApplyUpdate18()
    {
        int result = -1;
        int version = 18;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe18);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 19 sends Cl.iExe_opr_399 alone; levels 20, 21 and 25 send other iExe_opr fields.
    /// </summary>
    public int ApplyUpdate19()
    {
        int result = -1;
        int version = 19;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe_opr_399);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 20 sends iExe_cb_419 and then iExe_opr_419 in one text; a failure in either part fails
    /// the whole level, and the log line does not say which part.
    /// </summary>
    public int ApplyUpdate20()
    {
        int result = -1;
        int version = 20;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe_cb_419;
        err += Cl.iExe_opr_419;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 21 sends Cl.iExe_opr_421. When tbversi holds 20, needUpdate is 168 and this is idx 1.
    /// </summary>
    public int ApplyUpdate21()
    {
        int result = -1;
        int version = 21;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe_opr_421);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 22 sends iExe_cb_424 followed by iExe_cb_22 as one text.
    /// </summary>
    public int ApplyUpdate22()
    {
        int result = -1;
        int version = 22;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe_cb_424;
        err += Cl.iExe_cb_22;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 23 sends Cl.iExe_cb_23. The early result = 0 does not decide the outcome; the try or
    /// the catch sets the value returned.
    /// </summary>
    public int ApplyUpdate23()
    {
        int result = -1;
        int version = 23;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe_cb_23);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 24 sends Cl.iExe_wh_424. On failure errorCount rises by one and the run ends with
    /// tbversi at 23.
    /// </summary>
    public int ApplyUpdate24()
    {
        int result = -1;
        int version = 24;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe_wh_424);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 25 sends Cl.iExe_opr_425; the log line for it reads to versi 25 whether it succeeds or
    /// fails, with only the text after the dash differing.
    /// </summary>
    public int ApplyUpdate25()
    {
        int result = -1;
        int version = 25;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe_opr_425);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 26 sends Cl.iExe_cb_426, the last fixed-field level before the file-based levels 27
    /// and 28.
    /// </summary>
    public int ApplyUpdate26()
    {
        int result = -1;
        int version = 26;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe_cb_426);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 27 reads sql\27-32-027-cb.px under the startup folder. The temp file is cleared before
    /// decryption and deleted after reading, so a failed decryption here cannot reuse text from
    /// level 26 or earlier.
    /// </summary>
    public int ApplyUpdate27()
    {
        int result = -1;
        int version = 27;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("27-32-027-cb.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 28 reads 28-32-028-wh.px. When the file is absent, the log line says File
    /// 28-32-028-wh.px not found..., errorCount rises and 1 is returned.
    /// </summary>
    public int ApplyUpdate28()
    {
        int result = -1;
        int version = 28;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("28-32-028-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 29 runs Cl.i_Exe_WH_428 only on a database whose AppInfo.DatabaseRole equals Cn.maind.
    /// Otherwise the text stays empty, and level 29 is still recorded and logged if Execute accepts
    /// the empty text.
    /// </summary>
    public int ApplyUpdate29()
    {
        int result = -1;
        int version = 29;
        string message = Cn.asuc;
        string err = string.Empty;
        // The role check is made when this level runs; changing the role afterwards does not bring
        // back a level already recorded in tbversi.
        if (AppInfo.DatabaseRole == Cn.maind)
        {
            err = Cl.i_Exe_WH_428;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 30 reads 30-32-030-wh.px. If decryption leaves no temp file, the log line says Error
    /// Decipher File 30-32-030-wh.px ...? and 2 is returned, which ends the run with tbversi at 29.
    /// </summary>
    public int ApplyUpdate30()
    {
        int result = -1;
        int version = 30;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("30-32-030-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 31 reads 31-32-031-wh.px; on success the whole decrypted text goes to benSql as one
    /// text and one Execute.
    /// </summary>
    public int ApplyUpdate31()
    {
        int result = -1;
        int version = 31;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("31-32-031-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 32 gives benSql an empty text, so its work is the version write and the log line;
    /// whether Execute accepts empty text decides whether 32 is recorded or logged as failed.
    /// </summary>
    public int ApplyUpdate32()
    {
        int result = -1;
        int version = 32;
        string message = Cn.asuc;
        benSql.Query(string.Empty);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 33 sends Cl.iExe32933 alone.
    /// </summary>
    public int ApplyUpdate33()
    {
        int result = -1;
        int version = 33;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe32933);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 34 reads 34-32-034.px, whose name has no suffix after the third number; ReadUpdateFile
    /// takes the name exactly as written here.
    /// </summary>
    public int ApplyUpdate34()
    {
        int result = -1;
        int version = 34;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("34-32-034.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 35 reads 35-32-035-wh.px. A failed read logs and returns before benSql.Query, so the
    /// runner is not handed any text by this step.
    /// </summary>
    public int ApplyUpdate35()
    {
        int result = -1;
        int version = 35;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("35-32-035-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 36 reads 36-32-036-cb.px. Renaming the shipped file without changing this literal
    /// makes the step return 1 and stop the run at 35.
    /// </summary>
    public int ApplyUpdate36()
    {
        int result = -1;
        int version = 36;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("36-32-036-cb.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 37 sends Cl.iExe37x; the early result = 0 is overwritten by the try or the catch.
    /// </summary>
    public int ApplyUpdate37()
    {
        int result = -1;
        int version = 37;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe37x);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 38 sends Cl.iExe38x. With tbversi at 37 the bar's Maximum is 151 and this is idx 1.
    /// </summary>
    public int ApplyUpdate38()
    {
        int result = -1;
        int version = 38;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe38x);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 39 reads 39-32-039-wh.px. The result = 0 set above is replaced at once by
    /// ReadUpdateFile's code.
    /// </summary>
    public int ApplyUpdate39()
    {
        int result = -1;
        int version = 39;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        result = ReadUpdateFile("39-32-039-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 40 sends Cl.iExe40. A step that returns 0 here lets ProcessPatch go straight on to 41
    /// in the same pass.
    /// </summary>
    public int ApplyUpdate40()
    {
        int result = -1;
        int version = 40;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe40);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 41 sends Cl.iExe41; its failure leaves tbversi at 40, and NeddedPatch still reports
    /// true on the next check.
    /// </summary>
    public int ApplyUpdate41()
    {
        int result = -1;
        int version = 41;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe41);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 42 reads 42-32-042-wh.px from the sql folder, decrypted through the shared temp file.
    /// </summary>
    public int ApplyUpdate42()
    {
        int result = -1;
        int version = 42;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("42-32-042-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 43 sends Cl.iExe43 as a single text and a single Execute.
    /// </summary>
    public int ApplyUpdate43()
    {
        int result = -1;
        int version = 43;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe43);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 44 reads 44-32-044-wh.px. The status text from ReadUpdateFile, not an exception
    /// message, is what the log shows when the file is absent.
    /// </summary>
    public int ApplyUpdate44()
    {
        int result = -1;
        int version = 44;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("44-32-044-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 45 reads 45-32-045-wh.px, the second of two consecutive file-based levels.
    /// </summary>
    public int ApplyUpdate45()
    {
        int result = -1;
        int version = 45;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("45-32-045-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 46 sends Cl.iExe46. When tbversi holds 45, needUpdate is 143 and this is idx 1.
    /// </summary>
    public int ApplyUpdate46()
    {
        int result = -1;
        int version = 46;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe46);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 47 sends Cl.iExe47. On failure the log line ends with the exception message in place
    /// of the initial message text.
    /// </summary>
    public int ApplyUpdate47()
    {
        int result = -1;
        int version = 47;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe47);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 48 joins iExe48_1 through iExe48_4 in numeric order into one text.
    /// </summary>
    public int ApplyUpdate48()
    {
        int result = -1;
        int version = 48;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err = Cl.iExe48_1;
        err += Cl.iExe48_2;
        err += Cl.iExe48_3;
        err += Cl.iExe48_4;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 49 reads 49-32-049.px, a name without a suffix, like levels 34, 54, 63 and 66.
    /// </summary>
    public int ApplyUpdate49()
    {
        int result = -1;
        int version = 49;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("49-32-049.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 50 sends Cl.iExe50. UpdateTo_5x also writes 50 into tbversi, but without running this
    /// text.
    /// </summary>
    public int ApplyUpdate50()
    {
        int result = -1;
        int version = 50;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe50);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 51 mixes a literal alter adding customervat, character varying(30), to tbpartner with
    /// Cl.iExe51b. The related Cl.iExe51 is sent at level 101, not here.
    /// </summary>
    public int ApplyUpdate51()
    {
        int result = -1;
        int version = 51;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        // The literal ends in a semicolon so iExe51b starts as a separate statement in the joined
        // text.
        err = "alter table tbpartner add customervat character varying(30);";
        err += Cl.iExe51b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 52 sends iExe52, iExe52b, iExe52c and iExe52d in that order as one text.
    /// </summary>
    public int ApplyUpdate52()
    {
        int result = -1;
        int version = 52;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err = Cl.iExe52;
        err += Cl.iExe52b;
        err += Cl.iExe52c;
        err += Cl.iExe52d;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 53 changes two tbbarang columns, item_vat and item_reg, to varchar(30) in one text.
    /// </summary>
    public int ApplyUpdate53()
    {
        int result = -1;
        int version = 53;
        string message = Cn.asuc;
        string err = string.Empty;
        err = "alter table tbbarang alter column item_vat type varchar(30);";
        // The leading space in the second statement only separates it from the first; the
        // semicolon already ends the first alter.
        err += " alter table tbbarang alter column item_reg type varchar(30);";
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 54 reads 54-32-054.px. With tbversi at 53 when the run starts, the bar's Maximum is
    /// 135.
    /// </summary>
    public int ApplyUpdate54()
    {
        int result = -1;
        int version = 54;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("54-32-054.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 55 sends iExe55 followed by iExe55b.
    /// </summary>
    public int ApplyUpdate55()
    {
        int result = -1;
        int version = 55;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err = Cl.iExe55;
        err += Cl.iExe55b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 56 sends iExe56 followed by iExe56b; result stays -1 until the try or the catch sets
    /// it.
    /// </summary>
    public int ApplyUpdate56()
    {
        int result = -1;
        int version = 56;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe56;
        err += Cl.iExe56b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 57 sends iExe57 followed by iExe57b.
    /// </summary>
    public int ApplyUpdate57()
    {
        int result = -1;
        int version = 57;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err = Cl.iExe57;
        err += Cl.iExe57b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 58 sends Cl.iExe58 as one text.
    /// </summary>
    public int ApplyUpdate58()
    {
        int result = -1;
        int version = 58;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe58);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 59 sends Cl.iExe59. Its success line reads to versi 59, and ProcessPatch then calls
    /// ApplyUpdate60.
    /// </summary>
    public int ApplyUpdate59()
    {
        int result = -1;
        int version = 59;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe59);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 60 sends Cl.iExe60. If it throws, the run stops here and the levels above 60 wait for
    /// a later run.
    /// </summary>
    public int ApplyUpdate60()
    {
        int result = -1;
        int version = 60;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe60);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 61 reads 61-32-061-mc.px, the first of two level files with the mc suffix.
    /// </summary>
    public int ApplyUpdate61()
    {
        int result = -1;
        int version = 61;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("61-32-061-mc.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 62 reads 62-32-062-mc.px. A missing file returns 1 and leaves tbversi at 61.
    /// </summary>
    public int ApplyUpdate62()
    {
        int result = -1;
        int version = 62;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("62-32-062-mc.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 63 reads 63-32-063.px; the status text returned by ReadUpdateFile is what the log line
    /// carries when the read fails.
    /// </summary>
    public int ApplyUpdate63()
    {
        int result = -1;
        int version = 63;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("63-32-063.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 64 sends Cl.iExe64. When tbversi holds 63, needUpdate is 125 and this is idx 1.
    /// </summary>
    public int ApplyUpdate64()
    {
        int result = -1;
        int version = 64;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe64);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 65 sends Cl.iExe65; the early result = 0 is overwritten by whichever branch runs.
    /// </summary>
    public int ApplyUpdate65()
    {
        int result = -1;
        int version = 65;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe65);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 66 reads 66-32-066.px. Nothing is executed when the read fails, and the log line shows
    /// the read status.
    /// </summary>
    public int ApplyUpdate66()
    {
        int result = -1;
        int version = 66;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("66-32-066.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 67 reads 67-32-067.px, decrypted with the same AES mode and password as every other
    /// level file.
    /// </summary>
    public int ApplyUpdate67()
    {
        int result = -1;
        int version = 67;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("67-32-067.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 68 sends iExe68, iExe68b and iExe68c in that order as one text.
    /// </summary>
    public int ApplyUpdate68()
    {
        int result = -1;
        int version = 68;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe68;
        err += Cl.iExe68b;
        err += Cl.iExe68c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 69 reads 69-32-069-wh.px. A decryption failure returns 2, which CallMethod passes
    /// through unchanged, and it ends the loop.
    /// </summary>
    public int ApplyUpdate69()
    {
        int result = -1;
        int version = 69;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("69-32-069-wh.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 70 sends Cl.iExe70. With tbversi at 69 the bar's Maximum is 119 and this is idx 1.
    /// </summary>
    public int ApplyUpdate70()
    {
        int result = -1;
        int version = 70;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe70);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 71 reads 71-32-071-cb.px from the sql folder.
    /// </summary>
    public int ApplyUpdate71()
    {
        int result = -1;
        int version = 71;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("71-32-071-cb.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 72 reads 72-32-072.px, the first of three consecutive file levels, 72 to 74.
    /// </summary>
    public int ApplyUpdate72()
    {
        int result = -1;
        int version = 72;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("72-32-072.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 73 reads 73-32-073.px. Each of these file levels clears and deletes the shared temp
    /// file, so 72, 73 and 74 each read only their own script.
    /// </summary>
    public int ApplyUpdate73()
    {
        int result = -1;
        int version = 73;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("73-32-073.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 74 reads 74-32-074.px; failure leaves tbversi at 73 and logs the file name in the
    /// status text.
    /// </summary>
    public int ApplyUpdate74()
    {
        int result = -1;
        int version = 74;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("74-32-074.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 75 sends Cl.iExe75 as one text.
    /// </summary>
    public int ApplyUpdate75()
    {
        int result = -1;
        int version = 75;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe75);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 76 builds its text from query results: it reads rows with Cl.iExe76b, writes two
    /// tbprice_p rows per row read, deletes the tbprice rows outside the two kept levels and
    /// appends Cl.iExe76c. A failed read returns -1 with nothing executed, which also ends the
    /// ProcessPatch loop.
    /// </summary>
    public int ApplyUpdate76()
    {
        string err;
        int result = -1;
        string message;
        int version = 76;
        message = Cn.asuc;
        err = string.Empty;
        err = Cl.iExe76a;
        benSql.Query(err);
        DataTable dts = null;
        // A result above 0 means the read failed; the log line then carries message as first set,
        // not an error text, and the step returns result, still -1.
        if (benSql.Query(Cl.iExe76b, ref dts, true) > 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        // err is reset to null; string concatenation treats null as empty, so the first += yields
        // just the first insert.
        err = null;
        foreach (DataRow dr in dts.Rows)
        {
            // SqlText doubles single quotes, so a value a'b goes into the literal as 'a''b' and
            // the statement keeps its shape.
            string nPtr = SqlText(ValueConverter.ToText(dr[Cn.azcn]));
            err += "insert into tbprice_p values ('" + nPtr + "','I');";
            err += "insert into tbprice_p values ('" + nPtr + "','II');";
        }
        err += "delete from tbprice where partno<>'-' and price_lvl not in ('I','II');";
        err += Cl.iExe76c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 77 sends Cl.iExe77 as one text.
    /// </summary>
    public int ApplyUpdate77()
    {
        int result = -1;
        int version = 77;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe77);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 78 reads 78-32-078.px. With tbversi at 77 when the run starts, the bar's Maximum is
    /// 111.
    /// </summary>
    public int ApplyUpdate78()
    {
        int result = -1;
        int version = 78;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("78-32-078.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 79 reads 79-32-079.px; the text returned runs in one Execute.
    /// </summary>
    public int ApplyUpdate79()
    {
        int result = -1;
        int version = 79;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("79-32-079.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 80 sends Cl.iExe80. On success tbversi becomes 80 and the loop goes on to 81.
    /// </summary>
    public int ApplyUpdate80()
    {
        int result = -1;
        int version = 80;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe80);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 81 sends Cl.iExe81. A failure is counted in errorCount and returns 1.
    /// </summary>
    public int ApplyUpdate81()
    {
        int result = -1;
        int version = 81;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe81);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 82 reads 82-32-082.px from the sql folder beside the executable.
    /// </summary>
    public int ApplyUpdate82()
    {
        int result = -1;
        int version = 82;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("82-32-082.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 83 sends Cl.iExe83; the early result = 0 does not reach the caller unchanged, since
    /// the try or the catch always sets result again.
    /// </summary>
    public int ApplyUpdate83()
    {
        int result = -1;
        int version = 83;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe83);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 84 sends Cl.iExe84. When tbversi holds 83, needUpdate is 105 and this is idx 1.
    /// </summary>
    public int ApplyUpdate84()
    {
        int result = -1;
        int version = 84;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe84);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 85 sends Cl.iExe85a; starting from string.Empty, the += leaves err equal to that field
    /// alone.
    /// </summary>
    public int ApplyUpdate85()
    {
        int result = -1;
        int version = 85;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err += Cl.iExe85a;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 86 sends Cl.iExe86 as one text.
    /// </summary>
    public int ApplyUpdate86()
    {
        int result = -1;
        int version = 86;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe86);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 87 sends Cl.iExe87. Its failure stops the run before level 88's file is read.
    /// </summary>
    public int ApplyUpdate87()
    {
        int result = -1;
        int version = 87;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe87);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 88 reads 88-32-088-cb.px; the read status comes back in message and appears in the log
    /// line.
    /// </summary>
    public int ApplyUpdate88()
    {
        int result = -1;
        int version = 88;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("88-32-088-cb.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 89 sends iExe89t, iExe89a, iExe89b and iExe89c in that order. The separate Cl.iExe89
    /// sent at level 11 is a different field.
    /// </summary>
    public int ApplyUpdate89()
    {
        int result = -1;
        int version = 89;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe89t;
        err += Cl.iExe89a;
        err += Cl.iExe89b;
        err += Cl.iExe89c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 90 sends Cl.iExe90. With tbversi at 89 the bar's Maximum is 99.
    /// </summary>
    public int ApplyUpdate90()
    {
        int result = -1;
        int version = 90;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe90);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 91 sends iExe91a followed by iExe91b.
    /// </summary>
    public int ApplyUpdate91()
    {
        int result = -1;
        int version = 91;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err = Cl.iExe91a;
        err += Cl.iExe91b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 92 sends iExe92t followed by iExe92b; err starts empty, so the first += is just
    /// iExe92t.
    /// </summary>
    public int ApplyUpdate92()
    {
        int result = -1;
        int version = 92;
        string message = Cn.asuc;
        string err = string.Empty;
        err += Cl.iExe92t;
        err += Cl.iExe92b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 93 sends Cl.iExe93 as one text.
    /// </summary>
    public int ApplyUpdate93()
    {
        int result = -1;
        int version = 93;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe93);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 94 sends iExe94a, iExe94b and iExe94c in that order.
    /// </summary>
    public int ApplyUpdate94()
    {
        int result = -1;
        int version = 94;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err = Cl.iExe94a;
        err += Cl.iExe94b;
        err += Cl.iExe94c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 95 sends iExe95a to iExe95d in alphabetical order as one text.
    /// </summary>
    public int ApplyUpdate95()
    {
        int result = -1;
        int version = 95;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe95a;
        err += Cl.iExe95b;
        err += Cl.iExe95c;
        err += Cl.iExe95d;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 96 repeats level 76's reads with Cl.iExe76a and Cl.iExe76b and writes the same two
    /// tbprice_p inserts per row, but ends with Cl.iExe96 in place of level 76's tbprice delete and
    /// iExe76c.
    /// </summary>
    public int ApplyUpdate96()
    {
        string err;
        int result = -1;
        string message;
        int version = 96;
        message = Cn.asuc;
        err = string.Empty;
        err = Cl.iExe76a;
        benSql.Query(err);
        DataTable dts = null;
        // As at level 76, a failed read returns -1 without executing anything and without
        // recording 96.
        if (benSql.Query(Cl.iExe76b, ref dts, true) > 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        err = null;
        // With three rows read, the text holds six inserts followed by Cl.iExe96; with none, it is
        // Cl.iExe96 alone.
        foreach (DataRow dr in dts.Rows)
        {
            string nPtr = SqlText(ValueConverter.ToText(dr[Cn.azcn]));
            err += "insert into tbprice_p values ('" + nPtr + "','I');";
            err += "insert into tbprice_p values ('" + nPtr + "','II');";
        }
        err += Cl.iExe96;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 97 sends sixteen fields, iExe97a through iExe97p in alphabetical order, joined into
    /// one text for a single Execute.
    /// </summary>
    public int ApplyUpdate97()
    {
        int result = -1;
        int version = 97;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe97a;
        err += Cl.iExe97b;
        err += Cl.iExe97c;
        err += Cl.iExe97d;
        err += Cl.iExe97e;
        err += Cl.iExe97f;
        err += Cl.iExe97g;
        err += Cl.iExe97h;
        err += Cl.iExe97i;
        err += Cl.iExe97j;
        err += Cl.iExe97k;
        err += Cl.iExe97l;
        err += Cl.iExe97m;
        err += Cl.iExe97n;
        err += Cl.iExe97o;
        err += Cl.iExe97p;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 98 reads 98-w32-098.px, the first level file with the w32 part in its name.
    /// </summary>
    public int ApplyUpdate98()
    {
        int result = -1;
        int version = 98;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("98-w32-098.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 99 sends iExe99a followed by iExe99b.
    /// </summary>
    public int ApplyUpdate99()
    {
        int result = -1;
        int version = 99;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe99a;
        err += Cl.iExe99b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 100 reads 100-w32-100.px. With tbversi at 99 when the run starts, the bar's Maximum is
    /// 89.
    /// </summary>
    public int ApplyUpdate100()
    {
        int result = -1;
        int version = 100;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("100-w32-100.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 101 sends Cl.iExe213, also sent at level 13, followed by Cl.iExe51; a change to
    /// iExe213 reaches both levels.
    /// </summary>
    public int ApplyUpdate101()
    {
        int result = -1;
        int version = 101;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe213;
        err += Cl.iExe51;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 102 reads 102-w32-102.px.
    /// </summary>
    public int ApplyUpdate102()
    {
        int result = -1;
        int version = 102;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("102-w32-102.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 103 sends iExe103a, iExe103b and iExe103c in that order.
    /// </summary>
    public int ApplyUpdate103()
    {
        int result = -1;
        int version = 103;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe103a;
        err += Cl.iExe103b;
        err += Cl.iExe103c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 104 sends iExe104 followed by iExe104b.
    /// </summary>
    public int ApplyUpdate104()
    {
        int result = -1;
        int version = 104;
        string message = Cn.asuc;
        string err = string.Empty;
        err += Cl.iExe104;
        err += Cl.iExe104b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 105 reads 105-w32-105.px; a missing file logs its name and ends the run with tbversi
    /// at 104.
    /// </summary>
    public int ApplyUpdate105()
    {
        int result = -1;
        int version = 105;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("105-w32-105.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 106 sends iExe106a followed by iExe106b.
    /// </summary>
    public int ApplyUpdate106()
    {
        int result = -1;
        int version = 106;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe106a;
        err += Cl.iExe106b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 107 sends iExe107 followed by iExe107b.
    /// </summary>
    public int ApplyUpdate107()
    {
        int result = -1;
        int version = 107;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe107;
        err += Cl.iExe107b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 108 sends Cl.iExe108 as one text.
    /// </summary>
    public int ApplyUpdate108()
    {
        int result = -1;
        int version = 108;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe108);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 109 sends Cl.iExe109. When tbversi holds 108, needUpdate is 80 and this is idx 1.
    /// </summary>
    public int ApplyUpdate109()
    {
        int result = -1;
        int version = 109;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe109);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 110 reads 110-w32-110.px.
    /// </summary>
    public int ApplyUpdate110()
    {
        int result = -1;
        int version = 110;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("110-w32-110.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 111 copies Cl.iExe111 into err and sends it unchanged.
    /// </summary>
    public int ApplyUpdate111()
    {
        int result = -1;
        int version = 111;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe111;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 112 sends Cl.iExe112, the first of six consecutive single-field levels, 112 to 117.
    /// </summary>
    public int ApplyUpdate112()
    {
        int result = -1;
        int version = 112;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe112);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 113 sends Cl.iExe113.
    /// </summary>
    public int ApplyUpdate113()
    {
        int result = -1;
        int version = 113;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe113);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 114 sends Cl.iExe114. A failure here leaves 113 as the stored level.
    /// </summary>
    public int ApplyUpdate114()
    {
        int result = -1;
        int version = 114;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe114);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 115 sends Cl.iExe115.
    /// </summary>
    public int ApplyUpdate115()
    {
        int result = -1;
        int version = 115;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe115);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 116 sends Cl.iExe116. On success the loop calls ApplyUpdate117 next.
    /// </summary>
    public int ApplyUpdate116()
    {
        int result = -1;
        int version = 116;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe116);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 117 sends Cl.iExe117.
    /// </summary>
    public int ApplyUpdate117()
    {
        int result = -1;
        int version = 117;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe117);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 118 reads 118-w32-118.px; the Cl fields with 118 in their names used at levels 8 and
    /// 16 are not involved.
    /// </summary>
    public int ApplyUpdate118()
    {
        int result = -1;
        int version = 118;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("118-w32-118.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 119 sends Cl.iExe119, built by one += onto an empty string.
    /// </summary>
    public int ApplyUpdate119()
    {
        int result = -1;
        int version = 119;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err += Cl.iExe119;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 120 reads 120-w32-120.px. With tbversi at 119 when the run starts, the bar's Maximum
    /// is 69.
    /// </summary>
    public int ApplyUpdate120()
    {
        int result = -1;
        int version = 120;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("120-w32-120.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 121 sends Cl.iExe121.
    /// </summary>
    public int ApplyUpdate121()
    {
        int result = -1;
        int version = 121;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe121);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 122 sends Cl.iExe122.
    /// </summary>
    public int ApplyUpdate122()
    {
        int result = -1;
        int version = 122;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe122);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 123 sends Cl.iExe123; the early result = 0 is overwritten by the try or the catch.
    /// </summary>
    public int ApplyUpdate123()
    {
        int result = -1;
        int version = 123;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe123);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 124 sends Cl.iExe124.
    /// </summary>
    public int ApplyUpdate124()
    {
        int result = -1;
        int version = 124;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe124);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 125 sends Cl.iExe125.
    /// </summary>
    public int ApplyUpdate125()
    {
        int result = -1;
        int version = 125;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe125);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 126 sends Cl.iExe126.
    /// </summary>
    public int ApplyUpdate126()
    {
        int result = -1;
        int version = 126;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe126);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 127 reads 127-w32_wh_127.px, whose name uses underscores where earlier level files use
    /// hyphens; the literal must match the shipped file exactly.
    /// </summary>
    public int ApplyUpdate127()
    {
        int result = -1;
        int version = 127;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("127-w32_wh_127.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 128 sends iExe128 followed by iExe128b.
    /// </summary>
    public int ApplyUpdate128()
    {
        int result = -1;
        int version = 128;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe128;
        err += Cl.iExe128b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 129 sends Cl.iExe129.
    /// </summary>
    public int ApplyUpdate129()
    {
        int result = -1;
        int version = 129;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe129);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 130 sends Cl.iExe130. With tbversi at 129 the bar's Maximum is 59.
    /// </summary>
    public int ApplyUpdate130()
    {
        int result = -1;
        int version = 130;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe130);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 131, like 32, gives benSql an empty text; the level is recorded if Execute accepts it.
    /// </summary>
    public int ApplyUpdate131()
    {
        int result = -1;
        int version = 131;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(string.Empty);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 132 sends Cl.iExe132.
    /// </summary>
    public int ApplyUpdate132()
    {
        int result = -1;
        int version = 132;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe132);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 133 is another empty-text level; its log line reads to versi 133 followed by the
    /// message or by Execute's error for the empty text.
    /// </summary>
    public int ApplyUpdate133()
    {
        int result = -1;
        int version = 133;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(string.Empty);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 134 reads 134-w32_wh_134.px.
    /// </summary>
    public int ApplyUpdate134()
    {
        int result = -1;
        int version = 134;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("134-w32_wh_134.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 135 reads 135-w32_wh_135.px; 134 and 135 run back to back through the same temp file.
    /// </summary>
    public int ApplyUpdate135()
    {
        int result = -1;
        int version = 135;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("135-w32_wh_135.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 136 sends Cl.iExe136.
    /// </summary>
    public int ApplyUpdate136()
    {
        int result = -1;
        int version = 136;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe136);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 137 is an empty-text level like 32, 131 and 133.
    /// </summary>
    public int ApplyUpdate137()
    {
        int result = -1;
        int version = 137;
        string message = Cn.asuc;
        benSql.Query(string.Empty);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 138 sends Cl.iExe138.
    /// </summary>
    public int ApplyUpdate138()
    {
        int result = -1;
        int version = 138;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe138);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 139 sends Cl.iExe139.
    /// </summary>
    public int ApplyUpdate139()
    {
        int result = -1;
        int version = 139;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe139);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 140 sends Cl.iExe140. When tbversi holds 139, needUpdate is 49 and this is idx 1.
    /// </summary>
    public int ApplyUpdate140()
    {
        int result = -1;
        int version = 140;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe140);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 141 is the last empty-text level.
    /// </summary>
    public int ApplyUpdate141()
    {
        int result = -1;
        int version = 141;
        string message = Cn.asuc;
        benSql.Query(string.Empty);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 142 sends Cl.iExe142.
    /// </summary>
    public int ApplyUpdate142()
    {
        int result = -1;
        int version = 142;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe142);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 143 sends iExe143, iExe143b and iExe143c in that order.
    /// </summary>
    public int ApplyUpdate143()
    {
        int result = -1;
        int version = 143;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe143;
        err += Cl.iExe143b;
        err += Cl.iExe143c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 144 reads 144-w32_wh_144.px.
    /// </summary>
    public int ApplyUpdate144()
    {
        int result = -1;
        int version = 144;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("144-w32_wh_144.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 145 sends Cl.iExe145.
    /// </summary>
    public int ApplyUpdate145()
    {
        int result = -1;
        int version = 145;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe145);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 146 sends iExe146a, iExe146b and iExe146c in that order.
    /// </summary>
    public int ApplyUpdate146()
    {
        int result = -1;
        int version = 146;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err = Cl.iExe146a;
        err += Cl.iExe146b;
        err += Cl.iExe146c;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 147 rebuilds tbitemstore from query results: it empties the table, then inserts one
    /// row per value read with Cl.iExe147b. A failed read returns 1, where level 76 returns -1;
    /// either value ends the run.
    /// </summary>
    public int ApplyUpdate147()
    {
        string err;
        int result = -1;
        int version = 147;
        string message;
        message = Cn.asuc;
        result = 0;
        err = string.Empty;
        err = Cl.iExe147a;
        benSql.Query(err);
        DataTable dts = null;
        if (benSql.Query(Cl.iExe147b, ref dts, true) > 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return 1;
        }
        err = null;
        // The delete sits at the head of the same text, so after Execute the table holds exactly
        // the values read; two rows with the same value give two inserts.
        err += "delete from tbitemstore;";
        foreach (DataRow dr in dts.Rows)
        {
            string nPtr = SqlText(ValueConverter.ToText(dr[Cn.azcn]));
            err += "insert into tbitemstore values ('" + nPtr + "');";
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 148 sends Cl.iExe148.
    /// </summary>
    public int ApplyUpdate148()
    {
        int result = -1;
        int version = 148;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe148);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 149 sends Cl.iExe149.
    /// </summary>
    public int ApplyUpdate149()
    {
        int result = -1;
        int version = 149;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe149);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 150 reads 150-w32_wh_150.px. With tbversi at 149 when the run starts, the bar's
    /// Maximum is 39.
    /// </summary>
    public int ApplyUpdate150()
    {
        int result = -1;
        int version = 150;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("150-w32_wh_150.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 151 sends Cl.iExe151.
    /// </summary>
    public int ApplyUpdate151()
    {
        int result = -1;
        int version = 151;
        string message = Cn.asuc;
        result = 0;
        benSql.Query(Cl.iExe151);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 152 reads 152-w32_wh_152.px.
    /// </summary>
    public int ApplyUpdate152()
    {
        int result = -1;
        int version = 152;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("152-w32_wh_152.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 153 joins forty fields, iExe153_01 through iExe153_40 in numeric order, into one text
    /// and one Execute; the largest assembled text in the chain.
    /// </summary>
    public int ApplyUpdate153()
    {
        int result = -1;
        int version = 153;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err += Cl.iExe153_01;
        err += Cl.iExe153_02;
        err += Cl.iExe153_03;
        err += Cl.iExe153_04;
        err += Cl.iExe153_05;
        err += Cl.iExe153_06;
        err += Cl.iExe153_07;
        err += Cl.iExe153_08;
        err += Cl.iExe153_09;
        err += Cl.iExe153_10;
        err += Cl.iExe153_11;
        err += Cl.iExe153_12;
        err += Cl.iExe153_13;
        err += Cl.iExe153_14;
        err += Cl.iExe153_15;
        err += Cl.iExe153_16;
        err += Cl.iExe153_17;
        err += Cl.iExe153_18;
        err += Cl.iExe153_19;
        err += Cl.iExe153_20;
        err += Cl.iExe153_21;
        err += Cl.iExe153_22;
        err += Cl.iExe153_23;
        err += Cl.iExe153_24;
        err += Cl.iExe153_25;
        err += Cl.iExe153_26;
        err += Cl.iExe153_27;
        err += Cl.iExe153_28;
        err += Cl.iExe153_29;
        err += Cl.iExe153_30;
        err += Cl.iExe153_31;
        err += Cl.iExe153_32;
        err += Cl.iExe153_33;
        err += Cl.iExe153_34;
        err += Cl.iExe153_35;
        err += Cl.iExe153_36;
        err += Cl.iExe153_37;
        err += Cl.iExe153_38;
        err += Cl.iExe153_39;
        err += Cl.iExe153_40;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 154 sends Cl.iExe154.
    /// </summary>
    public int ApplyUpdate154()
    {
        int result = -1;
        int version = 154;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe154);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 155 reads 155-w32_wh_155.px.
    /// </summary>
    public int ApplyUpdate155()
    {
        int result = -1;
        int version = 155;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("155-w32_wh_155.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 156 joins thirty-six fields, iExe156_01 through iExe156_36 in numeric order; a failure
    /// anywhere in them fails the whole level, and the log line holds only the exception message.
    /// </summary>
    public int ApplyUpdate156()
    {
        int result = -1;
        int version = 156;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err += Cl.iExe156_01;
        err += Cl.iExe156_02;
        err += Cl.iExe156_03;
        err += Cl.iExe156_04;
        err += Cl.iExe156_05;
        err += Cl.iExe156_06;
        err += Cl.iExe156_07;
        err += Cl.iExe156_08;
        err += Cl.iExe156_09;
        err += Cl.iExe156_10;
        err += Cl.iExe156_11;
        err += Cl.iExe156_12;
        err += Cl.iExe156_13;
        err += Cl.iExe156_14;
        err += Cl.iExe156_15;
        err += Cl.iExe156_16;
        err += Cl.iExe156_17;
        err += Cl.iExe156_18;
        err += Cl.iExe156_19;
        err += Cl.iExe156_20;
        err += Cl.iExe156_21;
        err += Cl.iExe156_22;
        err += Cl.iExe156_23;
        err += Cl.iExe156_24;
        err += Cl.iExe156_25;
        err += Cl.iExe156_26;
        err += Cl.iExe156_27;
        err += Cl.iExe156_28;
        err += Cl.iExe156_29;
        err += Cl.iExe156_30;
        err += Cl.iExe156_31;
        err += Cl.iExe156_32;
        err += Cl.iExe156_33;
        err += Cl.iExe156_34;
        err += Cl.iExe156_35;
        err += Cl.iExe156_36;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 157 sends Cl.iExe157.
    /// </summary>
    public int ApplyUpdate157()
    {
        int result = -1;
        int version = 157;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe157);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 158 reads 158-w32_wh_158.px.
    /// </summary>
    public int ApplyUpdate158()
    {
        int result = -1;
        int version = 158;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("158-w32_wh_158.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 159: Cl.iExe159a, 159b and 159c in that order.
    /// </summary>
    public int ApplyUpdate159()
    {
        int result = -1;
        int version = 159;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err += Cl.iExe159a;
        err += Cl.iExe159b;
        err += Cl.iExe159c;
        // When tbversi holds 158 at the start of a run, this is idx 1 of a bar whose Maximum is
        // 30.
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 160 reads 160-w32_wh_160.px.
    /// </summary>
    public int ApplyUpdate160()
    {
        int result = -1;
        int version = 160;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("160-w32_wh_160.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 161 sends Cl.iExe161 through a single += onto an empty string.
    /// </summary>
    public int ApplyUpdate161()
    {
        int result = -1;
        int version = 161;
        string message = Cn.asuc;
        result = 0;
        string err = string.Empty;
        err += Cl.iExe161;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 162 sends Cl.iExe162.
    /// </summary>
    public int ApplyUpdate162()
    {
        int result = -1;
        int version = 162;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe162);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 163 reads 163-w32_wh_163.px.
    /// </summary>
    public int ApplyUpdate163()
    {
        int result = -1;
        int version = 163;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("163-w32_wh_163.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 164 sends Cl.iExe164.
    /// </summary>
    public int ApplyUpdate164()
    {
        int result = -1;
        int version = 164;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe164);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 165 reads 165-w32_wh_165.px. With tbversi at 164 when the run starts, the bar's
    /// Maximum is 24.
    /// </summary>
    public int ApplyUpdate165()
    {
        int result = -1;
        int version = 165;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("165-w32_wh_165.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 166 sends Cl.iExe166.
    /// </summary>
    public int ApplyUpdate166()
    {
        int result = -1;
        int version = 166;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe166);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 167 sends Cl.iExe167.
    /// </summary>
    public int ApplyUpdate167()
    {
        int result = -1;
        int version = 167;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe167);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 168 starts err directly from iExe168a and appends iExe168b.
    /// </summary>
    public int ApplyUpdate168()
    {
        int result = -1;
        int version = 168;
        string message = Cn.asuc;
        string err = Cl.iExe168a;
        err += Cl.iExe168b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 169 reads 169-w32_wh_169.px.
    /// </summary>
    public int ApplyUpdate169()
    {
        int result = -1;
        int version = 169;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("169-w32_wh_169.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 170 reads 170-w32_wh_170.px; 169 and 170 are consecutive file levels sharing the temp
    /// file.
    /// </summary>
    public int ApplyUpdate170()
    {
        int result = -1;
        int version = 170;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("170-w32_wh_170.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 171 starts err from iExe171a and appends iExe171b.
    /// </summary>
    public int ApplyUpdate171()
    {
        int result = -1;
        int version = 171;
        string message = Cn.asuc;
        string err = Cl.iExe171a;
        err += Cl.iExe171b;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 172 sends Cl.iExe172.
    /// </summary>
    public int ApplyUpdate172()
    {
        int result = -1;
        int version = 172;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe172);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 173 reads 173-w32_wh_173.px.
    /// </summary>
    public int ApplyUpdate173()
    {
        int result = -1;
        int version = 173;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("173-w32_wh_173.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 174 sends Cl.iExe174.
    /// </summary>
    public int ApplyUpdate174()
    {
        int result = -1;
        int version = 174;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe174);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 175 reads 175-w32_wh_175.px. With tbversi at 174 when the run starts, the bar's
    /// Maximum is 14.
    /// </summary>
    public int ApplyUpdate175()
    {
        int result = -1;
        int version = 175;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("175-w32_wh_175.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 176 repeats level 147's reads and refill and adds tbitemstore_wh: both tables are
    /// emptied, then each value read goes into both. Rows X and Y give two deletes followed by four
    /// inserts.
    /// </summary>
    public int ApplyUpdate176()
    {
        string err;
        int result = -1;
        string message;
        int version = 176;
        message = Cn.asuc;
        result = 0;
        err = string.Empty;
        err = Cl.iExe147a;
        benSql.Query(err);
        DataTable dts = null;
        // A failed read returns 1 before either delete is built, so both tables keep their
        // contents and tbversi stays at 175.
        if (benSql.Query(Cl.iExe147b, ref dts, true) > 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return 1;
        }
        err = null;
        err += "delete from tbitemstore;";
        err += "delete from tbitemstore_wh;";
        foreach (DataRow dr in dts.Rows)
        {
            string nPtr = SqlText(ValueConverter.ToText(dr[Cn.azcn]));
            err += "insert into tbitemstore values ('" + nPtr + "');";
            err += "insert into tbitemstore_wh values ('" + nPtr + "');";
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 177 sends Cl.iExe177.
    /// </summary>
    public int ApplyUpdate177()
    {
        int result = -1;
        int version = 177;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe177);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 178 reads 178-w32_wh_178.px.
    /// </summary>
    public int ApplyUpdate178()
    {
        int result = -1;
        int version = 178;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("178-w32_wh_178.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 179 runs in two phases. Phase one executes iExe179a, iExe179delitemstore,
    /// iExe179insitemstore, iExe179d, iExe179e and iExe179f. Phase two rereads values with iExe147a
    /// and iExe147b and refills the item-store tables. Level 179 is recorded only after the second
    /// Execute, so a failure in phase two leaves tbversi at 178 and a rerun executes phase one
    /// again.
    /// </summary>
    public int ApplyUpdate179()
    {
        int result = -1;
        string err;
        string message;
        int version = 179;
        message = Cn.asuc;
        result = 0;
        err = string.Empty;
        err = Cl.iExe179a;
        err += Cl.iExe179delitemstore;
        err += Cl.iExe179insitemstore;
        err += Cl.iExe179d;
        err += Cl.iExe179e;
        err += Cl.iExe179f;
        benSql.Query(err);
        try
        {
            benSql.Execute();
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
            // A throw in phase one returns 1 at once: nothing is recorded and phase two is
            // skipped.
            return result;
        }
        DataTable dts = null;
        err = Cl.iExe147a;
        benSql.Query(err);
        // This read failure returns 1 after phase one has already run; its log line carries
        // message as first set.
        if (benSql.Query(Cl.iExe147b, ref dts, true) > 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return 1;
        }
        // Only tbitemstore is emptied in this text, while each row read is inserted into both
        // tbitemstore and tbitemstore_wh.
        err = "delete from tbitemstore;";
        // With no rows, this text is never handed to benSql.Query before the Execute below.
        if (dts.Rows.Count > 0)
        {
            foreach (DataRow dr in dts.Rows)
            {
                string nPtr = SqlText(ValueConverter.ToText(dr[Cn.azcn]));
                err += "insert into tbitemstore values ('" + nPtr + "');";
                err += "insert into tbitemstore_wh values ('" + nPtr + "');";
            }
            benSql.Query(err);
        }
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 180 sends Cl.iExe180.
    /// </summary>
    public int ApplyUpdate180()
    {
        int result = -1;
        int version = 180;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe180);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 181 reads 181-w32_wh-181.px, which mixes an underscore and a hyphen; the literal must
    /// match the shipped name character for character.
    /// </summary>
    public int ApplyUpdate181()
    {
        int result = -1;
        int version = 181;
        string message = Cn.asuc;
        string err = string.Empty;
        result = ReadUpdateFile("181-w32_wh-181.px", out message, out err);
        if (result != 0)
        {
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            return result;
        }
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 182 sends Cl.iExe182.
    /// </summary>
    public int ApplyUpdate182()
    {
        int result = -1;
        int version = 182;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe182);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 183 sends Cl.i_Exe_WH_183, named like the i_Exe_WH_428 field used at level 29 but sent
    /// here for every database role.
    /// </summary>
    public int ApplyUpdate183()
    {
        int result = -1;
        int version = 183;
        string message = Cn.asuc;
        benSql.Query(Cl.i_Exe_WH_183);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 184 sends Cl.i_Exe_WH_184.
    /// </summary>
    public int ApplyUpdate184()
    {
        int result = -1;
        int version = 184;
        string message = Cn.asuc;
        benSql.Query(Cl.i_Exe_WH_184);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 185 sends Cl.iExe185. When tbversi holds 184, needUpdate is 4 and this is idx 1.
    /// </summary>
    public int ApplyUpdate185()
    {
        int result = -1;
        int version = 185;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe185);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 186 sends eight fields, iExe186a through iExe186h in alphabetical order, as one text.
    /// </summary>
    public int ApplyUpdate186()
    {
        int result = -1;
        int version = 186;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe186a;
        err += Cl.iExe186b;
        err += Cl.iExe186c;
        err += Cl.iExe186d;
        err += Cl.iExe186e;
        err += Cl.iExe186f;
        err += Cl.iExe186g;
        err += Cl.iExe186h;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 187 sends seven fields, iExe187a through iExe187g in alphabetical order.
    /// </summary>
    public int ApplyUpdate187()
    {
        int result = -1;
        int version = 187;
        string message = Cn.asuc;
        string err = string.Empty;
        err = Cl.iExe187a;
        err += Cl.iExe187b;
        err += Cl.iExe187c;
        err += Cl.iExe187d;
        err += Cl.iExe187e;
        err += Cl.iExe187f;
        err += Cl.iExe187g;
        benSql.Query(err);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Level 188, the last: its number equals mxSupportPatch, so after success the loop ends,
    /// SaveLog runs and NeddedPatch reports false from then on.
    /// </summary>
    public int ApplyUpdate188()
    {
        int result = -1;
        int version = 188;
        string message = Cn.asuc;
        benSql.Query(Cl.iExe188);
        try
        {
            benSql.Execute();
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Runs select * from tbsales and then writes 50 into tbversi, whatever level was stored
    /// before. ProcessPatch only builds names of the form ApplyUpdate plus a number, so it never
    /// calls this method; a run after it starts at 51.
    /// </summary>
    public int UpdateTo_5x()
    {
        int result = -1;
        int version = 50;
        string message = Cn.asuc;
        result = 0;
        // The select is handed to the same runner as the steps, and only a throw from its Execute
        // keeps 50 from being written.
        benSql.Query("select * from tbsales");
        try
        {
            benSql.Execute();
            // The version write is not conditioned on the current level, so a database at 120
            // would be set back to 50 and the next ProcessPatch would run levels 51 to 188 again.
            UpdateVersi(version);
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            result = 0;
        }
        catch (Exception e1)
        {
            message = e1.Message;
            string logLine = "V" + Application.ProductVersion + " to versi " + version.ToString() + " - " + message;
            logLines.Add(logLine);
            errorCount++;
            result = 1;
        }
        return result;
    }
}
