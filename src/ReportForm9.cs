/*
 * Collects report filters (a date range, from/to codes, from/to groups, a category and a branch)
 * and fills a shared DataSet for whichever report the user picks in reportSelector. On Load,
 * InitializeFilters sets defaults and configures the selector. Each selector event then runs
 * LoadReportData: ReadDates copies the editors into dateFrom/dateTo, one of two query strings is
 * built from BuildFilterCondition, LoadData runs it with every filter bound as a parameter, and
 * AddHeaderTable appends a header row. ControlBinder then shows, prints or previews the selected
 * report file against reportData, which is cleared and rebuilt on every call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ReportForm9 : DevExpress.XtraEditors.XtraForm {
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    private DateTime dateFrom;
    private DateTime dateTo;
    private PriceCalculator3 priceCalculator;
    /// <summary>
    /// Holds the query result table and the header table for one report run; the same instance is
    /// reused and passed to ControlBinder each time.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));
    private UserSettings userSettings = new UserSettings(

        );
    private string ownerName = String.Empty;
    private string documentTable = DocumentTypes.GetCode(StringTable.ains(1114680917));

    /// <summary>
    /// InitializeComponent must run first so the designer controls exist; the services all share
    /// ConfigValues.Session.
    /// </summary>
    public ReportForm9() {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        ownerName = StringTable.ains(1115036612);
        userSettings.Read();
    }

    /// <summary>
    /// Runs from Load rather than the constructor, so its selector settings replace the empty path,
    /// owner and folder set in InitializeComponent.
    /// </summary>
    private void InitializeFilters() {
        // Defaults to the whole current month: for a 31-day month, dateFrom is day 1 at
        // 00:00:00.000 and dateTo is day 31 at 23:59:59.999, the first of next month minus one
        // millisecond.
        dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);
        startDateEdit.EditValue = dateFrom;
        endDateEdit.EditValue = dateTo;
        dataService.SetupLookUpPair(groupFromLookUp, groupToLookUp, StringTable.ains(1114698946));

        dataService.FillAndSetEnabled(categoryComboBox, true);
        permissionChecker.FillAllowedItems(branchComboBox);

        string filter = AppSettings.GetReportDatabasePath();
        string licfolder = Application.StartupPath + StringTable.ains(1115033603);
        reportSelector.SetDatabasePath(filter);
        reportSelector.SetOwner(ownerName);
        reportSelector.SetSelectedFolder(licfolder);
        // Edit and actions are switched on here and may be switched off just below; the disabling
        // checks must stay after these calls to take effect.
        reportSelector.SetEditEnabled(true);
        reportSelector.SetActionsEnabled(true);
        reportSelector.SetSeparator(AppSettings.ReportFileSuffix);
        reportSelector.ReloadItems();

        // Either a setting that forbids list editing or demo mode turns both off; nothing turns
        // them back on.
        if (!AppSettings.AllowReportListEdit) {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo) {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        reportSelector.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        reportSelector.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportSelector.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // Ties the filter group's height to the selector's current height plus 8 pixels, so the
        // two panels line up after the size limits are applied.
        filterGroupBox.Height = reportSelector.Height + 8;
    }

    /// <summary>
    /// The fields hold the Load defaults until this runs, so it must precede LoadData for user
    /// edits to reach the query parameters.
    /// </summary>
    private void ReadDates() {
        dateFrom = startDateEdit.DateTime;
        dateTo = endDateEdit.DateTime;
    }

    /// <summary>
    /// Both queries share the document table, the middle fragment and the filter condition; they
    /// differ only in the leading and trailing fragments.
    /// </summary>
    private string BuildFirstQuery() {
        return (StringTable.ains(1115036658) + documentTable + StringTable.ains(1115088555)) + BuildFilterCondition() + StringTable.ains(1115035932);
    }

    private string BuildSecondQuery() {
        return (StringTable.ains(1115035966) + documentTable + StringTable.ains(1115088555)) + BuildFilterCondition() + StringTable.ains(1115039591);
    }

    /// <summary>
    /// Adds one fragment per filled filter, or returns an empty string when none is filled. The
    /// code and group ranges count only when both ends are non-blank, and whitespace-only text
    /// counts as blank.
    /// </summary>
    private string BuildFilterCondition() {
        string samecond = string.Empty;
        if (!codeFromEdit.Text.Trim().Equals(string.Empty) && !codeToEdit.Text.Trim().Equals(string.Empty))
            samecond += StringTable.ains(1115039060);
        if (!groupFromLookUp.Text.Trim().Equals(string.Empty) && !groupToLookUp.Text.Trim().Equals(string.Empty))
            samecond += StringTable.ains(1115038993);
        if (!categoryComboBox.Text.Trim().Equals(string.Empty))
            samecond += StringTable.ains(1115039198);
        if (!branchComboBox.Text.Trim().Equals(string.Empty))
            samecond += StringTable.ains(1115039212);
        return samecond;
    }

    private void LoadData(string sql) {
        DataTable sourceTable;
        string sqlq = string.Empty;
        reportData.Tables.Clear();
        sqlq = sql;
        queryRunner.SetSql(sqlq);
        // All eight parameters are bound on every call, whether or not BuildFilterCondition added
        // the matching fragment.
        queryRunner.AddParameter(StringTable.ains(1114687450), dateFrom);
        queryRunner.AddParameter(StringTable.ains(1114683844), dateTo);
        queryRunner.AddParameter(StringTable.ains(1115087929), codeFromEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114735336), codeToEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087926), groupFromLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), groupToLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115088031), categoryComboBox.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114748287), branchComboBox.EditValue);
        sourceTable = null;
        // A positive return from Query ends the method before any table is added, so reportData
        // then holds no result table, although LoadReportData still adds the header table.
        if (queryRunner.Query(StringTable.ains(1114980466), ref sourceTable, true) > 0)
            return;
        reportData.Tables.Add(sourceTable);
    }

    // Күндер аралығы туралы ақпарат
    private void AddHeaderTable() {
        // Builds a single table of named header values; the store, merchant and operator fields
        // come from AppSettings when its flags are set, otherwise from AppSettingsCache.
        DataTable dt = null;
        EntryTable hpar = new EntryTable();
        string pDtHeader = StringTable.ains(1114687390) + dateFrom.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + dateTo.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName)
            hpar.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        else hpar.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        // The cache branch writes one more field than the settings branch, so the header's field
        // set depends on this flag.
        if (AppSettings.UseReportMerchantFields)
        {
            hpar.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            hpar.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            hpar.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            hpar.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            hpar.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            hpar.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            hpar.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        hpar.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        hpar.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        // pDtHeader formats both ends of the range with the same format string, using the dates
        // read by ReadDates.
        hpar.UpdateField(StringTable.ains(1114686718), pDtHeader);
        dt = hpar.GetTable();
        reportData.Tables.Add(dt);
    }

    /// <summary>
    /// A key matching neither known value runs no query, leaving reportData with only the header
    /// table.
    /// </summary>
    private void LoadReportData(string reportKey) {
        ReadDates();
        reportData.Tables.Clear();
        if (reportKey == StringTable.ains(1115039105))
            LoadData(BuildFirstQuery());
        else if (reportKey == StringTable.ains(1115039155))
            LoadData(BuildSecondQuery());
        AddHeaderTable();
    }

    private void ReportForm9_Load(object sender, EventArgs e) {
        InitializeFilters();
    }

    /// <summary>
    /// Copying the picked group into the To box turns the range into that single group until To is
    /// changed separately.
    /// </summary>
    private void groupFromButton_Click(object sender, EventArgs e) {
        controlBinder.BindEditByKey(groupFromLookUp, StringTable.ains(1114698946));
        groupToLookUp.EditValue = groupFromLookUp.EditValue;
    }

    /// <summary>
    /// Any change to From overwrites To, so a user must set From before To to keep a real range.
    /// </summary>
    private void groupFromLookUp_EditValueChanged(object sender, EventArgs e) {
        groupToLookUp.EditValue = groupFromLookUp.EditValue;
    }

    private void groupToButton_Click(object sender, EventArgs e) {
        controlBinder.BindEditByKey(groupToLookUp, StringTable.ains(1114698946));
    }

    private void codeFromButton_Click(object sender, EventArgs e) {
        // Looks up a code by the same key documentTable was built from.
        controlBinder.BindEditByName(codeFromEdit, StringTable.ains(1114680917));
    }

    /// <summary>
    /// Like the group pair, changing From overwrites To.
    /// </summary>
    private void codeFromEdit_EditValueChanged(object sender, EventArgs e) {
        codeToEdit.EditValue = codeFromEdit.EditValue;
    }

    private void codeToButton_Click(object sender, EventArgs e) {
        controlBinder.BindEditByName(codeToEdit, StringTable.ains(1114680917));
    }

    private void reportSelector_Cancelled(object sender, EventArgs e) {
        Close();
    }

    /// <summary>
    /// printer holds the selected file's full path and is read before the data load; Edited, Opened
    /// and Chosen differ only in the ControlBinder call made with it.
    /// </summary>
    private void reportSelector_Edited(object sender, EventArgs e) {
        string printer = reportSelector.GetFullSelectedPath();
        LoadReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowReportWindow(printer, reportData);
    }

    private void reportSelector_Opened(object sender, EventArgs e) {
        string printer = reportSelector.GetFullSelectedPath();
        LoadReportData(reportSelector.GetSelectedValue());
        ControlBinder.PrintReport(printer, reportData);
    }

    private void reportSelector_Chosen(object sender, EventArgs e) {
        string printer = reportSelector.GetFullSelectedPath();
        LoadReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(printer, reportData);
    }
}
