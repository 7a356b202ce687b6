/*
 * Collects report criteria (a date range, a from/to lookup pair, a combo value, two display check
 * edits, and a sort column with a direction), turns them into SQL text and a header table, and
 * hands both to an action panel's view, print or preview call. On load, InitializeCriteria fills
 * defaults and sets up the panel. Each panel action runs PrepareDataSet, which reads the dates,
 * clears the shared _DataSet, loads the data table, and then adds the header table. The action
 * then passes the report path and _DataSet to a ControlBinder display method. The two check
 * buttons keep each other opposite, choosing between two order suffixes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

public sealed class ReportFilterForm9 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner _queryRunner;
    private AppDataService _appDataService;
    private PermissionChecker _permissionChecker;
    private ControlBinder _controlBinder;
    private PriceCalculator3 _priceCalculator;

    private System.ComponentModel.IContainer components = null;
    private GroupBox gbCriteria;
    private DevExpress.XtraEditors.DateEdit deEndDate;
    private DevExpress.XtraEditors.DateEdit deStartDate;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.LookUpEdit luToCust;
    private DevExpress.XtraEditors.SimpleButton simpleButton2;
    private DevExpress.XtraEditors.LookUpEdit luFrCust;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.ComboBoxEdit cmbTranCurn;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.CheckButton checkButton2;
    private DevExpress.XtraEditors.CheckButton checkButton1;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit2;
    private DevExpress.XtraEditors.CheckEdit chkShowSignature;
    private DevExpress.XtraEditors.CheckEdit chkShowCustomerInfo;

    /// <summary>
    /// One DataSet serves every action; PrepareDataSet clears its tables before refilling, so it
    /// holds only the latest run.
    /// </summary>
    DataSet _DataSet = new DataSet(StringTable.GetString(1114684547));
    UserSettings _userSettings = new UserSettings();
    /// <summary>
    /// Set in the constructor and passed to the panel as its owner in InitializeCriteria.
    /// </summary>
    string _ReportPath = string.Empty;

    private ImageListEditor ucActionPanel;

    /// <summary>
    /// Filled with defaults by InitializeCriteria and overwritten by ReadDates before each run;
    /// they feed both the query parameters and the header period text.
    /// </summary>
    System.DateTime _dateFrom;
    System.DateTime _dateTo;

    public ReportFilterForm9()
    {
        InitializeComponent();
        _queryRunner = new QueryRunner(ConfigValues.Session);
        _appDataService = new AppDataService(ConfigValues.Session);
        _permissionChecker = new PermissionChecker();
        _priceCalculator = new PriceCalculator3(ConfigValues.Session);
        _controlBinder = new ControlBinder();
        _ReportPath = StringTable.GetString(1115123601);
        _userSettings.Load();
    }

    /// <summary>
    /// Maps the sort combo text to a column fragment. The four branches match the four items added
    /// in InitializeCriteria, so the two lists must change together. Any other text, including text
    /// typed by hand, falls to the last column.
    /// </summary>
    private string GetSortColumn(string sortOrder)
    {
        string column = string.Empty;
        if (sortOrder == StringTable.GetString(1114737465))
            column = StringTable.GetString(1114663214);
        else if (sortOrder == StringTable.GetString(1114741786))
            column = StringTable.GetString(1114663420);
        else if (sortOrder == StringTable.GetString(1114700248))
            column = StringTable.GetString(1114676363);
        else if (sortOrder == StringTable.GetString(1114698715))
            column = StringTable.GetString(1114650993);
        else
            column = StringTable.GetString(1114878575);
        return column;
    }

    private void InitializeCriteria()
    {
        // The default range covers the current month. For a 30-day month it runs from day 1 at
        // midnight to day 30 at 23:59:59.999, because the end is the next month's first day minus
        // one millisecond.
        _dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        _dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        _dateTo = _dateTo.AddMonths(1).AddMilliseconds(-1d);
        deStartDate.EditValue = _dateFrom;
        deEndDate.EditValue = _dateTo;
        // Both lookups are filled from the same key, so the from and to values come from one list.
        _appDataService.SetupLookUpPair(luFrCust, luToCust, StringTable.GetString(1114698946));
        _appDataService.FillLfnCombo(cmbTranCurn);
        comboBoxEdit2.Properties.Items.Clear();
        comboBoxEdit2.Properties.Items.Add(StringTable.GetString(1114737465));
        comboBoxEdit2.Properties.Items.Add(StringTable.GetString(1114741786));
        comboBoxEdit2.Properties.Items.Add(StringTable.GetString(1114700248));
        comboBoxEdit2.Properties.Items.Add(StringTable.GetString(1114698715));
        // Defaults to the fourth sort item. Checking checkButton2 fires its handler, which
        // unchecks checkButton1 and so picks the matching order suffix.
        comboBoxEdit2.EditValue = StringTable.GetString(1114698715);
        checkButton2.Checked = true;

        string databasePath = AppSettings.GetDatabasePath();
        string folder = Application.StartupPath + StringTable.GetString(1115147720);
        ucActionPanel.SetDatabasePath(databasePath);
        ucActionPanel.SetOwner(_ReportPath);
        ucActionPanel.SetSelectedFolder(folder);
        ucActionPanel.SetEditEnabled(true);
        ucActionPanel.SetActionsEnabled(true);
        ucActionPanel.SetSeparator(AppSettings.ListSeparator);
        ucActionPanel.ReloadItems();
        // These checks run after the enable calls above, so either a disabled report-edit setting
        // or the Basic license level turns edit and actions back off.
        if (!AppSettings.AllowReportEdit)
        {
            ucActionPanel.SetEditEnabled(false);
            ucActionPanel.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Basic)
        {
            ucActionPanel.SetEditEnabled(false);
            ucActionPanel.SetActionsEnabled(false);
        }
        ucActionPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ucActionPanel.MaximumSize = new System.Drawing.Size(AppSettings.ReportPanelMaxWidth, AppSettings.ReportPanelMaxHeight);
        ucActionPanel.MinimumSize = new System.Drawing.Size(AppSettings.ReportPanelMinWidth, AppSettings.ReportPanelMinHeight);
        // The group box height follows the panel's height plus 8 pixels; for example, a panel 306
        // high gives 314.
        gbCriteria.Height = ucActionPanel.Height + 8;
    }

    private void ReadDates()
    {
        // Copies the editors' current values, so changes made after load are what the query and
        // header use.
        _dateFrom = deStartDate.DateTime;
        _dateTo = deEndDate.DateTime;
    }

    private string BuildQueryBody()
    {
        // Joins three segments, each followed by the same filter clause and optional columns, so a
        // criterion applies to every segment alike. Main and alternate queries share this body and
        // differ only in their order clause.
        string columns = DocumentTypes.GetCode(StringTable.GetString(1114680081)) + StringTable.GetString(1114675228) + DocumentTypes.GetCode(StringTable.GetString(1114680130));
        string sql = StringTable.GetString(1115123587) + StringTable.GetString(1115122737) + columns + StringTable.GetString(1115088555);
        sql += GetFilterClause() + GetOptionalColumns();
        sql += StringTable.GetString(1115123143);
        sql += StringTable.GetString(1114683342);
        sql += StringTable.GetString(1115122270) + columns + StringTable.GetString(1115088555);
        sql += GetFilterClause() + GetOptionalColumns();
        sql += StringTable.GetString(1115122466);
        sql += StringTable.GetString(1114683342);
        sql += StringTable.GetString(1115122619) + DocumentTypes.GetCode(StringTable.GetString(1114870323)) + StringTable.GetString(1115105751);
        sql += GetFilterClause() + GetOptionalColumns();
        sql += StringTable.GetString(1115123143);
        sql += StringTable.GetString(1115143115);
        sql += StringTable.GetString(1115121990);
        return sql;
    }

    private string GetMainQuery()
    {
        return BuildQueryBody() + GetMainOrderClause();
    }

    private string GetAlternateQuery()
    {
        return BuildQueryBody() + GetAlternateOrderClause();
    }

    private string GetMainOrderClause()
    {
        string clause = string.Empty;
        // The checkButton1 state chooses which of two suffixes follows the sort column; the prefix
        // is the same in both branches.
        if (checkButton1.Checked)
            clause = clause + StringTable.GetString(1115121921) + GetSortColumn(comboBoxEdit2.Text) + StringTable.GetString(1114674021);
        else
            clause = clause + StringTable.GetString(1115121921) + GetSortColumn(comboBoxEdit2.Text) + StringTable.GetString(1114636898);
        return clause;
    }

    private string GetAlternateOrderClause()
    {
        string clause = string.Empty;
        // Same shape as GetMainOrderClause but starts with a different prefix string.
        if (checkButton1.Checked)
            clause = clause + StringTable.GetString(1115048136) + GetSortColumn(comboBoxEdit2.Text) + StringTable.GetString(1114674021);
        else
            clause = clause + StringTable.GetString(1115048136) + GetSortColumn(comboBoxEdit2.Text) + StringTable.GetString(1114636898);
        return clause;
    }

    /// <summary>
    /// Each checked box adds a fragment. The last character of the joined text is then dropped
    /// before the text is wrapped. With both boxes unchecked the result is empty and no wrapper is
    /// added.
    /// </summary>
    private string GetOptionalColumns()
    {
        string columns = string.Empty;
        if (chkShowCustomerInfo.Checked)
            columns += StringTable.GetString(1114798784);
        if (chkShowSignature.Checked)
            columns += StringTable.GetString(1114798817);
        if (!columns.Trim().Equals(string.Empty))
        {
            columns = columns.Substring(0, columns.Length - 1);
            columns = StringTable.GetString(1115145893) + columns + StringTable.GetString(1115088555);
        }
        return columns;
    }

    private string GetFilterClause()
    {
        string filter = string.Empty;
        // The lookup range clause is added only when both ends have text; leaving either end blank
        // adds nothing for that range. The combo clause depends only on its own text.
        if (!luFrCust.Text.Trim().Equals(string.Empty) && !luToCust.Text.Trim().Equals(string.Empty))
            filter += StringTable.GetString(1115121964);
        if (!cmbTranCurn.Text.Trim().Equals(string.Empty))
            filter += StringTable.GetString(1115145986);
        return filter;
    }

    private void LoadReportData(string query)
    {
        DataTable table;
        _queryRunner.SetQuery(query);
        // All five parameters are added on every run, whatever the clauses contain; lookup and
        // combo values go in as their raw EditValue, which may be null.
        _queryRunner.AddParameter(StringTable.GetString(1114687450), _dateFrom);
        _queryRunner.AddParameter(StringTable.GetString(1114683844), _dateTo);
        _queryRunner.AddParameter(StringTable.GetString(1115122157), luFrCust.EditValue);
        _queryRunner.AddParameter(StringTable.GetString(1115122077), luToCust.EditValue);
        _queryRunner.AddParameter(StringTable.GetString(1115146128), cmbTranCurn.EditValue);
        table = null;
        // When Fill returns a value greater than zero, the method returns without adding the
        // table, and the DataSet then gets only the header table from PrepareDataSet.
        if (_queryRunner.Fill(StringTable.GetString(1114980466), ref table, true) > 0)
            return;
        _DataSet.Tables.Add(table);
    }

    private void LoadHeaderData()
    {
        DataTable table = null;
        EntryTable entries = new EntryTable();
        // Both dates use the same format string, placed between two fixed texts.
        string period = StringTable.GetString(1114687390) + _dateFrom.ToString(StringTable.GetString(1114852590)) + StringTable.GetString(1114680792) + _dateTo.ToString(StringTable.GetString(1114852590));
        // The company name comes from the report setting when it is enabled, otherwise from the
        // settings cache.
        if (AppSettings.UseReportCompanyName)
            entries.UpdateField(StringTable.GetString(1114687375), AppSettings.ReportCompanyName);
        else
            entries.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        // The report-address path sets three fields. The cache path sets four, including one key
        // the other path never fills.
        if (AppSettings.UseReportAddress)
        {
            entries.UpdateField(StringTable.GetString(1114687395), AppSettings.ReportAddress1);
            entries.UpdateField(StringTable.GetString(1114686545), AppSettings.ReportAddress2);
            entries.UpdateField(StringTable.GetString(1114686543), AppSettings.ReportAddress3);
        }
        else
        {
            entries.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            entries.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            entries.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            entries.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
        }
        // These two fields and the period are set whichever address path ran.
        entries.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        entries.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        entries.UpdateField(StringTable.GetString(1114686718), period);
        table = entries.GetTable();
        _DataSet.Tables.Add(table);
    }

    /// <summary>
    /// ReadDates must come first so the parameters and the period text match the editors. If
    /// reportKind matches neither string, no data table is loaded, but the header table is still
    /// added.
    /// </summary>
    private void PrepareDataSet(string reportKind)
    {
        ReadDates();
        _DataSet.Tables.Clear();
        if (reportKind == StringTable.GetString(1115122061))
            LoadReportData(GetMainQuery());
        else if (reportKind == StringTable.GetString(1115122109))
            LoadReportData(GetAlternateQuery());
        LoadHeaderData();
    }

    private void SalesVATReport_Load(object sender, EventArgs e)
    {
        InitializeCriteria();
    }

    /// <summary>
    /// After binding the start lookup, the end lookup is given the start's edit value.
    /// </summary>
    private void simpleButton2_Click(object sender, EventArgs e)
    {
        _controlBinder.BindEditByKey(luFrCust, StringTable.GetString(1114698946));
        luToCust.EditValue = luFrCust.EditValue;
    }

    private void luFrCust_EditValueChanged(object sender, EventArgs e)
    {
        // Any change to the start lookup copies its value into the end lookup, so set the end
        // afterwards to get a wider range.
        luToCust.EditValue = luFrCust.EditValue;
    }

    private void simpleButton1_Click(object sender, EventArgs e)
    {
        // Binds only the end lookup; the start value is left as it was.
        _controlBinder.BindEditByKey(luToCust, StringTable.GetString(1114698946));
    }

    private void checkButton1_CheckedChanged(object sender, EventArgs e)
    {
        // Checking this button unchecks the other and unchecking it checks the other, so the pair
        // stays opposite; checkButton2_CheckedChanged mirrors this.
        if (checkButton1.Checked)
        {
            checkButton2.Checked = false;
            return;
        }
        checkButton2.Checked = true;
    }

    private void checkButton2_CheckedChanged(object sender, EventArgs e)
    {
        if (checkButton2.Checked)
        {
            checkButton1.Checked = false;
            return;
        }
        checkButton1.Checked = true;
    }

    private void ucActionPanel_OnClose(object sender, EventArgs e)
    {
        // Wired to the panel's cancelled event.
        this.Close();
    }

    private void ucActionPanel_OnView(object sender, EventArgs e)
    {
        // The path is read before PrepareDataSet, and the panel's selected value decides between
        // the main and alternate query. Wired to the panel's edited event.
        string reportPath = ucActionPanel.GetFullSelectedPath();
        PrepareDataSet(ucActionPanel.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, _DataSet);
    }

    private void ucActionPanel_OnPrint(object sender, EventArgs e)
    {
        // Same preparation as the view action, but prints; wired to the panel's opened event.
        string reportPath = ucActionPanel.GetFullSelectedPath();
        PrepareDataSet(ucActionPanel.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, _DataSet);
    }

    private void ucActionPanel_OnPreview(object sender, EventArgs e)
    {
        // Same preparation again, shown as a preview; wired to the panel's chosen event.
        string reportPath = ucActionPanel.GetFullSelectedPath();
        PrepareDataSet(ucActionPanel.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, _DataSet);
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container, which owns imageCollection1, before the base form
        // cleans up.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    private DevExpress.Utils.ImageCollection imageCollection1;

    /// <summary>
    /// Lays out the criteria group box and the action panel and wires every event handler. Both
    /// check edits start checked. The panel's database path, owner and folder start empty here and
    /// are set for real in InitializeCriteria.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm9));
        this.gbCriteria = new System.Windows.Forms.GroupBox();
        this.chkShowSignature = new DevExpress.XtraEditors.CheckEdit();
        this.chkShowCustomerInfo = new DevExpress.XtraEditors.CheckEdit();
        this.checkButton2 = new DevExpress.XtraEditors.CheckButton();
        this.checkButton1 = new DevExpress.XtraEditors.CheckButton();
        this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
        this.comboBoxEdit2 = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.cmbTranCurn = new DevExpress.XtraEditors.ComboBoxEdit();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
        this.luToCust = new DevExpress.XtraEditors.LookUpEdit();
        this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
        this.luFrCust = new DevExpress.XtraEditors.LookUpEdit();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.deEndDate = new DevExpress.XtraEditors.DateEdit();
        this.deStartDate = new DevExpress.XtraEditors.DateEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
        this.ucActionPanel = new ImageListEditor();
        this.gbCriteria.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.chkShowSignature.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkShowCustomerInfo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbTranCurn.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luToCust.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.luFrCust.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // gbCriteria
        // 
        this.gbCriteria.Controls.Add(this.chkShowSignature);
        this.gbCriteria.Controls.Add(this.chkShowCustomerInfo);
        this.gbCriteria.Controls.Add(this.checkButton2);
        this.gbCriteria.Controls.Add(this.checkButton1);
        this.gbCriteria.Controls.Add(this.labelControl7);
        this.gbCriteria.Controls.Add(this.comboBoxEdit2);
        this.gbCriteria.Controls.Add(this.labelControl6);
        this.gbCriteria.Controls.Add(this.labelControl5);
        this.gbCriteria.Controls.Add(this.cmbTranCurn);
        this.gbCriteria.Controls.Add(this.labelControl3);
        this.gbCriteria.Controls.Add(this.simpleButton1);
        this.gbCriteria.Controls.Add(this.luToCust);
        this.gbCriteria.Controls.Add(this.simpleButton2);
        this.gbCriteria.Controls.Add(this.luFrCust);
        this.gbCriteria.Controls.Add(this.labelControl4);
        this.gbCriteria.Controls.Add(this.deEndDate);
        this.gbCriteria.Controls.Add(this.deStartDate);
        this.gbCriteria.Controls.Add(this.labelControl1);
        this.gbCriteria.Controls.Add(this.labelControl2);
        this.gbCriteria.Location = new System.Drawing.Point(12, 13);
        this.gbCriteria.Name = "gbCriteria";
        this.gbCriteria.Size = new System.Drawing.Size(435, 313);
        this.gbCriteria.TabIndex = 74;
        this.gbCriteria.TabStop = false;
        // 
        // chkShowSignature
        // 
        this.chkShowSignature.EditValue = true;
        this.chkShowSignature.Location = new System.Drawing.Point(78, 132);
        this.chkShowSignature.Name = "chkShowSignature";
        this.chkShowSignature.Properties.Caption = "Show Signatures";
        this.chkShowSignature.Size = new System.Drawing.Size(100, 19);
        this.chkShowSignature.TabIndex = 126;
        // 
        // chkShowCustomerInfo
        // 
        this.chkShowCustomerInfo.EditValue = true;
        this.chkShowCustomerInfo.Location = new System.Drawing.Point(78, 111);
        this.chkShowCustomerInfo.Name = "chkShowCustomerInfo";
        this.chkShowCustomerInfo.Properties.Caption = "Show Customer Info";
        this.chkShowCustomerInfo.Size = new System.Drawing.Size(100, 19);
        this.chkShowCustomerInfo.TabIndex = 123;
        // 
        // checkButton2
        // 
        this.checkButton2.Image = ((System.Drawing.Image)(resources.GetObject("checkButton2.Image")));
        this.checkButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkButton2.Location = new System.Drawing.Point(265, 163);
        this.checkButton2.Name = "checkButton2";
        this.checkButton2.Size = new System.Drawing.Size(27, 25);
        this.checkButton2.TabIndex = 122;
        this.checkButton2.CheckedChanged += new System.EventHandler(this.checkButton2_CheckedChanged);
        // 
        // checkButton1
        // 
        this.checkButton1.Image = ((System.Drawing.Image)(resources.GetObject("checkButton1.Image")));
        this.checkButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.checkButton1.Location = new System.Drawing.Point(238, 163);
        this.checkButton1.Name = "checkButton1";
        this.checkButton1.Size = new System.Drawing.Size(27, 25);
        this.checkButton1.TabIndex = 121;
        this.checkButton1.CheckedChanged += new System.EventHandler(this.checkButton1_CheckedChanged);
        // 
        // labelControl7
        // 
        this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl7.Location = new System.Drawing.Point(13, 169);
        this.labelControl7.Name = "labelControl7";
        this.labelControl7.Size = new System.Drawing.Size(90, 13);
        this.labelControl7.TabIndex = 119;
        this.labelControl7.Text = "Sort Order  :";
        // 
        // comboBoxEdit2
        // 
        this.comboBoxEdit2.Location = new System.Drawing.Point(109, 166);
        this.comboBoxEdit2.Name = "comboBoxEdit2";
        this.comboBoxEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.comboBoxEdit2.Size = new System.Drawing.Size(123, 20);
        this.comboBoxEdit2.TabIndex = 120;
        // 
        // labelControl6
        // 
        this.labelControl6.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl6.Location = new System.Drawing.Point(7, 113);
        this.labelControl6.Name = "labelControl6";
        this.labelControl6.Size = new System.Drawing.Size(70, 13);
        this.labelControl6.TabIndex = 117;
        this.labelControl6.Text = "Show in         :";
        // 
        // cmbTranCurn
        // 
        this.cmbTranCurn.Location = new System.Drawing.Point(80, 76);
        this.cmbTranCurn.Name = "cmbTranCurn";
        this.cmbTranCurn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cmbTranCurn.Size = new System.Drawing.Size(123, 20);
        this.cmbTranCurn.TabIndex = 116;
        // 
        // labelControl5
        // 
        this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl5.Location = new System.Drawing.Point(7, 79);
        this.labelControl5.Name = "labelControl5";
        this.labelControl5.Size = new System.Drawing.Size(70, 13);
        this.labelControl5.TabIndex = 115;
        this.labelControl5.Text = "Mode :";
        // 
        // simpleButton1
        // 
        this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1115060621))));
        this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButton1.Location = new System.Drawing.Point(397, 49);
        this.simpleButton1.Name = "simpleButton1";
        this.simpleButton1.Size = new System.Drawing.Size(26, 23);
        this.simpleButton1.TabIndex = 84;
        this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
        // 
        // luToCust
        // 
        this.luToCust.Location = new System.Drawing.Point(271, 50);
        this.luToCust.Name = "luToCust";
        this.luToCust.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luToCust.Properties.NullText = "";
        this.luToCust.Size = new System.Drawing.Size(123, 20);
        this.luToCust.TabIndex = 83;
        // 
        // simpleButton2
        // 
        this.simpleButton2.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1114980906))));
        this.simpleButton2.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.simpleButton2.Location = new System.Drawing.Point(206, 49);
        this.simpleButton2.Name = "simpleButton2";
        this.simpleButton2.Size = new System.Drawing.Size(26, 23);
        this.simpleButton2.TabIndex = 82;
        this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
        // 
        // luFrCust
        // 
        this.luFrCust.Location = new System.Drawing.Point(80, 50);
        this.luFrCust.Name = "luFrCust";
        this.luFrCust.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.luFrCust.Properties.NullText = "";
        this.luFrCust.Size = new System.Drawing.Size(123, 20);
        this.luFrCust.TabIndex = 81;
        this.luFrCust.EditValueChanged += new System.EventHandler(this.luFrCust_EditValueChanged);
        // 
        // labelControl4
        // 
        this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl4.Location = new System.Drawing.Point(7, 54);
        this.labelControl4.Name = "labelControl4";
        this.labelControl4.Size = new System.Drawing.Size(70, 13);
        this.labelControl4.TabIndex = 74;
        this.labelControl4.Text = "Limits  :";
        // 
        // deEndDate
        // 
        this.deEndDate.EditValue = null;
        this.deEndDate.Location = new System.Drawing.Point(271, 24);
        this.deEndDate.Name = "deEndDate";
        this.deEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.deEndDate.Properties.ValidateOnEnterKey = true;
        this.deEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.deEndDate.Size = new System.Drawing.Size(123, 20);
        this.deEndDate.TabIndex = 71;
        // 
        // deStartDate
        // 
        this.deStartDate.EditValue = null;
        this.deStartDate.Location = new System.Drawing.Point(80, 24);
        this.deStartDate.Name = "deStartDate";
        this.deStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.deStartDate.Properties.ValidateOnEnterKey = true;
        this.deStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.deStartDate.Size = new System.Drawing.Size(123, 20);
        this.deStartDate.TabIndex = 70;
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl1.Location = new System.Drawing.Point(7, 27);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(70, 13);
        this.labelControl1.TabIndex = 72;
        this.labelControl1.Text = "Dated   :";
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl2.Location = new System.Drawing.Point(234, 27);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(34, 13);
        this.labelControl2.TabIndex = 73;
        this.labelControl2.Text = "To";
        // 
        // labelControl3
        // 
        this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelControl3.Location = new System.Drawing.Point(234, 53);
        this.labelControl3.Name = "labelControl3";
        this.labelControl3.Size = new System.Drawing.Size(34, 13);
        this.labelControl3.TabIndex = 85;
        this.labelControl3.Text = "To";
        // 
        // imageCollection1
        // 
        this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
        this.imageCollection1.Images.SetKeyName(0, "Document_16x16.png");
        // 
        // ucActionPanel
        // 
        this.ucActionPanel.SetEditEnabled(true);
        this.ucActionPanel.SetActionsEnabled(true);
        this.ucActionPanel.SetDatabasePath(string.Empty);
        this.ucActionPanel.SetOwner(string.Empty);
        this.ucActionPanel.Location = new System.Drawing.Point(453, 20);
        this.ucActionPanel.Name = "ucActionPanel";
        this.ucActionPanel.SetSeparator(StringTable.GetString(1114677127));
        this.ucActionPanel.Size = new System.Drawing.Size(327, 306);
        this.ucActionPanel.SetSelectedFolder(string.Empty);
        this.ucActionPanel.SetKind(StringTable.GetString(1114673178));
        this.ucActionPanel.TabIndex = 127;
        this.ucActionPanel.AddChosenHandler(new System.EventHandler(this.ucActionPanel_OnPreview));
        this.ucActionPanel.AddOpenedHandler(new System.EventHandler(this.ucActionPanel_OnPrint));
        this.ucActionPanel.AddEditedHandler(new System.EventHandler(this.ucActionPanel_OnView));
        this.ucActionPanel.AddCancelledHandler(new System.EventHandler(this.ucActionPanel_OnClose));
        // 
        // ReportFilterForm9
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.ucActionPanel);
        this.Controls.Add(this.gbCriteria);
        this.Name = "SalesVATReport";
        this.Text = "Sales Value Added Tax Reports";
        this.Load += new System.EventHandler(this.SalesVATReport_Load);
        this.gbCriteria.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.chkShowSignature.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.chkShowCustomerInfo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmbTranCurn.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luToCust.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.luFrCust.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deEndDate.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.deStartDate.Properties)).EndInit();
        this.ResumeLayout(false);

    }
}
