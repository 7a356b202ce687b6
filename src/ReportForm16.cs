/// <summary>
/// A form where the user picks a month and year, then builds a dataset for a monthly report and
/// opens it for editing or previewing. On load, LoadDefaults selects the current month and year.
/// UpdatePeriod recomputes the period bounds and the range label whenever either selector changes,
/// and again at the start of every load. LoadReportData runs one parameterized statement, fills a
/// second query into a table, then adds a one-row table of header fields. Both report buttons pass
/// the shared reportData to a report window.
/// </summary>
public sealed class ReportForm16 : DevExpress.XtraEditors.XtraForm
{
	private QueryRunner queryRunner;

	private AppDataService dataService;

	private System.DateTime periodStart;

	private System.DateTime previousPeriodEnd;

	private System.DateTime monthStart;

	private System.DateTime monthEnd;

	private System.DateTime rangeStart;

	private System.DateTime rangeEnd;

	/// <summary>
	/// One dataset is reused by every load; LoadReportData clears its tables first, so earlier
	/// results never pile up.
	/// </summary>
	private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.Get(1114684547));

	private string reportFolder = string.Empty;

	private string reportName = string.Empty;

	private System.ComponentModel.IContainer components;

	private DevExpress.XtraEditors.SimpleButton closeButton;

	private DevExpress.XtraEditors.SimpleButton printButton;

	private DevExpress.XtraEditors.SimpleButton editButton;

	private System.Windows.Forms.GroupBox periodGroup;

	private DevExpress.XtraEditors.LabelControl periodLabel;

	private DevExpress.XtraEditors.SpinEdit yearSpin;

	private DevExpress.XtraEditors.ComboBoxEdit monthCombo;

	private DevExpress.XtraEditors.LabelControl rangeLabel;

	public ReportForm16()
	{
		this.InitializeComponent();
		this.queryRunner = new QueryRunner(ConfigValues.Session);
		this.dataService = new AppDataService(ConfigValues.Session);
		// Report files are looked up beneath the application's startup folder.
		this.reportFolder = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114684606);
	}

	private void LoadDefaults()
	{
		ValueConverter.FillMonths(this.monthCombo);
		this.monthCombo.EditValue = ValueConverter.MonthName(System.DateTime.Today.Month);
		this.yearSpin.Value = (decimal)System.DateTime.Today.Year;
		this.reportName = StringTable.Get(1115078787);
		// Each of the two checks below can disable editing, and nothing here enables it again.
		if (!AppSettings.CanEditReports)
		{
			this.editButton.Enabled = false;
		}
		if (AppState.CurrentMode == AppState.LicenseLevel.Basic)
		{
			this.editButton.Enabled = false;
		}
	}

	private void UpdatePeriod()
	{
		// The combo index is zero-based, hence +1. This needs a selected month, because index -1
		// gives month 0, which the DateTime constructor rejects.
		this.monthStart = new System.DateTime(System.Convert.ToInt32(this.yearSpin.EditValue), this.monthCombo.SelectedIndex + 1, 1);
		// This is the last millisecond before the next month begins, for example 23:59:59.999 on
		// the month's final day.
		this.monthEnd = this.monthStart.AddMonths(1).AddMilliseconds(-1.0);
		this.previousPeriodEnd = this.monthStart.AddMilliseconds(-1.0);
		// The range comes from the settings cache, not from the month bounds, so the label can
		// show dates outside the chosen month.
		AppSettingsCache.GetMonthRange(this.monthStart, out this.rangeStart, out this.rangeEnd);
		this.rangeLabel.Text = StringTable.Get(1114684883) + this.rangeStart.ToString(StringTable.Get(1114684926)) + StringTable.Get(1114684911) + this.rangeEnd.ToString(StringTable.Get(1114684926));
		// periodStart follows the cached range start, not monthStart.
		this.periodStart = this.rangeStart;
	}

	private void LoadReportData()
	{
		this.reportData.Tables.Clear();
		this.UpdatePeriod();
		string sql = StringTable.Get(1115078837);
		this.queryRunner.Prepare(sql);
		this.queryRunner.AddParameter(StringTable.Get(1114682860), this.periodStart);
		this.queryRunner.AddParameter(StringTable.Get(1114683861), this.previousPeriodEnd);
		this.queryRunner.AddParameter(StringTable.Get(1114682761), this.monthStart);
		this.queryRunner.AddParameter(StringTable.Get(1114682758), this.monthEnd);
		this.queryRunner.AddParameter(StringTable.Get(1114748287), PermissionChecker.ChildSettings);
		this.queryRunner.AddParameter(StringTable.Get(1114829204), AppSettings.CompanyId);
		this.queryRunner.AddParameter(StringTable.Get(1114829298), 1);
		this.queryRunner.AddParameter(StringTable.Get(1114963836), AppSettings.BranchId);
		// A positive result from Execute ends the load here, leaving reportData with no tables.
		if (this.queryRunner.Execute() > 0)
		{
			return;
		}
		sql = StringTable.Get(1115078933);
		this.queryRunner.Prepare(sql);
		System.Data.DataTable dataTable = null;
		// The query result comes back through dataTable by ref, and a positive return stops the
		// load the same way.
		if (this.queryRunner.Fill(StringTable.Get(1115079082), ref dataTable, true) > 0)
		{
			return;
		}
		// The query result is added first and the header table second, so the report sees them in
		// that order.
		this.reportData.Tables.Add(dataTable);
		string periodText = StringTable.Get(1114687390) + this.monthCombo.Text + StringTable.Get(1114674021) + this.yearSpin.Text;
		dataTable = null;
		EntryTable entryTable = new EntryTable();
		// The company name comes from the custom setting when it is enabled, otherwise from the
		// settings cache.
		if (AppSettings.UseCustomCompanyName)
		{
			entryTable.UpdateField(StringTable.Get(1114687375), AppSettings.CustomCompanyName);
		}
		else
		{
			entryTable.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
		}
		// The custom-address branch sets three fields, while the cached branch sets four,
		// including one the custom branch leaves unset.
		if (AppSettings.UseCustomAddress)
		{
			entryTable.UpdateField(StringTable.Get(1114687395), AppSettings.CustomAddress1);
			entryTable.UpdateField(StringTable.Get(1114686545), AppSettings.CustomAddress2);
			entryTable.UpdateField(StringTable.Get(1114686543), AppSettings.CustomAddress3);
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
		// The single entry table becomes the report's header data, ending with the period text
		// built from the selectors.
		dataTable = entryTable.GetTable();
		this.reportData.Tables.Add(dataTable);
	}

	private void Form_Load(object sender, System.EventArgs e)
	{
		this.LoadDefaults();
	}

	private void EditButton_Click(object sender, System.EventArgs e)
	{
		string value = this.reportName;
		// Data is rebuilt on every click, so the current month and year selection is used each
		// time.
		this.LoadReportData();
		// The report path is the folder, a separator string, the report name and the configured
		// extension.
		ControlBinder.ShowReportWindow(this.reportFolder + StringTable.Get(1114673164) + value + AppSettings.ReportExtension, this.reportData);
	}

	private void PrintButton_Click(object sender, System.EventArgs e)
	{
		string value = this.reportName;
		this.LoadReportData();
		ControlBinder.ShowPreviewWindow(this.reportFolder + StringTable.Get(1114673164) + value + AppSettings.ReportExtension, this.reportData);
	}

	private void CloseButton_Click(object sender, System.EventArgs e)
	{
		base.Close();
	}

	private void MonthCombo_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// Recalculating here keeps the range label in step with the selection before any report is
		// loaded.
		this.UpdatePeriod();
	}

	private void YearSpin_EditValueChanged(object sender, System.EventArgs e)
	{
		this.UpdatePeriod();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The year spinner is limited to 2000–2100, and the month combo disables typing, so only list
	/// entries can be chosen.
	/// </summary>
	private void InitializeComponent()
	{
		this.periodGroup = new System.Windows.Forms.GroupBox();
		this.rangeLabel = new DevExpress.XtraEditors.LabelControl();
		this.periodLabel = new DevExpress.XtraEditors.LabelControl();
		this.yearSpin = new DevExpress.XtraEditors.SpinEdit();
		this.monthCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.editButton = new DevExpress.XtraEditors.SimpleButton();
		this.printButton = new DevExpress.XtraEditors.SimpleButton();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.periodGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.yearSpin.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)this.monthCombo.Properties).BeginInit();
		base.SuspendLayout();
		this.periodGroup.Controls.Add(this.rangeLabel);
		this.periodGroup.Controls.Add(this.periodLabel);
		this.periodGroup.Controls.Add(this.yearSpin);
		this.periodGroup.Controls.Add(this.monthCombo);
		this.periodGroup.Location = new System.Drawing.Point(12, 13);
		this.periodGroup.Name = StringTable.Get(1115079426);
		this.periodGroup.Size = new System.Drawing.Size(447, 158);
		this.periodGroup.TabIndex = 74;
		this.periodGroup.TabStop = false;
		this.rangeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.rangeLabel.Location = new System.Drawing.Point(96, 62);
		this.rangeLabel.Name = StringTable.Get(1114686790);
		this.rangeLabel.Size = new System.Drawing.Size(343, 13);
		this.rangeLabel.TabIndex = 88;
		this.rangeLabel.Text = StringTable.Get(1114678098);
		this.periodLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.periodLabel.Location = new System.Drawing.Point(15, 39);
		this.periodLabel.Name = StringTable.Get(1114685316);
		this.periodLabel.Size = new System.Drawing.Size(75, 13);
		this.periodLabel.TabIndex = 75;
		this.periodLabel.Text = StringTable.Get(1114686639);
		this.yearSpin.EditValue = new decimal(new int[]
		{
			2000,
			0,
			0,
			0
		});
		this.yearSpin.Location = new System.Drawing.Point(225, 36);
		this.yearSpin.Name = StringTable.Get(1114642815);
		this.yearSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		this.yearSpin.Properties.DisplayFormat.FormatString = StringTable.Get(1114642796);
		this.yearSpin.Properties.Mask.EditMask = StringTable.Get(1114642796);
		this.yearSpin.Properties.MaxLength = 4;
		this.yearSpin.Properties.MaxValue = new decimal(new int[]
		{
			2100,
			0,
			0,
			0
		});
		this.yearSpin.Properties.MinValue = new decimal(new int[]
		{
			2000,
			0,
			0,
			0
		});
		this.yearSpin.Size = new System.Drawing.Size(57, 20);
		this.yearSpin.TabIndex = 74;
		this.yearSpin.EditValueChanged += new System.EventHandler(this.YearSpin_EditValueChanged);
		this.monthCombo.Location = new System.Drawing.Point(96, 36);
		this.monthCombo.Name = StringTable.Get(1114642789);
		this.monthCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		this.monthCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		this.monthCombo.Properties.ValidateOnEnterKey = true;
		this.monthCombo.Size = new System.Drawing.Size(123, 20);
		this.monthCombo.TabIndex = 73;
		this.monthCombo.SelectedIndexChanged += new System.EventHandler(this.MonthCombo_SelectedIndexChanged);
		this.editButton.Image = iResLib.Properties.Resources.edit_16;
		this.editButton.Location = new System.Drawing.Point(476, 49);
		this.editButton.Name = StringTable.Get(1114677075);
		this.editButton.Size = new System.Drawing.Size(84, 24);
		this.editButton.TabIndex = 73;
		this.editButton.Text = StringTable.Get(1114677059);
		this.editButton.Click += new System.EventHandler(this.EditButton_Click);
		this.printButton.Image = iResLib.Properties.Resources.printer;
		this.printButton.Location = new System.Drawing.Point(476, 20);
		this.printButton.Name = StringTable.Get(1114686761);
		this.printButton.Size = new System.Drawing.Size(84, 24);
		this.printButton.TabIndex = 4;
		this.printButton.Text = StringTable.Get(1114686936);
		this.printButton.Click += new System.EventHandler(this.PrintButton_Click);
		this.closeButton.Image = iResLib.Properties.Resources.Tutup_16;
		this.closeButton.Location = new System.Drawing.Point(476, 147);
		this.closeButton.Name = StringTable.Get(1114686969);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = StringTable.Get(1114686952);
		this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(583, 203);
		base.Controls.Add(this.periodGroup);
		base.Controls.Add(this.editButton);
		base.Controls.Add(this.printButton);
		base.Controls.Add(this.closeButton);
		base.Name = StringTable.Get(1115082335);
		this.Text = StringTable.Get(1115082308);
		base.Load += new System.EventHandler(this.Form_Load);
		this.periodGroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)this.yearSpin.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)this.monthCombo.Properties).EndInit();
		base.ResumeLayout(false);
	}
}
