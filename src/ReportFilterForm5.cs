/*
 * Lets the user pick a date range, an item range, a name and a type, then shows, prints or
 * previews a report chosen from a report list. The chosen report is fed from a shared DataSet.
 * Each report action runs the same pipeline through PrepareData: ReadDates copies the editors into
 * the date fields, BuildQuery assembles SQL from the type and the filled filters, and
 * LoadReportData binds every parameter and runs the query. AddHeaderTable then appends a table of
 * store, merchant and period fields. The finished DataSet and the report path are handed to
 * ControlBinder.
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

public sealed class ReportFilterForm5 : XtraForm
{
    /// <summary>
    /// Shared by all report actions; PrepareData clears its tables and refills it on each run.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));
    private QueryRunner queryRunner = (QueryRunner) null;
    private AppDataService appData = (AppDataService) null;
    private PermissionChecker permissionChecker = (PermissionChecker) null;
    private ControlBinder controlBinder = (ControlBinder) null;
    /// <summary>
    /// Reset to the current day by ReadDates; LoadReportData then pushes it to the day's last
    /// millisecond, so ReadDates must run before each load.
    /// </summary>
    private System.DateTime today;
    private System.DateTime startDate;
    private System.DateTime endDate;
    private UserSettings userSettings = new UserSettings();
    private string ownerName = string.Empty;
    private PriceCalculator3 priceCalculator;
    private IContainer components;
    private GroupBox filterGroup;
    private DateEdit endDateEdit;
    private LabelControl itemLabel;
    private SimpleButton fromSearchButton;
    private LookUpEdit fromLookUp;
    private ImageCollection imageCollection;
    private LabelControl itemToLabel;
    private SimpleButton toSearchButton;
    private LookUpEdit toLookUp;
    private ImageListEditor reportList;
    private LabelControl periodLabel;
    private SpinEdit periodSpin;
    private LabelControl typeLabel;
    private ComboBoxEdit typeCombo;
    private LabelControl extraLabel;
    private ComboBoxEdit extraCombo;
    private DateEdit startDateEdit;
    private LabelControl dateLabel;
    private LabelControl dateToLabel;
    private ComboBoxEdit nameCombo;
    private LabelControl nameLabel;

    /// <summary>
    /// Builds the query and lookup services on the shared ConfigValues.Session and reads user
    /// settings; the controls exist by then because InitializeComponent runs first.
    /// </summary>
    public ReportFilterForm5()
    {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.appData = new AppDataService(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.controlBinder = new ControlBinder();
        this.ownerName = StringTable.ains(1115162191);
        this.userSettings.Read();
    }

    private void InitializeForm()
    {
        this.ownerName = StringTable.ains(1115162191);
        this.Text = StringTable.ains(1115162228);
        this.periodSpin.Visible = false;
        this.periodLabel.Visible = false;
        // Both dates start at day 1 of the current month. The end date then moves one month ahead
        // minus 1 ms, so for a 30-day month the range is day 1 00:00:00.000 to day 30
        // 23:59:59.999.
        this.startDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        this.endDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        this.today = System.DateTime.Today;
        this.endDate = this.endDate.AddMonths(1).AddMilliseconds(-1.0);
        this.startDateEdit.EditValue = (object) this.startDate;
        this.endDateEdit.EditValue = (object) this.endDate;
        this.appData.SetupLookUpPair(this.fromLookUp, this.toLookUp, StringTable.ains(1114699693));
        this.appData.FillNamesCombo(this.nameCombo);
        // Reads the values just written to the editors back into the fields, so the fields match
        // what the editors accept.
        this.ReadDates();
        this.typeCombo.Properties.Items.Clear();
        this.typeCombo.Properties.Items.Add((object) StringTable.ains(1114643557));
        this.typeCombo.Properties.Items.Add((object) StringTable.ains(1115019229));
        this.typeCombo.Properties.Items.Add((object) StringTable.ains(1114639145));
        // The third item is the default, and BuildQuery treats index 2 as both branches at once.
        this.typeCombo.EditValue = (object) StringTable.ains(1114639145);
        string str1 = AppSettings.GetReportDatabasePath();
        string str2 = System.Windows.Forms.Application.StartupPath + StringTable.ains(1115147720);
        this.reportList.SetDatabasePath(str1);
        this.reportList.SetOwner(this.ownerName);
        this.reportList.SetSelectedFolder(str2);
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.ReportFileSuffix);
        this.reportList.ReloadItems();
        // Editing and actions are first enabled, then switched off if the setting forbids list
        // editing or the license mode is adp; either condition alone disables both.
        if (!AppSettings.AllowReportListEdit)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.adp)
        {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }
        this.reportList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        this.reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // Keeps the filter group's height 8 pixels taller than the report list after the list's
        // size limits apply.
        this.filterGroup.Height = this.reportList.Height + 8;
    }

    private void ReadDates()
    {
        this.startDate = this.startDateEdit.DateTime;
        this.endDate = this.endDateEdit.DateTime;
        this.today = System.DateTime.Today;
    }

    /// <summary>
    /// Builds the SQL from the selected type. Index 0 emits the first two sections, index 1 emits
    /// the third, and index 2 emits all three with an extra fragment placed before the third. With
    /// no selection (index -1), no branch runs and the result is empty. Each section embeds today's
    /// date formatted as text and ends with its own filter fragment.
    /// </summary>
    private string BuildQuery()
    {
        string empty = string.Empty;
        string s2 = DocumentTypes.GetCode(StringTable.ains(1114680081)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114954376);
        string s3 = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string s4 = DocumentTypes.GetCode(StringTable.ains(1114679414)) + StringTable.ains(1114956896);
        string s5 = this.today.ToString(StringTable.ains(1114679620));
        if (this.typeCombo.SelectedIndex == 0 || this.typeCombo.SelectedIndex == 2)
        {
            empty = empty + StringTable.ains(1115005909) + s5 + StringTable.ains(1115162134) + s2 + StringTable.ains(1115088555) + this.GetFirstSectionFilter();
            empty = empty + StringTable.ains(1115206646) + s5 + StringTable.ains(1115161626) + s3 + StringTable.ains(1115209260) + this.GetSecondSectionFilter();
        }
        if (this.typeCombo.SelectedIndex == 1 || this.typeCombo.SelectedIndex == 2)
        {
            if (this.typeCombo.SelectedIndex == 2)
                empty += StringTable.ains(1115057850);
            empty = empty + StringTable.ains(1115209432) + s5 + StringTable.ains(1115161169) + s4 + StringTable.ains(1115209260) + this.GetThirdSectionFilter();
        }
        return empty;
    }

    /// <summary>
    /// Adds the item-range fragment only when both lookups have non-blank text, so a half-filled
    /// range applies no item filter. A non-blank name combo adds the name fragment. The second and
    /// third section filters follow the same rule with their own range fragments.
    /// </summary>
    private string GetFirstSectionFilter()
    {
        string empty = string.Empty;
        if (!((Control) this.fromLookUp).Text.Trim().Equals(string.Empty) && !((Control) this.toLookUp).Text.Trim().Equals(string.Empty))
            empty += StringTable.ains(1115088738);
        if (!((Control) this.nameCombo).Text.Trim().Equals(string.Empty))
            empty += StringTable.ains(1115215517);
        return empty;
    }

    private string GetSecondSectionFilter()
    {
        string empty = string.Empty;
        if (!((Control) this.fromLookUp).Text.Trim().Equals(string.Empty) && !((Control) this.toLookUp).Text.Trim().Equals(string.Empty))
            empty += StringTable.ains(1115215528);
        if (!((Control) this.nameCombo).Text.Trim().Equals(string.Empty))
            empty += StringTable.ains(1115215517);
        return empty;
    }

    private string GetThirdSectionFilter()
    {
        string empty = string.Empty;
        if (!((Control) this.fromLookUp).Text.Trim().Equals(string.Empty) && !((Control) this.toLookUp).Text.Trim().Equals(string.Empty))
            empty += StringTable.ains(1115046741);
        if (!((Control) this.nameCombo).Text.Trim().Equals(string.Empty))
            empty += StringTable.ains(1115215517);
        return empty;
    }

    /// <summary>
    /// Runs the built SQL with all six parameters bound every time, even when BuildQuery left out
    /// the fragments that use some of them. The query result table is added to reportData only when
    /// Query returns 0 or less.
    /// </summary>
    private void LoadReportData(string queryText)
    {
        System.Data.DataTable table;
        string str = queryText;
        // Extends today to 23:59:59.999 so the parameter covers the whole day. Calling this twice
        // without ReadDates in between would move it a further day.
        this.today = this.today.AddDays(1.0).AddMilliseconds(-1.0);
        this.queryRunner.SetSql(str);
        this.queryRunner.AddParameter(StringTable.ains(1115006475), (object) this.today);
        this.queryRunner.AddParameter(StringTable.ains(1114687450), (object) this.startDate);
        this.queryRunner.AddParameter(StringTable.ains(1114683844), (object) this.endDate);
        this.queryRunner.AddParameter(StringTable.ains(1115087926), this.fromLookUp.EditValue);
        this.queryRunner.AddParameter(StringTable.ains(1115087908), this.toLookUp.EditValue);
        this.queryRunner.AddParameter(StringTable.ains(1115215735), this.nameCombo.EditValue);
        table = (System.Data.DataTable) null;
        if (this.queryRunner.Query(StringTable.ains(1114982213), ref table, true) > 0)
            return;
        this.reportData.Tables.Add(table);
    }

    /// <summary>
    /// Collects the header fields into an EntryTable and adds its table to reportData beside the
    /// query result. Store and merchant values come from AppSettings when their flags are set and
    /// otherwise from AppSettingsCache. The period text joins the start and end dates, both in one
    /// format.
    /// </summary>
    private void AddHeaderTable()
    {
        EntryTable entries = new EntryTable();
        string text = StringTable.ains(1114687390) + this.startDate.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + this.endDate.ToString(StringTable.ains(1114852590));
        if (AppSettings.UseReportStoreName)
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        else
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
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
        entries.UpdateField(StringTable.ains(1114686718), text);
        System.Data.DataTable table = entries.GetTable();
        this.reportData.Tables.Add(table);
    }

    /// <summary>
    /// The order matters: dates are refreshed before the query uses them, and tables are cleared so
    /// the previous run's tables are not kept. The header table is added after the query result.
    /// </summary>
    private void PrepareData(string selectedValue)
    {
        this.ReadDates();
        this.reportData.Tables.Clear();
        this.LoadReportData(this.BuildQuery());
        this.AddHeaderTable();
    }

    private void FormLoad(object sender, EventArgs e) => this.InitializeForm();

    private void FromSearchButtonClick(object sender, EventArgs e)
    {
        // After a search picks the "from" item, the "to" item is set to the same value, so the
        // range defaults to that single item.
        this.controlBinder.BindLookupValue(this.fromLookUp);
        this.toLookUp.EditValue = this.fromLookUp.EditValue;
    }

    /// <summary>
    /// Any change to the "from" item resets the "to" item to match, so choose the "to" item after
    /// the "from" item.
    /// </summary>
    private void FromLookUpEditValueChanged(object sender, EventArgs e) => this.toLookUp.EditValue = this.fromLookUp.EditValue;

    private void ToSearchButtonClick(object sender, EventArgs e) => this.controlBinder.BindLookupValue(this.toLookUp);

    /// <summary>
    /// Only end-date changes refresh the fields here; start-date edits are picked up by the
    /// ReadDates call in PrepareData.
    /// </summary>
    private void EndDateEditValueChanged(object sender, EventArgs e) => this.ReadDates();

    private void ReportListCancelled(object sender, EventArgs e) => this.Close();

    /// <summary>
    /// The edit, open and chosen handlers share one pattern: take the selected report path, rebuild
    /// reportData, then show the report window, print it, or show the preview.
    /// </summary>
    private void ReportListEdited(object sender, EventArgs e)
    {
        string str = this.reportList.GetFullSelectedPath();
        this.PrepareData(this.reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(str, this.reportData);
    }

    private void ReportListOpened(object sender, EventArgs e)
    {
        string str = this.reportList.GetFullSelectedPath();
        this.PrepareData(this.reportList.GetSelectedValue());
        ControlBinder.PrintReport(str, this.reportData);
    }

    private void ReportListChosen(object sender, EventArgs e)
    {
        string str = this.reportList.GetFullSelectedPath();
        this.PrepareData(this.reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(str, this.reportData);
    }

    /// <summary>
    /// Disposes the designer container and the components registered in it before the base form
    /// cleanup.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
            this.components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires every event handler. The extra label and combo
    /// are hidden, and the period spinner (1 to 60, default 30) is hidden later by InitializeForm.
    /// The report list's empty path, owner and folder set here are replaced in InitializeForm.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = (IContainer) new Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ReportFilterForm5));
        this.filterGroup = new GroupBox();
        this.nameCombo = new ComboBoxEdit();
        this.startDateEdit = new DateEdit();
        this.dateLabel = new LabelControl();
        this.dateToLabel = new LabelControl();
        this.extraLabel = new LabelControl();
        this.extraCombo = new ComboBoxEdit();
        this.typeLabel = new LabelControl();
        this.typeCombo = new ComboBoxEdit();
        this.periodSpin = new SpinEdit();
        this.periodLabel = new LabelControl();
        this.itemToLabel = new LabelControl();
        this.toSearchButton = new SimpleButton();
        this.toLookUp = new LookUpEdit();
        this.fromSearchButton = new SimpleButton();
        this.fromLookUp = new LookUpEdit();
        this.itemLabel = new LabelControl();
        this.endDateEdit = new DateEdit();
        this.imageCollection = new ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        this.nameLabel = new LabelControl();
        this.filterGroup.SuspendLayout();
        this.nameCombo.Properties.BeginInit();
        this.startDateEdit.Properties.VistaTimeProperties.BeginInit();
        this.startDateEdit.Properties.BeginInit();
        this.extraCombo.Properties.BeginInit();
        this.typeCombo.Properties.BeginInit();
        this.periodSpin.Properties.BeginInit();
        this.toLookUp.Properties.BeginInit();
        this.fromLookUp.Properties.BeginInit();
        this.endDateEdit.Properties.VistaTimeProperties.BeginInit();
        this.endDateEdit.Properties.BeginInit();
        ((ISupportInitialize) this.imageCollection).BeginInit();
        this.SuspendLayout();
        this.filterGroup.Controls.Add((Control) this.nameLabel);
        this.filterGroup.Controls.Add((Control) this.nameCombo);
        this.filterGroup.Controls.Add((Control) this.startDateEdit);
        this.filterGroup.Controls.Add((Control) this.dateLabel);
        this.filterGroup.Controls.Add((Control) this.dateToLabel);
        this.filterGroup.Controls.Add((Control) this.extraLabel);
        this.filterGroup.Controls.Add((Control) this.extraCombo);
        this.filterGroup.Controls.Add((Control) this.typeLabel);
        this.filterGroup.Controls.Add((Control) this.typeCombo);
        this.filterGroup.Controls.Add((Control) this.periodSpin);
        this.filterGroup.Controls.Add((Control) this.periodLabel);
        this.filterGroup.Controls.Add((Control) this.itemToLabel);
        this.filterGroup.Controls.Add((Control) this.toSearchButton);
        this.filterGroup.Controls.Add((Control) this.toLookUp);
        this.filterGroup.Controls.Add((Control) this.fromSearchButton);
        this.filterGroup.Controls.Add((Control) this.fromLookUp);
        this.filterGroup.Controls.Add((Control) this.itemLabel);
        this.filterGroup.Controls.Add((Control) this.endDateEdit);
        this.filterGroup.Location = new System.Drawing.Point(12, 13);
        this.filterGroup.Name = StringTable.ains(1115079426);
        this.filterGroup.Size = new System.Drawing.Size(435, 313);
        this.filterGroup.TabIndex = 0;
        this.filterGroup.TabStop = false;
        this.nameCombo.Location = new System.Drawing.Point(272, 85);
        this.nameCombo.Name = StringTable.ains(1114842938);
        this.nameCombo.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.nameCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.nameCombo.Properties.ValidateOnEnterKey = true;
        this.nameCombo.Size = new System.Drawing.Size(123, 20);
        this.nameCombo.TabIndex = 13;
        this.startDateEdit.EditValue = (object) null;
        this.startDateEdit.Location = new System.Drawing.Point(81, 20);
        this.startDateEdit.Name = StringTable.ains(1114686740);
        this.startDateEdit.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.startDateEdit.Properties.ValidateOnEnterKey = true;
        this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton()
        });
        this.startDateEdit.Size = new System.Drawing.Size(123, 20);
        this.startDateEdit.TabIndex = 1;
        this.dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.dateLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.dateLabel.Location = new System.Drawing.Point(8, 23);
        this.dateLabel.Name = StringTable.ains(1114684504);
        this.dateLabel.Size = new System.Drawing.Size(70, 13);
        this.dateLabel.TabIndex = 0;
        ((Control) this.dateLabel).Text = StringTable.ains(1114686639);
        this.dateToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.dateToLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.dateToLabel.Location = new System.Drawing.Point(235, 23);
        this.dateToLabel.Name = StringTable.ains(1114685431);
        this.dateToLabel.Size = new System.Drawing.Size(34, 13);
        this.dateToLabel.TabIndex = 2;
        ((Control) this.dateToLabel).Text = StringTable.ains(1114686796);
        this.extraLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.extraLabel.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
        this.extraLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.extraLabel.Location = new System.Drawing.Point(7, 236);
        this.extraLabel.Name = StringTable.ains(1115215825);
        this.extraLabel.Size = new System.Drawing.Size(68, 34);
        this.extraLabel.TabIndex = 16;
        ((Control) this.extraLabel).Text = StringTable.ains(1115215811);
        this.extraLabel.Visible = false;
        this.extraCombo.Location = new System.Drawing.Point(81, 248);
        this.extraCombo.Name = StringTable.ains(1115215842);
        this.extraCombo.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.extraCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.extraCombo.Size = new System.Drawing.Size(152, 20);
        this.extraCombo.TabIndex = 17;
        this.extraCombo.Visible = false;
        this.typeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.typeLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.typeLabel.Location = new System.Drawing.Point(8, 88);
        this.typeLabel.Name = StringTable.ains(1114676699);
        this.typeLabel.Size = new System.Drawing.Size(70, 13);
        this.typeLabel.TabIndex = 10;
        ((Control) this.typeLabel).Text = StringTable.ains(1115089327);
        this.typeCombo.Location = new System.Drawing.Point(81, 85);
        this.typeCombo.Name = StringTable.ains(1115060702);
        this.typeCombo.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.typeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.typeCombo.Size = new System.Drawing.Size(123, 20);
        this.typeCombo.TabIndex = 11;
        this.periodSpin.EditValue = (object) new decimal(new int[4]{ 30, 0, 0, 0 });
        this.periodSpin.Location = new System.Drawing.Point(110, 153);
        this.periodSpin.Name = StringTable.ains(1115060684);
        this.periodSpin.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton()
        });
        this.periodSpin.Properties.IsFloatValue = false;
        this.periodSpin.Properties.Mask.EditMask = StringTable.ains(1114862529);
        this.periodSpin.Properties.MaxValue = new decimal(new int[4]{ 60, 0, 0, 0 });
        this.periodSpin.Properties.MinValue = new decimal(new int[4]{ 1, 0, 0, 0 });
        this.periodSpin.Size = new System.Drawing.Size(59, 20);
        this.periodSpin.TabIndex = 15;
        this.periodLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.periodLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.periodLabel.Location = new System.Drawing.Point(8, 156);
        this.periodLabel.Name = StringTable.ains(1115060721);
        this.periodLabel.Size = new System.Drawing.Size(99, 13);
        this.periodLabel.TabIndex = 14;
        ((Control) this.periodLabel).Text = StringTable.ains(1115060710);
        this.itemToLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
        this.itemToLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.itemToLabel.Location = new System.Drawing.Point(235, 56);
        this.itemToLabel.Name = StringTable.ains(1114685154);
        this.itemToLabel.Size = new System.Drawing.Size(34, 13);
        this.itemToLabel.TabIndex = 7;
        ((Control) this.itemToLabel).Text = StringTable.ains(1114686796);
        this.toSearchButton.Image = (Image) resources.GetObject(StringTable.ains(1115060621));
        this.toSearchButton.ImageLocation = ImageLocation.MiddleCenter;
        this.toSearchButton.Location = new System.Drawing.Point(398, 52);
        this.toSearchButton.Name = StringTable.ains(1115060660);
        this.toSearchButton.Size = new System.Drawing.Size(26, 23);
        this.toSearchButton.TabIndex = 9;
        this.toSearchButton.Click += new EventHandler(this.ToSearchButtonClick);
        this.toLookUp.Location = new System.Drawing.Point(272, 53);
        this.toLookUp.Name = StringTable.ains(1115036435);
        this.toLookUp.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.toLookUp.Properties.NullText = string.Empty;
        this.toLookUp.Size = new System.Drawing.Size(123, 20);
        this.toLookUp.TabIndex = 8;
        this.fromSearchButton.Image = (Image) resources.GetObject(StringTable.ains(1114980906));
        this.fromSearchButton.ImageLocation = ImageLocation.MiddleCenter;
        this.fromSearchButton.Location = new System.Drawing.Point(207, 52);
        this.fromSearchButton.Name = StringTable.ains(1114981073);
        this.fromSearchButton.Size = new System.Drawing.Size(26, 23);
        this.fromSearchButton.TabIndex = 6;
        this.fromSearchButton.Click += new EventHandler(this.FromSearchButtonClick);
        this.fromLookUp.Location = new System.Drawing.Point(81, 53);
        this.fromLookUp.Name = StringTable.ains(1114981058);
        this.fromLookUp.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.fromLookUp.Properties.NullText = string.Empty;
        this.fromLookUp.Size = new System.Drawing.Size(123, 20);
        this.fromLookUp.TabIndex = 5;
        this.fromLookUp.EditValueChanged += new EventHandler(this.FromLookUpEditValueChanged);
        this.itemLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.itemLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.itemLabel.Location = new System.Drawing.Point(8, 57);
        this.itemLabel.Name = StringTable.ains(1114676483);
        this.itemLabel.Size = new System.Drawing.Size(70, 13);
        this.itemLabel.TabIndex = 4;
        ((Control) this.itemLabel).Text = StringTable.ains(1114699707);
        this.endDateEdit.EditValue = (object) null;
        this.endDateEdit.Location = new System.Drawing.Point(272, 20);
        this.endDateEdit.Name = StringTable.ains(1114686818);
        this.endDateEdit.Properties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        this.endDateEdit.Properties.ValidateOnEnterKey = true;
        this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[1]
        {
            new EditorButton()
        });
        this.endDateEdit.Size = new System.Drawing.Size(123, 20);
        this.endDateEdit.TabIndex = 3;
        this.endDateEdit.EditValueChanged += new EventHandler(this.EndDateEditValueChanged);
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = (ImageCollectionStreamer) resources.GetObject(StringTable.ains(1114677190));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new System.Drawing.Point(453, 21);
        this.reportList.Name = StringTable.ains(1115092792);
        this.reportList.SetSeparator(StringTable.ains(1114677127));
        this.reportList.Size = new System.Drawing.Size(327, 305);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.ains(1114673178));
        this.reportList.TabIndex = 1;
        this.reportList.AddChosenHandler(new EventHandler(this.ReportListChosen));
        this.reportList.AddOpenedHandler(new EventHandler(this.ReportListOpened));
        this.reportList.AddEditedHandler(new EventHandler(this.ReportListEdited));
        this.reportList.AddCancelledHandler(new EventHandler(this.ReportListCancelled));
        this.nameLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.nameLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        this.nameLabel.Location = new System.Drawing.Point(210, 81);
        this.nameLabel.Name = StringTable.ains(1114685316);
        this.nameLabel.Size = new System.Drawing.Size(59, 28);
        this.nameLabel.TabIndex = 18;
        ((Control) this.nameLabel).Text = StringTable.ains(1115215648);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add((Control) this.reportList);
        this.Controls.Add((Control) this.filterGroup);
        this.Name = StringTable.ains(1115161478);
        this.Text = StringTable.ains(1115214969);
        this.Load += new EventHandler(this.FormLoad);
        this.filterGroup.ResumeLayout(false);
        this.nameCombo.Properties.EndInit();
        this.startDateEdit.Properties.VistaTimeProperties.EndInit();
        this.startDateEdit.Properties.EndInit();
        this.extraCombo.Properties.EndInit();
        this.typeCombo.Properties.EndInit();
        this.periodSpin.Properties.EndInit();
        this.toLookUp.Properties.EndInit();
        this.fromLookUp.Properties.EndInit();
        this.endDateEdit.Properties.VistaTimeProperties.EndInit();
        this.endDateEdit.Properties.EndInit();
        ((ISupportInitialize) this.imageCollection).EndInit();
        this.ResumeLayout(false);
    }
}
