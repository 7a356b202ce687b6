/*
 * A date-range report form that lets the user set filters and pick a report from a list, then
 * fills a shared DataSet and passes it to a viewer, printer or previewer. When the form loads, it
 * sets the dates to the current month, fills the lookups and points the report list at its folder
 * and database. Each report-list event goes through PrepareReport, which copies the dates from the
 * editors, clears the DataSet, runs one of four queries and then adds a header table. Each query
 * is built by joining StringTable text with filter clauses that BuildFilter chooses from which
 * filter controls have text, and LoadReportTable binds the control values as parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;


public sealed class ReportForm18 : XtraForm {
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;
    /// <summary>
    /// Holds the tables handed to the report output; it is emptied and rebuilt on every report
    /// action, so data from an earlier run never carries over.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.ains(1114684547));
    /// <summary>
    /// Read from the date editors in ReadDateRange and used both as query parameters and in the
    /// header's period text.
    /// </summary>
    private DateTime dateFrom;
    private DateTime dateTo;
    private PriceCalculator3 priceCalculator;
    private IContainer components;
    private GroupBox filterGroup;
    private DateEdit dateToEdit;
    private DateEdit dateFromEdit;
    private LabelControl dateFromLabel;
    private LabelControl dateToLabel;
    private LabelControl objectLabel;
    private LabelControl objectToLabel;
    private SimpleButton objectToButton;
    private LookUpEdit objectToLookUp;
    private SimpleButton objectFromButton;
    private LookUpEdit objectFromLookUp;
    private SimpleButton sellerButton;
    private LookUpEdit sellerLookUp;
    private LabelControl sellerLabel;
    private DevExpress.Utils.ImageCollection imageCollection;
    private LabelControl receiverLabel;
    private LookUpEdit receiverLookUp;
    private LookUpEdit totalsLookUp;
    private LabelControl totalsLabel;
    private ImageListEditor reportList;
    private LabelControl cashBankLabel;
    private ComboBoxEdit cashBankCombo;
    private LabelControl reportByLabel;
    private ComboBoxEdit reportByCombo;
    /// <summary>
    /// Set in the constructor and passed to the report list as its owner when the filters are set
    /// up.
    /// </summary>
    private string reportOwner = string.Empty;
    private UserSettings userSettings = new UserSettings();

    /// <summary>
    /// InitializeComponent runs first so the controls exist; filter values are set later in
    /// Form_Load, not here.
    /// </summary>
    public ReportForm18() {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();
        reportOwner = StringTable.ains(1115194723);
        userSettings.Read();
    }

    private void InitializeFilters() {
        // The range covers the whole current month: the start is the 1st at midnight, and the end
        // is the next month's 1st minus one millisecond, which is the last day at 23:59:59.999.
        dateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        dateTo = dateTo.AddMonths(1).AddMilliseconds(-1);
        dateFromEdit.EditValue = dateFrom;
        dateToEdit.EditValue = dateTo;

        dataService.SetupLookUpPair(objectFromLookUp, objectToLookUp, StringTable.ains(1114699693));
        dataService.SetupLookUpFiltered(sellerLookUp, StringTable.ains(1114840329));
        dataService.SetupLookUp(receiverLookUp);
        dataService.SetupLookUpAlt(totalsLookUp);
        // The receiver lookup and cash/bank combo start empty, so BuildFilter adds no receiver
        // clause until the user picks a value.
        receiverLookUp.EditValue = string.Empty;
        dataService.FillLfnCombo(reportByCombo);
        dataService.FillLfrCombo(cashBankCombo);
        cashBankCombo.EditValue = string.Empty;

        string databasePath = AppSettings.GetReportDatabasePath();
        string folder = Application.StartupPath + StringTable.ains(1115147720);
        reportList.SetDatabasePath(databasePath);
        reportList.SetOwner(reportOwner);
        reportList.SetSelectedFolder(folder);
        // Edit and actions are turned on before the reload, and either check below can turn them
        // off again; if both pass they stay on.
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetSeparator(AppSettings.ReportFileSuffix);
        reportList.ReloadItems();

        if (!AppSettings.AllowReportListEdit) {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Restricted) {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        reportList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportList.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportList.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // Runs after the size limits are set, so the filter group is sized to the report list's
        // limited height plus an 8-pixel margin.
        filterGroup.Height = reportList.Height + 8;
    }

    /// <summary>
    /// Must run before a query is built so that the parameters and header use the dates now shown
    /// in the editors, not the ones set at load.
    /// </summary>
    private void ReadDateRange() {
        dateFrom = dateFromEdit.DateTime;
        dateTo = dateToEdit.DateTime;
    }

    /// <summary>
    /// Each query builder joins fixed text around two BuildFilter calls with the same aliases: the
    /// first joins two document-type codes with a separator, and the second uses one code.
    /// </summary>
    private string BuildReportQuery3() {
        return StringTable.ains(1115194647) +
               StringTable.ains(1115125420) +
               BuildFilter(StringTable.ains(1114743747), DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081))) +
               StringTable.ains(1115124789) +
               StringTable.ains(1114683342) +
               StringTable.ains(1115124864) +
               BuildFilter(StringTable.ains(1115153126), DocumentTypes.GetCode(StringTable.ains(1114870323))) +
               StringTable.ains(1115124789) +
               StringTable.ains(1115143115) +
               StringTable.ains(1115124238) +
               StringTable.ains(1115124439);
    }

    private string BuildReportQuery1() {
        return StringTable.ains(1115193880) +
               StringTable.ains(1115194235) +
               BuildFilter(StringTable.ains(1114743747), DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081))) +
               StringTable.ains(1115193539) +
               StringTable.ains(1114683342) +
               StringTable.ains(1115123884) +
               BuildFilter(StringTable.ains(1115153126), DocumentTypes.GetCode(StringTable.ains(1114870323))) +
               StringTable.ains(1115193539) +
               StringTable.ains(1115143115) +
               StringTable.ains(1115127350) +
               StringTable.ains(1115124439);
    }

    /// <summary>
    /// Query4 and Query2 end with a different closing segment than Query1 and Query3; the rest of
    /// the layout is the same.
    /// </summary>
    private string BuildReportQuery4() {
        return StringTable.ains(1115193486) +
               StringTable.ains(1115127572) +
               BuildFilter(StringTable.ains(1114743747), DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081))) +
               StringTable.ains(1115126926) +
               StringTable.ains(1114683342) +
               StringTable.ains(1115193742) +
               BuildFilter(StringTable.ains(1115153126), DocumentTypes.GetCode(StringTable.ains(1114870323))) +
               StringTable.ains(1115126441) +
               StringTable.ains(1115143115) +
               StringTable.ains(1115126744) +
               StringTable.ains(1115126674);
    }

    private string BuildReportQuery2() {
        return StringTable.ains(1115197244) +
               StringTable.ains(1115125955) +
               BuildFilter(StringTable.ains(1114743747), DocumentTypes.GetCode(StringTable.ains(1114680130)) + StringTable.ains(1114675228) + DocumentTypes.GetCode(StringTable.ains(1114680081))) +
               StringTable.ains(1115194950) +
               StringTable.ains(1114683342) +
               StringTable.ains(1115194914) +
               BuildFilter(StringTable.ains(1115153126), DocumentTypes.GetCode(StringTable.ains(1114870323))) +
               StringTable.ains(1115194457) +
               StringTable.ains(1115143115) +
               StringTable.ains(1115194375) +
               StringTable.ains(1115126674);
    }

    /// <summary>
    /// Adds the document-type clause for the alias in every case, then adds a clause for each
    /// filter control whose trimmed text is not empty. The object range needs both ends filled in,
    /// so a single end adds nothing. The clauses refer to parameters that LoadReportTable always
    /// binds, whether or not the clause was added.
    /// </summary>
    private string BuildFilter(string alias, string documentTypes) {
        string filter = string.Empty;
        filter += StringTable.ains(1114665876) + alias + StringTable.ains(1115106966) + documentTypes + StringTable.ains(1115088555);
        if (!objectFromLookUp.Text.Trim().Equals(string.Empty) && !objectToLookUp.Text.Trim().Equals(string.Empty)) {
            filter += StringTable.ains(1114665876) + alias + StringTable.ains(1115106951);
        }
        if (!sellerLookUp.Text.Trim().Equals(string.Empty)) {
            filter += StringTable.ains(1114665876) + alias + StringTable.ains(1115114260) + alias + StringTable.ains(1115114292) + alias + StringTable.ains(1115114453) + alias + StringTable.ains(1115114486);
        }
        if (!receiverLookUp.Text.Trim().Equals(string.Empty)) {
            filter += StringTable.ains(1115123340);
        }
        if (!totalsLookUp.Text.Trim().Equals(string.Empty)) {
            filter += StringTable.ains(1115123365);
        }
        return filter;
    }

    /// <summary>
    /// Binds all nine parameters from the fields and control EditValues and runs the query into a
    /// new table.
    /// </summary>
    private void LoadReportTable(string query) {
        string sql = string.Empty;
        sql = query;
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114687450), dateFrom);
        queryRunner.AddParameter(StringTable.ains(1114683844), dateTo);
        queryRunner.AddParameter(StringTable.ains(1115087926), objectFromLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115087908), objectToLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115114428), sellerLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115123568), receiverLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115123563), totalsLookUp.EditValue);
        queryRunner.AddParameter(StringTable.ains(1115146128), reportByCombo.EditValue);
        queryRunner.AddParameter(StringTable.ains(1114667359), cashBankCombo.EditValue);

        DataTable table = null;
        // A positive return from Query leaves this method without adding a table, so the report
        // then gets only the header table.
        if (queryRunner.Query(StringTable.ains(1114980466), ref table, true) > 0) {
            return;
        }
        reportData.Tables.Add(table);
    }

    /// <summary>
    /// Builds a one-record field table for the report header; the period text joins the two dates
    /// formatted the same way.
    /// </summary>
    private void AddHeaderTable() {
        DataTable table = null;
        EntryTable entries = new EntryTable();
        string period = StringTable.ains(1114687390) + dateFrom.ToString(StringTable.ains(1114852590)) + StringTable.ains(1114680792) + dateTo.ToString(StringTable.ains(1114852590));


        // The store name comes either from a configured value or from the cached settings,
        // depending on the flag.
        if (AppSettings.UseReportStoreName) {
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        } else {
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        if (AppSettings.UseReportMerchantFields) {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        } else {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }
        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), period);
        table = entries.GetTable();
        reportData.Tables.Add(table);
    }

    /// <summary>
    /// The key chooses one of four queries; any other key loads no data table, but the header table
    /// is still added because AddHeaderTable runs in every case.
    /// </summary>
    private void PrepareReport(string reportKey) {
        ReadDateRange();
        reportData.Tables.Clear();


        if (reportKey == StringTable.ains(1115196416)) {
            LoadReportTable(BuildReportQuery1());
        } else if (reportKey == StringTable.ains(1115196456)) {
            LoadReportTable(BuildReportQuery2());
        } else if (reportKey == StringTable.ains(1115196624)) {
            LoadReportTable(BuildReportQuery3());
        } else if (reportKey == StringTable.ains(1115196667)) {
            LoadReportTable(BuildReportQuery4());
        }

        AddHeaderTable();
    }

    private void Form_Load(object sender, EventArgs e) {
        InitializeFilters();
    }

    /// <summary>
    /// Fills the "from" lookup through the binder's picker.
    /// </summary>
    private void objectFromButton_Click(object sender, EventArgs e) {
        controlBinder.BindLookupValue(objectFromLookUp);
        // After binding, the "to" end is set to the "from" value, so a pick made through the
        // button starts as a one-value range.
        objectToLookUp.EditValue = objectFromLookUp.EditValue;
    }

    /// <summary>
    /// Each change to the "from" value is copied to "to", so choosing a start object resets the end
    /// of the range to the same value.
    /// </summary>
    private void objectFromLookUp_EditValueChanged(object sender, EventArgs e) {
        objectToLookUp.EditValue = objectFromLookUp.EditValue;
    }

    private void objectToButton_Click(object sender, EventArgs e) {
        controlBinder.BindLookupValue(objectToLookUp);
    }

    private void sellerButton_Click(object sender, EventArgs e) {
        controlBinder.BindSecondLookupValue(sellerLookUp);
    }

    /// <summary>
    /// Cancelling in the report list closes the whole form.
    /// </summary>
    private void reportList_Cancelled(object sender, EventArgs e) {
        Close();
    }

    /// <summary>
    /// The three report-list handlers share the same steps: read the selected file path, rebuild
    /// reportData for the selected key, then pass both on. They differ only in the output: this one
    /// opens the report window, Opened prints, and Chosen shows a preview.
    /// </summary>
    private void reportList_Edited(object sender, EventArgs e) {
        string path = reportList.GetFullSelectedPath();
        PrepareReport(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(path, reportData);
    }

    private void reportList_Opened(object sender, EventArgs e) {
        string path = reportList.GetFullSelectedPath();
        PrepareReport(reportList.GetSelectedValue());
        ControlBinder.PrintReport(path, reportData);
    }

    private void reportList_Chosen(object sender, EventArgs e) {
        string path = reportList.GetFullSelectedPath();
        PrepareReport(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(path, reportData);
    }
    

    
    /// <summary>
    /// Disposes the designer component container when present, then lets the base form release its
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Visual Component Designer Generated Code
    
    
   
    
    /// <summary>
    /// The path, owner, folder and separator given to the report list here are replaced in
    /// InitializeFilters when the form loads. The four report-list events are wired here to the
    /// Chosen, Opened, Edited and Cancelled handlers.
    /// </summary>
    private void InitializeComponent() {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm18));
        this.filterGroup = new System.Windows.Forms.GroupBox();
        this.cashBankLabel = new DevExpress.XtraEditors.LabelControl();
        this.cashBankCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.reportByLabel = new DevExpress.XtraEditors.LabelControl();
        this.reportByCombo = new DevExpress.XtraEditors.ComboBoxEdit();
        this.totalsLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.totalsLabel = new DevExpress.XtraEditors.LabelControl();
        this.receiverLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.receiverLabel = new DevExpress.XtraEditors.LabelControl();
        this.sellerButton = new DevExpress.XtraEditors.SimpleButton();
        this.sellerLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.sellerLabel = new DevExpress.XtraEditors.LabelControl();
        this.objectToLabel = new DevExpress.XtraEditors.LabelControl();
        this.objectToButton = new DevExpress.XtraEditors.SimpleButton();
        this.objectToLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.objectFromButton = new DevExpress.XtraEditors.SimpleButton();
        this.objectFromLookUp = new DevExpress.XtraEditors.LookUpEdit();
        this.objectLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateToEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateFromEdit = new DevExpress.XtraEditors.DateEdit();
        this.dateFromLabel = new DevExpress.XtraEditors.LabelControl();
        this.dateToLabel = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection();
        this.reportList = new ImageListEditor();
        this.filterGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cashBankCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.reportByCombo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalsLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.receiverLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sellerLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objectToLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.objectFromLookUp.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // filterGroup
        this.filterGroup.Controls.Add(this.cashBankLabel);
        this.filterGroup.Controls.Add(this.cashBankCombo);
        this.filterGroup.Controls.Add(this.reportByLabel);
        this.filterGroup.Controls.Add(this.reportByCombo);
        this.filterGroup.Controls.Add(this.totalsLookUp);
        this.filterGroup.Controls.Add(this.totalsLabel);
        this.filterGroup.Controls.Add(this.receiverLookUp);
        this.filterGroup.Controls.Add(this.receiverLabel);
        this.filterGroup.Controls.Add(this.sellerButton);
        this.filterGroup.Controls.Add(this.sellerLookUp);
        this.filterGroup.Controls.Add(this.sellerLabel);
        this.filterGroup.Controls.Add(this.objectToLabel);
        this.filterGroup.Controls.Add(this.objectToButton);
        this.filterGroup.Controls.Add(this.objectToLookUp);
        this.filterGroup.Controls.Add(this.objectFromButton);
        this.filterGroup.Controls.Add(this.objectFromLookUp);
        this.filterGroup.Controls.Add(this.objectLabel);
        this.filterGroup.Controls.Add(this.dateToEdit);
        this.filterGroup.Controls.Add(this.dateFromEdit);
        this.filterGroup.Controls.Add(this.dateFromLabel);
        this.filterGroup.Controls.Add(this.dateToLabel);
        this.filterGroup.Location = new System.Drawing.Point(12, 13);
        this.filterGroup.Name = StringTable.ains(1115079426);
        this.filterGroup.Size = new System.Drawing.Size(435, 306);
        this.filterGroup.TabIndex = 0;
        this.filterGroup.TabStop = false;
        // cashBankLabel
        this.cashBankLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.cashBankLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.cashBankLabel.Location = new System.Drawing.Point(16, 185);
        this.cashBankLabel.Name = StringTable.ains(1114685228);
        this.cashBankLabel.Size = new System.Drawing.Size(62, 13);
        this.cashBankLabel.TabIndex = 29;
        this.cashBankLabel.Text = StringTable.ains(1114735704);
        this.cashBankLabel.Visible = false;
        // cashBankCombo
        this.cashBankCombo.Location = new System.Drawing.Point(81, 182);
        this.cashBankCombo.Name = StringTable.ains(1114735702);
        this.cashBankCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cashBankCombo.Size = new System.Drawing.Size(123, 20);
        this.cashBankCombo.TabIndex = 30;
        this.cashBankCombo.Visible = false;
        // reportByLabel
        this.reportByLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.reportByLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.reportByLabel.Location = new System.Drawing.Point(16, 159);
        this.reportByLabel.Name = StringTable.ains(1114686650);
        this.reportByLabel.Size = new System.Drawing.Size(62, 13);
        this.reportByLabel.TabIndex = 27;
        this.reportByLabel.Text = StringTable.ains(1114641871);
        this.reportByLabel.Visible = false;
        // reportByCombo
        this.reportByCombo.Location = new System.Drawing.Point(81, 156);
        this.reportByCombo.Name = StringTable.ains(1114700666);
        this.reportByCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.reportByCombo.Size = new System.Drawing.Size(123, 20);
        this.reportByCombo.TabIndex = 28;
        this.reportByCombo.Visible = false;
        // totalsLookUp
        this.totalsLookUp.EditValue = "";
        this.totalsLookUp.Location = new System.Drawing.Point(81, 130);
        this.totalsLookUp.Name = StringTable.ains(1114842823);
        this.totalsLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.totalsLookUp.Properties.NullText = "";
        this.totalsLookUp.Size = new System.Drawing.Size(123, 20);
        this.totalsLookUp.TabIndex = 16;
        // totalsLabel
        this.totalsLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.totalsLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.totalsLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.totalsLabel.Location = new System.Drawing.Point(8, 133);
        this.totalsLabel.Name = StringTable.ains(1114685097);
        this.totalsLabel.Size = new System.Drawing.Size(70, 13);
        this.totalsLabel.TabIndex = 15;
        this.totalsLabel.Text = StringTable.ains(1115089343);
        // receiverLookUp
        this.receiverLookUp.EditValue = "";
        this.receiverLookUp.Location = new System.Drawing.Point(81, 104);
        this.receiverLookUp.Name = StringTable.ains(1114842778);
        this.receiverLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.receiverLookUp.Properties.NullText = "";
        this.receiverLookUp.Size = new System.Drawing.Size(123, 20);
        this.receiverLookUp.TabIndex = 14;
        // receiverLabel
        this.receiverLabel.Appearance.Font = new System.Drawing.Font(StringTable.ains(1114677807), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.receiverLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.receiverLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.receiverLabel.Location = new System.Drawing.Point(8, 107);
        this.receiverLabel.Name = StringTable.ains(1114684504);
        this.receiverLabel.Size = new System.Drawing.Size(70, 13);
        this.receiverLabel.TabIndex = 13;
        this.receiverLabel.Text = StringTable.ains(1114842762);
        // sellerButton
        this.sellerButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092497))));
        this.sellerButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.sellerButton.Location = new System.Drawing.Point(207, 77);
        this.sellerButton.Name = StringTable.ains(1115092536);
        this.sellerButton.Size = new System.Drawing.Size(26, 23);
        this.sellerButton.TabIndex = 12;
        this.sellerButton.Click += new System.EventHandler(this.sellerButton_Click);
        // sellerLookUp
        this.sellerLookUp.Location = new System.Drawing.Point(81, 78);
        this.sellerLookUp.Name = StringTable.ains(1115113637);
        this.sellerLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.sellerLookUp.Properties.NullText = "";
        this.sellerLookUp.Size = new System.Drawing.Size(123, 20);
        this.sellerLookUp.TabIndex = 11;
        // sellerLabel
        this.sellerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.sellerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.sellerLabel.Location = new System.Drawing.Point(8, 82);
        this.sellerLabel.Name = StringTable.ains(1114676699);
        this.sellerLabel.Size = new System.Drawing.Size(70, 13);
        this.sellerLabel.TabIndex = 10;
        this.sellerLabel.Text = StringTable.ains(1114842844);
        // objectToLabel
        this.objectToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.objectToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.objectToLabel.Location = new System.Drawing.Point(235, 55);
        this.objectToLabel.Name = StringTable.ains(1114685154);
        this.objectToLabel.Size = new System.Drawing.Size(34, 13);
        this.objectToLabel.TabIndex = 7;
        this.objectToLabel.Text = StringTable.ains(1114686796);
        // objectToButton
        this.objectToButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092681))));
        this.objectToButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.objectToButton.Location = new System.Drawing.Point(401, 51);
        this.objectToButton.Name = StringTable.ains(1115092734);
        this.objectToButton.Size = new System.Drawing.Size(26, 23);
        this.objectToButton.TabIndex = 9;
        this.objectToButton.Click += new System.EventHandler(this.objectToButton_Click);
        // objectToLookUp
        this.objectToLookUp.Location = new System.Drawing.Point(272, 52);
        this.objectToLookUp.Name = StringTable.ains(1115092717);
        this.objectToLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.objectToLookUp.Properties.NullText = "";
        this.objectToLookUp.Size = new System.Drawing.Size(123, 20);
        this.objectToLookUp.TabIndex = 8;
        // objectFromButton
        this.objectFromButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ains(1115092634))));
        this.objectFromButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.objectFromButton.Location = new System.Drawing.Point(207, 51);
        this.objectFromButton.Name = StringTable.ains(1115092623);
        this.objectFromButton.Size = new System.Drawing.Size(26, 23);
        this.objectFromButton.TabIndex = 6;
        this.objectFromButton.Click += new System.EventHandler(this.objectFromButton_Click);
        // objectFromLookUp
        this.objectFromLookUp.Location = new System.Drawing.Point(81, 52);
        this.objectFromLookUp.Name = StringTable.ains(1115092670);
        this.objectFromLookUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.objectFromLookUp.Properties.NullText = "";
        this.objectFromLookUp.Size = new System.Drawing.Size(123, 20);
        this.objectFromLookUp.TabIndex = 5;
        this.objectFromLookUp.EditValueChanged += new System.EventHandler(this.objectFromLookUp_EditValueChanged);
        // objectLabel
        this.objectLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.objectLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.objectLabel.Location = new System.Drawing.Point(8, 56);
        this.objectLabel.Name = StringTable.ains(1114676483);
        this.objectLabel.Size = new System.Drawing.Size(70, 13);
        this.objectLabel.TabIndex = 4;
        this.objectLabel.Text = StringTable.ains(1114699707);
        // dateToEdit
        this.dateToEdit.EditValue = null;
        this.dateToEdit.Location = new System.Drawing.Point(272, 26);
        this.dateToEdit.Name = StringTable.ains(1114686818);
        this.dateToEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateToEdit.Properties.ValidateOnEnterKey = true;
        this.dateToEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateToEdit.Size = new System.Drawing.Size(123, 20);
        this.dateToEdit.TabIndex = 3;
        // dateFromEdit
        this.dateFromEdit.EditValue = null;
        this.dateFromEdit.Location = new System.Drawing.Point(81, 26);
        this.dateFromEdit.Name = StringTable.ains(1114686740);
        this.dateFromEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dateFromEdit.Properties.ValidateOnEnterKey = true;
        this.dateFromEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dateFromEdit.Size = new System.Drawing.Size(123, 20);
        this.dateFromEdit.TabIndex = 1;
        // dateFromLabel
        this.dateFromLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.dateFromLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.dateFromLabel.Location = new System.Drawing.Point(8, 29);
        this.dateFromLabel.Name = StringTable.ains(1114685316);
        this.dateFromLabel.Size = new System.Drawing.Size(70, 13);
        this.dateFromLabel.TabIndex = 0;
        this.dateFromLabel.Text = StringTable.ains(1114686639);
        // dateToLabel
        this.dateToLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.dateToLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        this.dateToLabel.Location = new System.Drawing.Point(235, 29);
        this.dateToLabel.Name = StringTable.ains(1114685431);
        this.dateToLabel.Size = new System.Drawing.Size(34, 13);
        this.dateToLabel.TabIndex = 2;
        this.dateToLabel.Text = StringTable.ains(1114686796);
        // imageCollection
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(StringTable.ains(1114677190))));
        this.imageCollection.Images.SetKeyName(0, StringTable.ains(1115107289));
        // reportList
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath(string.Empty);
        this.reportList.SetOwner(string.Empty);
        this.reportList.Location = new System.Drawing.Point(453, 20);
        this.reportList.Name = StringTable.ains(1115092792);
        this.reportList.SetSeparator(StringTable.ains(1114677127));
        this.reportList.Size = new System.Drawing.Size(327, 299);
        this.reportList.SetSelectedFolder(string.Empty);
        this.reportList.SetKind(StringTable.ains(1114673178));
        this.reportList.TabIndex = 128;
        this.reportList.AddChosenHandler(new System.EventHandler(this.reportList_Chosen));
        this.reportList.AddOpenedHandler(new System.EventHandler(this.reportList_Opened));
        this.reportList.AddEditedHandler(new System.EventHandler(this.reportList_Edited));
        this.reportList.AddCancelledHandler(new System.EventHandler(this.reportList_Cancelled));
        // ReportForm18
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 340);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.filterGroup);
        this.Name = StringTable.ains(1115196646);
        this.Text = StringTable.ains(1115196606);
        this.Load += new System.EventHandler(this.Form_Load);
        this.filterGroup.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cashBankCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.reportByCombo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.totalsLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.receiverLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sellerLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objectToLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.objectFromLookUp.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateToEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateFromEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
