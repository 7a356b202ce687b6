/*
 * Copies master records and opening balances from a source database, chosen by server and database
 * name, into the local database. StartImport opens the source connection and checks its version
 * row, then disables the inputs and starts a worker thread on RunImport. RunImport runs each
 * checked step in a fixed order and stops at the first step that returns nonzero. Most steps put a
 * count query's result into the shared totalRows for progress, fill a table through sourceRunner,
 * and insert row by row through the shared localRunner, adding rejected inserts to importLog
 * instead of stopping. The worker reaches the UI only through SetProgress, SetStatus and Invoke of
 * OnImportFinished or OnImportFailed, which restore the controls and close the source connection,
 * while isRunning keeps the form from closing mid-run.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SQLite;

/// <summary>
/// Imports master data and opening balances from another database
/// </summary>
public sealed class ImportForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Local target database. It is opened in the constructor and shared by localRunner,
    /// journalWriter, appData and priceCalculator. FormClosing closes it only when IsOpen reports
    /// 1.
    /// </summary>
    private DatabaseConnection localConnection;
    /// <summary>
    /// Source database for one run. StartImport creates it from the combo texts, and
    /// OnImportFinished, OnImportFailed or FormClosing close it and set it to null, so it is null
    /// between runs.
    /// </summary>
    private DatabaseConnection sourceConnection;
    /// <summary>
    /// Builds and runs every insert of the import steps as Begin, a series of SetValue calls, then
    /// Execute. One instance carries the insert being built, so EnsureSupplier, which is called
    /// between SetValue calls of an item insert, uses a runner of its own instead.
    /// </summary>
    private QueryRunner localRunner;
    /// <summary>
    /// Runner on sourceConnection. Each step creates it anew and sets it to null when the step
    /// succeeds. ImportItems hands it to the four item-detail methods, which run their own queries
    /// on it after the item table has already been filled.
    /// </summary>
    private QueryRunner sourceRunner;
    /// <summary>
    /// Reads setting values through FindIisValue and fills the two target lookups. It is used on
    /// the UI thread at start-up and on the worker in ImportItems.
    /// </summary>
    private JournalWriter3 journalWriter;
    /// <summary>
    /// Reports whether an item exists locally (HasRecords) and stored row counts for detail ids,
    /// computes the percent change between two prices, and feeds the demo-mode limit check.
    /// </summary>
    private AppDataService appData;
    /// <summary>
    /// Records stock movements for each opening-stock row after that row's insert succeeds.
    /// </summary>
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Line counter for ImportOpeningStock. It is reset to 0 when the step starts and raised once
    /// per row that passes the filter, so the first accepted row gets 1. The counter is both the
    /// stored line number and the last part of the document id.
    /// </summary>
    private int stockSequence;
    /// <summary>
    /// Worker running RunImport. StartImport creates it and, when the user cancels, aborts it and
    /// drops the reference.
    /// </summary>
    private Thread importThread;
    /// <summary>
    /// True from just before the worker starts until the run ends, fails or is cancelled. While it
    /// is true, FormClosing refuses to close the form.
    /// </summary>
    private bool isRunning;
    /// <summary>
    /// Row count from the latest count query, shared by all steps. Each step copies it into a local
    /// total before its loop. This matters in ImportItems, where the detail loaders overwrite it
    /// for every item while the item loop keeps its own copy. When a count query returns no rows,
    /// the previous value stays.
    /// </summary>
    private double totalRows;
    /// <summary>
    /// Worker that lists the databases on the chosen server, so the form is not blocked while the
    /// list loads.
    /// </summary>
    private Thread loadThread;
    private System.ComponentModel.IContainer components;
    private OpenFileDialog openFileDialog;
    private CheckEdit chkItems;
    private LabelControl lblImport;
    private SimpleButton btnProcess;
    private ProgressBarControl progressBar;
    private SimpleButton btnClose;
    private SimpleButton btnShowLog;
    private LabelControl lblDescription;
    private LabelControl lblTitle;
    private CheckEdit chkSuppliers;
    private CheckEdit chkSalesmen;
    private CheckEdit chkCustomers;
    private LabelControl lblStatus;
    private ComboBoxEdit cboDatabase;
    private LabelControl lblDatabase;
    private LabelControl lblServerColon;
    private LabelControl lblDatabaseColon;
    private ComboBoxEdit cboServer;
    private SimpleButton btnLoadDatabases;
    private LabelControl lblServer;
    private CheckEdit chkReceivables;
    private CheckEdit chkPayables;
    private CheckEdit chkStock;
    private LabelControl lblPayablesTarget;
    /// <summary>
    /// Target account for opening payables. StartImport requires a value only while chkPayables is
    /// checked.
    /// </summary>
    private LookUpEdit lookUpPayablesTarget;
    private LabelControl lblReceivablesTarget;
    /// <summary>
    /// Target account for opening receivables. StartImport requires a value only while
    /// chkReceivables is checked.
    /// </summary>
    private LookUpEdit lookUpReceivablesTarget;
    private LabelControl lblStockTarget;
    private LookUpEdit lookUpStockTarget;
    private LabelControl lblHint;
    private CheckEdit chkCustomerBalances;
    /// <summary>
    /// The first of five setting values read once in InitializeDefaults and written unchanged into
    /// every imported item.
    /// </summary>
    private string itemDefault1 = string.Empty;
    private string itemDefault2 = string.Empty;
    private string itemDefault3 = string.Empty;
    private string itemDefault4 = string.Empty;
    private string itemDefault5 = string.Empty;
    private string defaultTypeCode = string.Empty;
    private string defaultGroupCode = string.Empty;
    /// <summary>
    /// Log text for one run. StartImport clears it, the steps append to it on errors, RunImport
    /// replaces it with a fixed message when a run ends with nothing logged, and btnShowLog shows
    /// it.
    /// </summary>
    private string importLog = string.Empty;
    /// <summary>
    /// Source code passed to priceCalculator for opening-stock movements. WriteStockDetails
    /// receives the same string-table entry as its source code.
    /// </summary>
    private string stockSourceCode = StringTable.Get(1114639127);
    /// <summary>
    /// Database names collected on the load thread and copied into cboDatabase by FillDatabaseList
    /// on the UI thread.
    /// </summary>
    private ArrayList databaseNames = new ArrayList();
    /// <summary>
    /// Set by the caller and passed through unchanged to each audit log entry this form writes.
    /// </summary>
    public string sessionTag = string.Empty;

    #region Constructor
    /// <summary>
    /// Builds the controls, opens the local database from the session's connection string and
    /// creates the helpers that work on it. Every helper takes localConnection, so the connection
    /// is opened before any helper is built.
    /// </summary>
    public ImportForm4()
    {
        InitializeComponent();
        localConnection = new DatabaseConnection();
        localConnection.SetConnectionString(ConfigValues.Session.BuildConnectionString());
        localConnection.Open3(true);
        localRunner = new QueryRunner(localConnection);
        journalWriter = new JournalWriter3(localConnection);
        appData = new AppDataService(localConnection);
        priceCalculator = new PriceCalculator3(localConnection);
        // Runs last because it uses journalWriter and fills controls made by InitializeComponent.
        InitializeDefaults();
        isRunning = false;
    }
    #endregion

    /// <summary>
    /// Fills the server list and caches setting values for item imports. It then fills the payables
    /// and receivables target lookups according to the license level and preselects each one from a
    /// stored setting.
    /// </summary>
    private void InitializeDefaults()
    {
        LoadSourceList();
        itemDefault1 = journalWriter.FindIisValue(StringTable.Get(1114688159));
        itemDefault2 = journalWriter.FindIisValue(StringTable.Get(1114688130));
        itemDefault3 = journalWriter.FindIisValue(StringTable.Get(1114688346));
        itemDefault4 = journalWriter.FindIisValue(StringTable.Get(1114688182));
        itemDefault5 = journalWriter.FindIisValue(StringTable.Get(1114688334));
        defaultTypeCode = StringTable.Get(1114999370);
        defaultGroupCode = StringTable.Get(1114999367);

        // Both targets are emptied first. The stored defaults are applied only after the lookup
        // lists are filled below.
        lookUpPayablesTarget.EditValue = string.Empty;
        lookUpReceivablesTarget.EditValue = string.Empty;

        // Branch roles get lookups filtered by the configured payables and receivables prefixes.
        // Manager and Staff get the flag pair (true, false), and every other level gets (true,
        // true).
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.BranchManager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.BranchStaff)
        {
            journalWriter.PopulateLookUpByPrefix(lookUpPayablesTarget, AppSettings.PayablesFilter);
            journalWriter.PopulateLookUpByPrefix(lookUpReceivablesTarget, AppSettings.ReceivablesFilter);
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Staff)
        {
            journalWriter.PopulateLookUpWithFlags(lookUpPayablesTarget, string.Empty, true, false);
            journalWriter.PopulateLookUpWithFlags(lookUpReceivablesTarget, string.Empty, true, false);
        }
        else
        {
            journalWriter.PopulateLookUpWithFlags(lookUpPayablesTarget, string.Empty, true, true);
            journalWriter.PopulateLookUpWithFlags(lookUpReceivablesTarget, string.Empty, true, true);
        }

        // Preselection comes after the lists are filled, so the values it sets refer to entries
        // already loaded.
        lookUpPayablesTarget.EditValue = journalWriter.FindIisValue(StringTable.Get(1114687574));
        lookUpReceivablesTarget.EditValue = journalWriter.FindIisValue(StringTable.Get(1114691269));

        lblDescription.Text = StringTable.Get(1114999412);
    }

    /// <summary>
    /// Fills the server list from the local settings database
    /// </summary>
    public void LoadSourceList()
    {
        SQLiteConnection conn;
        DataTable dt = new DataTable();
        string bySQL = string.Empty;
        string DBPath = AppSettings.GetLocalDatabasePath();

        // The connection string is the local database path framed by a fixed prefix and suffix.
        conn = new SQLiteConnection(StringTable.Get(1114673693) + DBPath + StringTable.Get(1114673664));

        // A failed Open shows the error but does not return. The query below then throws on the
        // closed connection, and its catch returns, leaving cboServer empty.
        try
        {
            conn.Open();
        }
        catch (Exception ex)
        {
            MessageBox.Show(StringTable.Get(1114741675) + ex.Message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        bySQL = StringTable.Get(1114740848);

        SQLiteCommand command = new SQLiteCommand(conn);
        command.CommandText = bySQL;

        try
        {
            // The reader is loaded into a DataTable and closed before the rows are walked.
            SQLiteDataReader data = command.ExecuteReader();
            dt.Load(data);
            data.Close();
        }
        catch (Exception)
        {
            return;
        }

        // Each row adds one server text to cboServer, with no check for duplicates.
        foreach (DataRow row in dt.Rows)
        {
            string server = ValueConverter.ToText(row[StringTable.Get(1114822916)]);
            ValueConverter.ToText(row[StringTable.Get(1114825276)]);

            cboServer.Properties.Items.Add(server);
        }

        conn = null;
    }

    /// <summary>
    /// Turns the run-time inputs on or off together. btnProcess is left out because it acts as the
    /// cancel button during a run. btnShowLog is shown and hidden separately.
    /// </summary>
    private void SetControlsEnabled(bool enabled)
    {
        cboDatabase.Enabled = enabled;
        cboServer.Enabled = enabled;
        btnClose.Enabled = enabled;
        btnLoadDatabases.Enabled = enabled;
        chkItems.Enabled = enabled;
        chkCustomers.Enabled = enabled;
        chkSalesmen.Enabled = enabled;
        chkSuppliers.Enabled = enabled;
        chkStock.Enabled = enabled;
        chkReceivables.Enabled = enabled;
        chkPayables.Enabled = enabled;
        chkCustomerBalances.Enabled = enabled;
        lookUpPayablesTarget.Enabled = enabled;
        lookUpReceivablesTarget.Enabled = enabled;
    }

    /// <summary>
    /// Reads the source's version row and returns a code: 0 when the import may go on, -1 when the
    /// query failed or returned no rows, 4 after warning that the edition does not match, or 5
    /// after warning that the version is 1. StartImport shows a connection error only for -1,
    /// because 4 and 5 have already shown their own warning.
    /// </summary>
    private int CheckSourceVersion()
    {
        int result = -1;
        sourceRunner = new QueryRunner(sourceConnection);
        string message = string.Empty;
        int version = 0;

        sourceRunner.SetQuery(StringTable.Get(1114760639));
        DataTable table = null;
        // A Fill result above zero is treated as a failed query, here and in every step below.
        if (sourceRunner.Fill(StringTable.Get(1114759746), ref table, true) > 0)
        {
            return result;
        }

        string versionText = string.Empty;
        string edition = string.Empty;
        // If several rows come back, the last row's values are kept. Result turns 0 only when at
        // least one row exists.
        foreach (DataRow row in table.Rows)
        {
            versionText = ValueConverter.ToText(row[StringTable.Get(1114759792)]);
            edition = ValueConverter.ToText(row[StringTable.Get(1114759778)]);
            result = 0;
        }

        if (result != 0)
        {
            return result;
        }

        version = Convert.ToInt32(versionText);

        // The edition text must equal a fixed value exactly, with case-sensitive string Equals.
        // Any other edition stops the run with result 4.
        if (!edition.Equals(StringTable.Get(1114822664)))
        {
            message = StringTable.Get(1114822663);
            MessageBox.Show(this, message, StringTable.Get(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            result = 4;
            return result;
        }

        // Only version 1 is refused. Every other numeric version passes with result 0.
        if (version == 1)
        {
            message = StringTable.Get(1114822904);
            MessageBox.Show(this, message, StringTable.Get(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            result = 5;
        }

        table = null;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Serves as both start and cancel, deciding by the button caption. Before the worker starts,
    /// the caption is switched to the running text, and OnImportFinished or OnImportFailed put back
    /// the idle caption.
    /// </summary>
    private void StartImport()
    {
        string payablesTarget = lookUpPayablesTarget.EditValue.ToString();
        string receivablesTarget = lookUpReceivablesTarget.EditValue.ToString();

        if (btnProcess.Text.Equals(StringTable.Get(1114998863)))
        {
            // On Yes, the worker is aborted at whatever step it has reached. The audit entry is
            // written, and OnImportFinished is called directly because this code already runs on
            // the UI thread.
            if (MessageBox.Show(StringTable.Get(1114998910), AppInfo.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                importThread.Abort();
                importThread = null;
                isRunning = false;
                NoOpHelper.WriteLog(NoOpHelper.LogLevel.DataImport, string.Empty, StringTable.Get(1114998804), NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, sessionTag);
                OnImportFinished();
            }
            return;
        }

        // The start is rejected only when both texts are empty. A server with no database name, or
        // the reverse, passes this check and is left to the connection attempt.
        if (cboServer.Text.Equals(string.Empty) && cboDatabase.Text.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1114998830), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // A target account is required only for the balance types that are checked, so the lookup
        // may stay empty when its box is unchecked.
        if (receivablesTarget.Equals(string.Empty) && chkReceivables.Checked)
        {
            MessageBox.Show(StringTable.Get(1114913637), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            lookUpReceivablesTarget.Focus();
            return;
        }

        if (payablesTarget.Equals(string.Empty) && chkPayables.Checked)
        {
            MessageBox.Show(StringTable.Get(1114913594), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            lookUpPayablesTarget.Focus();
            return;
        }

        // The log from a previous run is discarded here, so the log button shows only the latest
        // run.
        importLog = string.Empty;
        string user = StringTable.Get(1114999015);
        string password = StringTable.Get(1114998931);
        // Database and server come from the trimmed combo texts. User, password and the last
        // option come from the string table, and the port comes from settings.
        sourceConnection = new DatabaseConnection(cboDatabase.Text.Trim(), user, password, cboServer.Text.Trim(), AppSettings.DatabasePort, false, StringTable.Get(1114998913));

        // Open3 returns 0 on success, and so does CheckSourceVersion. Any other value stops here,
        // before the controls are disabled or the thread is started; a failed version query shows
        // the connection error.
        if (sourceConnection.Open3(true) == 0)
        {
            int check = CheckSourceVersion();
            if (check == -1)
            {
                MessageBox.Show(StringTable.Get(1114747902), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (check != 0)
            {
                return;
            }
        }
        else
        {
            MessageBox.Show(StringTable.Get(1114747902), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
        }

        // From here the run is committed. The log button hides until the run ends, btnProcess
        // stays enabled with the cancel caption, and isRunning is set before the thread starts so
        // the form cannot close in between.
        btnShowLog.Visible = false;
        btnProcess.Enabled = true;
        SetControlsEnabled(false);
        btnProcess.Text = StringTable.Get(1114998863);
        isRunning = true;
        importThread = new Thread(new ThreadStart(RunImport));
        importThread.Start();
    }

    /// <summary>
    /// Called when a step returns nonzero. It clears the status and isRunning but leaves the
    /// controls as they are, since only OnImportFinished or OnImportFailed restore them.
    /// </summary>
    private void StopWithStatusReset()
    {
        SetStatus(string.Empty);
        isRunning = false;
    }

    /// <summary>
    /// Worker body. The order is suppliers; customer groups, areas, types and customers; salesmen;
    /// item groups, types, brands, warehouses and items; opening payables, receivables and stock;
    /// then customer balances. This order inserts codes that later rows refer to, such as a
    /// customer's group or an item's brand, first. The first nonzero step ends the run through
    /// StopWithStatusReset, without the audit entry below.
    /// </summary>
    private void RunImport()
    {
        SetStatus(string.Empty);

        if (chkSuppliers.Checked)
        {
            SetStatus(StringTable.Get(1114917133));
            if (ImportSuppliers() != 0) { StopWithStatusReset(); return; }
        }

        if (chkCustomers.Checked)
        {
            SetStatus(StringTable.Get(1114998971));
            if (ImportCustomerGroups() != 0) { StopWithStatusReset(); return; }

            SetStatus(StringTable.Get(1114999132));
            if (ImportCustomerAreas() != 0) { StopWithStatusReset(); return; }

            SetStatus(StringTable.Get(1114999161));
            if (ImportCustomerTypes() != 0) { StopWithStatusReset(); return; }

            SetStatus(StringTable.Get(1114917160));
            if (ImportCustomers() != 0) { StopWithStatusReset(); return; }
        }

        if (chkSalesmen.Checked)
        {
            SetStatus(StringTable.Get(1114917332));
            if (ImportSalesmen() != 0) { StopWithStatusReset(); return; }
        }

        if (chkItems.Checked)
        {
            SetStatus(StringTable.Get(1114999139));
            if (ImportItemGroups() != 0) { StopWithStatusReset(); return; }

            SetStatus(StringTable.Get(1114999052));
            if (ImportItemTypes() != 0) { StopWithStatusReset(); return; }

            SetStatus(StringTable.Get(1114999092));
            if (ImportItemBrands() != 0) { StopWithStatusReset(); return; }

            SetStatus(StringTable.Get(1114999260));
            if (ImportWarehouses() != 0) { StopWithStatusReset(); return; }

            SetStatus(StringTable.Get(1114917372));
            if (ImportItems() != 0) { StopWithStatusReset(); return; }
        }

        if (chkPayables.Checked)
        {
            SetStatus(StringTable.Get(1114999290));
            if (ImportOpeningPayables() != 0) { StopWithStatusReset(); return; }
        }

        if (chkReceivables.Checked)
        {
            SetStatus(StringTable.Get(1114999270));
            if (ImportOpeningReceivables() != 0) { StopWithStatusReset(); return; }
        }

        // Opening stock comes after items because each stock row is inserted only when
        // appData.HasRecords finds its item locally.
        if (chkStock.Checked)
        {
            SetStatus(StringTable.Get(1114999171));
            if (ImportOpeningStock() != 0) { StopWithStatusReset(); return; }
        }

        if (chkCustomerBalances.Checked)
        {
            SetStatus(StringTable.Get(1114999213));
            if (ImportCustomerBalances() != 0) { StopWithStatusReset(); return; }
        }

        // When nothing was logged, the log gets a fixed message, so the dialog opened afterwards
        // is not blank.
        if (importLog.Trim().Equals(string.Empty))
        {
            importLog = StringTable.Get(1114918457);
        }

        NoOpHelper.WriteLog(NoOpHelper.LogLevel.DataImport, string.Empty, StringTable.Get(1115002440), NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, sessionTag);
        isRunning = false;
        // OnImportFinished must run on the UI thread, so it is marshalled with Invoke. The worker
        // waits for it to return before clearing the status.
        if (InvokeRequired)
        {
            Invoke(new ResetAction(OnImportFinished));
        }
        SetStatus(string.Empty);
    }

    /// <summary>
    /// Formats one log entry from a string-table pattern, passing section, key and message in that
    /// order.
    /// </summary>
    private string FormatLogEntry(string section, string key, string message)
    {
        return string.Format(StringTable.Get(1115002485), section, key, message);
    }

    /// <summary>
    /// Variant for balance rows, where the entry also carries the document number.
    /// </summary>
    private string FormatLogEntry(string section, string key, string document, string message)
    {
        return string.Format(StringTable.Get(1115002425), new object[] { section, key, document, message });
    }

    /// <summary>
    /// Runs the count query, then the data query, on the source database.
    /// Returns null and sets result when the import must stop.
    /// </summary>
    private DataTable LoadSourceRows(QueryRunner runner, string countQuery, string dataQuery, string section, bool secondErrorFirst, ref int result)
    {
        // The first query yields one row whose count column sets totalRows. The second yields the
        // rows to import.
        DataTable table = null;

        runner.SetQuery(countQuery);
        try
        {
            // A failure result from Fill returns null without invoking any handler, leaving result
            // at the caller's value, which is -1 in every caller.
            if (runner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return null;
            }
        }
        catch (Exception ex)
        {
            // A thrown count query sets result to 1, clears isRunning and marshals OnImportFailed,
            // which shows the failure message and unlocks the inputs.
            importLog += FormatLogEntry(section, StringTable.Get(1115002501), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFailed));
            }
            return null;
        }

        // With no count row, totalRows keeps the previous step's value, and progress is measured
        // against that value.
        if (table.Rows.Count > 0)
        {
            totalRows = Convert.ToDouble(table.Rows[0][StringTable.Get(1114637804)]);
        }

        runner.SetQuery(dataQuery);
        try
        {
            // The count table is dropped, so Fill receives null again for the data query.
            table = null;
            if (runner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return null;
            }
        }
        catch (Exception ex)
        {
            // secondErrorFirst only picks the key that labels a data-query error, and every call
            // in this form passes false. Unlike the count query, a thrown data query marshals
            // OnImportFinished.
            importLog += FormatLogEntry(section, secondErrorFirst ? StringTable.Get(1115002501) : StringTable.Get(1115002709), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFinished));
            }
            return null;
        }

        return table;
    }

    /// <summary>
    /// Handles a source row whose columns cannot be read. It logs the entry and marshals
    /// OnImportFailed. The caller then returns -1, which makes RunImport stop.
    /// </summary>
    private void ReportRowError(string section, string key, string message)
    {
        importLog += FormatLogEntry(section, key, message);
        if (InvokeRequired)
        {
            Invoke(new ResetAction(OnImportFailed));
        }
    }

    /// <summary>
    /// Percent of rows done: 3 of 12 gives 25. Callers pass the result through Convert.ToInt32,
    /// which rounds halves to even, so 1 of 8 (12.5) shows as 12.
    /// </summary>
    private double ComputePercent(double processed, double total)
    {
        double percent;
        try
        {
            percent = processed / total * 100d;
        }
        catch (Exception)
        {
            percent = 1d;
        }
        return percent;
    }

    /// <summary>
    /// Copies item groups. Most steps below share this shape: result starts at -1 and rows come
    /// from LoadSourceRows. A row whose columns cannot be read stops the whole run, a row with an
    /// empty code is skipped, and a DatabaseException from the insert is logged while the loop goes
    /// on. Returning 0 is what lets RunImport move to the next step.
    /// </summary>
    private int ImportItemGroups()
    {
        int result = -1;
        string section = StringTable.Get(1114663655);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115002609), StringTable.Get(1115002545), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        // Copied before the loop, so later overwrites of totalRows do not change this step's
        // progress.
        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string name = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114848403)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            // A blank code is skipped without a log entry.
            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114747082));
                localRunner.SetValue(StringTable.Get(1114663403), code);
                localRunner.SetValue(StringTable.Get(1114848403), name);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Works like ImportItemGroups, except that code and name are trimmed before use. A code made
    /// only of spaces therefore counts as empty and is skipped.
    /// </summary>
    private int ImportItemTypes()
    {
        int result = -1;
        string section = StringTable.Get(1114700248);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115002689), StringTable.Get(1115002644), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string name = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114676363)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114896402)]);
                code = code.Trim();
                name = name.Trim();
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114746918));
                localRunner.SetValue(StringTable.Get(1114676363), code);
                localRunner.SetValue(StringTable.Get(1114896402), name);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Same shape as ImportItemGroups, applied to brands. Codes are used untrimmed.
    /// </summary>
    private int ImportItemBrands()
    {
        int result = -1;
        string section = StringTable.Get(1114663572);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115002855), StringTable.Get(1115002794), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string name = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114663320)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114835718)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114746930));
                localRunner.SetValue(StringTable.Get(1114663320), code);
                localRunner.SetValue(StringTable.Get(1114835718), name);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Copies warehouses with the count and data queries written inline instead of calling
    /// LoadSourceRows. The count-query error entry is built by concatenation rather than
    /// FormatLogEntry, and the other outcomes match LoadSourceRows.
    /// </summary>
    private int ImportWarehouses()
    {
        int result = -1;
        string section = StringTable.Get(1114642883);
        sourceRunner = new QueryRunner(sourceConnection);
        DataTable table = null;
        double processed = 0d;

        sourceRunner.SetQuery(StringTable.Get(1115001933));
        try
        {
            if (sourceRunner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return result;
            }
        }
        catch (Exception ex)
        {
            importLog = importLog + StringTable.Get(1114920536) + ex.Message + StringTable.Get(1114675397);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFailed));
            }
            return result;
        }

        if (table.Rows.Count > 0)
        {
            totalRows = Convert.ToDouble(table.Rows[0][StringTable.Get(1114637804)]);
        }

        sourceRunner.SetQuery(StringTable.Get(1115001885));
        try
        {
            table = null;
            if (sourceRunner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return result;
            }
        }
        catch (Exception ex)
        {
            importLog += FormatLogEntry(section, StringTable.Get(1115002501), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFinished));
            }
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string name = string.Empty;
            string text1 = string.Empty;
            string text2 = string.Empty;
            string text3 = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114828861)]);
                ValueConverter.ToText(row[StringTable.Get(1114828820)]);
                text1 = ValueConverter.ToText(row[StringTable.Get(1114768472)]);
                text2 = ValueConverter.ToText(row[StringTable.Get(1114834660)]);
                text3 = ValueConverter.ToText(row[StringTable.Get(1114834565)]);
            }
            catch (Exception ex)
            {
                // An unreadable row is logged under a fixed key rather than the row's code.
                ReportRowError(section, StringTable.Get(1115002709), ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114749263));
                localRunner.SetValue(StringTable.Get(1114749296), code);
                localRunner.SetValue(StringTable.Get(1114828861), name);
                localRunner.SetValue(StringTable.Get(1114768472), text1);
                localRunner.SetValue(StringTable.Get(1114834660), text2);
                localRunner.SetValue(StringTable.Get(1114834565), text3);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    // A rejected insert is logged twice: once in a concatenated form and once
                    // through FormatLogEntry.
                    importLog = importLog + StringTable.Get(1115001917) + code + StringTable.Get(1114790712) + ex.Message + StringTable.Get(1114675397);
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Customer groups carry two decimal values besides code and name. The conversion happens
    /// inside the read block, so a throwing conversion stops the run like any unreadable column.
    /// </summary>
    private int ImportCustomerGroups()
    {
        int result = -1;
        string section = StringTable.Get(1115002083);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115002064), StringTable.Get(1115002005), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string name = string.Empty;
            decimal value1 = 0m;
            decimal value2 = 0m;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114749184)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114841435)]);
                value1 = ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]);
                value2 = ValueConverter.ToDecimal(row[StringTable.Get(1114841430)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114749212));
                localRunner.SetValue(StringTable.Get(1114749184), code);
                localRunner.SetValue(StringTable.Get(1114841435), name);
                localRunner.SetValue(StringTable.Get(1114887407), value1);
                localRunner.SetValue(StringTable.Get(1114841430), value2);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Customer types, in the same shape as ImportItemGroups. RunImport runs this step after areas
    /// and before customers.
    /// </summary>
    private int ImportCustomerTypes()
    {
        int result = -1;
        string section = StringTable.Get(1115002235);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115002024), StringTable.Get(1115002223), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string name = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114844249)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114749244));
                localRunner.SetValue(StringTable.Get(1114749281), code);
                localRunner.SetValue(StringTable.Get(1114844249), name);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Customer areas. The code is read from the same column name that ImportCustomerTypes uses.
    /// </summary>
    private int ImportCustomerAreas()
    {
        int result = -1;
        string section = StringTable.Get(1115002312);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115002114), StringTable.Get(1115002352), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string name = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114844281)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114749216));
                localRunner.SetValue(StringTable.Get(1114749281), code);
                localRunner.SetValue(StringTable.Get(1114844281), name);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Suppliers, customers and salesmen go into one table and are told apart by the value written
    /// to the kind column. EnsureSupplier writes the same kind value as this step. This step also
    /// updates the status text per row with the running count against the total.
    /// </summary>
    private int ImportSuppliers()
    {
        int result = -1;
        string section = StringTable.Get(1114642658);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115002262), StringTable.Get(1115001417), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));
            string status = string.Format(StringTable.Get(1115001373), processed, total);
            SetStatus(status);

            string code = string.Empty;
            string name = string.Empty;
            string text1 = string.Empty;
            string text2 = string.Empty;
            string text3 = string.Empty;
            string text4 = string.Empty;
            string text5 = string.Empty;
            string text6 = string.Empty;
            string text7 = string.Empty;
            string text8 = string.Empty;
            string text9 = string.Empty;
            string text10 = string.Empty;
            string text11 = string.Empty;
            string text12 = string.Empty;
            string text13 = string.Empty;
            double amount = 0d;
            string text14 = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114646133)]);
                text1 = ValueConverter.ToText(row[StringTable.Get(1114768472)]);
                text2 = ValueConverter.ToText(row[StringTable.Get(1114768469)]);
                text3 = ValueConverter.ToText(row[StringTable.Get(1114845087)]);
                text4 = ValueConverter.ToText(row[StringTable.Get(1114835251)]);
                text5 = ValueConverter.ToText(row[StringTable.Get(1114845070)]);
                text6 = ValueConverter.ToText(row[StringTable.Get(1114769311)]);
                text7 = ValueConverter.ToText(row[StringTable.Get(1114834565)]);
                text8 = ValueConverter.ToText(row[StringTable.Get(1114844212)]);
                text9 = ValueConverter.ToText(row[StringTable.Get(1114844263)]);
                text10 = ValueConverter.ToText(row[StringTable.Get(1114844165)]);
                text11 = ValueConverter.ToText(row[StringTable.Get(1114769323)]);
                text12 = ValueConverter.ToText(row[StringTable.Get(1114833832)]);
                text13 = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
                text14 = ValueConverter.ToText(row[StringTable.Get(1114839656)]);
                amount = ValueConverter.ToDouble(row[StringTable.Get(1114839554)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
                localRunner.SetValue(StringTable.Get(1114749281), code);
                // Kind value that marks the row as a supplier. Customers and salesmen write their
                // own values into this column.
                localRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114698946));
                localRunner.SetValue(StringTable.Get(1114646133), name);
                localRunner.SetValue(StringTable.Get(1114768472), text1);
                localRunner.SetValue(StringTable.Get(1114768469), text2);
                localRunner.SetValue(StringTable.Get(1114845087), text3);
                localRunner.SetValue(StringTable.Get(1114845070), text5);
                localRunner.SetValue(StringTable.Get(1114835251), text4);
                localRunner.SetValue(StringTable.Get(1114769311), text6);
                localRunner.SetValue(StringTable.Get(1114834565), text7);
                localRunner.SetValue(StringTable.Get(1114769323), text11);
                // Stamps the current user's name, as every contact and item insert in this form
                // does.
                localRunner.SetValue(StringTable.Get(1114681173), AppSettings.UserName);
                localRunner.SetValue(StringTable.Get(1114844212), text8);
                localRunner.SetValue(StringTable.Get(1114844263), text9);
                localRunner.SetValue(StringTable.Get(1114844165), text10);
                localRunner.SetValue(StringTable.Get(1114833832), text12);
                localRunner.SetValue(StringTable.Get(1114680024), text13);
                localRunner.SetValue(StringTable.Get(1114839656), text14);
                localRunner.SetValue(StringTable.Get(1114839554), amount);
                // Three fixed values complete the row. The customer insert uses the same three.
                localRunner.SetValue(StringTable.Get(1114839682), StringTable.Get(1114840992));
                localRunner.SetValue(StringTable.Get(1114839729), StringTable.Get(1114669486));
                localRunner.SetValue(StringTable.Get(1114839714), 0);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Customers use the contact table with their own kind value. They also store a group code that
    /// refers to the groups ImportCustomerGroups inserted just before.
    /// </summary>
    private int ImportCustomers()
    {
        int result = -1;
        string section = StringTable.Get(1114643803);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115001390), StringTable.Get(1115001569), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));
            string status = string.Format(StringTable.Get(1115001525), processed, total);
            SetStatus(status);

            string code = string.Empty;
            string name = string.Empty;
            string text1 = string.Empty;
            string text2 = string.Empty;
            string text3 = string.Empty;
            string text4 = string.Empty;
            string text5 = string.Empty;
            string text6 = string.Empty;
            string text7 = string.Empty;
            string text8 = string.Empty;
            string text9 = string.Empty;
            string text10 = string.Empty;
            string text11 = string.Empty;
            string text12 = string.Empty;
            string text13 = string.Empty;
            double amount1 = 0d;
            double amount2 = 0d;
            double amount3 = 0d;
            string text14 = string.Empty;
            string groupCode = string.Empty;
            string text15 = string.Empty;
            string date1 = string.Empty;
            string date2 = string.Empty;
            string optional1 = string.Empty;
            string optional2 = string.Empty;
            string optional3 = string.Empty;
            string optional4 = string.Empty;
            string optional5 = string.Empty;
            string optional6 = string.Empty;
            string optional7 = string.Empty;
            string optional8 = string.Empty;
            string optional9 = string.Empty;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114646133)]);
                text1 = ValueConverter.ToText(row[StringTable.Get(1114768472)]);
                text2 = ValueConverter.ToText(row[StringTable.Get(1114768469)]);
                text3 = ValueConverter.ToText(row[StringTable.Get(1114845087)]);
                text4 = ValueConverter.ToText(row[StringTable.Get(1114835251)]);
                text5 = ValueConverter.ToText(row[StringTable.Get(1114845070)]);
                text6 = ValueConverter.ToText(row[StringTable.Get(1114769311)]);
                text7 = ValueConverter.ToText(row[StringTable.Get(1114834565)]);
                text8 = ValueConverter.ToText(row[StringTable.Get(1114844212)]);
                text9 = ValueConverter.ToText(row[StringTable.Get(1114844263)]);
                text10 = ValueConverter.ToText(row[StringTable.Get(1114844165)]);
                text11 = ValueConverter.ToText(row[StringTable.Get(1114769323)]);
                text12 = ValueConverter.ToText(row[StringTable.Get(1114833832)]);
                text13 = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
                amount1 = ValueConverter.ToDouble(row[StringTable.Get(1115001671)]);
                amount2 = ValueConverter.ToDouble(row[StringTable.Get(1115001706)]);
                text14 = ValueConverter.ToText(row[StringTable.Get(1114911170)]);
                // The group code is read from the same column name that the group step uses for
                // its code.
                groupCode = ValueConverter.ToText(row[StringTable.Get(1114749184)]);
                text15 = ValueConverter.ToText(row[StringTable.Get(1114839656)]);
                amount3 = ValueConverter.ToDouble(row[StringTable.Get(1114839554)]);
                date1 = ValueConverter.ToText(row[StringTable.Get(1114839651)]);
                date2 = ValueConverter.ToText(row[StringTable.Get(1114839571)]);
                // These columns may be absent from the source. An exception inside either inner
                // block is swallowed: that field and the later ones in the same block stay empty,
                // and the row still imports. For example, if the second column of this block is
                // missing, the first keeps its value and the second and third stay empty.
                try
                {
                    optional1 = ValueConverter.ToText(row[StringTable.Get(1114839889)]);
                    optional2 = ValueConverter.ToText(row[StringTable.Get(1114839883)]);
                    optional3 = ValueConverter.ToText(row[StringTable.Get(1114839931)]);
                }
                catch
                {
                }
                try
                {
                    optional4 = ValueConverter.ToText(row[StringTable.Get(1114839822)]);
                    optional5 = ValueConverter.ToText(row[StringTable.Get(1114839869)]);
                    optional6 = ValueConverter.ToText(row[StringTable.Get(1114839850)]);
                    optional7 = ValueConverter.ToText(row[StringTable.Get(1114840025)]);
                    optional8 = ValueConverter.ToText(row[StringTable.Get(1114840011)]);
                    optional9 = ValueConverter.ToText(row[StringTable.Get(1114840007)]);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
                localRunner.SetValue(StringTable.Get(1114749281), code);
                localRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114699693));
                localRunner.SetValue(StringTable.Get(1114646133), name);
                localRunner.SetValue(StringTable.Get(1114768472), text1);
                localRunner.SetValue(StringTable.Get(1114768469), text2);
                localRunner.SetValue(StringTable.Get(1114845087), text3);
                localRunner.SetValue(StringTable.Get(1114845070), text5);
                localRunner.SetValue(StringTable.Get(1114835251), text4);
                localRunner.SetValue(StringTable.Get(1114769311), text6);
                localRunner.SetValue(StringTable.Get(1114834565), text7);
                localRunner.SetValue(StringTable.Get(1114769323), text11);
                localRunner.SetValue(StringTable.Get(1114681173), AppSettings.UserName);
                localRunner.SetValue(StringTable.Get(1114844212), text8);
                localRunner.SetValue(StringTable.Get(1114844263), text9);
                localRunner.SetValue(StringTable.Get(1114844165), text10);
                localRunner.SetValue(StringTable.Get(1114833832), text12);
                localRunner.SetValue(StringTable.Get(1114680024), text13);
                localRunner.SetValue(StringTable.Get(1115001671), amount1);
                localRunner.SetValue(StringTable.Get(1115001706), amount2);
                localRunner.SetValue(StringTable.Get(1114911170), text14);
                localRunner.SetValue(StringTable.Get(1114749184), groupCode);
                localRunner.SetValue(StringTable.Get(1114839656), text15);
                localRunner.SetValue(StringTable.Get(1114839554), amount3);
                localRunner.SetValue(StringTable.Get(1114839682), StringTable.Get(1114840992));
                localRunner.SetValue(StringTable.Get(1114839729), StringTable.Get(1114669486));
                localRunner.SetValue(StringTable.Get(1114839714), 0);

                // An empty date text is written as DBNull, so the column receives a null instead
                // of an empty string.
                if (date1.Equals(string.Empty))
                {
                    localRunner.SetValue(StringTable.Get(1114839651), DBNull.Value);
                }
                else
                {
                    localRunner.SetValue(StringTable.Get(1114839651), date1);
                }

                if (date2.Equals(string.Empty))
                {
                    localRunner.SetValue(StringTable.Get(1114839571), DBNull.Value);
                }
                else
                {
                    localRunner.SetValue(StringTable.Get(1114839571), date2);
                }

                // Optional fields get values only when non-empty. Otherwise this insert sets
                // nothing for them.
                if (!string.IsNullOrEmpty(optional2)) localRunner.SetValue(StringTable.Get(1114839883), optional2);
                if (!string.IsNullOrEmpty(optional1)) localRunner.SetValue(StringTable.Get(1114839889), optional1);
                if (!string.IsNullOrEmpty(optional3)) localRunner.SetValue(StringTable.Get(1114839931), optional3);
                if (!string.IsNullOrEmpty(optional4)) localRunner.SetValue(StringTable.Get(1114839822), optional4);
                if (!string.IsNullOrEmpty(optional5)) localRunner.SetValue(StringTable.Get(1114839869), optional5);
                if (!string.IsNullOrEmpty(optional6)) localRunner.SetValue(StringTable.Get(1114839850), optional6);
                if (!string.IsNullOrEmpty(optional7)) localRunner.SetValue(StringTable.Get(1114840025), optional7);
                if (!string.IsNullOrEmpty(optional8)) localRunner.SetValue(StringTable.Get(1114840011), optional8);
                if (!string.IsNullOrEmpty(optional9)) localRunner.SetValue(StringTable.Get(1114840007), optional9);

                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Salesmen share the contact table under their own kind value and carry four decimal fields
    /// besides the texts.
    /// </summary>
    private int ImportSalesmen()
    {
        int result = -1;
        string section = StringTable.Get(1114912565);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115001630), StringTable.Get(1115001809), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));
            string status = string.Format(StringTable.Get(1115001829), processed, total);
            SetStatus(status);

            string code = string.Empty;
            string name = string.Empty;
            string text1 = string.Empty;
            string text2 = string.Empty;
            string text3 = string.Empty;
            string text4 = string.Empty;
            string text5 = string.Empty;
            string text6 = string.Empty;
            string text7 = string.Empty;
            string text8 = string.Empty;
            string text9 = string.Empty;
            string text10 = string.Empty;
            string text11 = string.Empty;
            decimal value1 = 0m;
            decimal value2 = 0m;
            decimal value3 = 0m;
            decimal value4 = 0m;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114646133)]);
                text1 = ValueConverter.ToText(row[StringTable.Get(1114768472)]);
                text2 = ValueConverter.ToText(row[StringTable.Get(1114768469)]);
                text3 = ValueConverter.ToText(row[StringTable.Get(1114845087)]);
                text4 = ValueConverter.ToText(row[StringTable.Get(1114835251)]);
                text5 = ValueConverter.ToText(row[StringTable.Get(1114845070)]);
                text6 = ValueConverter.ToText(row[StringTable.Get(1114769311)]);
                ValueConverter.ToText(row[StringTable.Get(1114834565)]);
                text7 = ValueConverter.ToText(row[StringTable.Get(1114844212)]);
                text8 = ValueConverter.ToText(row[StringTable.Get(1114844263)]);
                text9 = ValueConverter.ToText(row[StringTable.Get(1114844165)]);
                ValueConverter.ToText(row[StringTable.Get(1114769323)]);
                text10 = ValueConverter.ToText(row[StringTable.Get(1114833832)]);
                text11 = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
                value1 = ValueConverter.ToDecimal(row[StringTable.Get(1114911077)]);
                value2 = ValueConverter.ToDecimal(row[StringTable.Get(1115001779)]);
                value3 = ValueConverter.ToDecimal(row[StringTable.Get(1115001766)]);
                value4 = ValueConverter.ToDecimal(row[StringTable.Get(1115000917)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
                localRunner.SetValue(StringTable.Get(1114749281), code);
                localRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114840329));
                localRunner.SetValue(StringTable.Get(1114646133), name);
                localRunner.SetValue(StringTable.Get(1114768472), text1);
                localRunner.SetValue(StringTable.Get(1114768469), text2);
                localRunner.SetValue(StringTable.Get(1114845087), text3);
                localRunner.SetValue(StringTable.Get(1114845070), text5);
                localRunner.SetValue(StringTable.Get(1114835251), text4);
                localRunner.SetValue(StringTable.Get(1114769311), text6);
                localRunner.SetValue(StringTable.Get(1114681173), AppSettings.UserName);
                localRunner.SetValue(StringTable.Get(1114844212), text7);
                localRunner.SetValue(StringTable.Get(1114844263), text8);
                localRunner.SetValue(StringTable.Get(1114844165), text9);
                localRunner.SetValue(StringTable.Get(1114833832), text10);
                localRunner.SetValue(StringTable.Get(1114680024), text11);
                localRunner.SetValue(StringTable.Get(1114911077), value1);
                localRunner.SetValue(StringTable.Get(1115001779), value2);
                localRunner.SetValue(StringTable.Get(1115001766), value3);
                localRunner.SetValue(StringTable.Get(1115000917), value4);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Copies items. For each item whose insert succeeds, it also copies the item's units, prices
    /// and quantity prices, plus its components for one item kind.
    /// </summary>
    private int ImportItems()
    {
        int result = -1;
        string section = StringTable.Get(1115000890);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115000901), StringTable.Get(1115000885), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;

            // In demo mode, the loop stops once appData.GetDefaultRate() exceeds the demo limit.
            // The check runs before every row, including the first. The step still returns 0, so
            // later steps run.
            if (AppState.CurrentMode == AppState.LicenseLevel.Demo && appData.GetDefaultRate() > AppState.DemoItemLimit)
            {
                MessageBox.Show(StringTable.Get(1114883624), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                break;
            }

            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));
            string status = string.Format(StringTable.Get(1115001057), processed, total);
            SetStatus(status);

            string code = string.Empty;
            string name = string.Empty;
            string typeCode = string.Empty;
            string groupCode = string.Empty;
            decimal buyPrice = 0m;
            decimal sellPrice = 0m;
            decimal value1 = 0m;
            string itemKind = string.Empty;
            string text1 = string.Empty;
            string text2 = string.Empty;
            string supplierCode = string.Empty;
            string text3 = string.Empty;
            string warehouseCode = string.Empty;
            string brandCode = string.Empty;
            // Default for this field, replaced when the column read below succeeds.
            string text4 = StringTable.Get(1114674986);
            string text5 = string.Empty;
            // These three settings are looked up again for every row.
            string setting6 = journalWriter.FindIisValue(StringTable.Get(1114688362));
            string setting7 = journalWriter.FindIisValue(StringTable.Get(1114688276));
            string setting8 = journalWriter.FindIisValue(StringTable.Get(1114688304));
            bool saved = false;
            string extra1 = string.Empty;
            string extra2 = string.Empty;
            Image image = null;
            try
            {
                code = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                name = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
                typeCode = ValueConverter.ToText(row[StringTable.Get(1114676363)]);
                itemKind = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
                text1 = ValueConverter.ToText(row[StringTable.Get(1114796805)]);
                text5 = ValueConverter.ToText(row[StringTable.Get(1114903935)]);
                value1 = ValueConverter.ToDecimal(row[StringTable.Get(1114772240)]);
                text4 = ValueConverter.ToText(row[StringTable.Get(1114791129)]);
                ValueConverter.ToBoolean(row[StringTable.Get(1115001022)]);
                text2 = ValueConverter.ToText(row[StringTable.Get(1114663316)]);
                groupCode = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                brandCode = ValueConverter.ToText(row[StringTable.Get(1114663320)]);
                // Name, type and group are trimmed but the code is not, so a code made only of
                // spaces is still inserted.
                name = name.Trim();
                typeCode = typeCode.Trim();
                groupCode = groupCode.Trim();
                buyPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114666534)]);
                ValueConverter.ToDecimal(row[StringTable.Get(1114920108)]);
                sellPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114866471)]);
                warehouseCode = ValueConverter.ToText(row[StringTable.Get(1114769756)]);
                supplierCode = ValueConverter.ToText(row[StringTable.Get(1114735428)]);
                text3 = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
                image = ValueConverter.ToImage(row[StringTable.Get(1114825831)]);

                // An empty warehouse falls back to the office code. Any other code goes through
                // EnsureWarehouse, and the possibly shortened code it returns is what the item
                // stores.
                if (warehouseCode.Trim().Equals(string.Empty))
                {
                    warehouseCode = AppSettings.OfficeCode;
                }
                else
                {
                    warehouseCode = EnsureWarehouse(warehouseCode);
                }

                // Two optional columns. If the first is missing, both stay empty and the row still
                // imports.
                try
                {
                    extra1 = ValueConverter.ToText(row[StringTable.Get(1114773039)]);
                    extra2 = ValueConverter.ToText(row[StringTable.Get(1114773049)]);
                }
                catch
                {
                }
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114665182));
                localRunner.SetValue(StringTable.Get(1114663214), code);
                localRunner.SetValue(StringTable.Get(1114663420), name);
                localRunner.SetValue(StringTable.Get(1114676363), typeCode);
                localRunner.SetValue(StringTable.Get(1114663403), groupCode);
                localRunner.SetValue(StringTable.Get(1114681173), AppSettings.UserName);
                localRunner.SetValue(StringTable.Get(1114687429), itemKind);
                // Brand and supplier are set only when present, leaving those columns unset
                // otherwise.
                if (!brandCode.Trim().Equals(string.Empty))
                {
                    localRunner.SetValue(StringTable.Get(1114663320), brandCode);
                }
                localRunner.SetValue(StringTable.Get(1114796805), text1);
                localRunner.SetValue(StringTable.Get(1114903935), text5);
                localRunner.SetValue(StringTable.Get(1114772240), value1);
                localRunner.SetValue(StringTable.Get(1114791129), text4);
                localRunner.SetValue(StringTable.Get(1114663316), text2);
                localRunner.SetValue(StringTable.Get(1114680024), text3);
                localRunner.SetValue(StringTable.Get(1114791119), StringTable.Get(1114680445));
                if (!supplierCode.Trim().Equals(string.Empty))
                {
                    // EnsureSupplier runs between SetValue calls of this insert and uses its own
                    // QueryRunner, not localRunner.
                    localRunner.SetValue(StringTable.Get(1114735428), EnsureSupplier(supplierCode));
                }
                localRunner.SetValue(StringTable.Get(1114666534), buyPrice);
                localRunner.SetValue(StringTable.Get(1114866471), sellPrice);
                // The stored percentage is computed by appData from the buying and selling prices
                // rather than copied from the source.
                localRunner.SetValue(StringTable.Get(1114920108), appData.CalculatePercentChange(buyPrice, sellPrice));
                localRunner.SetValue(StringTable.Get(1114878667), StringTable.Get(1114675194));
                localRunner.SetValue(StringTable.Get(1114769756), warehouseCode);
                localRunner.SetValue(StringTable.Get(1114920287), itemDefault1);
                localRunner.SetValue(StringTable.Get(1114920269), itemDefault2);
                localRunner.SetValue(StringTable.Get(1114650956), itemDefault3);
                localRunner.SetValue(StringTable.Get(1114920306), itemDefault4);
                localRunner.SetValue(StringTable.Get(1114920289), itemDefault5);
                localRunner.SetValue(StringTable.Get(1114920200), setting6);
                localRunner.SetValue(StringTable.Get(1114920255), setting7);
                localRunner.SetValue(StringTable.Get(1114920231), setting8);
                localRunner.SetValue(StringTable.Get(1114887198), false);
                localRunner.SetValue(StringTable.Get(1114681700), DateTime.Now);
                localRunner.SetValue(StringTable.Get(1114772256), DateTime.Now);
                localRunner.SetValue(StringTable.Get(1114825831), ValueConverter.ToImageBytes(image));
                if (!string.IsNullOrEmpty(extra1))
                {
                    localRunner.SetValue(StringTable.Get(1114773039), extra1);
                }
                if (!string.IsNullOrEmpty(extra2))
                {
                    localRunner.SetValue(StringTable.Get(1114773049), extra2);
                }

                try
                {
                    localRunner.Execute();
                    saved = true;
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, code, ex.Message);
                    saved = false;
                }

                // Details are imported only for items inserted in this run, so an item whose
                // insert was rejected gets none. Their return values are not checked, so a failing
                // detail step does not end the item loop.
                if (saved)
                {
                    ImportItemUnits(code, sourceRunner);
                    ImportItemPrices(code, sourceRunner);
                    ImportItemQuantityPrices(code, sourceRunner);
                    // Components are imported only for items whose kind equals one fixed value.
                    if (itemKind.Equals(StringTable.Get(1114674298)))
                    {
                        ImportItemComponents(code, sourceRunner);
                    }
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Detail counterpart of LoadSourceRows. Both queries are filtered by the item code parameter,
    /// results and error handling are the same, and totalRows is overwritten for every item.
    /// </summary>
    private DataTable LoadItemDetailRows(QueryRunner runner, string itemCode, string countQuery, string dataQuery, string section, ref int result)
    {
        DataTable table = null;

        runner.SetQuery(countQuery);
        runner.AddParameter(StringTable.Get(1114667153), itemCode);
        try
        {
            if (runner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return null;
            }
        }
        catch (Exception ex)
        {
            importLog += FormatLogEntry(section, StringTable.Get(1115002501), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFailed));
            }
            return null;
        }

        if (table.Rows.Count > 0)
        {
            totalRows = Convert.ToDouble(table.Rows[0][StringTable.Get(1114637804)]);
        }

        runner.SetQuery(dataQuery);
        runner.AddParameter(StringTable.Get(1114667153), itemCode);
        try
        {
            table = null;
            if (runner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return null;
            }
        }
        catch (Exception ex)
        {
            importLog += FormatLogEntry(section, StringTable.Get(1115002709), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFinished));
            }
            return null;
        }

        return table;
    }

    /// <summary>
    /// Builds a detail row id by joining the office code, item code, current ticks and count with a
    /// fixed separator. For item A100 and count 2, the parts are the office code, A100, the tick
    /// value and 2, in that order. Rows written in quick succession can share ticks, and the count
    /// keeps them apart.
    /// </summary>
    private string BuildDetailId(string itemCode, int count)
    {
        string separator = StringTable.Get(1114678098);
        return AppSettings.OfficeCode + separator + itemCode + separator + DateTime.Now.Ticks.ToString() + separator + count.ToString();
    }

    /// <summary>
    /// Copies the units of one item. A unit row is inserted only when appData.HasRecords finds its
    /// item. Otherwise a fixed message is logged.
    /// </summary>
    private int ImportItemUnits(string itemCode, QueryRunner runner)
    {
        int result = -1;
        string section = StringTable.Get(1115001242);
        double processed = 0d;

        DataTable table = LoadItemDetailRows(runner, itemCode, StringTable.Get(1115000994), StringTable.Get(1115001216), section, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string unitCode = string.Empty;
            string barcode = string.Empty;
            string kind = string.Empty;
            decimal ratio = 0m;
            decimal price = 0m;
            try
            {
                ValueConverter.ToText(row[StringTable.Get(1114644440)]);
                code = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                barcode = ValueConverter.ToText(row[StringTable.Get(1114663370)]);
                kind = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
                unitCode = unitCode.Trim();
                ratio = ValueConverter.ToDecimal(row[StringTable.Get(1114772204)]);
                price = ValueConverter.ToDecimal(row[StringTable.Get(1114666534)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                if (appData.HasRecords(code))
                {
                    // The item's stored rows are counted before each insert, so the count grows as
                    // inserts succeed (0, 1, 2 for three units) and the ids stay distinct.
                    int count = appData.GetStoredCount(StringTable.Get(1114747711), StringTable.Get(1114663214), code);
                    string detailId = BuildDetailId(code, count);
                    localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114747711));
                    localRunner.SetValue(StringTable.Get(1114644440), detailId);
                    localRunner.SetValue(StringTable.Get(1114663214), code);
                    localRunner.SetValue(StringTable.Get(1114663403), unitCode);
                    localRunner.SetValue(StringTable.Get(1114772204), ratio);
                    if (!barcode.Trim().Equals(string.Empty))
                    {
                        localRunner.SetValue(StringTable.Get(1114663370), barcode);
                    }
                    localRunner.SetValue(StringTable.Get(1114666534), price);
                    localRunner.SetValue(StringTable.Get(1114687429), kind);
                    localRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                    try
                    {
                        localRunner.Execute();
                    }
                    catch (DatabaseException ex)
                    {
                        importLog += FormatLogEntry(section, code, ex.Message);
                    }
                }
                else
                {
                    // This entry uses the section label of ImportItemPrices, not the units label.
                    importLog += FormatLogEntry(StringTable.Get(1115004552), code, StringTable.Get(1115004606));
                }
            }
        }

        result = 0;
        return result;
    }

    /// <summary>
    /// Copies the price levels of one item, with the same existence check and id scheme as
    /// ImportItemUnits.
    /// </summary>
    private int ImportItemPrices(string itemCode, QueryRunner runner)
    {
        int result = -1;
        string section = StringTable.Get(1115004552);
        double processed = 0d;

        DataTable table = LoadItemDetailRows(runner, itemCode, StringTable.Get(1115004762), StringTable.Get(1115004909), section, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string priceLevel = string.Empty;
            string unitCode = string.Empty;
            decimal value1 = 0m;
            decimal sellPrice = 0m;
            decimal value2 = 0m;
            decimal basePrice = 0m;
            try
            {
                ValueConverter.ToText(row[StringTable.Get(1114644440)]);
                code = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                priceLevel = ValueConverter.ToText(row[StringTable.Get(1114771872)]);
                unitCode = unitCode.Trim();
                value1 = ValueConverter.ToDecimal(row[StringTable.Get(1114775133)]);
                sellPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114737381)]);
                value2 = ValueConverter.ToDecimal(row[StringTable.Get(1114775113)]);
                ValueConverter.ToDecimal(row[StringTable.Get(1114785724)]);
                basePrice = ValueConverter.ToDecimal(row[StringTable.Get(1114666534)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                if (appData.HasRecords(code))
                {
                    int count = appData.GetStoredCount(StringTable.Get(1114747687), StringTable.Get(1114663214), code);
                    string detailId = BuildDetailId(code, count);
                    localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114747687));
                    localRunner.SetValue(StringTable.Get(1114644440), detailId);
                    localRunner.SetValue(StringTable.Get(1114663214), code);
                    localRunner.SetValue(StringTable.Get(1114771872), priceLevel);
                    localRunner.SetValue(StringTable.Get(1114775113), value2);
                    localRunner.SetValue(StringTable.Get(1114775133), value1);
                    localRunner.SetValue(StringTable.Get(1114663403), unitCode);
                    localRunner.SetValue(StringTable.Get(1114737381), sellPrice);
                    // The percentage is computed by appData from the base and selling prices, as
                    // for the item itself.
                    localRunner.SetValue(StringTable.Get(1114785724), appData.CalculatePercentChange(basePrice, sellPrice));
                    localRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                    try
                    {
                        localRunner.Execute();
                    }
                    catch (DatabaseException ex)
                    {
                        importLog += FormatLogEntry(section, code, ex.Message);
                    }
                }
                else
                {
                    importLog += FormatLogEntry(section, code, StringTable.Get(1115004606));
                }
            }
        }

        result = 0;
        return result;
    }

    /// <summary>
    /// Copies the quantity-based prices of one item: four decimal values per row, with the same
    /// existence check and id scheme.
    /// </summary>
    private int ImportItemQuantityPrices(string itemCode, QueryRunner runner)
    {
        int result = -1;
        string section = StringTable.Get(1115004410);
        double processed = 0d;

        DataTable table = LoadItemDetailRows(runner, itemCode, StringTable.Get(1115004037), StringTable.Get(1115004399), section, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string text1 = string.Empty;
            decimal quantity = 0m;
            decimal value1 = 0m;
            decimal value2 = 0m;
            decimal value3 = 0m;
            decimal value4 = 0m;
            try
            {
                ValueConverter.ToText(row[StringTable.Get(1114644440)]);
                code = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                text1 = ValueConverter.ToText(row[StringTable.Get(1115003586)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
                value1 = ValueConverter.ToDecimal(row[StringTable.Get(1114867572)]);
                value2 = ValueConverter.ToDecimal(row[StringTable.Get(1114867567)]);
                value3 = ValueConverter.ToDecimal(row[StringTable.Get(1114867482)]);
                value4 = ValueConverter.ToDecimal(row[StringTable.Get(1114867477)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                if (appData.HasRecords(code))
                {
                    int count = appData.GetStoredCount(StringTable.Get(1114747656), StringTable.Get(1114663214), code);
                    string detailId = BuildDetailId(code, count);
                    localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114747656));
                    localRunner.SetValue(StringTable.Get(1114644440), detailId);
                    localRunner.SetValue(StringTable.Get(1114663214), code);
                    localRunner.SetValue(StringTable.Get(1115003586), text1);
                    localRunner.SetValue(StringTable.Get(1114679962), quantity);
                    localRunner.SetValue(StringTable.Get(1114867572), value1);
                    localRunner.SetValue(StringTable.Get(1114867567), value2);
                    localRunner.SetValue(StringTable.Get(1114867482), value3);
                    localRunner.SetValue(StringTable.Get(1114867477), value4);
                    localRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                    try
                    {
                        localRunner.Execute();
                    }
                    catch (DatabaseException ex)
                    {
                        importLog += FormatLogEntry(section, code, ex.Message);
                    }
                }
                else
                {
                    importLog += FormatLogEntry(section, code, StringTable.Get(1115004606));
                }
            }
        }

        result = 0;
        return result;
    }

    /// <summary>
    /// Copies the components of one item. Each row stores the component code, quantity, unit,
    /// price, one more value and a fixed type value.
    /// </summary>
    private int ImportItemComponents(string itemCode, QueryRunner runner)
    {
        int result = -1;
        string section = StringTable.Get(1114773829);
        double processed = 0d;

        DataTable table = LoadItemDetailRows(runner, itemCode, StringTable.Get(1115003633), StringTable.Get(1115003699), section, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string code = string.Empty;
            string componentCode = string.Empty;
            string unitCode = string.Empty;
            decimal quantity = 0m;
            decimal price = 0m;
            decimal value1 = 0m;
            try
            {
                ValueConverter.ToText(row[StringTable.Get(1114644440)]);
                code = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                componentCode = ValueConverter.ToText(row[StringTable.Get(1115002902)]);
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
                price = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
                value1 = ValueConverter.ToDecimal(row[StringTable.Get(1114745477)]);
            }
            catch (Exception ex)
            {
                ReportRowError(section, code, ex.Message);
                return -1;
            }

            if (!code.Equals(string.Empty))
            {
                if (appData.HasRecords(code))
                {
                    int count = appData.GetStoredCount(StringTable.Get(1114747848), StringTable.Get(1114663214), code);
                    string detailId = BuildDetailId(code, count);
                    localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114747848));
                    localRunner.SetValue(StringTable.Get(1114644440), detailId);
                    localRunner.SetValue(StringTable.Get(1114663214), code);
                    localRunner.SetValue(StringTable.Get(1115002902), componentCode);
                    localRunner.SetValue(StringTable.Get(1114679962), quantity);
                    localRunner.SetValue(StringTable.Get(1114663403), unitCode);
                    localRunner.SetValue(StringTable.Get(1114666594), price);
                    localRunner.SetValue(StringTable.Get(1114745477), value1);
                    localRunner.SetValue(StringTable.Get(1114676363), StringTable.Get(1114684731));
                    localRunner.SetValue(StringTable.Get(1114785709), DateTime.Now);
                    try
                    {
                        localRunner.Execute();
                    }
                    catch (DatabaseException ex)
                    {
                        importLog += FormatLogEntry(section, code, ex.Message);
                    }
                }
                else
                {
                    importLog += FormatLogEntry(section, code, StringTable.Get(1115004606));
                }
            }
        }

        result = 0;
        return result;
    }

    /// <summary>
    /// Shared by opening payables and receivables. It queries the source with a cut-off time and
    /// inserts qualifying rows into tableName with documentType, the chosen target account and the
    /// book month.
    /// </summary>
    private int ImportOpeningBalances(string tableName, string documentType, string countQuery, string dataQueryStart, string dataQueryEnd, string section, LookUpEdit target)
    {
        int result = -1;
        sourceRunner = new QueryRunner(sourceConnection);
        DataTable table = null;
        double processed = 0d;

        // The cut-off is now plus one day less a millisecond: at 10:00:00.000 it is 09:59:59.999
        // the next day.
        DateTime cutOff = DateTime.Now.AddDays(1d).AddMilliseconds(-1d);

        sourceRunner.SetQuery(countQuery);
        sourceRunner.AddParameter(StringTable.Get(1115006475), cutOff);
        try
        {
            if (sourceRunner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return result;
            }
        }
        catch (Exception ex)
        {
            importLog += FormatLogEntry(section, StringTable.Get(1115002501), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFailed));
            }
            return result;
        }

        if (table.Rows.Count > 0)
        {
            totalRows = Convert.ToDouble(table.Rows[0][StringTable.Get(1114637804)]);
        }

        // The data query is built from the start text, the cut-off formatted with a fixed pattern,
        // the end text and a fixed suffix. The cut-off is also bound as a parameter.
        string cutOffText = cutOff.ToString(StringTable.Get(1114679620));
        string query = dataQueryStart + cutOffText + dataQueryEnd;
        query += StringTable.Get(1115006265);
        sourceRunner.SetQuery(query);
        sourceRunner.AddParameter(StringTable.Get(1115006475), cutOff);
        try
        {
            table = null;
            if (sourceRunner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return result;
            }
        }
        catch (Exception ex)
        {
            importLog += FormatLogEntry(section, StringTable.Get(1115002709), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFinished));
            }
            return result;
        }

        double total = totalRows;
        // The book date is the first day of the book year and month from settings, and every row
        // of this step gets it.
        DateTime bookDate = new DateTime(AppSettings.BookYear, AppSettings.BookMonth, 1);
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));

            string contactCode = string.Empty;
            string documentNo = string.Empty;
            object documentDate = null;
            object dueDate = null;
            decimal amount = 0m;
            try
            {
                contactCode = ValueConverter.ToText(row[StringTable.Get(1114749281)]);
                documentNo = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
                // The dates are kept as database values, so the DBNull check below can detect a
                // missing document date.
                documentDate = ValueConverter.ToDbValue(row[StringTable.Get(1114679850)]);
                dueDate = ValueConverter.ToDbValue(row[StringTable.Get(1114955595)]);
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114887296)]);
                contactCode = contactCode.Trim();
                documentNo = documentNo.Trim();
            }
            catch (Exception ex)
            {
                // An unreadable row is logged with its contact and document numbers and marshals
                // OnImportFailed. The step returns -1, so RunImport stops.
                importLog += FormatLogEntry(section, contactCode, documentNo, ex.Message);
                if (InvokeRequired)
                {
                    Invoke(new ResetAction(OnImportFailed));
                }
                return result;
            }

            // A row is skipped without a log entry unless it has a contact code, a document
            // number, a document date that is not DBNull and an amount above zero. Amounts of 0 or
            // -50 are skipped.
            if (!contactCode.Equals(string.Empty) && !documentNo.Equals(string.Empty) && documentDate != (object)DBNull.Value && amount > decimal.Zero)
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, tableName);
                localRunner.SetValue(StringTable.Get(1114684745), documentNo);
                localRunner.SetValue(StringTable.Get(1114698741), contactCode);
                localRunner.SetValue(StringTable.Get(1114698511), AppSettings.OfficeCode);
                localRunner.SetValue(StringTable.Get(1114687429), documentType);
                localRunner.SetValue(StringTable.Get(1114679850), documentDate);
                localRunner.SetValue(StringTable.Get(1114955595), dueDate);
                // The account chosen in the target lookup is written into every row of this step.
                localRunner.SetValue(StringTable.Get(1114654508), target.EditValue);
                localRunner.SetValue(StringTable.Get(1114681173), AppSettings.UserName);
                localRunner.SetValue(StringTable.Get(1114680047), 1);
                localRunner.SetValue(StringTable.Get(1114955536), amount);
                localRunner.SetValue(StringTable.Get(1114681700), DateTime.Now);
                localRunner.SetValue(StringTable.Get(1114955520), bookDate);
                localRunner.SetValue(StringTable.Get(1114698696), PermissionChecker.ChildSettings);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, contactCode, documentNo, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Payables: its own table, document type, queries and section label, with the payables lookup
    /// as the target.
    /// </summary>
    private int ImportOpeningPayables()
    {
        return ImportOpeningBalances(StringTable.Get(1114951764), StringTable.Get(1114652624), StringTable.Get(1115002940), StringTable.Get(1115006507), StringTable.Get(1115006781), StringTable.Get(1115006523), lookUpPayablesTarget);
    }

    /// <summary>
    /// Receivables: the same routine with its own table, type, queries and label, and the
    /// receivables lookup as the target.
    /// </summary>
    private int ImportOpeningReceivables()
    {
        return ImportOpeningBalances(StringTable.Get(1114743747), StringTable.Get(1114652618), StringTable.Get(1115006461), StringTable.Get(1115005909), StringTable.Get(1115005150), StringTable.Get(1115005732), lookUpReceivablesTarget);
    }

    /// <summary>
    /// Copies opening stock per item and warehouse. It writes a stock document line for each row,
    /// records the movement through priceCalculator and, for flagged items, copies their serial
    /// rows.
    /// </summary>
    private int ImportOpeningStock()
    {
        int result = -1;
        string section = StringTable.Get(1115008663);
        sourceRunner = new QueryRunner(sourceConnection);
        double processed = 0d;

        // Code and date shared by every line of this opening-stock document.
        string openingCode = GetOpeningCode();
        DateTime openingDate = GetOpeningDate();
        string tableName = StringTable.Get(1114959180);
        stockSequence = 0;

        DataTable table = LoadSourceRows(sourceRunner, StringTable.Get(1115008729), StringTable.Get(1115008645), section, false, ref result);
        if (table == null)
        {
            return result;
        }

        double total = totalRows;
        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));
            string status = string.Format(StringTable.Get(1115008946), processed, total);
            SetStatus(status);

            string itemCode = string.Empty;
            string warehouseCode = string.Empty;
            decimal quantity = 0m;
            string unitCode = string.Empty;
            decimal price = 0m;
            string itemKind = string.Empty;
            string trackFlag = string.Empty;
            try
            {
                itemCode = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                warehouseCode = ValueConverter.ToText(row[StringTable.Get(1114679959)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]);
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                price = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
                itemKind = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
                trackFlag = ValueConverter.ToText(row[StringTable.Get(1114796805)]);
                itemCode = itemCode.Trim();
                warehouseCode = warehouseCode.Trim();
                unitCode = unitCode.Trim();
                itemKind = itemKind.Trim();
            }
            catch (Exception ex)
            {
                ReportRowError(section, itemCode, ex.Message);
                return -1;
            }

            // A row needs an item, a warehouse, an item already present locally and a quantity
            // above zero. Quantities of 0 or -3 are skipped without a log entry.
            if (!itemCode.Equals(string.Empty) && !warehouseCode.Equals(string.Empty) && quantity != decimal.Zero && appData.HasRecords(itemCode) && quantity > decimal.Zero)
            {
                stockSequence++;
                string separator = StringTable.Get(1114678098);
                // The document id joins the opening code, office code, current ticks, a random
                // 20-character code and the line number. The third accepted row's id ends with 3.
                string documentId = GetOpeningCode() + separator + AppSettings.OfficeCode + separator + DateTime.Now.Ticks.ToString() + separator + ValueConverter.RandomCode(20) + separator + stockSequence.ToString();

                localRunner.Begin(QueryRunner.CommandKind.Insert, tableName);
                localRunner.SetValue(StringTable.Get(1114887505), documentId);
                localRunner.SetValue(StringTable.Get(1114698683), stockSequence);
                localRunner.SetValue(StringTable.Get(1114679816), openingCode);
                localRunner.SetValue(StringTable.Get(1114686090), openingDate);
                localRunner.SetValue(StringTable.Get(1114959230), DateTime.Now);
                localRunner.SetValue(StringTable.Get(1114663675), itemCode);
                localRunner.SetValue(StringTable.Get(1114682231), StringTable.Get(1114639127));
                localRunner.SetValue(StringTable.Get(1114749296), warehouseCode);
                localRunner.SetValue(StringTable.Get(1114698715), quantity);
                localRunner.SetValue(StringTable.Get(1114663655), unitCode);
                localRunner.SetValue(StringTable.Get(1114663786), price);
                // The line total is quantity times price, for example 4 × 2.50 = 10.00.
                localRunner.SetValue(StringTable.Get(1114637804), quantity * price);
                localRunner.SetValue(StringTable.Get(1114959212), 1);

                try
                {
                    // Movements are recorded only after the line insert succeeds and inside the
                    // same try. A DatabaseException from priceCalculator or WriteStockDetails is
                    // therefore logged under this item too.
                    localRunner.Execute();
                    decimal unitPrice = price;

                    // Standard posting records two movements and Simple posting records one. Any
                    // other posting mode records none.
                    if (AppSettings.PostingMethod == AppSettings.PostingMode.Standard)
                    {
                        priceCalculator.RecordMovement(itemCode, warehouseCode, unitCode, quantity, decimal.One, itemKind);
                        priceCalculator.RecordMovement(documentId, openingCode, openingDate, stockSourceCode, warehouseCode, itemCode, quantity, unitCode, unitPrice, 0m, 0m, decimal.One);
                    }
                    else if (AppSettings.PostingMethod == AppSettings.PostingMode.Simple)
                    {
                        priceCalculator.RecordMovement(documentId, openingCode, openingDate, stockSourceCode, warehouseCode, itemCode, quantity, unitCode, unitPrice, 0m, 0m);
                    }

                    // Serial rows are copied only when the row's flag column equals a fixed value.
                    if (trackFlag.Equals(StringTable.Get(1114675194)))
                    {
                        WriteStockDetails(openingCode, itemCode, documentId, warehouseCode, StringTable.Get(1114639127), openingDate, unitPrice);
                    }
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, itemCode, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Copies customer balances from a single query, with no count query. Rows with a customer and
    /// a positive amount become opening entries dated at the opening date.
    /// </summary>
    private int ImportCustomerBalances()
    {
        int result = -1;
        string section = StringTable.Get(1115008408);
        sourceRunner = new QueryRunner(sourceConnection);
        DataTable table = null;
        double processed = 0d;
        double total = totalRows;
        int sequence = 0;
        DateTime openingDate = GetOpeningDate();
        DateTime cutOff = DateTime.Now.AddDays(1d).AddMilliseconds(-1d);
        string tableName = StringTable.Get(1114956737);

        sourceRunner.SetQuery(StringTable.Get(1115008069));
        sourceRunner.AddParameter(StringTable.Get(1114955408), cutOff);
        try
        {
            if (sourceRunner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return result;
            }
        }
        catch (Exception ex)
        {
            // A thrown query logs under the data-query key and marshals OnImportFinished rather
            // than OnImportFailed.
            importLog += FormatLogEntry(section, StringTable.Get(1115002709), ex.Message);
            isRunning = false;
            result = 1;
            if (InvokeRequired)
            {
                Invoke(new ResetAction(OnImportFinished));
            }
            return result;
        }

        // The total starts from the previous step's totalRows and is replaced here by the result's
        // row count. With no rows, the loop does not run and the step returns 0.
        if (table.Rows.Count > 0)
        {
            total = table.Rows.Count;
        }

        foreach (DataRow row in table.Rows)
        {
            processed++;
            SetProgress(Convert.ToInt32(ComputePercent(processed, total)));
            string status = string.Format(StringTable.Get(1115008407), processed, total);
            SetStatus(status);

            string customerCode = string.Empty;
            string documentNo = string.Empty;
            decimal amount = 0m;
            try
            {
                sequence++;
                customerCode = ValueConverter.ToText(row[StringTable.Get(1114735476)]);
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114956169)]);
                // A document number is a fixed prefix plus the row sequence. Skipped rows are
                // counted too, so the third row gets the prefix followed by 3 whether or not
                // earlier rows were inserted.
                documentNo = StringTable.Get(1114956266) + sequence.ToString();
            }
            catch (Exception ex)
            {
                ReportRowError(section, customerCode, ex.Message);
                return result;
            }

            if (!customerCode.Equals(string.Empty) && amount > decimal.Zero)
            {
                localRunner.Begin(QueryRunner.CommandKind.Insert, tableName);
                localRunner.SetValue(StringTable.Get(1114698741), customerCode);
                localRunner.SetValue(StringTable.Get(1114698511), AppSettings.OfficeCode);
                localRunner.SetValue(StringTable.Get(1114684745), documentNo);
                localRunner.SetValue(StringTable.Get(1114679850), openingDate);
                localRunner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114956186));
                localRunner.SetValue(StringTable.Get(1114858985), amount);
                try
                {
                    localRunner.Execute();
                }
                catch (DatabaseException ex)
                {
                    importLog += FormatLogEntry(section, customerCode, ex.Message);
                }
            }
        }

        result = 0;
        sourceRunner = null;
        return result;
    }

    /// <summary>
    /// Copies the serial rows of one item in one warehouse from the source through its own
    /// QueryRunner on sourceConnection. Each serial is written into two local tables.
    /// </summary>
    private void WriteStockDetails(string openingCode, string itemCode, string documentId, string warehouseCode, string sourceCode, DateTime date, decimal price)
    {
        QueryRunner runner;
        DataTable table = null;
        runner = new QueryRunner(sourceConnection);
        runner.SetQuery(StringTable.Get(1115007579));
        runner.AddParameter(StringTable.Get(1114667153), itemCode);
        runner.AddParameter(StringTable.Get(1114677498), warehouseCode);
        try
        {
            table = null;
            // A failure result from Fill or a thrown query only skips this item's serials and does
            // not stop the stock step.
            if (runner.Fill(StringTable.Get(1114673156), ref table, true) > 0)
            {
                return;
            }
        }
        catch (Exception ex)
        {
            importLog += FormatLogEntry(StringTable.Get(1115008663), StringTable.Get(1115002501), ex.Message);
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            string serial = ValueConverter.ToText(row[StringTable.Get(1114958470)]);

            // First insert for the serial. If it fails, the failure is logged and the second
            // insert still runs.
            localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114959092));
            localRunner.SetValue(StringTable.Get(1114958470), serial);
            localRunner.SetValue(StringTable.Get(1114663214), itemCode);
            localRunner.SetValue(StringTable.Get(1114785709), date);
            localRunner.SetValue(StringTable.Get(1114749296), warehouseCode);
            localRunner.SetValue(StringTable.Get(1114687429), sourceCode);
            localRunner.SetValue(StringTable.Get(1114684745), openingCode);
            localRunner.SetValue(StringTable.Get(1114644440), documentId);
            localRunner.SetValue(StringTable.Get(1114666594), price);
            localRunner.SetValue(StringTable.Get(1114958517), sourceCode);
            localRunner.SetValue(StringTable.Get(1114958503), documentId);
            try
            {
                localRunner.Execute();
            }
            catch (DatabaseException ex)
            {
                importLog += FormatLogEntry(StringTable.Get(1115007427), itemCode, ex.Message);
            }

            // Second insert for the serial, carrying the same references plus one fixed value.
            localRunner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1115007464));
            localRunner.SetValue(StringTable.Get(1114958470), serial);
            localRunner.SetValue(StringTable.Get(1114687429), sourceCode);
            localRunner.SetValue(StringTable.Get(1114684745), openingCode);
            localRunner.SetValue(StringTable.Get(1114644440), documentId);
            localRunner.SetValue(StringTable.Get(1114663214), itemCode);
            localRunner.SetValue(StringTable.Get(1114749296), warehouseCode);
            localRunner.SetValue(StringTable.Get(1114785709), date);
            localRunner.SetValue(StringTable.Get(1114666594), price);
            localRunner.SetValue(StringTable.Get(1114958517), sourceCode);
            localRunner.SetValue(StringTable.Get(1114958503), documentId);
            localRunner.SetValue(StringTable.Get(1115007391), StringTable.Get(1114674954));
            try
            {
                localRunner.Execute();
            }
            catch (DatabaseException ex)
            {
                importLog += FormatLogEntry(StringTable.Get(1115007427), itemCode, ex.Message);
            }
        }
    }

    /// <summary>
    /// Called from the worker. Off the UI thread, it re-invokes itself through Invoke, which blocks
    /// the worker until the UI thread has set the position and repainted.
    /// </summary>
    private void SetProgress(int value)
    {
        if (progressBar.InvokeRequired)
        {
            ProgressSetter setter = new ProgressSetter(SetProgress);
            Invoke(setter, new object[] { value });
            return;
        }

        progressBar.Position = value;
        Refresh();
    }

    /// <summary>
    /// Uses the same marshalling as SetProgress, applied to the status label.
    /// </summary>
    private void SetStatus(string text)
    {
        if (lblStatus.InvokeRequired)
        {
            TextSetter setter = new TextSetter(SetStatus);
            Invoke(setter, new object[] { text });
            return;
        }

        lblStatus.Text = text;
        Refresh();
    }

    /// <summary>
    /// Runs on the UI thread after a completed or cancelled run. It restores the idle caption,
    /// shows the log button, resets progress and unlocks the inputs.
    /// </summary>
    private void OnImportFinished()
    {
        btnProcess.Enabled = true;
        btnShowLog.Visible = true;
        btnProcess.Text = StringTable.Get(1114660336);
        progressBar.Position = 0;

        SetControlsEnabled(true);

        // The close is wrapped because sourceConnection may already be null. Any exception here is
        // ignored.
        try
        {
            sourceConnection.Close5(true);
            sourceConnection = null;
        }
        catch (Exception)
        {
        }

        // Reloads a cache built on the local connection string after the imports.
        CacheHub cache = new CacheHub(localConnection.BuildConnectionString());
        cache.Reload();

        MessageBox.Show(this, StringTable.Get(1114793044), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// UI-side handling of a failed step. It does the same reset as OnImportFinished and also
    /// clears isRunning, but skips the cache reload and shows an error message instead of the
    /// completion message.
    /// </summary>
    private void OnImportFailed()
    {
        btnProcess.Enabled = true;
        btnShowLog.Visible = true;
        btnProcess.Text = StringTable.Get(1114660336);
        progressBar.Position = 0;

        SetControlsEnabled(true);

        isRunning = false;
        try
        {
            sourceConnection.Close5(true);
            sourceConnection = null;
        }
        catch (Exception)
        {
        }

        MessageBox.Show(this, StringTable.Get(1114920421), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Fixed code that names the opening-stock document and starts each of its ids.
    /// </summary>
    private string GetOpeningCode()
    {
        return StringTable.Get(1114945754);
    }

    /// <summary>
    /// First day of the current period's month from settings. It is the date for opening stock and
    /// customer balances.
    /// </summary>
    private DateTime GetOpeningDate()
    {
        return new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
    }

    /// <summary>
    /// Cuts the warehouse code to at most 5 characters, so "CENTRAL1" becomes "CENTR", then tries
    /// to insert it with a fixed name. Any exception from the insert is ignored, and the shortened
    /// code is returned on every path.
    /// </summary>
    private string EnsureWarehouse(string warehouseCode)
    {
        string code = warehouseCode;
        if (code.Length > 5)
        {
            code = warehouseCode.Substring(0, 5);
        }

        QueryRunner runner = new QueryRunner(localConnection);
        runner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114749263));
        runner.SetValue(StringTable.Get(1114749296), code);
        runner.SetValue(StringTable.Get(1114828820), StringTable.Get(1114828801));
        try
        {
            runner.Execute();
        }
        catch (Exception)
        {
        }

        runner = null;
        return code;
    }

    /// <summary>
    /// Returns the supplier code to store on an item after trying to insert it as a supplier, with
    /// the full original text as its name. Codes longer than 20 characters are cut to their first
    /// 19: a 20-character code is kept, and a 25-character one becomes 19. Insert exceptions are
    /// ignored.
    /// </summary>
    private string EnsureSupplier(string supplierCode)
    {
        string code = supplierCode;
        if (supplierCode.Length > 20)
        {
            code = supplierCode.Substring(0, 19);
        }

        QueryRunner runner = new QueryRunner(localConnection);
        runner.Begin(QueryRunner.CommandKind.Insert, StringTable.Get(1114743022));
        runner.SetValue(StringTable.Get(1114749281), code);
        runner.SetValue(StringTable.Get(1114687429), StringTable.Get(1114698946));
        runner.SetValue(StringTable.Get(1114646133), supplierCode);
        runner.SetValue(StringTable.Get(1114681173), AppSettings.UserName);
        try
        {
            runner.Execute();
        }
        catch (Exception)
        {
        }

        runner = null;
        return code;
    }

    private void btnProcess_Click(object sender, EventArgs e)
    {
        // Start and cancel both go through StartImport, which decides by the button caption.
        StartImport();
    }

    /// <summary>
    /// Closes the connections unless an import is still running
    /// </summary>
    private void ImportForm4_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Closing is refused while the worker runs, so the import must be cancelled first.
        if (isRunning)
        {
            e.Cancel = true;
            return;
        }

        // This throws, and the exception is ignored, when sourceConnection is null, for example
        // before any run or after a handler has already closed it.
        try
        {
            sourceConnection.Close5(true);
            sourceConnection = null;
        }
        catch (Exception)
        {
        }

        // The local connection is closed only when IsOpen reports 1.
        if (localConnection.IsOpen() == 1)
        {
            localConnection.Close5(true);
            localConnection = null;
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btnShowLog_Click(object sender, EventArgs e)
    {
        // Shows everything logged by the latest run, or the fixed message when nothing was logged.
        InfoDialog dialog = new InfoDialog(StringTable.Get(1114918074), importLog);
        dialog.ShowDialog();
    }

    private void btnLoadDatabases_Click(object sender, EventArgs e)
    {
        StartLoadingDatabases();
    }

    private void StartLoadingDatabases()
    {
        // An empty server box is filled with a fixed default before listing, so the worker has a
        // server text to use.
        if (cboServer.Text.Trim().Equals(string.Empty))
        {
            cboServer.Text = StringTable.Get(1114823017);
        }

        loadThread = new Thread(new ThreadStart(LoadDatabaseNames));
        loadThread.Start();
    }

    /// <summary>
    /// Runs on loadThread. A null result shows the error text through a marshalled warning.
    /// Otherwise the names replace databaseNames, and FillDatabaseList copies them into the combo
    /// on the UI thread.
    /// </summary>
    private void LoadDatabaseNames()
    {
        string errorText = string.Empty;
        string user = StringTable.Get(1114999015);
        string password = StringTable.Get(1114998931);
        ArrayList names = DatabaseConnection.ListTableNamesBySchema(cboServer.Text, AppSettings.DatabasePort, user, password, false, StringTable.Get(1114998913), out errorText);

        if (names == null)
        {
            if (InvokeRequired)
            {
                Invoke(new VoidAction(() => ShowWarning(errorText)));
            }
            return;
        }

        // The shared list is replaced in full, so a second load does not append to the first.
        databaseNames.Clear();
        foreach (string name in names)
        {
            databaseNames.Add(name);
        }

        if (InvokeRequired)
        {
            Invoke(new VoidAction(() => FillDatabaseList()));
        }
    }

    private void ShowWarning(string message)
    {
        MessageBox.Show(this, message, StringTable.Get(1114675697), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    /// <summary>
    /// Clears the database combo and refills it from databaseNames on the UI thread.
    /// </summary>
    private void FillDatabaseList()
    {
        cboDatabase.Properties.Items.Clear();
        foreach (string name in databaseNames)
        {
            cboDatabase.Properties.Items.Add(name);
        }
    }

    /// <summary>
    /// Checking payables also checks suppliers, whose import RunImport runs before the balances.
    /// </summary>
    private void chkPayables_CheckedChanged(object sender, EventArgs e)
    {
        if (chkPayables.Checked)
        {
            chkSuppliers.Checked = true;
        }
    }

    /// <summary>
    /// Customer balances rely on the customer import, so checking this box also checks customers.
    /// </summary>
    private void chkCustomerBalances_CheckedChanged(object sender, EventArgs e)
    {
        if (chkCustomerBalances.Checked)
        {
            chkCustomers.Checked = true;
        }
    }

    /// <summary>
    /// Checking receivables also checks customers.
    /// </summary>
    private void chkReceivables_CheckedChanged(object sender, EventArgs e)
    {
        if (chkReceivables.Checked)
        {
            chkCustomers.Checked = true;
        }
    }

    /// <summary>
    /// Checking opening stock also checks items, which each stock row needs to exist locally, and
    /// suppliers.
    /// </summary>
    private void chkStock_CheckedChanged(object sender, EventArgs e)
    {
        if (chkStock.Checked)
        {
            chkSuppliers.Checked = true;
            chkItems.Checked = true;
        }
    }

    /// <summary>
    /// Unchecking items unchecks stock. Together with chkStock, this keeps stock from being checked
    /// while items is unchecked.
    /// </summary>
    private void chkItems_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkItems.Checked)
        {
            chkStock.Checked = false;
        }
    }

    /// <summary>
    /// Unchecking suppliers unchecks payables, the reverse of chkPayables.
    /// </summary>
    private void chkSuppliers_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkSuppliers.Checked)
        {
            chkPayables.Checked = false;
        }
    }

    /// <summary>
    /// Unchecking customers unchecks both customer-based balance options.
    /// </summary>
    private void chkCustomers_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkCustomers.Checked)
        {
            chkReceivables.Checked = false;
            chkCustomerBalances.Checked = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. All eight import check boxes start checked, and each EditValue is set
    /// before its CheckedChanged handler is attached, so the dependency handlers do not fire during
    /// setup. The stock target label and lookup are hidden, and the log button stays hidden until a
    /// run ends.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm4));
        openFileDialog = new OpenFileDialog();
        chkItems = new CheckEdit();
        lblImport = new LabelControl();
        progressBar = new ProgressBarControl();
        lblDescription = new LabelControl();
        lblTitle = new LabelControl();
        chkSuppliers = new CheckEdit();
        chkSalesmen = new CheckEdit();
        chkCustomers = new CheckEdit();
        lblStatus = new LabelControl();
        btnShowLog = new SimpleButton();
        btnClose = new SimpleButton();
        btnProcess = new SimpleButton();
        cboDatabase = new ComboBoxEdit();
        lblDatabase = new LabelControl();
        lblServerColon = new LabelControl();
        lblDatabaseColon = new LabelControl();
        cboServer = new ComboBoxEdit();
        btnLoadDatabases = new SimpleButton();
        lblServer = new LabelControl();
        chkReceivables = new CheckEdit();
        chkPayables = new CheckEdit();
        chkStock = new CheckEdit();
        lblPayablesTarget = new LabelControl();
        lookUpPayablesTarget = new LookUpEdit();
        lblReceivablesTarget = new LabelControl();
        lookUpReceivablesTarget = new LookUpEdit();
        lblStockTarget = new LabelControl();
        lookUpStockTarget = new LookUpEdit();
        lblHint = new LabelControl();
        chkCustomerBalances = new CheckEdit();
        ((System.ComponentModel.ISupportInitialize)chkItems.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)progressBar.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkSuppliers.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkSalesmen.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkCustomers.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cboDatabase.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cboServer.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkReceivables.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkPayables.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkStock.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpPayablesTarget.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpReceivablesTarget.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookUpStockTarget.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkCustomerBalances.Properties).BeginInit();
        SuspendLayout();
        // 
        // chkItems
        // 
        chkItems.EditValue = true;
        chkItems.Location = new Point(106, 127);
        chkItems.Name = StringTable.Get(1114919479);
        chkItems.Properties.Caption = StringTable.Get(1114919461);
        chkItems.Size = new Size(138, 19);
        chkItems.TabIndex = 6;
        chkItems.CheckedChanged += new EventHandler(chkItems_CheckedChanged);
        // 
        // lblImport
        // 
        lblImport.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblImport.AutoSizeMode = LabelAutoSizeMode.None;
        lblImport.Location = new Point(20, 129);
        lblImport.Name = StringTable.Get(1114676699);
        lblImport.Size = new Size(85, 13);
        lblImport.TabIndex = 5;
        lblImport.Text = StringTable.Get(1114919628);
        // 
        // progressBar
        // 
        progressBar.Location = new Point(47, 384);
        progressBar.Name = StringTable.Get(1114851870);
        progressBar.Size = new Size(616, 18);
        progressBar.TabIndex = 10;
        // 
        // lblDescription
        // 
        lblDescription.Appearance.Font = new Font(StringTable.Get(1114677807), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        lblDescription.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        lblDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        lblDescription.AutoSizeMode = LabelAutoSizeMode.None;
        lblDescription.Location = new Point(330, 30);
        lblDescription.Name = StringTable.Get(1114637205);
        lblDescription.Size = new Size(373, 208);
        lblDescription.TabIndex = 1;
        lblDescription.Text = StringTable.Get(1114663959);
        // 
        // lblTitle
        // 
        lblTitle.Appearance.Font = new Font(StringTable.Get(1114677807), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
        lblTitle.AutoSizeMode = LabelAutoSizeMode.None;
        lblTitle.Location = new Point(12, 5);
        lblTitle.Name = StringTable.Get(1114684504);
        lblTitle.Size = new Size(451, 19);
        lblTitle.TabIndex = 0;
        lblTitle.Text = StringTable.Get(1115007361);
        // 
        // chkSuppliers
        // 
        chkSuppliers.EditValue = true;
        chkSuppliers.Location = new Point(106, 152);
        chkSuppliers.Name = StringTable.Get(1114919566);
        chkSuppliers.Properties.Caption = StringTable.Get(1114919611);
        chkSuppliers.Size = new Size(138, 19);
        chkSuppliers.TabIndex = 7;
        chkSuppliers.CheckedChanged += new EventHandler(chkSuppliers_CheckedChanged);
        // 
        // chkSalesmen
        // 
        chkSalesmen.EditValue = true;
        chkSalesmen.Location = new Point(106, 204);
        chkSalesmen.Name = StringTable.Get(1114919590);
        chkSalesmen.Properties.Caption = StringTable.Get(1114919765);
        chkSalesmen.Size = new Size(138, 19);
        chkSalesmen.TabIndex = 9;
        // 
        // chkCustomers
        // 
        chkCustomers.EditValue = true;
        chkCustomers.Location = new Point(106, 179);
        chkCustomers.Name = StringTable.Get(1114919805);
        chkCustomers.Properties.Caption = StringTable.Get(1114919786);
        chkCustomers.Size = new Size(138, 19);
        chkCustomers.TabIndex = 8;
        chkCustomers.CheckedChanged += new EventHandler(chkCustomers_CheckedChanged);
        // 
        // lblStatus
        // 
        lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lblStatus.AutoSizeMode = LabelAutoSizeMode.None;
        lblStatus.Location = new Point(47, 365);
        lblStatus.Name = StringTable.Get(1114919702);
        lblStatus.Size = new Size(616, 13);
        lblStatus.TabIndex = 14;
        lblStatus.Text = StringTable.Get(1114678098);
        // 
        // btnShowLog
        // 
        btnShowLog.Image = (Image)resources.GetObject(StringTable.Get(1114795151));
        btnShowLog.Location = new Point(470, 469);
        btnShowLog.Name = StringTable.Get(1114795187);
        btnShowLog.Size = new Size(127, 30);
        btnShowLog.TabIndex = 12;
        btnShowLog.Text = StringTable.Get(1114795169);
        btnShowLog.Visible = false;
        btnShowLog.Click += new EventHandler(btnShowLog_Click);
        // 
        // btnClose
        // 
        btnClose.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
        btnClose.Location = new Point(603, 469);
        btnClose.Name = StringTable.Get(1114686969);
        btnClose.Size = new Size(84, 30);
        btnClose.TabIndex = 13;
        btnClose.Text = StringTable.Get(1114686952);
        btnClose.Click += new EventHandler(btnClose_Click);
        // 
        // btnProcess
        // 
        btnProcess.Appearance.Font = new Font(StringTable.Get(1114677807), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        btnProcess.Appearance.Options.UseFont = true;
        btnProcess.Image = (Image)resources.GetObject(StringTable.Get(1114663999));
        btnProcess.Location = new Point(317, 417);
        btnProcess.Name = StringTable.Get(1114642899);
        btnProcess.Size = new Size(95, 32);
        btnProcess.TabIndex = 11;
        btnProcess.Text = StringTable.Get(1114660336);
        btnProcess.Click += new EventHandler(btnProcess_Click);
        // 
        // cboDatabase
        // 
        cboDatabase.Location = new Point(108, 90);
        cboDatabase.Name = StringTable.Get(1114898834);
        cboDatabase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cboDatabase.Size = new Size(149, 20);
        cboDatabase.TabIndex = 22;
        // 
        // lblDatabase
        // 
        lblDatabase.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblDatabase.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        lblDatabase.AutoSizeMode = LabelAutoSizeMode.None;
        lblDatabase.Location = new Point(2, 90);
        lblDatabase.Name = StringTable.Get(1114776656);
        lblDatabase.Size = new Size(77, 20);
        lblDatabase.TabIndex = 20;
        lblDatabase.Text = StringTable.Get(1115010650);
        // 
        // lblServerColon
        // 
        lblServerColon.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lblServerColon.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        lblServerColon.AutoSizeMode = LabelAutoSizeMode.None;
        lblServerColon.Location = new Point(85, 64);
        lblServerColon.Name = StringTable.Get(1114778928);
        lblServerColon.Size = new Size(17, 20);
        lblServerColon.TabIndex = 17;
        lblServerColon.Text = StringTable.Get(1114673765);
        // 
        // lblDatabaseColon
        // 
        lblDatabaseColon.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lblDatabaseColon.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        lblDatabaseColon.AutoSizeMode = LabelAutoSizeMode.None;
        lblDatabaseColon.Location = new Point(85, 90);
        lblDatabaseColon.Name = StringTable.Get(1114777471);
        lblDatabaseColon.Size = new Size(17, 20);
        lblDatabaseColon.TabIndex = 21;
        lblDatabaseColon.Text = StringTable.Get(1114673765);
        // 
        // cboServer
        // 
        cboServer.Location = new Point(108, 64);
        cboServer.Name = StringTable.Get(1115010633);
        cboServer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cboServer.Size = new Size(149, 20);
        cboServer.TabIndex = 18;
        // 
        // btnLoadDatabases
        // 
        btnLoadDatabases.ImageLocation = ImageLocation.MiddleCenter;
        btnLoadDatabases.Location = new Point(263, 61);
        btnLoadDatabases.Name = StringTable.Get(1114826584);
        btnLoadDatabases.Size = new Size(47, 23);
        btnLoadDatabases.TabIndex = 19;
        btnLoadDatabases.Text = StringTable.Get(1115010631);
        btnLoadDatabases.Click += new EventHandler(btnLoadDatabases_Click);
        // 
        // lblServer
        // 
        lblServer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblServer.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        lblServer.AutoSizeMode = LabelAutoSizeMode.None;
        lblServer.Location = new Point(-71, 64);
        lblServer.Name = StringTable.Get(1114686650);
        lblServer.Size = new Size(150, 20);
        lblServer.TabIndex = 16;
        lblServer.Text = StringTable.Get(1114672424);
        // 
        // chkReceivables
        // 
        chkReceivables.EditValue = true;
        chkReceivables.Location = new Point(35, 271);
        chkReceivables.Name = StringTable.Get(1115010676);
        chkReceivables.Properties.Caption = StringTable.Get(1115010663);
        chkReceivables.Size = new Size(138, 19);
        chkReceivables.TabIndex = 24;
        chkReceivables.CheckedChanged += new EventHandler(chkReceivables_CheckedChanged);
        // 
        // chkPayables
        // 
        chkPayables.EditValue = true;
        chkPayables.Location = new Point(35, 246);
        chkPayables.Name = StringTable.Get(1115010565);
        chkPayables.Properties.Caption = StringTable.Get(1115010615);
        chkPayables.Size = new Size(138, 19);
        chkPayables.TabIndex = 23;
        chkPayables.CheckedChanged += new EventHandler(chkPayables_CheckedChanged);
        // 
        // chkStock
        // 
        chkStock.EditValue = true;
        chkStock.Location = new Point(35, 296);
        chkStock.Name = StringTable.Get(1115010772);
        chkStock.Properties.Caption = StringTable.Get(1115010756);
        chkStock.Size = new Size(138, 19);
        chkStock.TabIndex = 25;
        chkStock.CheckedChanged += new EventHandler(chkStock_CheckedChanged);
        // 
        // lblPayablesTarget
        // 
        lblPayablesTarget.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblPayablesTarget.AutoSizeMode = LabelAutoSizeMode.None;
        lblPayablesTarget.Location = new Point(187, 248);
        lblPayablesTarget.Name = StringTable.Get(1114676483);
        lblPayablesTarget.Size = new Size(85, 13);
        lblPayablesTarget.TabIndex = 26;
        lblPayablesTarget.Text = StringTable.Get(1115010799);
        // 
        // lookUpPayablesTarget
        // 
        lookUpPayablesTarget.Location = new Point(278, 245);
        lookUpPayablesTarget.Name = StringTable.Get(1114686837);
        lookUpPayablesTarget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        lookUpPayablesTarget.Properties.NullText = string.Empty;
        lookUpPayablesTarget.Size = new Size(156, 20);
        lookUpPayablesTarget.TabIndex = 27;
        // 
        // lblReceivablesTarget
        // 
        lblReceivablesTarget.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblReceivablesTarget.AutoSizeMode = LabelAutoSizeMode.None;
        lblReceivablesTarget.Location = new Point(187, 273);
        lblReceivablesTarget.Name = StringTable.Get(1114685316);
        lblReceivablesTarget.Size = new Size(85, 13);
        lblReceivablesTarget.TabIndex = 28;
        lblReceivablesTarget.Text = StringTable.Get(1115010707);
        // 
        // lookUpReceivablesTarget
        // 
        lookUpReceivablesTarget.Location = new Point(278, 270);
        lookUpReceivablesTarget.Name = StringTable.Get(1115010744);
        lookUpReceivablesTarget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        lookUpReceivablesTarget.Properties.NullText = string.Empty;
        lookUpReceivablesTarget.Size = new Size(156, 20);
        lookUpReceivablesTarget.TabIndex = 29;
        // 
        // lblStockTarget
        // 
        lblStockTarget.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblStockTarget.AutoSizeMode = LabelAutoSizeMode.None;
        lblStockTarget.Location = new Point(187, 298);
        lblStockTarget.Name = StringTable.Get(1114685431);
        lblStockTarget.Size = new Size(85, 13);
        lblStockTarget.TabIndex = 30;
        lblStockTarget.Text = StringTable.Get(1114644676);
        lblStockTarget.Visible = false;
        // 
        // lookUpStockTarget
        // 
        lookUpStockTarget.Location = new Point(278, 295);
        lookUpStockTarget.Name = StringTable.Get(1115010729);
        lookUpStockTarget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        lookUpStockTarget.Properties.NullText = string.Empty;
        lookUpStockTarget.Size = new Size(156, 20);
        lookUpStockTarget.TabIndex = 31;
        lookUpStockTarget.Visible = false;
        // 
        // lblHint
        // 
        lblHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
        lblHint.AutoSizeMode = LabelAutoSizeMode.None;
        lblHint.Location = new Point(37, 30);
        lblHint.Name = StringTable.Get(1114757481);
        lblHint.Size = new Size(220, 29);
        lblHint.TabIndex = 32;
        lblHint.Text = StringTable.Get(1115010906);
        // 
        // chkCustomerBalances
        // 
        chkCustomerBalances.EditValue = true;
        chkCustomerBalances.Location = new Point(35, 321);
        chkCustomerBalances.Name = StringTable.Get(1115010932);
        chkCustomerBalances.Properties.Caption = StringTable.Get(1115010917);
        chkCustomerBalances.Size = new Size(138, 19);
        chkCustomerBalances.TabIndex = 33;
        chkCustomerBalances.CheckedChanged += new EventHandler(chkCustomerBalances_CheckedChanged);
        // 
        // ImportForm4
        // 
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(715, 511);
        Controls.Add(chkCustomerBalances);
        Controls.Add(lblHint);
        Controls.Add(lblStockTarget);
        Controls.Add(lookUpStockTarget);
        Controls.Add(lblReceivablesTarget);
        Controls.Add(lookUpReceivablesTarget);
        Controls.Add(lblPayablesTarget);
        Controls.Add(lookUpPayablesTarget);
        Controls.Add(chkStock);
        Controls.Add(chkReceivables);
        Controls.Add(chkPayables);
        Controls.Add(cboDatabase);
        Controls.Add(lblDatabase);
        Controls.Add(lblServerColon);
        Controls.Add(lblDatabaseColon);
        Controls.Add(cboServer);
        Controls.Add(btnLoadDatabases);
        Controls.Add(lblServer);
        Controls.Add(lblStatus);
        Controls.Add(chkSalesmen);
        Controls.Add(chkCustomers);
        Controls.Add(chkSuppliers);
        Controls.Add(lblDescription);
        Controls.Add(lblTitle);
        Controls.Add(btnShowLog);
        Controls.Add(btnClose);
        Controls.Add(progressBar);
        Controls.Add(btnProcess);
        Controls.Add(lblImport);
        Controls.Add(chkItems);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject(StringTable.Get(1114676726));
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1115010817);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(1115010870);
        FormClosing += new FormClosingEventHandler(ImportForm4_FormClosing);
        ((System.ComponentModel.ISupportInitialize)chkItems.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)progressBar.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkSuppliers.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkSalesmen.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkCustomers.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cboDatabase.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cboServer.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkReceivables.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkPayables.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkStock.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpPayablesTarget.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpReceivablesTarget.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookUpStockTarget.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkCustomerBalances.Properties).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Delegate for the lambdas that LoadDatabaseNames marshals to the UI thread.
    /// </summary>
    private delegate void VoidAction();
    /// <summary>
    /// Lets SetStatus re-invoke itself on the UI thread.
    /// </summary>
    private delegate void TextSetter(string text);
    /// <summary>
    /// Lets SetProgress re-invoke itself on the UI thread.
    /// </summary>
    private delegate void ProgressSetter(int value);
    /// <summary>
    /// Used to marshal OnImportFinished and OnImportFailed from the worker to the UI thread.
    /// </summary>
    private delegate void ResetAction();
}
