/*
 * A filter form that collects search conditions and, when a report layout is picked in the list
 * editor, runs a query into a shared DataSet and passes it to a preview, design or print call. The
 * constructor stores gubun in req_type ("10" or "40"), which sets the window title and type code,
 * and hides the department row for "40". Load runs GetSetting, which sets the month's default
 * dates, fills the combos and configures the list editor. The Chosen, Edited and Opened events all
 * go through SearchData. It copies the main dates into orgGSTART/orgGEND, clears reportData, and
 * adds a query table and then the table from ireRequestListGet. Each start-side editor copies its
 * value to its end-side partner, so a range begins as a single value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

/// <summary>
/// 조회조건편집 - Form
/// </summary>
public sealed class ReportFilterForm11 : DevExpress.XtraEditors.XtraForm
{
    #region 필드

    /// <summary>
    /// Services built in the constructor from ConfigValues.Session, or with no arguments, and used
    /// for lookups, combo filling, queries and report display.
    /// </summary>
    QueryRunner queryRunner = null;
    AppDataService appDataService = null;
    PermissionChecker permissionChecker = null;
    ControlBinder controlBinder = null;
    PriceCalculator3 priceCalculator = null;

    /// <summary>
    /// Holds the result tables for one search. SearchData clears it before every run, and the
    /// report calls receive it as their data source.
    /// </summary>
    DataSet reportData = new DataSet("RESDataSet");

    UserSettings userSettings = new UserSettings();
    /// <summary>
    /// req_no is passed to the list editor as its owner. req_nm is placed into both query texts.
    /// For a gubun other than "10" or "40", req_no stays empty and req_nm keeps its initial "10".
    /// </summary>
    string req_no = string.Empty;
    string req_type = "10";
    string req_nm = "10";

    /// <summary>
    /// GetSetting sets these to the first and last moment of the current month. GetSearchConditins
    /// overwrites them before each search, and they feed the first two query parameters and the
    /// VALID_DATE clause.
    /// </summary>
    System.DateTime orgGSTART;
    System.DateTime orgGEND;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl codeLabel;
    private DevExpress.XtraEditors.ComboBoxEdit codeComboBox;
    private System.Windows.Forms.GroupBox conditionGroupBox;
    private DevExpress.XtraEditors.DateEdit endDateEdit;
    private DevExpress.XtraEditors.DateEdit startDateEdit;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl dateTildeLabel;
    private DevExpress.XtraEditors.LabelControl noLabel;
    private DevExpress.XtraEditors.LabelControl userLabel;
    private DevExpress.XtraEditors.TextEdit startNoTextEdit;
    private DevExpress.XtraEditors.SimpleButton startNoButton;
    private DevExpress.XtraEditors.SimpleButton endNoButton;
    private DevExpress.XtraEditors.LabelControl noTildeLabel;
    private DevExpress.XtraEditors.LabelControl userTildeLabel;
    private DevExpress.XtraEditors.SimpleButton endUserButton;
    private DevExpress.XtraEditors.LookUpEdit endUserLookUp;
    private DevExpress.XtraEditors.LookUpEdit startUserLookUp;
    private DevExpress.XtraEditors.TextEdit endNoTextEdit;
    private DevExpress.XtraEditors.LabelControl branchLabel;
    private DevExpress.XtraEditors.ComboBoxEdit branchComboBox;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private DevExpress.XtraEditors.ComboBoxEdit statusComboBox;
    private DevExpress.XtraEditors.LabelControl deptTildeLabel;
    private DevExpress.XtraEditors.SimpleButton endDeptButton;
    private DevExpress.XtraEditors.LookUpEdit endDeptLookUp;
    private DevExpress.XtraEditors.SimpleButton startDeptButton;
    private DevExpress.XtraEditors.LookUpEdit startDeptLookUp;
    private DevExpress.XtraEditors.LabelControl deptLabel;
    private ImageListEditor reportListEditor;
    private DevExpress.XtraEditors.TextEdit keywordTextEdit;
    private DevExpress.XtraEditors.LabelControl keywordLabel;
    private DevExpress.XtraEditors.DateEdit periodEndDateEdit;
    private DevExpress.XtraEditors.LabelControl periodLabel;
    private DevExpress.XtraEditors.LabelControl periodTildeLabel;
    private DevExpress.XtraEditors.TextEdit searchTextEdit;
    private DevExpress.XtraEditors.LabelControl searchLabel;
    private DevExpress.XtraEditors.SimpleButton searchButton;
    private DevExpress.XtraEditors.DateEdit periodStartDateEdit;
    #endregion


    #region   생성자
    /// <summary>
    /// InitializeComponent must run first, because the "40" branch hides controls it creates. gubun
    /// must not be null, since Equals is called on it.
    /// </summary>
    public ReportFilterForm11(string gubun)
    {
        //
        // Windows Form 디자인에 필요합니다.
        //
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();

        req_type = gubun;

        if (req_type.Equals("10"))
        {
            this.Text = " 견 적 접 수 검 색 ";

            req_no = "내용";
            req_nm = DocumentTypes.GetTypeCode("10");
        }
        else if (req_type.Equals("40"))
        {
            this.Text = " 발 주 접 수 검 색 ";

            req_no = "내용";
            req_nm = DocumentTypes.GetTypeCode("40");

            // Only the visibility changes. The department lookups are still bound as parameters,
            // and GetConditions adds their clause only if both texts are non-blank, which they
            // cannot become while hidden.
            deptLabel.Visible = false;
            startDeptLookUp.Visible = false;
            startDeptButton.Visible = false;
            deptTildeLabel.Visible = false;
            endDeptLookUp.Visible = false;
            endDeptButton.Visible = false;
        }

        userSettings.OpenFont();
    }

    #endregion

    #region 일반 메소드 선언

    /// <summary>
    /// Worked case: for any month, the start is day 1 at 00:00. The end is day 1 plus one month
    /// minus 1 ms, so for a 30-day month it is day 30 at 23:59:59.999.
    /// </summary>
    private void GetSetting()
    {
        orgGSTART = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        orgGEND = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        orgGEND = orgGEND.AddMonths(1).AddMilliseconds(-1);

        startDateEdit.EditValue = orgGSTART;
        endDateEdit.EditValue = orgGEND;

        periodStartDateEdit.EditValue = orgGSTART;
        periodEndDateEdit.EditValue = orgGEND;

        appDataService.SetupLookUpPair(startUserLookUp, endUserLookUp, "코드조회:SM");
        appDataService.SetupLookUpPair(startDeptLookUp, endDeptLookUp, "코드조회:DOM");
        appDataService.FillAndSetEnabled(codeComboBox, true);
        permissionChecker.FillBranchCombo(branchComboBox);

        statusComboBox.Properties.Items.Clear();
        statusComboBox.Properties.Items.Add("견적");
        statusComboBox.Properties.Items.Add("예약");
        statusComboBox.Properties.Items.Add("주문");

        // "견적" is the default. GetConditions adds a status fragment only for "예약" or "주문", so this
        // default adds no status condition.
        statusComboBox.EditValue = "견적";

        keywordTextEdit.EditValue = string.Empty;
        // This clears the period start set two lines above. The EditValueChanged handler then also
        // clears the period end, so the period filter begins switched off.
        periodStartDateEdit.EditValue = null;

        string itemFile = AppSettings.GetReportDesignPath();
        string repPath = Application.StartupPath + "\\data\\";

        // The database path, owner, folder and separator are all set before ReloadItems is called.
        reportListEditor.SetDatabasePath(itemFile);
        reportListEditor.SetOwner(req_no);
        reportListEditor.SetSelectedFolder(repPath);
        reportListEditor.SetEditEnabled(true);
        reportListEditor.SetActionsEnabled(true);
        reportListEditor.SetSeparator(AppSettings.ReportSeparator);
        reportListEditor.ReloadItems();

        // The two checks are independent. Either the design flag being off or MASTER mode alone
        // turns editing and actions off.
        if (!AppSettings.bDesignUseYN)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.MASTER)
        {
            reportListEditor.SetEditEnabled(false);
            reportListEditor.SetActionsEnabled(false);
        }

        reportListEditor.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        reportListEditor.MaximumSize = new Size(AppSettings.MinFormMaximumWidth, AppSettings.MinFormMaximumHeight);
        reportListEditor.MinimumSize = new Size(AppSettings.MinFormMinimumWidth, AppSettings.MinFormMinimumHeight);
        // The condition group box follows the list editor's height, plus 8 pixels.
        conditionGroupBox.Height = reportListEditor.Height + 8;
    }

    /// <summary>
    /// Must run before the query is bound, because RequestListGet and ireRequestListGet read the
    /// fields, not the date editors.
    /// </summary>
    private void GetSearchConditins()
    {
        orgGSTART = startDateEdit.DateTime;
        orgGEND = endDateEdit.DateTime;
    }

    /// <summary>
    /// Joins fixed table fragments around req_nm and the current condition text. GetConditions
    /// reads the editors at call time, so the text matches the form at the moment of the search.
    /// </summary>
    private string BuildQuery()
    {
        return StringTable.GetString(1115201314) + req_nm + StringTable.GetString(1115088555) + GetConditions() +
               StringTable.GetString(1115200677) + StringTable.GetString(1115034047);
    }

    /// <summary>
    /// Same structure as BuildQuery with a different head and tail fragment. SearchData picks it
    /// for the summary-type report names.
    /// </summary>
    private string BuildSummaryQuery()
    {
        return StringTable.GetString(1115200087) + req_nm + StringTable.GetString(1115088555) + GetConditions() +
               StringTable.GetString(1115036794);
    }

    /// <summary>
    /// Appends one fixed fragment per filled filter and never concatenates editor values into the
    /// text. RequestListGet binds all parameters whatever fragments were added. A range pair counts
    /// only when both ends are non-blank; for example, a start number "A1" with a blank end adds
    /// nothing.
    /// </summary>
    private string GetConditions()
    {
        string gq = string.Empty;

        if (startDateEdit.EditValue != null)
        {
            gq = gq + StringTable.GetString(1115199562);
        }

        if (periodStartDateEdit.EditValue != null)
        {
            gq = gq + StringTable.GetString(1115199500);
        }

        if (!startNoTextEdit.Text.Trim().Equals(string.Empty) && !endNoTextEdit.Text.Trim().Equals(string.Empty))
        {
            gq = gq + StringTable.GetString(1115037161);
        }

        if (!startUserLookUp.Text.Trim().Equals(string.Empty) && !endUserLookUp.Text.Trim().Equals(string.Empty))
        {
            gq = gq + StringTable.GetString(1115037097);
        }

        if (!startDeptLookUp.Text.Trim().Equals(string.Empty) && !endDeptLookUp.Text.Trim().Equals(string.Empty))
        {
            gq = gq + StringTable.GetString(1115199687);
        }

        if (!codeComboBox.Text.Trim().Equals(string.Empty))
        {
            gq = gq + StringTable.GetString(1115036265);
        }

        // Only two of the three status items add a fragment. A blank or default status leaves the
        // query unfiltered by status.
        if (statusComboBox.Text.Trim().Equals("예약"))
        {
            gq = gq + StringTable.GetString(1115036218);
        }
        else if (statusComboBox.Text.Trim().Equals("주문"))
        {
            gq = gq + StringTable.GetString(1115036409);
        }

        if (!searchTextEdit.Text.Trim().Equals(string.Empty))
        {
            gq = gq + StringTable.GetString(1115199623);
        }

        if (!keywordTextEdit.Text.Trim().Equals(string.Empty))
        {
            gq = gq + StringTable.GetString(1115199827);
        }

        if (!branchComboBox.Text.Trim().Equals(string.Empty))
        {
            gq = gq + StringTable.GetString(1115036295);
        }

        return gq;
    }

    /// <summary>
    /// 조회 데이터 초기화
    /// </summary>
    private void RequestListGet(string q)
    {
        // Clears the tables again, binds 14 parameters and fills one table named "DYNA_DS_16". The
        // period dates are bound through DateTime even when their editors are empty.
        DataTable dt = null;
        string qU1 = string.Empty;

        reportData.Tables.Clear();

        qU1 = q;

        queryRunner.SetQuery(qU1);
        queryRunner.AddParameter(StringTable.GetString(1114687450), orgGSTART);
        queryRunner.AddParameter(StringTable.GetString(1114683844), orgGEND);
        queryRunner.AddParameter(StringTable.GetString(1115087929), startNoTextEdit.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1114735336), endNoTextEdit.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1115087926), startUserLookUp.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1115087908), endUserLookUp.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1115088082), startDeptLookUp.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1115088064), endDeptLookUp.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1114667153), searchTextEdit.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1115199843), periodStartDateEdit.DateTime);
        queryRunner.AddParameter(StringTable.GetString(1115199764), periodEndDateEdit.DateTime);

        // The keyword is wrapped between two copies of the same fragment. GetSetting sets its
        // EditValue to an empty string, so ToString has a value on the first search.
        queryRunner.AddParameter(StringTable.GetString(1114826909), StringTable.GetString(1114637616) + keywordTextEdit.EditValue.ToString() + StringTable.GetString(1114637616));
        queryRunner.AddParameter(StringTable.GetString(1115088031), codeComboBox.EditValue);
        queryRunner.AddParameter(StringTable.GetString(1114748287), branchComboBox.EditValue);

        dt = null;

        // When FillTable returns a positive number, no table is added. reportData then holds only
        // the table that ireRequestListGet appends afterwards.
        if (queryRunner.FillTable("DYNA_DS_16", ref dt, true) > 0)
        {
            return;
        }

        reportData.Tables.Add(dt);
    }

    /// <summary>
    /// 기간 별 목록 조회
    /// </summary>
    private void ireRequestListGet()
    {
        // Builds an extra table from an EntryTable of setting values plus a VALID_DATE clause. The
        // clause uses only the two dates, formatted as eight digits; for a start on day 1 the
        // start string ends in "01".
        DataTable dt = null;
        EntryTable re = new EntryTable();

        string qU1 = "WHERE A.VALID_DATE >= '" + orgGSTART.ToString("yyyyMMdd") + "' AND A.VALID_DATE <= '" + orgGEND.ToString("yyyyMMdd") + "'";

        // With the agency flag set, the vendor code comes from AppSettings. Otherwise it is read
        // from the settings cache.
        if (AppSettings.G_USE_AGENCY)
        {
            re.UpdateField(StringTable.GetString(1114687375), AppSettings.GVendorCode);
        }
        else
        {
            re.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }

        // With the partner flag set, three codes come from AppSettings. Otherwise four fields are
        // read from the cache, one of which the partner branch does not set.
        if (AppSettings.G_USE_PARTNER)
        {
            re.UpdateField(StringTable.GetString(1114687395), AppSettings.GPartnerCode);
            re.UpdateField(StringTable.GetString(1114686545), AppSettings.GCustomerCode);
            re.UpdateField(StringTable.GetString(1114686543), AppSettings.GClubCode);
        }
        else
        {
            re.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            re.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            re.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            re.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
        }

        re.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        re.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        re.UpdateField(StringTable.GetString(1114686718), qU1);

        dt = re.GetTable();

        reportData.Tables.Add(dt);
    }

    /// <summary>
    /// 선택한 양식에 맞는 데이터 조회
    /// </summary>
    private void SearchData(string reportName)
    {
        // The order matters: the dates are captured first, so the parameters match the editors.
        // The tables are then cleared, so no table from an earlier search is carried over.
        GetSearchConditins();

        reportData.Tables.Clear();

        // For type "10" two report names share BuildQuery. If the name matches no branch, no query
        // runs, and only the ireRequestListGet table reaches the report.
        if (req_type.Equals("10"))
        {
            if (reportName == StringTable.GetString(1115143292))
            {
                RequestListGet(BuildQuery());
            }
            else if (reportName == StringTable.GetString(1115143277))
            {
                RequestListGet(BuildSummaryQuery());
            }
            else if (reportName == StringTable.GetString(1115199750))
            {
                RequestListGet(BuildQuery());
            }
        }
        else if (req_type.Equals("40"))
        {
            if (reportName == StringTable.GetString(1115199787))
            {
                RequestListGet(BuildQuery());
            }
            else if (reportName == StringTable.GetString(1115199965))
            {
                RequestListGet(BuildSummaryQuery());
            }
        }

        // Runs for every report and type after the query. When the query table exists, it comes
        // before this one in reportData.
        ireRequestListGet();
    }
    #endregion

    #region 이벤트 영역

    private void ReportFilterForm11_Load(object sender, EventArgs e)
    {
        GetSetting();
    }

    /// <summary>
    /// After a pick the end user takes the start's edit value, so the range starts as a single
    /// user.
    /// </summary>
    private void startUserButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindLookupValue(startUserLookUp);
        endUserLookUp.EditValue = startUserLookUp.EditValue;
    }

    /// <summary>
    /// Every change to the start user overwrites the end user, so a different end must be chosen
    /// after the start.
    /// </summary>
    private void startUserLookUp_EditValueChanged(object sender, EventArgs e)
    {
        endUserLookUp.EditValue = startUserLookUp.EditValue;
    }

    private void endUserButton_Click(object sender, EventArgs e)
    {
        // Sets only the end user, which lets the range widen beyond the start.
        controlBinder.BindLookupValue(endUserLookUp);
    }

    /// <summary>
    /// The lookup name depends on the type, and for any type other than "10" or "40" the button
    /// does nothing.
    /// </summary>
    private void startNoButton_Click(object sender, EventArgs e)
    {
        if (req_type.Equals("10"))
        {
            controlBinder.BindEditByName(startNoTextEdit, StringTable.GetString(1115199951));
            return;
        }

        if (req_type.Equals("40"))
        {
            controlBinder.BindEditByName(startNoTextEdit, StringTable.GetString(1115199993));
        }
    }

    /// <summary>
    /// Mirrors the start number into the end number on every edit. A typed start therefore also
    /// becomes the end until the end is changed.
    /// </summary>
    private void startNoTextEdit_EditValueChanged(object sender, EventArgs e)
    {
        endNoTextEdit.EditValue = startNoTextEdit.EditValue;
    }

    private void endNoButton_Click(object sender, EventArgs e)
    {
        if (req_type.Equals("10"))
        {
            controlBinder.BindEditByName(endNoTextEdit, StringTable.GetString(1115199951));
            return;
        }

        if (req_type.Equals("40"))
        {
            controlBinder.BindEditByName(endNoTextEdit, StringTable.GetString(1115199993));
        }
    }

    /// <summary>
    /// Same mirroring as the user pair, applied to departments.
    /// </summary>
    private void startDeptLookUp_EditValueChanged(object sender, EventArgs e)
    {
        endDeptLookUp.EditValue = startDeptLookUp.EditValue;
    }

    /// <summary>
    /// After a pick the end department takes the start's edit value, so the range starts as a
    /// single department.
    /// </summary>
    private void startDeptButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(startDeptLookUp);
        endDeptLookUp.EditValue = startDeptLookUp.EditValue;
    }

    private void endDeptButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindSecondLookupValue(endDeptLookUp);
    }

    /// <summary>
    /// Cancelling in the list editor closes the whole form.
    /// </summary>
    private void reportListEditor_Cancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// The three list events differ only in their last call. Each one reruns the full search for
    /// the selected report value and then passes the layout path and the fresh data along.
    /// </summary>
    private void reportListEditor_Edited(object sender, EventArgs e)
    {
        string text = reportListEditor.GetFullSelectedPath();
        SearchData(reportListEditor.GetSelectedValue());
        ControlBinder.ShowReportWindow(text, reportData);
    }

    private void reportListEditor_Opened(object sender, EventArgs e)
    {
        string text = reportListEditor.GetFullSelectedPath();
        SearchData(reportListEditor.GetSelectedValue());
        ControlBinder.PrintReport(text, reportData);
    }

    /// <summary>
    /// Only formats the search text. It runs no query; searches start from the list editor events.
    /// </summary>
    private void searchButton_Click(object sender, EventArgs e)
    {
        controlBinder.FormatTextValue(searchTextEdit);
    }

    /// <summary>
    /// Clearing the period start also clears the period end. Setting a start leaves the end as it
    /// is.
    /// </summary>
    private void periodStartDateEdit_EditValueChanged(object sender, EventArgs e)
    {
        if (periodStartDateEdit.EditValue == null)
        {
            periodEndDateEdit.EditValue = null;
        }
    }

    private void reportListEditor_Chosen(object sender, EventArgs e)
    {
        string text = reportListEditor.GetFullSelectedPath();
        SearchData(reportListEditor.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(text, reportData);
    }

    #endregion

    /// <summary>
    /// components owns the image collection, which is created with it in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires the handlers. The start-user button is a local
    /// variable, reachable only through the group box's controls. The Text set here is replaced by
    /// the constructor for types "10" and "40".
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.XtraEditors.SimpleButton startUserButton;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm11));
        this.endNoTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.conditionGroupBox = new System.Windows.Forms.GroupBox();
        this.searchButton = new DevExpress.XtraEditors.SimpleButton();
        this.keywordTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.keywordLabel = new DevExpress.XtraEditors.LabelControl();
        this.periodEndDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.periodLabel = new DevExpress.XtraEditors.LabelControl();
        this.periodTildeLabel = new DevExpress.XtraEditors.LabelControl();
        this.searchTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.searchLabel = new DevExpress.XtraEditors.LabelControl();
        this.deptTildeLabel = new DevExpress.XtraEditors.LabelControl();
        this.endDeptButton = new DevExpress.XtraEditors.SimpleButton();
        this.endDeptLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.startDeptButton = new DevExpress.XtraEditors.SimpleButton();
        this.startDeptLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.deptLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusLabel = new DevExpress.XtraEditors.LabelControl();
        this.statusComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.branchLabel = new DevExpress.XtraEditors.LabelControl();
        this.branchComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.userTildeLabel = new DevExpress.XtraEditors.LabelControl();
        this.endUserButton = new DevExpress.XtraEditors.SimpleButton();
        this.endUserLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.startUserLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.endNoButton = new DevExpress.XtraEditors.SimpleButton();
        this.noTildeLabel = new DevExpress.XtraEditors.LabelControl();
        this.startNoButton = new DevExpress.XtraEditors.SimpleButton();
        this.startNoTextEdit = new DevExpress.XtraEditors.TextEdit();
        this.noLabel = new DevExpress.XtraEditors.LabelControl();
        this.userLabel = new DevExpress.XtraEditors.LabelControl();
        this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateTildeLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportListEditor = new ImageListEditor();
        this.periodStartDateEdit = new DevExpress.XtraEditors.DateEdit();
        startUserButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.endNoTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).BeginInit();
        this.conditionGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.keywordTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodEndDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodEndDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDeptLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDeptLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchComboBox.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endUserLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startUserLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startNoTextEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodStartDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodStartDateEdit.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // startUserButton
        // 
        startUserButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1114980906))));
        startUserButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        startUserButton.Location = new System.Drawing.Point(206, 73);
        startUserButton.Name = StringTable.GetString(1114981073);
        startUserButton.Size = new System.Drawing.Size(26, 23);
        startUserButton.TabIndex = 7;
        startUserButton.Click += new System.EventHandler(this.startUserButton_Click);
        // 
        // endNoTextEdit
        // 
        this.endNoTextEdit.Location = new System.Drawing.Point(271, 49);
        this.endNoTextEdit.Name = StringTable.GetString(1115089281);
        this.endNoTextEdit.Size = new System.Drawing.Size(123, 20);
        this.endNoTextEdit.TabIndex = 4;
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(7, 129);
        this.codeLabel.Name = StringTable.GetString(1114686650);
        this.codeLabel.Size = new System.Drawing.Size(70, 13);
        this.codeLabel.TabIndex = 62;
        this.codeLabel.Text = StringTable.GetString(1114642706);
        // 
        // codeComboBox
        // 
        this.codeComboBox.Location = new System.Drawing.Point(80, 126);
        this.codeComboBox.Name = StringTable.GetString(1114642689);
        this.codeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.codeComboBox.Size = new System.Drawing.Size(123, 20);
        this.codeComboBox.TabIndex = 14;
        // 
        // conditionGroupBox
        // 
        this.conditionGroupBox.Controls.Add(this.periodStartDateEdit);
        this.conditionGroupBox.Controls.Add(this.searchButton);
        this.conditionGroupBox.Controls.Add(this.keywordTextEdit);
        this.conditionGroupBox.Controls.Add(this.keywordLabel);
        this.conditionGroupBox.Controls.Add(this.periodEndDateEdit);
        this.conditionGroupBox.Controls.Add(this.periodLabel);
        this.conditionGroupBox.Controls.Add(this.periodTildeLabel);
        this.conditionGroupBox.Controls.Add(this.searchTextEdit);
        this.conditionGroupBox.Controls.Add(this.searchLabel);
        this.conditionGroupBox.Controls.Add(this.deptTildeLabel);
        this.conditionGroupBox.Controls.Add(this.endDeptButton);
        this.conditionGroupBox.Controls.Add(this.endDeptLookUp);
        this.conditionGroupBox.Controls.Add(this.startDeptButton);
        this.conditionGroupBox.Controls.Add(this.startDeptLookUp);
        this.conditionGroupBox.Controls.Add(this.deptLabel);
        this.conditionGroupBox.Controls.Add(this.statusLabel);
        this.conditionGroupBox.Controls.Add(this.statusComboBox);
        this.conditionGroupBox.Controls.Add(this.branchLabel);
        this.conditionGroupBox.Controls.Add(this.branchComboBox);
        this.conditionGroupBox.Controls.Add(this.userTildeLabel);
        this.conditionGroupBox.Controls.Add(this.endUserButton);
        this.conditionGroupBox.Controls.Add(this.endUserLookUp);
        this.conditionGroupBox.Controls.Add(startUserButton);
        this.conditionGroupBox.Controls.Add(this.startUserLookUp);
        this.conditionGroupBox.Controls.Add(this.endNoButton);
        this.conditionGroupBox.Controls.Add(this.noTildeLabel);
        this.conditionGroupBox.Controls.Add(this.endNoTextEdit);
        this.conditionGroupBox.Controls.Add(this.startNoButton);
        this.conditionGroupBox.Controls.Add(this.startNoTextEdit);
        this.conditionGroupBox.Controls.Add(this.noLabel);
        this.conditionGroupBox.Controls.Add(this.userLabel);
        this.conditionGroupBox.Controls.Add(this.endDateEdit);
        this.conditionGroupBox.Controls.Add(this.startDateEdit);
        this.conditionGroupBox.Controls.Add(this.dateLabel);
        this.conditionGroupBox.Controls.Add(this.dateTildeLabel);
        this.conditionGroupBox.Controls.Add(this.codeLabel);
        this.conditionGroupBox.Controls.Add(this.codeComboBox);
        this.conditionGroupBox.Location = new System.Drawing.Point(12, 13);
        this.conditionGroupBox.Name = StringTable.GetString(1115079426);
        this.conditionGroupBox.Size = new System.Drawing.Size(435, 329);
        this.conditionGroupBox.TabIndex = 0;
        this.conditionGroupBox.TabStop = false;
        // 
        // searchButton
        // 
        this.searchButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1115048330))));
        this.searchButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.searchButton.Location = new System.Drawing.Point(209, 228);
        this.searchButton.Name = StringTable.GetString(1114866311);
        this.searchButton.Size = new System.Drawing.Size(26, 23);
        this.searchButton.TabIndex = 140;
        this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
        // 
        // keywordTextEdit
        // 
        this.keywordTextEdit.Location = new System.Drawing.Point(80, 280);
        this.keywordTextEdit.Name = StringTable.GetString(1114641917);
        this.keywordTextEdit.Size = new System.Drawing.Size(123, 20);
        this.keywordTextEdit.TabIndex = 134;
        // 
        // keywordLabel
        // 
        this.keywordLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.keywordLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.keywordLabel.Location = new System.Drawing.Point(13, 283);
        this.keywordLabel.Name = StringTable.GetString(1114757262);
        this.keywordLabel.Size = new System.Drawing.Size(63, 13);
        this.keywordLabel.TabIndex = 138;
        this.keywordLabel.Text = StringTable.GetString(1114701240);
        // 
        // periodEndDateEdit
        // 
        this.periodEndDateEdit.EditValue = null;
        this.periodEndDateEdit.Location = new System.Drawing.Point(271, 254);
        this.periodEndDateEdit.Name = StringTable.GetString(1115199988);
        this.periodEndDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.periodEndDateEdit.Properties.ValidateOnEnterKey = true;
        this.periodEndDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.periodEndDateEdit.Size = new System.Drawing.Size(123, 20);
        this.periodEndDateEdit.TabIndex = 133;
        // 
        // periodLabel
        // 
        this.periodLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.periodLabel.Location = new System.Drawing.Point(7, 257);
        this.periodLabel.Name = StringTable.GetString(1114641818);
        this.periodLabel.Size = new System.Drawing.Size(70, 13);
        this.periodLabel.TabIndex = 136;
        this.periodLabel.Text = StringTable.GetString(1115199970);
        // 
        // periodTildeLabel
        // 
        this.periodTildeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.periodTildeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.periodTildeLabel.Location = new System.Drawing.Point(234, 257);
        this.periodTildeLabel.Name = StringTable.GetString(1114757321);
        this.periodTildeLabel.Size = new System.Drawing.Size(34, 13);
        this.periodTildeLabel.TabIndex = 137;
        this.periodTildeLabel.Text = StringTable.GetString(1114686796);
        // 
        // searchTextEdit
        // 
        this.searchTextEdit.Location = new System.Drawing.Point(80, 229);
        this.searchTextEdit.Name = StringTable.GetString(1114866405);
        this.searchTextEdit.Size = new System.Drawing.Size(123, 20);
        this.searchTextEdit.TabIndex = 130;
        // 
        // searchLabel
        // 
        this.searchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.searchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.searchLabel.Location = new System.Drawing.Point(13, 232);
        this.searchLabel.Name = StringTable.GetString(1114757481);
        this.searchLabel.Size = new System.Drawing.Size(63, 13);
        this.searchLabel.TabIndex = 135;
        this.searchLabel.Text = StringTable.GetString(1114667466);
        // 
        // deptTildeLabel
        // 
        this.deptTildeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.deptTildeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.deptTildeLabel.Location = new System.Drawing.Point(234, 103);
        this.deptTildeLabel.Name = StringTable.GetString(1114685228);
        this.deptTildeLabel.Size = new System.Drawing.Size(34, 13);
        this.deptTildeLabel.TabIndex = 120;
        this.deptTildeLabel.Text = StringTable.GetString(1114686796);
        // 
        // endDeptButton
        // 
        this.endDeptButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1115092553))));
        this.endDeptButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.endDeptButton.Location = new System.Drawing.Point(397, 99);
        this.endDeptButton.Name = StringTable.GetString(1115092592);
        this.endDeptButton.Size = new System.Drawing.Size(26, 23);
        this.endDeptButton.TabIndex = 13;
        this.endDeptButton.Click += new System.EventHandler(this.endDeptButton_Click);
        // 
        // endDeptLookUp
        // 
        this.endDeptLookUp.Location = new System.Drawing.Point(271, 100);
        this.endDeptLookUp.Name = StringTable.GetString(1115092577);
        this.endDeptLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.endDeptLookUp.Properties.NullText = string.Empty;
        this.endDeptLookUp.Size = new System.Drawing.Size(123, 20);
        this.endDeptLookUp.TabIndex = 12;
        // 
        // startDeptButton
        // 
        this.startDeptButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1115092497))));
        this.startDeptButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.startDeptButton.Location = new System.Drawing.Point(206, 99);
        this.startDeptButton.Name = StringTable.GetString(1115092536);
        this.startDeptButton.Size = new System.Drawing.Size(26, 23);
        this.startDeptButton.TabIndex = 11;
        this.startDeptButton.Click += new System.EventHandler(this.startDeptButton_Click);
        // 
        // startDeptLookUp
        // 
        this.startDeptLookUp.Location = new System.Drawing.Point(80, 100);
        this.startDeptLookUp.Name = StringTable.GetString(1115092521);
        this.startDeptLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startDeptLookUp.Properties.NullText = string.Empty;
        this.startDeptLookUp.Size = new System.Drawing.Size(123, 20);
        this.startDeptLookUp.TabIndex = 10;
        this.startDeptLookUp.EditValueChanged += new System.EventHandler(this.startDeptLookUp_EditValueChanged);
        // 
        // deptLabel
        // 
        this.deptLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.deptLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.deptLabel.Location = new System.Drawing.Point(7, 104);
        this.deptLabel.Name = StringTable.GetString(1114700685);
        this.deptLabel.Size = new System.Drawing.Size(70, 13);
        this.deptLabel.TabIndex = 115;
        this.deptLabel.Text = StringTable.GetString(1115044884);
        // 
        // statusLabel
        // 
        this.statusLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.statusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.statusLabel.Location = new System.Drawing.Point(7, 155);
        this.statusLabel.Name = StringTable.GetString(1114676699);
        this.statusLabel.Size = new System.Drawing.Size(70, 13);
        this.statusLabel.TabIndex = 113;
        this.statusLabel.Text = StringTable.GetString(1115036530);
        // 
        // statusComboBox
        // 
        this.statusComboBox.Location = new System.Drawing.Point(80, 152);
        this.statusComboBox.Name = StringTable.GetString(1115036515);
        this.statusComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.statusComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.statusComboBox.Size = new System.Drawing.Size(123, 20);
        this.statusComboBox.TabIndex = 15;
        // 
        // branchLabel
        // 
        this.branchLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.branchLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.branchLabel.Location = new System.Drawing.Point(7, 181);
        this.branchLabel.Name = StringTable.GetString(1114777795);
        this.branchLabel.Size = new System.Drawing.Size(70, 13);
        this.branchLabel.TabIndex = 111;
        this.branchLabel.Text = StringTable.GetString(1114699881);
        // 
        // branchComboBox
        // 
        this.branchComboBox.Location = new System.Drawing.Point(80, 178);
        this.branchComboBox.Name = StringTable.GetString(1115092573);
        this.branchComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.branchComboBox.Size = new System.Drawing.Size(123, 20);
        this.branchComboBox.TabIndex = 16;
        // 
        // userTildeLabel
        // 
        this.userTildeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.userTildeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.userTildeLabel.Location = new System.Drawing.Point(234, 77);
        this.userTildeLabel.Name = StringTable.GetString(1114685154);
        this.userTildeLabel.Size = new System.Drawing.Size(34, 13);
        this.userTildeLabel.TabIndex = 85;
        this.userTildeLabel.Text = StringTable.GetString(1114686796);
        // 
        // endUserButton
        // 
        this.endUserButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1115092681))));
        this.endUserButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.endUserButton.Location = new System.Drawing.Point(397, 73);
        this.endUserButton.Name = StringTable.GetString(1115092734);
        this.endUserButton.Size = new System.Drawing.Size(26, 23);
        this.endUserButton.TabIndex = 9;
        this.endUserButton.Click += new System.EventHandler(this.endUserButton_Click);
        // 
        // endUserLookUp
        // 
        this.endUserLookUp.Location = new System.Drawing.Point(271, 74);
        this.endUserLookUp.Name = StringTable.GetString(1115036435);
        this.endUserLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.endUserLookUp.Properties.NullText = string.Empty;
        this.endUserLookUp.Size = new System.Drawing.Size(123, 20);
        this.endUserLookUp.TabIndex = 8;
        // 
        // startUserLookUp
        // 
        this.startUserLookUp.Location = new System.Drawing.Point(80, 74);
        this.startUserLookUp.Name = StringTable.GetString(1114981058);
        this.startUserLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startUserLookUp.Properties.NullText = string.Empty;
        this.startUserLookUp.Size = new System.Drawing.Size(123, 20);
        this.startUserLookUp.TabIndex = 6;
        this.startUserLookUp.EditValueChanged += new System.EventHandler(this.startUserLookUp_EditValueChanged);
        // 
        // endNoButton
        // 
        this.endNoButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1115092651))));
        this.endNoButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.endNoButton.Location = new System.Drawing.Point(397, 48);
        this.endNoButton.Name = StringTable.GetString(1115092817);
        this.endNoButton.Size = new System.Drawing.Size(26, 23);
        this.endNoButton.TabIndex = 5;
        this.endNoButton.Click += new System.EventHandler(this.endNoButton_Click);
        // 
        // noTildeLabel
        // 
        this.noTildeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.noTildeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noTildeLabel.Location = new System.Drawing.Point(234, 52);
        this.noTildeLabel.Name = StringTable.GetString(1114685097);
        this.noTildeLabel.Size = new System.Drawing.Size(34, 13);
        this.noTildeLabel.TabIndex = 79;
        this.noTildeLabel.Text = StringTable.GetString(1114686796);
        // 
        // startNoButton
        // 
        this.startNoButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1115092801))));
        this.startNoButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.startNoButton.Location = new System.Drawing.Point(206, 48);
        this.startNoButton.Name = StringTable.GetString(1115092855);
        this.startNoButton.Size = new System.Drawing.Size(26, 23);
        this.startNoButton.TabIndex = 3;
        this.startNoButton.Click += new System.EventHandler(this.startNoButton_Click);
        // 
        // startNoTextEdit
        // 
        this.startNoTextEdit.Location = new System.Drawing.Point(80, 49);
        this.startNoTextEdit.Name = StringTable.GetString(1115092839);
        this.startNoTextEdit.Size = new System.Drawing.Size(123, 20);
        this.startNoTextEdit.TabIndex = 2;
        this.startNoTextEdit.EditValueChanged += new System.EventHandler(this.startNoTextEdit_EditValueChanged);
        // 
        // noLabel
        // 
        this.noLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.noLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.noLabel.Location = new System.Drawing.Point(7, 52);
        this.noLabel.Name = StringTable.GetString(1114684504);
        this.noLabel.Size = new System.Drawing.Size(70, 13);
        this.noLabel.TabIndex = 75;
        this.noLabel.Text = StringTable.GetString(1114700705);
        // 
        // userLabel
        // 
        this.userLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.userLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.userLabel.Location = new System.Drawing.Point(7, 78);
        this.userLabel.Name = StringTable.GetString(1114676483);
        this.userLabel.Size = new System.Drawing.Size(70, 13);
        this.userLabel.TabIndex = 74;
        this.userLabel.Text = StringTable.GetString(1114699707);
        // 
        // endDateEdit
        // 
        this.endDateEdit.EditValue = null;
        this.endDateEdit.Location = new System.Drawing.Point(271, 24);
        this.endDateEdit.Name = StringTable.GetString(1114686818);
        this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.endDateEdit.Properties.ValidateOnEnterKey = true;
        this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.endDateEdit.Size = new System.Drawing.Size(123, 20);
        this.endDateEdit.TabIndex = 1;
        // 
        // startDateEdit
        // 
        this.startDateEdit.EditValue = null;
        this.startDateEdit.Location = new System.Drawing.Point(80, 24);
        this.startDateEdit.Name = StringTable.GetString(1114686740);
        this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startDateEdit.Properties.ValidateOnEnterKey = true;
        this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.startDateEdit.Size = new System.Drawing.Size(123, 20);
        this.startDateEdit.TabIndex = 0;
        // 
        // dateLabel
        // 
        this.dateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateLabel.Location = new System.Drawing.Point(7, 27);
        this.dateLabel.Name = StringTable.GetString(1114685316);
        this.dateLabel.Size = new System.Drawing.Size(70, 13);
        this.dateLabel.TabIndex = 72;
        this.dateLabel.Text = StringTable.GetString(1114686639);
        // 
        // dateTildeLabel
        // 
        this.dateTildeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateTildeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateTildeLabel.Location = new System.Drawing.Point(234, 27);
        this.dateTildeLabel.Name = StringTable.GetString(1114685431);
        this.dateTildeLabel.Size = new System.Drawing.Size(34, 13);
        this.dateTildeLabel.TabIndex = 73;
        this.dateTildeLabel.Text = StringTable.GetString(1114686796);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.GetString(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.GetString(1115092757));
        // 
        // reportListEditor
        // 
        this.reportListEditor.SetEditEnabled(true);
        this.reportListEditor.SetActionsEnabled(true);
        this.reportListEditor.SetDatabasePath(string.Empty);
        this.reportListEditor.SetOwner(string.Empty);
        this.reportListEditor.Location = new System.Drawing.Point(453, 21);
        this.reportListEditor.Name = StringTable.GetString(1115092792);
        this.reportListEditor.SetSeparator(StringTable.GetString(1114677127));
        this.reportListEditor.Size = new System.Drawing.Size(327, 321);
        this.reportListEditor.SetSelectedFolder(string.Empty);
        this.reportListEditor.SetKind(StringTable.GetString(1114673178));
        this.reportListEditor.TabIndex = 116;
        this.reportListEditor.AddChosenHandler(new System.EventHandler(this.reportListEditor_Chosen));
        this.reportListEditor.AddOpenedHandler(new System.EventHandler(this.reportListEditor_Opened));
        this.reportListEditor.AddEditedHandler(new System.EventHandler(this.reportListEditor_Edited));
        this.reportListEditor.AddCancelledHandler(new System.EventHandler(this.reportListEditor_Cancelled));
        // 
        // periodStartDateEdit
        // 
        this.periodStartDateEdit.EditValue = null;
        this.periodStartDateEdit.Location = new System.Drawing.Point(80, 255);
        this.periodStartDateEdit.Name = StringTable.GetString(1115199892);
        this.periodStartDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.periodStartDateEdit.Properties.ValidateOnEnterKey = true;
        this.periodStartDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.periodStartDateEdit.Size = new System.Drawing.Size(123, 20);
        this.periodStartDateEdit.TabIndex = 141;
        this.periodStartDateEdit.EditValueChanged += new System.EventHandler(this.periodStartDateEdit_EditValueChanged);
        // 
        // ReportFilterForm11
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 391);
        this.Controls.Add(this.reportListEditor);
        this.Controls.Add(this.conditionGroupBox);
        this.Name = StringTable.GetString(1115199874);
        this.Text = " 견 적 접 수 검 색 ";
        this.Load += new System.EventHandler(this.ReportFilterForm11_Load);
        ((System.ComponentModel.ISupportInitialize)(this.endNoTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeComboBox.Properties)).EndInit();
        this.conditionGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.keywordTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodEndDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodEndDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.searchTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDeptLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDeptLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.statusComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.branchComboBox.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endUserLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startUserLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startNoTextEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodStartDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.periodStartDateEdit.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
