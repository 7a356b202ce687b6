/*
 * Brings two SQLite databases, a config database and a report database, up to the versions this
 * build expects. Each database stores its version as NilaiInt2 of the DbVersion row in its own
 * config table. PatchDatabase reads both versions and compares them with two target constants. If
 * either is behind, it shows a modal progress form whose Shown handler starts a worker thread. The
 * worker calls the numbered CFG_UpdateTo_n and REP_UpdateTo_n methods by name, storing each new
 * version after success and ending a chain at the first failure; results are logged to a file and
 * shown at the end.
 */
using System;
using System.Collections;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using HT1000RESLib;
using DevExpress.XtraEditors;

internal sealed class DatabasePatcher
{
    /// <summary>
    /// Config database connection, set by OpenConnection; every CFG_UpdateTo_n method and
    /// UpdateVersiConfig run their SQL on it, so OpenConnection must have succeeded before
    /// PatchDatabase.
    /// </summary>
    SQLiteConnection config;
    /// <summary>
    /// Report database connection, set by OpenConnection; every REP_UpdateTo_n method and
    /// UpdateVersiReport run their SQL on it.
    /// </summary>
    SQLiteConnection report;
    /// <summary>
    /// Worker thread started from fpch_Shown; it runs ProcessPatch so the UI thread stays free to
    /// repaint the progress form.
    /// </summary>
    Thread TheThread;
    HT1000RESLib.ProgressForm2 progressForm;

    /// <summary>
    /// Count of failed patches and failed reflective calls, raised on the worker thread and
    /// reported by Finished.
    /// </summary>
    int errCount;
    /// <summary>
    /// Result lines in order: a header, then one line per patch attempt or failed call. It is
    /// created in fpch_Shown, so CallMethod and every patch method, which all add to it, must run
    /// after that handler.
    /// </summary>
    ArrayList errList;
    /// <summary>
    /// Stored version of each database: -2 means not read yet, -1 means PrepareConfig has just
    /// created the DbVersion row. Both negatives count as behind any target.
    /// </summary>
    int versiConfig = -2;
    int versiReport = -2;
    /// <summary>
    /// Targets. Each must equal the highest numbered patch method of its kind, since ProcessPatch
    /// calls every number up to and including it; raising the config target to 16 needs a public
    /// CFG_UpdateTo_16.
    /// </summary>
    int VERSI_TERKINI_CONFIG = 15;
    int VERSI_TERKINI_REPORT = 27;
    /// <summary>
    /// Full path of the log written by SaveLog.
    /// </summary>
    string saveLogTo = string.Empty;


    public DatabasePatcher()
    {
    }
   

    /// <summary>
    /// Copies each template database from the application folder to the path AppSettings gives,
    /// only where the target file is missing, so an existing database is never overwritten.
    /// File.Copy errors, such as a missing template, are not caught here and reach the caller.
    /// </summary>
    public void CekLokasiFileConfig()
    {
        String sourceFile = Path.Combine(Application.StartupPath, AppSettings.ConfigTemplateFile);

        // Despite its name, targetFile is a source: the report template, copied to targetReport
        // below.
        String targetFile = Path.Combine(Application.StartupPath, AppSettings.ReportTemplateFile);

        String targetConfig = AppSettings.GetConfigDatabasePath();
        String targetReport = AppSettings.GetReportDatabasePath();

        if (!File.Exists(targetConfig))
        {
            File.Copy(sourceFile, targetConfig);
        }
        if (!File.Exists(targetReport))
        {
            File.Copy(targetFile, targetReport);
        }
    }

    /// <summary>
    /// Opens both connections and returns 0, or shows an error box and returns 1. If the config
    /// database opens but the report one fails, config stays open and report holds an unopened
    /// connection.
    /// </summary>
    public Int32 OpenConnection()
    {
        Int32 result = -1;

        try
        {
            String targetConfig = AppSettings.GetConfigDatabasePath();
            String targetReport = AppSettings.GetReportDatabasePath();

            // Version=3 selects the SQLite 3 format in the System.Data.SQLite connection string.
            config = new SQLiteConnection("Data Source=" + targetConfig + ";Version=3;");
            config.Open();

            report = new SQLiteConnection("Data Source=" + targetReport + ";Version=3;");
            report.Open();
            result = 0;
        }
        catch (Exception ex)
        {
            result = 1;

            MessageBox.Show("Tidak bisa connect ke database SQLite: \r\nError: " + ex.Message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return result;
    }

    /// <summary>
    /// Runs a query and loads all rows into a new table named Result. Returns 0 on success, or 1
    /// with the exception message in result; the initial -1 is never returned. dts is non-null on
    /// return, and on failure it is the empty table.
    /// </summary>
    public Int32 ExecuteQueryToDataTable(String query, SQLiteConnection conn, out DataTable dts, out String result)
    {
        Int32 z = -1;
        dts = null;
        result = string.Empty;
        dts = new DataTable("Result");

        SQLiteCommand comm = new SQLiteCommand(conn);
        comm.CommandText = query;
        try
        {
            SQLiteDataReader r = comm.ExecuteReader();
            // DataTable.Load reads the reader through to its end, so the rows are in dts before
            // the reader is closed.
            dts.Load(r);
            r.Close();
            z = 0;
        }
        catch (Exception ex)
        {
            result = ex.Message;
            z = 1;
        }
        return z;
    }

    /// <summary>
    /// Runs a command text that may hold several statements joined by semicolons, as the patch
    /// methods build. Returns 0, or 1 with the error text in result. No transaction is opened, so
    /// if a later statement in a batch fails, the earlier ones stay applied.
    /// </summary>
    public Int32 ExecuteNonQuery(String sql, SQLiteConnection conn, out String result)
    {
        Int32 z = -1;
        result = String.Empty;
        SQLiteCommand comm = new SQLiteCommand(conn);
        comm.CommandText = sql;
        try
        {
            comm.ExecuteNonQuery();
            z = 0;
        }
        catch (Exception ex)
        {
            result = ex.Message;
            z = 1;
        }

        return z;
    }


    /// <summary>
    /// Writes every errList line to log_&lt;ProductVersion&gt;.txt in a folder under the user's
    /// local application data, creating that folder if needed. This StreamWriter constructor
    /// overwrites an existing file, so a second run under the same product version keeps only its
    /// own log.
    /// </summary>
    void SaveLog()
    {
        // With AppInfo.Title T and PatchLogFolder P, the folder is <LocalApplicationData>\T\P.
        String appUserProfilePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\" + AppInfo.Title + @"\" + AppSettings.PatchLogFolder;

        if (!Directory.Exists(appUserProfilePath)) Directory.CreateDirectory(appUserProfilePath);

        saveLogTo = appUserProfilePath + "\\log_" + Application.ProductVersion + ".txt";

        // Create a file to write to.
        using (StreamWriter sw = new StreamWriter(saveLogTo))
        {
            foreach (var item in errList) sw.WriteLine(item);
        }
    }

    /// <summary>
    /// Stores Versi as NilaiInt2 of the config database's DbVersion row. Patch methods call it only
    /// after their own SQL has succeeded, so the stored number marks the last patch applied; the
    /// error text of this update is not checked.
    /// </summary>
    void UpdateVersiConfig(Int32 Versi)
    {
        String SQL = String.Empty;
        
        String Err = String.Empty;
        SQL = "update config set NilaiInt2='" + Versi.ToString() + "' where NamaConfignya='DbVersion'";
        ExecuteNonQuery(SQL, config, out Err);
    }

    /// <summary>
    /// Same update as UpdateVersiConfig, run on the report connection: the report database keeps
    /// its version in its own config table.
    /// </summary>
    void UpdateVersiReport(Int32 Versi)
    {
        String SQL = String.Empty;
        
        String Err = String.Empty;
        SQL = "update config set NilaiInt2='" + Versi.ToString() + "' where NamaConfignya='DbVersion'";
        ExecuteNonQuery(SQL, report, out Err);
    }

    /// <summary>
    /// Makes sure both databases have a DbVersion row. For a database without one, it inserts the
    /// row with NilaiInt2 '-1', sets the matching version field to -1 and normalises FORMULIR
    /// codes. Returns 0 when both are ready, or a code for the failed step: 1 to 3 for the config
    /// database (read, insert, normalise) and 4 to 6 for the report database. Only insert and
    /// normalise failures show a message box.
    /// </summary>
    private Int32 PrepareConfig()
    {
        String SQL = String.Empty;
        Int32 RowsCount;
        String Err = String.Empty;

        DataTable dt = null;
        DataTable dt1 = null;

        SQL = "select NamaConfignya, NilaiInt2 from config where NamaConfignya='DbVersion'";
        // A failed read returns 1 with no message, and GetVersiUpdate then leaves both versions
        // unread at -2.
        if (ExecuteQueryToDataTable(SQL, config, out dt, out Err) != 0) return 1;

        RowsCount = 0;
        // Same count as dt.Rows.Count; zero means this database has never been versioned.
        foreach (DataRow dr in dt.Rows)
        {
            RowsCount++;
        }

        if (RowsCount == 0)
        {
            versiConfig = -1;
            // NilaiInt2 '-1' makes ProcessPatch start this database's chain at 0.
            SQL = "INSERT INTO Config (FormulirId, NamaConfignya, NilaiStr, NilaiInt1, NilaiInt2, NilaiDbl1, NilaiDbl2, NilaiDat1, NilaiDat2) " +
                "VALUES ('NOVALIDASI','DbVersion','','','-1','-1','','','')";
            if (ExecuteNonQuery(SQL, config, out Err) != 0)
            {
                MessageBox.Show("Error: " + Err, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 2;
            }
            // Removes spaces and hyphens from every FORMKODE and upper-cases it: 'key f-12'
            // becomes 'KEYF12'. Both statements run as one batch on this connection, the DELETE
            // after the UPDATE.
            SQL = "UPDATE FORMULIR SET FORMKODE=UPPER(Replace(REPLACE(FORMKODE,' ',''), '-', ''))";
            SQL += ";";
            SQL += "DELETE FROM FORMULIR WHERE FORMKODE LIKE '%-%';";

            if (ExecuteNonQuery(SQL, config, out Err) != 0)
            {
                MessageBox.Show("Error: " + Err, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 3;
            }
        }

        // The report database gets the same check and first-time treatment as the config database
        // above, with codes 4 to 6.
        SQL = "select NamaConfignya, NilaiInt2 from config where NamaConfignya='DbVersion'";
        if (ExecuteQueryToDataTable(SQL, report, out dt1, out Err) != 0) return 4;

        RowsCount = 0;
        foreach (DataRow dr in dt1.Rows)
        {
            RowsCount++;
        }

        if (RowsCount == 0)
        {
            versiReport = -1;
            SQL = "INSERT INTO Config (FormulirId, NamaConfignya, NilaiStr, NilaiInt1, NilaiInt2, NilaiDbl1, NilaiDbl2, NilaiDat1, NilaiDat2) " +
                "VALUES ('NOVALIDASI','DbVersion','','','-1','-1','','','')";
            if (ExecuteNonQuery(SQL, report, out Err) != 0)
            {
                MessageBox.Show("Error: " + Err, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 5;
            }
            SQL = "UPDATE FORMULIR SET FORMKODE=UPPER(Replace(REPLACE(FORMKODE,' ',''), '-', ''))";
            SQL += ";";
            SQL += "DELETE FROM FORMULIR WHERE FORMKODE LIKE '%-%';";

            if (ExecuteNonQuery(SQL, report, out Err) != 0)
            {
                MessageBox.Show("Error: " + Err, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 6;
            }
        }
        return 0;
    }

    /// <summary>
    /// Fills versiConfig and versiReport from the DbVersion rows after PrepareConfig has created
    /// any that were missing. On any failure it returns early and leaves the fields as they were:
    /// -2 if never read, or -1 if PrepareConfig just created the row.
    /// </summary>
    void GetVersiUpdate()
    {
        String SQL = String.Empty;
        
        DataTable dt, dt1;
        String Err = String.Empty;
        dt = null;
        dt1 = null;

        if (PrepareConfig() != 0) return; 

        SQL = "select NamaConfignya, NilaiInt2 from config where NamaConfignya='DbVersion'";
        if (ExecuteQueryToDataTable(SQL, config, out dt, out Err) != 0) return;

        foreach (DataRow dr in dt.Rows)
        {
            // If more than one DbVersion row existed, the last one read would set the version.
            versiConfig = ValueConverter.ToInt(dr["NilaiInt2"]);
        }

        SQL = "select NamaConfignya, NilaiInt2 from config where NamaConfignya='DbVersion'";
        if (ExecuteQueryToDataTable(SQL, report, out dt1, out Err) != 0) return;
        foreach (DataRow dr in dt1.Rows)
        {
            versiReport = ValueConverter.ToInt(dr["NilaiInt2"]);
        }
    }

    /// <summary>
    /// Returns false only when the stored version is at or above the target. With target 15: stored
    /// 14 gives z = 15 - 15 = 0, so true; stored 15 gives z = -1, so false; stored -2 gives z = 16,
    /// so true.
    /// </summary>
    public Boolean NeddedPatchConfig()
    {
        Boolean result = true;
        Int32 z;
        Int32 x, y;
        x = VERSI_TERKINI_CONFIG;
        y = versiConfig;
        y = y + 1;
        z = x - y;

        if (z < 0) result = false;


        return result;
    }

    /// <summary>
    /// Same test against the report target: stored 26 gives z = 27 - 27 = 0, so a patch is needed;
    /// stored 27 gives -1, so it is not.
    /// </summary>
    public Boolean NeddedPatchReport()
    {
        Boolean result = true;
        Int32 z;
        Int32 x, y;
        x = VERSI_TERKINI_REPORT;
        y = versiReport;
        y = y + 1;
        z = x - y;

        if (z < 0) result = false;


        return result;
    }

    /// <summary>
    /// Reads both stored versions and returns at once if neither database is behind. Otherwise it
    /// shows the progress form modally. The patching starts from the form's Shown event, so this
    /// call blocks until that form closes.
    /// </summary>
    public void PatchDatabase()
    {
        /* Do nothing when compatible. */
        GetVersiUpdate();
        if (!(NeddedPatchReport()) && (!NeddedPatchConfig()))
        {
            return;
        }

        progressForm = new HT1000RESLib.ProgressForm2();
        progressForm.Text = "Patch Database";
        progressForm.StartPosition = FormStartPosition.CenterScreen;
        // The handler is attached before ShowDialog so that the worker starts only once the form
        // is on screen; the worker reaches the form only through Invoke.
        progressForm.Shown += new EventHandler(fpch_Shown);
        progressForm.ShowDialog();
    }

    /// <summary>
    /// Runs on the UI thread when the form is first shown. It recreates errList with its header
    /// before the worker starts, because everything the worker calls adds to that list.
    /// </summary>
    void fpch_Shown(object sender, EventArgs e)
    {
        errList = new ArrayList();
        errList.Add("Hasil dari Patch Database");
        TheThread = new Thread(ProcessPatch);
        TheThread.Start();
    }

    // Runs on the worker thread and applies each pending patch in order.
    void ProcessPatch()
    {
        // The config chain runs first, then the report chain. Each chain starts one past the
        // stored version and calls every number up to the target: a stored config version of 12
        // gives CFG_UpdateTo_13, 14 and 15. A patch returning 1 ends only its own chain, so a
        // config failure still lets the report patches run.
        Int32 n;
        Int32 i1, i2;
        n = -1;
        i1 = VERSI_TERKINI_CONFIG;

        n = versiConfig;
        Int32 cnt = i1 - n;

        if (n < i1)
        {
            // Each access to the form goes through Invoke, which runs the delegate on the UI
            // thread and waits for it; this thread must not set control properties directly.
            progressForm.Invoke(new PatchStep(StatusDelegate));

            n = n + 1;
            Int32 progressStatus = 0;

            for (Int32 i = n; i <= i1; i++)
            {
                progressForm.Invoke(new PatchStep(StatusPatchDelegate));
                progressStatus = progressStatus + 1;
                // From a stored -1 the first name tried is CFG_UpdateTo_0, and from -2 it is
                // CFG_UpdateTo_-1; no method matches either one. CallMethod logs and counts that
                // and returns -1, which is not above 0, so the loop goes on to the next number.
                if (CallMethod("CFG_UpdateTo_" + i.ToString()) > 0) break;
                // Reached only after a step that did not return above 0; a step returning 1 breaks
                // out before the bar moves.
                progressForm.Invoke(new PatchStep(Increment));
            }
        }

        n = -1;
        i2 = VERSI_TERKINI_REPORT;

        n = versiReport;
        cnt = i2 - n;

        if (n < i2)
        {
            progressForm.Invoke(new PatchStep(StatusDelegate));

            n = n + 1;
            Int32 progressStatus = 0;

            for (Int32 i = n; i <= i2; i++)
            {
                progressForm.Invoke(new PatchStep(StatusPatchDelegate));
                progressStatus = progressStatus + 1;
                // Same rule as the config loop: a report patch returning 1 ends the report chain,
                // leaving later numbers for the next run.
                if (CallMethod("REP_UpdateTo_" + i.ToString()) > 0) break;
                progressForm.Invoke(new PatchStep(Increment));
            }
        }

        // The log is written on the worker thread after both chains end and before the summary is
        // shown.
        SaveLog();

        progressForm.Invoke(new PatchStep(this.Finished));
    }

    /// <summary>
    /// Looks up a public method by exact name with GetMethod and invokes it with no arguments,
    /// returning its Int32 result. Patch methods must therefore stay public, take no parameters and
    /// return Int32. On any failure it logs the exception message, counts it and returns -1.
    /// Failures include a name with no match (GetMethod returns null), a return value of another
    /// type, or an exception inside the patch, which Invoke wraps in a TargetInvocationException.
    /// </summary>
    Int32 CallMethod(String MethodName)
    {
        Int32 z = -1;
        try
        {
            z = (Int32)this.GetType().GetMethod(MethodName).Invoke(this, null);
        }
        catch (Exception ex)
        {
            String xp = "Metode: " + MethodName + " tidak terpanggil: err: " + ex.Message;
            errList.Add(xp);
            errCount++;
        }
        return z;
    }

    #region CONFIG_UPDATE


    /// <summary>
    /// Adds a cashName column to Operator. Like each patch method, it returns 0 after storing its
    /// number as the new version and logging a line, or 1 after logging the error text and counting
    /// it, which ends ProcessPatch's chain. Run again on a database that already has the column, it
    /// fails, because SQLite rejects adding a column that exists.
    /// </summary>
    public Int32 CFG_UpdateTo_1()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 1;
        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        // SQLite accepts ADD with or without the COLUMN keyword; the later patches write ADD
        // COLUMN.
        SQL += "ALTER TABLE Operator ADD cashName CHARACTER VARYING(10)" + ";";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            // The version is stored only after the patch SQL succeeds, so a failed patch is tried
            // again from this number on the next run.
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Moves two forms, matched by exact FormKode, from FormRep 2010 to 1090. Rows whose FormRep is
    /// no longer 2010 are skipped, so a second run changes nothing.
    /// </summary>
    public Int32 CFG_UpdateTo_2()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 2;
        String Err = String.Empty;

        Desc = "Penambahan cashName";
        SQL = String.Empty;

        SQL += "Update Formulir set FormRep='1090' Where FormRep='2010' AND FormKode='KEY_F14034TT'" + ";";
        SQL += "Update Formulir set FormRep='1090' Where FormRep='2010' AND FormKode='KEY_F98054TU'" + ";";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Remaps fifteen forms from a KEY_F93 code in FormKoderep10 to the KEY_F99 code with the same
    /// final digits, and sets a new FormName and FormRep 1090. Only rows whose formkode starts with
    /// KEY are touched, and SQLite's LIKE ignores ASCII case. After the remap a row no longer
    /// matches its F93 code, so repeating the batch has no effect.
    /// </summary>
    public Int32 CFG_UpdateTo_3()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 3;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99026', formname = 'Opening Balance', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93026';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99082', formname = 'Transaksi', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93082';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99034', formname = 'Validasi Shift', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93034';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99054', formname = 'Pulsa', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93054';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99056', formname = 'Belanja Offline', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93056';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99036', formname = 'Transfer', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93036';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99038', formname = 'Remote', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93038';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99040', formname = 'Pengolahan Liter', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93040';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99041', formname = 'Masukkan Posisi Pompa', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93041';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99042', formname = 'Setup Role', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93042';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99048', formname = 'Penjualan', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93048';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99052', formname = 'Pembelian BBM', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93052';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99058', formname = 'Penjualan Langsung', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93058';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99059', formname = 'Paymatrix', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93059';";
        SQL += "UPDATE formulir set Formkoderep10 = 'KEY_F99060', formname = 'Manualprice', formrep = '1090'" +
            " WHERE formkode LIKE 'KEY%' AND FormKoderep10 = 'KEY_F93060';";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Adds FormPara1 to Formulir; SQLite records the declared length of 50 but does not enforce
    /// it.
    /// </summary>
    public Int32 CFG_UpdateTo_4()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 4;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "ALTER TABLE Formulir ADD COLUMN FormPara1 CHARACTER VARYING(50)" + ";";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Adds sPrinterHeader to HsSpbu; like patch 1, it fails and ends the chain if the column
    /// already exists.
    /// </summary>
    public Int32 CFG_UpdateTo_5()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 5;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "ALTER TABLE HsSpbu ADD COLUMN sPrinterHeader CHARACTER VARYING(200)" + ";";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }


    /// <summary>
    /// Inserts a CfgLog row into Config whose NilaiStr comes from AppSettings.CfgLogValue. That
    /// value is placed between single quotes as it is, so it must not contain a single quote, or
    /// the statement cannot be parsed.
    /// </summary>
    public Int32 CFG_UpdateTo_6()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 6;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "Insert into Config (" +
              "FormulirId,NamaConfignya,NilaiStr,NilaiInt1,NilaiInt2,NilaiDbl1,NilaiDbl2" +
              ") VALUES (" +
              "'NOVALIDASI','CfgLog'," +
              "'" + AppSettings.CfgLogValue + "'" +
              ",'1','3',0,0);";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }


    /// <summary>
    /// Adds FormPara2 to Formulir, the column that patches 8 and 11 fill with '-1'.
    /// </summary>
    public Int32 CFG_UpdateTo_7()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 7;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "ALTER TABLE Formulir ADD COLUMN FormPara2 CHARACTER VARYING(200)" + ";";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Inserts two Formulir rows for the Anti Nega forms under FormRep 1090, and depends on patches
    /// 4 and 7 for FormPara1 and FormPara2. Values bind to columns by position, so FormulirId
    /// receives the F1090100 code, FormKode receives NOVALIDASI, and FormKodeRep10 receives the
    /// KEY_ form of the code.
    /// </summary>
    public Int32 CFG_UpdateTo_8()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 8;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        // P_clWhite and P_WarnaTX are quoted, so SQLite stores them as strings, like the
        // FormHead value.
        SQL += "Insert into Formulir (" +
              "FormulirId," +
              "FormKode,FormKodeRep10,FormName,FormType,FormActive," +
              "FormHead,FormRep,FormWarnaBG,FormWarnaHD,FormWarnaTX,FormWarnaBR,FormPara1,FormPara2" +
              ") VALUES " +
              "('F1090100:010E:0007','NOVALIDASI'," +
              "'KEY_F1090100:010E:0007'," +
              "'Anti Nega Pimpinan','P','Y'" +
              ",'P_ES_LAP'" +
              ",'1090','P_clWhite','P_clWhite','P_WarnaTX','P_clWhite','1','-1');";

        SQL += "Insert into Formulir (" +
              "FormulirId," +
              "FormKode,FormKodeRep10,FormName,FormType,FormActive," +
              "FormHead,FormRep,FormWarnaBG,FormWarnaHD,FormWarnaTX,FormWarnaBR,FormPara1,FormPara2" +
              ") VALUES " +
              "('F1090100:0697:0009','NOVALIDASI'," +
              "'KEY_F1090100:0697:0009'," +
              "'Anti Nega Kasir','P','Y'" +
              ",'P_ES_LAP'" +
              ",'1090','P_clWhite','P_clWhite','P_WarnaTX','P_clWhite','1','-1');";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Inserts two Config rows, cfgS_AntiNegaNozzleF and cfgS_AntiNegaNozzleD, with NULL NilaiStr,
    /// NilaiInt1 '1' and NilaiInt2 '3', the same numbers patch 6 gives its CfgLog row.
    /// </summary>
    public Int32 CFG_UpdateTo_9()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 9;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "Insert into Config (" +
              "FormulirId,NamaConfignya,NilaiStr,NilaiInt1,NilaiInt2,NilaiDbl1,NilaiDbl2" +
              ") VALUES (" +
              "'NOVALIDASI','cfgS_AntiNegaNozzleF',NULL,'1','3',0,0);";
        SQL += "Insert into Config (" +
              "FormulirId,NamaConfignya,NilaiStr,NilaiInt1,NilaiInt2,NilaiDbl1,NilaiDbl2" +
              ") VALUES (" +
              "'NOVALIDASI','cfgS_AntiNegaNozzleD',NULL,'1','3',0,0);";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Activates the KEY_F93072 form and copies into FormWarnaBR the same row's cf_WarnaTX. Being
    /// unquoted, cf_WarnaTX is read by SQLite as a column name, not text, so the update can succeed
    /// only if Formulir has such a column.
    /// </summary>
    public Int32 CFG_UpdateTo_10()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 10;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "Update Formulir set FormActive='Y',FormWarnaBR=cf_WarnaTX where FormKode='KEY_F93072';";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Adds two document forms under FormRep 1090. FormWarnaBG and FormWarnaBR get the integer 255
    /// where patch 8 used the text 'P_clWhite', while FormWarnaHD and FormWarnaTX stay quoted text.
    /// </summary>
    public Int32 CFG_UpdateTo_11()
    {
        Int32 Result = -1;
        String SQL, Desc;
        Int32 Ver = 11;

        Desc = "Penambahan cashName";
        String Err = String.Empty;
        SQL = String.Empty;

        SQL += "Insert into Formulir (" +
              "FormulirId,FormKode,FormKodeRep10,FormName,FormType,FormActive,FormHead,FormRep,FormWarnaBG,FormWarnaHD,FormWarnaTX,FormWarnaBR" +
              ",FormPara1,FormPara2) VALUES " +
              "('F1090100:017A:0003','NOVALIDASI','KEY_F1090100:017A:0003','Cetak Backup Ulang','P','Y'" +
              ",'P_ES_DOC','1090',255,'P_clWhite','P_WarnaTX',255" +
              ",'1','-1');";

        SQL += "Insert into Formulir (" +
              "FormulirId,FormKode,FormKodeRep10,FormName,FormType,FormActive,FormHead,FormRep,FormWarnaBG,FormWarnaHD,FormWarnaTX,FormWarnaBR" +
              ",FormPara1,FormPara2) VALUES " +
              "('F1090100:017B:0003','NOVALIDASI','KEY_F1090100:017B:0003','Backup Data','P','Y'" +
              ",'P_ES_DOC','1090',255,'P_clWhite','P_WarnaTX',255" +
              ",'1','-1');";

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// The statements come whole from AppSettings.ConfigPatch12Script and run as one batch on the
    /// config connection; their content is set there, not here.
    /// </summary>
    public Int32 CFG_UpdateTo_12()
    {
        Int32 Result = -1;
        Int32 Ver = 12;
        String Desc = "Penambahan cashName";
        String Err = String.Empty;

        if (ExecuteNonQuery(AppSettings.ConfigPatch12Script, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Same shape as patch 12, running ConfigPatch13Script on the config connection.
    /// </summary>
    public Int32 CFG_UpdateTo_13()
    {
        Int32 Result = -1;
        Int32 Ver = 13;
        String Desc = "Penambahan cashName";
        String Err = String.Empty;

        if (ExecuteNonQuery(AppSettings.ConfigPatch13Script, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Cleans HtDataTrx rows with NozzleNo '-1' and spbuIdKasir '0'. The first delete removes such
    /// a row if its OpenUserName appears on a row with another nozzle number and spbuIdKasir '0';
    /// the second does the same by CloseUserName.
    /// </summary>
    public Int32 CFG_UpdateTo_14()
    {
        Int32 Result = -1;
        Int32 Ver = 14;
        String Desc = "Penambahan cashName";
        String Err = String.Empty;
        String SQL = String.Empty;

        SQL += "Delete from HtDataTrx where NozzleNo='-1' and OpenUserName IN (" +
            "Select OpenUserName from HtDataTrx where NozzleNo<>'-1' and spbuIdKasir='0') and spbuIdKasir='0'; ";
        SQL += "Delete from HtDataTrx where NozzleNo='-1' and CloseUserName IN (" +
            "Select CloseUserName from HtDataTrx where NozzleNo<>'-1' and spbuIdKasir='0') and spbuIdKasir='0'; ";
        // Runs after the deletes, so only the remaining '-1' rows change. They get the spbuIdKasir
        // of one row with another nozzle and a non-zero value. LIMIT 1 without ORDER BY takes
        // whichever row SQLite returns first, and if none qualifies the subquery gives NULL, which
        // is what gets stored.
        SQL += "Update HtDataTrx set spbuIdKasir = (" +
            "Select spbuIdKasir from HtDataTrx where NozzleNo<>'-1' and spbuIdKasir<>'0'  LIMIT 1) " +
            "where NozzleNo='-1' and spbuIdKasir='0'; ";


        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// SQL starts empty, so the batch is exactly AppSettings.ConfigPatch15Script, run on the config
    /// connection.
    /// </summary>
    public Int32 CFG_UpdateTo_15()
    {
        Int32 Result = -1;
        Int32 Ver = 15;
        String Desc = "Penambahan cashName";
        String Err = String.Empty;
        String SQL = String.Empty;

        SQL += AppSettings.ConfigPatch15Script;

        if (ExecuteNonQuery(SQL, config, out Err) == 0)
        {
            UpdateVersiConfig(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }
    #endregion

    #region REPORT_UPDATE
    /// <summary>
    /// Appends numbered statements to the report database. It reads IDX_Name from every BKReport
    /// row and takes the value of the row read last, or 1 if the table is empty. That number is
    /// placed between two StringTable.ains fragments and rises by one for each further statement. A
    /// failed read logs the error and returns 1 before anything is written.
    /// </summary>
    public Int32 REP_UpdateTo_1()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 1;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        // The start is the last IDX_Name itself, not one past it: a last value of 40 numbers the
        // eight statements 40 through 47, and an empty table numbers them 1 through 8.
        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        // Each piece is a fixed leading fragment, the current number as decimal text, and a
        // fragment of its own; the number is the only part worked out here.
        SQL = StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114807780);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114806807);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114806927);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114807102);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114807226);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114806278);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114806403);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114806739);

        // All eight pieces run in one ExecuteNonQuery call, and version 1 is stored only if that
        // call succeeds.
        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Same scheme as patch 1 with eleven numbered statements: a last IDX_Name of 50 numbers them
    /// 50 through 60.
    /// </summary>
    public Int32 REP_UpdateTo_2()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 2;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114809938);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114810103);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114810131);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114810290);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114809393);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114809686);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114809807);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114808957);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114808988);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114809096);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114809239);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Reads the counter through a query taken from StringTable.ains instead of the literal select
    /// used elsewhere. Its result must still have an IDX_Name column, or the lookup below throws;
    /// CallMethod then logs it as a failed call and returns -1, which lets the chain go on. One
    /// statement is built, with its own leading fragment.
    /// </summary>
    public Int32 REP_UpdateTo_3()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 3;

        Desc = "Penambahan cashName";

        SQL = StringTable.ains(1114808366);
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808565) + rCnt.ToString() + StringTable.ains(1114808651);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }

        return Result;
    }

    /// <summary>
    /// One fixed fragment, then two numbered statements: a last IDX_Name of 30 gives 30 and 31.
    /// </summary>
    public Int32 REP_UpdateTo_4()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 4;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808608);
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114812021);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114812148);


        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Nine fixed fragments come first, then seven numbered statements: a last IDX_Name of 20
    /// numbers them 20 through 26.
    /// </summary>
    public Int32 REP_UpdateTo_5()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 5;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114812179);
        SQL += StringTable.ains(1114812398);
        SQL += StringTable.ains(1114811518);
        SQL += StringTable.ains(1114811595);
        SQL += StringTable.ains(1114811740);
        SQL += StringTable.ains(1114811693);
        SQL += StringTable.ains(1114811835);
        SQL += StringTable.ains(1114810889);
        SQL += StringTable.ains(1114811107);
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114811249);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114811283);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114810374);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114810543);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114810818);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114814052);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114814082);


        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// The BKReport read must succeed before the patch goes on, but the statements come whole from
    /// AppSettings.ReportPatch6Script and carry no number worked out here.
    /// </summary>
    public Int32 REP_UpdateTo_6()
    {
        Int32 Result = -1;
        String SQL;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 6;
        SQL = String.Empty;
        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        foreach (DataRow dr in dt.Rows)
        {
            ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = AppSettings.ReportPatch6Script;

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }

        return Result;
    }

    /// <summary>
    /// One statement numbered with the last IDX_Name, using the same leading fragment as patches 4
    /// and 5.
    /// </summary>
    public Int32 REP_UpdateTo_7()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 7;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114814403);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }

        return Result;
    }

    /// <summary>
    /// Two statements numbered n and n + 1 from the last IDX_Name n, using the leading fragment of
    /// patches 1 and 2.
    /// </summary>
    public Int32 REP_UpdateTo_8()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 8;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114813466);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114813620);


        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// One numbered statement. If it fails, the stored version stays at 8, so the next run starts
    /// again here.
    /// </summary>
    public Int32 REP_UpdateTo_9()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 9;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114813916);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Same single-statement shape as patch 9, with its own trailing fragment.
    /// </summary>
    public Int32 REP_UpdateTo_10()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 10;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114813003);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Two numbered statements: a last IDX_Name of 12 gives 12 and 13.
    /// </summary>
    public Int32 REP_UpdateTo_11()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 11;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114813168);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114813210);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Like patch 3, reads the counter through the StringTable.ains query, then builds one
    /// statement with the leading fragment it shares with patches 20 and 22.
    /// </summary>
    public Int32 REP_UpdateTo_12()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 12;

        Desc = "Penambahan cashName";

        SQL = StringTable.ains(1114808366);
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114813319) + rCnt.ToString() + StringTable.ains(1114812424);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// One numbered statement. A failed batch returns 1 and ends the report chain, so numbers 14 to
    /// 27 are not tried in this run.
    /// </summary>
    public Int32 REP_UpdateTo_13()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 13;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114812544);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Needs no counter: one StringTable.ains fragment runs as it is, with no BKReport read
    /// beforehand.
    /// </summary>
    public Int32 REP_UpdateTo_14()
    {
        Int32 Result = -1;
        Int32 Ver = 14;
        String Desc = "Penambahan cashName";
        String Err = String.Empty;

        if (ExecuteNonQuery(StringTable.ains(1114812727), report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Two numbered statements: a last IDX_Name of 7 gives 7 and 8.
    /// </summary>
    public Int32 REP_UpdateTo_15()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 15;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114812850);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114816052);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Six numbered statements, n through n + 5, all with the same leading fragment.
    /// </summary>
    public Int32 REP_UpdateTo_16()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 16;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114816183);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114816504);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114815584);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114815629);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114815793);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114815060);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Like patch 14, runs one fixed fragment with no counter.
    /// </summary>
    public Int32 REP_UpdateTo_17()
    {
        Int32 Result = -1;
        Int32 Ver = 17;
        String Desc = "Penambahan cashName";
        String Err = String.Empty;

        if (ExecuteNonQuery(StringTable.ains(1114815212), report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Two numbered statements followed by two fixed fragments that carry no number.
    /// </summary>
    public Int32 REP_UpdateTo_18()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 18;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114815412);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114814519);
        SQL += StringTable.ains(1114814635);
        SQL += StringTable.ains(1114814752);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// One numbered statement. The counter is read again in each patch, so its value depends on
    /// what BKReport holds after the patches before this one.
    /// </summary>
    public Int32 REP_UpdateTo_19()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 19;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114814886);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// The counter is read through the StringTable.ains query, as in patches 3, 12 and 22; one
    /// statement is built.
    /// </summary>
    public Int32 REP_UpdateTo_20()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 20;

        Desc = "Penambahan cashName";

        SQL = StringTable.ains(1114808366);
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114813319) + rCnt.ToString() + StringTable.ains(1114818254);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// One fixed fragment and no counter, as in patches 14 and 17.
    /// </summary>
    public Int32 REP_UpdateTo_21()
    {
        Int32 Result = -1;
        Int32 Ver = 21;
        String Desc = "Penambahan cashName";
        String Err = String.Empty;

        if (ExecuteNonQuery(StringTable.ains(1114818394), report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Two statements, n and n + 1, both with the leading fragment of patches 12 and 20.
    /// </summary>
    public Int32 REP_UpdateTo_22()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 22;

        Desc = "Penambahan cashName";

        SQL = StringTable.ains(1114808366);
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114813319) + rCnt.ToString() + StringTable.ains(1114818438);
        rCnt++;
        SQL += StringTable.ains(1114813319) + rCnt.ToString() + StringTable.ains(1114817538);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// One numbered statement with the leading fragment of patch 1.
    /// </summary>
    public Int32 REP_UpdateTo_23()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 23;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114817719);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Four numbered statements, n through n + 3.
    /// </summary>
    public Int32 REP_UpdateTo_24()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 24;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114818037);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114817035);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114817154);
        rCnt++;
        SQL += StringTable.ains(1114808802) + rCnt.ToString() + StringTable.ains(1114817337);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// Two numbered statements whose leading fragments differ; the second fragment is used by no
    /// other patch in this class.
    /// </summary>
    public Int32 REP_UpdateTo_25()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 25;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114817458);
        rCnt++;
        SQL += StringTable.ains(1114816762) + rCnt.ToString() + StringTable.ains(1114816851);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// One numbered statement; with an empty BKReport its number is 1.
    /// </summary>
    public Int32 REP_UpdateTo_26()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 26;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114816926);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    /// <summary>
    /// The last report patch: its number matches VERSI_TERKINI_REPORT, so a further patch needs
    /// REP_UpdateTo_28 and the constant raised to 28.
    /// </summary>
    public Int32 REP_UpdateTo_27()
    {
        String SQL;
        Int32 rCnt;
        Int32 Result = -1;
        String Desc;
        String Err = String.Empty;
        DataTable dt = null;

        Int32 Ver = 27;

        Desc = "Penambahan cashName";

        SQL = "Select IDX_Name From BKReport";
        if (ExecuteQueryToDataTable(SQL, report, out dt, out Err) != 0 || dt == null)
        {
            Desc = Err;

            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
            return Result;
        }

        rCnt = 1;
        foreach (DataRow dr in dt.Rows)
        {
            rCnt = ValueConverter.ToInt(dr["IDX_Name"]);
        }

        SQL = StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114820200);
        rCnt++;
        SQL += StringTable.ains(1114807564) + rCnt.ToString() + StringTable.ains(1114820341);

        if (ExecuteNonQuery(SQL, report, out Err) == 0)
        {
            UpdateVersiReport(Ver);
            String pp = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(pp);
            Result = 0;
        }
        else
        {
            Desc = Err;
            String ps = "Versi " + Application.ProductVersion + " Update Patch " + Ver.ToString() + ": Sukses " + Desc;
            errList.Add(ps);
            errCount++;
            Result = 1;
        }
        return Result;
    }

    #endregion


    #region DELEGATE
    /// <summary>
    /// Parameterless delegate that carries the UI steps below to progressForm.Invoke.
    /// </summary>
    private delegate void PatchStep();
    /// <summary>
    /// Shows the bar and sets it to 0 at the start of each chain, so the config and report chains
    /// each count from zero.
    /// </summary>
    void StatusDelegate()
    {
        progressForm.Pctr.Show();
        progressForm.Pctr.BringToFront();
        progressForm.Pctr.Position = 0;
    }
    /// <summary>
    /// Moves the bar up by one, or back to 0 once it has reached its Maximum: with a Maximum of 10,
    /// the eleventh step shows 0. Maximum is not set in this class.
    /// </summary>
    void Increment()
    {
        progressForm.Pctr.BringToFront();
        if (progressForm.Pctr.Position >= progressForm.Pctr.Properties.Maximum)
        {
            progressForm.Pctr.Position = 0;
        }
        else
        {
            progressForm.Pctr.Position = progressForm.Pctr.Position + 1;
        }
    }
    private void StatusPatchDelegate()
    {
        // Shows the bar position as a percentage of Maximum, rounded to two decimals. It runs
        // before each patch call, so it shows the steps done before that call: position 2 of
        // Maximum 8 shows '25 %'.
        String value = String.Format("{0} %", Math.Round(((float)progressForm.Pctr.Position / (float)progressForm.Pctr.Properties.Maximum) * 100.0, 2));
        progressForm.lbPatch.Text = value.ToString();
        progressForm.Pctr.Properties.ShowTitle = true;
        progressForm.Pctr.Properties.PercentView = true;
        progressForm.Pctr.BringToFront();
    }

    /// <summary>
    /// Runs on the UI thread after both chains. It lists the product version, the failure count and
    /// every errList line numbered from 1, so the header is [1] and success lines appear beside
    /// failures. It disposes the progress form once the summary dialog returns.
    /// </summary>
    void Finished()
    {
        ShowString ss = new ShowString();

        ss.vhtx = "Database versi terakhir: " + Application.ProductVersion + "\r\n\r\n";
        ss.vhtx += "Hasil patch database\r\n";
        ss.vhtx += "Error patch: " + errCount.ToString() + " kerusakan\r\n";
        ss.vhtx += "Detil perintah yang error di versi ini...\r\n\r\n";
        for (Int32 i = 0; i < errList.Count; i++)
        {
            ss.vhtx += "### [" + (i + 1).ToString() + "] " + errList[i].ToString() + "\r\n";
        }

        DialogResult dr = ss.ShowDialog();
        progressForm.Dispose();
    }

    #endregion
}
