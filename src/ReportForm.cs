/*
 * A Windows Forms report dialog that gathers filter values (a date range, from/to code and group
 * ranges, a flag, a print mode and a department) and, when a report is picked in the toolbar
 * control, builds a data set for it. Load runs LoadDefaults, which fills the editors and sets up
 * the toolbar. Each toolbar action calls PrepareReport: it copies the dates into fromDate/toDate,
 * runs one of two queries and adds a header table to the shared reportData. The action then hands
 * reportData and the selected report path to a show, print or preview window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class ReportForm : XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    /// <summary>
    /// Shared output of PrepareReport. It is cleared on every call, so it holds at most one query
    /// table plus the header table.
    /// </summary>
    private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.ains(1114684547));
    /// <summary>
    /// Copied from the date editors by ReadDateRange. They are used both as query parameters and as
    /// the header's period text, so both uses always see the same values.
    /// </summary>
    private DateTime fromDate;
    private DateTime toDate;
    private UserSettings userSettings = new UserSettings();
    private string reportOwner = string.Empty;
    /// <summary>
    /// Starts equal to documentType's initial string and is replaced by the constructor's mode
    /// argument. The code-lookup buttons branch on it, and a value matching neither branch makes
    /// those buttons do nothing.
    /// </summary>
    private string lookupMode = StringTable.ains(1114679971);
    private string documentType = StringTable.ains(1114679971);
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.LabelControl lblPluFlag;
    private DevExpress.XtraEditors.ComboBoxEdit cboPluFlag;
    private System.Windows.Forms.GroupBox gboReport;
    private DevExpress.XtraEditors.DateEdit dateTo;
    private DevExpress.XtraEditors.DateEdit dateFrom;
    private DevExpress.XtraEditors.LabelControl lblFromDate;
    private DevExpress.XtraEditors.LabelControl lblToDate;
    private DevExpress.XtraEditors.LabelControl lblPluCode;
    private DevExpress.XtraEditors.LabelControl lblGroup;
    private DevExpress.XtraEditors.TextEdit txtPluFrom;
    private DevExpress.XtraEditors.SimpleButton btnPluFrom;
    private DevExpress.XtraEditors.SimpleButton btnPluTo;
    private DevExpress.XtraEditors.LabelControl lblPluTo;
    private DevExpress.XtraEditors.LabelControl lblGroupTo;
    private DevExpress.XtraEditors.SimpleButton btnGroupTo;
    private DevExpress.XtraEditors.LookUpEdit cboGroupTo;
    private DevExpress.XtraEditors.LookUpEdit cboGroupFrom;
    private DevExpress.XtraEditors.TextEdit txtPluTo;
    private DevExpress.XtraEditors.LabelControl lblDepartment;
    private DevExpress.XtraEditors.ComboBoxEdit cboDepartment;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.LabelControl lblPrintMode;
    private DevExpress.XtraEditors.ComboBoxEdit cboPrintMode;
    private ImageListEditor reportToolbar;

    public ReportForm(string mode)
    {
    	// Controls must exist before anything below touches them. The caption set here repeats the
    	// one InitializeComponent assigns.
    	this.InitializeComponent();
    	this.queryRunner = new QueryRunner(ConfigValues.Session);
    	this.dataService = new AppDataService(ConfigValues.Session);
    	this.permissionChecker = new PermissionChecker();
    	this.controlBinder = new ControlBinder();
    	this.lookupMode = mode;
    	this.Text = StringTable.ains(1115201300);
    	this.reportOwner = StringTable.ains(1115201332);
    	this.documentType = DocumentTypes.GetCode(StringTable.ains(1115018074));
    	this.userSettings.Read();
    }

    private void LoadDefaults()
    {
    	// Default range is the whole current month. In a 30-day month, fromDate is day 1 at
    	// 00:00:00.000. toDate is day 1 plus one month minus 1 ms, which is day 30 at
    	// 23:59:59.999, so the last instant of the month is included.
    	this.fromDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
    	this.toDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
    	this.toDate = this.toDate.AddMonths(1).AddMilliseconds(-1.0);
    	this.dateFrom.EditValue = this.fromDate;
    	this.dateTo.EditValue = this.toDate;
    	this.dataService.SetupLookUpPair(this.cboGroupFrom, this.cboGroupTo, StringTable.ains(1114699693));
    	this.dataService.FillAndSetEnabled(this.cboPluFlag, true);
    	this.permissionChecker.FillAllowedItems(this.cboDepartment);
    	// Clearing first keeps repeated calls from duplicating the items. The default is the first
    	// item, and BuildFilterClause adds no print-mode condition for it, because only the second
    	// and third items are tested.
    	this.cboPrintMode.Properties.Items.Clear();
    	this.cboPrintMode.Properties.Items.Add(StringTable.ains(1114878590));
    	this.cboPrintMode.Properties.Items.Add(StringTable.ains(1115033725));
    	this.cboPrintMode.Properties.Items.Add(StringTable.ains(1115033630));
    	this.cboPrintMode.EditValue = StringTable.ains(1114878590);
    	string str = AppSettings.GetReportDatabasePath();
    	string path = Application.StartupPath + StringTable.ains(1115264947);
    	this.reportToolbar.SetDatabasePath(str);
    	this.reportToolbar.SetOwner(this.reportOwner);
    	this.reportToolbar.SetSelectedFolder(path);
    	this.reportToolbar.SetEditEnabled(true);
    	this.reportToolbar.SetActionsEnabled(true);
    	this.reportToolbar.SetSeparator(AppSettings.ReportFileSuffix);
    	// The list is reloaded only after the path, owner, folder and separator are set, because
    	// it depends on all of them.
    	this.reportToolbar.ReloadItems();
    	// Two independent switches can each disable editing and actions. Both are left enabled
    	// only when the setting allows list edits and the license level is not Limited.
    	if (!AppSettings.AllowReportListEdit)
    	{
    		this.reportToolbar.SetEditEnabled(false);
    		this.reportToolbar.SetActionsEnabled(false);
    	}
    	if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
    	{
    		this.reportToolbar.SetEditEnabled(false);
    		this.reportToolbar.SetActionsEnabled(false);
    	}
    	this.reportToolbar.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
    	this.reportToolbar.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
    	this.reportToolbar.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
    	// Keeps the filter group 8 pixels taller than the toolbar after the toolbar's size limits
    	// apply.
    	this.gboReport.Height = this.reportToolbar.Height + 8;
    }

    private void ReadDateRange()
    {
    	this.fromDate = this.dateFrom.DateTime;
    	this.toDate = this.dateTo.DateTime;
    }

    private string BuildFirstQuery()
    {
    	// Both queries share the middle text and the filter clause and differ only in prefix and
    	// suffix. documentType is placed directly into the text rather than passed as a parameter.
    	return StringTable.ains(1115265308) + this.documentType + StringTable.ains(1115088555) + this.BuildFilterClause() + StringTable.ains(1115034047);
    }

    private string BuildSecondQuery()
    {
    	return StringTable.ains(1115268645) + this.documentType + StringTable.ains(1115088555) + this.BuildFilterClause() + StringTable.ains(1115036794);
    }

    private string BuildFilterClause()
    {
    	// The clause depends only on which editors are non-blank; the values travel as parameters
    	// in LoadReportData. A code range or group range counts only when both its ends are
    	// filled, so one blank end drops that whole condition.
    	string str = string.Empty;
    	if (!this.txtPluFrom.Text.Trim().Equals(string.Empty) && !this.txtPluTo.Text.Trim().Equals(string.Empty))
    	{
    		str += StringTable.ains(1115037161);
    	}
    	if (!this.cboGroupFrom.Text.Trim().Equals(string.Empty) && !this.cboGroupTo.Text.Trim().Equals(string.Empty))
    	{
    		str += StringTable.ains(1115037097);
    	}
    	if (!this.cboPluFlag.Text.Trim().Equals(string.Empty))
    	{
    		str += StringTable.ains(1115036265);
    	}
    	if (this.cboPrintMode.Text.Trim().Equals(StringTable.ains(1115033725)))
    	{
    		str += StringTable.ains(1115036218);
    	}
    	else if (this.cboPrintMode.Text.Trim().Equals(StringTable.ains(1115033630)))
    	{
    		str += StringTable.ains(1115036409);
    	}
    	if (!this.cboDepartment.Text.Trim().Equals(string.Empty))
    	{
    		str += StringTable.ains(1115036295);
    	}
    	return str;
    }

    private void LoadReportData(string query)
    {
    	this.reportData.Tables.Clear();
    	string text = string.Empty;
    	text = query;
    	this.queryRunner.SetSql(text);
    	// All eight parameters are added on every call, even when the clause does not mention
    	// them. Blank editors pass their EditValue unchanged.
    	this.queryRunner.AddParameter(StringTable.ains(1114687450), this.fromDate);
    	this.queryRunner.AddParameter(StringTable.ains(1114683844), this.toDate);
    	this.queryRunner.AddParameter(StringTable.ains(1115087929), this.txtPluFrom.EditValue);
    	this.queryRunner.AddParameter(StringTable.ains(1114735336), this.txtPluTo.EditValue);
    	this.queryRunner.AddParameter(StringTable.ains(1115087926), this.cboGroupFrom.EditValue);
    	this.queryRunner.AddParameter(StringTable.ains(1115087908), this.cboGroupTo.EditValue);
    	this.queryRunner.AddParameter(StringTable.ains(1115088031), this.cboPluFlag.EditValue);
    	this.queryRunner.AddParameter(StringTable.ains(1114748287), this.cboDepartment.EditValue);
    	System.Data.DataTable dataTable = null;
    	// A result above zero ends the method without adding a table. reportData then holds only
    	// the header table that PrepareReport adds afterwards.
    	if (this.queryRunner.Query(StringTable.ains(1114980466), ref dataTable, true) > 0)
    	{
    		return;
    	}
    	this.reportData.Tables.Add(dataTable);
    }

    private void AddHeaderTable()
    {
    	System.Data.DataTable dataTable = null;
    	EntryTable entryTable = new EntryTable();
    	// Period text built from prefix, fromDate, separator and toDate, with both dates formatted
    	// the same way.
    	string value = StringTable.ains(1114687390) + this.fromDate.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + this.toDate.ToString(StringTable.ains(1114852590));
    	if (AppSettings.UseReportStoreName)
    	{
    		entryTable.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
    	}
    	else
    	{
    		entryTable.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
    	}
    	// The settings branch fills three fields, while the cache branch fills four, including one
    	// field the settings branch never sets.
    	if (AppSettings.UseReportMerchantFields)
    	{
    		entryTable.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
    		entryTable.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
    		entryTable.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
    	}
    	else
    	{
    		entryTable.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
    		entryTable.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
    		entryTable.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
    		entryTable.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
    	}
    	// These three fields are set in every case, whichever branches ran above.
    	entryTable.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
    	entryTable.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
    	entryTable.UpdateField(StringTable.ains(1114686718), value);
    	// Added after the query table, so the header is the second table when the query succeeded
    	// and the only table otherwise.
    	dataTable = entryTable.GetTable();
    	this.reportData.Tables.Add(dataTable);
    }

    private void PrepareReport(string reportType)
    {
    	this.ReadDateRange();
    	// If reportType matches neither known value, no query runs and the data set holds only the
    	// header.
    	this.reportData.Tables.Clear();
    	string text = reportType;
    	if (text == StringTable.ains(1115199787))
    	{
    		this.LoadReportData(this.BuildFirstQuery());
    	}
    	else if (text == StringTable.ains(1115199965))
    	{
    		this.LoadReportData(this.BuildSecondQuery());
    	}
    	this.AddHeaderTable();
    }

    private void ReportForm_Load(object sender, EventArgs e)
    {
    	this.LoadDefaults();
    }

    private void CloseButton_Click(object sender, EventArgs e)
    {
    	base.Close();
    }

    private void btnGroupFrom_Click(object sender, EventArgs e)
    {
    	// This handler is wired to a button that exists only as a local in InitializeComponent.
    	// After the pick, the upper bound is copied so the range starts as a single group.
    	this.controlBinder.BindLookupValue(this.cboGroupFrom);
    	this.cboGroupTo.EditValue = this.cboGroupFrom.EditValue;
    }

    private void cboGroupFrom_EditValueChanged(object sender, EventArgs e)
    {
    	// Any change to the lower group overwrites the upper group. Set the lower bound first,
    	// because changing it afterwards discards a custom upper bound.
    	this.cboGroupTo.EditValue = this.cboGroupFrom.EditValue;
    }

    private void btnGroupTo_Click(object sender, EventArgs e)
    {
    	this.controlBinder.BindLookupValue(this.cboGroupTo);
    }

    private void btnPluFrom_Click(object sender, EventArgs e)
    {
    	// The lookup name depends on lookupMode, and the return keeps the second test from running
    	// after a match.
    	if (this.lookupMode.Equals(StringTable.ains(1114679971)))
    	{
    		this.controlBinder.BindEditByName(this.txtPluFrom, StringTable.ains(1115199951));
    		return;
    	}
    	if (this.lookupMode.Equals(StringTable.ains(1115018074)))
    	{
    		this.controlBinder.BindEditByName(this.txtPluFrom, StringTable.ains(1115199993));
    	}
    }

    private void txtPluFrom_EditValueChanged(object sender, EventArgs e)
    {
    	// Same rule as the group range: editing the lower code resets the upper code to match.
    	this.txtPluTo.EditValue = this.txtPluFrom.EditValue;
    }

    private void btnPluTo_Click(object sender, EventArgs e)
    {
    	if (this.lookupMode.Equals(StringTable.ains(1114679971)))
    	{
    		this.controlBinder.BindEditByName(this.txtPluTo, StringTable.ains(1115199951));
    		return;
    	}
    	if (this.lookupMode.Equals(StringTable.ains(1115018074)))
    	{
    		this.controlBinder.BindEditByName(this.txtPluTo, StringTable.ains(1115199993));
    	}
    }

    private void ReportToolbar_Cancelled(object sender, EventArgs e)
    {
    	base.Close();
    }

    private void ReportToolbar_Edited(object sender, EventArgs e)
    {
    	// The path is read before PrepareReport rebuilds reportData. Every action works on freshly
    	// queried data rather than a previous run's tables.
    	string reportPath = this.reportToolbar.GetFullSelectedPath();
    	this.PrepareReport(this.reportToolbar.GetSelectedValue());
    	ControlBinder.ShowReportWindow(reportPath, this.reportData);
    }

    private void ReportToolbar_Opened(object sender, EventArgs e)
    {
    	string reportPath = this.reportToolbar.GetFullSelectedPath();
    	this.PrepareReport(this.reportToolbar.GetSelectedValue());
    	// Same preparation as the Edited handler, but the result goes to printing instead of a
    	// window.
    	ControlBinder.PrintReport(reportPath, this.reportData);
    }

    private void ReportToolbar_Chosen(object sender, EventArgs e)
    {
    	string reportPath = this.reportToolbar.GetFullSelectedPath();
    	this.PrepareReport(this.reportToolbar.GetSelectedValue());
    	// Same preparation again, sent to a preview window.
    	ControlBinder.ShowPreviewWindow(reportPath, this.reportData);
    }

    protected override void Dispose(bool disposing)
    {
    	// The components container owns imageCollection, so disposing it releases the image
    	// collection as well.
    	if (disposing && this.components != null)
    	{
    		this.components.Dispose();
    	}
    	base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out every control inside paired BeginInit/SuspendLayout and
    /// EndInit/ResumeLayout calls. It wires the editor and toolbar event handlers and gives the
    /// toolbar empty path, owner and folder values, which LoadDefaults replaces on Load.
    /// </summary>
    private void InitializeComponent()
    {
    	this.components = new System.ComponentModel.Container();
    	System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
    	this.lblPluFlag = new DevExpress.XtraEditors.LabelControl();
    	this.cboPluFlag = new DevExpress.XtraEditors.ComboBoxEdit();
    	this.gboReport = new System.Windows.Forms.GroupBox();
    	this.lblPrintMode = new DevExpress.XtraEditors.LabelControl();
    	this.cboPrintMode = new DevExpress.XtraEditors.ComboBoxEdit();
    	this.lblDepartment = new DevExpress.XtraEditors.LabelControl();
    	this.cboDepartment = new DevExpress.XtraEditors.ComboBoxEdit();
    	this.lblGroupTo = new DevExpress.XtraEditors.LabelControl();
    	this.btnGroupTo = new DevExpress.XtraEditors.SimpleButton();
    	this.cboGroupTo = new DevExpress.XtraEditors.LookUpEdit();
    	this.cboGroupFrom = new DevExpress.XtraEditors.LookUpEdit();
    	this.btnPluTo = new DevExpress.XtraEditors.SimpleButton();
    	this.lblPluTo = new DevExpress.XtraEditors.LabelControl();
    	this.txtPluTo = new DevExpress.XtraEditors.TextEdit();
    	this.btnPluFrom = new DevExpress.XtraEditors.SimpleButton();
    	this.txtPluFrom = new DevExpress.XtraEditors.TextEdit();
    	this.lblPluCode = new DevExpress.XtraEditors.LabelControl();
    	this.lblGroup = new DevExpress.XtraEditors.LabelControl();
    	this.dateTo = new DevExpress.XtraEditors.DateEdit();
    	this.dateFrom = new DevExpress.XtraEditors.DateEdit();
    	this.lblFromDate = new DevExpress.XtraEditors.LabelControl();
    	this.lblToDate = new DevExpress.XtraEditors.LabelControl();
    	this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
    	this.reportToolbar = new ImageListEditor();
    	DevExpress.XtraEditors.SimpleButton simpleButton = new DevExpress.XtraEditors.SimpleButton();
    	((System.ComponentModel.ISupportInitialize)(this.txtPluTo.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboPluFlag.Properties)).BeginInit();
    	this.gboReport.SuspendLayout();
    	((System.ComponentModel.ISupportInitialize)(this.cboPrintMode.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboDepartment.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboGroupTo.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboGroupFrom.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.txtPluFrom.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).BeginInit();
    	((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
    	base.SuspendLayout();
    	simpleButton.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1114980906));
    	simpleButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    	simpleButton.Location = new System.Drawing.Point(206, 73);
    	simpleButton.Name = StringTable.ains(1114981073);
    	simpleButton.Size = new System.Drawing.Size(26, 23);
    	simpleButton.TabIndex = 7;
    	simpleButton.Click += new System.EventHandler(btnGroupFrom_Click);
    	this.txtPluTo.Location = new System.Drawing.Point(271, 49);
    	this.txtPluTo.Name = StringTable.ains(1115089281);
    	this.txtPluTo.Size = new System.Drawing.Size(123, 20);
    	this.txtPluTo.TabIndex = 4;
    	this.lblPluFlag.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    	this.lblPluFlag.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblPluFlag.Location = new System.Drawing.Point(7, 129);
    	this.lblPluFlag.Name = StringTable.ains(1114686650);
    	this.lblPluFlag.Size = new System.Drawing.Size(70, 13);
    	this.lblPluFlag.TabIndex = 62;
    	this.lblPluFlag.Text = StringTable.ains(1114642706);
    	this.cboPluFlag.Location = new System.Drawing.Point(80, 126);
    	this.cboPluFlag.Name = StringTable.ains(1114642689);
    	this.cboPluFlag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    	});
    	this.cboPluFlag.Size = new System.Drawing.Size(123, 20);
    	this.cboPluFlag.TabIndex = 14;
    	this.gboReport.Controls.Add(this.lblPrintMode);
    	this.gboReport.Controls.Add(this.cboPrintMode);
    	this.gboReport.Controls.Add(this.lblDepartment);
    	this.gboReport.Controls.Add(this.cboDepartment);
    	this.gboReport.Controls.Add(this.lblGroupTo);
    	this.gboReport.Controls.Add(this.btnGroupTo);
    	this.gboReport.Controls.Add(this.cboGroupTo);
    	this.gboReport.Controls.Add(simpleButton);
    	this.gboReport.Controls.Add(this.cboGroupFrom);
    	this.gboReport.Controls.Add(this.btnPluTo);
    	this.gboReport.Controls.Add(this.lblPluTo);
    	this.gboReport.Controls.Add(this.txtPluTo);
    	this.gboReport.Controls.Add(this.btnPluFrom);
    	this.gboReport.Controls.Add(this.txtPluFrom);
    	this.gboReport.Controls.Add(this.lblPluCode);
    	this.gboReport.Controls.Add(this.lblGroup);
    	this.gboReport.Controls.Add(this.dateTo);
    	this.gboReport.Controls.Add(this.dateFrom);
    	this.gboReport.Controls.Add(this.lblFromDate);
    	this.gboReport.Controls.Add(this.lblToDate);
    	this.gboReport.Controls.Add(this.lblPluFlag);
    	this.gboReport.Controls.Add(this.cboPluFlag);
    	this.gboReport.Location = new System.Drawing.Point(12, 13);
    	this.gboReport.Name = StringTable.ains(1115079426);
    	this.gboReport.Size = new System.Drawing.Size(435, 313);
    	this.gboReport.TabIndex = 0;
    	this.gboReport.TabStop = false;
    	this.lblPrintMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    	this.lblPrintMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblPrintMode.Location = new System.Drawing.Point(7, 155);
    	this.lblPrintMode.Name = StringTable.ains(1114676699);
    	this.lblPrintMode.Size = new System.Drawing.Size(70, 13);
    	this.lblPrintMode.TabIndex = 113;
    	this.lblPrintMode.Text = StringTable.ains(1115036530);
    	this.cboPrintMode.Location = new System.Drawing.Point(80, 152);
    	this.cboPrintMode.Name = StringTable.ains(1115036515);
    	this.cboPrintMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    	});
    	this.cboPrintMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    	this.cboPrintMode.Size = new System.Drawing.Size(123, 20);
    	this.cboPrintMode.TabIndex = 15;
    	this.lblDepartment.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    	this.lblDepartment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblDepartment.Location = new System.Drawing.Point(7, 181);
    	this.lblDepartment.Name = StringTable.ains(1114777795);
    	this.lblDepartment.Size = new System.Drawing.Size(70, 13);
    	this.lblDepartment.TabIndex = 111;
    	this.lblDepartment.Text = StringTable.ains(1114699881);
    	this.cboDepartment.Location = new System.Drawing.Point(80, 178);
    	this.cboDepartment.Name = StringTable.ains(1115092573);
    	this.cboDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    	});
    	this.cboDepartment.Size = new System.Drawing.Size(123, 20);
    	this.cboDepartment.TabIndex = 16;
    	this.lblGroupTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    	this.lblGroupTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblGroupTo.Location = new System.Drawing.Point(234, 77);
    	this.lblGroupTo.Name = StringTable.ains(1114685154);
    	this.lblGroupTo.Size = new System.Drawing.Size(34, 13);
    	this.lblGroupTo.TabIndex = 85;
    	this.lblGroupTo.Text = StringTable.ains(1114686796);
    	this.btnGroupTo.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1115092681));
    	this.btnGroupTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    	this.btnGroupTo.Location = new System.Drawing.Point(397, 73);
    	this.btnGroupTo.Name = StringTable.ains(1115092734);
    	this.btnGroupTo.Size = new System.Drawing.Size(26, 23);
    	this.btnGroupTo.TabIndex = 9;
    	this.btnGroupTo.Click += new System.EventHandler(btnGroupTo_Click);
    	this.cboGroupTo.Location = new System.Drawing.Point(271, 74);
    	this.cboGroupTo.Name = StringTable.ains(1115036435);
    	this.cboGroupTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    	});
    	this.cboGroupTo.Properties.NullText = string.Empty;
    	this.cboGroupTo.Size = new System.Drawing.Size(123, 20);
    	this.cboGroupTo.TabIndex = 8;
    	this.cboGroupFrom.Location = new System.Drawing.Point(80, 74);
    	this.cboGroupFrom.Name = StringTable.ains(1114981058);
    	this.cboGroupFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    	});
    	this.cboGroupFrom.Properties.NullText = string.Empty;
    	this.cboGroupFrom.Size = new System.Drawing.Size(123, 20);
    	this.cboGroupFrom.TabIndex = 6;
    	this.cboGroupFrom.EditValueChanged += new System.EventHandler(this.cboGroupFrom_EditValueChanged);
    	this.btnPluTo.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1115092651));
    	this.btnPluTo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    	this.btnPluTo.Location = new System.Drawing.Point(397, 48);
    	this.btnPluTo.Name = StringTable.ains(1115092817);
    	this.btnPluTo.Size = new System.Drawing.Size(26, 23);
    	this.btnPluTo.TabIndex = 5;
    	this.btnPluTo.Click += new System.EventHandler(btnPluTo_Click);
    	this.lblPluTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    	this.lblPluTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblPluTo.Location = new System.Drawing.Point(234, 52);
    	this.lblPluTo.Name = StringTable.ains(1114685097);
    	this.lblPluTo.Size = new System.Drawing.Size(34, 13);
    	this.lblPluTo.TabIndex = 79;
    	this.lblPluTo.Text = StringTable.ains(1114686796);
    	this.btnPluFrom.Image = (System.Drawing.Image)componentResourceManager.GetObject(StringTable.ains(1115092801));
    	this.btnPluFrom.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
    	this.btnPluFrom.Location = new System.Drawing.Point(206, 48);
    	this.btnPluFrom.Name = StringTable.ains(1115092855);
    	this.btnPluFrom.Size = new System.Drawing.Size(26, 23);
    	this.btnPluFrom.TabIndex = 3;
    	this.btnPluFrom.Click += new System.EventHandler(btnPluFrom_Click);
    	this.txtPluFrom.Location = new System.Drawing.Point(80, 49);
    	this.txtPluFrom.Name = StringTable.ains(1115092839);
    	this.txtPluFrom.Size = new System.Drawing.Size(123, 20);
    	this.txtPluFrom.TabIndex = 2;
    	this.txtPluFrom.EditValueChanged += new System.EventHandler(this.txtPluFrom_EditValueChanged);
    	this.lblPluCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    	this.lblPluCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblPluCode.Location = new System.Drawing.Point(7, 52);
    	this.lblPluCode.Name = StringTable.ains(1114684504);
    	this.lblPluCode.Size = new System.Drawing.Size(70, 13);
    	this.lblPluCode.TabIndex = 75;
    	this.lblPluCode.Text = StringTable.ains(1114700705);
    	this.lblGroup.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    	this.lblGroup.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblGroup.Location = new System.Drawing.Point(7, 78);
    	this.lblGroup.Name = StringTable.ains(1114676483);
    	this.lblGroup.Size = new System.Drawing.Size(70, 13);
    	this.lblGroup.TabIndex = 74;
    	this.lblGroup.Text = StringTable.ains(1114699707);
    	this.dateTo.EditValue = null;
    	this.dateTo.Location = new System.Drawing.Point(271, 24);
    	this.dateTo.Name = StringTable.ains(1114686818);
    	this.dateTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    	});
    	this.dateTo.Properties.ValidateOnEnterKey = true;
    	this.dateTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton()
    	});
    	this.dateTo.Size = new System.Drawing.Size(123, 20);
    	this.dateTo.TabIndex = 1;
    	this.dateFrom.EditValue = null;
    	this.dateFrom.Location = new System.Drawing.Point(80, 24);
    	this.dateFrom.Name = StringTable.ains(1114686740);
    	this.dateFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
    	});
    	this.dateFrom.Properties.ValidateOnEnterKey = true;
    	this.dateFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
    	{
    		new DevExpress.XtraEditors.Controls.EditorButton()
    	});
    	this.dateFrom.Size = new System.Drawing.Size(123, 20);
    	this.dateFrom.TabIndex = 0;
    	this.lblFromDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
    	this.lblFromDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblFromDate.Location = new System.Drawing.Point(7, 27);
    	this.lblFromDate.Name = StringTable.ains(1114685316);
    	this.lblFromDate.Size = new System.Drawing.Size(70, 13);
    	this.lblFromDate.TabIndex = 72;
    	this.lblFromDate.Text = StringTable.ains(1114686639);
    	this.lblToDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
    	this.lblToDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
    	this.lblToDate.Location = new System.Drawing.Point(234, 27);
    	this.lblToDate.Name = StringTable.ains(1114685431);
    	this.lblToDate.Size = new System.Drawing.Size(34, 13);
    	this.lblToDate.TabIndex = 73;
    	this.lblToDate.Text = StringTable.ains(1114686796);
    	this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
    	this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)componentResourceManager.GetObject(StringTable.ains(1114677190));
    	this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
    	this.reportToolbar.SetEditEnabled(true);
    	this.reportToolbar.SetActionsEnabled(true);
    	this.reportToolbar.SetDatabasePath(string.Empty);
    	this.reportToolbar.SetOwner(string.Empty);
    	this.reportToolbar.Location = new System.Drawing.Point(453, 21);
    	this.reportToolbar.Name = StringTable.ains(1115092792);
    	this.reportToolbar.SetSeparator(StringTable.ains(1114677127));
    	this.reportToolbar.Size = new System.Drawing.Size(327, 305);
    	this.reportToolbar.SetSelectedFolder(string.Empty);
    	this.reportToolbar.SetKind(StringTable.ains(1114673178));
    	this.reportToolbar.TabIndex = 116;
    	this.reportToolbar.AddChosenHandler(new System.EventHandler(ReportToolbar_Chosen));
    	this.reportToolbar.AddOpenedHandler(new System.EventHandler(ReportToolbar_Opened));
    	this.reportToolbar.AddEditedHandler(new System.EventHandler(ReportToolbar_Edited));
    	this.reportToolbar.AddCancelledHandler(new System.EventHandler(ReportToolbar_Cancelled));
    	base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    	base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    	base.ClientSize = new System.Drawing.Size(792, 351);
    	base.Controls.Add(this.reportToolbar);
    	base.Controls.Add(this.gboReport);
    	base.Name = StringTable.ains(1115268125);
    	this.Text = StringTable.ains(1115201300);
    	this.Load += new System.EventHandler(ReportForm_Load);
    	((System.ComponentModel.ISupportInitialize)(this.txtPluTo.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboPluFlag.Properties)).EndInit();
    	this.gboReport.ResumeLayout(false);
    	((System.ComponentModel.ISupportInitialize)(this.cboPrintMode.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboDepartment.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboGroupTo.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.cboGroupFrom.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.txtPluFrom.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties.VistaTimeProperties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateTo.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties.VistaTimeProperties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.dateFrom.Properties)).EndInit();
    	((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
    	base.ResumeLayout(false);
    }
}
