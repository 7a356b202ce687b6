/// <summary>
/// Lets the user pick a report type, dates and a filter, then runs two database commands and opens
/// a report file over the result. The combo box switches between a range mode, which uses both date
/// editors and the filter lookup, and a single-date mode, which hides them and works from the
/// picked day, its month and the month before. The date fields are state shared across the form:
/// the update methods fill them from the editors, and the load step passes them as query
/// parameters, so they are recomputed just before each load. The preview and report buttons both
/// validate, load, add a header table and open the report with the shared data set.
/// </summary>
public sealed class ReportForm2 : DevExpress.XtraEditors.XtraForm {
    private QueryRunner queryRunner;
	private JournalWriter3 journalWriter;
    /// <summary>
    /// One data set is reused for every run; LoadReportData clears its tables first, so repeated
    /// clicks do not pile up tables from earlier runs.
    /// </summary>
    private System.Data.DataSet reportData = new System.Data.DataSet(StringTable.Get(1114684547));
    private System.DateTime periodStart;
    private System.DateTime dayBeforeFrom;
    private System.DateTime dateFrom;
    private System.DateTime dateTo;
    /// <summary>
    /// Scratch output of AppSettingsCache.GetMonthRange, shared by both update methods and
    /// overwritten by each call; read it right after the call that filled it.
    /// </summary>
    private System.DateTime rangeStart;
    private System.DateTime rangeEnd;
    /// <summary>
    /// Single-date mode, month of the picked day: the month's first and last instant, the instant
    /// before it, and the range start found for it.
    /// </summary>
    private System.DateTime monthPeriodStart;
    private System.DateTime dayBeforeMonth;
    private System.DateTime monthStart;
    private System.DateTime monthEnd;
    /// <summary>
    /// Single-date mode, the picked day itself, with its own range start and a day-before value.
    /// </summary>
    private System.DateTime currentPeriodStart;
    private System.DateTime currentDayBefore;
    private System.DateTime currentFrom;
    private System.DateTime currentTo;
    /// <summary>
    /// Single-date mode, the month before the picked day, set up the same way as the current group.
    /// </summary>
    private System.DateTime previousPeriodStart;
    private System.DateTime previousDayBefore;
    private System.DateTime previousFrom;
    private System.DateTime previousTo;
	private PermissionChecker permissionChecker;
    private string reportFolder = string.Empty;
    private string reportName = string.Empty;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.GroupBox filterGroup;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.XtraEditors.DateEdit dateFromEdit;
    private DevExpress.XtraEditors.LabelControl dateFromLabel;
	private DevExpress.XtraEditors.LabelControl dateToLabel;
	private DevExpress.XtraEditors.DateEdit dateToEdit;
	private DevExpress.XtraEditors.LabelControl reportTypeLabel;
	private DevExpress.XtraEditors.ComboBoxEdit reportTypeCombo;
	private DevExpress.XtraEditors.LookUpEdit filterLookup;
	private DevExpress.XtraEditors.LabelControl filterLabel;
	private DevExpress.XtraEditors.LabelControl periodLabel;
	private DevExpress.XtraEditors.SimpleButton reportButton;
	private DevExpress.XtraEditors.SimpleButton closeButton;
	private DevExpress.XtraEditors.SimpleButton previewButton;

// Constructor(s)
    public ReportForm2() {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Connection);
        this.journalWriter = new JournalWriter3();
        this.permissionChecker = new PermissionChecker();
        // The report file path is later built from this folder, a separator string, the report
        // name and the configured extension.
        this.reportFolder = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114684606);
        this.reportName = StringTable.Get(1115092976);
    }

    private void InitializeFilters() {
        this.dateFrom = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        this.dateTo = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        // First of the month plus one month minus one millisecond gives the last day at
        // 23:59:59.999, so the default range covers the whole current month.
        this.dateTo = this.dateTo.AddMonths(1).AddMilliseconds(-1.0);
        this.dateFromEdit.EditValue = this.dateFrom;
        this.dateToEdit.EditValue = this.dateTo;
        this.periodStart = new System.DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        // The lookup starts with an empty value, which LoadReportData passes on as the filter
        // parameter through ToString.
        this.journalWriter.PopulateLookUpWithFlags(this.filterLookup, StringTable.Get(1114677748), true, false);
        this.filterLookup.EditValue = string.Empty;
        this.reportTypeCombo.Properties.Items.Clear();
        this.reportTypeCombo.Properties.Items.Add(StringTable.Get(1115092967));
        this.reportTypeCombo.Properties.Items.Add(StringTable.Get(1115092886));
        // The second item starts selected, so the form opens in single-date mode unless the user
        // changes the combo.
        this.reportTypeCombo.EditValue = StringTable.Get(1115092886);
        // The report button is disabled when report design is not allowed, and also in demo mode;
        // either condition on its own is enough.
        if (!AppSettings.AllowReportDesign) {
            this.reportButton.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo) {
            this.reportButton.Enabled = false;
        }
    }
	/// <summary>
	/// Range mode: reads the start editor and sets the values LoadReportData sends as parameters,
	/// then shows the month range that contains the start date.
	/// </summary>
	private void UpdateRangePeriod()
	{
		this.dateFrom = this.dateFromEdit.DateTime;
		this.dayBeforeFrom = this.dateFromEdit.DateTime;
		// A year of 1 counts as no date picked, and the current time is used in its place.
		if (this.dayBeforeFrom.Year == 1)
		{
			this.dayBeforeFrom = System.DateTime.Now;
		}
		// One millisecond before the start date; for a start on the 1st at midnight this is the
		// last day of the month before at 23:59:59.999.
		this.dayBeforeFrom = this.dayBeforeFrom.AddMilliseconds(-1.0);
		AppSettingsCache.GetMonthRange(this.dateFrom, out this.rangeStart, out this.rangeEnd);
		this.periodLabel.Text = StringTable.Get(1114684883) + this.rangeStart.ToString(StringTable.Get(1114684926)) + StringTable.Get(1114684911) + this.rangeEnd.ToString(StringTable.Get(1114684926));
		// periodStart takes the range start here, replacing the value InitializeFilters set from
		// the configured period.
		this.periodStart = this.rangeStart;
	}
	/// <summary>
	/// Single-date mode: from the end editor's date, derives the month, current-day and
	/// previous-month groups and their range starts, and shows the current day's range in the
	/// period label.
	/// </summary>
	private void UpdateSingleDatePeriod()
	{
		System.DateTime pickedDate = this.dateToEdit.DateTime;
		if (pickedDate.Year == 1)
		{
			pickedDate = System.DateTime.Now;
		}
		this.monthStart = new System.DateTime(pickedDate.Year, pickedDate.Month, 1);
		this.monthEnd = this.monthStart.AddMonths(1).AddMilliseconds(-1.0);
		this.dayBeforeMonth = this.monthStart.AddMilliseconds(-1.0);
		AppSettingsCache.GetMonthRange(this.monthStart, out this.rangeStart, out this.rangeEnd);
		this.monthPeriodStart = this.rangeStart;
		this.currentFrom = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		this.currentTo = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		// Both ends of the current group are the picked date, so the day-before value is one day
		// earlier unless the check below collapses it.
		this.currentFrom = pickedDate;
		this.currentTo = pickedDate;
		this.currentDayBefore = this.currentTo.AddDays(-1.0);
		// The two dates are compared through the same format string; when their formatted forms
		// match, the day-before value becomes the end date itself.
		if (this.currentFrom.ToString(StringTable.Get(1114679620)).Equals(this.currentTo.ToString(StringTable.Get(1114679620))))
		{
			this.currentFrom = this.currentTo;
			this.currentDayBefore = this.currentTo;
		}
		AppSettingsCache.GetMonthRange(this.currentFrom, out this.rangeStart, out this.rangeEnd);
		this.periodLabel.Text = StringTable.Get(1114684883) + this.rangeStart.ToString(StringTable.Get(1114684926)) + StringTable.Get(1114684911) + this.rangeEnd.ToString(StringTable.Get(1114684926));
		this.currentPeriodStart = this.rangeStart;
		this.previousFrom = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		this.previousTo = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		// Both previous-month ends come from EndOfMonth; a picked day in March gives the last day
		// of February at 23:59:59, which is the 29th in a leap year.
		this.previousFrom = pickedDate.AddMonths(-1);
		this.previousFrom = EndOfMonth(this.previousFrom.Year, this.previousFrom.Month);
		this.previousTo = pickedDate.AddMonths(-1);
		this.previousTo = EndOfMonth(this.previousTo.Year, this.previousTo.Month);
		this.previousDayBefore = this.previousTo.AddDays(-1.0);
		if (this.previousFrom.ToString(StringTable.Get(1114679620)).Equals(this.previousTo.ToString(StringTable.Get(1114679620))))
		{
			this.previousFrom = this.previousTo;
			this.previousDayBefore = this.previousTo;
		}
		AppSettingsCache.GetMonthRange(this.previousFrom, out this.rangeStart, out this.rangeEnd);
		this.previousPeriodStart = this.rangeStart;
	}
	/// <summary>
	/// Last second of the given month, with no milliseconds, unlike the end values built elsewhere
	/// with AddMilliseconds(-1).
	/// </summary>
	private static System.DateTime EndOfMonth(int year, int month)
	{
		int lastDay = System.DateTime.DaysInMonth(year, month);
		return new System.DateTime(year, month, lastDay, 23, 59, 59);
	}
	/// <summary>
	/// Copies both editors into the date fields and recomputes the period for the chosen mode; only
	/// range mode can fail, and it shows a warning that includes the period label.
	/// </summary>
	private bool ValidatePeriod()
	{
		System.DateTime fromValue;
		System.DateTime toValue;
		bool isValid = false;
		fromValue = this.dateFromEdit.DateTime;
		toValue = this.dateToEdit.DateTime;
		this.dateFrom = this.dateFromEdit.DateTime;
		this.dateTo = this.dateToEdit.DateTime;
		if (this.reportTypeCombo.Text.Equals(StringTable.Get(1115092967)))
		{
			this.UpdateRangePeriod();
			// Accepted when both dates fall on or after the range start and the end date falls on
			// or before the range end.
			if (this.rangeStart <= fromValue && this.rangeStart <= toValue && toValue <= this.rangeEnd)
			{
				isValid = true;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(StringTable.Get(1114684827) + this.periodLabel.Text, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				isValid = false;
			}
		}
		else
		{
			this.UpdateSingleDatePeriod();
			isValid = true;
		}
		return isValid;
	}
    /// <summary>
    /// Runs a parameterised command for the chosen mode, then a second command that fills one
    /// table, and adds that table to the shared data set.
    /// </summary>
    private void LoadReportData() {
        System.Data.DataTable table;
        string command = string.Empty;
        this.reportData.Tables.Clear();
        this.dateFrom = this.dateFromEdit.DateTime;
        this.dateTo = this.dateToEdit.DateTime;

		if (this.reportTypeCombo.Text.Equals(StringTable.Get(1115092967))) {
			// Recomputes the period here so that the parameters below match the editors, even when
			// the edit events did not fire.
			this.UpdateRangePeriod();
			command = StringTable.Get(1115092923);
			// Each run sets the command before adding its parameters; they are tied to the command
			// set just before them.
			queryRunner.SetCommand(command);
			queryRunner.AddParameter(StringTable.Get(1114682860), periodStart);
			queryRunner.AddParameter(StringTable.Get(1114683861), dayBeforeFrom);
			queryRunner.AddParameter(StringTable.Get(1114682761), dateFrom);
			queryRunner.AddParameter(StringTable.Get(1114682758), dateTo);
			queryRunner.AddParameter(StringTable.Get(1114748287), PermissionChecker.ChildSettings);
			queryRunner.AddParameter(StringTable.Get(1114829204), AppSettings.DataScope);
			queryRunner.AddParameter(StringTable.Get(1114681093), this.filterLookup.EditValue.ToString());
	        queryRunner.AddParameter(StringTable.Get(1114829298), 1);
	        queryRunner.AddParameter(StringTable.Get(1114963836), AppSettings.CurrentReportScope);
	        // A positive result from the first command ends the load with no data table added, and
	        // the caller still adds the header and opens the report.
	        if (queryRunner.ExecuteNonQuery() > 0) {
	            return;
	        }
			command = StringTable.Get(1115091989);
			queryRunner.SetCommand(command);
			table = null;
			// FillTable creates the table through the ref argument; a positive result ends the
			// load before the table is added.
			if (queryRunner.FillTable(StringTable.Get(1115092185), ref table, true) > 0) {
				return;
			}
			reportData.Tables.Add(table);
		} else {
			// Single-date mode sends both the previous-month and the current-day groups, and sends
			// no filter parameter.
			UpdateSingleDatePeriod();
			command = StringTable.Get(1115092173);
			queryRunner.SetCommand(command);
			queryRunner.AddParameter(StringTable.Get(1115092339), previousPeriodStart);
			queryRunner.AddParameter(StringTable.Get(1115092325), previousDayBefore);
			queryRunner.AddParameter(StringTable.Get(1115092232), previousFrom);
			queryRunner.AddParameter(StringTable.Get(1115092281), previousTo);
			queryRunner.AddParameter(StringTable.Get(1114682860), currentPeriodStart);
			queryRunner.AddParameter(StringTable.Get(1114683861), currentDayBefore);
			queryRunner.AddParameter(StringTable.Get(1114682761), currentFrom);
			queryRunner.AddParameter(StringTable.Get(1114682758), currentTo);
			queryRunner.AddParameter(StringTable.Get(1114748287), PermissionChecker.ChildSettings);
			queryRunner.AddParameter(StringTable.Get(1114829204), AppSettings.DataScope);
			queryRunner.AddParameter(StringTable.Get(1114829298), 1);
	        queryRunner.AddParameter(StringTable.Get(1114963836), AppSettings.CurrentReportScope);
	        if (queryRunner.ExecuteNonQuery() > 0) {
	            return;
	        }
			command = StringTable.Get(1115092267);
			queryRunner.SetCommand(command);
			table = null;
			if (queryRunner.FillTable(StringTable.Get(1115092185), ref table, true) > 0) {
				return;
			}
			reportData.Tables.Add(table);
	    }
    }
	/// <summary>
	/// Builds a one-table header from either the custom settings or the cached values, plus period,
	/// report type and filter text, and adds it after the data table.
	/// </summary>
	private void AddHeaderTable()
	{
		System.Data.DataTable table = null;
		EntryTable header = new EntryTable();
		string periodText = string.Empty;
		if (this.reportTypeCombo.Text.Equals(StringTable.Get(1115092967)))
		{
			// Range mode shows both dates; single-date mode shows only the end date, which is the
			// date its queries were built from.
			periodText = StringTable.Get(1114687390) + this.dateFrom.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + this.dateTo.ToString(StringTable.Get(1114852590));
		}
		else
		{
			periodText = StringTable.Get(1114687390) + this.dateTo.ToString(StringTable.Get(1114852590));
		}
		header.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
		if (AppSettings.UseCustomCompanyName)
		{
			header.UpdateField(StringTable.Get(1114687375), AppSettings.CustomCompanyName);
		}
		else
		{
			header.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
		}
		if (AppSettings.UseCustomAddress)
		{
			header.UpdateField(StringTable.Get(1114687395), AppSettings.CustomAddress1);
			header.UpdateField(StringTable.Get(1114686545), AppSettings.CustomAddress2);
			header.UpdateField(StringTable.Get(1114686543), AppSettings.CustomAddress3);
		}
		else
		{
			header.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
			header.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
			header.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
			header.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
		}
		header.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
		header.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
		header.UpdateField(StringTable.Get(1114686718), periodText);
		header.UpdateField(StringTable.Get(1114642558), StringTable.Get(1115092466) + this.reportTypeCombo.EditValue.ToString());
		header.UpdateField(StringTable.Get(1114642528), StringTable.Get(1115092378) + this.filterLookup.Text);
		table = header.GetTable();
		this.reportData.Tables.Add(table);
	}
	/// <summary>
	/// Switching modes resets both editors to the current month and moves the end editor into the
	/// start editor's place when the start editor is hidden.
	/// </summary>
	private void ReportTypeCombo_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		this.dateFrom = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		this.dateTo = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
		this.dateTo = this.dateTo.AddMonths(1).AddMilliseconds(-1.0);
		this.dateFromEdit.EditValue = this.dateFrom;
		this.dateToEdit.EditValue = this.dateTo;
		// Same point as the designer location of the end editor, so range mode puts it back where
		// it started.
		System.Drawing.Point dateToLocation = new System.Drawing.Point(269, 52);
		if (this.reportTypeCombo.Text.Equals(StringTable.Get(1115092967)))
		{
			this.dateFromEdit.Show();
			this.dateToLabel.Show();
			this.dateToEdit.Location = dateToLocation;
			this.filterLookup.Show();
			this.filterLabel.Show();
		}
		else
		{
			// The filter is cleared in single-date mode so that a hidden selection does not appear
			// in the header text.
			this.filterLookup.EditValue = string.Empty;
			this.dateFromEdit.Hide();
			this.dateToLabel.Hide();
			this.dateToEdit.Location = this.dateFromEdit.Location;
			this.filterLookup.Hide();
			this.filterLabel.Hide();
		}
	}
	private void ReportForm2_Load(object sender, System.EventArgs e)
	{
		this.InitializeFilters();
	}
	private void DateFromEdit_EditValueChanged(object sender, System.EventArgs e)
	{
		// Always recomputes as a range, whatever the mode; in single-date mode this editor is
		// hidden.
		this.UpdateRangePeriod();
	}
	private void DateToEdit_EditValueChanged(object sender, System.EventArgs e)
	{
		if (this.reportTypeCombo.Text.Equals(StringTable.Get(1115092967)))
		{
			this.UpdateRangePeriod();
		}
		else
		{
			this.UpdateSingleDatePeriod();
		}
	}
	/// <summary>
	/// Preview and report differ only in the window they open; both stop when validation fails, so
	/// no query runs on an invalid range.
	/// </summary>
	private void PreviewButton_Click(object sender, System.EventArgs e)
	{
		string name = this.reportName;
		if (!this.ValidatePeriod())
		{
			return;
		}
		this.LoadReportData();
		this.AddHeaderTable();
		ControlBinder.ShowPreviewWindow(this.reportFolder + StringTable.Get(1114673164) + name + AppSettings.ReportFileExtension, this.reportData);
	}
	private void ReportButton_Click(object sender, System.EventArgs e)
	{
		string name = this.reportName;
		if (!this.ValidatePeriod())
		{
			return;
		}
		this.LoadReportData();
		this.AddHeaderTable();
		ControlBinder.ShowReportWindow(this.reportFolder + StringTable.Get(1114673164) + name + AppSettings.ReportFileExtension, this.reportData);
	}
	private void CloseButton_Click(object sender, System.EventArgs e)
	{
		base.Close();
	}

// Methods
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// Builds and lays out the controls and wires the load, combo, date and button events; the
	/// BeginInit and EndInit calls bracket the property setup of each editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm2));
		this.filterGroup = new System.Windows.Forms.GroupBox();
		this.periodLabel = new DevExpress.XtraEditors.LabelControl();
		this.filterLookup = new DevExpress.XtraEditors.LookUpEdit();
		this.filterLabel = new DevExpress.XtraEditors.LabelControl();
		this.reportTypeLabel = new DevExpress.XtraEditors.LabelControl();
		this.reportTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
		this.dateToEdit = new DevExpress.XtraEditors.DateEdit();
		this.dateFromEdit = new DevExpress.XtraEditors.DateEdit();
		this.dateFromLabel = new DevExpress.XtraEditors.LabelControl();
		this.dateToLabel = new DevExpress.XtraEditors.LabelControl();
		this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
		this.reportButton = new DevExpress.XtraEditors.SimpleButton();
		this.closeButton = new DevExpress.XtraEditors.SimpleButton();
		this.previewButton = new DevExpress.XtraEditors.SimpleButton();
		this.filterGroup.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.filterLookup.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.reportTypeCombo.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties.VistaTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties.VistaTimeProperties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
		base.SuspendLayout();
		this.filterGroup.Controls.Add(this.periodLabel);
		this.filterGroup.Controls.Add(this.filterLookup);
		this.filterGroup.Controls.Add(this.filterLabel);
		this.filterGroup.Controls.Add(this.reportTypeLabel);
		this.filterGroup.Controls.Add(this.dateToEdit);
		this.filterGroup.Controls.Add(this.dateFromEdit);
		this.filterGroup.Controls.Add(this.reportTypeCombo);
		this.filterGroup.Controls.Add(this.dateFromLabel);
		this.filterGroup.Controls.Add(this.dateToLabel);
		this.filterGroup.Location = new System.Drawing.Point(12, 12);
		this.filterGroup.Name = StringTable.Get(1115079426);
		this.filterGroup.Size = new System.Drawing.Size(435, 164);
		this.filterGroup.TabIndex = 0;
		this.filterGroup.TabStop = false;
		this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.periodLabel.Location = new System.Drawing.Point(85, 78);
		this.periodLabel.Name = StringTable.Get(1114686790);
		this.periodLabel.Size = new System.Drawing.Size(343, 13);
		this.periodLabel.TabIndex = 98;
		this.periodLabel.Text = StringTable.Get(1114678098);
		this.filterLookup.Location = new System.Drawing.Point(85, 97);
		this.filterLookup.Name = StringTable.Get(1114686837);
		this.filterLookup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.filterLookup.Properties.NullText = string.Empty;
		this.filterLookup.Size = new System.Drawing.Size(123, 20);
		this.filterLookup.TabIndex = 96;
		this.filterLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.filterLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.filterLabel.Location = new System.Drawing.Point(4, 100);
		this.filterLabel.Name = StringTable.Get(1114676699);
		this.filterLabel.Size = new System.Drawing.Size(75, 13);
		this.filterLabel.TabIndex = 97;
		this.filterLabel.Text = StringTable.Get(1114686815);
		this.reportTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.reportTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.reportTypeLabel.Location = new System.Drawing.Point(-3, 25);
		this.reportTypeLabel.Name = StringTable.Get(1114676483);
		this.reportTypeLabel.Size = new System.Drawing.Size(82, 13);
		this.reportTypeLabel.TabIndex = 94;
		this.reportTypeLabel.Text = StringTable.Get(1115092365);
		this.reportTypeCombo.Location = new System.Drawing.Point(85, 22);
		this.reportTypeCombo.Name = StringTable.Get(1115092412);
		this.reportTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.reportTypeCombo.Size = new System.Drawing.Size(123, 20);
		this.reportTypeCombo.TabIndex = 95;
		this.reportTypeCombo.SelectedIndexChanged += new System.EventHandler(this.ReportTypeCombo_SelectedIndexChanged);
		this.dateToEdit.EditValue = null;
		this.dateToEdit.Location = new System.Drawing.Point(269, 52);
		this.dateToEdit.Name = StringTable.Get(1114686818);
		this.dateToEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.dateToEdit.Properties.ValidateOnEnterKey = true;
		this.dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton()});
		this.dateToEdit.Size = new System.Drawing.Size(123, 20);
		this.dateToEdit.TabIndex = 91;
		this.dateToEdit.EditValueChanged += new System.EventHandler(this.DateToEdit_EditValueChanged);
		this.dateFromEdit.EditValue = null;
		this.dateFromEdit.Location = new System.Drawing.Point(85, 52);
		this.dateFromEdit.Name = StringTable.Get(1114686740);
		this.dateFromEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
		this.dateFromEdit.Properties.ValidateOnEnterKey = true;
		this.dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]{new DevExpress.XtraEditors.Controls.EditorButton()});
		this.dateFromEdit.Size = new System.Drawing.Size(123, 20);
		this.dateFromEdit.TabIndex = 0;
		this.dateFromEdit.EditValueChanged += new System.EventHandler(this.DateFromEdit_EditValueChanged);
		this.dateFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		this.dateFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.dateFromLabel.Location = new System.Drawing.Point(9, 55);
		this.dateFromLabel.Name = StringTable.Get(1114685316);
		this.dateFromLabel.Size = new System.Drawing.Size(70, 13);
		this.dateFromLabel.TabIndex = 88;
		this.dateFromLabel.Text = StringTable.Get(1114686639);
		this.dateToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		this.dateToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
		this.dateToLabel.Location = new System.Drawing.Point(221, 55);
		this.dateToLabel.Name = StringTable.Get(1114685431);
		this.dateToLabel.Size = new System.Drawing.Size(34, 13);
		this.dateToLabel.TabIndex = 89;
		this.dateToLabel.Text = StringTable.Get(1114686796);
		this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
		this.imageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringTable.Get(1114677190));
		this.imageCollection.Images.SetKeyName(0, StringTable.Get(1115092757));
		this.reportButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114676909));
		this.reportButton.Location = new System.Drawing.Point(465, 50);
		this.reportButton.Name = StringTable.Get(1114677075);
		this.reportButton.Size = new System.Drawing.Size(84, 24);
		this.reportButton.TabIndex = 5;
		this.reportButton.Text = StringTable.Get(1114677059);
		this.reportButton.Click += new System.EventHandler(this.ReportButton_Click);
		this.closeButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114686932));
		this.closeButton.Location = new System.Drawing.Point(465, 148);
		this.closeButton.Name = StringTable.Get(1114686969);
		this.closeButton.Size = new System.Drawing.Size(84, 24);
		this.closeButton.TabIndex = 6;
		this.closeButton.Text = StringTable.Get(1114686952);
		this.closeButton.Click += new System.EventHandler(this.CloseButton_Click);
		this.previewButton.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114686724));
		this.previewButton.Location = new System.Drawing.Point(465, 21);
		this.previewButton.Name = StringTable.Get(1114686761);
		this.previewButton.Size = new System.Drawing.Size(84, 24);
		this.previewButton.TabIndex = 4;
		this.previewButton.Text = StringTable.Get(1114686936);
		this.previewButton.Click += new System.EventHandler(this.PreviewButton_Click);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(572, 201);
		base.Controls.Add(this.reportButton);
		base.Controls.Add(this.previewButton);
		base.Controls.Add(this.filterGroup);
		base.Controls.Add(this.closeButton);
		base.Name = StringTable.Get(1115092394);
		this.Text = StringTable.Get(1115091550);
		this.Load += new System.EventHandler(this.ReportForm2_Load);
		this.filterGroup.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.filterLookup.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.reportTypeCombo.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties.VistaTimeProperties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
		base.ResumeLayout(false);
	}
}
