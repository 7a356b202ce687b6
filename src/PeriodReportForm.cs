/*
 * Collects report parameters (a report date, a pair of lookup values, a name, a report type and a
 * day interval) and turns them into SQL text assembled from StringTable fragments. When the Report
 * selector raises its chosen, opened or edited event, generatingReport rebuilds dsRpt from one of
 * three query builders, plus an aging caption table and a header table, and passes it with the
 * selected report file to ControlBinder for preview, print or edit. The export button takes a
 * second path: loadGridData runs the detail query into dtRpt, binds it to the hidden grid, and the
 * grid view is written to an xlsx file. reportRegular must run before any query is built, because
 * it sets currDate and fromDate, which the builders and the parameter binding read.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

/// <summary>
/// thiết lập tham số in các báo cáo theo kỳ
/// </summary>
public sealed class PeriodReportForm : XtraForm
{
    #region Variables

    /// <summary>
    /// Holds every table handed to the report engine; generatingReport clears it on each run before
    /// adding the data, caption and header tables.
    /// </summary>
    private DataSet dsRpt = new DataSet(StringTable.ains(1114684547));
    private QueryRunner _optCls;
    private AppDataService _optMsClss;
    private PermissionChecker _optFun;
    private ControlBinder _optPnKeyClss;
    private PriceCalculator3 _optStCls;

    private UserSettings lSets = new UserSettings();

    /// <summary>
    /// Set by reportRegular from the month range around the report date; fromDate is bound as a
    /// query parameter, while toDate is only shown in lbRuleDate.
    /// </summary>
    private DateTime fromDate;
    private DateTime toDate;
    /// <summary>
    /// Starts as the report date at midnight; loadReportData and loadGridData move it to one
    /// millisecond before the next midnight, so each run must reset it through reportRegular first.
    /// </summary>
    private DateTime currDate;

    /// <summary>
    /// Passed to Report.SetOwner in formLoad; the constructor value stays in place unless
    /// OptionText matches one of the two strings formLoad checks.
    /// </summary>
    private string currOption = string.Empty;
    private string OptionText__ = string.Empty;

    /// <summary>
    /// Rebuilt by reInitializeRptDataTable on each export; its column names match the FieldName of
    /// the seven grid columns, so the grid picks them up directly.
    /// </summary>
    private DataTable dtRpt;

    private IContainer components;
    private GroupBox gbPanelReport;
    private DateEdit edReportDate;
    private LabelControl lbReportDate;
    private LabelControl lbFrom;
    private SimpleButton btnFromCode;
    private LookUpEdit lookBaseCurrency;
    private ImageCollection imageCollection;
    private LabelControl lbTo;
    private SimpleButton btnToCode;
    private LookUpEdit lookReportCurrency;
    private LabelControl lbRuleDate;
    private ImageListEditor Report;
    private LabelControl lbDays;
    private SpinEdit edDays;
    private LabelControl lbReportType;
    private ComboBoxEdit cmbReport;
    private LabelControl lbGroup;
    private ComboBoxEdit cmbGroup;
    private GridControl gridReport;
    private GridView gridReportView;
    private GridColumn colCode;
    private GridColumn colName;
    private GridColumn colRef;
    private GridColumn colDate;
    private GridColumn colAmount;
    private GridColumn colAmount2;
    private SimpleButton btnExport;
    private SaveFileDialog saveFileDialog;
    private LabelControl lbName;
    private ComboBoxEdit cmbName;
    private RepositoryItemTextEdit repoAmount1;
    private RepositoryItemTextEdit repoAmount2;
    private GridColumn colAmount3;

    public PeriodReportForm(string OptionText)
    {
        InitializeComponent();

        this._optCls = new QueryRunner(ConfigValues.Session);
        this._optMsClss = new AppDataService(ConfigValues.Session);
        this._optFun = new PermissionChecker();
        this._optStCls = new PriceCalculator3(ConfigValues.Session);
        this._optPnKeyClss = new ControlBinder();

        currOption = StringTable.ains(1115205115);
        OptionText__ = OptionText;

        this.lSets.Read();
    }

    #endregion

    #region Procedures

    /// <summary>
    /// thiết lập trạng thái màn hình khi vào trang
    /// </summary>
    private void formLoad()
    {
        // The option text picks one of two modes: the first hides the day spinner and shows the
        // export button, the second does the reverse. Any other text keeps the designer visibility
        // and the constructor's currOption.
        if (OptionText__.Equals(StringTable.ains(1115054131)))
        {
            currOption = StringTable.ains(1115205115);
            this.Text = StringTable.ains(1115205101);
            edDays.Visible = false;
            lbDays.Visible = false;
            btnExport.Visible = true;
        }
        else if (OptionText__.Equals(StringTable.ains(1115054281)))
        {
            currOption = StringTable.ains(1115205003);
            this.Text = StringTable.ains(1115205042);
            edDays.Visible = true;
            lbDays.Visible = true;
            btnExport.Visible = false;
        }

        currDate = DateTime.Today;
        edReportDate.EditValue = currDate;

        _optMsClss.SetupLookUpPair(lookBaseCurrency, lookReportCurrency, StringTable.ains(1114699693));
        _optMsClss.FillNamesCombo(cmbName);

        // Must run before any report is generated so that currDate, fromDate and the period label
        // reflect the date just set.
        reportRegular();

        cmbReport.Properties.Items.Clear();
        cmbReport.Properties.Items.Add(StringTable.ains(1114643557));
        cmbReport.Properties.Items.Add(StringTable.ains(1115019229));
        cmbReport.Properties.Items.Add(StringTable.ains(1114639145));
        // Selecting the third item (index 2) makes every query builder include all parts; setting
        // EditValue also fires cmbReport_EditValueChanged, which leaves export disabled because
        // only the first item enables it.
        cmbReport.EditValue = StringTable.ains(1114639145);

        btnExport.Enabled = false;

        string databasePath = AppSettings.GetReportDatabasePath();
        string reportFolder = Application.StartupPath + StringTable.ains(1115147720);

        Report.SetDatabasePath(databasePath);
        Report.SetOwner(currOption);
        Report.SetSelectedFolder(reportFolder);
        Report.SetEditEnabled(true);
        Report.SetActionsEnabled(true);
        Report.SetSeparator(AppSettings.ReportFileSuffix);
        Report.ReloadItems();

        // Either a settings flag or the restricted license mode turns off editing and actions in
        // the selector, overriding the true values set just above.
        if (!AppSettings.AllowReportListEdit)
        {
            Report.SetEditEnabled(false);
            Report.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Restricted)
        {
            Report.SetEditEnabled(false);
            Report.SetActionsEnabled(false);
        }

        Report.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        Report.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        Report.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // Keeps the parameter panel level with the selector after its size limits are applied,
        // with 8 pixels of margin.
        gbPanelReport.Height = Report.Height + 8;
    }

    /// <summary>
    /// khởi lập trạng thái ban đầu của bảng dữ liệu báo cáo
    /// </summary>
    private void reInitializeRptDataTable()
    {
        // The old table is dropped rather than cleared, so a grid still bound to it keeps its rows
        // until gridReport.DataSource is reassigned.
        dtRpt = null;
        dtRpt = new DataTable(StringTable.ains(1114638785));
        dtRpt.Columns.Add(StringTable.ains(1114749281));
        dtRpt.Columns.Add(StringTable.ains(1114646133));
        dtRpt.Columns.Add(StringTable.ains(1114684745));
        // Only the date and the three amount columns are typed; the first three hold strings
        // produced by ValueConverter.ToText.
        dtRpt.Columns.Add(StringTable.ains(1114679850), typeof(DateTime));
        dtRpt.Columns.Add(StringTable.ains(1114976969), typeof(decimal));
        dtRpt.Columns.Add(StringTable.ains(1115054269), typeof(decimal));
        dtRpt.Columns.Add(StringTable.ains(1114887407), typeof(decimal));
    }

    /// <summary>
    /// hiển thị kì báo cáo 
    /// </summary>
    private void reportRegular()
    {
        // Reads the editor's date without its time part being changed, then asks AppSettingsCache
        // for the month bounds; the label shows fromDate and toDate in the same format.
        currDate = edReportDate.DateTime;
        AppSettingsCache.GetMonthRange(currDate, out fromDate, out toDate);

        lbRuleDate.Text = StringTable.ains(1114684883) + fromDate.ToString(StringTable.ains(1114684926))
            + StringTable.ains(1114684911) + toDate.ToString(StringTable.ains(1114684926));
    }

    /// <summary>
    /// truy vấn số liệu chi tiết
    /// </summary>
    private string getDetailQuery()
    {
        string ufSt = string.Empty;
        string dateText;
        string fieldA = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228)
            + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114954376);
        string fieldB = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string fieldC = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        dateText = currDate.ToString(StringTable.ains(1114679620));

        // SelectedIndex 0 adds parts A and B, 1 adds part C, 2 adds A and B, a joining fragment,
        // then C. With nothing selected (-1) the method returns an empty string.
        if (cmbReport.SelectedIndex == 0 || cmbReport.SelectedIndex == 2)
        {
            // Each part embeds the report date as formatted text and ends with its filter, so the
            // filter fragments are appended inside the part they belong to.
            ufSt += StringTable.ains(1115005909) + dateText + StringTable.ains(1115204189)
                + fieldA + StringTable.ains(1115088555) + getFilterA();
            ufSt += StringTable.ains(1115203669) + dateText + StringTable.ains(1115203932)
                + fieldB + StringTable.ains(1114871582) + getFilterB();
        }

        if (cmbReport.SelectedIndex == 1 || cmbReport.SelectedIndex == 2)
        {
            if (cmbReport.SelectedIndex == 2) { ufSt += StringTable.ains(1115057850); }

            ufSt += StringTable.ains(1115207359) + dateText + StringTable.ains(1115207561)
                + fieldC + StringTable.ains(1115088555) + getFilterC();
        }

        return ufSt;
    }

    /// <summary>
    /// truy vấn số liệu tổng hợp
    /// </summary>
    private string getSummaryQuery()
    {
        string ufSt = string.Empty;
        string dateText;
        string fieldA = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228)
            + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114954376);
        string fieldB = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string fieldC = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);

        dateText = currDate.ToString(StringTable.ains(1114679620));

        // Same index rules and field strings as getDetailQuery; only the fragments around them
        // differ, so changes to the part selection must be made in all three builders.
        if (cmbReport.SelectedIndex == 0 || cmbReport.SelectedIndex == 2)
        {
            ufSt += StringTable.ains(1115005909) + dateText + StringTable.ains(1115207161)
                + fieldA + StringTable.ains(1115088555) + getFilterA();
            ufSt += StringTable.ains(1115206646) + dateText + StringTable.ains(1115205881)
                + fieldB + StringTable.ains(1115209260) + getFilterB();
        }

        if (cmbReport.SelectedIndex == 1 || cmbReport.SelectedIndex == 2)
        {
            if (cmbReport.SelectedIndex == 2) { ufSt += StringTable.ains(1115057850); }

            ufSt += StringTable.ains(1115209432) + dateText + StringTable.ains(1115209522)
                + fieldC + StringTable.ains(1115209260) + getFilterC();
        }

        return ufSt;
    }

    /// <summary>
    /// truy vấn số liệu theo các khoảng ngày
    /// </summary>
    private string getAgingQuery()
    {
        string ufSt;
        string dateText;
        string fieldA = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228)
            + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114954376);
        string fieldB = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string fieldC = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
        string sep = StringTable.ains(1115059240);
        // The spinner is limited to 1..60 in the designer, so the cast to int never truncates a
        // fractional value.
        int days = (int)edDays.Value;

        dateText = currDate.ToString(StringTable.ains(1114679620));
        // The opening fragment here is matched by the closing fragment appended after all parts,
        // so both must stay even when only part C is selected.
        ufSt = StringTable.ains(1115056421);

        if (cmbReport.SelectedIndex == 0 || cmbReport.SelectedIndex == 2)
        {
            // Each of the five day buckets repeats the report date, so aging is measured from the
            // same date in every bucket; getAgingRange supplies the bounds in bucket order 1 to 5.
            ufSt += StringTable.ains(1115208977) + dateText + StringTable.ains(1115208198) + dateText
                + StringTable.ains(1115208325) + getAgingRange(days, 1) + sep + dateText
                + StringTable.ains(1115208661) + getAgingRange(days, 2) + sep + dateText
                + StringTable.ains(1115207781) + getAgingRange(days, 3) + sep + dateText
                + StringTable.ains(1115207861) + getAgingRange(days, 4) + sep + dateText
                + StringTable.ains(1115208133) + getAgingRange(days, 5) + sep + dateText
                + StringTable.ains(1115211285) + fieldA + StringTable.ains(1115088555) + getFilterA()
                + StringTable.ains(1115058479);

            ufSt += StringTable.ains(1115210796) + dateText + StringTable.ains(1115211218) + dateText
                + StringTable.ains(1115210325) + getAgingRange(days, 1) + sep + dateText
                + StringTable.ains(1115210392) + getAgingRange(days, 2) + sep + dateText
                + StringTable.ains(1115210539) + getAgingRange(days, 3) + sep + dateText
                + StringTable.ains(1115209854) + getAgingRange(days, 4) + sep + dateText
                + StringTable.ains(1115209857) + getAgingRange(days, 5) + sep + dateText
                + StringTable.ains(1115210196) + fieldB + StringTable.ains(1115209260) + getFilterB()
                + StringTable.ains(1115213623);
        }

        if (cmbReport.SelectedIndex == 1 || cmbReport.SelectedIndex == 2)
        {
            if (cmbReport.SelectedIndex == 2) { ufSt += StringTable.ains(1115057850); }

            ufSt += StringTable.ains(1115213819) + dateText + StringTable.ains(1115213033) + dateText
                + StringTable.ains(1115213167) + getAgingRange(days, 1) + sep + dateText
                + StringTable.ains(1115213224) + getAgingRange(days, 2) + sep + dateText
                + StringTable.ains(1115212529) + getAgingRange(days, 3) + sep + dateText
                + StringTable.ains(1115212602) + getAgingRange(days, 4) + sep + dateText
                + StringTable.ains(1115211843) + getAgingRange(days, 5) + sep + dateText
                + StringTable.ains(1115211916) + fieldC + StringTable.ains(1115209260) + getFilterC()
                + StringTable.ains(1115213623);
        }

        ufSt += StringTable.ains(1115060438);

        return ufSt;
    }

    private string getFilterA()
    {
        string ufSt = string.Empty;

        // The currency condition is added only when both lookups show text; if just one is filled,
        // no condition is added, although loadReportData still binds both values as parameters.
        if (!lookBaseCurrency.Text.Trim().Equals(string.Empty) && !lookReportCurrency.Text.Trim().Equals(string.Empty))
        {
            ufSt += StringTable.ains(1115088738);
        }
        // The name condition uses the same fragment in all three filters; only the currency
        // fragment differs between A, B and C.
        if (!cmbName.Text.Trim().Equals(string.Empty))
        {
            ufSt += StringTable.ains(1115215517);
        }

        return ufSt;
    }

    private string getFilterB()
    {
        string ufSt = string.Empty;

        if (!lookBaseCurrency.Text.Trim().Equals(string.Empty) && !lookReportCurrency.Text.Trim().Equals(string.Empty))
        {
            ufSt += StringTable.ains(1115215528);
        }
        if (!cmbName.Text.Trim().Equals(string.Empty))
        {
            ufSt += StringTable.ains(1115215517);
        }

        return ufSt;
    }

    private string getFilterC()
    {
        string ufSt = string.Empty;

        if (!lookBaseCurrency.Text.Trim().Equals(string.Empty) && !lookReportCurrency.Text.Trim().Equals(string.Empty))
        {
            ufSt += StringTable.ains(1115046741);
        }
        if (!cmbName.Text.Trim().Equals(string.Empty))
        {
            ufSt += StringTable.ains(1115215517);
        }

        return ufSt;
    }

    /// <summary>
    /// khoảng ngày thứ bucket (1..5) dùng trong truy vấn
    /// </summary>
    private string getAgingRange(int days, int bucket)
    {
        string range;
        string sep = StringTable.ains(1114675228);

        // The buckets follow each other with no gaps. For days = 30, bucket 1 is the prefix plus
        // 30, then 31..60, 61..90 and 91..120, and bucket 5 runs from 121 with no upper limit.
        // edDays allows 1..60, so the largest start value is 4 * 60 + 1 = 241.
        switch (bucket)
        {
            case 1:
                // Bucket 1 is a prefix plus the bound alone, so it has no lower number of its own.
                range = StringTable.ains(1115060378) + days.ToString();
                break;
            case 2:
                range = (days + 1).ToString() + sep + (days * 2).ToString();
                break;
            case 3:
                range = (days * 2 + 1).ToString() + sep + (days * 3).ToString();
                break;
            case 4:
                range = (days * 3 + 1).ToString() + sep + (days * 4).ToString();
                break;
            case 5:
                // Bucket 5 starts at days * 4 + 1 and has no upper limit. The
                // open-ended caption for this bucket is built in getAgingCaption.
                range = (days * 4 + 1).ToString() + sep + int.MaxValue.ToString();
                break;
            default:
                // Any bucket outside 1..5 yields a fixed fallback string rather than an exception.
                range = StringTable.ains(1115060372);
                break;
        }

        return range;
    }

    /// <summary>
    /// tiêu đề của khoảng ngày thứ bucket (1..5)
    /// </summary>
    private string getAgingCaption(int days, int bucket)
    {
        string caption;
        // Captions use a different separator from getAgingRange, so labels and query bounds are
        // formatted separately even though the numbers match; for days = 30, bucket 3 shows 61 and
        // 90.
        string sep = StringTable.ains(1114684911);

        switch (bucket)
        {
            case 1:
                caption = StringTable.ains(1115060366) + days.ToString();
                break;
            case 2:
                caption = (days + 1).ToString() + sep + (days * 2).ToString();
                break;
            case 3:
                caption = (days * 2 + 1).ToString() + sep + (days * 3).ToString();
                break;
            case 4:
                caption = (days * 3 + 1).ToString() + sep + (days * 4).ToString();
                break;
            case 5:
                // Bucket 5 is shown as an open-ended label (prefix, days * 4 + 1, suffix) instead
                // of the int.MaxValue upper bound used in the query.
                caption = StringTable.ains(1115060411) + (days * 4 + 1).ToString() + StringTable.ains(1115060393);
                break;
            default:
                caption = StringTable.ains(1115060372);
                break;
        }

        return caption;
    }

    /// <summary>
    /// nạp số liệu báo cáo vào bộ dữ liệu
    /// </summary>
    private void loadReportData(string sql)
    {
        DataTable dtMem;

        // The SQL text has already been built by the caller, so only the bound parameter sees the
        // end-of-day time; addHeaderTable, which runs later, also sees the shifted value.
        currDate = currDate.AddDays(1d).AddMilliseconds(-1d);

        _optCls.SetSql(sql);
        _optCls.AddParameter(StringTable.ains(1114976986), (object)fromDate);
        _optCls.AddParameter(StringTable.ains(1115006475), (object)currDate);
        // All five parameters are bound every time, whether or not the filters put the matching
        // conditions into the SQL.
        _optCls.AddParameter(StringTable.ains(1115087926), lookBaseCurrency.EditValue);
        _optCls.AddParameter(StringTable.ains(1115087908), lookReportCurrency.EditValue);
        _optCls.AddParameter(StringTable.ains(1115215735), cmbName.EditValue);

        dtMem = null;
        // A positive return from Query skips adding the table, so dsRpt then holds only what
        // generatingReport adds afterwards.
        if (_optCls.Query(StringTable.ains(1114982213), ref dtMem, true) > 0) { return; }

        dsRpt.Tables.Add(dtMem);
    }

    /// <summary>
    /// bảng thông tin đầu trang báo cáo
    /// </summary>
    private void addHeaderTable()
    {
        DataTable dtHeader = null;
        EntryTable entries = new EntryTable();
        // currDate has already been shifted by loadReportData when a known report key was used,
        // but it is still on the same calendar day.
        string dateCaption = StringTable.ains(1115082265) + currDate.ToString(StringTable.ains(1114852590));

        // The store name comes from a fixed setting when UseReportStoreName is on, otherwise from
        // AppSettingsCache.
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // The settings branch fills three merchant fields; the cache branch fills those three plus
        // one more field.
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

        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), dateCaption);

        dtHeader = entries.GetTable();
        dsRpt.Tables.Add(dtHeader);
    }

    /// <summary>
    /// bảng tiêu đề các khoảng ngày
    /// </summary>
    private void addAgingCaptionTable()
    {
        // Reads the same spinner as getAgingQuery, and both run in one synchronous call, so the
        // captions match the bucket bounds in the query.
        int days = (int)edDays.Value;
        DataTable dtCaption = new DataTable(StringTable.ains(1115060389));

        dtCaption.Columns.Add(StringTable.ains(1115060566));
        dtCaption.Columns.Add(StringTable.ains(1115060546));
        dtCaption.Columns.Add(StringTable.ains(1115060606));
        dtCaption.Columns.Add(StringTable.ains(1115060586));
        dtCaption.Columns.Add(StringTable.ains(1115060582));

        // Holds a single row with one caption per bucket, stored in columns named to match the
        // report layout.
        DataRow row = dtCaption.NewRow();
        row[StringTable.ains(1115060566)] = getAgingCaption(days, 1);
        row[StringTable.ains(1115060546)] = getAgingCaption(days, 2);
        row[StringTable.ains(1115060606)] = getAgingCaption(days, 3);
        row[StringTable.ains(1115060586)] = getAgingCaption(days, 4);
        row[StringTable.ains(1115060582)] = getAgingCaption(days, 5);
        dtCaption.Rows.Add(row);

        dsRpt.Tables.Add(dtCaption);
    }

    /// <summary>
    /// phát sinh số liệu cho khối kết quả báo cáo
    /// </summary>
    private void generatingReport(string reportKey)
    {
        // Resets currDate from the editor so that a previous run's end-of-day shift does not pile
        // up.
        reportRegular();
        // Without clearing, a second run would add the caption table again under the same name,
        // which DataSet rejects, and old tables would remain beside the new ones.
        dsRpt.Tables.Clear();

        // A report key matching none of the three adds no data table; the header table is still
        // added.
        if (reportKey == StringTable.ains(1115215716))
        {
            loadReportData(getDetailQuery());
        }
        else if (reportKey == StringTable.ains(1115215638))
        {
            loadReportData(getSummaryQuery());
        }
        else if (reportKey == StringTable.ains(1115215675))
        {
            loadReportData(getAgingQuery());
            addAgingCaptionTable();
        }

        addHeaderTable();
    }

    /// <summary>
    /// nạp số liệu chi tiết vào lưới để xuất tệp
    /// </summary>
    private void loadGridData()
    {
        reportRegular();
        // Unlike generatingReport, currDate is shifted here before the detail query text is built,
        // so the formatted date inside the SQL comes from the shifted value.
        currDate = currDate.AddDays(1d).AddMilliseconds(-1d);

        // The export always uses the detail query, whichever report is picked in the Report list.
        // The parameters are bound the same way as in loadReportData.
        _optCls.SetSql(getDetailQuery());
        _optCls.AddParameter(StringTable.ains(1114976986), (object)fromDate);
        _optCls.AddParameter(StringTable.ains(1115006475), (object)currDate);
        _optCls.AddParameter(StringTable.ains(1115087926), lookBaseCurrency.EditValue);
        _optCls.AddParameter(StringTable.ains(1115087908), lookReportCurrency.EditValue);
        _optCls.AddParameter(StringTable.ains(1115215735), cmbName.EditValue);

        DataTable dtMem = null;
        // On a positive return the method leaves without touching dtRpt, so the grid keeps
        // whatever it held before and btnExport_Click goes on to export it.
        if (_optCls.Query(StringTable.ains(1114678444), ref dtMem, true) > 0) { return; }

        reInitializeRptDataTable();

        if (dtMem != null)
        {
            foreach (DataRow source in dtMem.Rows)
            {
                DataRow row = dtRpt.NewRow();
                row[StringTable.ains(1114749281)] = ValueConverter.ToText(source[StringTable.ains(1114749281)]);
                row[StringTable.ains(1114646133)] = ValueConverter.ToText(source[StringTable.ains(1114646133)]);
                row[StringTable.ains(1114684745)] = ValueConverter.ToText(source[StringTable.ains(1114684745)]);
                row[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(source[StringTable.ains(1114679850)]);
                // The first amount is read from a different source column name than the one it is
                // stored under; the other two amounts are always written as 0.
                row[StringTable.ains(1114976969)] = ValueConverter.ToDecimal(source[StringTable.ains(1114887296)]);
                row[StringTable.ains(1115054269)] = 0;
                row[StringTable.ains(1114887407)] = 0;
                dtRpt.Rows.Add(row);
            }
        }

        gridReport.DataSource = dtRpt;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Events

    private void form_Load(object sender, EventArgs e)
    {
        formLoad();
    }

    private void btnFromCode_Click(object sender, EventArgs e)
    {
        _optPnKeyClss.BindLookupValue(lookBaseCurrency);
        // Copies the base lookup value to the report lookup; lookBaseCurrency_EditValueChanged
        // does the same, so the report value follows every change of the base value.
        lookReportCurrency.EditValue = lookBaseCurrency.EditValue;
    }

    private void lookBaseCurrency_EditValueChanged(object sender, EventArgs e)
    {
        lookReportCurrency.EditValue = lookBaseCurrency.EditValue;
    }

    private void btnToCode_Click(object sender, EventArgs e)
    {
        // Only the report lookup is bound here; changing the base value afterwards overwrites this
        // choice.
        _optPnKeyClss.BindLookupValue(lookReportCurrency);
    }

    private void edReportDate_EditValueChanged(object sender, EventArgs e)
    {
        reportRegular();
    }

    private void Report_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    private void Report_Edited(object sender, EventArgs e)
    {
        // The file path is read before generatingReport runs, and the freshly built dsRpt is
        // passed with it; the three selector handlers differ only in the ControlBinder call.
        string reportPath = Report.GetFullSelectedPath();
        generatingReport(Report.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, dsRpt);
    }

    private void Report_Opened(object sender, EventArgs e)
    {
        string reportPath = Report.GetFullSelectedPath();
        generatingReport(Report.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, dsRpt);
    }

    private void Report_Chosen(object sender, EventArgs e)
    {
        string reportPath = Report.GetFullSelectedPath();
        generatingReport(Report.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, dsRpt);
    }

    private void btnExport_Click(object sender, EventArgs e)
    {
        string fileName = string.Empty;

        // Clearing FileName first makes an empty name after the dialog mean the user cancelled,
        // since the dialog result is not checked.
        saveFileDialog.FileName = string.Empty;
        saveFileDialog.Title = StringTable.ains(1114793297);
        saveFileDialog.Filter = StringTable.ains(1114793343);
        saveFileDialog.ShowDialog();

        if (saveFileDialog.FileName.Trim().Equals(string.Empty)) { return; }
        fileName = saveFileDialog.FileName.Trim();

        // Runs outside the try block, so only errors from the export itself are caught and
        // reported.
        loadGridData();

        try
        {
            gridReportView.ExportToXlsx(fileName);
            MessageBox.Show(string.Format(StringTable.ains(1114793319)), AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114793230), ex.Message), AppInfo.Title,
                MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void cmbReport_EditValueChanged(object sender, EventArgs e)
    {
        // Export is allowed only when the first report-type item is selected.
        btnExport.Enabled = cmbReport.EditValue.Equals(StringTable.ains(1114643557));
    }

    #endregion

    #region Designer

    /// <summary>
    /// Builds the controls: edDays runs from 1 to 60 with a default of 30, the grid is hidden and
    /// used only for export, and the grid's visible order puts colAmount3 before colAmount2. The
    /// Report selector gets empty paths here, which formLoad replaces, and its four events are
    /// wired to the form's handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(PeriodReportForm));
        this.repoAmount1 = new RepositoryItemTextEdit();
        this.repoAmount2 = new RepositoryItemTextEdit();
        this.gbPanelReport = new GroupBox();
        this.lbName = new LabelControl();
        this.cmbName = new ComboBoxEdit();
        this.btnExport = new SimpleButton();
        this.lbGroup = new LabelControl();
        this.cmbGroup = new ComboBoxEdit();
        this.lbReportType = new LabelControl();
        this.cmbReport = new ComboBoxEdit();
        this.edDays = new SpinEdit();
        this.lbDays = new LabelControl();
        this.lbRuleDate = new LabelControl();
        this.lbTo = new LabelControl();
        this.btnToCode = new SimpleButton();
        this.lookReportCurrency = new LookUpEdit();
        this.btnFromCode = new SimpleButton();
        this.lookBaseCurrency = new LookUpEdit();
        this.lbFrom = new LabelControl();
        this.edReportDate = new DateEdit();
        this.lbReportDate = new LabelControl();
        this.imageCollection = new ImageCollection(this.components);
        this.Report = new ImageListEditor();
        this.gridReport = new GridControl();
        this.gridReportView = new GridView();
        this.colCode = new GridColumn();
        this.colName = new GridColumn();
        this.colRef = new GridColumn();
        this.colDate = new GridColumn();
        this.colAmount = new GridColumn();
        this.colAmount2 = new GridColumn();
        this.colAmount3 = new GridColumn();
        this.saveFileDialog = new SaveFileDialog();
        ((ISupportInitialize)(this.repoAmount1)).BeginInit();
        ((ISupportInitialize)(this.repoAmount2)).BeginInit();
        this.gbPanelReport.SuspendLayout();
        ((ISupportInitialize)(this.cmbName.Properties)).BeginInit();
        ((ISupportInitialize)(this.cmbGroup.Properties)).BeginInit();
        ((ISupportInitialize)(this.cmbReport.Properties)).BeginInit();
        ((ISupportInitialize)(this.edDays.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookReportCurrency.Properties)).BeginInit();
        ((ISupportInitialize)(this.lookBaseCurrency.Properties)).BeginInit();
        ((ISupportInitialize)(this.edReportDate.Properties.VistaTimeProperties)).BeginInit();
        ((ISupportInitialize)(this.edReportDate.Properties)).BeginInit();
        ((ISupportInitialize)(this.imageCollection)).BeginInit();
        ((ISupportInitialize)(this.gridReport)).BeginInit();
        ((ISupportInitialize)(this.gridReportView)).BeginInit();
        this.SuspendLayout();
        // 
        // repoAmount1
        // 
        this.repoAmount1.AutoHeight = false;
        this.repoAmount1.Name = StringTable.ains(1114654110);
        // 
        // repoAmount2
        // 
        this.repoAmount2.AutoHeight = false;
        this.repoAmount2.Name = StringTable.ains(1114653818);
        // 
        // gbPanelReport
        // 
        this.gbPanelReport.Controls.Add(this.lbName);
        this.gbPanelReport.Controls.Add(this.cmbName);
        this.gbPanelReport.Controls.Add(this.btnExport);
        this.gbPanelReport.Controls.Add(this.lbGroup);
        this.gbPanelReport.Controls.Add(this.cmbGroup);
        this.gbPanelReport.Controls.Add(this.lbReportType);
        this.gbPanelReport.Controls.Add(this.cmbReport);
        this.gbPanelReport.Controls.Add(this.edDays);
        this.gbPanelReport.Controls.Add(this.lbDays);
        this.gbPanelReport.Controls.Add(this.lbRuleDate);
        this.gbPanelReport.Controls.Add(this.lbTo);
        this.gbPanelReport.Controls.Add(this.btnToCode);
        this.gbPanelReport.Controls.Add(this.lookReportCurrency);
        this.gbPanelReport.Controls.Add(this.btnFromCode);
        this.gbPanelReport.Controls.Add(this.lookBaseCurrency);
        this.gbPanelReport.Controls.Add(this.lbFrom);
        this.gbPanelReport.Controls.Add(this.edReportDate);
        this.gbPanelReport.Controls.Add(this.lbReportDate);
        this.gbPanelReport.Location = new Point(12, 13);
        this.gbPanelReport.Name = StringTable.ains(1115079426);
        this.gbPanelReport.Size = new Size(435, 313);
        this.gbPanelReport.TabIndex = 0;
        this.gbPanelReport.TabStop = false;
        // 
        // lbName
        // 
        this.lbName.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lbName.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbName.Location = new Point(209, 110);
        this.lbName.Name = StringTable.ains(1114684504);
        this.lbName.Size = new Size(59, 28);
        this.lbName.TabIndex = 11;
        this.lbName.Text = StringTable.ains(1115215648);
        // 
        // cmbName
        // 
        this.cmbName.Location = new Point(271, 114);
        this.cmbName.Name = StringTable.ains(1114842938);
        this.cmbName.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cmbName.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.cmbName.Properties.ValidateOnEnterKey = true;
        this.cmbName.Size = new Size(123, 20);
        this.cmbName.TabIndex = 12;
        // 
        // btnExport
        // 
        this.btnExport.Image = (Image)resources.GetObject(StringTable.ains(1114795228));
        this.btnExport.ImageLocation = ImageLocation.MiddleCenter;
        this.btnExport.Location = new Point(7, 284);
        this.btnExport.Name = StringTable.ains(1114795202);
        this.btnExport.Size = new Size(99, 23);
        this.btnExport.TabIndex = 17;
        this.btnExport.Text = StringTable.ains(1114795250);
        this.btnExport.Click += new EventHandler(this.btnExport_Click);
        // 
        // lbGroup
        // 
        this.lbGroup.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lbGroup.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.lbGroup.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbGroup.Location = new Point(6, 210);
        this.lbGroup.Name = StringTable.ains(1115215825);
        this.lbGroup.Size = new Size(68, 34);
        this.lbGroup.TabIndex = 15;
        this.lbGroup.Text = StringTable.ains(1115215811);
        this.lbGroup.Visible = false;
        // 
        // cmbGroup
        // 
        this.cmbGroup.Location = new Point(80, 222);
        this.cmbGroup.Name = StringTable.ains(1115215842);
        this.cmbGroup.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cmbGroup.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.cmbGroup.Size = new Size(152, 20);
        this.cmbGroup.TabIndex = 16;
        this.cmbGroup.Visible = false;
        // 
        // lbReportType
        // 
        this.lbReportType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lbReportType.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbReportType.Location = new Point(7, 117);
        this.lbReportType.Name = StringTable.ains(1114676699);
        this.lbReportType.Size = new Size(70, 13);
        this.lbReportType.TabIndex = 9;
        this.lbReportType.Text = StringTable.ains(1115089327);
        // 
        // cmbReport
        // 
        this.cmbReport.Location = new Point(80, 114);
        this.cmbReport.Name = StringTable.ains(1115060702);
        this.cmbReport.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.cmbReport.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        this.cmbReport.Size = new Size(123, 20);
        this.cmbReport.TabIndex = 10;
        this.cmbReport.EditValueChanged += new EventHandler(this.cmbReport_EditValueChanged);
        // 
        // edDays
        // 
        this.edDays.EditValue = 30m;
        this.edDays.Location = new Point(109, 181);
        this.edDays.Name = StringTable.ains(1115060684);
        this.edDays.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.edDays.Properties.IsFloatValue = false;
        this.edDays.Properties.Mask.EditMask = StringTable.ains(1114862529);
        this.edDays.Properties.MaxValue = 60m;
        this.edDays.Properties.MinValue = 1m;
        this.edDays.Size = new Size(59, 20);
        this.edDays.TabIndex = 14;
        // 
        // lbDays
        // 
        this.lbDays.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lbDays.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbDays.Location = new Point(7, 184);
        this.lbDays.Name = StringTable.ains(1115060721);
        this.lbDays.Size = new Size(99, 13);
        this.lbDays.TabIndex = 13;
        this.lbDays.Text = StringTable.ains(1115060710);
        // 
        // lbRuleDate
        // 
        this.lbRuleDate.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbRuleDate.Location = new Point(80, 50);
        this.lbRuleDate.Name = StringTable.ains(1114686790);
        this.lbRuleDate.Size = new Size(343, 13);
        this.lbRuleDate.TabIndex = 2;
        this.lbRuleDate.Text = StringTable.ains(1114678098);
        // 
        // lbTo
        // 
        this.lbTo.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.lbTo.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbTo.Location = new Point(234, 85);
        this.lbTo.Name = StringTable.ains(1114685154);
        this.lbTo.Size = new Size(34, 13);
        this.lbTo.TabIndex = 6;
        this.lbTo.Text = StringTable.ains(1114686796);
        // 
        // btnToCode
        // 
        this.btnToCode.Image = (Image)resources.GetObject(StringTable.ains(1115060621));
        this.btnToCode.ImageLocation = ImageLocation.MiddleLeft;
        this.btnToCode.Location = new Point(397, 81);
        this.btnToCode.Name = StringTable.ains(1115060660);
        this.btnToCode.Size = new Size(26, 23);
        this.btnToCode.TabIndex = 8;
        this.btnToCode.Click += new EventHandler(this.btnToCode_Click);
        // 
        // lookReportCurrency
        // 
        this.lookReportCurrency.Location = new Point(271, 82);
        this.lookReportCurrency.Name = StringTable.ains(1115036435);
        this.lookReportCurrency.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.lookReportCurrency.Properties.NullText = string.Empty;
        this.lookReportCurrency.Size = new Size(123, 20);
        this.lookReportCurrency.TabIndex = 7;
        // 
        // btnFromCode
        // 
        this.btnFromCode.Image = (Image)resources.GetObject(StringTable.ains(1114980906));
        this.btnFromCode.ImageLocation = ImageLocation.MiddleLeft;
        this.btnFromCode.Location = new Point(206, 81);
        this.btnFromCode.Name = StringTable.ains(1114981073);
        this.btnFromCode.Size = new Size(26, 23);
        this.btnFromCode.TabIndex = 5;
        this.btnFromCode.Click += new EventHandler(this.btnFromCode_Click);
        // 
        // lookBaseCurrency
        // 
        this.lookBaseCurrency.Location = new Point(80, 82);
        this.lookBaseCurrency.Name = StringTable.ains(1114981058);
        this.lookBaseCurrency.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.lookBaseCurrency.Properties.NullText = string.Empty;
        this.lookBaseCurrency.Size = new Size(123, 20);
        this.lookBaseCurrency.TabIndex = 4;
        this.lookBaseCurrency.EditValueChanged += new EventHandler(this.lookBaseCurrency_EditValueChanged);
        // 
        // lbFrom
        // 
        this.lbFrom.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lbFrom.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbFrom.Location = new Point(7, 86);
        this.lbFrom.Name = StringTable.ains(1114676483);
        this.lbFrom.Size = new Size(70, 13);
        this.lbFrom.TabIndex = 3;
        this.lbFrom.Text = StringTable.ains(1114699707);
        // 
        // edReportDate
        // 
        this.edReportDate.EditValue = null;
        this.edReportDate.Location = new Point(80, 24);
        this.edReportDate.Name = StringTable.ains(1114686818);
        this.edReportDate.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.edReportDate.Properties.ValidateOnEnterKey = true;
        this.edReportDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.edReportDate.Size = new Size(123, 20);
        this.edReportDate.TabIndex = 1;
        this.edReportDate.EditValueChanged += new EventHandler(this.edReportDate_EditValueChanged);
        // 
        // lbReportDate
        // 
        this.lbReportDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.lbReportDate.AutoSizeMode = LabelAutoSizeMode.None;
        this.lbReportDate.Location = new Point(7, 27);
        this.lbReportDate.Name = StringTable.ains(1114685316);
        this.lbReportDate.Size = new Size(70, 13);
        this.lbReportDate.TabIndex = 0;
        this.lbReportDate.Text = StringTable.ains(1115060645);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new Size(32, 32);
        this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.ains(1114677190));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // Report
        // 
        this.Report.SetEditEnabled(true);
        this.Report.SetActionsEnabled(true);
        this.Report.SetDatabasePath(string.Empty);
        this.Report.SetOwner(string.Empty);
        this.Report.Location = new Point(453, 21);
        this.Report.Name = StringTable.ains(1115092792);
        this.Report.SetSeparator(StringTable.ains(1114677127));
        this.Report.Size = new Size(327, 305);
        this.Report.SetSelectedFolder(string.Empty);
        this.Report.SetKind(StringTable.ains(1114673178));
        this.Report.TabIndex = 1;
        this.Report.AddChosenHandler(new EventHandler(this.Report_Chosen));
        this.Report.AddOpenedHandler(new EventHandler(this.Report_Opened));
        this.Report.AddEditedHandler(new EventHandler(this.Report_Edited));
        this.Report.AddCancelledHandler(new EventHandler(this.Report_Cancelled));
        // 
        // gridReport
        // 
        this.gridReport.Location = new Point(12, 332);
        this.gridReport.MainView = this.gridReportView;
        this.gridReport.Name = StringTable.ains(1114686157);
        this.gridReport.Size = new Size(768, 200);
        this.gridReport.TabIndex = 2;
        this.gridReport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridReportView});
        this.gridReport.Visible = false;
        // 
        // gridReportView
        // 
        this.gridReportView.Columns.AddRange(new GridColumn[] {
            this.colCode,
            this.colName,
            this.colRef,
            this.colDate,
            this.colAmount,
            this.colAmount3,
            this.colAmount2});
        this.gridReportView.GridControl = this.gridReport;
        this.gridReportView.Name = StringTable.ains(1114686202);
        this.gridReportView.OptionsView.ColumnAutoWidth = false;
        this.gridReportView.OptionsView.ShowGroupPanel = false;
        // 
        // colCode
        // 
        this.colCode.AppearanceHeader.Options.UseTextOptions = true;
        this.colCode.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colCode.Caption = StringTable.ains(1115215763);
        this.colCode.FieldName = StringTable.ains(1114749281);
        this.colCode.Name = StringTable.ains(1114644405);
        this.colCode.OptionsColumn.AllowEdit = false;
        this.colCode.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colCode.OptionsFilter.AllowAutoFilter = false;
        this.colCode.OptionsFilter.AllowFilter = false;
        this.colCode.Visible = true;
        this.colCode.VisibleIndex = 0;
        this.colCode.Width = 92;
        // 
        // colName
        // 
        this.colName.Caption = StringTable.ains(1115215800);
        this.colName.FieldName = StringTable.ains(1114646133);
        this.colName.Name = StringTable.ains(1114643541);
        this.colName.Visible = true;
        this.colName.VisibleIndex = 1;
        // 
        // colRef
        // 
        this.colRef.AppearanceHeader.Options.UseTextOptions = true;
        this.colRef.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colRef.Caption = StringTable.ains(1115215789);
        this.colRef.FieldName = StringTable.ains(1114684745);
        this.colRef.Name = StringTable.ains(1115129352);
        this.colRef.OptionsColumn.AllowEdit = false;
        this.colRef.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colRef.OptionsFilter.AllowAutoFilter = false;
        this.colRef.OptionsFilter.AllowFilter = false;
        this.colRef.Visible = true;
        this.colRef.VisibleIndex = 2;
        this.colRef.Width = 99;
        // 
        // colDate
        // 
        this.colDate.AppearanceHeader.Options.UseTextOptions = true;
        this.colDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colDate.Caption = StringTable.ains(1115129404);
        this.colDate.FieldName = StringTable.ains(1114679850);
        this.colDate.Name = StringTable.ains(1115129386);
        this.colDate.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colDate.OptionsFilter.AllowAutoFilter = false;
        this.colDate.OptionsFilter.AllowFilter = false;
        this.colDate.Visible = true;
        this.colDate.VisibleIndex = 3;
        this.colDate.Width = 92;
        // 
        // colAmount
        // 
        this.colAmount.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colAmount.Caption = StringTable.ains(1115129566);
        this.colAmount.ColumnEdit = this.repoAmount1;
        this.colAmount.FieldName = StringTable.ains(1114976969);
        this.colAmount.Name = StringTable.ains(1115129545);
        this.colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colAmount.OptionsFilter.AllowAutoFilter = false;
        this.colAmount.OptionsFilter.AllowFilter = false;
        this.colAmount.Visible = true;
        this.colAmount.VisibleIndex = 4;
        this.colAmount.Width = 66;
        // 
        // colAmount2
        // 
        this.colAmount2.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colAmount2.Caption = StringTable.ains(1115129594);
        this.colAmount2.ColumnEdit = this.repoAmount2;
        this.colAmount2.FieldName = StringTable.ains(1115054269);
        this.colAmount2.Name = StringTable.ains(1115129590);
        this.colAmount2.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colAmount2.OptionsFilter.AllowAutoFilter = false;
        this.colAmount2.OptionsFilter.AllowFilter = false;
        this.colAmount2.Visible = true;
        this.colAmount2.VisibleIndex = 6;
        this.colAmount2.Width = 66;
        // 
        // colAmount3
        // 
        this.colAmount3.AppearanceHeader.Options.UseTextOptions = true;
        this.colAmount3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        this.colAmount3.Caption = StringTable.ains(1115129496);
        this.colAmount3.FieldName = StringTable.ains(1114887407);
        this.colAmount3.Name = StringTable.ains(1115129495);
        this.colAmount3.OptionsColumn.AllowSort = DefaultBoolean.False;
        this.colAmount3.OptionsFilter.AllowAutoFilter = false;
        this.colAmount3.OptionsFilter.AllowFilter = false;
        this.colAmount3.Visible = true;
        this.colAmount3.VisibleIndex = 5;
        // 
        // PeriodReportForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new Size(792, 541);
        this.Controls.Add(this.gridReport);
        this.Controls.Add(this.Report);
        this.Controls.Add(this.gbPanelReport);
        this.Name = StringTable.ains(1115214933);
        this.Text = StringTable.ains(1115214969);
        this.Load += new EventHandler(this.form_Load);
        ((ISupportInitialize)(this.repoAmount1)).EndInit();
        ((ISupportInitialize)(this.repoAmount2)).EndInit();
        this.gbPanelReport.ResumeLayout(false);
        ((ISupportInitialize)(this.cmbName.Properties)).EndInit();
        ((ISupportInitialize)(this.cmbGroup.Properties)).EndInit();
        ((ISupportInitialize)(this.cmbReport.Properties)).EndInit();
        ((ISupportInitialize)(this.edDays.Properties)).EndInit();
        ((ISupportInitialize)(this.lookReportCurrency.Properties)).EndInit();
        ((ISupportInitialize)(this.lookBaseCurrency.Properties)).EndInit();
        ((ISupportInitialize)(this.edReportDate.Properties.VistaTimeProperties)).EndInit();
        ((ISupportInitialize)(this.edReportDate.Properties)).EndInit();
        ((ISupportInitialize)(this.imageCollection)).EndInit();
        ((ISupportInitialize)(this.gridReport)).EndInit();
        ((ISupportInitialize)(this.gridReportView)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
