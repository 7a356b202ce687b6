/*
 * Builds and runs a filtered sales and stock-in report from a form of criteria, then hands the
 * result to a report viewer or printer. On load, getReportSet fills the filter controls with
 * defaults and sets up the template list. Each view, print or preview request follows the same
 * path: CheckDatesInPeriod, then makeSQL, which calls Report99 and its three filter builders and
 * then makeDS99 and make999, and finally a ControlBinder output call. The date fields (_tslTime,
 * _tslEndTime, _artaStart, _artaEnd) and the DataSet _ds999 are shared state. These steps
 * overwrite them in turn, so the call order matters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

/// <summary>
/// A sealed DevExpress form; its controls are wired to the handlers in this class by
/// InitializeComponent.
/// </summary>
public sealed class ReportForm20 : XtraForm {

    /// <summary>
    /// Runs the report query: makeDS99 sets the SQL text, binds every parameter by name, and then
    /// fills a table.
    /// </summary>
    private QueryRunner _accDA = null;
    private AppDataService _accA = null;
    private PermissionChecker _function = null;
    private ControlBinder _cbc = null;
    private DateTime _artaStart;
    private DateTime _artaEnd;
    /// <summary>
    /// The query's actual start and end instants; the end is pushed to the last millisecond of the
    /// chosen end day before it is used.
    /// </summary>
    private DateTime _tslTime;
    private DateTime _tslEndTime;
    private PriceCalculator3 _priceCalculator = null;
    /// <summary>
    /// Cleared and refilled on every request: first the query table (when one is built), then the
    /// header table from make999.
    /// </summary>
    private DataSet _ds999 = new DataSet("i1_Reports");
    private UserSettings _tracker = new UserSettings();
    /// <summary>
    /// Passed to the template list as its owner in getReportSet.
    /// </summary>
    private string _preDate = string.Empty;

    private IContainer components;
    private GroupBox groupBox1;
    private LabelControl labelControl_User;
    private SimpleButton simpleButton_User;
    private LookUpEdit comboBoxEdit_UserName;
    private ImageCollection imageCollection1;
    private LabelControl labelControl_UserTo;
    private SimpleButton simpleButton_UserId;
    private LookUpEdit comboBoxEdit_UserId;
    private DateEdit dateEdit_EndDate;
    private DateEdit dateEdit_StartDate;
    private LabelControl labelControl_Date;
    private LabelControl labelControl_DateTo;
    private SimpleButton simpleButton_TranNoEnd;
    private LabelControl labelControl_TranNoTo;
    private TextEdit textEdit_TranNoEnd;
    private SimpleButton simpleButton_TranNoStart;
    private TextEdit textEdit_TranNoStart;
    private LabelControl labelControl_TranNo;
    private LabelControl labelControl_period;
    private LabelControl labelControl_Status;
    private ComboBoxEdit comboBoxEdit_Status;
    private ImageListEditor TrackerControler;
    private LabelControl labelControl_ReportType;
    private ComboBoxEdit comboBoxEdit_ReportType;
    private ComboBoxEdit comboBoxEdit_RU;
    private LabelControl labelControl_RU;

    /// <summary>
    /// InitializeComponent must run first so that the controls exist; the data helpers share
    /// ConfigValues.Connection.
    /// </summary>
    public ReportForm20() {
        InitializeComponent();
        _accDA = new QueryRunner(ConfigValues.Connection);
        _accA = new AppDataService(ConfigValues.Connection);
        _function = new PermissionChecker();
        _priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        _cbc = new ControlBinder();

        _preDate = "1" + "9" + "1" + "2" + "/" + "1" + "2/1" + "2";
        _tracker.buildControlRequirment();
    }

    /// <summary>
    /// Load-time defaults. If the form opens on the 17th, _tslTime becomes the 1st of that month at
    /// midnight, and _tslEndTime becomes the 1st of the next month minus 1 ms, which is
    /// 23:59:59.999 on the current month's last day.
    /// </summary>
    private void getReportSet() {
        _tslTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        _tslEndTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        _tslEndTime = _tslEndTime.AddMonths(1).AddMilliseconds((double)-1);
        AppSettingsCache.GetMonthRange(_tslTime, out _artaStart, out _artaEnd);
        // The start editor shows the period start from GetMonthRange, while the end editor shows
        // the calendar month end, so the two defaults can come from different rules.
        dateEdit_StartDate.EditValue = _artaStart;
        dateEdit_EndDate.EditValue = _tslEndTime;
        // Fills the paired user lookups from the users table ordered by name; the name and id
        // lookups act as the "from" and "to" ends of a user range.
        _accA.SetupLookUpPair(comboBoxEdit_UserName, comboBoxEdit_UserId, "SELECT username,userid FROM users ORDER BY username");
        _accA.FillNamesCombo(comboBoxEdit_RU);

        comboBoxEdit_Status.Properties.Items.Clear();
        comboBoxEdit_Status.Properties.Items.Add("彙總");
        comboBoxEdit_Status.Properties.Items.Add("進貨");
        comboBoxEdit_Status.Properties.Items.Add("銷售");
        // "銷售" is the default status; the filter builders compare Text against the exact literals
        // added here.
        comboBoxEdit_Status.EditValue = "銷售";

        comboBoxEdit_ReportType.Properties.Items.Clear();
        comboBoxEdit_ReportType.Properties.Items.Add("寬");
        comboBoxEdit_ReportType.Properties.Items.Add("窄");
        comboBoxEdit_ReportType.Properties.Items.Add("彙總");
        // Report99 branches on SelectedIndex, so the order of these three items (0, 1, 2) is
        // significant.
        comboBoxEdit_ReportType.EditValue = "彙總";

        string databasePath = AppSettings.GetDatabasePath();
        string localRptRepository = Application.StartupPath + "\\i2_Repository\\";
        TrackerControler.SetDatabasePath(databasePath);
        TrackerControler.SetOwner(_preDate);
        TrackerControler.SetSelectedFolder(localRptRepository);
        TrackerControler.SetEditEnabled(true);
        TrackerControler.SetActionsEnabled(true);
        TrackerControler.SetSeparator(AppSettings.ReportSeparator);
        // Reloads only after the database path, owner, folder and separator are set, so the list
        // is built with the final configuration.
        TrackerControler.ReloadItems();
        // Either this setting or the Basic licence check below turns off editing and actions,
        // overriding the true values set just above.
        if (!AppSettings.AllowReportEdit) {
            TrackerControler.SetEditEnabled(false);
            TrackerControler.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Basic) {
            TrackerControler.SetEditEnabled(false);
            TrackerControler.SetActionsEnabled(false);
        }
        TrackerControler.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
        TrackerControler.MaximumSize = new System.Drawing.Size(AppSettings.MaxSizeW, AppSettings.MaxSizeH);
        TrackerControler.MinimumSize = new System.Drawing.Size(AppSettings.MinSizeW, AppSettings.MinSizeH);
        // The group box height follows the template list so that the two columns line up.
        this.groupBox1.Height = TrackerControler.Height + 8;
    }
    /// <summary>
    /// Recomputes the period from the current start date and shows it in the label; it also runs
    /// whenever the start date changes.
    /// </summary>
    private void getReportSetDate() {
        _tslTime = this.dateEdit_StartDate.DateTime;
        AppSettingsCache.GetMonthRange(_tslTime, out _artaStart, out _artaEnd);

        this.labelControl_period.Text = "報表區間：" + _artaStart.ToString("yyyy-MM-dd") + " 至 " + _artaEnd.ToString("yyyy-MM-dd");
    }

    /// <summary>
    /// Passes only when _artaStart &lt;= start, _artaStart &lt;= end and end &lt;= _artaEnd. For
    /// example, an end date one day past _artaEnd fails, shows the period text in a warning and
    /// returns false.
    /// </summary>
    private bool CheckDatesInPeriod() {
        DateTime tsStart, tsEnd;
        bool bolChk = false;
        tsStart = this.dateEdit_StartDate.DateTime;
        tsEnd = this.dateEdit_EndDate.DateTime;
        _tslTime = this.dateEdit_StartDate.DateTime;
        _tslEndTime = this.dateEdit_EndDate.DateTime;
        this.getReportSetDate();
        // Moves the end to one day later minus 1 ms. A chosen end of day 10 at 00:00 becomes
        // 23:59:59.999 on day 10, so the whole day falls inside the BETWEEN.
        _tslEndTime = _tslEndTime.AddDays(+1).AddMilliseconds(-1);
        if (this._artaStart <= tsStart && this._artaStart <= tsEnd && tsEnd <= _artaEnd) {
            bolChk = true;
        } else {
            MessageBox.Show("注意，系統資料區間範圍為 :\n" + this.labelControl_period.Text, AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            bolChk = false;
        }
        return bolChk;
    }

    /// <summary>
    /// Composes a UNION ALL of category amounts. Index 0 gives the sales and store-out parts, index
    /// 1 gives the stock-in group part, and index 2 gives all three. With no selection, only the
    /// ORDER BY text is returned.
    /// </summary>
    private string Report99() {
        string strSQL = string.Empty;
        string stockall = DocumentTypes.GetName("stockall") + " a inner join " + DocumentTypes.GetName("storein") + " b on a.tranno = b.tranno";
        string storeout = DocumentTypes.GetName("storeout");
        string allStockGroup = DocumentTypes.GetName("allstockgroup") + " c";
        if (this.comboBoxEdit_ReportType.SelectedIndex == 0 || this.comboBoxEdit_ReportType.SelectedIndex == 2) {
            // Every branch must alias its columns ClassID, ClassName, Status and Amount in the
            // same order, or the UNION ALL and the ORDER BY ClassID will not line up.
            strSQL = " select a.categoryid as ClassID, a.catename as ClassName, '出貨' as Status, " + DocumentTypes.GetName("salesamount") + " as Amount from " + stockall + " where (a.trandate between @startdate and @stopdate)" + Report999();
            strSQL += " union all ";
            strSQL = strSQL + " select d.categoryid as ClassID, d.catename as ClassName, '出貨' as Status, d.amount as Amount from " + storeout + " d where (d.trandate between @startdate and @stopdate)" + Report999_2();
        }
        if (this.comboBoxEdit_ReportType.SelectedIndex == 1 || this.comboBoxEdit_ReportType.SelectedIndex == 2) {
            // The separator is needed only when the earlier parts were already written, which
            // happens only for index 2.
            if (this.comboBoxEdit_ReportType.SelectedIndex == 2) {
                strSQL += " union all ";
            }
            strSQL = strSQL + " select c.categoryid as ClassID, c.catename as ClassName, '進貨' as Status, c.amount as Amount from " + allStockGroup + " where (c.trandate between @startdate and @stopdate)" + Report999H();
        }
        strSQL += " order by ClassID";
        return strSQL;
    }

    /// <summary>
    /// Appends AND clauses for alias "a". The transaction number range applies only when both ends
    /// are non-blank, and the user range only when both lookups have text. "銷售" excludes rows whose
    /// trancomment equals StockInTranComment, "進貨" keeps only those rows, and "彙總" adds no status
    /// clause.
    /// </summary>
    private string Report999() {
        string strWhere = string.Empty;
        if (!this.textEdit_TranNoStart.Text.Trim().Equals(string.Empty) && !this.textEdit_TranNoEnd.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (a.tranno between @TranNoStart and @TranNoStop)";
        }
        if (!this.comboBoxEdit_UserName.Text.Trim().Equals(string.Empty) && !this.comboBoxEdit_UserId.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (a.userid between @UserStart and @UserStop)";
        }
        if (!this.comboBoxEdit_RU.Text.Trim().Equals(string.Empty)) {
            // ru is left unqualified, so it resolves against whichever joined table in the FROM
            // clause has that column.
            strWhere += " and (ru=@ru)";
        }
        if (this.comboBoxEdit_Status.Text.Equals("銷售")) {
            strWhere = strWhere + " and (a.trancomment!=" + AppSettings.StockInTranComment.ToString() + ") ";
        } else if (this.comboBoxEdit_Status.Text.Equals("進貨")) {
            strWhere = strWhere + " and (a.trancomment=" + AppSettings.StockInTranComment.ToString() + ") ";
        }
        return strWhere;
    }

    /// <summary>
    /// Same filters as Report999, but for the store-out alias "d"; the clauses are joined by AND,
    /// so their order does not change the result.
    /// </summary>
    private string Report999_2() {
        string strWhere = string.Empty;
        if (!this.textEdit_TranNoStart.Text.Trim().Equals(string.Empty) && !this.textEdit_TranNoEnd.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (d.tranno between @TranNoStart and @TranNoStop)";
        }
        if (!this.comboBoxEdit_UserName.Text.Trim().Equals(string.Empty) && !this.comboBoxEdit_UserId.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (d.userid between @UserStart and @UserStop)";
        }
        if (this.comboBoxEdit_Status.Text.Equals("銷售")) {
            strWhere = strWhere + " and (d.trancomment!=" + AppSettings.StockInTranComment.ToString() + ") ";
        } else if (this.comboBoxEdit_Status.Text.Equals("進貨")) {
            strWhere = strWhere + " and (d.trancomment=" + AppSettings.StockInTranComment.ToString() + ") ";
        }
        if (!this.comboBoxEdit_RU.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (ru=@ru)";
        }
        return strWhere;
    }

    /// <summary>
    /// Same filters again for the stock-in group alias "c".
    /// </summary>
    private string Report999H() {
        string strWhere = string.Empty;
        if (!this.textEdit_TranNoStart.Text.Trim().Equals(string.Empty) && !this.textEdit_TranNoEnd.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (c.tranno between @TranNoStart and @TranNoStop)";
        }
        if (!this.comboBoxEdit_UserName.Text.Trim().Equals(string.Empty) && !this.comboBoxEdit_UserId.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (c.userid between @UserStart and @UserStop)";
        }
        if (this.comboBoxEdit_Status.Text.Equals("銷售")) {
            strWhere = strWhere + " and (c.trancomment!=" + AppSettings.StockInTranComment.ToString() + ") ";
        } else if (this.comboBoxEdit_Status.Text.Equals("進貨")) {
            strWhere = strWhere + " and (c.trancomment=" + AppSettings.StockInTranComment.ToString() + ") ";
        }
        if (!this.comboBoxEdit_RU.Text.Trim().Equals(string.Empty)) {
            strWhere += " and (ru=@ru)";
        }
        return strWhere;
    }

    private void makeDS99(string strSQL) {
        DataTable dt = null;
        _tslTime = this.dateEdit_StartDate.DateTime;
        // Repeats the end-of-day extension, because the controls may have changed since
        // CheckDatesInPeriod ran.
        _tslEndTime = this.dateEdit_EndDate.DateTime.AddDays(+1).AddMilliseconds(-1);
        _accDA.setSQL(strSQL);
        _accDA.addWithValue("@periodstart", _artaStart);
        _accDA.addWithValue("@startdate", _tslTime);
        _accDA.addWithValue("@stopdate", _tslEndTime);
        _accDA.addWithValue("@TranNoStart", this.textEdit_TranNoStart.EditValue);
        _accDA.addWithValue("@TranNoStop", this.textEdit_TranNoEnd.EditValue);
        _accDA.addWithValue("@UserStart", this.comboBoxEdit_UserName.EditValue);
        _accDA.addWithValue("@UserStop", this.comboBoxEdit_UserId.EditValue);
        _accDA.addWithValue("@ru", this.comboBoxEdit_RU.EditValue);
        dt = null;
        if (_accDA.FillTable("ßmakeDS99§", ref dt, true) > 0) {
            return;
        }
        _ds999.Tables.Add(dt);
    }

    /// <summary>
    /// Builds the header table for the report: shop details, header, footer and the date condition.
    /// The shop name and the contact block each come from AppSettings when the matching custom flag
    /// is set, and otherwise from AppSettingsCache. Contact is filled only in the cached branch.
    /// </summary>
    private void make999() {
        DataTable dt = null;
        EntryTable rs = new EntryTable();
        // Uses the instants set by makeDS99 or CheckDatesInPeriod. For a single day this gives
        // "00:00:00" to "23:59:59"; the format drops the milliseconds.
        string strWhere = "strStart= '" + _tslTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and strEnd = '" + _tslEndTime.ToString("yyyy-MM-dd HH:mm:ss") + "'";
        if (AppSettings.UseCustomShopName) {
            rs.UpdateField("ShopName", AppSettings.ShopName);
        } else {
            rs.UpdateField("ShopName", AppSettingsCache.GetValue2("shopname"));
        }
        if (AppSettings.UseCustomAddress) {
            rs.UpdateField("Address", AppSettings.Address);
            rs.UpdateField("Phone", AppSettings.Phone);
            rs.UpdateField("Fax", AppSettings.Fax);
        } else {
            rs.UpdateField("Address", AppSettingsCache.GetValue2("address"));
            rs.UpdateField("Contact", AppSettingsCache.GetValue2("contact"));
            rs.UpdateField("Phone", AppSettingsCache.GetValue2("phone"));
            rs.UpdateField("Fax", AppSettingsCache.GetValue2("fax"));
        }
        rs.UpdateField("Header", AppSettingsCache.GetValue2("header"));
        rs.UpdateField("Footer", AppSettingsCache.GetValue2("footer"));
        rs.UpdateField("Condition", strWhere);
        dt = rs.GetTable();
        _ds999.Tables.Add(dt);
    }

    private void makeSQL(string reportType) {
        this.getReportSetDate();
        _ds999.Tables.Clear();
        if (reportType == "Report99") {
            makeDS99(Report99());
        }
        make999();
    }

    private void form_Menu_Load(object sender, EventArgs e) {
        this.getReportSet();
    }

    private void simpleButton_Close_Click(object sender, EventArgs e) {
        Close();
    }

    /// <summary>
    /// After picking a user, the id end is set to the same value, so the range covers that one user
    /// unless the end is changed afterwards.
    /// </summary>
    private void simpleButton_User_Click(object sender, EventArgs e) {
        _cbc.BindLookupValue(comboBoxEdit_UserName);
        comboBoxEdit_UserId.EditValue = comboBoxEdit_UserName.EditValue;
    }

    private void comboBoxEdit_UserName_EditValueChanged(object sender, EventArgs e) {
        comboBoxEdit_UserId.EditValue = comboBoxEdit_UserName.EditValue;
    }

    private void simpleButton_UserId_Click(object sender, EventArgs e) {
        _cbc.BindLookupValue(comboBoxEdit_UserId);
    }

    private void dateEdit_StartTime_EditValueChanged(object sender, EventArgs e) {
        this.getReportSetDate();
    }

    /// <summary>
    /// Copying the start number to the end makes a single transaction number filter on its own; the
    /// end can still be edited afterwards.
    /// </summary>
    private void textEdit_TranNoStart_EditValueChanged(object sender, EventArgs e) {
        textEdit_TranNoEnd.EditValue = textEdit_TranNoStart.EditValue;
    }

    private void simpleButton_TranNoStart_Click(object sender, EventArgs e) {
        _cbc.BindEditByName(textEdit_TranNoStart, "stockall");
        textEdit_TranNoEnd.EditValue = textEdit_TranNoStart.EditValue;
    }

    private void simpleButton_TranNoEnd_Click(object sender, EventArgs e) {
        _cbc.BindEditByName(textEdit_TranNoEnd, "stockall");
    }

    private void simpleButton_CloseViewer_Click(object sender, EventArgs e) {
        this.Close();
    }

    /// <summary>
    /// This handler and the print and preview handlers below differ only in their final output
    /// call. InitializeComponent also hooks them to the template list: chosen runs preview, opened
    /// runs print, edited runs this one, and cancelled closes the form.
    /// </summary>
    private void simpleButton_ViewOutput_Click(object sender, EventArgs e) {
        if (!this.CheckDatesInPeriod()) {
            return;
        }
        // The path is read before makeSQL runs, so the template and the data come from the same
        // selection.
        string reportPath = TrackerControler.GetFullSelectedPath();
        this.makeSQL(TrackerControler.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, _ds999);
    }

    private void simpleButton_PrintReport_Click(object sender, EventArgs e) {
        if (!this.CheckDatesInPeriod()) {
            return;
        }
        string reportPath = TrackerControler.GetFullSelectedPath();
        this.makeSQL(TrackerControler.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, _ds999);
    }

    private void simpleButton_PreviewReport_Click(object sender, EventArgs e) {
        if (!this.CheckDatesInPeriod()) {
            return;
        }
        string reportPath = TrackerControler.GetFullSelectedPath();
        this.makeSQL(TrackerControler.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, _ds999);
    }

    /// <summary>
    /// Disposes the designer container, which owns imageCollection1, before the base form is
    /// disposed.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls and wires their events. The template list values set here are
    /// placeholders that getReportSet replaces at load.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm20));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.comboBoxEdit_RU = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl_ReportType = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEdit_ReportType = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEdit_Status = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl_period = new DevExpress.XtraEditors.LabelControl();
        this.simpleButton_TranNoEnd = new DevExpress.XtraEditors.SimpleButton();
        this.labelControl_TranNoTo = new DevExpress.XtraEditors.LabelControl();
        this.textEdit_TranNoEnd = new DevExpress.XtraEditors.TextEdit();
        this.simpleButton_TranNoStart = new DevExpress.XtraEditors.SimpleButton();
        this.textEdit_TranNoStart = new DevExpress.XtraEditors.TextEdit();
        this.labelControl_TranNo = new DevExpress.XtraEditors.LabelControl();
        this.dateEdit_EndDate = new DevExpress.XtraEditors.DateEdit();
        this.dateEdit_StartDate = new DevExpress.XtraEditors.DateEdit();
        this.labelControl_Date = new DevExpress.XtraEditors.LabelControl();
        this.labelControl_DateTo = new DevExpress.XtraEditors.LabelControl();
        this.labelControl_UserTo = new DevExpress.XtraEditors.LabelControl();
        this.simpleButton_UserId = new DevExpress.XtraEditors.SimpleButton();
        this.comboBoxEdit_UserId = new DevExpress.XtraEditors.LookUpEdit();
        this.simpleButton_User = new DevExpress.XtraEditors.SimpleButton();
        this.comboBoxEdit_UserName = new DevExpress.XtraEditors.LookUpEdit();
        this.labelControl_User = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.TrackerControler = new ImageListEditor();
        this.labelControl_RU = new DevExpress.XtraEditors.LabelControl();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RU.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ReportType.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_TranNoEnd.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_TranNoStart.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UserId.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UserName.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.labelControl_RU);
        this.groupBox1.Controls.Add(this.comboBoxEdit_RU);
        this.groupBox1.Controls.Add(this.labelControl_ReportType);
        this.groupBox1.Controls.Add(this.comboBoxEdit_ReportType);
        this.groupBox1.Controls.Add(this.labelControl_Status);
        this.groupBox1.Controls.Add(this.comboBoxEdit_Status);
        this.groupBox1.Controls.Add(this.labelControl_period);
        this.groupBox1.Controls.Add(this.simpleButton_TranNoEnd);
        this.groupBox1.Controls.Add(this.labelControl_TranNoTo);
        this.groupBox1.Controls.Add(this.textEdit_TranNoEnd);
        this.groupBox1.Controls.Add(this.simpleButton_TranNoStart);
        this.groupBox1.Controls.Add(this.textEdit_TranNoStart);
        this.groupBox1.Controls.Add(this.labelControl_TranNo);
        this.groupBox1.Controls.Add(this.dateEdit_EndDate);
        this.groupBox1.Controls.Add(this.dateEdit_StartDate);
        this.groupBox1.Controls.Add(this.labelControl_Date);
        this.groupBox1.Controls.Add(this.labelControl_DateTo);
        this.groupBox1.Controls.Add(this.labelControl_UserTo);
        this.groupBox1.Controls.Add(this.simpleButton_UserId);
        this.groupBox1.Controls.Add(this.comboBoxEdit_UserId);
        this.groupBox1.Controls.Add(this.simpleButton_User);
        this.groupBox1.Controls.Add(this.comboBoxEdit_UserName);
        this.groupBox1.Controls.Add(this.labelControl_User);
        this.groupBox1.Location = new System.Drawing.Point(12, 13);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(435, 313);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        // 
        // comboBoxEdit_RU
        // 
        this.comboBoxEdit_RU.Location = new System.Drawing.Point(84, 106);
        this.comboBoxEdit_RU.Name = "comboBoxEdit_RU";
        this.comboBoxEdit_RU.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_RU.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_RU.Properties.ValidateOnEnterKey = true;
        this.comboBoxEdit_RU.Size = new System.Drawing.Size(123, 20);
        this.comboBoxEdit_RU.TabIndex = 17;
        // 
        // labelControl_ReportType
        // 
        this.labelControl_ReportType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_ReportType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_ReportType.Location = new System.Drawing.Point(11, 174);
        this.labelControl_ReportType.Name = "labelControl_ReportType";
        this.labelControl_ReportType.Size = new System.Drawing.Size(70, 13);
        this.labelControl_ReportType.TabIndex = 19;
        this.labelControl_ReportType.Text = "類別：";
        // 
        // comboBoxEdit_ReportType
        // 
        this.comboBoxEdit_ReportType.Location = new System.Drawing.Point(84, 171);
        this.comboBoxEdit_ReportType.Name = "comboBoxEdit_ReportType";
        this.comboBoxEdit_ReportType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_ReportType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        this.comboBoxEdit_ReportType.Size = new System.Drawing.Size(123, 20);
        this.comboBoxEdit_ReportType.TabIndex = 20;
        // 
        // labelControl_Status
        // 
        this.labelControl_Status.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_Status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_Status.Location = new System.Drawing.Point(11, 200);
        this.labelControl_Status.Name = "labelControl_Status";
        this.labelControl_Status.Size = new System.Drawing.Size(70, 13);
        this.labelControl_Status.TabIndex = 21;
        this.labelControl_Status.Text = "狀態：";
        // 
        // comboBoxEdit_Status
        // 
        this.comboBoxEdit_Status.Location = new System.Drawing.Point(84, 197);
        this.comboBoxEdit_Status.Name = "comboBoxEdit_Status";
        this.comboBoxEdit_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_Status.Size = new System.Drawing.Size(123, 20);
        this.comboBoxEdit_Status.TabIndex = 22;
        // 
        // labelControl_period
        // 
        this.labelControl_period.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_period.Location = new System.Drawing.Point(84, 136);
        this.labelControl_period.Name = "labelControl_period";
        this.labelControl_period.Size = new System.Drawing.Size(343, 13);
        this.labelControl_period.TabIndex = 18;
        this.labelControl_period.Text = "報表區間";
        // 
        // simpleButton_TranNoEnd
        // 
        this.simpleButton_TranNoEnd.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_TranNoEnd.Image")));
        this.simpleButton_TranNoEnd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButton_TranNoEnd.Location = new System.Drawing.Point(401, 25);
        this.simpleButton_TranNoEnd.Name = "simpleButton_TranNoEnd";
        this.simpleButton_TranNoEnd.Size = new System.Drawing.Size(26, 23);
        this.simpleButton_TranNoEnd.TabIndex = 5;
        this.simpleButton_TranNoEnd.Click += new System.EventHandler(this.simpleButton_TranNoEnd_Click);
        // 
        // labelControl_TranNoTo
        // 
        this.labelControl_TranNoTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl_TranNoTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_TranNoTo.Location = new System.Drawing.Point(238, 29);
        this.labelControl_TranNoTo.Name = "labelControl_TranNoTo";
        this.labelControl_TranNoTo.Size = new System.Drawing.Size(34, 13);
        this.labelControl_TranNoTo.TabIndex = 3;
        this.labelControl_TranNoTo.Text = "至";
        // 
        // textEdit_TranNoEnd
        // 
        this.textEdit_TranNoEnd.Location = new System.Drawing.Point(275, 26);
        this.textEdit_TranNoEnd.Name = "textEdit_TranNoEnd";
        this.textEdit_TranNoEnd.Size = new System.Drawing.Size(123, 20);
        this.textEdit_TranNoEnd.TabIndex = 4;
        // 
        // simpleButton_TranNoStart
        // 
        this.simpleButton_TranNoStart.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_TranNoStart.Image")));
        this.simpleButton_TranNoStart.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButton_TranNoStart.Location = new System.Drawing.Point(210, 25);
        this.simpleButton_TranNoStart.Name = "simpleButton_TranNoStart";
        this.simpleButton_TranNoStart.Size = new System.Drawing.Size(26, 23);
        this.simpleButton_TranNoStart.TabIndex = 2;
        this.simpleButton_TranNoStart.Click += new System.EventHandler(this.simpleButton_TranNoStart_Click);
        // 
        // textEdit_TranNoStart
        // 
        this.textEdit_TranNoStart.Location = new System.Drawing.Point(84, 26);
        this.textEdit_TranNoStart.Name = "textEdit_TranNoStart";
        this.textEdit_TranNoStart.Size = new System.Drawing.Size(123, 20);
        this.textEdit_TranNoStart.TabIndex = 1;
        this.textEdit_TranNoStart.EditValueChanged += new System.EventHandler(this.textEdit_TranNoStart_EditValueChanged);
        // 
        // labelControl_TranNo
        // 
        this.labelControl_TranNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_TranNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_TranNo.Location = new System.Drawing.Point(11, 29);
        this.labelControl_TranNo.Name = "labelControl_TranNo";
        this.labelControl_TranNo.Size = new System.Drawing.Size(70, 13);
        this.labelControl_TranNo.TabIndex = 0;
        this.labelControl_TranNo.Text = "單號：";
        // 
        // dateEdit_EndDate
        // 
        this.dateEdit_EndDate.EditValue = null;
        this.dateEdit_EndDate.Location = new System.Drawing.Point(275, 78);
        this.dateEdit_EndDate.Name = "dateEdit_EndDate";
        this.dateEdit_EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit_EndDate.Properties.ValidateOnEnterKey = true;
        this.dateEdit_EndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit_EndDate.Size = new System.Drawing.Size(123, 20);
        this.dateEdit_EndDate.TabIndex = 15;
        // 
        // dateEdit_StartDate
        // 
        this.dateEdit_StartDate.EditValue = null;
        this.dateEdit_StartDate.Location = new System.Drawing.Point(84, 78);
        this.dateEdit_StartDate.Name = "dateEdit_StartDate";
        this.dateEdit_StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEdit_StartDate.Properties.ValidateOnEnterKey = true;
        this.dateEdit_StartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEdit_StartDate.Size = new System.Drawing.Size(123, 20);
        this.dateEdit_StartDate.TabIndex = 13;
        this.dateEdit_StartDate.EditValueChanged += new System.EventHandler(this.dateEdit_StartTime_EditValueChanged);
        // 
        // labelControl_Date
        // 
        this.labelControl_Date.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_Date.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_Date.Location = new System.Drawing.Point(11, 81);
        this.labelControl_Date.Name = "labelControl_Date";
        this.labelControl_Date.Size = new System.Drawing.Size(70, 13);
        this.labelControl_Date.TabIndex = 12;
        this.labelControl_Date.Text = "日期：";
        // 
        // labelControl_DateTo
        // 
        this.labelControl_DateTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl_DateTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_DateTo.Location = new System.Drawing.Point(238, 81);
        this.labelControl_DateTo.Name = "labelControl_DateTo";
        this.labelControl_DateTo.Size = new System.Drawing.Size(34, 13);
        this.labelControl_DateTo.TabIndex = 14;
        this.labelControl_DateTo.Text = "至";
        // 
        // labelControl_UserTo
        // 
        this.labelControl_UserTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl_UserTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_UserTo.Location = new System.Drawing.Point(238, 55);
        this.labelControl_UserTo.Name = "labelControl_UserTo";
        this.labelControl_UserTo.Size = new System.Drawing.Size(34, 13);
        this.labelControl_UserTo.TabIndex = 9;
        this.labelControl_UserTo.Text = "至";
        // 
        // simpleButton_UserId
        // 
        this.simpleButton_UserId.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_UserId.Image")));
        this.simpleButton_UserId.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButton_UserId.Location = new System.Drawing.Point(401, 51);
        this.simpleButton_UserId.Name = "simpleButton_UserId";
        this.simpleButton_UserId.Size = new System.Drawing.Size(26, 23);
        this.simpleButton_UserId.TabIndex = 11;
        this.simpleButton_UserId.Click += new System.EventHandler(this.simpleButton_UserId_Click);
        // 
        // comboBoxEdit_UserId
        // 
        this.comboBoxEdit_UserId.Location = new System.Drawing.Point(275, 52);
        this.comboBoxEdit_UserId.Name = "comboBoxEdit_UserId";
        this.comboBoxEdit_UserId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_UserId.Properties.NullText = string.Empty;
        this.comboBoxEdit_UserId.Size = new System.Drawing.Size(123, 20);
        this.comboBoxEdit_UserId.TabIndex = 10;
        // 
        // simpleButton_User
        // 
        this.simpleButton_User.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_User.Image")));
        this.simpleButton_User.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButton_User.Location = new System.Drawing.Point(210, 51);
        this.simpleButton_User.Name = "simpleButton_User";
        this.simpleButton_User.Size = new System.Drawing.Size(26, 23);
        this.simpleButton_User.TabIndex = 8;
        this.simpleButton_User.Click += new System.EventHandler(this.simpleButton_User_Click);
        // 
        // comboBoxEdit_UserName
        // 
        this.comboBoxEdit_UserName.Location = new System.Drawing.Point(84, 52);
        this.comboBoxEdit_UserName.Name = "comboBoxEdit_UserName";
        this.comboBoxEdit_UserName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit_UserName.Properties.NullText = string.Empty;
        this.comboBoxEdit_UserName.Size = new System.Drawing.Size(123, 20);
        this.comboBoxEdit_UserName.TabIndex = 7;
        this.comboBoxEdit_UserName.EditValueChanged += new System.EventHandler(this.comboBoxEdit_UserName_EditValueChanged);
        // 
        // labelControl_User
        // 
        this.labelControl_User.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_User.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_User.Location = new System.Drawing.Point(11, 55);
        this.labelControl_User.Name = "labelControl_User";
        this.labelControl_User.Size = new System.Drawing.Size(70, 13);
        this.labelControl_User.TabIndex = 6;
        this.labelControl_User.Text = "使用者：";
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection1.Images.SetKeyName(0, "search.png");
        // 
        // TrackerControler
        // 
        this.TrackerControler.SetEditEnabled(true);
        this.TrackerControler.SetActionsEnabled(true);
        this.TrackerControler.SetDatabasePath(string.Empty);
        this.TrackerControler.SetOwner(string.Empty);
        this.TrackerControler.Location = new System.Drawing.Point(453, 21);
        this.TrackerControler.Name = "TrackerControler";
        this.TrackerControler.SetSeparator("_");
        this.TrackerControler.Size = new System.Drawing.Size(327, 305);
        this.TrackerControler.SetSelectedFolder(string.Empty);
        this.TrackerControler.SetKind("Report");
        this.TrackerControler.TabIndex = 1;
        this.TrackerControler.AddChosenHandler(new System.EventHandler(this.simpleButton_PreviewReport_Click));
        this.TrackerControler.AddOpenedHandler(new System.EventHandler(this.simpleButton_PrintReport_Click));
        this.TrackerControler.AddEditedHandler(new System.EventHandler(this.simpleButton_ViewOutput_Click));
        this.TrackerControler.AddCancelledHandler(new System.EventHandler(this.simpleButton_CloseViewer_Click));
        // 
        // labelControl_RU
        // 
        this.labelControl_RU.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl_RU.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl_RU.Location = new System.Drawing.Point(22, 102);
        this.labelControl_RU.Name = "labelControl_RU";
        this.labelControl_RU.Size = new System.Drawing.Size(59, 28);
        this.labelControl_RU.TabIndex = 23;
        this.labelControl_RU.Text = "單位：";
        // 
        // ReportForm20
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.TrackerControler);
        this.Controls.Add(this.groupBox1);
        this.Name = "ReportForm20";
        this.Text = "報表";
        this.Load += new System.EventHandler(this.form_Menu_Load);
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_RU.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ReportType.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_TranNoEnd.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.textEdit_TranNoStart.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_EndDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEdit_StartDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UserId.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UserName.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
        this.ResumeLayout(false);
    }
}
