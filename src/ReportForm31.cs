/*
 * Builds the data for a salesman- and date-filtered report and passes it to a report list, which
 * can show the report in a report window, print it or preview it. On load, SetDefaultValues sets
 * the date editors to the current month, links the two salesman lookups and configures the list
 * from application settings. When the user acts on a report in the list, its handler first checks
 * the chosen dates against the month range derived from the start date. LoadReportData then
 * rebuilds _dsReport with a sales table, for one report name only, and a header table. The date
 * fields are shared state that several methods overwrite, so each load reads them again from the
 * editors.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Data.SQLite;

public sealed partial class ReportForm31 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Shared between LoadReportData, which clears and refills it, and the report-window calls,
    /// which receive the whole data set; its tables are replaced on every report action.
    /// </summary>
    DataSet _dsReport = new System.Data.DataSet(StringTable.GetString(1114684547));
    QueryRunner _queryRunner;
    AppDataService _dataService;
    PermissionChecker _permissionChecker;
    ControlBinder _controlBinder;
    /// <summary>
    /// _dateStart and _dateFinish hold the user's chosen range, and _periodStart and _periodFinish
    /// hold the month range for the start date; SetPeriod, IsPeriodValid and LoadReportData all
    /// overwrite them, so their values depend on which method ran last.
    /// </summary>
    DateTime _dateStart;
    DateTime _dateFinish;
    DateTime _periodStart;
    DateTime _periodFinish;
    UserSettings _userSettings = new UserSettings();
    /// <summary>
    /// Set in the constructor and handed to the report list as its owner in SetDefaultValues.
    /// </summary>
    string _reportKind = string.Empty;
    public ReportForm31()
    {
        InitializeComponent();
        _queryRunner = new QueryRunner(ConfigValues.Session);
        _dataService = new AppDataService(ConfigValues.Session);
        _permissionChecker = new PermissionChecker();
        _controlBinder = new ControlBinder();
        _reportKind = StringTable.GetString(1115137211);
        _userSettings.Load();
    }

    /// <summary>
    /// Runs from Form_Load and sets the range to the whole current month. For any day in a month,
    /// start becomes the 1st at midnight; finish becomes the last day at 23:59:59.999, because
    /// adding one month to the 1st and subtracting a millisecond lands just before the next month.
    /// </summary>
    void SetDefaultValues()
    {
        _dateStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        _dateFinish = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        _dateFinish = _dateFinish.AddMonths(1).AddMilliseconds(-1D);
        // Setting the start editor raises its EditValueChanged handler, which calls SetPeriod and
        // fills the period label.
        dateEditStart.EditValue = _dateStart;
        dateEditFinish.EditValue = _dateFinish;
        _dataService.SetupLookUpPair(lookUpEditSalesFrom, lookUpEditSalesTo, StringTable.GetString(1114698946));
        string databasePath = AppSettings.GetReportDatabasePath();
        string selectedFolder = global::System.Windows.Forms.Application.StartupPath + StringTable.GetString(1115054226);
        reportList.SetDatabasePath(databasePath);
        reportList.SetOwner(_reportKind);
        reportList.SetSelectedFolder(selectedFolder);
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetSeparator(AppSettings.ReportSeparator);
        // Items load with editing enabled. Either of the two checks below can then turn off both
        // editing and actions on its own.
        reportList.ReloadItems();
        if (AppSettings.CanEditReports == false)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Restricted)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }
        reportList.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
        reportList.MaximumSize = new global::System.Drawing.Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
        reportList.MinimumSize = new global::System.Drawing.Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);
        // The filter box is eight pixels taller than the list, so their bottoms line up: the box
        // starts at y 13 and the list at y 21.
        groupBoxFilter.Height = reportList.Height + 8;
    }
    //========================
    void SetPeriod()
    {
        // Reads the start editor, gets the month range that contains that date from the settings
        // cache and shows the range in the period label; IsPeriodValid quotes this label in its
        // warning.
        _dateStart = dateEditStart.DateTime;
        AppSettingsCache.GetMonthRange(_dateStart, out _periodStart, out _periodFinish);
        lblPeriod.Text = StringTable.GetString(1114684883) + _periodStart.ToString(StringTable.GetString(1114684926)) + StringTable.GetString(1114684911) + _periodFinish.ToString(StringTable.GetString(1114684926));
    }

    private bool IsPeriodValid()
    {
        DateTime startDate;
        DateTime finishDate;
        bool isValid = false;
        startDate = dateEditStart.DateTime;
        finishDate = dateEditFinish.DateTime;
        _dateStart = dateEditStart.DateTime;
        _dateFinish = dateEditFinish.DateTime;
        SetPeriod();
        // Convert Time into 23:59:59 
        _dateFinish = _dateFinish.AddDays(1.0).AddMilliseconds(-1.0);
        // The range passes only when both dates are on or after the period start and the finish is
        // on or before the period end; the start is not checked against the period end on its own.
        // For a period from the 1st to the 31st, a start of the 5th and a finish of the 20th pass,
        // while a finish on the next month's 2nd shows a warning.
        if (_periodStart <= startDate && _periodStart <= finishDate && finishDate <= _periodFinish)
        {
            isValid = true;
        }
        else
        {
            MessageBox.Show(StringTable.GetString(1114684827) + lblPeriod.Text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            isValid = false;
        }
        return isValid;
    }

    /// <summary>
    /// Builds the salesman-range condition, or returns an empty string when either editor's text is
    /// blank.
    /// </summary>
    private string GetSalesFilter()
    {
        // The same condition text is inserted into every part of the sales query, so one blank
        // editor removes the salesman condition everywhere; LoadSalesData still supplies both
        // salesman parameters.
        string filter = string.Empty;
        if (!lookUpEditSalesFrom.Text.Trim().Equals(string.Empty) && !lookUpEditSalesTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.GetString(1115128306);
        }
        return filter;
    }

    void LoadReportData(string reportName)
    {
        _dateStart = dateEditStart.DateTime;
        // The finish is cut to its date and moved to 23:59:59.999, so records from later that day
        // fall inside the range.
        _dateFinish = dateEditFinish.DateTime.Date.AddDays(1.0).AddMilliseconds(-1.0);
        // Tables from the previous run are removed first, so the data set never mixes results from
        // two report actions.
        _dsReport.Tables.Clear();

        // Only this report name gets the sales table; every report gets the header table.
        if (reportName == StringTable.GetString(1115141741))
        {
            LoadSalesData();
        }
        LoadReportHeader();
    }

    private void LoadSalesData()
    {
        string query = string.Empty;
        DataTable salesTable;
        // The document type names are looked up and joined into the query text, while dates and
        // salesmen are passed as parameters.
        string firstTypeName = DocumentTypes.GetName(StringTable.GetString(1114677674));
        string secondTypeName = DocumentTypes.GetName(StringTable.GetString(1114679390));

        query = StringTable.GetString(1115137187);
        query += StringTable.GetString(1115137493);
        query = query + StringTable.GetString(1115137450) + GetSalesFilter() + StringTable.GetString(1115136658) + firstTypeName + StringTable.GetString(1115088555) + GetSalesFilter() + StringTable.GetString(1115137007) + secondTypeName + StringTable.GetString(1115088555) + GetSalesFilter() + StringTable.GetString(1115136207) + DocumentTypes.GetName(StringTable.GetString(1114677667)) + StringTable.GetString(1115088555) + GetSalesFilter() + StringTable.GetString(1115136475) + GetSalesFilter() + StringTable.GetString(1115139811) + GetSalesFilter();
        query = query + StringTable.GetString(1115140007) + firstTypeName + StringTable.GetString(1115088555) + GetSalesFilter() + StringTable.GetString(1115139404) + secondTypeName + StringTable.GetString(1115088555) + GetSalesFilter() + StringTable.GetString(1115138630) + DocumentTypes.GetName(StringTable.GetString(1114677667)) + StringTable.GetString(1115088555) + GetSalesFilter() + StringTable.GetString(1115138898) + GetSalesFilter() + StringTable.GetString(1115138064) + GetSalesFilter();
        query += StringTable.GetString(1115138505);

        _queryRunner.SetQuery(query);

        // Binds the period start, the chosen start under two names, the end-of-day finish and the
        // raw values of both salesman lookups.
        _queryRunner.AddParameter(StringTable.GetString(1114682860), _periodStart);
        _queryRunner.AddParameter(StringTable.GetString(1114683861), _dateStart);
        _queryRunner.AddParameter(StringTable.GetString(1114682761), _dateStart);
        _queryRunner.AddParameter(StringTable.GetString(1114682758), _dateFinish);
        _queryRunner.AddParameter(StringTable.GetString(1115087926), lookUpEditSalesFrom.EditValue);
        _queryRunner.AddParameter(StringTable.GetString(1115087908), lookUpEditSalesTo.EditValue);

        salesTable = null;
        // A positive result from Execute ends the method early, so the data set then holds only
        // the header table that LoadReportData adds next.
        if (_queryRunner.Execute(StringTable.GetString(1114982340), ref salesTable, true) > 0)
        {
            return;
        }

        // Adds a computed net column to the fetched rows: for example, gross 100 minus deduction
        // 15 plus addition 5 gives 90.
        salesTable.Columns.Add(StringTable.GetString(1115141702), typeof(decimal));

        foreach (DataRow row in salesTable.Rows)
        {
            decimal grossAmount = ValueConverter.ToDecimal(row[StringTable.GetString(1115141746)]);
            decimal deductionAmount = ValueConverter.ToDecimal(row[StringTable.GetString(1114680009)]);
            decimal additionAmount = ValueConverter.ToDecimal(row[StringTable.GetString(1114680005)]);
            decimal netAmount = grossAmount - deductionAmount + additionAmount;

            row[StringTable.GetString(1115141702)] = netAmount;
        }

        _dsReport.Tables.Add(salesTable);
    }

    private void LoadReportHeader()
    {
        DataTable headerTable = null;

        EntryTable entries = new EntryTable();
        // Uses the _dateStart and _dateFinish that LoadReportData set just before calling this
        // method.
        string periodText = StringTable.GetString(1114687390) + _dateStart.ToString(StringTable.GetString(1114852590)) + StringTable.GetString(1114680792) + _dateFinish.ToString(StringTable.GetString(1114852590));

        // Company name and address come from the custom settings or from cached values. The custom
        // branch fills three address fields and the cached branch fills four.
        if (AppSettings.UseCustomCompanyName)
        {
            entries.UpdateField(StringTable.GetString(1114687375), AppSettings.CustomCompanyName);
        }
        else
        {
            entries.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }
        if (AppSettings.UseCustomAddress)
        {
            entries.UpdateField(StringTable.GetString(1114687395), AppSettings.CustomAddress1);
            entries.UpdateField(StringTable.GetString(1114686545), AppSettings.CustomAddress2);
            entries.UpdateField(StringTable.GetString(1114686543), AppSettings.CustomAddress3);
        }
        else
        {
            entries.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            entries.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            entries.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            entries.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
        }
        // These two fields and the period text are written in both branches.
        entries.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        entries.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        entries.UpdateField(StringTable.GetString(1114686718), periodText);
        headerTable = entries.GetTable();

        _dsReport.Tables.Add(headerTable);
    }

    private void Form_Load(object sender, EventArgs e)
    {
        SetDefaultValues();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        base.Close();
    }

    private void btnSearchFrom_Click(object sender, EventArgs e)
    {
        // After the lookup is bound, the chosen salesman is copied into the upper bound, so a
        // single pick gives a one-salesman range.
        _controlBinder.BindEditByKey(lookUpEditSalesFrom, StringTable.GetString(1114698946));
        lookUpEditSalesTo.EditValue = lookUpEditSalesFrom.EditValue;
    }

    private void lookUpEditSalesFrom_EditValueChanged(object sender, EventArgs e)
    {
        // Any change to the lower bound resets the upper bound to match it, so to widen the range
        // the upper bound must be set afterwards.
        lookUpEditSalesTo.EditValue = lookUpEditSalesFrom.EditValue;
    }

    private void btnSearchTo_Click(object sender, EventArgs e)
    {
        // Only the upper bound is rebound; the lower bound is left as it was.
        _controlBinder.BindEditByKey(lookUpEditSalesTo, StringTable.GetString(1114698946));
    }

    private void dateEditStart_EditValueChanged(object sender, EventArgs e)
    {
        SetPeriod();
    }

    private void reportList_Edited(object sender, EventArgs e)
    {
        // Each report action checks the dates, rebuilds the data for the selected report, and then
        // passes the report's path and the data to a different call: this one to the report
        // window, Opened to printing and Chosen to the preview.
        if (!IsPeriodValid())
        {
            return;
        }
        string reportPath = reportList.GetFullSelectedPath();
        LoadReportData(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, _dsReport);
    }

    private void reportList_Opened(object sender, EventArgs e)
    {
        if (!IsPeriodValid())
        {
            return;
        }
        string reportPath = reportList.GetFullSelectedPath();
        LoadReportData(reportList.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, _dsReport);
    }

    private void reportList_Chosen(object sender, EventArgs e)
    {
        if (!IsPeriodValid())
        {
            return;
        }
        string reportPath = reportList.GetFullSelectedPath();
        LoadReportData(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, _dsReport);
    }

    private void reportList_Cancelled(object sender, EventArgs e)
    {
        // Cancelling in the report list closes the whole form.
        base.Close();
    }
}
