/*
 * Builds a data set for a date range and a salesperson range, then hands it to a report viewer,
 * previewer or printer picked from a report list. On load, InitializeForm puts the current month
 * in the date editors, fills the salesperson lookups and the type combo, and sets up the report
 * selector. Each selector action first calls ValidateDates, which sets beginDate, endDate,
 * periodStart and periodEnd. PrepareReportData then clears reportData, may call LoadSales, and
 * always adds the parameters table. LoadSales runs two queries, gathers opening and movement rows
 * in salesTable, and writes running balances into totalsTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MRG.Controls.UI;
using Npgsql;
using DevExpress.XtraEditors;
using System.Drawing;

/// <summary>
/// State moves through fields rather than parameters. ValidateDates and PrepareReportData write
/// beginDate, endDate, periodStart and periodEnd, and LoadSales and LoadReportParameters read them,
/// so validation must run before the data is built.
/// </summary>
public sealed class ReportForm27 : XtraForm
{
    #region Variables Declarations
    private System.ComponentModel.Container components = null;

    private GroupBox groupBox;
    private LabelControl salespersonsLabel;
    private SimpleButton fromButton;
    private LookUpEdit fromSalespersonLookUp;
    private DevExpress.Utils.ImageCollection imageCollection;
    private LabelControl toSalespersonLabel;
    private SimpleButton toButton;
    private LookUpEdit toSalespersonLookUp;
    private DateEdit beginDateEdit;
    private LabelControl beginDateLabel;
    private LabelControl toEndLabel;
    private LabelControl periodLabel;
    private DateEdit endDateEdit;

    /// <summary>
    /// Holds the tables handed to the report. PrepareReportData clears it before each run and
    /// refills it.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));
    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private UserSettings userSettings = new UserSettings();
    private PermissionChecker permissionChecker;
    /// <summary>
    /// beginDate and endDate hold the chosen range, and endDate is moved to the last millisecond of
    /// its day before the queries run. periodStart and periodEnd hold the range that
    /// AppSettingsCache.GetMonthRange returns for beginDate, and they limit what ValidateDates
    /// accepts.
    /// </summary>
    private DateTime beginDate;
    private DateTime endDate;
    private DateTime periodStart;
    private DateTime periodEnd;
    private ControlBinder controlBinder;
    private PriceCalculator3 priceCalculator;
    private ImageListEditor reportSelector;
    private string reportOwner = string.Empty;
    /// <summary>
    /// salesTable gathers the raw opening and movement rows. totalsTable has the same columns and
    /// receives the same rows with running balances added.
    /// </summary>
    private DataTable salesTable;
    private DataTable totalsTable;
    private LabelControl salesTypeLabel;
    private ComboBoxEdit salesTypeCombo;
    #endregion

    #region Constructors
    /// <summary>
    /// Builds the designer controls first, then the services that share ConfigValues.Session.
    /// Control values that depend on data are filled later, in the Load handler.
    /// </summary>
    public ReportForm27()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        reportOwner = StringTable.ains(1115215958);
        userSettings.Read();
    }
    #endregion

    #region Initializations
    /// <summary>
    /// Recreates both tables on every report run. totalsTable is copied from salesTable while
    /// salesTable has columns but no rows, so both share one schema and one set of column types. A
    /// column added after the Copy would exist only in salesTable.
    /// </summary>
    private void InitializeTables()
    {
        salesTable = null;
        salesTable = new DataTable(StringTable.ains(1114982213));
        salesTable.Columns.Add(StringTable.ains(1114735476));
        salesTable.Columns.Add(StringTable.ains(1114646133));
        salesTable.Columns.Add(StringTable.ains(1115128282));
        salesTable.Columns.Add(StringTable.ains(1114676359), typeof(int));
        salesTable.Columns.Add(StringTable.ains(1114684745));
        salesTable.Columns.Add(StringTable.ains(1114679850), typeof(System.DateTime));
        salesTable.Columns.Add(StringTable.ains(1114680024));
        salesTable.Columns.Add(StringTable.ains(1114680009), typeof(decimal));
        salesTable.Columns.Add(StringTable.ains(1114680005), typeof(decimal));
        salesTable.Columns.Add(StringTable.ains(1114682804), typeof(decimal));
        salesTable.Columns.Add(StringTable.ains(1115128279));
        totalsTable = salesTable.Copy();
    }

    private void InitializeForm()
    {
        beginDate = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        // Example: if today is in mid-March, beginDate is 1 March 00:00, and endDate becomes 31
        // March 23:59:59.999 after adding a month and taking off one millisecond.
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);
        beginDateEdit.EditValue = beginDate;
        endDateEdit.EditValue = endDate;

        // Fills both salesperson lookups from the same source, so the from and to ends of the
        // range offer the same values.
        appDataService.SetupLookUpPair(fromSalespersonLookUp, toSalespersonLookUp, StringTable.ains(1114699693));
        appDataService.FillNamesCombo(salesTypeCombo);

        string databasePath, reportFolder;
        databasePath = AppSettings.GetReportDatabasePath();
        reportFolder = Application.StartupPath+StringTable.ains(1115147720);

        reportSelector.SetDatabasePath(databasePath);
        reportSelector.SetOwner(reportOwner);
        reportSelector.SetSelectedFolder(reportFolder);
        reportSelector.SetEditEnabled(true);
        reportSelector.SetActionsEnabled(true);
        reportSelector.SetSeparator(AppSettings.ReportFileSuffix);
        reportSelector.ReloadItems();

        // Either check below switches editing and actions off again after they were enabled above.
        // The items were already reloaded with them on.
        if (!AppSettings.AllowReportListEdit)
        {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.VanillaAccounting)
        {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        reportSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        reportSelector.MaximumSize = new System.Drawing.Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportSelector.MinimumSize = new System.Drawing.Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // The group box follows the height of the selector, which the size limits above may have
        // changed, plus 8 pixels.
        groupBox.Height = reportSelector.Height + 8;
    }

    /// <summary>
    /// Designer layout: creates and places the controls and wires the handlers used below. These
    /// are the begin date change, the from lookup change, the two buttons, the form Load event and
    /// four report selector handlers. The BeginInit and EndInit pairs delay editor initialization
    /// until all properties are set.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm27));
        this.groupBox = new System.Windows.Forms.GroupBox();
        this.salesTypeCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.periodLabel = new DevExpress.XtraEditors.LabelControl();
        this.beginDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.beginDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.toEndLabel = new DevExpress.XtraEditors.LabelControl();
        this.toSalespersonLabel = new DevExpress.XtraEditors.LabelControl();
        this.toButton = new DevExpress.XtraEditors.SimpleButton();
        this.toSalespersonLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.fromButton = new DevExpress.XtraEditors.SimpleButton();
        this.fromSalespersonLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.salespersonsLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportSelector = new ImageListEditor();
        this.salesTypeLabel = new DevExpress.XtraEditors.LabelControl();
        this.groupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.salesTypeCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.beginDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.beginDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.toSalespersonLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromSalespersonLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox
        // 
        this.groupBox.Controls.Add(this.salesTypeLabel);
        this.groupBox.Controls.Add(this.salesTypeCombo);
        this.groupBox.Controls.Add(this.endDateEdit);
        this.groupBox.Controls.Add(this.periodLabel);
        this.groupBox.Controls.Add(this.beginDateEdit);
        this.groupBox.Controls.Add(this.beginDateLabel);
        this.groupBox.Controls.Add(this.toEndLabel);
        this.groupBox.Controls.Add(this.toSalespersonLabel);
        this.groupBox.Controls.Add(this.toButton);
        this.groupBox.Controls.Add(this.toSalespersonLookUp);
        this.groupBox.Controls.Add(this.fromButton);
        this.groupBox.Controls.Add(this.fromSalespersonLookUp);
        this.groupBox.Controls.Add(this.salespersonsLabel);
        this.groupBox.Location = new System.Drawing.Point(12, 13);
        this.groupBox.Name = StringTable.ains(1115079426);
        this.groupBox.Size = new System.Drawing.Size(435, 313);
        this.groupBox.TabIndex = 0;
        this.groupBox.TabStop = false;
        // 
        // salesTypeCombo
        // 
        this.salesTypeCombo.Location = new System.Drawing.Point(80, 121);
        this.salesTypeCombo.Name = StringTable.ains(1114842938);
        this.salesTypeCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.salesTypeCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        this.salesTypeCombo.Properties.ValidateOnEnterKey = true;
        this.salesTypeCombo.Size = new System.Drawing.Size(123, 20);
        this.salesTypeCombo.TabIndex = 91;
        // 
        // endDateEdit
        // 
        this.endDateEdit.EditValue = null;
        this.endDateEdit.Location = new System.Drawing.Point(271, 26);
        this.endDateEdit.Name = StringTable.ains(1114686818);
        this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.endDateEdit.Properties.ValidateOnEnterKey = true;
        this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.endDateEdit.Size = new System.Drawing.Size(123, 20);
        this.endDateEdit.TabIndex = 3;
        // 
        // periodLabel
        // 
        this.periodLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.periodLabel.Location = new System.Drawing.Point(80, 52);
        this.periodLabel.Name = StringTable.ains(1114686790);
        this.periodLabel.Size = new System.Drawing.Size(343, 13);
        this.periodLabel.TabIndex = 4;
        this.periodLabel.Text = StringTable.ains(1114678098);
        // 
        // beginDateEdit
        // 
        this.beginDateEdit.EditValue = null;
        this.beginDateEdit.Location = new System.Drawing.Point(80, 26);
        this.beginDateEdit.Name = StringTable.ains(1114686740);
        this.beginDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.beginDateEdit.Properties.ValidateOnEnterKey = true;
        this.beginDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.beginDateEdit.Size = new System.Drawing.Size(123, 20);
        this.beginDateEdit.TabIndex = 1;
        this.beginDateEdit.EditValueChanged += new System.EventHandler(this.BeginDateEdit_EditValueChanged);
        // 
        // beginDateLabel
        // 
        this.beginDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.beginDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.beginDateLabel.Location = new System.Drawing.Point(7, 29);
        this.beginDateLabel.Name = StringTable.ains(1114685316);
        this.beginDateLabel.Size = new System.Drawing.Size(70, 13);
        this.beginDateLabel.TabIndex = 0;
        this.beginDateLabel.Text = StringTable.ains(1114686639);
        // 
        // toEndLabel
        // 
        this.toEndLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.toEndLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.toEndLabel.Location = new System.Drawing.Point(234, 29);
        this.toEndLabel.Name = StringTable.ains(1114685431);
        this.toEndLabel.Size = new System.Drawing.Size(34, 13);
        this.toEndLabel.TabIndex = 2;
        this.toEndLabel.Text = StringTable.ains(1114686796);
        // 
        // toSalespersonLabel
        // 
        this.toSalespersonLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.toSalespersonLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.toSalespersonLabel.Location = new System.Drawing.Point(234, 88);
        this.toSalespersonLabel.Name = StringTable.ains(1114685154);
        this.toSalespersonLabel.Size = new System.Drawing.Size(34, 13);
        this.toSalespersonLabel.TabIndex = 8;
        this.toSalespersonLabel.Text = StringTable.ains(1114686796);
        // 
        // toButton
        // 
        this.toButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115060621))));
        this.toButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.toButton.Location = new System.Drawing.Point(397, 84);
        this.toButton.Name = StringTable.ains(1115060660);
        this.toButton.Size = new System.Drawing.Size(26, 23);
        this.toButton.TabIndex = 10;
        this.toButton.Click += new System.EventHandler(this.ToButton_Click);
        // 
        // toSalespersonLookUp
        // 
        this.toSalespersonLookUp.Location = new System.Drawing.Point(271, 85);
        this.toSalespersonLookUp.Name = StringTable.ains(1115036435);
        this.toSalespersonLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.toSalespersonLookUp.Properties.NullText = "";
        this.toSalespersonLookUp.Size = new System.Drawing.Size(123, 20);
        this.toSalespersonLookUp.TabIndex = 9;
        // 
        // fromButton
        // 
        this.fromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1114980906))));
        this.fromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.fromButton.Location = new System.Drawing.Point(206, 84);
        this.fromButton.Name = StringTable.ains(1114981073);
        this.fromButton.Size = new System.Drawing.Size(26, 23);
        this.fromButton.TabIndex = 7;
        this.fromButton.Click += new System.EventHandler(this.FromButton_Click);
        // 
        // fromSalespersonLookUp
        // 
        this.fromSalespersonLookUp.Location = new System.Drawing.Point(80, 85);
        this.fromSalespersonLookUp.Name = StringTable.ains(1114981058);
        this.fromSalespersonLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.fromSalespersonLookUp.Properties.NullText = "";
        this.fromSalespersonLookUp.Size = new System.Drawing.Size(123, 20);
        this.fromSalespersonLookUp.TabIndex = 6;
        this.fromSalespersonLookUp.EditValueChanged += new System.EventHandler(this.FromSalespersonLookUp_EditValueChanged);
        // 
        // salespersonsLabel
        // 
        this.salespersonsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.salespersonsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.salespersonsLabel.Location = new System.Drawing.Point(7, 89);
        this.salespersonsLabel.Name = StringTable.ains(1114676483);
        this.salespersonsLabel.Size = new System.Drawing.Size(70, 13);
        this.salespersonsLabel.TabIndex = 5;
        this.salespersonsLabel.Text = StringTable.ains(1114699707);
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115092757));
        // 
        // reportSelector
        // 
        this.reportSelector.SetEditEnabled(true);
        this.reportSelector.SetActionsEnabled(true);
        this.reportSelector.SetDatabasePath("");
        this.reportSelector.SetOwner("");
        this.reportSelector.Location = new System.Drawing.Point(453, 21);
        this.reportSelector.Name = StringTable.ains(1115092792);
        this.reportSelector.SetSeparator(StringTable.ains(1114677127));
        this.reportSelector.Size = new System.Drawing.Size(327, 305);
        this.reportSelector.SetSelectedFolder("");
        this.reportSelector.SetKind(StringTable.ains(1114673178));
        this.reportSelector.TabIndex = 119;
        this.reportSelector.AddChosenHandler(new System.EventHandler(this.ReportSelector_Chosen));
        this.reportSelector.AddOpenedHandler(new System.EventHandler(this.ReportSelector_Opened));
        this.reportSelector.AddEditedHandler(new System.EventHandler(this.ReportSelector_Edited));
        this.reportSelector.AddCancelledHandler(new System.EventHandler(this.ReportSelector_Cancelled));
        // 
        // salesTypeLabel
        // 
        this.salesTypeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.salesTypeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.salesTypeLabel.Location = new System.Drawing.Point(18, 117);
        this.salesTypeLabel.Name = StringTable.ains(1114684504);
        this.salesTypeLabel.Size = new System.Drawing.Size(59, 28);
        this.salesTypeLabel.TabIndex = 92;
        this.salesTypeLabel.Text = StringTable.ains(1115215648);
        // 
        // ReportForm27
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportSelector);
        this.Controls.Add(this.groupBox);
        this.Name = StringTable.ains(1115223790);
        this.Text = StringTable.ains(1115223691);
        this.Load += new System.EventHandler(this.ReportForm27_Load);
        this.groupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.salesTypeCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.beginDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.beginDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.toSalespersonLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.fromSalespersonLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Frees the components container, which owns imageCollection, before the base form disposes
    /// its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region Get Variables Values
    /// <summary>
    /// Reads the begin date from its editor, asks AppSettingsCache.GetMonthRange for the period
    /// around it, and shows that period in periodLabel. It runs on every begin date change and
    /// inside ValidateDates, so periodStart and periodEnd follow the editor.
    /// </summary>
    private void UpdatePeriodLabel()
    {
        beginDate = beginDateEdit.DateTime;	// Beginning Date
        AppSettingsCache.GetMonthRange(beginDate, out periodStart, out periodEnd);
        periodLabel.Text = StringTable.ains(1114684883) + periodStart.ToString(StringTable.ains(1114684926)) + StringTable.ains(1114684911) + periodEnd.ToString(StringTable.ains(1114684926)) + string.Empty;
    }

    /// <summary>
    /// Accepts the range only if both dates fall at or after periodStart and the end date falls at
    /// or before periodEnd. Otherwise it shows a warning with the period text and returns false.
    /// Example: with a period of 1 March to 31 March, 5 March to 20 March passes, but 5 March to 2
    /// April fails the end check.
    /// </summary>
    private bool ValidateDates()
    {
        DateTime selectedBegin, selectedEnd;
        bool isValid = false;

        selectedBegin = beginDateEdit.DateTime;
        selectedEnd = endDateEdit.DateTime;
        beginDate = beginDateEdit.DateTime;
        endDate = endDateEdit.DateTime;

        UpdatePeriodLabel();

        // The end is widened to the last millisecond of its day for the queries, but the period
        // check below uses the unwidened selectedEnd.
        endDate = endDate.AddDays(1).AddMilliseconds(-1);

        if (periodStart <= selectedBegin && periodStart <= selectedEnd && selectedEnd <= periodEnd)
        {
            isValid = true;
        }
        else
        {
            MessageBox.Show(StringTable.ains(1114684827) + periodLabel.Text + string.Empty, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            isValid = false;
        }

        return isValid;
    }
    #endregion

    #region Methods
    /// <summary>
    /// Returns a SQL fragment only when both salesperson ends have non-blank text. If either end is
    /// empty, no salesperson condition is added, but LoadSales still binds both lookup values as
    /// parameters.
    /// </summary>
    private string BuildSalespersonFilter()
    {
        string filter = string.Empty;

        if (!fromSalespersonLookUp.Text.Trim().Equals(string.Empty) && !toSalespersonLookUp.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115128306);
        }

        return filter;
    }

    /// <summary>
    /// Adds the type condition only when the combo shows text. LoadSales binds the matching
    /// parameter either way.
    /// </summary>
    private string BuildSalesTypeFilter()
    {
        string filter = string.Empty;

        if (!salesTypeCombo.Text.Trim().Equals(string.Empty))
        {
            filter += StringTable.ains(1115215986);
        }

        return filter;
    }

    /// <summary>
    /// Fills totalsTable in three steps. An opening query gives one row per record with the
    /// returned quantity as its starting amount. A movement query adds rows with debit and credit.
    /// A pass over the rows in a fixed sort order then computes a running balance per record. If
    /// either query call returns a positive value, the method returns early and totalsTable is not
    /// added, so the report carries only the parameters table.
    /// </summary>
    private void LoadSales()
    {
        DataRow saleRow, cashRow, totalRow;
        decimal debit, credit, balance;
        string query = string.Empty;
        string recordId, currentId;
        DataTable result;
        string serialNumber;
        string previousId;
        decimal quantity;

        // documentTypes1 joins two document codes with a separator. All three code strings go into
        // both queries, along with a fourth code looked up inline.
        string documentTypes1 = DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081));
        string documentTypes2 = DocumentTypes.GetCode(StringTable.ains(1114870323));
        string documentTypes3 = DocumentTypes.GetCode(StringTable.ains(1114679414));

        InitializeTables();

        // The salesperson fragment goes in at several places in the statement and the type
        // fragment once, so one choice on the form narrows every part of the query the same way.
        query = StringTable.ains(1115215887) + BuildSalespersonFilter() + StringTable.ains(1115216188) + documentTypes1 + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115219467) + documentTypes2 + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115219816) + documentTypes3 + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115219021) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115219131) + BuildSalespersonFilter() + StringTable.ains(1115218515) + BuildSalespersonFilter() + StringTable.ains(1115218790) + BuildSalesTypeFilter() + StringTable.ains(1115218914);
        queryRunner.SetSql(query);
        // The opening query is bound to periodStart and beginDate, so UpdatePeriodLabel must have
        // run first.
        queryRunner.AddParameter(StringTable.ains(1114976986), periodStart);
        queryRunner.AddParameter(StringTable.ains(1114687450), beginDate);
        queryRunner.AddParameter(StringTable.ains(1115087926), fromSalespersonLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), toSalespersonLookUp.EditValue);   
        queryRunner.AddParameter(StringTable.ains(1115215735), salesTypeCombo.EditValue);

        result = null;
        // A positive return stops the load here, before any row is built.
        if (queryRunner.Query(StringTable.ains(1114684760), ref result, true) > 0)
        {
            return;
        }

        quantity = 0.00M;
        debit = 0.00M;
        credit = 0.00M;
        recordId = string.Empty;
        serialNumber = string.Empty;
        // Each opening row is dated beginDate and has the opening flag text in the flag column,
        // zero debit and credit, and the quantity in the balance column. The balance pass uses
        // that flag to restart from this amount.
        foreach (DataRow row in result.Rows)
        {
            recordId = ValueConverter.ToText(row[StringTable.ains(1114735476)]);
            serialNumber = ValueConverter.ToText(row[StringTable.ains(1115128282)]);
            quantity = ValueConverter.ToDecimal(row[StringTable.ains(1115129863)]);

            saleRow = salesTable.NewRow();
            saleRow[StringTable.ains(1114735476)] = recordId;
            saleRow[StringTable.ains(1114646133)] = ValueConverter.ToText(row[StringTable.ains(1114646133)]);
            saleRow[StringTable.ains(1115128282)] = serialNumber;
            saleRow[StringTable.ains(1114676359)] = 0;
            saleRow[StringTable.ains(1114684745)] = string.Empty;
            saleRow[StringTable.ains(1114679850)] = beginDate;
            saleRow[StringTable.ains(1114680024)] = StringTable.ains(1114683892);
            saleRow[StringTable.ains(1114680009)] = 0;
            saleRow[StringTable.ains(1114680005)] = 0;
            saleRow[StringTable.ains(1114682804)] = quantity;
            saleRow[StringTable.ains(1115128279)] = string.Empty;
            salesTable.Rows.Add(saleRow);
        }

        // The movement query is bound to beginDate and the day-widened endDate rather than to the
        // period start.
        query = StringTable.ains(1115218868) + documentTypes1 + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115218301) + documentTypes2 + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115221533) + documentTypes3 + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115221819) + DocumentTypes.GetCode(StringTable.ains(1114679517)) + StringTable.ains(1115088555) + BuildSalespersonFilter() + StringTable.ains(1115221046) + BuildSalespersonFilter() + StringTable.ains(1115221388) + BuildSalespersonFilter() + StringTable.ains(1115220858) + BuildSalespersonFilter() + StringTable.ains(1115220174) + BuildSalespersonFilter() + StringTable.ains(1115220384) + BuildSalesTypeFilter() + StringTable.ains(1115223597);

        queryRunner.SetSql(query);
        queryRunner.AddParameter(StringTable.ains(1114682761), beginDate);
        queryRunner.AddParameter(StringTable.ains(1114682758), endDate);
        queryRunner.AddParameter(StringTable.ains(1115087926), fromSalespersonLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), toSalespersonLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115215735), salesTypeCombo.EditValue);

        result = null;
        if (queryRunner.Query(StringTable.ains(1114684760), ref result, true) > 0)
        {
            return;
        }

        // Movement rows keep their own date, flag and reference text, with zero in the balance
        // column for the balance pass to fill.
        foreach (DataRow row in result.Rows)
        {
            recordId = ValueConverter.ToText(row[StringTable.ains(1114735476)]);
            debit = (ValueConverter.ToDecimal(row[StringTable.ains(1114680009)]));	// Debit
            credit = (ValueConverter.ToDecimal(row[StringTable.ains(1114680005)]));	// Credit

            cashRow = salesTable.NewRow();
            cashRow[StringTable.ains(1114735476)] = recordId;
            cashRow[StringTable.ains(1114646133)] = ValueConverter.ToText(row[StringTable.ains(1114646133)]);
            cashRow[StringTable.ains(1115128282)] = serialNumber;
            cashRow[StringTable.ains(1114676359)] = 0;
            cashRow[StringTable.ains(1114684745)] = ValueConverter.ToText(row[StringTable.ains(1114684745)]);
            cashRow[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(row[StringTable.ains(1114679850)]);
            cashRow[StringTable.ains(1114680024)] = ValueConverter.ToText(row[StringTable.ains(1114680024)]);
            cashRow[StringTable.ains(1114680009)] = debit;
            cashRow[StringTable.ains(1114680005)] = credit;
            cashRow[StringTable.ains(1114682804)] = 0;
            cashRow[StringTable.ains(1115128279)] = ValueConverter.ToText(row[StringTable.ains(1115128279)]);
            salesTable.Rows.Add(cashRow);
        }

        DataView sortedView = new DataView(salesTable);
        sortedView.AllowEdit = true;
        // The balance pass needs the sort to keep each record's rows together, because the balance
        // resets whenever the record id changes. An opening row sorted after that record's
        // movements would overwrite the balance built so far.
        sortedView.Sort = StringTable.ains(1115132309);   // Order matters

        {
            currentId = string.Empty;
            {
                previousId = string.Empty;
                balance = 0.00M;

                foreach (DataRowView view in sortedView)
                {
                    currentId = ValueConverter.ToText(view[StringTable.ains(1114735476)]);
                    string entryFlag = ValueConverter.ToText(view[StringTable.ains(1114680024)]);
                    debit = (ValueConverter.ToDecimal(view[StringTable.ains(1114680009)]));	// Debit
                    credit = (ValueConverter.ToDecimal(view[StringTable.ains(1114680005)]));	// Credit

                    // A new record id starts the balance again from zero.
                    if (!currentId.Equals(previousId))
                    {
                        balance = 0.00M;
                        previousId = currentId;
                    }

                    // An opening row replaces the balance with its stored amount instead of adding
                    // to it.
                    if (entryFlag.Equals(StringTable.ains(1114683892)))
                    {
                        balance = (ValueConverter.ToDecimal(view[StringTable.ains(1114682804)]));
                    }

                    // A debit raises the balance and a credit lowers it; when both are positive,
                    // only the debit counts. Example: opening 100, then a debit of 30 gives 130,
                    // then a credit of 50 gives 80.
                    if (debit > decimal.Zero)
                    {
                        balance += debit;
                    }
                    else if (credit > decimal.Zero)
                    {
                        balance -= credit;
                    }

                    // Copies each view row to totalsTable with the balance reached so far, so
                    // every line of the report shows a running balance.
                    totalRow = totalsTable.NewRow();
                    totalRow[StringTable.ains(1114735476)] = currentId;
                    totalRow[StringTable.ains(1114646133)] = ValueConverter.ToText(view[StringTable.ains(1114646133)]);
                    totalRow[StringTable.ains(1115128282)] = ValueConverter.ToText(view[StringTable.ains(1115128282)]);
                    totalRow[StringTable.ains(1114676359)] = 0;
                    totalRow[StringTable.ains(1114684745)] = ValueConverter.ToText(view[StringTable.ains(1114684745)]);
                    totalRow[StringTable.ains(1114679850)] = ValueConverter.FromDbNull(view[StringTable.ains(1114679850)]);
                    totalRow[StringTable.ains(1114680024)] = ValueConverter.ToText(view[StringTable.ains(1114680024)]);
                    totalRow[StringTable.ains(1114680009)] = debit;
                    totalRow[StringTable.ains(1114680005)] = credit;
                    totalRow[StringTable.ains(1114682804)] = balance;
                    totalRow[StringTable.ains(1115128279)] = ValueConverter.ToText(view[StringTable.ains(1115128279)]);
                    totalsTable.Rows.Add(totalRow);
                }

                // Only totalsTable goes into reportData; salesTable is dropped after the pass.
                salesTable = null;
                reportData.Tables.Add(totalsTable);
            }
        }
    }

    /// <summary>
    /// Collects header values for the report in an EntryTable and adds its table to reportData. A
    /// setting flag picks whether each value comes from AppSettings or from AppSettingsCache, and
    /// the cache branch sets one field more than the settings branch. The last field holds the
    /// period text.
    /// </summary>
    private void LoadReportParameters()
    {
        DataTable parameters = null;
        EntryTable entries = new EntryTable();
        // This period text uses endDate as PrepareReportData set it, at the end of the chosen day.
        string period = StringTable.ains(1114687390) + beginDate.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + endDate.ToString(StringTable.ains(1114852590));

        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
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
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), period);
        parameters = entries.GetTable();
        reportData.Tables.Add(parameters);
    }

    /// <summary>
    /// Resets reportData and refills it for the chosen report kind. Only one kind calls LoadSales,
    /// but every kind gets the parameters table. The Clear is needed because each run creates new
    /// tables under the same names, and a DataSet rejects a second table with a name it already
    /// holds.
    /// </summary>
    private void PrepareReportData(string reportKind)
    {
        beginDate = beginDateEdit.DateTime;
        // Widens the end date to cover the whole chosen day, the same way ValidateDates does.
        endDate = endDateEdit.DateTime.AddDays(1).AddMilliseconds(-1);
        reportData.Tables.Clear();

        if (reportKind == StringTable.ains(1115223751))
        {
            LoadSales();
        }

        LoadReportParameters();
    }
    #endregion

    #region Controls and Form - Events and Triggers
    /// <summary>
    /// Runs InitializeForm when the form loads, which sets the default month and fills the lookups.
    /// </summary>
    private void ReportForm27_Load(object sender, System.EventArgs e)
    {
        InitializeForm();
    }

    /// <summary>
    /// Lets the user pick the from value through controlBinder, then copies it to the to end, so a
    /// single salesperson is selected by default.
    /// </summary>
    private void FromButton_Click(object sender, System.EventArgs e)
    {
        controlBinder.BindLookupValue(fromSalespersonLookUp);

        toSalespersonLookUp.EditValue = fromSalespersonLookUp.EditValue;
    }

    /// <summary>
    /// Any change to the from value, typed or picked, overwrites the to value, so the to end must
    /// be set after the from end.
    /// </summary>
    private void FromSalespersonLookUp_EditValueChanged(object sender, EventArgs e)
    {
        toSalespersonLookUp.EditValue = fromSalespersonLookUp.EditValue;
    }

    /// <summary>
    /// Sets only the to end and leaves the from value unchanged.
    /// </summary>
    private void ToButton_Click(object sender, System.EventArgs e)
    {
        controlBinder.BindLookupValue(toSalespersonLookUp);
    }

    private void BeginDateEdit_EditValueChanged(object sender, System.EventArgs e)
    {
        UpdatePeriodLabel();
    }

    /// <summary>
    /// Cancelling in the report selector closes the whole form.
    /// </summary>
    private void ReportSelector_Cancelled(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Edited, Opened and Chosen follow one pattern: validate the dates, build reportData for the
    /// selected kind, then pass the selected report path to a ControlBinder action. Here the report
    /// window is shown.
    /// </summary>
    private void ReportSelector_Edited(object sender, System.EventArgs e)
    {
        if (!ValidateDates())
        {
            return;
        }

        string reportPath = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    /// <summary>
    /// Opened sends the report straight to printing.
    /// </summary>
    private void ReportSelector_Opened(object sender, System.EventArgs e)
    {
        if (!ValidateDates())
        {
            return;
        }

        string reportPath = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportData);
    }

    /// <summary>
    /// Chosen shows a preview of the report.
    /// </summary>
    private void ReportSelector_Chosen(object sender, System.EventArgs e)
    {
        if (!ValidateDates())
        {
            return;
        }

        string reportPath = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }
    #endregion
}
