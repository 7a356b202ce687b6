/*
 * Imports suppliers, customers, other partners and items from a file the user picks into the
 * application database, each group chosen by its own check box. On the UI thread, StartImport
 * checks the path and opens the file through OleDb. It reads a version value, requires it to match
 * one of three accepted values, disables the inputs and starts a worker thread on RunImport.
 * RunImport calls the four import methods in a fixed order; each reads a row count to scale the
 * progress bar, then reads rows and inserts them through the shared QueryRunner, adding row
 * failures to importLog. The worker reaches the UI only through Invoke, and the isImporting flag
 * blocks closing the form until the run ends.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

public sealed class ImportForm7 : DevExpress.XtraEditors.XtraForm
{
    #region DEKLARASI VARIABEL, INSTANCE OBJEK, DELEGATES, DAN EVENT-HANDLER
    /// <summary>
    /// Main database connection, opened in the constructor and closed in Form_FormClosing; every
    /// QueryRunner, helper service and the CacheHub refresh share it.
    /// </summary>
    private DatabaseConnection connection;
    /// <summary>
    /// Shared runner for all import inserts; each insert is a Prepare, SetValue calls, then
    /// Execute, so no other insert may be prepared on it in between.
    /// </summary>
    private QueryRunner queryRunner;
    private JournalWriter3 journalWriter;
    private AppDataService dataService;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Worker thread running RunImport; created by StartImport and aborted there when the user
    /// confirms a stop.
    /// </summary>
    private Thread importThread;
    /// <summary>
    /// Bound to OnImportFinished in the constructor.
    /// </summary>
    private CompletionCallback onImportFinished;
    /// <summary>
    /// Bound to OnImportFailed in the constructor.
    /// </summary>
    private CompletionCallback onImportFailed;
    /// <summary>
    /// True from just before the worker starts until the run ends, fails or is stopped; both
    /// threads write it, and Form_FormClosing cancels closing while it is true.
    /// </summary>
    private bool isImporting;
    /// <summary>
    /// Row count from the latest count query; each import method overwrites it and uses it as the
    /// denominator of its progress percentage.
    /// </summary>
    private double totalRows;
    private IContainer components;
    private SimpleButton browseButton;
    private TextEdit filePathEdit;
    private LabelControl fileLabel;
    private OpenFileDialog openFileDialog;
    private CheckEdit itemCheck;
    private LabelControl optionsLabel;
    private SimpleButton startButton;
    private ProgressBarControl progressBar;
    private SimpleButton closeButton;
    private SimpleButton logButton;
    private LabelControl infoLabel;
    private LabelControl titleLabel;
    private CheckEdit supplierCheck;
    private CheckEdit otherPartnerCheck;
    private CheckEdit customerCheck;
    private LabelControl statusLabel;
    private LabelControl warningLabel;
    /// <summary>
    /// Path chosen in BrowseButton_Click; it stays empty until the dialog returns a non-blank name,
    /// and StartImport refuses to run while it is empty.
    /// </summary>
    private string filePath = string.Empty;
    /// <summary>
    /// OleDb connection to the chosen file, taken from dbfOpener; the finish, fail and reset
    /// handlers close it and set it to null.
    /// </summary>
    private OleDbConnection dbfConnection;
    private DatabaseConnector dbfOpener;
    /// <summary>
    /// Five values loaded once in LoadSettings through FindIisValue and written into every item row
    /// by ImportItems; ImportItems fetches three more of the same kind each time it runs.
    /// </summary>
    private string itemAccount1 = string.Empty;
    private string itemAccount2 = string.Empty;
    private string itemAccount3 = string.Empty;
    private string itemAccount4 = string.Empty;
    private string itemAccount5 = string.Empty;
    /// <summary>
    /// Error text gathered during a run; cleared by StartImport, filled with a success text by
    /// RunImport when still blank at the end, and shown by LogButton_Click.
    /// </summary>
    private string importLog = string.Empty;
    /// <summary>
    /// Location value written into each opening stock row and into the opening document header.
    /// </summary>
    private string stockLocation = StringTable.Get(1114639127);
    /// <summary>
    /// The three version values StartImport accepts from the file; any other value stops the import
    /// before the worker starts.
    /// </summary>
    private string expectedVersion1 = StringTable.Get(1114917387);
    private string expectedVersion2 = StringTable.Get(1114917437);
    private string expectedVersion3 = StringTable.Get(1114917420);
    /// <summary>
    /// Set by whoever opens the form; passed as the last argument of each audit entry this form
    /// writes.
    /// </summary>
    public string currentUser = string.Empty;

    //Delegates

    private delegate void CompletionCallback();
    /// <summary>
    /// Lets SetStatus re-enter itself on the UI thread through Invoke.
    /// </summary>
    private delegate void StatusCallback(string text);
    /// <summary>
    /// Lets SetProgress re-enter itself on the UI thread through Invoke.
    /// </summary>
    private delegate void ProgressCallback(int value);
    #endregion
    #region CONSTRUCTOR CLASS
    /// <summary>
    /// Controls are built first because LoadSettings writes to infoLabel and warningLabel. The
    /// connection is opened before the runner and services are built on it, and LoadSettings runs
    /// after journalWriter exists because it queries through it.
    /// </summary>
    public ImportForm7()
    {
        this.InitializeComponent();
        connection = new DatabaseConnection();
        connection.SetConnectionString(ConfigValues.Connection.BuildConnectionString());
        connection.Open3(true);
        queryRunner = new QueryRunner(connection);
        journalWriter = new JournalWriter3(connection);
        dataService = new AppDataService(connection);
        priceCalculator = new PriceCalculator3(connection);
        this.LoadSettings();
        this.onImportFinished = new CompletionCallback(this.OnImportFinished);
        this.onImportFailed = new CompletionCallback(this.OnImportFailed);
        this.isImporting = false;
    }
    #endregion
    #region SUBROUTINE AND FUNCTION

    /// <summary>
    /// Reads the five item values through journalWriter and sets the info text; the red warning
    /// label, hidden by InitializeComponent, is shown only when PlatformInfo.GetOSType returns 64.
    /// </summary>
    private void LoadSettings()
    {
        this.itemAccount1 = this.journalWriter.FindIisValue(StringTable.Get(1114688159));
        this.itemAccount2 = this.journalWriter.FindIisValue(StringTable.Get(1114688130));
        this.itemAccount3 = this.journalWriter.FindIisValue(StringTable.Get(1114688346));
        this.itemAccount4 = this.journalWriter.FindIisValue(StringTable.Get(1114688182));
        this.itemAccount5 = this.journalWriter.FindIisValue(StringTable.Get(1114688334));
        this.infoLabel.Text = StringTable.Get(1114917595);
        if (PlatformInfo.GetOSType() == 64)
        {
            this.warningLabel.Visible = true;
        }
    }
    #endregion
    #region EVENTS HANDLER

    /// <summary>
    /// The file name is cleared before the dialog opens. The dialog result is never read, so a
    /// cancel leaves the name blank and the previous filePath stays as it was.
    /// </summary>
    private void BrowseButton_Click(object sender, EventArgs e)
    {
        this.openFileDialog.FileName = string.Empty;
        this.openFileDialog.Title = StringTable.Get(1114917803);
        this.openFileDialog.Multiselect = false;
        this.openFileDialog.Filter = StringTable.Get(1114916941);
        this.openFileDialog.ShowDialog();
        // Only a non-blank, trimmed name replaces filePath and the read-only path box.
        if (!this.openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            this.filePath = this.openFileDialog.FileName.Trim();
            this.filePathEdit.Text = this.filePath;
        }
    }

    /// <summary>
    /// Leaves startButton out, because during an import it serves as the stop button and must stay
    /// usable.
    /// </summary>
    private void SetControlsEnabled(bool enabled)
    {
        this.closeButton.Enabled = enabled;
        this.browseButton.Enabled = enabled;
        this.itemCheck.Enabled = enabled;
        this.customerCheck.Enabled = enabled;
        this.otherPartnerCheck.Enabled = enabled;
        this.supplierCheck.Enabled = enabled;
    }

    /// <summary>
    /// Serves as both start and stop. While the worker runs, the button holds the stop caption and
    /// this call asks the user to confirm stopping. Otherwise the call checks the path, opens the
    /// file, checks the version and launches the worker. Each failed check returns early without
    /// starting the thread.
    /// </summary>
    private void StartImport()
    {
        // The caption alone tells the two modes apart; it is set to this value just before the
        // thread starts and restored by the finish, fail and reset handlers.
        if (this.startButton.Text.Equals(StringTable.Get(1114849736)))
        {
            if (System.Windows.Forms.MessageBox.Show(StringTable.Get(1114849732), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // The thread is stopped wherever it is, so a row may be only partly written. The
                // thread field and the flag are cleared before the finish handler runs.
                this.importThread.Abort();
                this.importThread = null;
                this.isImporting = false;
                // Records the cancellation in the audit log with the current user, machine and
                // database.
                NoOpHelper.WriteLog(NoOpHelper.LogLevel.DataImport, string.Empty, StringTable.Get(1114916975), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetComputerName(), AppSettings.UserId, DateTime.Now, AppInfo.DatabaseName, Application.ProductVersion, this.currentUser);
                // Called directly on the UI thread; it restores the controls, closes the file
                // connection and refreshes the cache the same way a completed run does.
                this.OnImportFinished();
            }
            return;
        }
        // Precondition: a file must have been picked; nothing is opened or changed if not.
        if (this.filePath.Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1114913518), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The file may have been moved since it was picked, so its existence is checked again
        // here.
        if (!File.Exists(this.filePath))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1114916921), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        this.importLog = string.Empty;
        string version;
        DataTable dataTable = new DataTable(StringTable.Get(1114917075));
        this.dbfOpener = null;
        // A fresh opener is made for each run; any nonzero result from Connect ends the start with
        // the controls left as they were.
        this.dbfOpener = new DatabaseConnector(this.filePath);
        if (this.dbfOpener.Connect() != 0)
        {
            return;
        }
        this.dbfConnection = this.dbfOpener.GetConnection();
        version = string.Empty;
        // Reads the version table from the file; a failed read shows an error and ResetControls
        // closes the file connection.
        OleDbCommand oleDbCommand = new OleDbCommand(StringTable.Get(1114917056), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1114917103), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.isImporting = false;
            this.ResetControls();
            return;
        }
        // Keeps the value from the last row read, so with several rows only the last counts, and
        // with no rows the version stays empty.
        foreach (DataRow dataRow in dataTable.Rows)
        {
            version = ValueConverter.ToText(dataRow[StringTable.Get(1114917031)]);
        }
        // The version must equal one of the three accepted values; a mismatch shows an error and
        // resets the controls without importing.
        if (!version.Equals(this.expectedVersion1) && !version.Equals(this.expectedVersion2) && !version.Equals(this.expectedVersion3))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1114917205), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            this.isImporting = false;
            this.ResetControls();
            return;
        }
        // The log button is hidden and the inputs disabled before the thread starts. startButton
        // stays enabled under the stop caption, and isImporting is set before Start so the form
        // cannot close during the run.
        this.logButton.Visible = false;
        this.startButton.Enabled = true;
        this.SetControlsEnabled(false);
        this.startButton.Text = StringTable.Get(1114849736);
        this.isImporting = true;
        this.importThread = new Thread(new ThreadStart(this.RunImport));
        this.importThread.Start();
    }

    /// <summary>
    /// Worker-thread body. Enabled groups run in the order suppliers, customers, other partners,
    /// items, and any nonzero result from an import method ends the run at once. In that case the
    /// failing method has already raised the failure handler, so only the status is cleared here.
    /// The flag is cleared before finishing.
    /// </summary>
    private void RunImport()
    {
        string text = string.Empty;
        this.SetStatus(text);
        if (this.supplierCheck.Checked)
        {
            text = StringTable.Get(1114917133);
            this.SetStatus(text);
            // The import methods return 1 when a query on the file fails and -1 when a field
            // cannot be read; both stop the remaining groups.
            if (this.ImportSuppliers() != 0)
            {
                text = string.Empty;
                this.SetStatus(text);
                this.isImporting = false;
                return;
            }
        }
        if (this.customerCheck.Checked)
        {
            text = StringTable.Get(1114917160);
            this.SetStatus(text);
            if (this.ImportCustomers() != 0)
            {
                text = string.Empty;
                this.SetStatus(text);
                this.isImporting = false;
                return;
            }
        }
        if (this.otherPartnerCheck.Checked)
        {
            text = StringTable.Get(1114917332);
            this.SetStatus(text);
            if (this.ImportOtherPartners() != 0)
            {
                text = string.Empty;
                this.SetStatus(text);
                this.isImporting = false;
                return;
            }
        }
        if (this.itemCheck.Checked)
        {
            text = StringTable.Get(1114917372);
            this.SetStatus(text);
            if (this.ImportItems() != 0)
            {
                text = string.Empty;
                this.SetStatus(text);
                this.isImporting = false;
                return;
            }
        }
        // A blank log means no row failed; an audit entry is written and a success text is put
        // into the log so the log button has something to show.
        if (this.importLog.Trim().Equals(string.Empty))
        {
            NoOpHelper.WriteLog(NoOpHelper.LogLevel.DataImport, string.Empty, StringTable.Get(1114917347), NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetComputerName(), AppSettings.UserId, DateTime.Now, AppInfo.DatabaseName, Application.ProductVersion, this.currentUser);
            this.importLog = StringTable.Get(1114918457);
        }
        this.isImporting = false;
        // On the worker this is true, so the finish handler runs on the UI thread; Invoke waits
        // until the handler, including its message box, returns.
        if (base.InvokeRequired)
        {
            base.Invoke(new CompletionCallback(this.OnImportFinished));
        }
        text = string.Empty;
        this.SetStatus(text);
    }

    /// <summary>
    /// Reads the supplier count, then the supplier rows, from the file and inserts each row with a
    /// non-blank code into the partner table under the supplier kind value. It returns 1 when
    /// either query fails and -1 when a row's fields cannot be read; both paths first invoke
    /// OnImportFailed. It returns 0 otherwise, even when some inserts failed, because those are
    /// only logged.
    /// </summary>
    private int ImportSuppliers()
    {
        double errorCount = 0.0;
        double rowNumber = 0.0;
        double percent = 0.0;
        DataTable dataTable = new DataTable(StringTable.Get(1114673156));
        OleDbCommand oleDbCommand = new OleDbCommand(StringTable.Get(1114917248), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        // The count query is read for its first column; with several rows the last one wins.
        foreach (DataRow countRow in dataTable.Rows)
        {
            this.totalRows = ValueConverter.ToDouble(countRow[0]);
        }
        dataTable = new DataTable(StringTable.Get(1114673156));
        oleDbCommand = new OleDbCommand(StringTable.Get(1114920517), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        // Example: with 200 counted rows, row 25 gives 25 / 200 × 100 = 12.5, and Convert.ToInt32
        // rounds half to even, so the bar shows 12.
        double total = this.totalRows;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            rowNumber += 1.0;
            // If computing the ratio throws, the bar is set to 1.
            try
            {
                percent = rowNumber / total * 100.0;
            }
            catch (Exception)
            {
                percent = 1.0;
            }
            this.SetProgress(Convert.ToInt32(percent));
            string code = string.Empty;
            string name = string.Empty;
            string info1 = string.Empty;
            string info2 = string.Empty;
            string info3 = string.Empty;
            string info4 = string.Empty;
            string info5 = string.Empty;
            string info6 = string.Empty;
            string info7 = string.Empty;
            string info8 = string.Empty;
            string info9 = string.Empty;
            string info10 = string.Empty;
            string info11 = string.Empty;
            string info12 = string.Empty;
            string info13 = string.Empty;
            // A missing column or unreadable value aborts the whole group with -1; rows already
            // inserted stay in the database.
            try
            {
                code = ValueConverter.ToText(dataRow[StringTable.Get(1114920550)]);
                name = ValueConverter.ToText(dataRow[StringTable.Get(1114920471)]);
                info1 = ValueConverter.ToText(dataRow[StringTable.Get(1114769252)]);
                info2 = ValueConverter.ToText(dataRow[StringTable.Get(1114769169)]);
                info3 = ValueConverter.ToText(dataRow[StringTable.Get(1114920506)]);
                info4 = ValueConverter.ToText(dataRow[StringTable.Get(1114835206)]);
                info5 = ValueConverter.ToText(dataRow[StringTable.Get(1114920489)]);
                info6 = ValueConverter.ToText(dataRow[StringTable.Get(1114920664)]);
                info7 = ValueConverter.ToText(dataRow[StringTable.Get(1114686543)]);
                info8 = ValueConverter.ToText(dataRow[StringTable.Get(1114920648)]);
                info9 = ValueConverter.ToText(dataRow[StringTable.Get(1114920647)]);
                info10 = ValueConverter.ToText(dataRow[StringTable.Get(1114839673)]);
                info11 = ValueConverter.ToText(dataRow[StringTable.Get(1114920695)]);
                info12 = ValueConverter.ToText(dataRow[StringTable.Get(1114833607)]);
                info13 = ValueConverter.ToText(dataRow[StringTable.Get(1114920602)]);
            }
            catch (Exception ex)
            {
                this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                if (base.InvokeRequired)
                {
                    base.Invoke(new CompletionCallback(this.OnImportFailed));
                }
                return -1;
            }
            // Rows with a blank code are skipped without a log entry.
            if (!code.Equals(string.Empty))
            {
                // Customers, other partners and EnsureSupplier insert into the same table with the
                // same keys; only the value set on the second column tells the groups apart, and
                // EnsureSupplier uses the same value as this method.
                this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
                this.queryRunner.SetValue(StringTable.Get(1114749281), code);
                this.queryRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114698946));
                this.queryRunner.SetValue(StringTable.Get(1114646133), name);
                this.queryRunner.SetValue(StringTable.Get(1114768472), info1);
                this.queryRunner.SetValue(StringTable.Get(1114768469), info2);
                // The file fields are not mapped in order: info5 is written to the column set
                // before info4's.
                this.queryRunner.SetValue(StringTable.Get(1114845087), info3);
                this.queryRunner.SetValue(StringTable.Get(1114845070), info5);
                this.queryRunner.SetValue(StringTable.Get(1114835251), info4);
                this.queryRunner.SetValue(StringTable.Get(1114769311), info6);
                this.queryRunner.SetValue(StringTable.Get(1114834565), info7);
                this.queryRunner.SetValue(StringTable.Get(1114769323), info11);
                // Every partner row is tagged with the current store code from AppSettings.
                this.queryRunner.SetValue(StringTable.Get(1114681173), AppSettings.StoreCode);
                this.queryRunner.SetValue(StringTable.Get(1114844212), info8);
                this.queryRunner.SetValue(StringTable.Get(1114844263), info9);
                this.queryRunner.SetValue(StringTable.Get(1114844165), info10);
                this.queryRunner.SetValue(StringTable.Get(1114833832), info12);
                this.queryRunner.SetValue(StringTable.Get(1114680024), info13);
                this.queryRunner.SetValue(StringTable.Get(1114839682), StringTable.Get(1114840992));
                this.queryRunner.SetValue(StringTable.Get(1114839729), StringTable.Get(1114669486));
                this.queryRunner.SetValue(StringTable.Get(1114839714), 0);
                try
                {
                    // A DatabaseException is logged with the row's code and the loop moves on to
                    // the next row; other exception types are not caught here.
                    this.queryRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                    errorCount += 1.0;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Same count-then-rows flow and return codes as ImportSuppliers, using the customer queries.
    /// It reads eleven fields and writes a different kind value. The four columns that suppliers
    /// fill from info8 to info10 and info12 are written blank, and one extra column gets a fixed
    /// value.
    /// </summary>
    private int ImportCustomers()
    {
        double errorCount = 0.0;
        double rowNumber = 0.0;
        double percent = 0.0;
        DataTable dataTable = new DataTable(StringTable.Get(1114673156));
        OleDbCommand oleDbCommand = new OleDbCommand(StringTable.Get(1114920597), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        foreach (DataRow countRow in dataTable.Rows)
        {
            this.totalRows = ValueConverter.ToDouble(countRow[0]);
        }
        dataTable = new DataTable(StringTable.Get(1114673156));
        oleDbCommand = new OleDbCommand(StringTable.Get(1114920622), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        double total = this.totalRows;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            rowNumber += 1.0;
            try
            {
                // Same percentage as the supplier import, based on the customer count just read.
                percent = rowNumber / total * 100.0;
            }
            catch (Exception)
            {
                percent = 1.0;
            }
            this.SetProgress(Convert.ToInt32(percent));
            string code = string.Empty;
            string name = string.Empty;
            string info1 = string.Empty;
            string info2 = string.Empty;
            string info3 = string.Empty;
            string info4 = string.Empty;
            string info5 = string.Empty;
            string info6 = string.Empty;
            string info7 = string.Empty;
            string info11 = string.Empty;
            string info13 = string.Empty;
            try
            {
                code = ValueConverter.ToText(dataRow[StringTable.Get(1114920768)]);
                name = ValueConverter.ToText(dataRow[StringTable.Get(1114920818)]);
                info1 = ValueConverter.ToText(dataRow[StringTable.Get(1114769252)]);
                info2 = ValueConverter.ToText(dataRow[StringTable.Get(1114769169)]);
                info3 = ValueConverter.ToText(dataRow[StringTable.Get(1114920506)]);
                info4 = ValueConverter.ToText(dataRow[StringTable.Get(1114835206)]);
                info5 = ValueConverter.ToText(dataRow[StringTable.Get(1114920489)]);
                info6 = ValueConverter.ToText(dataRow[StringTable.Get(1114920664)]);
                info7 = ValueConverter.ToText(dataRow[StringTable.Get(1114686543)]);
                info11 = ValueConverter.ToText(dataRow[StringTable.Get(1114920695)]);
                info13 = ValueConverter.ToText(dataRow[StringTable.Get(1114920602)]);
            }
            catch (Exception ex)
            {
                this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                if (base.InvokeRequired)
                {
                    base.Invoke(new CompletionCallback(this.OnImportFailed));
                }
                return -1;
            }
            // A blank code skips the row silently, as in the other partner imports.
            if (!code.Equals(string.Empty))
            {
                this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
                this.queryRunner.SetValue(StringTable.Get(1114749281), code);
                this.queryRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114699693));
                this.queryRunner.SetValue(StringTable.Get(1114646133), name);
                this.queryRunner.SetValue(StringTable.Get(1114768472), info1);
                this.queryRunner.SetValue(StringTable.Get(1114768469), info2);
                this.queryRunner.SetValue(StringTable.Get(1114845087), info3);
                this.queryRunner.SetValue(StringTable.Get(1114845070), info5);
                this.queryRunner.SetValue(StringTable.Get(1114835251), info4);
                this.queryRunner.SetValue(StringTable.Get(1114769311), info6);
                this.queryRunner.SetValue(StringTable.Get(1114834565), info7);
                this.queryRunner.SetValue(StringTable.Get(1114769323), info11);
                this.queryRunner.SetValue(StringTable.Get(1114681173), AppSettings.StoreCode);
                this.queryRunner.SetValue(StringTable.Get(1114844212), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114844263), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114844165), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114833832), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114680024), info13);
                this.queryRunner.SetValue(StringTable.Get(1114749184), StringTable.Get(1114920806));
                this.queryRunner.SetValue(StringTable.Get(1114839682), StringTable.Get(1114840992));
                this.queryRunner.SetValue(StringTable.Get(1114839729), StringTable.Get(1114669486));
                this.queryRunner.SetValue(StringTable.Get(1114839714), 0);
                try
                {
                    // Insert failures are logged per code and do not stop the loop.
                    this.queryRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                    errorCount += 1.0;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Same count-then-rows flow and return codes as ImportSuppliers for the third partner group.
    /// Only code, name and two other fields are read; the remaining address-like columns are
    /// written blank and one integer column is set to 0.
    /// </summary>
    private int ImportOtherPartners()
    {
        double errorCount = 0.0;
        double rowNumber = 0.0;
        double percent = 0.0;
        DataTable dataTable = new DataTable(StringTable.Get(1114673156));
        OleDbCommand oleDbCommand = new OleDbCommand(StringTable.Get(1114920724), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        foreach (DataRow countRow in dataTable.Rows)
        {
            this.totalRows = ValueConverter.ToDouble(countRow[0]);
        }
        dataTable = new DataTable(StringTable.Get(1114673156));
        oleDbCommand = new OleDbCommand(StringTable.Get(1114920745), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        double total = this.totalRows;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            rowNumber += 1.0;
            try
            {
                // Same percentage as the supplier import, based on this group's count.
                percent = rowNumber / total * 100.0;
            }
            catch (Exception)
            {
                percent = 1.0;
            }
            this.SetProgress(Convert.ToInt32(percent));
            string code = string.Empty;
            string name = string.Empty;
            string info1 = string.Empty;
            string info6 = string.Empty;
            try
            {
                code = ValueConverter.ToText(dataRow[StringTable.Get(1114920919)]);
                name = ValueConverter.ToText(dataRow[StringTable.Get(1114920901)]);
                info1 = ValueConverter.ToText(dataRow[StringTable.Get(1114769252)]);
                info6 = ValueConverter.ToText(dataRow[StringTable.Get(1114920664)]);
            }
            catch (Exception ex)
            {
                this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                if (base.InvokeRequired)
                {
                    base.Invoke(new CompletionCallback(this.OnImportFailed));
                }
                return -1;
            }
            // Inserts under this group's own kind value into the shared partner table.
            if (!code.Equals(string.Empty))
            {
                this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
                this.queryRunner.SetValue(StringTable.Get(1114749281), code);
                this.queryRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114840329));
                this.queryRunner.SetValue(StringTable.Get(1114646133), name);
                this.queryRunner.SetValue(StringTable.Get(1114768472), info1);
                this.queryRunner.SetValue(StringTable.Get(1114768469), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114845087), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114845070), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114835251), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114769311), info6);
                this.queryRunner.SetValue(StringTable.Get(1114681173), AppSettings.StoreCode);
                this.queryRunner.SetValue(StringTable.Get(1114844212), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114844263), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114844165), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114833832), string.Empty);
                this.queryRunner.SetValue(StringTable.Get(1114911077), 0);
                try
                {
                    this.queryRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                    errorCount += 1.0;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Reads the item count, then the item rows. For each row with a code, it writes an item
    /// record, a base unit record and, depending on the price mode, a sale price record, then an
    /// opening stock row when the quantity is positive. Return codes match the partner imports.
    /// Three extra item values are fetched per call, beside the five loaded in LoadSettings.
    /// </summary>
    private int ImportItems()
    {
        double errorCount = 0.0;
        double rowNumber = 0.0;
        double percent = 0.0;
        long detailCounter = 0L;
        string itemAccount6 = this.journalWriter.FindIisValue(StringTable.Get(1114688362));
        string itemAccount7 = this.journalWriter.FindIisValue(StringTable.Get(1114688276));
        string itemAccount8 = this.journalWriter.FindIisValue(StringTable.Get(1114688304));
        DataTable dataTable = new DataTable(StringTable.Get(1114673156));
        OleDbCommand oleDbCommand = new OleDbCommand(StringTable.Get(1114920949), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        foreach (DataRow countRow in dataTable.Rows)
        {
            this.totalRows = ValueConverter.ToDouble(countRow[0]);
        }
        dataTable = new DataTable(StringTable.Get(1114673156));
        oleDbCommand = new OleDbCommand(StringTable.Get(1114920882), this.dbfConnection);
        try
        {
            OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
            dataTable.Load(oleDbDataReader);
        }
        catch (Exception ex)
        {
            this.importLog = this.importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            this.isImporting = false;
            if (base.InvokeRequired)
            {
                base.Invoke(new CompletionCallback(this.OnImportFailed));
            }
            return 1;
        }
        double total = this.totalRows;
        foreach (DataRow dataRow in dataTable.Rows)
        {
            rowNumber += 1.0;
            // In the free license mode, reaching one more row than AppState.MaxFreeItems shows a
            // message from the worker thread and ends the loop; rows already imported stay.
            if (AppState.CurrentMode == AppState.LicenseLevel.Free && rowNumber > AppState.MaxFreeItems)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.Get(1114883624), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }
            try
            {
                percent = rowNumber / total * 100.0;
            }
            catch (Exception)
            {
                percent = 1.0;
            }
            this.SetProgress(Convert.ToInt32(percent));
            string itemKind = string.Empty;
            string code = string.Empty;
            string barcode = string.Empty;
            string name = string.Empty;
            string group = string.Empty;
            string unit = string.Empty;
            decimal conversion = default(decimal);
            decimal purchasePrice = default(decimal);
            decimal salePrice = default(decimal);
            decimal quantity = default(decimal);
            decimal minimumStock = default(decimal);
            string itemType = string.Empty;
            string itemFlag = string.Empty;
            string itemExtra = string.Empty;
            string supplier = string.Empty;
            string notes = string.Empty;
            string warehouseCode = string.Empty;
            bool saved = false;
            try
            {
                // itemKind comes from a fixed table value, not from the file row, and is later
                // compared with that same value to choose the branch.
                itemKind = ValueConverter.ToText(StringTable.Get(1114675178));
                code = ValueConverter.ToText(dataRow[StringTable.Get(1114920173)]);
                barcode = ValueConverter.ToText(dataRow[StringTable.Get(1114920090)]);
                name = ValueConverter.ToText(dataRow[StringTable.Get(1114645252)]);
                group = ValueConverter.ToText(dataRow[StringTable.Get(1114700248)]);
                unit = ValueConverter.ToText(dataRow[StringTable.Get(1114663655)]);
                name = name.Trim();
                group = group.Trim();
                unit = unit.Trim();
                // File rows carry one unit each, so the conversion factor is fixed at 1.
                conversion = 1m;
                purchasePrice = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114770309)]);
                salePrice = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114770291)]);
                quantity = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114920076)]);
                minimumStock = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114773063)]);
                itemType = ValueConverter.ToText(dataRow[StringTable.Get(1114920123)]);
                itemFlag = StringTable.Get(1114674954);
                itemExtra = string.Empty;
                // warehouseCode starts from a fixed value. When that value is blank the user id is
                // used; otherwise EnsureShortCode cuts it to five characters and makes sure a
                // matching record exists.
                warehouseCode = StringTable.Get(1114752320);
                supplier = ValueConverter.ToText(dataRow[StringTable.Get(1114642658)]);
                notes = ValueConverter.ToText(dataRow[StringTable.Get(1114920602)]);
                if (warehouseCode.Trim().Equals(string.Empty))
                {
                    warehouseCode = AppSettings.UserId;
                }
                else
                {
                    warehouseCode = this.EnsureShortCode(warehouseCode);
                }
            }
            catch (Exception ex)
            {
                // A field read failure aborts the items group with -1, like the partner imports.
                this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                if (base.InvokeRequired)
                {
                    base.Invoke(new CompletionCallback(this.OnImportFailed));
                }
                return -1;
            }
            string itemFlag2 = StringTable.Get(1114674954);
            string priceMode = StringTable.Get(1114666542);
            if (itemKind.Equals(StringTable.Get(1114675178)))
            {
                if (!code.Equals(string.Empty))
                {
                    this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114665182));
                    this.queryRunner.SetValue(StringTable.Get(1114663214), code);
                    this.queryRunner.SetValue(StringTable.Get(1114663420), name);
                    // EnsureGroup, EnsureUnit and EnsureSupplier run inside these arguments while
                    // the shared runner holds a prepared insert. Each uses its own QueryRunner, so
                    // the prepared insert is not disturbed, and each returns the possibly
                    // shortened value that is stored.
                    this.queryRunner.SetValue(StringTable.Get(1114676363), this.EnsureGroup(group));
                    this.queryRunner.SetValue(StringTable.Get(1114663403), this.EnsureUnit(unit));
                    this.queryRunner.SetValue(StringTable.Get(1114681173), AppSettings.StoreCode);
                    this.queryRunner.SetValue(StringTable.Get(1114687429), itemType);
                    this.queryRunner.SetValue(StringTable.Get(1114796805), itemFlag);
                    this.queryRunner.SetValue(StringTable.Get(1114903935), itemFlag2);
                    this.queryRunner.SetValue(StringTable.Get(1114772240), minimumStock);
                    this.queryRunner.SetValue(StringTable.Get(1114791129), priceMode);
                    this.queryRunner.SetValue(StringTable.Get(1114663316), itemExtra);
                    this.queryRunner.SetValue(StringTable.Get(1114680024), notes);
                    this.queryRunner.SetValue(StringTable.Get(1114791119), StringTable.Get(1114680445));
                    // The supplier column is set only for a non-blank supplier, and EnsureSupplier
                    // first makes sure a matching partner row exists.
                    if (!supplier.Trim().Equals(string.Empty))
                    {
                        this.queryRunner.SetValue(StringTable.Get(1114735428), this.EnsureSupplier(supplier));
                    }
                    this.queryRunner.SetValue(StringTable.Get(1114666534), purchasePrice);
                    this.queryRunner.SetValue(StringTable.Get(1114866471), salePrice);
                    // The margin column comes from dataService.CalculatePercentChange applied to
                    // the purchase and sale prices read from the file.
                    this.queryRunner.SetValue(StringTable.Get(1114920108), this.dataService.CalculatePercentChange(purchasePrice, salePrice));
                    this.queryRunner.SetValue(StringTable.Get(1114878667), StringTable.Get(1114675194));
                    this.queryRunner.SetValue(StringTable.Get(1114769756), warehouseCode);
                    // The eight item values are copied unchanged onto every item row.
                    this.queryRunner.SetValue(StringTable.Get(1114920287), this.itemAccount1);
                    this.queryRunner.SetValue(StringTable.Get(1114920269), this.itemAccount2);
                    this.queryRunner.SetValue(StringTable.Get(1114650956), this.itemAccount3);
                    this.queryRunner.SetValue(StringTable.Get(1114920306), this.itemAccount4);
                    this.queryRunner.SetValue(StringTable.Get(1114920289), this.itemAccount5);
                    this.queryRunner.SetValue(StringTable.Get(1114920200), itemAccount6);
                    this.queryRunner.SetValue(StringTable.Get(1114920255), itemAccount7);
                    this.queryRunner.SetValue(StringTable.Get(1114920231), itemAccount8);
                    this.queryRunner.SetValue(StringTable.Get(1114887198), false);
                    this.queryRunner.SetValue(StringTable.Get(1114681700), DateTime.Now);
                    this.queryRunner.SetValue(StringTable.Get(1114772256), DateTime.Now);
                    try
                    {
                        this.queryRunner.Execute();
                        // saved turns true only when the item insert succeeds; it decides whether
                        // the unit, price and opening stock rows are written.
                        saved = true;
                    }
                    catch (DatabaseException ex)
                    {
                        this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                        errorCount += 1.0;
                        saved = false;
                    }
                    if (saved)
                    {
                        // The unit row id joins the user id, item code, current tick count and a
                        // suffix with a separator, so two rows for one code differ as long as the
                        // ticks differ.
                        string unitId = AppSettings.UserId + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114771656);
                        this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                        this.queryRunner.SetValue(StringTable.Get(1114644440), unitId);
                        this.queryRunner.SetValue(StringTable.Get(1114663214), code);
                        this.queryRunner.SetValue(StringTable.Get(1114663403), this.EnsureUnit(unit));
                        // The base unit row gets factor 1 and carries the purchase price.
                        this.queryRunner.SetValue(StringTable.Get(1114772204), 1);
                        if (!barcode.Trim().Equals(string.Empty))
                        {
                            this.queryRunner.SetValue(StringTable.Get(1114663370), barcode);
                        }
                        this.queryRunner.SetValue(StringTable.Get(1114666534), purchasePrice);
                        this.queryRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114675178));
                        this.queryRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                        try
                        {
                            this.queryRunner.Execute();
                        }
                        catch (DatabaseException ex)
                        {
                            this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                            errorCount += 1.0;
                        }
                        // A separate sale price row is added only when priceMode equals the value
                        // also written as that row's type.
                        if (priceMode.Equals(StringTable.Get(1114674986)))
                        {
                            string priceId = AppSettings.UserId + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114771656);
                            this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                            this.queryRunner.SetValue(StringTable.Get(1114644440), priceId);
                            this.queryRunner.SetValue(StringTable.Get(1114663214), code);
                            this.queryRunner.SetValue(StringTable.Get(1114771872), StringTable.Get(1114674986));
                            this.queryRunner.SetValue(StringTable.Get(1114663403), this.EnsureUnit(unit));
                            this.queryRunner.SetValue(StringTable.Get(1114737381), salePrice);
                            this.queryRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                            try
                            {
                                this.queryRunner.Execute();
                            }
                            catch (DatabaseException ex)
                            {
                                this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                                errorCount += 1.0;
                            }
                        }
                    }
                }
            }
            else if (!code.Equals(string.Empty))
            {
                // In this branch the number of unit rows already stored for the code is counted
                // and appended to the new id, so repeated codes get different ids.
                int storedCount = this.dataService.GetStoredCount(StringTable.Get(1114747711), StringTable.Get(1114663214), code);
                string unitId = AppSettings.UserId + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + storedCount.ToString();
                this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                this.queryRunner.SetValue(StringTable.Get(1114644440), unitId);
                this.queryRunner.SetValue(StringTable.Get(1114663214), code);
                this.queryRunner.SetValue(StringTable.Get(1114663403), this.EnsureUnit(unit));
                // Uses the conversion factor read with the row, which is 1.
                this.queryRunner.SetValue(StringTable.Get(1114772204), conversion);
                if (!barcode.Trim().Equals(string.Empty))
                {
                    this.queryRunner.SetValue(StringTable.Get(1114663370), barcode);
                }
                this.queryRunner.SetValue(StringTable.Get(1114666534), purchasePrice);
                this.queryRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114675130));
                this.queryRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                try
                {
                    this.queryRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                    errorCount += 1.0;
                }
                // Counted again for the price table before building the price id, since that table
                // has its own rows for the code.
                storedCount = this.dataService.GetStoredCount(StringTable.Get(1114747687), StringTable.Get(1114663214), code);
                string priceId = AppSettings.UserId + StringTable.Get(1114678098) + code + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + storedCount.ToString();
                this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                this.queryRunner.SetValue(StringTable.Get(1114644440), priceId);
                this.queryRunner.SetValue(StringTable.Get(1114663214), code);
                this.queryRunner.SetValue(StringTable.Get(1114771872), StringTable.Get(1114674986));
                this.queryRunner.SetValue(StringTable.Get(1114663403), this.EnsureUnit(unit));
                this.queryRunner.SetValue(StringTable.Get(1114737381), salePrice);
                // The margin is stored on the price row here, not on an item row.
                this.queryRunner.SetValue(StringTable.Get(1114785724), this.dataService.CalculatePercentChange(purchasePrice, salePrice));
                this.queryRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                try
                {
                    this.queryRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114916093) + ex.Message + StringTable.Get(1114675397);
                    errorCount += 1.0;
                }
            }
            // Only a positive quantity for an item saved in this row creates an opening stock
            // line. A quantity of zero or less adds no stock row.
            if (quantity > 0m && saved)
            {
                // detailCounter grows only when a stock row is attempted; it is the line number
                // and the last part of the row id.
                detailCounter += 1L;
                // The document number is the same fixed value for every stock row, and the row
                // date is the first day of the configured period.
                string documentNo = this.GetOpeningDocument();
                DateTime periodStart = this.GetPeriodStart();
                // The average cost is read before this row is inserted and is stored with it and
                // passed to the stock postings.
                decimal averageCost = this.priceCalculator.GetAverageCost(code, unit, 1m);
                // The id joins the document number, user id, ticks, 20 random characters and the
                // counter, all separated.
                string detailId = this.GetOpeningDocument() + StringTable.Get(1114678098) + AppSettings.UserId + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + ValueConverter.RandomText(20) + StringTable.Get(1114678098) + detailCounter.ToString();
                this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114959180));
                this.queryRunner.SetValue(StringTable.Get(1114887505), detailId);
                this.queryRunner.SetValue(StringTable.Get(1114698683), detailCounter);
                this.queryRunner.SetValue(StringTable.Get(1114679816), documentNo);
                this.queryRunner.SetValue(StringTable.Get(1114682231), this.stockLocation);
                this.queryRunner.SetValue(StringTable.Get(1114686090), periodStart);
                this.queryRunner.SetValue(StringTable.Get(1114663675), code);
                this.queryRunner.SetValue(StringTable.Get(1114749296), warehouseCode);
                this.queryRunner.SetValue(StringTable.Get(1114698715), quantity);
                this.queryRunner.SetValue(StringTable.Get(1114663655), unit);
                this.queryRunner.SetValue(StringTable.Get(1114663786), purchasePrice);
                // The line value is purchase price times quantity; 2500 × 4 gives 10000.
                this.queryRunner.SetValue(StringTable.Get(1114637804), purchasePrice * quantity);
                this.queryRunner.SetValue(StringTable.Get(1114959212), averageCost);
                this.queryRunner.SetValue(StringTable.Get(1114959230), DateTime.Now);
                try
                {
                    // The stock postings sit in the same try as the insert, so a DatabaseException
                    // from either is logged with the stock-specific separator text.
                    this.queryRunner.Execute();
                    decimal price = purchasePrice;
                    decimal discount = default(decimal);
                    decimal tax = default(decimal);
                    string postedId = detailId;
                    // In Direct mode stock is updated and the card posted with the average cost;
                    // in Deferred mode only the card is posted, without the cost; any other mode
                    // posts neither.
                    if (AppSettings.StockPosting == AppSettings.PostingMode.Direct)
                    {
                        this.priceCalculator.UpdateStock(code, warehouseCode, unit, quantity, averageCost, itemType);
                        this.priceCalculator.PostStockCard(postedId, documentNo, periodStart, this.stockLocation, warehouseCode, code, quantity, unit, price, discount, tax, averageCost);
                    }
                    else if (AppSettings.StockPosting == AppSettings.PostingMode.Deferred)
                    {
                        this.priceCalculator.PostStockCard(postedId, documentNo, periodStart, this.stockLocation, warehouseCode, code, quantity, unit, price, discount, tax);
                    }
                }
                catch (DatabaseException ex)
                {
                    this.importLog = this.importLog + StringTable.Get(1114916787) + code + StringTable.Get(1114920396) + ex.Message + StringTable.Get(1114675397);
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Marshals the value to the UI thread when called from the worker. Invoke is synchronous, so
    /// the worker waits for each repaint.
    /// </summary>
    private void SetProgress(int value)
    {
        if (this.progressBar.InvokeRequired)
        {
            ProgressCallback progressCallback = new ProgressCallback(this.SetProgress);
            base.Invoke(progressCallback, new object[]
            {
                value
            });
            return;
        }
        // Refresh forces an immediate repaint, because the UI thread may not repaint on its own
        // while rows are being written.
        this.progressBar.Position = value;
        base.Refresh();
    }

    /// <summary>
    /// Same marshalling as SetProgress; an empty text clears the status line.
    /// </summary>
    private void SetStatus(string text)
    {
        if (this.statusLabel.InvokeRequired)
        {
            StatusCallback statusCallback = new StatusCallback(this.SetStatus);
            base.Invoke(statusCallback, new object[]
            {
                text
            });
            return;
        }
        this.statusLabel.Text = text;
        base.Refresh();
    }

    /// <summary>
    /// Runs on the UI thread. It restores the start caption, shows the log button, empties the bar
    /// and re-enables the inputs. It does not clear isImporting; both callers clear it before
    /// calling.
    /// </summary>
    private void OnImportFinished()
    {
        this.startButton.Enabled = true;
        this.logButton.Visible = true;
        this.startButton.Text = StringTable.Get(1114660336);
        this.progressBar.Position = 0;
        this.SetControlsEnabled(true);
        // The try absorbs any error from closing, including a connection that was already closed
        // and set to null.
        try
        {
            this.dbfConnection.Close();
            this.dbfConnection = null;
        }
        catch (Exception)
        {
        }
        // Builds a CacheHub from the main connection's string and refreshes it once the import
        // ends, then reports completion.
        CacheHub cacheHub = new CacheHub(this.connection.BuildConnectionString());
        cacheHub.Refresh();
        System.Windows.Forms.MessageBox.Show(this, StringTable.Get(1114793044), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }

    /// <summary>
    /// Same restore as OnImportFinished, without the cache refresh. It clears isImporting itself
    /// because the field-read failure paths return without clearing it.
    /// </summary>
    private void OnImportFailed()
    {
        this.startButton.Enabled = true;
        this.logButton.Visible = true;
        this.startButton.Text = StringTable.Get(1114660336);
        this.progressBar.Position = 0;
        this.SetControlsEnabled(true);
        this.isImporting = false;
        try
        {
            this.dbfConnection.Close();
            this.dbfConnection = null;
        }
        catch (Exception)
        {
        }
        System.Windows.Forms.MessageBox.Show(this, StringTable.Get(1114920421), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
    }

    /// <summary>
    /// Restores the controls and closes the file connection without a message; StartImport uses it
    /// after a failed read or a version mismatch, when the failure has already been shown.
    /// </summary>
    private void ResetControls()
    {
        this.startButton.Enabled = true;
        this.logButton.Visible = true;
        this.startButton.Text = StringTable.Get(1114660336);
        this.progressBar.Position = 0;
        this.SetControlsEnabled(true);
        try
        {
            this.dbfConnection.Close();
            this.dbfConnection = null;
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Gives the fixed opening document number that every opening stock row uses.
    /// </summary>
    private string GetOpeningDocument()
    {
        return StringTable.Get(1114945754);
    }

    /// <summary>
    /// Joins the period year and the month, formatted with a fixed format string, using the table's
    /// separator value.
    /// </summary>
    private string GetPeriodText()
    {
        return AppSettings.PeriodYear.ToString() + StringTable.Get(1114678098) + AppSettings.PeriodMonth.ToString(StringTable.Get(1114656692));
    }

    /// <summary>
    /// Gives day 1 of the configured month: month 3 of year Y gives the first of March in Y. A
    /// month outside 1 to 12 makes the DateTime constructor throw.
    /// </summary>
    private DateTime GetPeriodStart()
    {
        return new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
    }

    /// <summary>
    /// Writes the opening document header unless exactly one row with that number already exists;
    /// any other count, including 0, leads to an insert. The message returned is empty on success
    /// or when the header already exists, and holds the error text when the insert fails.
    /// </summary>
    private void CreateOpeningDocument(ref string message)
    {
        string result = string.Empty;
        string documentNo = this.GetOpeningDocument();
        DateTime periodStart = this.GetPeriodStart();
        if (this.queryRunner.CountWhere(StringTable.Get(1114951764), StringTable.Get(1114679816), documentNo) == 1)
        {
            message = result;
            return;
        }
        this.queryRunner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114951764));
        this.queryRunner.SetValue(StringTable.Get(1114679816), documentNo);
        this.queryRunner.SetValue(StringTable.Get(1114698511), AppSettings.UserId);
        this.queryRunner.SetValue(StringTable.Get(1114681173), AppSettings.StoreCode);
        this.queryRunner.SetValue(StringTable.Get(1114698528), 1);
        this.queryRunner.SetValue(StringTable.Get(1114686090), periodStart);
        this.queryRunner.SetValue(StringTable.Get(1114955520), periodStart);
        this.queryRunner.SetValue(StringTable.Get(1114682231), this.stockLocation);
        this.queryRunner.SetValue(StringTable.Get(1114698696), PermissionChecker.ChildSettings);
        this.queryRunner.SetValue(StringTable.Get(1114681700), DateTime.Now);
        this.queryRunner.SetValue(StringTable.Get(1114919451), this.journalWriter.FindIisValue(StringTable.Get(1114688491)));
        try
        {
            this.queryRunner.Execute();
        }
        catch (DatabaseException ex)
        {
            result = ex.Message + StringTable.Get(1114675397);
        }
        message = result;
    }

    /// <summary>
    /// Keeps at most the first five characters, so a 7-character value becomes 5, then tries to
    /// insert that code with a fixed second value. Any exception, such as an existing row, is
    /// ignored, and the shortened value is returned either way.
    /// </summary>
    private string EnsureShortCode(string value)
    {
        string text = value;
        if (text.Length > 5)
        {
            text = value.Substring(0, 5);
        }
        QueryRunner runner = new QueryRunner(this.connection);
        runner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114749263));
        runner.SetValue(StringTable.Get(1114749296), text);
        runner.SetValue(StringTable.Get(1114828820), StringTable.Get(1114828801));
        try
        {
            runner.Execute();
        }
        catch (Exception)
        {
        }
        runner = null;
        return text;
    }

    /// <summary>
    /// Values longer than 20 characters are cut to their first 19; a value of exactly 20 is kept
    /// whole. The group is inserted with its name equal to its code, errors are ignored, and the
    /// stored value is returned for the item row.
    /// </summary>
    private string EnsureGroup(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        QueryRunner runner = new QueryRunner(this.connection);
        runner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114746918));
        runner.SetValue(StringTable.Get(1114676363), text);
        runner.SetValue(StringTable.Get(1114896402), text);
        try
        {
            runner.Execute();
        }
        catch (Exception)
        {
        }
        runner = null;
        return text;
    }

    /// <summary>
    /// Same length rule and ignored errors as EnsureGroup, applied to the unit table; callers use
    /// the returned value wherever the unit is referenced.
    /// </summary>
    private string EnsureUnit(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        QueryRunner runner = new QueryRunner(this.connection);
        runner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114747082));
        runner.SetValue(StringTable.Get(1114663403), text);
        runner.SetValue(StringTable.Get(1114848403), text);
        try
        {
            runner.Execute();
        }
        catch (Exception)
        {
        }
        runner = null;
        return text;
    }

    /// <summary>
    /// Cuts the code by the same rule as EnsureGroup but stores the full value as the name. The row
    /// uses the supplier kind value and the store code, so it matches rows written by
    /// ImportSuppliers. Errors are ignored.
    /// </summary>
    private string EnsureSupplier(string value)
    {
        string text = value;
        if (value.Length > 20)
        {
            text = value.Substring(0, 19);
        }
        QueryRunner runner = new QueryRunner(this.connection);
        runner.Prepare(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
        runner.SetValue(StringTable.Get(1114749281), text);
        runner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114698946));
        runner.SetValue(StringTable.Get(1114646133), value);
        runner.SetValue(StringTable.Get(1114681173), AppSettings.StoreCode);
        try
        {
            runner.Execute();
        }
        catch (Exception)
        {
        }
        runner = null;
        return text;
    }

    private void Form_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// One button serves both actions; StartImport checks the caption to tell start from stop.
    /// </summary>
    private void StartButton_Click(object sender, EventArgs e)
    {
        this.StartImport();
    }

    /// <summary>
    /// Closing is refused while isImporting is true. Otherwise the file connection and its opener
    /// are released, ignoring errors, and the main connection is closed only when IsOpen returns 1.
    /// </summary>
    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (this.isImporting)
        {
            e.Cancel = true;
            return;
        }
        try
        {
            if (this.dbfConnection != null)
            {
                this.dbfConnection.Close();
            }
            this.dbfConnection = null;
            this.dbfOpener = null;
        }
        catch (Exception)
        {
        }
        if (this.connection.IsOpen() == 1)
        {
            this.connection.Close5(true);
            this.connection = null;
        }
    }

    /// <summary>
    /// The close button is disabled during an import, and Form_FormClosing also refuses while
    /// isImporting is set.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Shows the gathered log text in a modal InfoDialog; the button appears only after a run ends
    /// or is reset.
    /// </summary>
    private void LogButton_Click(object sender, EventArgs e)
    {
        InfoDialog infoDialog = new InfoDialog(StringTable.Get(1114918074), this.importLog);
        infoDialog.ShowDialog();
    }

    /// <summary>
    /// Opens a file whose name is appended to the application's start folder.
    /// </summary>
    private void ShowSampleFile_Click(object sender, EventArgs e)
    {
        ValueConverter.OpenFile(Application.StartupPath + StringTable.Get(1114919433));
    }

    /// <summary>
    /// Releases designer components, then lets the base form dispose the controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. All four group check boxes start checked, the log button and warning label
    /// start hidden, and the path box is read-only, so a path can be set only through the browse
    /// button. The form has a fixed border, no maximize or minimize box, and opens centered on its
    /// parent.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ImportForm7));
        this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
        this.fileLabel = new DevExpress.XtraEditors.LabelControl();
        this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        this.itemCheck = new DevExpress.XtraEditors.CheckEdit();
        this.optionsLabel = new DevExpress.XtraEditors.LabelControl();
        this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
        this.infoLabel = new DevExpress.XtraEditors.LabelControl();
        this.titleLabel = new DevExpress.XtraEditors.LabelControl();
        this.supplierCheck = new DevExpress.XtraEditors.CheckEdit();
        this.otherPartnerCheck = new DevExpress.XtraEditors.CheckEdit();
        this.customerCheck = new DevExpress.XtraEditors.CheckEdit();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.warningLabel = new DevExpress.XtraEditors.LabelControl();
        this.logButton = new DevExpress.XtraEditors.SimpleButton();
        this.closeButton = new DevExpress.XtraEditors.SimpleButton();
        this.startButton = new DevExpress.XtraEditors.SimpleButton();
        this.browseButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.supplierCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.otherPartnerCheck.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerCheck.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // filePathEdit
        // 
        this.filePathEdit.Location = new System.Drawing.Point(99, 212);
        this.filePathEdit.Name = StringTable.Get(1114740248);
        this.filePathEdit.Properties.ReadOnly = true;
        this.filePathEdit.Size = new System.Drawing.Size(244, 20);
        this.filePathEdit.TabIndex = 3;
        // 
        // fileLabel
        // 
        this.fileLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.fileLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.fileLabel.Location = new System.Drawing.Point(11, 215);
        this.fileLabel.Name = StringTable.Get(1114685097);
        this.fileLabel.Size = new System.Drawing.Size(85, 13);
        this.fileLabel.TabIndex = 2;
        this.fileLabel.Text = StringTable.Get(1114740232);
        // 
        // itemCheck
        // 
        this.itemCheck.EditValue = true;
        this.itemCheck.Location = new System.Drawing.Point(97, 244);
        this.itemCheck.Name = StringTable.Get(1114919479);
        this.itemCheck.Properties.Caption = StringTable.Get(1114919461);
        this.itemCheck.Size = new System.Drawing.Size(138, 19);
        this.itemCheck.TabIndex = 6;
        // 
        // optionsLabel
        // 
        this.optionsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionsLabel.Location = new System.Drawing.Point(11, 246);
        this.optionsLabel.Name = StringTable.Get(1114676699);
        this.optionsLabel.Size = new System.Drawing.Size(85, 13);
        this.optionsLabel.TabIndex = 5;
        this.optionsLabel.Text = StringTable.Get(1114919628);
        // 
        // progressBar
        // 
        this.progressBar.Location = new System.Drawing.Point(46, 350);
        this.progressBar.Name = StringTable.Get(1114851870);
        this.progressBar.Size = new System.Drawing.Size(381, 18);
        this.progressBar.TabIndex = 10;
        // 
        // infoLabel
        // 
        this.infoLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.infoLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.infoLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.infoLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.infoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.infoLabel.Location = new System.Drawing.Point(12, 30);
        this.infoLabel.Name = StringTable.Get(1114637205);
        this.infoLabel.Size = new System.Drawing.Size(453, 137);
        this.infoLabel.TabIndex = 1;
        this.infoLabel.Text = StringTable.Get(1114663959);
        // 
        // titleLabel
        // 
        this.titleLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.titleLabel.Location = new System.Drawing.Point(12, 5);
        this.titleLabel.Name = StringTable.Get(1114684504);
        this.titleLabel.Size = new System.Drawing.Size(451, 19);
        this.titleLabel.TabIndex = 0;
        this.titleLabel.Text = StringTable.Get(1114919665);
        // 
        // supplierCheck
        // 
        this.supplierCheck.EditValue = true;
        this.supplierCheck.Location = new System.Drawing.Point(97, 269);
        this.supplierCheck.Name = StringTable.Get(1114919566);
        this.supplierCheck.Properties.Caption = StringTable.Get(1114919611);
        this.supplierCheck.Size = new System.Drawing.Size(138, 19);
        this.supplierCheck.TabIndex = 7;
        // 
        // otherPartnerCheck
        // 
        this.otherPartnerCheck.EditValue = true;
        this.otherPartnerCheck.Location = new System.Drawing.Point(241, 269);
        this.otherPartnerCheck.Name = StringTable.Get(1114919590);
        this.otherPartnerCheck.Properties.Caption = StringTable.Get(1114919765);
        this.otherPartnerCheck.Size = new System.Drawing.Size(138, 19);
        this.otherPartnerCheck.TabIndex = 9;
        // 
        // customerCheck
        // 
        this.customerCheck.EditValue = true;
        this.customerCheck.Location = new System.Drawing.Point(241, 244);
        this.customerCheck.Name = StringTable.Get(1114919805);
        this.customerCheck.Properties.Caption = StringTable.Get(1114919786);
        this.customerCheck.Size = new System.Drawing.Size(138, 19);
        this.customerCheck.TabIndex = 8;
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(46, 331);
        this.statusLabel.Name = StringTable.Get(1114919702);
        this.statusLabel.Size = new System.Drawing.Size(381, 13);
        this.statusLabel.TabIndex = 14;
        this.statusLabel.Text = StringTable.Get(1114678098);
        // 
        // warningLabel
        // 
        this.warningLabel.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.warningLabel.Appearance.ForeColor = System.Drawing.Color.Red;
        this.warningLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        this.warningLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.warningLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.warningLabel.Location = new System.Drawing.Point(12, 173);
        this.warningLabel.Name = StringTable.Get(1114909630);
        this.warningLabel.Size = new System.Drawing.Size(453, 31);
        this.warningLabel.TabIndex = 15;
        this.warningLabel.Text = StringTable.Get(1114909612);
        this.warningLabel.Visible = false;
        // 
        // logButton
        // 
        this.logButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114795151))));
        this.logButton.Location = new System.Drawing.Point(246, 436);
        this.logButton.Name = StringTable.Get(1114795187);
        this.logButton.Size = new System.Drawing.Size(127, 30);
        this.logButton.TabIndex = 12;
        this.logButton.Text = StringTable.Get(1114795169);
        this.logButton.Visible = false;
        this.logButton.Click += new System.EventHandler(this.LogButton_Click);
        // 
        // closeButton
        // 
        this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114686932))));
        this.closeButton.Location = new System.Drawing.Point(379, 436);
        this.closeButton.Name = StringTable.Get(1114686969);
        this.closeButton.Size = new System.Drawing.Size(84, 30);
        this.closeButton.TabIndex = 13;
        this.closeButton.Text = StringTable.Get(1114686952);
        this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
        // 
        // startButton
        // 
        this.startButton.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.startButton.Appearance.Options.UseFont = true;
        this.startButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114663999))));
        this.startButton.Location = new System.Drawing.Point(189, 386);
        this.startButton.Name = StringTable.Get(1114642899);
        this.startButton.Size = new System.Drawing.Size(95, 32);
        this.startButton.TabIndex = 11;
        this.startButton.Text = StringTable.Get(1114660336);
        this.startButton.Click += new System.EventHandler(this.StartButton_Click);
        // 
        // browseButton
        // 
        this.browseButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1114664146))));
        this.browseButton.Location = new System.Drawing.Point(349, 210);
        this.browseButton.Name = StringTable.Get(1114664188);
        this.browseButton.Size = new System.Drawing.Size(78, 24);
        this.browseButton.TabIndex = 4;
        this.browseButton.Text = StringTable.Get(1114664160);
        this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
        // 
        // ImportForm7
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(477, 472);
        this.Controls.Add(this.warningLabel);
        this.Controls.Add(this.statusLabel);
        this.Controls.Add(this.otherPartnerCheck);
        this.Controls.Add(this.customerCheck);
        this.Controls.Add(this.supplierCheck);
        this.Controls.Add(this.infoLabel);
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.logButton);
        this.Controls.Add(this.closeButton);
        this.Controls.Add(this.progressBar);
        this.Controls.Add(this.startButton);
        this.Controls.Add(this.optionsLabel);
        this.Controls.Add(this.itemCheck);
        this.Controls.Add(this.fileLabel);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.filePathEdit);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1114919684);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1114919720);
        this.FormClosing += new FormClosingEventHandler(this.Form_FormClosing);
        this.Load += new System.EventHandler(this.Form_Load);
        ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.itemCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.supplierCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.otherPartnerCheck.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.customerCheck.Properties)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
