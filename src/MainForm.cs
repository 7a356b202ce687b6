/*
 * Runs a database backup plus a fixed set of follow-up SQL steps from a dialog, doing the slow
 * work on a separate thread so the form stays responsive. btnBackUp_Click checks that a target
 * file was chosen and that the user confirmed, locks the buttons, starts the marquee and launches
 * WorkOnBackUpTask on a new thread. That method runs an external command script and then a long
 * series of statements through the shared queryRunner. It counts failures in a RunContext and
 * reports progress through SetStatus, which marshals each message onto the UI thread. At the end,
 * RunContext.FinishRun runs on the UI thread and picks ShowFailure or WorkOnFinish; both unlock
 * the form and show logText, and closing stays blocked by canClose until btnClose_Click sets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;

public sealed partial class MainForm : DevExpress.XtraEditors.XtraForm
{

    private sealed partial class RunContext
    {
        /// <summary>
        /// Starts at the number of keyword matches in the script output and gains one for each SQL
        /// step that throws. FinishRun treats any value above zero as failure, so success needs
        /// both zero matches and zero exceptions.
        /// </summary>
        public int ErrorCount;
        /// <summary>
        /// Set to an empty string when a run starts and handed to ShowFailure, which appends it
        /// after the fixed failure text.
        /// </summary>
        public String Output;
        /// <summary>
        /// The form whose controls both callbacks touch; it must be assigned before either callback
        /// is invoked, or they throw on the null reference.
        /// </summary>
        public MainForm Owner;

        // The backup script has run and logText holds its output, so the log can be viewed.
        public void ShowViewLogButton()
        {
            // Reached through Invoke from the worker thread, so the control is changed on the UI
            // thread that owns it.
            Owner.btnViewLog.Visible = true;
        }

        // End of the run. A positive value (the marker found in the script output, or failed
        // steps) counts as a failure.
        public void FinishRun()
        {
            // Runs on the UI thread through Invoke, after the worker has set taskDone and replaced
            // logText. Either result dialog therefore sees the final step results.
            if (ErrorCount > 0)
            {
                Owner.ShowFailure(Output);
            }
            else
            {
                // finishCallback is bound to WorkOnFinish in the constructor, so this branch
                // unlocks the form and shows the success dialog.
                Owner.finishCallback();
            }
        }
    }

    /// <summary>
    /// One runner is reused for every step of every run; each step loads its own statement with
    /// SetSql before Execute. Steps must therefore not run at the same time on it.
    /// </summary>
    private QueryRunner queryRunner;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Shared between threads. The worker stores the script output here mid-run and replaces it
    /// with the per-step results at the end, while the View Log button and both result dialogs read
    /// it on the UI thread.
    /// </summary>
    private string logText = string.Empty;
    private System.Threading.Thread workerThread;
    /// <summary>
    /// Parameterless callbacks that the worker marshals to the UI thread with Invoke.
    /// </summary>
    private delegate void RunCallback();
    /// <summary>
    /// Lets SetStatus re-invoke itself on the UI thread, carrying its message argument.
    /// </summary>
    private delegate void StatusCallback(string message);
    private RunCallback finishCallback;
    /// <summary>
    /// FormClosing cancels every close while this is false. Only btnClose_Click sets it true, and
    /// InitFormField resets it on each load.
    /// </summary>
    private bool canClose = false;
    /// <summary>
    /// Set false when a run starts and true once every step has been attempted. btnClose_Click uses
    /// it to choose between closing this form and exiting the application.
    /// </summary>
    private bool taskDone = false;

    /// <summary>
    /// Passed unchanged as the last argument of the WriteAudit call at the end of a run; it stays
    /// empty unless set from outside the form.
    /// </summary>
    public string Comments = string.Empty;

    /// <summary>
    /// Holds designer components so Dispose can release them; it stays null unless the designer
    /// code adds some.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnBackUp;
    private DevExpress.XtraEditors.TextEdit txtDatabase;
    private DevExpress.XtraEditors.LabelControl lblDatabase;
    private DevExpress.XtraEditors.LabelControl lblServer;
    private DevExpress.XtraEditors.TextEdit txtServer;
    private DevExpress.XtraEditors.LabelControl lblTitle;
    private DevExpress.XtraEditors.LabelControl lblDescription;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    /// <summary>
    /// A marquee bar, so it shows activity without a percentage; starting and stopping it is the
    /// only progress signal besides lblStatus.
    /// </summary>
    private DevExpress.XtraEditors.MarqueeProgressBarControl progressBar;
    private DevExpress.XtraEditors.LabelControl lblStatus;
    private DevExpress.XtraEditors.SimpleButton btnViewLog;
    private DevExpress.XtraEditors.LabelControl lblFile;
    private DevExpress.XtraEditors.SimpleButton btnBrowse;
    private DevExpress.XtraEditors.TextEdit txtFile;
    private DevExpress.XtraEditors.LabelControl lblFileNote;

    public MainForm()
    {
        InitializeComponent();
        // Built on the configured session and reused for every SQL step the worker runs.
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        // Stored in a field so RunContext.FinishRun can call WorkOnFinish through its Owner.
        finishCallback = new RunCallback(WorkOnFinish);
    }

    private void InitFormField()
    {
        // Puts the close guard back on every time the form loads, so only the Close button can
        // dismiss it.
        canClose = false;
        this.lblDescription.Text = StringTable.ains(1114934420); //SQL Server features you can back-up
        this.lblStatus.Text = StringTable.ains(1114934822);
        // Server and database come from settings, and both boxes are read-only. The worker still
        // reads their current Text when it builds the command arguments.
        this.txtServer.EditValue = AppSettings.DatabaseHost;
        this.txtDatabase.EditValue = AppSettings.DatabaseName;
        // The marquee stays stopped until btnBackUp_Click starts a run.
        this.progressBar.Properties.Stopped = true;
        // Hidden until a run has produced script output to view.
        this.btnViewLog.Visible = false;
    }

    /// <summary>
    /// Runs on the worker thread started by btnBackUp_Click, so every UI change goes through
    /// SetStatus or Invoke. It runs the external script first, then a fixed order of SQL steps. A
    /// failing step is counted and logged but never stops the sequence. Finally it calls WriteAudit
    /// and hands the outcome to RunContext.FinishRun.
    /// </summary>
    private void WorkOnBackUpTask()
    {
        // A fresh context for each run, so counts from an earlier run never carry over.
        RunContext context = new RunContext();
        context.Owner = this;
        // Collects one OK or error fragment per SQL step and becomes logText at the end.
        string results = string.Empty;
        string output = string.Empty;
        string sql = string.Empty;
        context.Output = string.Empty;
        // Overwritten by the keyword count once the script has run, so this zero only matters
        // until then.
        context.ErrorCount = 0;

        // SetStatus waits on the UI thread, so the label shows this text before the script starts.
        SetStatus(StringTable.ains(1114935038)); //preparing the back-up process ....
        Environment.SetEnvironmentVariable(StringTable.ains(1114661396), AppSettings.DatabasePassword); //Environment Variable SQLCMDINI is a boot setup for SQL PROMPT

        string cmdFile = Application.StartupPath + StringTable.ains(1114661381); // \sql_pos\S1.cmd

        string sqlFile = Application.StartupPath + StringTable.ains(1114661429); // \sql_pos\BackUp.sql

        // Fixed string-table pieces are joined around the trimmed server text, port, user, trimmed
        // target file and database name. DatabasePrefix is joined straight onto the database name
        // with nothing between them, so a prefix "x" and a database "pos" become "xpos".
        string cmdArgs = StringTable.ains(1114661584) + this.txtServer.Text.Trim() + StringTable.ains(1114661582) + AppSettings.DatabasePort + StringTable.ains(1114661629) + AppSettings.DatabaseUser + StringTable.ains(1114661601)
            + this.txtFile.Text.Trim() + StringTable.ains(1114661564) + AppSettings.DatabasePrefix + this.txtDatabase.Text.Trim() + StringTable.ains(1114674021);

        String errorText = null;
        // Blocks this worker thread until the call returns. output receives the script's text,
        // which is scanned for the keyword and shown as the first log.
        ValueConverter.ExecuteProcess(cmdFile, sqlFile, cmdArgs, ref errorText, ref output);
        // Clears the variable set before the external process, so child processes started later by
        // this application do not inherit the password value.
        Environment.SetEnvironmentVariable(StringTable.ains(1114661396), String.Empty);

        // The starting value is the number of times the keyword occurs in the script output,
        // and each failed step below adds one to that.
        context.ErrorCount = Regex.Matches(output, Regex.Escape(StringTable.ains(1114934969))).Count; //KEYWORD

        // True whenever this runs on the worker thread, which is how btnBackUp_Click starts it.
        // Called on the UI thread instead, logText would not receive the script output here and
        // the button would stay hidden.
        if (this.InvokeRequired)
        {
            // Stored before the Invoke, so the View Log button already shows the script output
            // once it becomes visible.
            this.logText = output;
            // Invoke waits until the button is visible before the SQL steps begin.
            this.Invoke(new RunCallback(context.ShowViewLogButton));
        }

        SetStatus(StringTable.ains(1114934676)); //Creating [as_nco] sharewarez for POS Design !

        sql = StringTable.ains(1114934707); //[as_nco] XTADM

        // Every step follows the same pattern: SetSql loads that step's statement into the shared
        // runner, Execute runs it, and an OK or error fragment is appended to results. The order
        // of steps is fixed by the order of these blocks.
        queryRunner.SetSql(sql);

        // A step that throws is caught here so later steps still run. For example, with one
        // keyword match in the script output and two throwing steps, ErrorCount ends at 3 and
        // FinishRun shows the failure dialog.
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114933847);//OK
        }
        catch (Exception ex)
        {
            // Counts the failed step and places its exception message between fixed text pieces,
            // so the log shows which step failed and why.
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114933877) + ex.Message + StringTable.ains(1114675397);
        }

        // Status messages are set before groups of related steps, not before every step, so the
        // label keeps a group's text while its later steps run.
        SetStatus(StringTable.ains(1114933768)); // Creating ID Serial default values !

        sql = StringTable.ains(1114933812); //[Bil] Filling Serial 
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114933960);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114933992) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114933901)); //Creating POS Store reference !

        sql = StringTable.ains(1114933950);//Store_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114934101);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114934141) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114934042)); //Creating POS Setup reference !

        sql = StringTable.ains(1114934021);//posSetup_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114934235);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114934213) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114934244)); //Creating POS Users reference !
        sql = StringTable.ains(1114934156);//std_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114934177);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114933323) + ex.Message + StringTable.ains(1114675397);
        }
        // No status update comes before this step, so the label still shows the message set for
        // the previous group.
        sql = StringTable.ains(1114933354);//userfun_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114933263);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114933289) + ex.Message + StringTable.ains(1114675397);
        }

        SetStatus(StringTable.ains(1114933448)); //Creating POS Shortcut Keys reference !
        sql = StringTable.ains(1114933492);//shortcutKeys_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114933389);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114933419) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114933582);//keyBoard_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114933607);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114933509) + ex.Message + StringTable.ains(1114675397);
        }

        SetStatus(StringTable.ains(1114933720)); //Creating POS Machine reference !
        sql = StringTable.ains(1114933752);//posMachine_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114933661);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114933692) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114936912)); //Creating POS Configuration table !
        sql = StringTable.ains(1114936959);// posCfg_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936854);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936884) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114937047)); //Creating POS setup parameter table !
        sql = StringTable.ains(1114937065);// posParams_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936974);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937007) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114937157)); //Creating POS Message table !
        sql = StringTable.ains(1114937191);//posMSGS_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937149);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937300) + ex.Message + StringTable.ains(1114675397);
        }
        // Runs under the message-table status set above, together with the next two steps.
        sql = StringTable.ains(1114937312);//posMsgLogs_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937222);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936413) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114936425);//posMsgPipes_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936335);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936358) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114936562);//posMsgComment_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936456);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936495) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114936699)); //Creating POS Modifier table !
        sql = StringTable.ains(1114936678);//posModifier_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936638);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936795) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114936829);//posModiDtls_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936725);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936754) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114935892)); //Creating POS Screen !
        sql = StringTable.ains(1114935920);//posScreens_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114935817);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114935863) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114936010);//posAlphaSearch_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936035);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114935937) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114935972)); //Creating POS Menu !
        sql = StringTable.ains(1114936186);//posMenu_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936087);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936106) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114936258);//posMenuqty_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114936223);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114936242) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114935370)); //Creating POS Reason table !
        sql = StringTable.ains(1114935393);//posVoidReasons_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114935359);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114935507) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114935532);//posRemarks_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114935482);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114935646) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114935671);//posReturnReasons_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114935565);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114935594) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114935747)); //Creating POS Tender type !
        sql = StringTable.ains(1114933752);
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114935777);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114935694) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114935712)); //Creating POS Reference tables !
        sql = StringTable.ains(1114938945);//posCountries_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938908);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938943) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114939095);//posCustomers_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939106);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939013) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114939229)); //Creating POS Series tables !
        sql = StringTable.ains(1114939203);//posSeries_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939165);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939194) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114939356);//posSeriesNo_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939379);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939280) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114939314);//posRefNo_mas_Proc                       
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938447);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938464) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114938374);//posTrTypeSeries_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938579);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938611) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114938504)); //Creating POS Modules tables !
        sql = StringTable.ains(1114938549);//posModules_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938696); //OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938732) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114938629);//posPaidClass_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938663);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938875) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114938772)); //Creating POS multilingual tables !
        sql = StringTable.ains(1114938811);//language_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937936);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937982) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114937873);//langMenu_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937909);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938067) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114938102)); //Creating POS report configuration tables !
        sql = StringTable.ains(1114938005);//rptConfig_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938029);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938182) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114938132);//rptFolderConfig_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938155);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114938308) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114938258);//rptFieldConfig_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114938295);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937421) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114937368);//rptFilterConfig_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937404);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937554) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114937581);//rptFilterType_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937476);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937511) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114937727);//rptORderBy_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937619);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937651) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114937800);//rptSumBy_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114937838);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114937788) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114941007)); //Creating POS Transaction tables !
        sql = StringTable.ains(1114941030);//posTrHd_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940989);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114941136) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114941160);//posTrDt_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114941071);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114941091) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114941308)); //Creating POS Transaction Default Value
        sql = StringTable.ains(1114941287);//posTrDefVal_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114941246);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114941400) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114941383)); //Creating POS Transaction remarks table !
        sql = StringTable.ains(1114941336);//posTrRemarksLI_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114941372);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940500) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114940513);//posTrRemarksHD_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940421);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940637) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114940650)); //Creating POS Transaction void comment table !
        sql = StringTable.ains(1114940565);//posTrVoidCmt_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940588);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940751) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114940775);//posTrReturnCmt_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940729);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940891) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114940914);//posTrRetail_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940819);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940853) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114939980)); //Creating POS Transaction tables !
        sql = StringTable.ains(1114940022);// posTrHdLI_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939917);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939951) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114940102);//posTrDtLI_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940056);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940089) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114940255);//posTrDefValLI_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940272);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940177) + ex.Message + StringTable.ains(1114675397);
        }

        SetStatus(StringTable.ains(1114940215)); //Creating POS Transaction void comment tables !
        sql = StringTable.ains(1114940369);//posTrvoidCmtLI_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114940393);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114940310) + ex.Message + StringTable.ains(1114675397);
        }

        SetStatus(StringTable.ains(1114940328)); //Creating POS Transaction Return comment tables !
        sql = StringTable.ains(1114939482);//posTrreturnCmtLI_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939505);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939417) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114939398);//posTrretailCmtLI_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939611);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939587) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114939616)); //Creating POS Transaction Cash Collector !
        sql = StringTable.ains(1114939543);//posCashCollectHd_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939739);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939762) + ex.Message + StringTable.ains(1114675397);
        }

        sql = StringTable.ains(1114939662);//posCashCollectDt_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114939871);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114939891) + ex.Message + StringTable.ains(1114675397);
        }
        // Two more cash-collector statements follow the pair above under the same status message.
        sql = StringTable.ains(1114939788);//posCashCollectHd_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114943056);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114943095) + ex.Message + StringTable.ains(1114675397);
        }
        sql = StringTable.ains(1114942979);//posCashCollectDt_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114943174);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114943120) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114943151));//Creating POS Transaction Summary !
        sql = StringTable.ains(1114943307);//posTrHdrSummary_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114943237);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114943269) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114943482));//Creating utilities system !!!
        sql = StringTable.ains(1114943471);//posrGenerateTrDummy_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114943409);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114942554) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114942584)); //Add POS Access Missing and Fixed !
        sql = StringTable.ains(1114942564);//posAccessFunCls_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114942527);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114942687) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114942708)); //Add POS Message Missing and Fixed !
        sql = StringTable.ains(1114942620);//posMessageCls_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114942801);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114942844) + ex.Message + StringTable.ains(1114675397);
        }
        SetStatus(StringTable.ains(1114942708));
        sql = StringTable.ains(1114942748);//posAlphaFlag_mas_Proc
        queryRunner.SetSql(sql);
        try
        {
            queryRunner.Execute();
            results += StringTable.ains(1114942934);//OK
        }
        catch (Exception ex)
        {
            context.ErrorCount = context.ErrorCount + 1;
            results += StringTable.ains(1114942945) + ex.Message + StringTable.ains(1114675397);
        }

        // Set before FinishRun is invoked, so once either result dialog is closed, the Close
        // button asks for confirmation and exits the application.
        taskDone = true;
        // Replaces the script output stored earlier; from here on, the View Log button and the
        // result dialogs show the per-step results instead.
        logText = results;
        SetStatus(StringTable.ains(1114942897)); //WSP !!!
        // Passes the user id, machine name, office code, current time, application title, product
        // version and Comments. It runs on the worker thread after every step, whatever the steps'
        // outcome, since all their exceptions were caught.
        NoOpHelper.WriteAudit(NoOpHelper.LogLevel.CRED, string.Empty, StringTable.ains(1114942024), NoOpHelper.AuditSource.AUTH0, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId,
            ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, Comments);

        // Invoke is synchronous, so the worker thread stays alive until the result dialog opened
        // by FinishRun is closed.
        if (this.InvokeRequired)
        {
            this.Invoke(new RunCallback(context.FinishRun));
        }
    }

    /// <summary>
    /// Callable from any thread. On the worker thread it re-invokes itself on the UI thread and
    /// waits, so status messages appear in the order the steps run.
    /// </summary>
    private void SetStatus(string message)
    {
        if (this.lblStatus.InvokeRequired)
        {
            StatusCallback callback = new StatusCallback(SetStatus);
            // The repeated call arrives on the UI thread, where InvokeRequired is false, so it
            // falls through to the assignment below.
            this.Invoke(callback, new object[] { message });
            return;
        }
        this.lblStatus.Text = message;
        // Repaints the form at once, so the new text shows before the caller moves on.
        this.Refresh();
    }

    /// <summary>
    /// Reached through RunContext.FinishRun when ErrorCount is above zero. It undoes the lock
    /// applied by btnBackUp_Click, stops the marquee and shows a modal dialog whose heading is the
    /// fixed failure text plus message, with logText as the detail.
    /// </summary>
    private void ShowFailure(string message)
    {
        btnClose.Enabled = true;
        btnBackUp.Enabled = true;
        btnBrowse.Enabled = true;

        progressBar.Properties.Stopped = true;

        btnViewLog.Visible = true;
        // ShowDialog blocks until the user closes it. Because the worker reached this through
        // Invoke, the worker thread waits as well.
        InfoDialog dialog = new InfoDialog(StringTable.ains(1114942048) + message, logText);
        dialog.ShowDialog();
        this.Refresh();
    }

    /// <summary>
    /// Success counterpart of ShowFailure, reached through finishCallback. It unlocks the same
    /// buttons and stops the marquee in the same way; the only difference is a fixed dialog heading
    /// with nothing appended.
    /// </summary>
    private void WorkOnFinish()
    {
        btnClose.Enabled = true;
        btnBackUp.Enabled = true;
        btnBrowse.Enabled = true;

        progressBar.Properties.Stopped = true;

        btnViewLog.Visible = true;
        InfoDialog dialog = new InfoDialog(StringTable.ains(1114941973), logText);
        dialog.ShowDialog();
        this.Refresh();
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        // Resets the fields on every load, including the close guard.
        InitFormField();
    }
    /// <summary>
    /// txtFile is read-only, so in this form's code this dialog is the only way to fill in the
    /// target path.
    /// </summary>
    private void btnBrowse_Click(object sender, EventArgs e)
    {
        String fileName = string.Empty;

        // Cleared first, so that cancelling the dialog leaves FileName empty and txtFile keeps its
        // previous path.
        this.saveFileDialog.FileName = String.Empty;
        this.saveFileDialog.Title = StringTable.ains(1114935282);
        // The filter comes from settings, so the offered file types are set outside this form.
        this.saveFileDialog.Filter = AppSettings.BackupDialogFilter;
        this.saveFileDialog.ShowDialog();

        // A name that is empty or only whitespace is treated as no choice.
        if (!this.saveFileDialog.FileName.Trim().Equals(String.Empty))
        {
            fileName = this.saveFileDialog.FileName.Trim();
            this.txtFile.Text = fileName;
        }

    }
    /// <summary>
    /// Runs on the UI thread. An empty target path stops with a warning, and a No to the
    /// confirmation stops with a status message; otherwise the form is locked and the worker
    /// starts.
    /// </summary>
    private void btnBackUp_Click(object sender, EventArgs e)
    {
        string message = string.Empty;

        // A path of only whitespace counts as empty because of the Trim.
        if (this.txtFile.Text.Trim().Equals(string.Empty))
        {
            // Returns before any state changes, so all buttons stay enabled.
            MessageBox.Show(StringTable.ains(1114661254), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            message = StringTable.ains(1114935188);
            SetStatus(message);
            return;
        }

        // Yes continues; No stops, changing nothing but the status label.
        if (MessageBox.Show(StringTable.ains(1114942195), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            message = StringTable.ains(1114942264);
            this.SetStatus(message);
            return;
        }
        // Reset at the start of each run; the worker sets it true again only after every step has
        // been attempted.
        this.taskDone = false;
        this.btnViewLog.Visible = false;
        // Disabling Close, Back Up and Browse prevents a second run or a path change while the
        // worker reads the form fields. ShowFailure and WorkOnFinish re-enable all three.
        this.btnClose.Enabled = false;
        this.btnBackUp.Enabled = false;
        this.btnBrowse.Enabled = false;
        this.progressBar.Properties.Stopped = false;
        // A new thread for each run. It is a foreground thread by default, so the process stays
        // alive until it finishes.
        this.workerThread = new System.Threading.Thread(new ThreadStart(WorkOnBackUpTask));
        this.workerThread.Start();
    }

    /// <summary>
    /// Shows whatever logText holds at that moment: the script output during a run, the step
    /// results after it.
    /// </summary>
    private void btnViewLog_Click(object sender, EventArgs e)
    {
        InfoDialog dialog = new InfoDialog(StringTable.ains(1114942241), logText);
        dialog.ShowDialog();
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Cancels every close request, including the title-bar button, until btnClose_Click sets
        // canClose.
        if (!this.canClose)
        {
            e.Cancel = true;
            return;
        }
        // Clearing the field only drops the reference to the thread object.
        this.workerThread = null;
    }

    /// <summary>
    /// Enabled only when no run is in progress. After a finished run it asks for confirmation and
    /// then shuts down the whole application; before any run it just closes this form.
    /// </summary>
    private void btnClose_Click(object sender, EventArgs e)
    {
        if (this.taskDone)
        {
            if (MessageBox.Show(StringTable.ains(1114942367), AppInfo.Title, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Set before Close so FormClosing does not cancel it.
            this.canClose = true;
            base.Close();
            // ExitThread ends the message loop on this thread, and Exit then closes every message
            // loop in the application.
            Application.ExitThread();
            Application.Exit();
        }
        else
        {
            // Same guard as above, set so FormClosing lets this close through.
            this.canClose = true;
            base.Close();
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Components are released only on an explicit Dispose, not when called with disposing
        // false.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls and layout. The server, database and file boxes are read-only and skip
    /// tab focus, View Log starts hidden, and the form is a fixed dialog centred on its parent with
    /// no taskbar entry. Load is wired to MainForm_Load and FormClosing to the close guard, and
    /// control names, captions, fonts and resource keys all come from StringTable.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.txtDatabase = new DevExpress.XtraEditors.TextEdit();
        this.lblDatabase = new DevExpress.XtraEditors.LabelControl();
        this.lblServer = new DevExpress.XtraEditors.LabelControl();
        this.txtServer = new DevExpress.XtraEditors.TextEdit();
        this.lblTitle = new DevExpress.XtraEditors.LabelControl();
        this.lblDescription = new DevExpress.XtraEditors.LabelControl();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.progressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
        this.lblStatus = new DevExpress.XtraEditors.LabelControl();
        this.lblFile = new DevExpress.XtraEditors.LabelControl();
        this.txtFile = new DevExpress.XtraEditors.TextEdit();
        this.lblFileNote = new DevExpress.XtraEditors.LabelControl();
        this.btnBrowse = new DevExpress.XtraEditors.SimpleButton();
        this.btnViewLog = new DevExpress.XtraEditors.SimpleButton();
        this.btnBackUp = new DevExpress.XtraEditors.SimpleButton();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.txtDatabase.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // txtDatabase
        // 
        this.txtDatabase.Location = new System.Drawing.Point(132, 148);
        this.txtDatabase.Name = StringTable.ains(1114664893);
        this.txtDatabase.Properties.ReadOnly = true;
        this.txtDatabase.Size = new System.Drawing.Size(244, 20);
        this.txtDatabase.TabIndex = 5;
        this.txtDatabase.TabStop = false;
        // 
        // lblDatabase
        // 
        this.lblDatabase.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDatabase.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDatabase.Location = new System.Drawing.Point(17, 151);
        this.lblDatabase.Name = StringTable.ains(1114676483);
        this.lblDatabase.Size = new System.Drawing.Size(109, 13);
        this.lblDatabase.TabIndex = 4;
        this.lblDatabase.Text = StringTable.ains(1114664877);
        // 
        // lblServer
        // 
        this.lblServer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblServer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblServer.Location = new System.Drawing.Point(17, 125);
        this.lblServer.Name = StringTable.ains(1114676699);
        this.lblServer.Size = new System.Drawing.Size(109, 13);
        this.lblServer.TabIndex = 2;
        this.lblServer.Text = StringTable.ains(1114664023);
        // 
        // txtServer
        // 
        this.txtServer.Location = new System.Drawing.Point(132, 122);
        this.txtServer.Name = StringTable.ains(1114664063);
        this.txtServer.Properties.ReadOnly = true;
        this.txtServer.Size = new System.Drawing.Size(244, 20);
        this.txtServer.TabIndex = 3;
        this.txtServer.TabStop = false;
        // 
        // lblTitle
        // 
        this.lblTitle.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblTitle.Location = new System.Drawing.Point(12, 12);
        this.lblTitle.Name = StringTable.ains(1114684504);
        this.lblTitle.Size = new System.Drawing.Size(448, 19);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = StringTable.ains(1114941456);
        // 
        // lblDescription
        // 
        this.lblDescription.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDescription.Location = new System.Drawing.Point(12, 37);
        this.lblDescription.Name = StringTable.ains(1114637205);
        this.lblDescription.Size = new System.Drawing.Size(462, 79);
        this.lblDescription.TabIndex = 1;
        this.lblDescription.Text = StringTable.ains(1114663959);
        // 
        // progressBar
        // 
        this.progressBar.EditValue = 0;
        this.progressBar.Location = new System.Drawing.Point(65, 366);
        this.progressBar.Name = StringTable.ains(1114934302);
        this.progressBar.Size = new System.Drawing.Size(353, 18);
        this.progressBar.TabIndex = 12;
        // 
        // lblStatus
        // 
        this.lblStatus.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblStatus.Location = new System.Drawing.Point(41, 343);
        this.lblStatus.Name = StringTable.ains(1114934284);
        this.lblStatus.Size = new System.Drawing.Size(403, 18);
        this.lblStatus.TabIndex = 11;
        this.lblStatus.Text = StringTable.ains(1114678098);
        // 
        // lblFile
        // 
        this.lblFile.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFile.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblFile.Location = new System.Drawing.Point(41, 244);
        this.lblFile.Name = StringTable.ains(1114685097);
        this.lblFile.Size = new System.Drawing.Size(85, 13);
        this.lblFile.TabIndex = 7;
        this.lblFile.Text = StringTable.ains(1114740232);
        // 
        // txtFile
        // 
        this.txtFile.Location = new System.Drawing.Point(132, 241);
        this.txtFile.Name = StringTable.ains(1114740248);
        this.txtFile.Properties.ReadOnly = true;
        this.txtFile.Size = new System.Drawing.Size(244, 20);
        this.txtFile.TabIndex = 8;
        this.txtFile.TabStop = false;
        // 
        // lblFileNote
        // 
        this.lblFileNote.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblFileNote.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.lblFileNote.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.lblFileNote.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        this.lblFileNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblFileNote.Location = new System.Drawing.Point(30, 214);
        this.lblFileNote.Name = StringTable.ains(1114685316);
        this.lblFileNote.Size = new System.Drawing.Size(436, 19);
        this.lblFileNote.TabIndex = 6;
        this.lblFileNote.Text = StringTable.ains(1114941479);
        // 
        // btnBrowse
        // 
        this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114664146))));
        this.btnBrowse.Location = new System.Drawing.Point(382, 239);
        this.btnBrowse.Name = StringTable.ains(1114664188);
        this.btnBrowse.Size = new System.Drawing.Size(78, 24);
        this.btnBrowse.TabIndex = 9;
        this.btnBrowse.Text = StringTable.ains(1114664160);
        this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
        // 
        // btnViewLog
        // 
        this.btnViewLog.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114795151))));
        this.btnViewLog.Location = new System.Drawing.Point(249, 404);
        this.btnViewLog.Name = StringTable.ains(1114795187);
        this.btnViewLog.Size = new System.Drawing.Size(127, 30);
        this.btnViewLog.TabIndex = 13;
        this.btnViewLog.Text = StringTable.ains(1114795169);
        this.btnViewLog.Visible = false;
        this.btnViewLog.Click += new System.EventHandler(this.btnViewLog_Click);
        // 
        // btnBackUp
        // 
        this.btnBackUp.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnBackUp.Appearance.Options.UseFont = true;
        this.btnBackUp.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114663999))));
        this.btnBackUp.Location = new System.Drawing.Point(193, 289);
        this.btnBackUp.Name = StringTable.ains(1114642899);
        this.btnBackUp.Size = new System.Drawing.Size(95, 32);
        this.btnBackUp.TabIndex = 10;
        this.btnBackUp.Text = StringTable.ains(1114660336);
        this.btnBackUp.Click += new System.EventHandler(this.btnBackUp_Click);
        // 
        // btnClose
        // 
        this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114686932))));
        this.btnClose.Location = new System.Drawing.Point(382, 404);
        this.btnClose.Name = StringTable.ains(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 30);
        this.btnClose.TabIndex = 14;
        this.btnClose.Text = StringTable.ains(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(486, 445);
        this.Controls.Add(this.lblFileNote);
        this.Controls.Add(this.lblFile);
        this.Controls.Add(this.btnBrowse);
        this.Controls.Add(this.txtFile);
        this.Controls.Add(this.btnViewLog);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.lblTitle);
        this.Controls.Add(this.lblServer);
        this.Controls.Add(this.txtServer);
        this.Controls.Add(this.lblDatabase);
        this.Controls.Add(this.txtDatabase);
        this.Controls.Add(this.btnBackUp);
        this.Controls.Add(this.btnClose);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ains(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.ains(1114941593);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.ains(1114941578);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Load += new System.EventHandler(this.MainForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtDatabase.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtServer.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtFile.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
