/*
 * Builds and launches a report from a filter form: the user enters item and group ranges, a date
 * range and a type, then picks an action in the report list. Each list action first checks the
 * dates against the month period that AppSettingsCache.GetMonthRange derives from the from-date.
 * It then rebuilds reportData from an optional parameterised query and a header table, and hands
 * it to ControlBinder to show, print or preview. The fields dateFrom, dateTo, periodStart and
 * periodEnd are shared state that several methods overwrite. UpdatePeriodLabel must run before
 * LoadReportData, because the query receives periodStart as a parameter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed class ReportFilterForm8 : XtraForm
{
	/// <summary>
	/// Holds the tables handed to the report windows; PrepareData clears it on every run, then adds
	/// the query table and the header table.
	/// </summary>
	private DataSet reportData = new DataSet(StringTable.Get(1114684547));

	private QueryRunner queryRunner;

	private AppDataService dataService;

	private PermissionChecker permissionChecker;

	private ControlBinder controlBinder;

	private UserSettings userSettings = new UserSettings();

	private string reportOwner = string.Empty;

	/// <summary>
	/// With periodEnd, filled by GetMonthRange from dateFrom; these are the bounds used in
	/// ValidateDates and the shown period text.
	/// </summary>
	private DateTime periodStart;

	private DateTime periodEnd;

	/// <summary>
	/// Overwritten by ValidateDates and LoadReportData from the editors; AddHeaderTable prints
	/// whatever values they hold last.
	/// </summary>
	private DateTime dateFrom;

	private DateTime dateTo;

	private IContainer components;

	private GroupBox filterGroup;

	private LabelControl groupLabel;

	private SimpleButton groupFromSearchButton;

	private LookUpEdit groupFromEdit;

	private ImageCollection imageCollection;

	private LabelControl groupToLabel;

	private SimpleButton groupToSearchButton;

	private LookUpEdit groupToEdit;

	private DateEdit dateToEdit;

	private DateEdit dateFromEdit;

	private LabelControl dateLabel;

	private LabelControl dateToLabel;

	private SimpleButton itemToSearchButton;

	private LabelControl itemToLabel;

	private TextEdit itemToEdit;

	private SimpleButton itemFromSearchButton;

	private TextEdit itemFromEdit;

	private LabelControl itemLabel;

	private LabelControl periodLabel;

	private LabelControl typeLabel;

	private ComboBoxEdit typeCombo;

	private ImageListEditor reportList;

	/// <summary>
	/// InitializeComponent runs first so that the controls exist; both services share
	/// ConfigValues.Session.
	/// </summary>
	public ReportFilterForm8()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.dataService = new AppDataService(ConfigValues.Session);
		this.permissionChecker = new PermissionChecker();
		this.controlBinder = new ControlBinder();
		this.reportOwner = StringTable.Get(1115135510);
		this.userSettings.Load();
	}

	/// <summary>
	/// Runs once on Load and fills editors, combo and report list with their starting values.
	/// </summary>
	private void LoadDefaults()
	{
		this.dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		this.dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
		// The first of this month plus one month minus 1 ms gives the last millisecond of the
		// month, e.g. 23:59:59.999 on day 30 of a 30-day month.
		this.dateTo = this.dateTo.AddMonths(1).AddMilliseconds(-1.0);
		AppSettingsCache.GetMonthRange(this.dateFrom, out this.periodStart, out this.periodEnd);
		// The from-editor shows periodStart from GetMonthRange, not the first of the month
		// computed above.
		this.dateFromEdit.EditValue = this.periodStart;
		this.dateToEdit.EditValue = this.dateTo;
		// Both group lookups are filled from the same key, so From and To offer the same choices.
		this.dataService.SetupLookUpPair(this.groupFromEdit, this.groupToEdit, StringTable.Get(1114698946));
		// Clearing first keeps a repeated call from duplicating items; the third item is the
		// default, and the first adds no type condition in the query builders.
		this.typeCombo.Properties.Items.Clear();
		this.typeCombo.Properties.Items.Add(StringTable.Get(1114639145));
		this.typeCombo.Properties.Items.Add(StringTable.Get(1115135550));
		this.typeCombo.Properties.Items.Add(StringTable.Get(1115135530));
		this.typeCombo.EditValue = StringTable.Get(1115135530);
		string path = AppSettings.GetDatabasePath();
		string path2 = Application.StartupPath + StringTable.Get(1115054226);
		this.reportList.SetDatabasePath(path);
		this.reportList.SetOwner(this.reportOwner);
		this.reportList.SetSelectedFolder(path2);
		this.reportList.SetEditEnabled(true);
		this.reportList.SetActionsEnabled(true);
		this.reportList.SetSeparator(AppSettings.Separator);
		// Reload comes after all paths and the owner are set, so the list reads from the
		// configured folder.
		this.reportList.ReloadItems();
		bool allowEdit = AppSettings.AllowReportEdit;
		// Either this setting or the limited license mode turns off the edit and action flags just
		// enabled above.
		if (!allowEdit)
		{
			this.reportList.SetEditEnabled(false);
			this.reportList.SetActionsEnabled(false);
		}
		bool flag = AppState.CurrentMode == AppState.LicenseLevel.Limited;
		if (flag)
		{
			this.reportList.SetEditEnabled(false);
			this.reportList.SetActionsEnabled(false);
		}
		this.reportList.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right);
		this.reportList.MaximumSize = new Size(AppSettings.ReportListMaxWidth, AppSettings.ReportListMaxHeight);
		this.reportList.MinimumSize = new Size(AppSettings.ReportListMinWidth, AppSettings.ReportListMinHeight);
		// The filter group height follows the report list, with an 8-pixel margin.
		this.filterGroup.Height = this.reportList.Height + 8;
	}

	/// <summary>
	/// Reads the from-date, recomputes the period and shows its start and end in one format; it is
	/// called on from-date change, in ValidateDates and in PrepareData.
	/// </summary>
	private void UpdatePeriodLabel()
	{
		this.dateFrom = this.dateFromEdit.DateTime;
		AppSettingsCache.GetMonthRange(this.dateFrom, out this.periodStart, out this.periodEnd);
		this.periodLabel.Text = StringTable.Get(1114684883) + this.periodStart.ToString(StringTable.Get(1114684926)) + StringTable.Get(1114684911) + this.periodEnd.ToString(StringTable.Get(1114684926));
	}

	/// <summary>
	/// Accepts the dates only when periodStart &lt;= from, periodStart &lt;= to and to &lt;=
	/// periodEnd; otherwise it shows the period text in a warning and returns false, so the caller
	/// stops.
	/// </summary>
	private bool ValidateDates()
	{
		DateTime dateTime = this.dateFromEdit.DateTime;
		DateTime dateTime2 = this.dateToEdit.DateTime;
		this.dateFrom = this.dateFromEdit.DateTime;
		this.dateTo = this.dateToEdit.DateTime;
		this.UpdatePeriodLabel();
		// Extends dateTo to the last millisecond of the chosen day (add one day, subtract 1 ms).
		this.dateTo = this.dateTo.AddDays(1.0).AddMilliseconds(-1.0);
		bool result;
		bool flag = this.periodStart <= dateTime && this.periodStart <= dateTime2 && dateTime2 <= this.periodEnd;
		if (flag)
		{
			result = true;
		}
		else
		{
			MessageBox.Show(StringTable.Get(1114684827) + this.periodLabel.Text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Joins fixed fragments around three table names from DocumentTypes; main-part conditions
	/// follow the first table and detail-part conditions the second. Only AppSettings.FilterValue
	/// is concatenated into it; the user values go in as parameters in LoadReportData.
	/// </summary>
	private string BuildQuery()
	{
		string text = string.Empty;
		string text2 = DocumentTypes.GetTableName(StringTable.Get(1114677674)) + StringTable.Get(1114951705);
		string text3 = DocumentTypes.GetTableName(StringTable.Get(1114679390)) + StringTable.Get(1114954825);
		text = StringTable.Get(1115135526) + DocumentTypes.GetTableName(StringTable.Get(1114677667)) + StringTable.Get(1115135112) + text2 + StringTable.Get(1115134471) + this.BuildMainConditions();
		text += StringTable.Get(1115134638);
		text = text + StringTable.Get(1115134800) + text3 + StringTable.Get(1115134460) + this.BuildDetailConditions();
		return text + StringTable.Get(1115137554);
	}

	/// <summary>
	/// The item clause is added only when both item boxes are non-blank after trimming, and the
	/// same holds for the group clause. The type fragment depends on the combo text: one fragment
	/// for the default entry, another for the second entry, none for any other. Example: both item
	/// boxes filled, group To empty, combo on the default gives the item clause plus the default
	/// type fragment.
	/// </summary>
	private string BuildMainConditions()
	{
		string text = string.Empty;
		bool flag = !this.itemFromEdit.Text.Trim().Equals(string.Empty) && !this.itemToEdit.Text.Trim().Equals(string.Empty);
		if (flag)
		{
			text += StringTable.Get(1115039060);
		}
		bool flag2 = !this.groupFromEdit.Text.Trim().Equals(string.Empty) && !this.groupToEdit.Text.Trim().Equals(string.Empty);
		if (flag2)
		{
			text += StringTable.Get(1115038993);
		}
		bool flag3 = this.typeCombo.Text.Equals(StringTable.Get(1115135530));
		if (flag3)
		{
			text = text + StringTable.Get(1115137568) + AppSettings.FilterValue.ToString() + StringTable.Get(1115088555);
		}
		else
		{
			bool flag4 = this.typeCombo.Text.Equals(StringTable.Get(1115135550));
			if (flag4)
			{
				text = text + StringTable.Get(1115137702) + AppSettings.FilterValue.ToString() + StringTable.Get(1115088555);
			}
		}
		return text;
	}

	/// <summary>
	/// Makes the same three tests as BuildMainConditions, but with fragments for the detail part,
	/// so both parts of the query filter alike.
	/// </summary>
	private string BuildDetailConditions()
	{
		string text = string.Empty;
		bool flag = !this.itemFromEdit.Text.Trim().Equals(string.Empty) && !this.itemToEdit.Text.Trim().Equals(string.Empty);
		if (flag)
		{
			text += StringTable.Get(1115040800);
		}
		bool flag2 = !this.groupFromEdit.Text.Trim().Equals(string.Empty) && !this.groupToEdit.Text.Trim().Equals(string.Empty);
		if (flag2)
		{
			text += StringTable.Get(1115040994);
		}
		bool flag3 = this.typeCombo.Text.Equals(StringTable.Get(1115135530));
		if (flag3)
		{
			text = text + StringTable.Get(1115138013) + AppSettings.FilterValue.ToString() + StringTable.Get(1115088555);
		}
		else
		{
			bool flag4 = this.typeCombo.Text.Equals(StringTable.Get(1115135550));
			if (flag4)
			{
				text = text + StringTable.Get(1115137973) + AppSettings.FilterValue.ToString() + StringTable.Get(1115088555);
			}
		}
		return text;
	}

	/// <summary>
	/// Re-reads both dates, with To widened to the end of its day, and binds seven named
	/// parameters; editor EditValues are passed as they are, so an empty editor passes whatever
	/// value it holds.
	/// </summary>
	private void LoadReportData(string query)
	{
		this.dateFrom = this.dateFromEdit.DateTime;
		this.dateTo = this.dateToEdit.DateTime.AddDays(1.0).AddMilliseconds(-1.0);
		string commandText = query;
		this.queryRunner.SetCommand(commandText);
		this.queryRunner.AddParameter(StringTable.Get(1114976986), this.periodStart);
		this.queryRunner.AddParameter(StringTable.Get(1114687450), this.dateFrom);
		this.queryRunner.AddParameter(StringTable.Get(1114683844), this.dateTo);
		this.queryRunner.AddParameter(StringTable.Get(1115087929), this.itemFromEdit.EditValue);
		this.queryRunner.AddParameter(StringTable.Get(1114735336), this.itemToEdit.EditValue);
		this.queryRunner.AddParameter(StringTable.Get(1115087926), this.groupFromEdit.EditValue);
		this.queryRunner.AddParameter(StringTable.Get(1115087908), this.groupToEdit.EditValue);
		DataTable dataTable = null;
		bool flag = this.queryRunner.Fill(StringTable.Get(1114982340), ref dataTable, true) > 0;
		if (!flag)
		{
			this.reportData.Tables.Add(dataTable);
		}
	}

	/// <summary>
	/// Builds a one-row header through EntryTable: store name and contact fields come from custom
	/// settings or from the cache, plus two more cached values and the period text. The cache
	/// branch sets one more field than the custom branch.
	/// </summary>
	private void AddHeaderTable()
	{
		DataTable dataTable = null;
		EntryTable entryTable = new EntryTable();
		string periodText = StringTable.Get(1114687390) + this.dateFrom.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + this.dateTo.ToString(StringTable.Get(1114852590));
		bool flag = AppSettings.UseCustomStoreName;
		if (flag)
		{
			entryTable.UpdateField(StringTable.Get(1114687375), AppSettings.CustomStoreName);
		}
		else
		{
			entryTable.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
		}
		bool flag2 = AppSettings.UseCustomAddress;
		if (flag2)
		{
			entryTable.UpdateField(StringTable.Get(1114687395), AppSettings.CustomAddress);
			entryTable.UpdateField(StringTable.Get(1114686545), AppSettings.CustomPhone);
			entryTable.UpdateField(StringTable.Get(1114686543), AppSettings.CustomFax);
		}
		else
		{
			entryTable.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
			entryTable.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
			entryTable.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
			entryTable.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
		}
		entryTable.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
		entryTable.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
		entryTable.UpdateField(StringTable.Get(1114686718), periodText);
		dataTable = entryTable.GetTable();
		this.reportData.Tables.Add(dataTable);
	}

	/// <summary>
	/// Clearing reportData keeps tables from piling up across runs; the query runs only for one
	/// report kind, while the header is added every time.
	/// </summary>
	private void PrepareData(string reportKind)
	{
		this.UpdatePeriodLabel();
		this.reportData.Tables.Clear();
		string a = reportKind;
		bool flag = a == StringTable.Get(1115137038);
		if (flag)
		{
			this.LoadReportData(this.BuildQuery());
		}
		this.AddHeaderTable();
	}

	private void ReportFilterForm8_Load(object sender, EventArgs e)
	{
		this.LoadDefaults();
	}

	/// <summary>
	/// After a group is picked, To is set equal to From, so a single group is the default range.
	/// </summary>
	private void groupFromSearchButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByKey(this.groupFromEdit, StringTable.Get(1114698946));
		this.groupToEdit.EditValue = this.groupFromEdit.EditValue;
	}

	/// <summary>
	/// Keeps To matched to From on every change; To can then be edited on its own.
	/// </summary>
	private void groupFromEdit_EditValueChanged(object sender, EventArgs e)
	{
		this.groupToEdit.EditValue = this.groupFromEdit.EditValue;
	}

	private void groupToSearchButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByKey(this.groupToEdit, StringTable.Get(1114698946));
	}

	private void dateFromEdit_EditValueChanged(object sender, EventArgs e)
	{
		this.UpdatePeriodLabel();
	}

	private void itemFromEdit_EditValueChanged(object sender, EventArgs e)
	{
		this.itemToEdit.EditValue = this.itemFromEdit.EditValue;
	}

	/// <summary>
	/// Same pattern as the group pair, but the lookup is bound by name rather than by key.
	/// </summary>
	private void itemFromSearchButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByName(this.itemFromEdit, StringTable.Get(1114677674));
		this.itemToEdit.EditValue = this.itemFromEdit.EditValue;
	}

	private void itemToSearchButton_Click(object sender, EventArgs e)
	{
		this.controlBinder.BindEditByName(this.itemToEdit, StringTable.Get(1114677674));
	}

	/// <summary>
	/// Edit action: validate, rebuild the data for the selected entry, then open it in the report
	/// window; nothing happens if validation fails.
	/// </summary>
	private void reportList_Edited(object sender, EventArgs e)
	{
		bool flag = !this.ValidateDates();
		if (!flag)
		{
			string text = this.reportList.GetFullSelectedPath();
			this.PrepareData(this.reportList.GetSelectedValue());
			ControlBinder.ShowReportWindow(text, this.reportData);
		}
	}

	/// <summary>
	/// Same flow as Edited, but the result is printed.
	/// </summary>
	private void reportList_Opened(object sender, EventArgs e)
	{
		bool flag = !this.ValidateDates();
		if (!flag)
		{
			string text = this.reportList.GetFullSelectedPath();
			this.PrepareData(this.reportList.GetSelectedValue());
			ControlBinder.PrintReport(text, this.reportData);
		}
	}

	/// <summary>
	/// Same flow as Edited, but it opens the preview window.
	/// </summary>
	private void reportList_Chosen(object sender, EventArgs e)
	{
		bool flag = !this.ValidateDates();
		if (!flag)
		{
			string text = this.reportList.GetFullSelectedPath();
			this.PrepareData(this.reportList.GetSelectedValue());
			ControlBinder.ShowPreviewWindow(text, this.reportData);
		}
	}

	private void reportList_Cancelled(object sender, EventArgs e)
	{
		base.Close();
	}

	/// <summary>
	/// components owns the ImageCollection created with it in InitializeComponent, so disposing it
	/// frees that collection.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates and places the controls between BeginInit/EndInit and Suspend/ResumeLayout, and
	/// wires every event handler. The report list's empty paths and owner set here are replaced in
	/// LoadDefaults.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportFilterForm8));
		this.filterGroup = new GroupBox();
		this.typeLabel = new LabelControl();
		this.typeCombo = new ComboBoxEdit();
		this.periodLabel = new LabelControl();
		this.itemToSearchButton = new SimpleButton();
		this.itemToLabel = new LabelControl();
		this.itemToEdit = new TextEdit();
		this.itemFromSearchButton = new SimpleButton();
		this.itemFromEdit = new TextEdit();
		this.itemLabel = new LabelControl();
		this.dateToEdit = new DateEdit();
		this.dateFromEdit = new DateEdit();
		this.dateLabel = new LabelControl();
		this.dateToLabel = new LabelControl();
		this.groupToLabel = new LabelControl();
		this.groupToSearchButton = new SimpleButton();
		this.groupToEdit = new LookUpEdit();
		this.groupFromSearchButton = new SimpleButton();
		this.groupFromEdit = new LookUpEdit();
		this.groupLabel = new LabelControl();
		this.imageCollection = new ImageCollection(this.components);
		this.reportList = new ImageListEditor();
		this.filterGroup.SuspendLayout();
		((ISupportInitialize)this.typeCombo.Properties).BeginInit();
		((ISupportInitialize)this.itemToEdit.Properties).BeginInit();
		((ISupportInitialize)this.itemFromEdit.Properties).BeginInit();
		((ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)this.dateToEdit.Properties).BeginInit();
		((ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)this.dateFromEdit.Properties).BeginInit();
		((ISupportInitialize)this.groupToEdit.Properties).BeginInit();
		((ISupportInitialize)this.groupFromEdit.Properties).BeginInit();
		((ISupportInitialize)this.imageCollection).BeginInit();
		base.SuspendLayout();
		this.filterGroup.Controls.Add(this.typeLabel);
		this.filterGroup.Controls.Add(this.typeCombo);
		this.filterGroup.Controls.Add(this.periodLabel);
		this.filterGroup.Controls.Add(this.itemToSearchButton);
		this.filterGroup.Controls.Add(this.itemToLabel);
		this.filterGroup.Controls.Add(this.itemToEdit);
		this.filterGroup.Controls.Add(this.itemFromSearchButton);
		this.filterGroup.Controls.Add(this.itemFromEdit);
		this.filterGroup.Controls.Add(this.itemLabel);
		this.filterGroup.Controls.Add(this.dateToEdit);
		this.filterGroup.Controls.Add(this.dateFromEdit);
		this.filterGroup.Controls.Add(this.dateLabel);
		this.filterGroup.Controls.Add(this.dateToLabel);
		this.filterGroup.Controls.Add(this.groupToLabel);
		this.filterGroup.Controls.Add(this.groupToSearchButton);
		this.filterGroup.Controls.Add(this.groupToEdit);
		this.filterGroup.Controls.Add(this.groupFromSearchButton);
		this.filterGroup.Controls.Add(this.groupFromEdit);
		this.filterGroup.Controls.Add(this.groupLabel);
		this.filterGroup.Location = new Point(12, 13);
		this.filterGroup.Name = StringTable.Get(1115079426);
		this.filterGroup.Size = new Size(435, 313);
		this.filterGroup.TabIndex = 0;
		this.filterGroup.TabStop = false;
		this.typeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.typeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.typeLabel.Location = new Point(11, 145);
		this.typeLabel.Name = StringTable.Get(1114676699);
		this.typeLabel.Size = new Size(70, 13);
		this.typeLabel.TabIndex = 97;
		this.typeLabel.Text = StringTable.Get(1115137073);
		this.typeCombo.Location = new Point(84, 142);
		this.typeCombo.Name = StringTable.Get(1115137062);
		this.typeCombo.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.typeCombo.Size = new Size(123, 20);
		this.typeCombo.TabIndex = 10;
		this.periodLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.periodLabel.Location = new Point(84, 104);
		this.periodLabel.Name = StringTable.Get(1114686790);
		this.periodLabel.Size = new Size(343, 13);
		this.periodLabel.TabIndex = 95;
		this.periodLabel.Text = StringTable.Get(1114678098);
		this.itemToSearchButton.Image = iResLib.Properties.Resources.magnifier;
		this.itemToSearchButton.ImageLocation = ImageLocation.MiddleCenter;
		this.itemToSearchButton.Location = new Point(401, 25);
		this.itemToSearchButton.Name = StringTable.Get(1115092817);
		this.itemToSearchButton.Size = new Size(26, 23);
		this.itemToSearchButton.TabIndex = 3;
		this.itemToSearchButton.Click += this.itemToSearchButton_Click;
		this.itemToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.itemToLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.itemToLabel.Location = new Point(238, 29);
		this.itemToLabel.Name = StringTable.Get(1114685097);
		this.itemToLabel.Size = new Size(34, 13);
		this.itemToLabel.TabIndex = 94;
		this.itemToLabel.Text = StringTable.Get(1114686796);
		this.itemToEdit.Location = new Point(275, 26);
		this.itemToEdit.Name = StringTable.Get(1115089281);
		this.itemToEdit.Size = new Size(123, 20);
		this.itemToEdit.TabIndex = 2;
		this.itemFromSearchButton.Image = iResLib.Properties.Resources.magnifier;
		this.itemFromSearchButton.ImageLocation = ImageLocation.MiddleCenter;
		this.itemFromSearchButton.Location = new Point(210, 25);
		this.itemFromSearchButton.Name = StringTable.Get(1115092855);
		this.itemFromSearchButton.Size = new Size(26, 23);
		this.itemFromSearchButton.TabIndex = 1;
		this.itemFromSearchButton.Click += this.itemFromSearchButton_Click;
		this.itemFromEdit.Location = new Point(84, 26);
		this.itemFromEdit.Name = StringTable.Get(1115092839);
		this.itemFromEdit.Size = new Size(123, 20);
		this.itemFromEdit.TabIndex = 0;
		this.itemFromEdit.EditValueChanged += this.itemFromEdit_EditValueChanged;
		this.itemLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.itemLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.itemLabel.Location = new Point(11, 29);
		this.itemLabel.Name = StringTable.Get(1114684504);
		this.itemLabel.Size = new Size(70, 13);
		this.itemLabel.TabIndex = 90;
		this.itemLabel.Text = StringTable.Get(1114700705);
		this.dateToEdit.EditValue = null;
		this.dateToEdit.Location = new Point(275, 78);
		this.dateToEdit.Name = StringTable.Get(1114686818);
		this.dateToEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.dateToEdit.Properties.ValidateOnEnterKey = true;
		this.dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.dateToEdit.Size = new Size(123, 20);
		this.dateToEdit.TabIndex = 9;
		this.dateFromEdit.EditValue = null;
		this.dateFromEdit.Location = new Point(84, 78);
		this.dateFromEdit.Name = StringTable.Get(1114686740);
		this.dateFromEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.dateFromEdit.Properties.ValidateOnEnterKey = true;
		this.dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton()
		});
		this.dateFromEdit.Size = new Size(123, 20);
		this.dateFromEdit.TabIndex = 8;
		this.dateFromEdit.EditValueChanged += this.dateFromEdit_EditValueChanged;
		this.dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.dateLabel.Location = new Point(11, 81);
		this.dateLabel.Name = StringTable.Get(1114685316);
		this.dateLabel.Size = new Size(70, 13);
		this.dateLabel.TabIndex = 88;
		this.dateLabel.Text = StringTable.Get(1115137236);
		this.dateToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.dateToLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.dateToLabel.Location = new Point(238, 81);
		this.dateToLabel.Name = StringTable.Get(1114685431);
		this.dateToLabel.Size = new Size(34, 13);
		this.dateToLabel.TabIndex = 89;
		this.dateToLabel.Text = StringTable.Get(1114686796);
		this.groupToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
		this.groupToLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.groupToLabel.Location = new Point(238, 55);
		this.groupToLabel.Name = StringTable.Get(1114685154);
		this.groupToLabel.Size = new Size(34, 13);
		this.groupToLabel.TabIndex = 85;
		this.groupToLabel.Text = StringTable.Get(1114686796);
		this.groupToSearchButton.Image = iResLib.Properties.Resources.magnifier;
		this.groupToSearchButton.ImageLocation = ImageLocation.MiddleCenter;
		this.groupToSearchButton.Location = new Point(401, 51);
		this.groupToSearchButton.Name = StringTable.Get(1115060660);
		this.groupToSearchButton.Size = new Size(26, 23);
		this.groupToSearchButton.TabIndex = 7;
		this.groupToSearchButton.Click += this.groupToSearchButton_Click;
		this.groupToEdit.Location = new Point(275, 52);
		this.groupToEdit.Name = StringTable.Get(1115036435);
		this.groupToEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.groupToEdit.Properties.NullText = string.Empty;
		this.groupToEdit.Size = new Size(123, 20);
		this.groupToEdit.TabIndex = 6;
		this.groupFromSearchButton.Image = iResLib.Properties.Resources.magnifier;
		this.groupFromSearchButton.ImageLocation = ImageLocation.MiddleCenter;
		this.groupFromSearchButton.Location = new Point(210, 51);
		this.groupFromSearchButton.Name = StringTable.Get(1114981073);
		this.groupFromSearchButton.Size = new Size(26, 23);
		this.groupFromSearchButton.TabIndex = 5;
		this.groupFromSearchButton.Click += this.groupFromSearchButton_Click;
		this.groupFromEdit.Location = new Point(84, 52);
		this.groupFromEdit.Name = StringTable.Get(1114981058);
		this.groupFromEdit.Properties.Buttons.AddRange(new EditorButton[]
		{
			new EditorButton(ButtonPredefines.Combo)
		});
		this.groupFromEdit.Properties.NullText = string.Empty;
		this.groupFromEdit.Size = new Size(123, 20);
		this.groupFromEdit.TabIndex = 4;
		this.groupFromEdit.EditValueChanged += this.groupFromEdit_EditValueChanged;
		this.groupLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		this.groupLabel.AutoSizeMode = LabelAutoSizeMode.None;
		this.groupLabel.Location = new Point(11, 55);
		this.groupLabel.Name = StringTable.Get(1114676483);
		this.groupLabel.Size = new Size(70, 13);
		this.groupLabel.TabIndex = 74;
		this.groupLabel.Text = StringTable.Get(1114698961);
		this.imageCollection.ImageSize = new Size(32, 32);
		this.imageCollection.ImageStream = (ImageCollectionStreamer)resources.GetObject(StringTable.Get(1114677190));
		this.imageCollection.Images.SetKeyName(0, StringTable.Get(1115092757));
		this.reportList.SetEditEnabled(true);
		this.reportList.SetActionsEnabled(true);
		this.reportList.SetDatabasePath(string.Empty);
		this.reportList.SetOwner(string.Empty);
		this.reportList.Location = new Point(455, 21);
		this.reportList.Name = StringTable.Get(1115092792);
		this.reportList.SetSeparator(StringTable.Get(1114677127));
		this.reportList.Size = new Size(325, 305);
		this.reportList.SetSelectedFolder(string.Empty);
		this.reportList.SetKind(StringTable.Get(1114673178));
		this.reportList.TabIndex = 98;
		this.reportList.AddChosenHandler(new EventHandler(this.reportList_Chosen));
		this.reportList.AddOpenedHandler(new EventHandler(this.reportList_Opened));
		this.reportList.AddEditedHandler(new EventHandler(this.reportList_Edited));
		this.reportList.AddCancelledHandler(new EventHandler(this.reportList_Cancelled));
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(792, 351);
		base.Controls.Add(this.reportList);
		base.Controls.Add(this.filterGroup);
		base.Name = StringTable.Get(1115137273);
		this.Text = StringTable.Get(1115137251);
		base.Load += this.ReportFilterForm8_Load;
		this.filterGroup.ResumeLayout(false);
		((ISupportInitialize)this.typeCombo.Properties).EndInit();
		((ISupportInitialize)this.itemToEdit.Properties).EndInit();
		((ISupportInitialize)this.itemFromEdit.Properties).EndInit();
		((ISupportInitialize)this.dateToEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)this.dateToEdit.Properties).EndInit();
		((ISupportInitialize)this.dateFromEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)this.dateFromEdit.Properties).EndInit();
		((ISupportInitialize)this.groupToEdit.Properties).EndInit();
		((ISupportInitialize)this.groupFromEdit.Properties).EndInit();
		((ISupportInitialize)this.imageCollection).EndInit();
		base.ResumeLayout(false);
	}
}
