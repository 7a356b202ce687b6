/*
 * Lets the user set a date range, code and lookup ranges and two combo filters, then pick a report
 * from an image list whose choose, open and edit events rebuild a shared DataSet and pass it, with
 * the selected report path, to a preview, print or report window. On load the dates default to the
 * current month, and the list is pointed at the report database and folder, with editing turned
 * off by a setting or by the license mode. Each report request reads the date editors first, then
 * runs one of three query builders chosen by the report key and appends a header table of store
 * and merchant fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;

public sealed class ReportFilterForm2 : XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;

    /// <summary>
    /// Shared result set rebuilt on every report request: cleared, then filled with at most one
    /// query table followed by the header table, and handed to the report windows.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));
    private UserSettings userSettings = new UserSettings();
    /// <summary>
    /// The dates are set to the current month on load, refreshed from the editors by ReadDates,
    /// bound as query parameters and formatted into the header range text.
    /// </summary>
    private DateTime dateBegin;
    private DateTime dateEnd;
    private string formId = string.Empty;
    /// <summary>
    /// Concatenated into each of the three queries, so all report variants filter on the same
    /// document type.
    /// </summary>
    private string documentTypeCode = DocumentTypes.GetCode(StringTable.ains(1114679414));
    private PriceCalculator3 priceCalculator;

    private System.ComponentModel.IContainer components;
    private LabelControl optionLabel;
    private ComboBoxEdit optionCombo;
    private System.Windows.Forms.GroupBox filterGroupBox;
    private DateEdit dateEndEdit;
    private DateEdit dateBeginEdit;
    private LabelControl dateBeginLabel;
    private LabelControl dateEndLabel;
    private LabelControl codeLabel;
    private LabelControl lookupLabel;
    private TextEdit codeFromEdit;
    private SimpleButton codeFromButton;
    private SimpleButton codeToButton;
    private LabelControl codeToLabel;
    private LabelControl lookupToLabel;
    private SimpleButton lookupToButton;
    private LookUpEdit lookupToEdit;
    private LookUpEdit lookupFromEdit;
    private TextEdit codeToEdit;
    private LabelControl groupLabel;
    private ComboBoxEdit groupCombo;
    private DevExpress.Utils.ImageCollection imageCollection;
    private ImageListEditor reportList;

    public ReportFilterForm2()
    {
        InitializeComponent();

        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        formId = StringTable.ains(1115044095);
        userSettings.Read();
    }

    /// <summary>
    /// Runs from the Load handler, after InitializeComponent has created the editors it fills.
    /// </summary>
    private void InitializeFilters()
    {
        DateTime now = DateTime.Today;
        dateBegin = new DateTime(now.Year, now.Month, 1);
        dateEnd = new DateTime(now.Year, now.Month, 1);
        // One millisecond before the first of next month is the last moment of this month, so in a
        // 30-day month the range ends on day 30 at 23:59:59.999 and includes that whole last day.
        dateEnd = dateEnd.AddMonths(1).AddMilliseconds(-1);
        dateBeginEdit.EditValue = dateBegin;
        dateEndEdit.EditValue = dateEnd;

        dataService.SetupLookUpPair(lookupFromEdit, lookupToEdit, StringTable.ains(1114699693));
        dataService.FillAndSetEnabled(optionCombo, true);
        permissionChecker.FillAllowedItems(groupCombo);

        string eReport  = AppSettings.GetReportDatabasePath();
        string empPic   = System.Windows.Forms.Application.StartupPath + StringTable.ains(1115033603);

        // These calls replace the empty placeholders set on the list in InitializeComponent;
        // ReloadItems comes last so the items load with the final path, owner and folder.
        reportList.SetDatabasePath(eReport);
        reportList.SetOwner(formId);
        reportList.SetSelectedFolder(empPic);
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetSeparator(AppSettings.ReportFileSuffix);
        reportList.ReloadItems();

        // The two checks are independent and only ever disable, so editing stays on only when the
        // setting allows it and the mode is not Normal.
        if (!AppSettings.AllowReportListEdit)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Normal)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        reportList.Anchor = System.Windows.Forms.AnchorStyles.Top
                    | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right;
        reportList.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportList.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);

        // Matches the filter box to the list height plus a margin; for the designer height of 306
        // this gives 314, unless the size limits set above change the list height.
        filterGroupBox.Height = reportList.Height + 8;
    }

    /// <summary>
    /// Must run before a query is built, because LoadData binds these fields rather than reading
    /// the editors.
    /// </summary>
    private void ReadDates()
    {
        dateBegin = dateBeginEdit.DateTime;
        dateEnd = dateEndEdit.DateTime;
    }

    // ===================== SQL BUILDERS =====================

    private string BuildFirstQuery()
    {
        return StringTable.ains(1115044066)
            + documentTypeCode
            + StringTable.ains(1115088555)
            + BuildConditions()
            + StringTable.ains(1115047451);
    }

    private string BuildSecondQuery()
    {
        return StringTable.ains(1115047474)
            + documentTypeCode
            + StringTable.ains(1115088555)
            + BuildConditions()
            + StringTable.ains(1115046966);
    }

    private string BuildThirdQuery()
    {
        return StringTable.ains(1115047069)
            + documentTypeCode
            + StringTable.ains(1115088555)
            + BuildConditions()
            + StringTable.ains(1115046966);
    }

    /// <summary>
    /// Adds a condition fragment only for filters the user filled in: the code and lookup ranges
    /// need both ends non-empty, and a half-filled range adds nothing. All filters blank gives an
    /// empty string, so the queries get no extra conditions.
    /// </summary>
    private string BuildConditions()
    {
        string by = string.Empty;

        if (!codeFromEdit.Text.Trim().Equals(string.Empty) &&
            !codeToEdit.Text.Trim().Equals(string.Empty))
        {
            by += StringTable.ains(1115046547);
        }

        if (!lookupFromEdit.Text.Trim().Equals(string.Empty) &&
            !lookupToEdit.Text.Trim().Equals(string.Empty))
        {
            by += StringTable.ains(1115046741);
        }

        if (!optionCombo.Text.Trim().Equals(string.Empty))
        {
            by += StringTable.ains(1115046679);
        }

        if (!groupCombo.Text.Trim().Equals(string.Empty))
        {
            by += StringTable.ains(1115046872);
        }

        return by;
    }

    /// <summary>
    /// Every parameter is bound whatever BuildConditions chose, so the query may carry parameters
    /// that its text never references.
    /// </summary>
    private void LoadData(string query)
    {
        DataTable table;

        reportData.Tables.Clear();

        string eQueryStr = query;

        // Set query with all params
        queryRunner.SetSql(eQueryStr);
        queryRunner.AddParameter(StringTable.ains(1114687450), dateBegin);
        queryRunner.AddParameter(StringTable.ains(1114683844), dateEnd);
        queryRunner.AddParameter(StringTable.ains(1115087929), codeFromEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114735336), codeToEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087926), lookupFromEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), lookupToEdit.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115088031), optionCombo.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114748287), groupCombo.EditValue);

        table = null;
        // A result above zero from Query is treated as failure: the method returns with no table,
        // and the DataSet stays empty apart from the header added later.
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0)
        {
            return;
        }

        reportData.Tables.Add(table);
    }

    private void AddHeaderTable()
    {
        DataTable by = null;
        EntryTable entries = new EntryTable();

        // Builds the range text from the begin and end dates, formatted with the same format
        // string.
        string eRange = StringTable.ains(1114687390) + dateBegin.ToString(StringTable.ains(1114852590))
                      + StringTable.ains(1114680792) + dateEnd.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            // Without the store-name setting, the value comes from the settings cache under a
            // fixed key.
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            // Unlike the branch above, this one also sets an extra field, so the header table
            // holds a different set of fields depending on the setting.
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));

        entries.UpdateField(StringTable.ains(1114686718), eRange);

        by = entries.GetTable();
        reportData.Tables.Add(by);
    }

    /// <summary>
    /// A key that matches none of the three branches runs no query, so the reports still get a
    /// DataSet holding only the header table.
    /// </summary>
    private void PrepareReport(string reportKey)
    {
        string eH = reportKey;
        ReadDates();

        // Clearing here removes the previous request's tables, so the header is not added twice
        // when the user runs several reports in a row.
        reportData.Tables.Clear();

        if (eH == StringTable.ains(1115046898))
        {
            LoadData(BuildFirstQuery());
        }
        else if (eH == StringTable.ains(1115046886))
        {
            LoadData(BuildSecondQuery());
        }
        else if (eH == StringTable.ains(1115046794))
        {
            LoadData(BuildThirdQuery());
        }

        AddHeaderTable();
    }

    // ===================== EVENT HANDLERS =====================

    private void ReportFilterForm2_Load(object sender, EventArgs e)
    {
        InitializeFilters();
    }

    private void CloseForm_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void LookupFromButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByKey(lookupFromEdit, StringTable.ains(1114699693));
        // Copies the chosen start value into the end value, so the range becomes a single value
        // until the user picks an end.
        lookupToEdit.EditValue = lookupFromEdit.EditValue;
    }

    private void LookupFromEdit_EditValueChanged(object sender, EventArgs e)
    {
        lookupToEdit.EditValue = lookupFromEdit.EditValue;
    }

    private void LookupToButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByKey(lookupToEdit, StringTable.ains(1114699693));
    }

    private void CodeFromButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(codeFromEdit, StringTable.ains(1114679414));
        // Unlike the lookup button, this copies the display Text rather than EditValue into the
        // end editor.
        codeToEdit.EditValue = codeFromEdit.Text;
    }

    private void CodeFromEdit_EditValueChanged(object sender, EventArgs e)
    {
        // Typing in the start editor overwrites any end value already entered, so the end must be
        // set after the start.
        codeToEdit.EditValue = codeFromEdit.EditValue;
    }

    private void CodeToButton_Click(object sender, EventArgs e)
    {
        controlBinder.BindEditByName(codeToEdit, StringTable.ains(1114679414));
    }

    private void ReportList_Cancelled(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The three report-list handlers all prepare the data the same way and differ only in the
    /// window they open with it.
    /// </summary>
    private void ReportList_Edited(object sender, EventArgs e)
    {
        string by = reportList.GetFullSelectedPath();

        PrepareReport(reportList.GetSelectedValue());

        // The path is read before PrepareReport runs and passed along with the rebuilt DataSet.
        ControlBinder.ShowReportWindow(by, reportData);
    }

    private void ReportList_Opened(object sender, EventArgs e)
    {
        string by = reportList.GetFullSelectedPath();

        PrepareReport(reportList.GetSelectedValue());

        ControlBinder.PrintReport(by, reportData);
    }

    private void ReportList_Chosen(object sender, EventArgs e)
    {
        string by = reportList.GetFullSelectedPath();

        PrepareReport(reportList.GetSelectedValue());

        ControlBinder.ShowPreviewWindow(by, reportData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DevExpress.XtraEditors.SimpleButton lookupFromButton;
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm2));
        this.codeToEdit = new DevExpress.XtraEditors.TextEdit();
        this.optionLabel = new DevExpress.XtraEditors.LabelControl();
        this.optionCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.filterGroupBox = new System.Windows.Forms.GroupBox();
        this.groupLabel = new DevExpress.XtraEditors.LabelControl();
        this.groupCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lookupToLabel = new DevExpress.XtraEditors.LabelControl();
        this.lookupToButton = new DevExpress.XtraEditors.SimpleButton();
        this.lookupToEdit = new DevExpress.XtraEditors.LookUpEdit();
        this.lookupFromEdit = new DevExpress.XtraEditors.LookUpEdit();
        this.codeToButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeToLabel = new DevExpress.XtraEditors.LabelControl();
        this.codeFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.codeFromEdit = new DevExpress.XtraEditors.TextEdit();
        this.codeLabel = new DevExpress.XtraEditors.LabelControl();
        this.lookupLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateEndEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateBeginEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateBeginLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateEndLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        lookupFromButton = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.codeToEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionCombo.Properties)).BeginInit();
        this.filterGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupToEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupFromEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeFromEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEndEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEndEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateBeginEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateBeginEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // lookupFromButton
        // 
        lookupFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114980906))));
        lookupFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        lookupFromButton.Location = new System.Drawing.Point(206, 73);
        lookupFromButton.Name = StringTable.ains(1114981073);
        lookupFromButton.Size = new System.Drawing.Size(26, 23);
        lookupFromButton.TabIndex = 12;
        lookupFromButton.Click += new System.EventHandler(this.LookupFromButton_Click);
        // 
        // codeToEdit
        // 
        this.codeToEdit.Location = new System.Drawing.Point(271, 49);
        this.codeToEdit.Name = StringTable.ains(1115089281);
        this.codeToEdit.Size = new System.Drawing.Size(123, 20);
        this.codeToEdit.TabIndex = 8;
        // 
        // optionLabel
        // 
        this.optionLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.optionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.optionLabel.Location = new System.Drawing.Point(7, 103);
        this.optionLabel.Name = StringTable.ains(1114686650);
        this.optionLabel.Size = new System.Drawing.Size(70, 13);
        this.optionLabel.TabIndex = 16;
        this.optionLabel.Text = StringTable.ains(1114642706);
        // 
        // optionCombo
        // 
        this.optionCombo.Location = new System.Drawing.Point(80, 100);
        this.optionCombo.Name = StringTable.ains(1114642689);
        this.optionCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.optionCombo.Size = new System.Drawing.Size(123, 20);
        this.optionCombo.TabIndex = 17;
        // 
        // filterGroupBox
        // 
        this.filterGroupBox.Controls.Add(this.groupLabel);
        this.filterGroupBox.Controls.Add(this.groupCombo);
        this.filterGroupBox.Controls.Add(this.lookupToLabel);
        this.filterGroupBox.Controls.Add(this.lookupToButton);
        this.filterGroupBox.Controls.Add(this.lookupToEdit);
        this.filterGroupBox.Controls.Add(lookupFromButton);
        this.filterGroupBox.Controls.Add(this.lookupFromEdit);
        this.filterGroupBox.Controls.Add(this.codeToButton);
        this.filterGroupBox.Controls.Add(this.codeToLabel);
        this.filterGroupBox.Controls.Add(this.codeToEdit);
        this.filterGroupBox.Controls.Add(this.codeFromButton);
        this.filterGroupBox.Controls.Add(this.codeFromEdit);
        this.filterGroupBox.Controls.Add(this.codeLabel);
        this.filterGroupBox.Controls.Add(this.lookupLabel);
        this.filterGroupBox.Controls.Add(this.dateEndEdit);
        this.filterGroupBox.Controls.Add(this.dateBeginEdit);
        this.filterGroupBox.Controls.Add(this.dateBeginLabel);
        this.filterGroupBox.Controls.Add(this.dateEndLabel);
        this.filterGroupBox.Controls.Add(this.optionLabel);
        this.filterGroupBox.Controls.Add(this.optionCombo);
        this.filterGroupBox.Location = new System.Drawing.Point(12, 13);
        this.filterGroupBox.Name = StringTable.ains(1115079426);
        this.filterGroupBox.Size = new System.Drawing.Size(435, 313);
        this.filterGroupBox.TabIndex = 0;
        this.filterGroupBox.TabStop = false;
        // 
        // groupLabel
        // 
        this.groupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.groupLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.groupLabel.Location = new System.Drawing.Point(7, 129);
        this.groupLabel.Name = StringTable.ains(1114777795);
        this.groupLabel.Size = new System.Drawing.Size(70, 13);
        this.groupLabel.TabIndex = 18;
        this.groupLabel.Text = StringTable.ains(1114699881);
        // 
        // groupCombo
        // 
        this.groupCombo.Location = new System.Drawing.Point(80, 126);
        this.groupCombo.Name = StringTable.ains(1115092573);
        this.groupCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.groupCombo.Size = new System.Drawing.Size(123, 20);
        this.groupCombo.TabIndex = 19;
        // 
        // lookupToLabel
        // 
        this.lookupToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lookupToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lookupToLabel.Location = new System.Drawing.Point(234, 77);
        this.lookupToLabel.Name = StringTable.ains(1114685154);
        this.lookupToLabel.Size = new System.Drawing.Size(34, 13);
        this.lookupToLabel.TabIndex = 13;
        this.lookupToLabel.Text = StringTable.ains(1114686796);
        // 
        // lookupToButton
        // 
        this.lookupToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092681))));
        this.lookupToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.lookupToButton.Location = new System.Drawing.Point(397, 73);
        this.lookupToButton.Name = StringTable.ains(1115092734);
        this.lookupToButton.Size = new System.Drawing.Size(26, 23);
        this.lookupToButton.TabIndex = 15;
        this.lookupToButton.Click += new System.EventHandler(this.LookupToButton_Click);
        // 
        // lookupToEdit
        // 
        this.lookupToEdit.Location = new System.Drawing.Point(271, 74);
        this.lookupToEdit.Name = StringTable.ains(1115036435);
        this.lookupToEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupToEdit.Properties.NullText = string.Empty;
        this.lookupToEdit.Size = new System.Drawing.Size(123, 20);
        this.lookupToEdit.TabIndex = 14;
        // 
        // lookupFromEdit
        // 
        this.lookupFromEdit.Location = new System.Drawing.Point(80, 74);
        this.lookupFromEdit.Name = StringTable.ains(1114981058);
        this.lookupFromEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lookupFromEdit.Properties.NullText = string.Empty;
        this.lookupFromEdit.Size = new System.Drawing.Size(123, 20);
        this.lookupFromEdit.TabIndex = 11;
        this.lookupFromEdit.EditValueChanged += new System.EventHandler(this.LookupFromEdit_EditValueChanged);
        // 
        // codeToButton
        // 
        this.codeToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092651))));
        this.codeToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.codeToButton.Location = new System.Drawing.Point(397, 48);
        this.codeToButton.Name = StringTable.ains(1115092817);
        this.codeToButton.Size = new System.Drawing.Size(26, 23);
        this.codeToButton.TabIndex = 9;
        this.codeToButton.Click += new System.EventHandler(this.CodeToButton_Click);
        // 
        // codeToLabel
        // 
        this.codeToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.codeToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeToLabel.Location = new System.Drawing.Point(234, 52);
        this.codeToLabel.Name = StringTable.ains(1114685097);
        this.codeToLabel.Size = new System.Drawing.Size(34, 13);
        this.codeToLabel.TabIndex = 7;
        this.codeToLabel.Text = StringTable.ains(1114686796);
        // 
        // codeFromButton
        // 
        this.codeFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092801))));
        this.codeFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.codeFromButton.Location = new System.Drawing.Point(206, 48);
        this.codeFromButton.Name = StringTable.ains(1115092855);
        this.codeFromButton.Size = new System.Drawing.Size(26, 23);
        this.codeFromButton.TabIndex = 6;
        this.codeFromButton.Click += new System.EventHandler(this.CodeFromButton_Click);
        // 
        // codeFromEdit
        // 
        this.codeFromEdit.Location = new System.Drawing.Point(80, 49);
        this.codeFromEdit.Name = StringTable.ains(1115092839);
        this.codeFromEdit.Size = new System.Drawing.Size(123, 20);
        this.codeFromEdit.TabIndex = 5;
        this.codeFromEdit.EditValueChanged += new System.EventHandler(this.CodeFromEdit_EditValueChanged);
        // 
        // codeLabel
        // 
        this.codeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.codeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.codeLabel.Location = new System.Drawing.Point(7, 52);
        this.codeLabel.Name = StringTable.ains(1114684504);
        this.codeLabel.Size = new System.Drawing.Size(70, 13);
        this.codeLabel.TabIndex = 4;
        this.codeLabel.Text = StringTable.ains(1114700705);
        // 
        // lookupLabel
        // 
        this.lookupLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lookupLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lookupLabel.Location = new System.Drawing.Point(7, 78);
        this.lookupLabel.Name = StringTable.ains(1114676483);
        this.lookupLabel.Size = new System.Drawing.Size(70, 13);
        this.lookupLabel.TabIndex = 10;
        this.lookupLabel.Text = StringTable.ains(1114699707);
        // 
        // dateEndEdit
        // 
        this.dateEndEdit.EditValue = null;
        this.dateEndEdit.Location = new System.Drawing.Point(271, 24);
        this.dateEndEdit.Name = StringTable.ains(1114686818);
        this.dateEndEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateEndEdit.Properties.ValidateOnEnterKey = true;
        this.dateEndEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateEndEdit.Size = new System.Drawing.Size(123, 20);
        this.dateEndEdit.TabIndex = 3;
        // 
        // dateBeginEdit
        // 
        this.dateBeginEdit.EditValue = null;
        this.dateBeginEdit.Location = new System.Drawing.Point(80, 24);
        this.dateBeginEdit.Name = StringTable.ains(1114686740);
        this.dateBeginEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateBeginEdit.Properties.ValidateOnEnterKey = true;
        this.dateBeginEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateBeginEdit.Size = new System.Drawing.Size(123, 20);
        this.dateBeginEdit.TabIndex = 1;
        // 
        // dateBeginLabel
        // 
        this.dateBeginLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateBeginLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateBeginLabel.Location = new System.Drawing.Point(7, 27);
        this.dateBeginLabel.Name = StringTable.ains(1114685316);
        this.dateBeginLabel.Size = new System.Drawing.Size(70, 13);
        this.dateBeginLabel.TabIndex = 0;
        this.dateBeginLabel.Text = StringTable.ains(1114686639);
        // 
        // dateEndLabel
        // 
        this.dateEndLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateEndLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.dateEndLabel.Location = new System.Drawing.Point(234, 27);
        this.dateEndLabel.Name = StringTable.ains(1114685431);
        this.dateEndLabel.Size = new System.Drawing.Size(34, 13);
        this.dateEndLabel.TabIndex = 2;
        this.dateEndLabel.Text = StringTable.ains(1114686796);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // reportList
        // 
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new System.Drawing.Point(453, 20);
        this.reportList.Name = StringTable.ains(1115092792);
        this.reportList.SetSeparator(StringTable.ains(1114677127));
        this.reportList.Size = new System.Drawing.Size(439, 306);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.ains(1114673178));
        this.reportList.TabIndex = 1;
        this.reportList.AddChosenHandler(new System.EventHandler(this.ReportList_Chosen));
        this.reportList.AddOpenedHandler(new System.EventHandler(this.ReportList_Opened));
        this.reportList.AddEditedHandler(new System.EventHandler(this.ReportList_Edited));
        this.reportList.AddCancelledHandler(new System.EventHandler(this.ReportList_Cancelled));
        // 
        // ReportFilterForm2
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(926, 351);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.filterGroupBox);
        this.Name = StringTable.ains(1115046837);
        this.Text = StringTable.ains(1115045969);
        this.Load += new System.EventHandler(this.ReportFilterForm2_Load);
        ((System.ComponentModel.ISupportInitialize)(this.codeToEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.optionCombo.Properties)).EndInit();
        this.filterGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupToEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lookupFromEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.codeFromEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEndEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateEndEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateBeginEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateBeginEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);
    }
}
