/*
 * A dialog that collects a date range, optional from/to ranges for four lookup fields, a report
 * type and an include flag. It builds a SQL text from StringTable fragments, runs it, and passes
 * the resulting DataSet to a report template picked in reportEditor. Startup goes through
 * OnFormLoad and InitializeForm. The editor's chosen, opened and edited events all route to
 * RunReport, which calls PrepareReportData and then previews, prints or opens the report.
 * PrepareReportData nests BuildSummaryExpression, the grouped builders, the detail builders and
 * the filter helpers, and each of these reads the controls at build time. reportData and the
 * startDate/endDate fields are shared state that ReadDateRange must refresh before any check or
 * binding.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class ReportExportForm2 : XtraForm
{

    /// <summary>
    /// Runs the main report query; its SQL and parameters are set fresh on each PrepareReportData
    /// call.
    /// </summary>
    private QueryRunner queryRunner;
    /// <summary>
    /// Fills the room, component, diagnosis and disease pickers; built on the same
    /// ConfigValues.Session as queryRunner.
    /// </summary>
    private AppDataService dataService;
    /// <summary>
    /// Shared by InitializeForm, ReadDateRange and PrepareReportData; holds the picker value as of
    /// the last ReadDateRange call, not a live value.
    /// </summary>
    private DateTime startDate;
    private DateTime endDate;
    /// <summary>
    /// Reused across runs: PrepareReportData clears it and adds the query table first and the
    /// header-field table second, then RunReport hands it to the report window.
    /// </summary>
    private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.ains(1114684547));
    /// <summary>
    /// Loaded once by Read in the constructor.
    /// </summary>
    private UserSettings userSettings = new UserSettings();
    /// <summary>
    /// Passed to reportEditor as its owner in InitializeForm.
    /// </summary>
    private string reportName = string.Empty;
    #region "Constructors"
    /// <summary>
    /// InitializeComponent must run first so the controls and event wiring exist. The pickers are
    /// not filled here; that waits for the Load event.
    /// </summary>
    public ReportExportForm2()
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        reportName = StringTable.ains(1115290146);

        userSettings.Read();
    }
    #endregion

    #region "Main Method"
    /// <summary>
    /// Runs on form Load and gives every picker its starting value. It also configures reportEditor
    /// and sizes the parameter group around it.
    /// </summary>
    private void InitializeForm()
    {
        startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

        cboReportType.Properties.Items.Clear();
        cboReportType.Properties.Items.Add(StringTable.ains(1114836669));
        cboReportType.Properties.Items.Add(StringTable.ains(1114832000));
        cboReportType.Properties.Items.Add(StringTable.ains(1114834801));
        cboReportType.Properties.Items.Add(StringTable.ains(1114639145));
        // The first item is the default; the role checks below can replace it with a fixed item
        // and lock the combo so the user cannot change it.
        cboReportType.EditValue = StringTable.ains(1114836669);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.administrator)
        {
            cboReportType.EditValue = StringTable.ains(1114832000);
            cboReportType.Enabled = false;
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.samping)
        {
            cboReportType.EditValue = StringTable.ains(1114639145);
            cboReportType.Enabled = false;
        }
        // Turns the first of next month into the last instant of this one. For example, 14 May
        // gives startDate 1 May 00:00 and endDate 31 May 23:59:59.999.
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);
        dtStart.EditValue = startDate;
        dtEnd.EditValue = endDate;

        // From and To pickers are filled from the same source, so both lists hold the same
        // entries.
        dataService.FillLfnCombo(cboRoomFrom);
        dataService.FillLfnCombo(cboRoomTo);
        dataService.SetupLookUpPair(lkpDiagnosisFrom, lkpDiagnosisTo, StringTable.ains(1114698946));
        dataService.FillLfrCombo(cboComponentFrom);
        dataService.FillLfrCombo(cboComponentTo);

        // cboMonth and spnYear get values here although the designer sets both to Visible = false.
        ValueConverter.FillMonths(cboMonth);
        cboMonth.EditValue = ValueConverter.MonthName(DateTime.Today.Month);
        spnYear.Value = DateTime.Today.Year;

        // The list settings are applied before ReloadItems so the reload uses this database path,
        // owner, folder and separator.
        string databasePath = AppSettings.GetReportDatabasePath();
        string reportFolder = Application.StartupPath + StringTable.ains(1115271973);
        reportEditor.SetDatabasePath(databasePath);
        reportEditor.SetOwner(reportName);
        reportEditor.SetSelectedFolder(reportFolder);
        reportEditor.SetEditEnabled(true);
        reportEditor.SetActionsEnabled(true);
        reportEditor.SetSeparator(AppSettings.ReportFileSuffix);
        reportEditor.ReloadItems();
        // The two checks below run after the reload. Either one alone turns editing and actions
        // off, and neither turns them back on.
        if (AppSettings.AllowReportListEdit == false)
        {
            reportEditor.SetEditEnabled(false);
            reportEditor.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.umum)
        {
            reportEditor.SetEditEnabled(false);
            reportEditor.SetActionsEnabled(false);
        }

        reportEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right)));
        reportEditor.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportEditor.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // Keeps the group box 8 px taller than the editor. With the designer's 331 px editor this
        // gives 339, the group's designed height.
        grpParameters.Height = reportEditor.Height + 8;
    }
    /// <summary>
    /// Copies the pickers into the shared date fields. RunReport and PrepareReportData both call
    /// this before checking the start date, so edits made after load are used.
    /// </summary>
    private void ReadDateRange()
    {
        startDate = dtStart.DateTime;
        endDate = dtEnd.DateTime;
    }
    /// <summary>
    /// Returns an empty string when DocumentPostingMode is neither of the two posting modes, and that empty text
    /// is then spliced into the main query.
    /// </summary>
    private string BuildSummaryExpression()
    {
        string expression = string.Empty;
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.umum)
        {
            // umum nests the Alt grouped builder and admind the other one. Both are wrapped by the
            // same opening and closing fragments and get the same trailing fragment, so only the
            // inner query differs.
            expression = StringTable.ains(1115290323) + BuildGroupedQueryAlt() + StringTable.ains(1115290370);
            expression += StringTable.ains(1115290415);
        }
        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.admind)
        {
            expression = StringTable.ains(1115290323) + BuildGroupedQuery() + StringTable.ains(1115290370);
            expression += StringTable.ains(1115290415);
        }
        return expression;
    }
    /// <summary>
    /// Each GetDiseaseFilterN returns its own fragment only when both disease combos have non-blank
    /// trimmed text. If either is blank it returns an empty string, so that block loses its disease
    /// filter while the rest of the query stays intact. The seven methods differ only in the
    /// fragment returned.
    /// </summary>
    private string GetDiseaseFilter1()
    {
        string filter = string.Empty;
        if (!cboDiseaseFrom.Text.Trim().Equals(string.Empty) && !cboDiseaseTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115290617);
        }
        return filter;
    }
    /// <summary>
    /// Used three times in BuildDetailQuery and BuildGroupedQuery, and four times in each Alt
    /// builder.
    /// </summary>
    private string GetDiseaseFilter2()
    {
        string filter = string.Empty;
        if (!cboDiseaseFrom.Text.Trim().Equals(string.Empty) && !cboDiseaseTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115290555);
        }
        return filter;
    }
    /// <summary>
    /// Appears once in each of the four builders.
    /// </summary>
    private string GetDiseaseFilter3()
    {
        string filter = string.Empty;
        if (!cboDiseaseFrom.Text.Trim().Equals(string.Empty) && !cboDiseaseTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115289723);
        }
        return filter;
    }
    /// <summary>
    /// Appears once in each of the four builders, just before the two filter-5 blocks.
    /// </summary>
    private string GetDiseaseFilter4()
    {
        string filter = string.Empty;
        if (!cboDiseaseFrom.Text.Trim().Equals(string.Empty) && !cboDiseaseTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115289662);
        }
        return filter;
    }
    /// <summary>
    /// Appears twice at the end of each of the four builders.
    /// </summary>
    private string GetDiseaseFilter5()
    {
        string filter = string.Empty;
        if (!cboDiseaseFrom.Text.Trim().Equals(string.Empty) && !cboDiseaseTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115289855);
        }
        return filter;
    }
    /// <summary>
    /// Used only in the first block of the two detail builders, never in the grouped ones.
    /// </summary>
    private string GetDiseaseFilter6()
    {
        string filter = string.Empty;
        if (!cboDiseaseFrom.Text.Trim().Equals(string.Empty) && !cboDiseaseTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115289781);
        }
        return filter;
    }
    /// <summary>
    /// Appears twice in each of the four builders, each time after a single-code block.
    /// </summary>
    private string GetDiseaseFilter7()
    {
        string filter = string.Empty;
        if (!cboDiseaseFrom.Text.Trim().Equals(string.Empty) && !cboDiseaseTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115289960);
        }
        return filter;
    }
    /// <summary>
    /// The three pairs are checked independently, and a pair adds its fragment only when both ends
    /// are non-blank. For example, room From and To filled but component To blank yields just the
    /// room fragment. Fragments are always appended in room, component, diagnosis order.
    /// </summary>
    private string GetRangeFilters()
    {
        string filter = string.Empty;
        if (!cboRoomFrom.Text.Trim().Equals(string.Empty) && !cboRoomTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115048871);
        }
        if (!cboComponentFrom.Text.Trim().Equals(string.Empty) && !cboComponentTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115289898);
        }
        if (!lkpDiagnosisFrom.Text.Trim().Equals(string.Empty) && !lkpDiagnosisTo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115290099);
        }
        return filter;
    }
    /// <summary>
    /// Alternates fixed fragments with a disease filter and the range filters. Document-type codes
    /// come from DocumentTypes.GetCode and are joined with the same separator fragment.
    /// GetRangeFilters is called anew for each block, but it reads the same controls, so all twelve
    /// filter points get identical range text.
    /// </summary>
    private string BuildDetailQuery()
    {
        return StringTable.ains(1115290044) + GetDiseaseFilter6() + GetRangeFilters()
            + StringTable.ains(1115227920) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115227181) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115227289) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927))
            + StringTable.ains(1115227580) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115226739) + GetDiseaseFilter3() + GetRangeFilters()
            + StringTable.ains(1115226916) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115226352) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115226454) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115229797) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115229948) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115230085) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115229307) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115229452) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115229633) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115229021) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115228946) + GetDiseaseFilter4() + GetRangeFilters()
            + StringTable.ains(1115228401) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115228607) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115232113);
    }
    /// <summary>
    /// Follows the BuildDetailQuery scheme and shares many fragments, but uses its own block
    /// openers. It adds two extra blocks, one more code pair with filter 2 and one with filter 1,
    /// giving fourteen filter points, and it ends with the same closing fragment.
    /// </summary>
    private string BuildDetailQueryAlt()
    {
        return StringTable.ains(1115232032) + GetDiseaseFilter6() + GetRangeFilters()
            + StringTable.ains(1115231405) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115227181) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115230746) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927))
            + StringTable.ains(1115227580) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115231189) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927))
            + StringTable.ains(1115227580) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115230345) + GetDiseaseFilter3() + GetRangeFilters()
            + StringTable.ains(1115233810) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115226352) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115234303) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115229797) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115233447) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115230085) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115232779) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115229452) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115233273) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115229452) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115232434) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115229021) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115235858) + GetDiseaseFilter4() + GetRangeFilters()
            + StringTable.ains(1115236246) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115235612) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115232113);
    }
    /// <summary>
    /// Wraps BuildDetailQuery and repeats the block pattern with its own fragments. Used when DocumentPostingMode
    /// is admind.
    /// </summary>
    private string BuildGroupedQuery()
    {
        // The detail query goes right after the shared opening fragment. Eleven more filtered
        // blocks follow, ending with the closing fragment this method shares with
        // BuildGroupedQueryAlt.
        return StringTable.ains(1115235054) + BuildDetailQuery()
            + StringTable.ains(1115235291) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115234497) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115227289) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927))
            + StringTable.ains(1115234489) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115234684) + GetDiseaseFilter3() + GetRangeFilters()
            + StringTable.ains(1115226916) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115237929) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115226454) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115238027) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115229948) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115238254) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115229307) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115238176) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115229633) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115238369) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115238306) + GetDiseaseFilter4() + GetRangeFilters()
            + StringTable.ains(1115237644) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115237078) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115237252);
    }
    /// <summary>
    /// Wraps BuildDetailQueryAlt. Used when DocumentPostingMode is umum.
    /// </summary>
    private string BuildGroupedQueryAlt()
    {
        // Mirrors BuildGroupedQuery around the Alt detail query, with thirteen filtered blocks of
        // its own. In umum mode the summary therefore holds 27 disease/range insertion points.
        return StringTable.ains(1115235054) + BuildDetailQueryAlt()
            + StringTable.ains(1115236465) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115234497) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115230746) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927))
            + StringTable.ains(1115234489) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115231189) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927))
            + StringTable.ains(1115234489) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115236667) + GetDiseaseFilter3() + GetRangeFilters()
            + StringTable.ains(1115233810) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115237929) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115234303) + DocumentTypes.GetCode(StringTable.ains(1114870323))
            + StringTable.ains(1115238027) + GetDiseaseFilter7() + GetRangeFilters()
            + StringTable.ains(1115233447) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114870927)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115238254) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115232779) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115238176) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115233273) + DocumentTypes.GetCode(StringTable.ains(1114677667)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680917))
            + StringTable.ains(1115238176) + GetDiseaseFilter1() + GetRangeFilters()
            + StringTable.ains(1115232434) + DocumentTypes.GetCode(StringTable.ains(1114680911))
            + StringTable.ains(1115238369) + GetDiseaseFilter2() + GetRangeFilters()
            + StringTable.ains(1115240064) + GetDiseaseFilter4() + GetRangeFilters()
            + StringTable.ains(1115239424) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115239826) + GetDiseaseFilter5() + GetRangeFilters()
            + StringTable.ains(1115237252);
    }

    /// <summary>
    /// Fills reportData for the selected template key. On any early return, data already in
    /// reportData is left in place or cleared as described below, and the caller still goes on.
    /// </summary>
    private void PrepareReportData(string reportKey)
    {
        EntryTable entries;
        string query = string.Empty;
        DataTable table = null;
        DateTime openingStart, openingEnd;
        string periodText, diseaseText, roomText, componentText, diagnosisText;
        TimeSpan span;
        int dayCount;
        // The configured period month is the lower limit: a start date before its first day is
        // rejected with a message showing that date.
        DateTime openingDate = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        ReadDateRange();
        if (startDate.Date < openingDate.Date)
        {
            MessageBox.Show(StringTable.ains(1115239279) + openingDate.ToString(StringTable.ains(1114684926)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // Only these two keys build data; for any other key reportData is left exactly as a
        // previous run left it.
        if (reportKey.Equals(StringTable.ains(1115239372)) || reportKey.Equals(StringTable.ains(1115239410)))
        {
            // Cleared before building so tables from an earlier run do not pile up in the shared
            // dataset.
            reportData.Tables.Clear();
            // A start on the period's first day gives an empty window, with openingStart equal to
            // openingEnd. Otherwise the window runs from the period's first day to 23:59:59 on the
            // day before the start: period June with start 10 June gives 1 June 00:00 to 9 June
            // 23:59:59.
            if (openingDate.Date == startDate.Date)
            {
                openingStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
                openingEnd = openingStart;
            }
            else
            {
                openingStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
                DateTime previousDay = startDate.AddDays(-1);
                openingEnd = new DateTime(previousDay.Year, previousDay.Month, previousDay.Day, 23, 59, 59);
            }
            span = endDate - startDate;
            // Counts days inclusively. 1 May 00:00 to 31 May 23:59:59.999 is 30.99 days, which
            // truncates to 30, plus 1 gives 31; picking 31 May 00:00 as the end also gives 31.
            dayCount = (int)span.TotalDays + 1;
            // The setting values and dayCount are spliced in as text, while dates and filter
            // values are bound as parameters below. aohb is inserted four times and
            // MoneyRoundingDecimals five times.
            query = StringTable.ains(1115239325) + AppSettings.aohb.ToString()
                + StringTable.ains(1115238628) + AppSettings.aohb.ToString()
                + StringTable.ains(1115238751) + AppSettings.aohb.ToString()
                + StringTable.ains(1115238668) + AppSettings.aohb.ToString()
                + StringTable.ains(1115238905) + AppSettings.MoneyRoundingDecimals.ToString()
                + StringTable.ains(1115242085) + AppSettings.MoneyRoundingDecimals.ToString()
                + StringTable.ains(1115242015) + AppSettings.MoneyRoundingDecimals.ToString()
                + StringTable.ains(1115242085) + AppSettings.MoneyRoundingDecimals.ToString()
                + StringTable.ains(1115242165) + dayCount.ToString()
                + StringTable.ains(1114670877) + AppSettings.MoneyRoundingDecimals.ToString()
                + StringTable.ains(1115242150) + BuildSummaryExpression()
                + StringTable.ains(1115242337);
            // After this fragment the outer query gets the same three range fragments, under the
            // same conditions and in the same order, as GetRangeFilters.
            query += StringTable.ains(1115242463);
            if (!cboRoomFrom.Text.Trim().Equals(string.Empty) && !cboRoomTo.Text.Trim().Equals(string.Empty))
            {
                query += StringTable.ains(1115048871);
            }
            if (!cboComponentFrom.Text.Trim().Equals(string.Empty) && !cboComponentTo.Text.Trim().Equals(string.Empty))
            {
                query += StringTable.ains(1115289898);
            }
            if (!lkpDiagnosisFrom.Text.Trim().Equals(string.Empty) && !lkpDiagnosisTo.Text.Trim().Equals(string.Empty))
            {
                query += StringTable.ains(1115290099);
            }
            // chkInclude starts checked in the designer and then adds nothing; unchecking it
            // appends one more fragment.
            if (!chkInclude.Checked)
            {
                query += StringTable.ains(1115242473);
            }
            query += StringTable.ains(1115241558);
            // All twelve parameters are bound even when their filter fragments were left out.
            // Combo values go in as their raw EditValue objects.
            queryRunner.SetSql(query);
            queryRunner.AddParameter(StringTable.ains(1115241576), openingStart);
            queryRunner.AddParameter(StringTable.ains(1115241497), openingEnd);
            queryRunner.AddParameter(StringTable.ains(1114687450), startDate);
            queryRunner.AddParameter(StringTable.ains(1114683844), endDate);
            queryRunner.AddParameter(StringTable.ains(1115241483), cboDiseaseFrom.EditValue);
            queryRunner.AddParameter(StringTable.ains(1115241530), cboDiseaseTo.EditValue);
            queryRunner.AddParameter(StringTable.ains(1115048162), cboRoomFrom.EditValue);
            queryRunner.AddParameter(StringTable.ains(1115048080), cboRoomTo.EditValue);
            queryRunner.AddParameter(StringTable.ains(1115241513), cboComponentFrom.EditValue);
            queryRunner.AddParameter(StringTable.ains(1115241511), cboComponentTo.EditValue);
            queryRunner.AddParameter(StringTable.ains(1115241685), lkpDiagnosisFrom.EditValue);
            queryRunner.AddParameter(StringTable.ains(1115241665), lkpDiagnosisTo.EditValue);
            // The table reference is reset so Query fills a new one. A result above zero ends the
            // method, leaving reportData with no tables since it was cleared above.
            table = null;
            if (queryRunner.Query(StringTable.ains(1115241725), ref table, true) > 0)
            {
                return;
            }
            reportData.Tables.Add(table);

            // From/to texts are joined with a shared separator fragment. The period uses the
            // pickers' dates in the same format as the start-date warning, while the disease text
            // uses EditValue and the other three use display Text.
            periodText = StringTable.ains(1114687390) + dtStart.DateTime.ToString(StringTable.ains(1114684926))
                + StringTable.ains(1114680792) + dtEnd.DateTime.ToString(StringTable.ains(1114684926));
            diseaseText = StringTable.ains(1115241711) + Convert.ToString(cboDiseaseFrom.EditValue) + StringTable.ains(1114680792) + Convert.ToString(cboDiseaseTo.EditValue);
            roomText = StringTable.ains(1115241631) + cboRoomFrom.Text + StringTable.ains(1114680792) + cboRoomTo.Text;
            componentText = StringTable.ains(1115241614) + cboComponentFrom.Text + StringTable.ains(1114680792) + cboComponentTo.Text;
            diagnosisText = StringTable.ains(1115241661) + lkpDiagnosisFrom.Text + StringTable.ains(1114680792) + lkpDiagnosisTo.Text;

            table = null;
            // EntryTable collects key/value pairs that GetTable turns into a second table for the
            // template's header fields.
            entries = new EntryTable();
            // The clinic name comes from AppSettings when UseReportStoreName is set and from the settings cache
            // otherwise. The same key is written in both branches, so the template field stays the
            // same.
            if (AppSettings.UseReportStoreName)
            {
                entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
            }
            else
            {
                entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
            }
            // The cache branch sets one key more than the settings branch; the other three keys
            // are written by both.
            if (AppSettings.UseReportMerchantFields)
            {
                entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
                entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
                entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
            }
            else
            {
                entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
                entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
                entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
                entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
            }
            // These fields are set whatever the two flags above say.
            entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
            entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
            entries.UpdateField(StringTable.ains(1114686718), periodText);
            entries.UpdateField(StringTable.ains(1114642558), diseaseText);
            entries.UpdateField(StringTable.ains(1114642528), roomText);
            entries.UpdateField(StringTable.ains(1115077020), componentText);
            entries.UpdateField(StringTable.ains(1115077006), diagnosisText);
            table = entries.GetTable();
            reportData.Tables.Add(table);
        }
    }

    /// <summary>
    /// Action 1 previews, 2 prints and 3 opens the report window; any other value does nothing
    /// after the date check. The start-date check runs here before the template path is read, so an
    /// early start stops every action.
    /// </summary>
    private void RunReport(int action)
    {
        string reportPath;
        DateTime openingDate = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        ReadDateRange();
        if (startDate.Date < openingDate.Date)
        {
            MessageBox.Show(StringTable.ains(1115239279) + openingDate.ToString(StringTable.ains(1114684926)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        switch (action)
        {
            case 1:
                reportPath = reportEditor.GetFullSelectedPath();
                PrepareReportData(reportEditor.GetSelectedValue());
                ControlBinder.ShowPreviewWindow(reportPath, reportData);
                break;
            case 2:
                reportPath = reportEditor.GetFullSelectedPath();
                PrepareReportData(reportEditor.GetSelectedValue());
                ControlBinder.PrintReport(reportPath, reportData);
                break;
            case 3:
                reportPath = reportEditor.GetFullSelectedPath();
                PrepareReportData(reportEditor.GetSelectedValue());
                ControlBinder.ShowReportWindow(reportPath, reportData);
                break;
        }
    }
    #endregion
    #region "Event Methods"
    /// <summary>
    /// Setup waits for Load so the designer's controls are fully initialised before their lists and
    /// values are set.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        InitializeForm();
    }
    private void OnDiseaseFromChanged(object sender, EventArgs e)
    {
        // Copying From into To turns a single choice into a one-value range; the user can still
        // widen it by changing To.
        cboDiseaseTo.EditValue = cboDiseaseFrom.EditValue;
    }
    private void OnRoomFromChanged(object sender, EventArgs e)
    {
        cboRoomTo.EditValue = cboRoomFrom.EditValue;
    }
    private void OnComponentFromChanged(object sender, EventArgs e)
    {
        cboComponentTo.EditValue = cboComponentFrom.EditValue;
    }
    private void OnDiagnosisFromChanged(object sender, EventArgs e)
    {
        // Wired to EditValueChanged, not SelectedIndexChanged like the three combo handlers above.
        lkpDiagnosisTo.EditValue = lkpDiagnosisFrom.EditValue;
    }
    private void OnCancelled(object sender, EventArgs e)
    {
        // Fired by reportEditor's cancelled event.
        Close();
    }
    private void OnEdited(object sender, EventArgs e)
    {
        // Edited routes to action 3, the report window.
        RunReport(3);
    }
    private void OnOpened(object sender, EventArgs e)
    {
        // Opened routes to action 2, printing.
        RunReport(2);
    }
    private void OnChosen(object sender, EventArgs e)
    {
        // Chosen routes to action 1, preview.
        RunReport(1);
    }
    private void OnEditorLoad(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Picks the fill method for both disease combos from the report type's display text. The final
    /// else covers the fourth item and any other text, and every branch passes true.
    /// </summary>
    private void OnReportTypeChanged(object sender, EventArgs e)
    {
        if (cboReportType.Text.Equals(StringTable.ains(1114836669)))
        {
            dataService.FillWithEnable(cboDiseaseFrom, true);
            dataService.FillWithEnable(cboDiseaseTo, true);
        }
        else if (cboReportType.Text.Equals(StringTable.ains(1114832000)))
        {
            dataService.FillWithSelection(cboDiseaseFrom, true);
            dataService.FillWithSelection(cboDiseaseTo, true);
        }
        else if (cboReportType.Text.Equals(StringTable.ains(1114834801)))
        {
            dataService.FillLflCombo(cboDiseaseFrom, true);
            dataService.FillLflCombo(cboDiseaseTo, true);
        }
        else
        {
            dataService.FillAndSetEnabled(cboDiseaseFrom, true);
            dataService.FillAndSetEnabled(cboDiseaseTo, true);
        }
    }
    #endregion
    #region framework
    /// <summary>
    /// Disposes the designer container, which also owns imageCollection.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Builds and lays out the controls between BeginInit/SuspendLayout and EndInit/ResumeLayout,
    /// and wires every event handler above. reportEditor gets empty path, owner and folder here,
    /// which InitializeForm later replaces.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportExportForm2));
        this.lblDisease = new DevExpress.XtraEditors.LabelControl();
        this.cboDiseaseFrom = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblRoom = new DevExpress.XtraEditors.LabelControl();
        this.cboRoomFrom = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblDiseaseArrow = new DevExpress.XtraEditors.LabelControl();
        this.lblRoomArrow = new DevExpress.XtraEditors.LabelControl();
        this.cboRoomTo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.cboDiseaseTo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.spnYear = new DevExpress.XtraEditors.SpinEdit();
        this.cboMonth = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblMonth = new DevExpress.XtraEditors.LabelControl();
        this.grpParameters = new System.Windows.Forms.GroupBox();
        this.chkInclude = new DevExpress.XtraEditors.CheckEdit();
        this.lblInclude = new DevExpress.XtraEditors.LabelControl();
        this.cboReportType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblReportType = new DevExpress.XtraEditors.LabelControl();
        this.dtEnd = new DevExpress.XtraEditors.DateEdit();
        this.dtStart = new DevExpress.XtraEditors.DateEdit();
        this.lblDate = new DevExpress.XtraEditors.LabelControl();
        this.lblDateArrow = new DevExpress.XtraEditors.LabelControl();
        this.lkpDiagnosisTo = new DevExpress.XtraEditors.LookUpEdit();
        this.lkpDiagnosisFrom = new DevExpress.XtraEditors.LookUpEdit();
        this.lblDiagnosis = new DevExpress.XtraEditors.LabelControl();
        this.lblDiagnosisArrow = new DevExpress.XtraEditors.LabelControl();
        this.lblComponent = new DevExpress.XtraEditors.LabelControl();
        this.cboComponentFrom = new DevExpress.XtraEditors.ComboBoxEdit();
        this.cboComponentTo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lblComponentArrow = new DevExpress.XtraEditors.LabelControl();
        this.lblInfo = new DevExpress.XtraEditors.LabelControl();
        this.lblNote = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportEditor = new ImageListEditor();
        ((System.ComponentModel.ISupportInitialize)(this.cboDiseaseFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRoomFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRoomTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboDiseaseTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.spnYear.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).BeginInit();
        this.grpParameters.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chkInclude.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboReportType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpDiagnosisTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpDiagnosisFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboComponentFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboComponentTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // lblDisease
        // 
        this.lblDisease.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDisease.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDisease.Location = new System.Drawing.Point(6, 195);
        this.lblDisease.Name = StringTable.ains(1114686650);
        this.lblDisease.Size = new System.Drawing.Size(112, 13);
        this.lblDisease.TabIndex = 18;
        this.lblDisease.Text = StringTable.ains(1115241647);
        // 
        // cboDiseaseFrom
        // 
        this.cboDiseaseFrom.Location = new System.Drawing.Point(124, 192);
        this.cboDiseaseFrom.Name = StringTable.ains(1115241814);
        this.cboDiseaseFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboDiseaseFrom.Size = new System.Drawing.Size(123, 20);
        this.cboDiseaseFrom.TabIndex = 19;
        this.cboDiseaseFrom.SelectedIndexChanged += new System.EventHandler(this.OnDiseaseFromChanged);
        // 
        // lblRoom
        // 
        this.lblRoom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblRoom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRoom.Location = new System.Drawing.Point(43, 77);
        this.lblRoom.Name = StringTable.ains(1114676483);
        this.lblRoom.Size = new System.Drawing.Size(75, 13);
        this.lblRoom.TabIndex = 4;
        this.lblRoom.Text = StringTable.ains(1114641871);
        // 
        // cboRoomFrom
        // 
        this.cboRoomFrom.Location = new System.Drawing.Point(124, 74);
        this.cboRoomFrom.Name = StringTable.ains(1115048123);
        this.cboRoomFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboRoomFrom.Size = new System.Drawing.Size(123, 20);
        this.cboRoomFrom.TabIndex = 5;
        this.cboRoomFrom.SelectedIndexChanged += new System.EventHandler(this.OnRoomFromChanged);
        // 
        // lblDiseaseArrow
        // 
        this.lblDiseaseArrow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblDiseaseArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDiseaseArrow.Location = new System.Drawing.Point(253, 195);
        this.lblDiseaseArrow.Name = StringTable.ains(1114676699);
        this.lblDiseaseArrow.Size = new System.Drawing.Size(37, 13);
        this.lblDiseaseArrow.TabIndex = 20;
        this.lblDiseaseArrow.Text = StringTable.ains(1114686796);
        // 
        // lblRoomArrow
        // 
        this.lblRoomArrow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblRoomArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblRoomArrow.Location = new System.Drawing.Point(253, 77);
        this.lblRoomArrow.Name = StringTable.ains(1114684504);
        this.lblRoomArrow.Size = new System.Drawing.Size(37, 13);
        this.lblRoomArrow.TabIndex = 6;
        this.lblRoomArrow.Text = StringTable.ains(1114686796);
        // 
        // cboRoomTo
        // 
        this.cboRoomTo.Location = new System.Drawing.Point(296, 74);
        this.cboRoomTo.Name = StringTable.ains(1115048107);
        this.cboRoomTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboRoomTo.Size = new System.Drawing.Size(123, 20);
        this.cboRoomTo.TabIndex = 7;
        // 
        // cboDiseaseTo
        // 
        this.cboDiseaseTo.Location = new System.Drawing.Point(296, 192);
        this.cboDiseaseTo.Name = StringTable.ains(1115241799);
        this.cboDiseaseTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboDiseaseTo.Size = new System.Drawing.Size(123, 20);
        this.cboDiseaseTo.TabIndex = 21;
        // 
        // spnYear
        // 
        this.spnYear.EditValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.spnYear.Location = new System.Drawing.Point(253, 277);
        this.spnYear.Name = StringTable.ains(1114642815);
        this.spnYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spnYear.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        this.spnYear.Properties.Mask.EditMask = StringTable.ains(1114642796);
        this.spnYear.Properties.MaxLength = 4;
        this.spnYear.Properties.MaxValue = new decimal(new int[] {
        2100,
        0,
        0,
        0});
        this.spnYear.Properties.MinValue = new decimal(new int[] {
        2000,
        0,
        0,
        0});
        this.spnYear.Size = new System.Drawing.Size(57, 20);
        this.spnYear.TabIndex = 26;
        this.spnYear.Visible = false;
        // 
        // cboMonth
        // 
        this.cboMonth.Location = new System.Drawing.Point(124, 277);
        this.cboMonth.Name = StringTable.ains(1114642789);
        this.cboMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboMonth.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboMonth.Properties.ValidateOnEnterKey = true;
        this.cboMonth.Size = new System.Drawing.Size(123, 20);
        this.cboMonth.TabIndex = 25;
        this.cboMonth.Visible = false;
        // 
        // lblMonth
        // 
        this.lblMonth.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblMonth.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblMonth.Location = new System.Drawing.Point(43, 280);
        this.lblMonth.Name = StringTable.ains(1114685316);
        this.lblMonth.Size = new System.Drawing.Size(75, 13);
        this.lblMonth.TabIndex = 24;
        this.lblMonth.Text = StringTable.ains(1114686639);
        this.lblMonth.Visible = false;
        // 
        // grpParameters
        // 
        this.grpParameters.Controls.Add(this.chkInclude);
        this.grpParameters.Controls.Add(this.lblInclude);
        this.grpParameters.Controls.Add(this.cboReportType);
        this.grpParameters.Controls.Add(this.lblReportType);
        this.grpParameters.Controls.Add(this.dtEnd);
        this.grpParameters.Controls.Add(this.dtStart);
        this.grpParameters.Controls.Add(this.lblDate);
        this.grpParameters.Controls.Add(this.lblDateArrow);
        this.grpParameters.Controls.Add(this.lkpDiagnosisTo);
        this.grpParameters.Controls.Add(this.lkpDiagnosisFrom);
        this.grpParameters.Controls.Add(this.lblDiagnosis);
        this.grpParameters.Controls.Add(this.lblDiagnosisArrow);
        this.grpParameters.Controls.Add(this.lblComponent);
        this.grpParameters.Controls.Add(this.cboComponentFrom);
        this.grpParameters.Controls.Add(this.cboComponentTo);
        this.grpParameters.Controls.Add(this.lblComponentArrow);
        this.grpParameters.Controls.Add(this.cboDiseaseTo);
        this.grpParameters.Controls.Add(this.lblDisease);
        this.grpParameters.Controls.Add(this.lblMonth);
        this.grpParameters.Controls.Add(this.cboDiseaseFrom);
        this.grpParameters.Controls.Add(this.spnYear);
        this.grpParameters.Controls.Add(this.lblRoom);
        this.grpParameters.Controls.Add(this.cboMonth);
        this.grpParameters.Controls.Add(this.cboRoomFrom);
        this.grpParameters.Controls.Add(this.cboRoomTo);
        this.grpParameters.Controls.Add(this.lblDiseaseArrow);
        this.grpParameters.Controls.Add(this.lblRoomArrow);
        this.grpParameters.Location = new System.Drawing.Point(12, 13);
        this.grpParameters.Name = StringTable.ains(1115079426);
        this.grpParameters.Size = new System.Drawing.Size(436, 339);
        this.grpParameters.TabIndex = 0;
        this.grpParameters.TabStop = false;
        // 
        // chkInclude
        // 
        this.chkInclude.EditValue = true;
        this.chkInclude.Location = new System.Drawing.Point(124, 224);
        this.chkInclude.Name = StringTable.ains(1115241832);
        this.chkInclude.Properties.Caption = "";
        this.chkInclude.Size = new System.Drawing.Size(67, 19);
        this.chkInclude.TabIndex = 23;
        // 
        // lblInclude
        // 
        this.lblInclude.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblInclude.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblInclude.Location = new System.Drawing.Point(6, 226);
        this.lblInclude.Name = StringTable.ains(1114757321);
        this.lblInclude.Size = new System.Drawing.Size(112, 13);
        this.lblInclude.TabIndex = 22;
        this.lblInclude.Text = StringTable.ains(1115241758);
        // 
        // cboReportType
        // 
        this.cboReportType.Location = new System.Drawing.Point(124, 166);
        this.cboReportType.Name = StringTable.ains(1114836540);
        this.cboReportType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboReportType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.cboReportType.Size = new System.Drawing.Size(123, 20);
        this.cboReportType.TabIndex = 17;
        this.cboReportType.SelectedIndexChanged += new System.EventHandler(this.OnReportTypeChanged);
        // 
        // lblReportType
        // 
        this.lblReportType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblReportType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblReportType.Location = new System.Drawing.Point(6, 170);
        this.lblReportType.Name = StringTable.ains(1114641818);
        this.lblReportType.Size = new System.Drawing.Size(112, 13);
        this.lblReportType.TabIndex = 16;
        this.lblReportType.Text = StringTable.ains(1115241734);
        // 
        // dtEnd
        // 
        this.dtEnd.EditValue = null;
        this.dtEnd.Location = new System.Drawing.Point(296, 37);
        this.dtEnd.Name = StringTable.ains(1114686818);
        this.dtEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtEnd.Properties.ValidateOnEnterKey = true;
        this.dtEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtEnd.Size = new System.Drawing.Size(123, 20);
        this.dtEnd.TabIndex = 3;
        // 
        // dtStart
        // 
        this.dtStart.EditValue = null;
        this.dtStart.Location = new System.Drawing.Point(124, 37);
        this.dtStart.Name = StringTable.ains(1114686740);
        this.dtStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtStart.Properties.ValidateOnEnterKey = true;
        this.dtStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtStart.Size = new System.Drawing.Size(123, 20);
        this.dtStart.TabIndex = 1;
        // 
        // lblDate
        // 
        this.lblDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDate.Location = new System.Drawing.Point(48, 40);
        this.lblDate.Name = StringTable.ains(1114700685);
        this.lblDate.Size = new System.Drawing.Size(70, 13);
        this.lblDate.TabIndex = 0;
        this.lblDate.Text = StringTable.ains(1114686639);
        // 
        // lblDateArrow
        // 
        this.lblDateArrow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblDateArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDateArrow.Location = new System.Drawing.Point(256, 40);
        this.lblDateArrow.Name = StringTable.ains(1114757481);
        this.lblDateArrow.Size = new System.Drawing.Size(34, 13);
        this.lblDateArrow.TabIndex = 2;
        this.lblDateArrow.Text = StringTable.ains(1114686796);
        // 
        // lkpDiagnosisTo
        // 
        this.lkpDiagnosisTo.Location = new System.Drawing.Point(296, 132);
        this.lkpDiagnosisTo.Name = StringTable.ains(1115036435);
        this.lkpDiagnosisTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpDiagnosisTo.Properties.NullText = "";
        this.lkpDiagnosisTo.Size = new System.Drawing.Size(123, 20);
        this.lkpDiagnosisTo.TabIndex = 15;
        // 
        // lkpDiagnosisFrom
        // 
        this.lkpDiagnosisFrom.Location = new System.Drawing.Point(124, 132);
        this.lkpDiagnosisFrom.Name = StringTable.ains(1114981058);
        this.lkpDiagnosisFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lkpDiagnosisFrom.Properties.NullText = "";
        this.lkpDiagnosisFrom.Size = new System.Drawing.Size(123, 20);
        this.lkpDiagnosisFrom.TabIndex = 13;
        this.lkpDiagnosisFrom.EditValueChanged += new System.EventHandler(this.OnDiagnosisFromChanged);
        // 
        // lblDiagnosis
        // 
        this.lblDiagnosis.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblDiagnosis.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDiagnosis.Location = new System.Drawing.Point(43, 135);
        this.lblDiagnosis.Name = StringTable.ains(1114685154);
        this.lblDiagnosis.Size = new System.Drawing.Size(75, 13);
        this.lblDiagnosis.TabIndex = 12;
        this.lblDiagnosis.Text = StringTable.ains(1114698961);
        // 
        // lblDiagnosisArrow
        // 
        this.lblDiagnosisArrow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblDiagnosisArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblDiagnosisArrow.Location = new System.Drawing.Point(253, 135);
        this.lblDiagnosisArrow.Name = StringTable.ains(1114685228);
        this.lblDiagnosisArrow.Size = new System.Drawing.Size(37, 13);
        this.lblDiagnosisArrow.TabIndex = 14;
        this.lblDiagnosisArrow.Text = StringTable.ains(1114686796);
        // 
        // lblComponent
        // 
        this.lblComponent.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblComponent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblComponent.Location = new System.Drawing.Point(43, 106);
        this.lblComponent.Name = StringTable.ains(1114685431);
        this.lblComponent.Size = new System.Drawing.Size(75, 13);
        this.lblComponent.TabIndex = 8;
        this.lblComponent.Text = StringTable.ains(1114735704);
        // 
        // cboComponentFrom
        // 
        this.cboComponentFrom.Location = new System.Drawing.Point(124, 103);
        this.cboComponentFrom.Name = StringTable.ains(1115241770);
        this.cboComponentFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboComponentFrom.Size = new System.Drawing.Size(123, 20);
        this.cboComponentFrom.TabIndex = 9;
        this.cboComponentFrom.SelectedIndexChanged += new System.EventHandler(this.OnComponentFromChanged);
        // 
        // cboComponentTo
        // 
        this.cboComponentTo.Location = new System.Drawing.Point(296, 103);
        this.cboComponentTo.Name = StringTable.ains(1115241946);
        this.cboComponentTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboComponentTo.Size = new System.Drawing.Size(123, 20);
        this.cboComponentTo.TabIndex = 11;
        // 
        // lblComponentArrow
        // 
        this.lblComponentArrow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblComponentArrow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblComponentArrow.Location = new System.Drawing.Point(253, 106);
        this.lblComponentArrow.Name = StringTable.ains(1114685097);
        this.lblComponentArrow.Size = new System.Drawing.Size(37, 13);
        this.lblComponentArrow.TabIndex = 10;
        this.lblComponentArrow.Text = StringTable.ains(1114686796);
        // 
        // lblInfo
        // 
        this.lblInfo.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblInfo.Appearance.ForeColor = System.Drawing.Color.Firebrick;
        this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblInfo.Location = new System.Drawing.Point(12, 377);
        this.lblInfo.Name = StringTable.ains(1114694202);
        this.lblInfo.Size = new System.Drawing.Size(436, 77);
        this.lblInfo.TabIndex = 3;
        // 
        // lblNote
        // 
        this.lblNote.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNote.Appearance.ForeColor = System.Drawing.Color.Firebrick;
        this.lblNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblNote.Location = new System.Drawing.Point(18, 333);
        this.lblNote.Name = StringTable.ains(1114691661);
        this.lblNote.Size = new System.Drawing.Size(413, 13);
        this.lblNote.TabIndex = 2;
        this.lblNote.Text = StringTable.ains(1115241930);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // reportEditor
        // 
        this.reportEditor.SetEditEnabled(true);
        this.reportEditor.SetActionsEnabled(true);
        this.reportEditor.SetDatabasePath(string.Empty);
        this.reportEditor.SetOwner(string.Empty);
        this.reportEditor.Location = new System.Drawing.Point(462, 21);
        this.reportEditor.Name = StringTable.ains(1115092792);
        this.reportEditor.SetSeparator(StringTable.ains(1114677127));
        this.reportEditor.Size = new System.Drawing.Size(327, 331);
        this.reportEditor.SetSelectedFolder(string.Empty);
        this.reportEditor.SetKind(StringTable.ains(1114673178));
        this.reportEditor.TabIndex = 1;
        this.reportEditor.AddChosenHandler(new System.EventHandler(this.OnChosen));
        this.reportEditor.AddOpenedHandler(new System.EventHandler(this.OnOpened));
        this.reportEditor.AddEditedHandler(new System.EventHandler(this.OnEdited));
        this.reportEditor.AddCancelledHandler(new System.EventHandler(this.OnCancelled));
        this.reportEditor.Load += new System.EventHandler(this.OnEditorLoad);
        // 
        // ReportExportForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(801, 390);
        this.Controls.Add(this.lblInfo);
        this.Controls.Add(this.reportEditor);
        this.Controls.Add(this.lblNote);
        this.Controls.Add(this.grpParameters);
        this.Name = StringTable.ains(1115241956);
        this.Text = StringTable.ains(1115241865);
        this.Load += new System.EventHandler(this.OnFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.cboDiseaseFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRoomFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboRoomTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboDiseaseTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.spnYear.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboMonth.Properties)).EndInit();
        this.grpParameters.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chkInclude.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboReportType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtStart.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpDiagnosisTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lkpDiagnosisFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboComponentFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboComponentTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);

    }
    /// <summary>
    /// Holds designer components such as imageCollection so Dispose can release them.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl lblDisease;
    private DevExpress.XtraEditors.ComboBoxEdit cboDiseaseFrom;
    private DevExpress.XtraEditors.LabelControl lblRoom;
    private DevExpress.XtraEditors.ComboBoxEdit cboRoomFrom;
    private DevExpress.XtraEditors.LabelControl lblDiseaseArrow;
    private DevExpress.XtraEditors.LabelControl lblRoomArrow;
    private DevExpress.XtraEditors.ComboBoxEdit cboRoomTo;
    private DevExpress.XtraEditors.ComboBoxEdit cboDiseaseTo;
    /// <summary>
    /// Limited to 2000 to 2100 and hidden by the designer.
    /// </summary>
    private DevExpress.XtraEditors.SpinEdit spnYear;
    private DevExpress.XtraEditors.ComboBoxEdit cboMonth;
    private DevExpress.XtraEditors.LabelControl lblMonth;
    private System.Windows.Forms.GroupBox grpParameters;
    private DevExpress.XtraEditors.LabelControl lblNote;
    private DevExpress.XtraEditors.LabelControl lblComponent;
    private DevExpress.XtraEditors.ComboBoxEdit cboComponentFrom;
    private DevExpress.XtraEditors.ComboBoxEdit cboComponentTo;
    private DevExpress.XtraEditors.LabelControl lblComponentArrow;
    private DevExpress.XtraEditors.LabelControl lblDiagnosis;
    private DevExpress.XtraEditors.LabelControl lblDiagnosisArrow;
    private DevExpress.XtraEditors.LookUpEdit lkpDiagnosisTo;
    private DevExpress.XtraEditors.LookUpEdit lkpDiagnosisFrom;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.DateEdit dtEnd;
    private DevExpress.XtraEditors.DateEdit dtStart;
    private DevExpress.XtraEditors.LabelControl lblDate;
    private DevExpress.XtraEditors.LabelControl lblDateArrow;
    /// <summary>
    /// Lists report templates and raises the chosen, opened, edited and cancelled events wired to
    /// this form's handlers.
    /// </summary>
    private ImageListEditor reportEditor;
    private DevExpress.XtraEditors.ComboBoxEdit cboReportType;
    private DevExpress.XtraEditors.LabelControl lblReportType;
    private DevExpress.XtraEditors.LabelControl lblInclude;
    /// <summary>
    /// When unchecked, PrepareReportData appends one more fragment to the main query.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit chkInclude;
    private DevExpress.XtraEditors.LabelControl lblInfo;
    #endregion

}
