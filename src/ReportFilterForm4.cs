/*
 * A DevExpress WinForms form collects report filters (a date range, a code range, a group range, a
 * type and a store) and feeds the chosen report from an ImageListEditor. On Load,
 * InitializeFilters sets the dates to the current month, fills the pickers and configures the
 * report list. When the list raises its chosen, opened or edited event, PrepareData rebuilds the
 * shared reportData DataSet. It optionally runs a parameterized query, then always adds a header
 * table, and the result goes to ShowPreviewWindow, PrintReport or ShowReportWindow. Each "from"
 * editor copies its value into the matching "to" editor, so a single pick gives a one-value range.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public sealed class ReportFilterForm4 : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// One DataSet reused across every report event; its tables are cleared before each rebuild, so
	/// a report only ever sees the tables from the latest run.
	/// </summary>
	private System.Data.DataSet reportData;
	private QueryRunner queryRunner;
	private AppDataService dataService;
	private PermissionChecker permissionChecker;
	private ControlBinder controlBinder;
	private UserSettings userSettings;
	/// <summary>
	/// The query parameters and the header period text read these fields, not the editors, so
	/// ReadDates must refresh them first.
	/// </summary>
	private System.DateTime fromDate;
	private System.DateTime toDate;
	private string reportOwner;
	private string tableName;
	private PriceCalculator3 priceCalculator;
	private IContainer components;
	private LabelControl typeLabel;
	private ComboBoxEdit typeComboBox;
	private GroupBox filterGroup;
	private DateEdit toDateEdit;
	private DateEdit fromDateEdit;
	private LabelControl fromDateLabel;
	private LabelControl toDateLabel;
	private LabelControl codeLabel;
	private LabelControl groupLabel;
	private TextEdit codeFromEdit;
	private SimpleButton codeFromButton;
	private SimpleButton codeToButton;
	private LabelControl codeToLabel;
	private LabelControl groupToLabel;
	private SimpleButton groupToButton;
	private LookUpEdit groupToLookUp;
	private LookUpEdit groupFromLookUp;
	private TextEdit codeToEdit;
	private LabelControl storeLabel;
	private ComboBoxEdit storeComboBox;
	private ImageCollection imageCollection;
	private ImageListEditor reportList;
	/// <summary>
	/// String fields are set before InitializeComponent and the services after it; reportOwner is
	/// assigned twice, and the later StringTable value is the one InitializeFilters passes to the
	/// list.
	/// </summary>
	public ReportFilterForm4()
	{
		this.reportData = new DataSet(StringTable.GetString(1114684547));
		this.userSettings = new UserSettings();
		this.reportOwner = string.Empty;
		this.tableName = DocumentTypes.GetTableName(StringTable.GetString(1114680945));
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Connection);
		this.dataService = new AppDataService(ConfigValues.Connection);
		this.permissionChecker = new PermissionChecker();
		this.priceCalculator = new PriceCalculator3(ConfigValues.Connection);
		this.controlBinder = new ControlBinder();
		this.reportOwner = StringTable.GetString(1115043246);
		this.userSettings.Load();
	}
	private void InitializeFilters()
	{
		// For today in any month, fromDate is that month's first day at 00:00. toDate adds one
		// month to that first day and subtracts 1 ms, landing on the last day at 23:59:59.999 for
		// months of 28 to 31 days.
		this.fromDate = new System.DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		this.toDate = new System.DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		this.toDate = this.toDate.AddMonths(1).AddMilliseconds(-1.0);
		this.fromDateEdit.EditValue = this.fromDate;
		this.toDateEdit.EditValue = this.toDate;
		// The two group lookups are filled together with the same key the group buttons later bind
		// by.
		this.dataService.SetupLookUpPair(this.groupFromLookUp, this.groupToLookUp, StringTable.GetString(1114699693));
		this.dataService.FillAndSetEnabled(this.typeComboBox, true);
		this.permissionChecker.FillAllowedItems(this.storeComboBox);
		string databasePath = AppSettings.GetReportDatabasePath();
		string startupPath = Application.StartupPath + StringTable.GetString(1115033603);
		this.reportList.SetDatabasePath(databasePath);
		this.reportList.SetOwner(this.reportOwner);
		this.reportList.SetSelectedFolder(startupPath);
		this.reportList.SetEditEnabled(true);
		this.reportList.SetActionsEnabled(true);
		this.reportList.SetSeparator(AppSettings.ReportSeparator);
		// Items load with editing and actions on; the two checks below then switch both off if
		// design is not allowed or the license level is Limited, and either check alone is enough.
		this.reportList.ReloadItems();
		if (!AppSettings.AllowReportDesign)
		{
			this.reportList.SetEditEnabled(false);
			this.reportList.SetActionsEnabled(false);
		}
		if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
		{
			this.reportList.SetEditEnabled(false);
			this.reportList.SetActionsEnabled(false);
		}
		this.reportList.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
		this.reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
		this.reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);
		// Runs after the list's size limits are applied, so the group box height tracks the list's
		// resulting height plus 8 pixels.
		this.filterGroup.Height = this.reportList.Height + 8;
	}
	/// <summary>
	/// Must run before the query and header are built, since both read fromDate and toDate.
	/// </summary>
	private void ReadDates()
	{
		this.fromDate = this.fromDateEdit.DateTime;
		this.toDate = this.toDateEdit.DateTime;
	}
	/// <summary>
	/// The filter clause between the fixed fragments may be empty when no filter editor has text.
	/// </summary>
	private string BuildQuery()
	{
		return string.Concat(new string[]
		{
			StringTable.GetString(1115042397),
			this.tableName,
			StringTable.GetString(1115088555),
			this.BuildFilterClause(),
			StringTable.GetString(1115042744)
		});
	}
	/// <summary>
	/// Each fixed fragment is appended only when its editors hold non-blank text; the code and
	/// group ranges need both ends filled. For example, code from and to filled with type and store
	/// blank gives just the first fragment. Values never enter the text; they travel as parameters.
	/// </summary>
	private string BuildFilterClause()
	{
		string text = string.Empty;
		if (!this.codeFromEdit.Text.Trim().Equals(string.Empty) && !this.codeToEdit.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.GetString(1115088549);
		}
		if (!this.groupFromLookUp.Text.Trim().Equals(string.Empty) && !this.groupToLookUp.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.GetString(1115088738);
		}
		if (!this.typeComboBox.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.GetString(1115087944);
		}
		if (!this.storeComboBox.Text.Trim().Equals(string.Empty))
		{
			text += StringTable.GetString(1115087972);
		}
		return text;
	}
	private void LoadReportData(string query)
	{
		string text = string.Empty;
		this.reportData.Tables.Clear();
		text = query;
		this.queryRunner.SetCommand(text);
		// All eight parameters are added whatever the clause uses, so blank editors still pass
		// their EditValue.
		this.queryRunner.AddParameter(StringTable.GetString(1114687450), this.fromDate);
		this.queryRunner.AddParameter(StringTable.GetString(1114683844), this.toDate);
		this.queryRunner.AddParameter(StringTable.GetString(1115087929), this.codeFromEdit.EditValue);
		this.queryRunner.AddParameter(StringTable.GetString(1114735336), this.codeToEdit.EditValue);
		this.queryRunner.AddParameter(StringTable.GetString(1115087926), this.groupFromLookUp.EditValue);
		this.queryRunner.AddParameter(StringTable.GetString(1115087908), this.groupToLookUp.EditValue);
		this.queryRunner.AddParameter(StringTable.GetString(1115088031), this.typeComboBox.EditValue);
		this.queryRunner.AddParameter(StringTable.GetString(1114748287), this.storeComboBox.EditValue);
		System.Data.DataTable dt = null;
		// Fill returns the table through ref; it is added to reportData only when the returned
		// number is zero or less.
		int num = this.queryRunner.Fill(StringTable.GetString(1114980466), ref dt, true);
		if (num > 0)
		{
			return;
		}
		this.reportData.Tables.Add(dt);
	}
	/// <summary>
	/// Builds a single table of header fields: company name and header lines from AppSettings when
	/// the custom flags are set, otherwise from AppSettingsCache. The cached branch sets four
	/// header fields, the custom one three.
	/// </summary>
	private void LoadHeaderData()
	{
		System.Data.DataTable dt = null;
		EntryTable entryTable = new EntryTable();
		// Both dates use the same format string, so the period text is symmetrical.
		string text = StringTable.GetString(1114687390) + this.fromDate.ToString(StringTable.GetString(1114852590)) + StringTable.GetString(1114680792) + this.toDate.ToString(StringTable.GetString(1114852590));
		if (AppSettings.UseCustomCompanyName)
		{
			entryTable.UpdateField(StringTable.GetString(1114687375), AppSettings.CustomCompanyName);
		}
		else
		{
			entryTable.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
		}
		if (AppSettings.UseCustomHeader)
		{
			entryTable.UpdateField(StringTable.GetString(1114687395), AppSettings.CustomHeader1);
			entryTable.UpdateField(StringTable.GetString(1114686545), AppSettings.CustomHeader2);
			entryTable.UpdateField(StringTable.GetString(1114686543), AppSettings.CustomHeader3);
		}
		else
		{
			entryTable.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
			entryTable.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
			entryTable.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
			entryTable.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
		}
		entryTable.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
		entryTable.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
		entryTable.UpdateField(StringTable.GetString(1114686718), text);
		dt = entryTable.GetTable();
		this.reportData.Tables.Add(dt);
	}
	/// <summary>
	/// The query runs only for one specific selected value; any other selection gets a DataSet
	/// holding just the header table.
	/// </summary>
	private void PrepareData(string selectedValue)
	{
		this.ReadDates();
		this.reportData.Tables.Clear();
		if (selectedValue == StringTable.GetString(1115041904))
		{
			this.LoadReportData(this.BuildQuery());
		}
		this.LoadHeaderData();
	}
	/// <summary>
	/// Filling happens here rather than in the constructor, after all controls and the settings
	/// load exist.
	/// </summary>
	private void Form_Load(object sender, EventArgs e)
	{
		this.InitializeFilters();
	}
	private void groupFromButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByKey(this.groupFromLookUp, StringTable.GetString(1114699693));
		// The end value is copied from the key after the bind, so it follows the bound value.
		this.groupToLookUp.EditValue = this.groupFromLookUp.EditValue;
	}
	/// <summary>
	/// Mirroring makes a single start pick a one-group range; any later change to the start
	/// overwrites a custom end.
	/// </summary>
	private void groupFromLookUp_EditValueChanged(object sender, EventArgs e)
	{
		this.groupToLookUp.EditValue = this.groupFromLookUp.EditValue;
	}
	/// <summary>
	/// Only the end value is bound, which is how the range is widened beyond one group.
	/// </summary>
	private void groupToButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByKey(this.groupToLookUp, StringTable.GetString(1114699693));
	}
	private void codeFromButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByName(this.codeFromEdit, StringTable.GetString(1114680130));
		// Copies the Text, not the EditValue; if the bind changed the value, the EditValueChanged
		// handler has also already mirrored it.
		this.codeToEdit.EditValue = this.codeFromEdit.Text;
	}
	private void codeFromEdit_EditValueChanged(object sender, EventArgs e)
	{
		this.codeToEdit.EditValue = this.codeFromEdit.EditValue;
	}
	private void codeToButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByName(this.codeToEdit, StringTable.GetString(1114680130));
	}
	/// <summary>
	/// Closing the form is the only response to cancel; reportData is left as it was.
	/// </summary>
	private void reportList_Cancelled(object sender, EventArgs e)
	{
		base.Close();
	}
	private void reportList_Edited(object sender, EventArgs e)
	{
		// The path is read before PrepareData so the report file matches the selection used to
		// build the data.
		string reportPath = this.reportList.GetFullSelectedPath();
		this.PrepareData(this.reportList.GetSelectedValue());
		ControlBinder.ShowReportWindow(reportPath, this.reportData);
	}
	private void reportList_Opened(object sender, EventArgs e)
	{
		string reportPath = this.reportList.GetFullSelectedPath();
		this.PrepareData(this.reportList.GetSelectedValue());
		ControlBinder.PrintReport(reportPath, this.reportData);
	}
	private void reportList_Chosen(object sender, EventArgs e)
	{
		string reportPath = this.reportList.GetFullSelectedPath();
		this.PrepareData(this.reportList.GetSelectedValue());
		ControlBinder.ShowPreviewWindow(reportPath, this.reportData);
	}
	/// <summary>
	/// The components container owns imageCollection, so disposing it releases the image stream
	/// too.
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
	/// groupFromButton is a local, not a field, so after this method it is reachable only through
	/// filterGroup.Controls. The empty paths and owner set on reportList here are replaced in
	/// InitializeFilters.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportFilterForm4));
		this.codeToEdit = new DevExpress.XtraEditors.TextEdit();
		this.typeLabel = new DevExpress.XtraEditors.LabelControl();
		this.typeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.filterGroup = new System.Windows.Forms.GroupBox();
		this.storeLabel = new DevExpress.XtraEditors.LabelControl();
		this.storeComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
		this.groupToLabel = new DevExpress.XtraEditors.LabelControl();
		this.groupToButton = new DevExpress.XtraEditors.SimpleButton();
		this.groupToLookUp = new DevExpress.XtraEditors.LookUpEdit();
		this.groupFromLookUp = new DevExpress.XtraEditors.LookUpEdit();
		this.codeToButton = new DevExpress.XtraEditors.SimpleButton();
		this.codeToLabel = new DevExpress.XtraEditors.LabelControl();
		this.codeFromButton = new DevExpress.XtraEditors.SimpleButton();
		this.codeFromEdit = new DevExpress.XtraEditors.TextEdit();
		this.codeLabel = new DevExpress.XtraEditors.LabelControl();
		this.groupLabel = new DevExpress.XtraEditors.LabelControl();
		this.toDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.fromDateEdit = new DevExpress.XtraEditors.DateEdit();
		this.fromDateLabel = new DevExpress.XtraEditors.LabelControl();
		this.toDateLabel = new DevExpress.XtraEditors.LabelControl();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.reportList = new ImageListEditor();
		DevExpress.XtraEditors.SimpleButton groupFromButton = new DevExpress.XtraEditors.SimpleButton();
		((System.ComponentModel.ISupportInitialize)this.codeToEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.typeComboBox.Properties).BeginInit();
		this.filterGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.storeComboBox.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.groupToLookUp.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.groupFromLookUp.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.codeFromEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).BeginInit();
		base.SuspendLayout();
		groupFromButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1114980906));
		groupFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		groupFromButton.Location = new System.Drawing.Point(206, 73);
		groupFromButton.Name = StringTable.GetString(1114981073);
		groupFromButton.Size = new System.Drawing.Size(26, 23);
		groupFromButton.TabIndex = 12;
		groupFromButton.Click += new System.EventHandler(this.groupFromButton_Click);
		this.codeToEdit.Location = new System.Drawing.Point(271, 49);
		this.codeToEdit.Name = StringTable.GetString(1115089281);
		this.codeToEdit.Size = new System.Drawing.Size(123, 20);
		this.codeToEdit.TabIndex = 8;
		this.typeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.typeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.typeLabel.Location = new System.Drawing.Point(7, 103);
		this.typeLabel.Name = StringTable.GetString(1114686650);
		this.typeLabel.Size = new System.Drawing.Size(70, 13);
		this.typeLabel.TabIndex = 16;
		this.typeLabel.Text = StringTable.GetString(1114642706);
		this.typeComboBox.Location = new System.Drawing.Point(80, 100);
		this.typeComboBox.Name = StringTable.GetString(1114642689);
		this.typeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.typeComboBox.Size = new System.Drawing.Size(123, 20);
		this.typeComboBox.TabIndex = 17;
		this.filterGroup.Controls.Add(this.storeLabel);
		this.filterGroup.Controls.Add(this.storeComboBox);
		this.filterGroup.Controls.Add(this.groupToLabel);
		this.filterGroup.Controls.Add(this.groupToButton);
		this.filterGroup.Controls.Add(this.groupToLookUp);
		this.filterGroup.Controls.Add(groupFromButton);
		this.filterGroup.Controls.Add(this.groupFromLookUp);
		this.filterGroup.Controls.Add(this.codeToButton);
		this.filterGroup.Controls.Add(this.codeToLabel);
		this.filterGroup.Controls.Add(this.codeToEdit);
		this.filterGroup.Controls.Add(this.codeFromButton);
		this.filterGroup.Controls.Add(this.codeFromEdit);
		this.filterGroup.Controls.Add(this.codeLabel);
		this.filterGroup.Controls.Add(this.groupLabel);
		this.filterGroup.Controls.Add(this.toDateEdit);
		this.filterGroup.Controls.Add(this.fromDateEdit);
		this.filterGroup.Controls.Add(this.fromDateLabel);
		this.filterGroup.Controls.Add(this.toDateLabel);
		this.filterGroup.Controls.Add(this.typeLabel);
		this.filterGroup.Controls.Add(this.typeComboBox);
		this.filterGroup.Location = new System.Drawing.Point(12, 13);
		this.filterGroup.Name = StringTable.GetString(1115079426);
		this.filterGroup.Size = new System.Drawing.Size(435, 313);
		this.filterGroup.TabIndex = 0;
		this.filterGroup.TabStop = false;
		this.storeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.storeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.storeLabel.Location = new System.Drawing.Point(7, 129);
		this.storeLabel.Name = StringTable.GetString(1114777795);
		this.storeLabel.Size = new System.Drawing.Size(70, 13);
		this.storeLabel.TabIndex = 18;
		this.storeLabel.Text = StringTable.GetString(1114699881);
		this.storeComboBox.Location = new System.Drawing.Point(80, 126);
		this.storeComboBox.Name = StringTable.GetString(1115092573);
		this.storeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.storeComboBox.Size = new System.Drawing.Size(123, 20);
		this.storeComboBox.TabIndex = 19;
		this.groupToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.groupToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.groupToLabel.Location = new System.Drawing.Point(234, 77);
		this.groupToLabel.Name = StringTable.GetString(1114685154);
		this.groupToLabel.Size = new System.Drawing.Size(34, 13);
		this.groupToLabel.TabIndex = 13;
		this.groupToLabel.Text = StringTable.GetString(1114686796);
		this.groupToButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1115092681));
		this.groupToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.groupToButton.Location = new System.Drawing.Point(397, 73);
		this.groupToButton.Name = StringTable.GetString(1115092734);
		this.groupToButton.Size = new System.Drawing.Size(26, 23);
		this.groupToButton.TabIndex = 15;
		this.groupToButton.Click += new System.EventHandler(this.groupToButton_Click);
		this.groupToLookUp.Location = new System.Drawing.Point(271, 74);
		this.groupToLookUp.Name = StringTable.GetString(1115036435);
		this.groupToLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.groupToLookUp.Properties.NullText = string.Empty;
		this.groupToLookUp.Size = new System.Drawing.Size(123, 20);
		this.groupToLookUp.TabIndex = 14;
		this.groupFromLookUp.Location = new System.Drawing.Point(80, 74);
		this.groupFromLookUp.Name = StringTable.GetString(1114981058);
		this.groupFromLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.groupFromLookUp.Properties.NullText = string.Empty;
		this.groupFromLookUp.Size = new System.Drawing.Size(123, 20);
		this.groupFromLookUp.TabIndex = 11;
		this.groupFromLookUp.EditValueChanged += new System.EventHandler(this.groupFromLookUp_EditValueChanged);
		this.codeToButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1115092651));
		this.codeToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.codeToButton.Location = new System.Drawing.Point(397, 48);
		this.codeToButton.Name = StringTable.GetString(1115092817);
		this.codeToButton.Size = new System.Drawing.Size(26, 23);
		this.codeToButton.TabIndex = 9;
		this.codeToButton.Click += new System.EventHandler(this.codeToButton_Click);
		this.codeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.codeToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.codeToLabel.Location = new System.Drawing.Point(234, 52);
		this.codeToLabel.Name = StringTable.GetString(1114685097);
		this.codeToLabel.Size = new System.Drawing.Size(34, 13);
		this.codeToLabel.TabIndex = 7;
		this.codeToLabel.Text = StringTable.GetString(1114686796);
		this.codeFromButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(1115092801));
		this.codeFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		this.codeFromButton.Location = new System.Drawing.Point(206, 48);
		this.codeFromButton.Name = StringTable.GetString(1115092855);
		this.codeFromButton.Size = new System.Drawing.Size(26, 23);
		this.codeFromButton.TabIndex = 6;
		this.codeFromButton.Click += new System.EventHandler(this.codeFromButton_Click);
		this.codeFromEdit.Location = new System.Drawing.Point(80, 49);
		this.codeFromEdit.Name = StringTable.GetString(1115092839);
		this.codeFromEdit.Size = new System.Drawing.Size(123, 20);
		this.codeFromEdit.TabIndex = 5;
		this.codeFromEdit.EditValueChanged += new System.EventHandler(this.codeFromEdit_EditValueChanged);
		this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.codeLabel.Location = new System.Drawing.Point(7, 52);
		this.codeLabel.Name = StringTable.GetString(1114684504);
		this.codeLabel.Size = new System.Drawing.Size(70, 13);
		this.codeLabel.TabIndex = 4;
		this.codeLabel.Text = StringTable.GetString(1114700705);
		this.groupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.groupLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.groupLabel.Location = new System.Drawing.Point(7, 78);
		this.groupLabel.Name = StringTable.GetString(1114676483);
		this.groupLabel.Size = new System.Drawing.Size(70, 13);
		this.groupLabel.TabIndex = 10;
		this.groupLabel.Text = StringTable.GetString(1114699707);
		this.toDateEdit.EditValue = null;
		this.toDateEdit.Location = new System.Drawing.Point(271, 24);
		this.toDateEdit.Name = StringTable.GetString(1114686818);
		this.toDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.toDateEdit.Properties.ValidateOnEnterKey = true;
		this.toDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.toDateEdit.Size = new System.Drawing.Size(123, 20);
		this.toDateEdit.TabIndex = 3;
		this.fromDateEdit.EditValue = null;
		this.fromDateEdit.Location = new System.Drawing.Point(80, 24);
		this.fromDateEdit.Name = StringTable.GetString(1114686740);
		this.fromDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.fromDateEdit.Properties.ValidateOnEnterKey = true;
		this.fromDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.fromDateEdit.Size = new System.Drawing.Size(123, 20);
		this.fromDateEdit.TabIndex = 1;
		this.fromDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.fromDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.fromDateLabel.Location = new System.Drawing.Point(7, 27);
		this.fromDateLabel.Name = StringTable.GetString(1114685316);
		this.fromDateLabel.Size = new System.Drawing.Size(70, 13);
		this.fromDateLabel.TabIndex = 0;
		this.fromDateLabel.Text = StringTable.GetString(1114686639);
		this.toDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.toDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.toDateLabel.Location = new System.Drawing.Point(234, 27);
		this.toDateLabel.Name = StringTable.GetString(1114685431);
		this.toDateLabel.Size = new System.Drawing.Size(34, 13);
		this.toDateLabel.TabIndex = 2;
		this.toDateLabel.Text = StringTable.GetString(1114686796);
		this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
		this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringTable.GetString(1114677190));
		this.imageCollection.Images.SetKeyName(0, StringTable.GetString(1115092757));
		this.reportList.SetEditEnabled(true);
		this.reportList.SetActionsEnabled(true);
		this.reportList.SetDatabasePath(string.Empty);
		this.reportList.SetOwner(string.Empty);
		this.reportList.Location = new System.Drawing.Point(453, 20);
		this.reportList.Name = StringTable.GetString(1115092792);
		this.reportList.SetSeparator(StringTable.GetString(1114677127));
		this.reportList.Size = new System.Drawing.Size(327, 306);
		this.reportList.SetSelectedFolder(string.Empty);
		this.reportList.SetKind(StringTable.GetString(1114673178));
		this.reportList.TabIndex = 1;
		this.reportList.AddChosenHandler(new System.EventHandler(this.reportList_Chosen));
		this.reportList.AddOpenedHandler(new System.EventHandler(this.reportList_Opened));
		this.reportList.AddEditedHandler(new System.EventHandler(this.reportList_Edited));
		this.reportList.AddCancelledHandler(new System.EventHandler(this.reportList_Cancelled));
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(792, 351);
		base.Controls.Add(this.reportList);
		base.Controls.Add(this.filterGroup);
		base.Name = StringTable.GetString(1115041892);
		this.Text = StringTable.GetString(1115041792);
		base.Load += new System.EventHandler(this.Form_Load);
		((System.ComponentModel.ISupportInitialize)this.codeToEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.typeComboBox.Properties).EndInit();
		this.filterGroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.storeComboBox.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.groupToLookUp.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.groupFromLookUp.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.codeFromEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.toDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.fromDateEdit.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.imageCollection).EndInit();
		base.ResumeLayout(false);
	}
}
