/*
 * Lets the user pick a date range and an optional partner, then builds a report data set and opens
 * the report chosen in the selector. On form load the filters default to the current month, and
 * the selector is set up and locked according to settings and license mode. Each selector action
 * runs PrepareReportData with the selected value. PrepareReportData reads the date editors, clears
 * the shared data set, and loads one query table plus a properties table. The filled data set then
 * goes to preview, print or the report window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MRG.Controls.UI;
using System.Data.SQLite;
using DevExpress.XtraTreeList.Columns;

public sealed class DateRangeReportForm3 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private PermissionChecker permissionChecker;
    private ControlBinder controlBinder;

    /// <summary>
    /// Shared by every report action. PrepareReportData clears its tables first, so each run starts
    /// from an empty set instead of piling up tables from earlier runs.
    /// </summary>
    private DataSet reportDataSet = new DataSet("dsrptInvATR");
    private UserSettings userSettings = new UserSettings();
    /// <summary>
    /// Set to defaults by InitializeFilters and overwritten from the editors by ReadDateRange. The
    /// query parameters and the DateString property read these fields, not the editors.
    /// </summary>
    private System.DateTime startDate;
    private System.DateTime endDate; 
    /// <summary>
    /// Filled from the string table in the constructor and passed to the selector as its owner in
    /// InitializeFilters.
    /// </summary>
    private string reportOwner = string.Empty;
    private PriceCalculator3 priceCalculator;

    public DateRangeReportForm3()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Connection);
        dataService = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        controlBinder = new ControlBinder();
        reportOwner = StringTable.ains(1115102994);
        userSettings.Read();
    }

    void InitializeFilters()
    {
        // The range covers the whole current month. Both values start at the 1st at midnight. Then
        // the end moves ahead one month and back one millisecond. For a 30-day month, the end
        // becomes the 30th at 23:59:59.999, so the last day counts even with its time part.
        startDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);

        startDateEdit.EditValue = startDate;
        endDateEdit.EditValue = endDate;


        dataService.FillWithBlank(partnerComboBox, true);

        string _rptFile = AppSettings.GetReportDatabasePath();
        string _xmlDir = Application.StartupPath + "\\prj\\<1010101>\\"; 

        reportSelector.SetDatabasePath(_rptFile);
        reportSelector.SetOwner(reportOwner);

        // The selector's folder, owner and separator are set here, which replaces the empty
        // defaults from InitializeComponent, and only then does ReloadItems run.
        reportSelector.SetSelectedFolder(_xmlDir);

        reportSelector.SetEditEnabled(true);
        reportSelector.SetActionsEnabled(true);

        reportSelector.SetSeparator(AppSettings.ReportFileSuffix);
        reportSelector.ReloadItems();

        // Editing and actions are switched on first, then turned off if either the setting forbids
        // list edits or the license mode is anjh. Either check alone is enough to lock them.
        if (AppSettings.AllowReportListEdit == false)
        {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.anjh)
        {
            reportSelector.SetEditEnabled(false);
            reportSelector.SetActionsEnabled(false);
        }

        reportSelector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportSelector.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportSelector.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // This runs after the size limits are applied, so the group box takes the selector's
        // clamped height plus 8 pixels.
        filterGroupBox.Height = reportSelector.Height + 8;
    }

    /// <summary>
    /// Called at the start of every report action, so edits made after the form loaded replace the
    /// month defaults.
    /// </summary>
    private void ReadDateRange()
    {
        startDate = startDateEdit.DateTime;
        endDate = endDateEdit.DateTime;
    }

    string BuildPartnerFilter(string atField)
    {
        string _retVal = string.Empty;

        if (!partnerComboBox.Text.Trim().Equals(string.Empty))
        {
            _retVal = _retVal + "and " + atField + "=@PartnerId";
        }

        return _retVal;
    }

    /// <summary>
    /// Joins string-table fragments into one SQL text. The value expression is the Cost code, then
    /// "*", then the price code. The partner condition is placed four times, so all four parts get
    /// the same filter.
    /// </summary>
    string BuildSalesQuery()
    {
        string _cost = DocumentTypes.GetCode("Cost");
        string _price = DocumentTypes.GetCode("price");
        string _value = _cost + "*" + _price;

        return StringTable.ains(1115103193) + _value + StringTable.ains(1115088555) + BuildPartnerFilter("v.PartnerId")
            + StringTable.ains(1115102458) + _value + StringTable.ains(1115088555) + BuildPartnerFilter("v.PartnerId")
            + StringTable.ains(1115102704) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115088555) + BuildPartnerFilter(StringTable.ains(1115153126))
            + StringTable.ains(1115101921) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115088555) + BuildPartnerFilter(StringTable.ains(1115153126))
            + StringTable.ains(1115102110);
    }

    /// <summary>
    /// Built the same way as BuildSalesQuery. Only the first and last fragments differ.
    /// </summary>
    string BuildSalesQueryAlt()
    {
        string _cost = DocumentTypes.GetCode("Cost");
        string _price = DocumentTypes.GetCode("price");
        string _value = _cost + "*" + _price;

        return StringTable.ains(1115101197) + _value + StringTable.ains(1115088555) + BuildPartnerFilter("v.PartnerId")
            + StringTable.ains(1115102458) + _value + StringTable.ains(1115088555) + BuildPartnerFilter("v.PartnerId")
            + StringTable.ains(1115102704) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115088555) + BuildPartnerFilter(StringTable.ains(1115153126))
            + StringTable.ains(1115101921) + DocumentTypes.GetCode(StringTable.ains(1114870323)) + StringTable.ains(1115088555) + BuildPartnerFilter(StringTable.ains(1115153126))
            + StringTable.ains(1115101482);
    }

    private void LoadQueryTable(string atQuery)
    {
        DataTable _table;

        string _sql = string.Empty;

        _sql = atQuery;
        queryRunner.SetSql(_sql);
        queryRunner.AddParameter("@StartDate", startDate);
        queryRunner.AddParameter("@EndDate", endDate);
        // All three parameters are added every time, even when BuildPartnerFilter left @PartnerId
        // out of the SQL.
        queryRunner.AddParameter("@PartnerId", partnerComboBox.EditValue);
        _table = null;

        // A positive return value from Query skips adding the table, so the data set then holds
        // only the properties table.
        if (queryRunner.Query("dstBalanceStock", ref _table, true) > 0) return;
        reportDataSet.Tables.Add(_table);
    }

    private void LoadReportProperties()
    {
        DataTable _tableProp = null;
        EntryTable _propSource = new EntryTable();

       // Joins labels and dates with no space after each label: "StartDate" plus dd.MM.yyyy, a
       // space, then "EndDate" plus dd.MM.yyyy.
       string _dateString = "StartDate" + startDate.ToString("dd.MM.yyyy") + " EndDate" + endDate.ToString("dd.MM.yyyy");

        if (AppSettings.UseReportStoreName)
        {
            _propSource.UpdateField("CompanyName", AppSettings.ReportStoreName);
        }
        else
        {
            _propSource.UpdateField("CompanyName", AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // In the merchant branch, CompanyFax gets the operator name. The extra string-table field
        // is set only in the other branch.
        if (AppSettings.UseReportMerchantFields)
        {
            _propSource.UpdateField("CompanyAddress", AppSettings.ReportMerchantName);
            _propSource.UpdateField("CompanyPhone", AppSettings.ReportMerchantCode);
            _propSource.UpdateField("CompanyFax", AppSettings.ReportOperatorName);
        }
        else
        {
            _propSource.UpdateField("CompanyAddress", AppSettingsCache.GetValue2("Address"));
            _propSource.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            _propSource.UpdateField("CompanyPhone", AppSettingsCache.GetValue2("Phone"));
            _propSource.UpdateField("CompanyFax", AppSettingsCache.GetValue2("Fax"));
        }

        _propSource.UpdateField("PartnerName", AppSettingsCache.GetValue2("Partners"));
        _propSource.UpdateField("ProductName", AppSettingsCache.GetValue2("Stock"));
        _propSource.UpdateField("DateString", _dateString);

        _tableProp = _propSource.GetTable();

        reportDataSet.Tables.Add(_tableProp);
    }

    private void PrepareReportData(string atTransactionType)
    {
        ReadDateRange();
        // The date range must be read before the query is built, because LoadQueryTable binds
        // startDate and endDate as parameters.
        reportDataSet.Tables.Clear();

        // Any selected value other than these two loads no query table, but the properties table
        // is still added.
        if (atTransactionType == "rptSalesATR_tableadapter")
        {
            LoadQueryTable(BuildSalesQuery());
        }
        else if (atTransactionType == "rptSalesATR_tableadapter_")
        {
            LoadQueryTable(BuildSalesQueryAlt());
        }

        LoadReportProperties();
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        InitializeFilters();
    }

    private void OnReportCancelled(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Runs the same data preparation as the other two actions, then passes the selected full path
    /// and data set to ShowReportWindow.
    /// </summary>
    private void OnReportEdited(object sender, EventArgs e)
    {
        string _xmlDir = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowReportWindow(_xmlDir, reportDataSet);
    }

    /// <summary>
    /// Sends the freshly prepared data set to PrintReport.
    /// </summary>
    private void OnReportOpened(object sender, EventArgs e)
    {
        string _xmlDir = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());

        ControlBinder.PrintReport(_xmlDir, reportDataSet);
    }

    /// <summary>
    /// Sends the freshly prepared data set to ShowPreviewWindow.
    /// </summary>
    private void OnReportChosen(object sender, EventArgs e)
    {
        string _xmlDir = reportSelector.GetFullSelectedPath();
        PrepareReportData(reportSelector.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(_xmlDir, reportDataSet);
    }

    private void OnReportSelectorLoad(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool atDisposing)
    {
        if (atDisposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(atDisposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager allResources = new System.ComponentModel.ComponentResourceManager(typeof(DateRangeReportForm3));
        this.filterGroupBox = new System.Windows.Forms.GroupBox();
        this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
        this.startDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.endDateLabel = new DevExpress.XtraEditors.LabelControl();
        this.reportSelector = new ImageListEditor();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.partnerLabel = new DevExpress.XtraEditors.LabelControl();
        this.partnerComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
        this.filterGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.partnerComboBox.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.filterGroupBox.Controls.Add(this.partnerLabel);
        this.filterGroupBox.Controls.Add(this.partnerComboBox);
        this.filterGroupBox.Controls.Add(this.endDateEdit);
        this.filterGroupBox.Controls.Add(this.startDateEdit);
        this.filterGroupBox.Controls.Add(this.startDateLabel);
        this.filterGroupBox.Controls.Add(this.endDateLabel);
        this.filterGroupBox.Location = new System.Drawing.Point(12, 13);
        this.filterGroupBox.Name = "groupBox1";
        this.filterGroupBox.Size = new System.Drawing.Size(435, 312);
        this.filterGroupBox.TabIndex = 74;
        this.filterGroupBox.TabStop = false;
        // 
        // gmbLaporanBalanceStok_foot_DATE_EDIT2
        // 
        this.endDateEdit.EditValue = null;
        this.endDateEdit.Location = new System.Drawing.Point(271, 24);
        this.endDateEdit.Name = "gmbLaporanBalanceStok_foot_DATE_EDIT2";
        this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.endDateEdit.Properties.ValidateOnEnterKey = true;
        this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
        this.endDateEdit.Size = new System.Drawing.Size(123, 20);
        this.endDateEdit.TabIndex = 71;
        // 
        // gmbLaporanBalanceStok_foot_DATE_EDIT1
        // 
        this.startDateEdit.EditValue = null;
        this.startDateEdit.Location = new System.Drawing.Point(80, 24);
        this.startDateEdit.Name = "gmbLaporanBalanceStok_foot_DATE_EDIT1";
        this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.startDateEdit.Properties.ValidateOnEnterKey = true;
        this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
        this.startDateEdit.Size = new System.Drawing.Size(123, 20);
        this.startDateEdit.TabIndex = 70;
        // 
        // gmbLaporanBalanceStok_foot_LABEL_3
        // 
        this.startDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.startDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.startDateLabel.Location = new System.Drawing.Point(7, 27);
        this.startDateLabel.Name = "gmbLaporanBalanceStok_foot_LABEL_3";
        this.startDateLabel.Size = new System.Drawing.Size(70, 13);
        this.startDateLabel.TabIndex = 72;
        this.startDateLabel.Text = "Start date :";
        // 
        // gmbLaporanBalanceStok_foot_LABEL_4
        // 
        this.endDateLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.endDateLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.endDateLabel.Location = new System.Drawing.Point(218, 27);
        this.endDateLabel.Name = "gmbLaporanBalanceStok_foot_LABEL_4";
        this.endDateLabel.Size = new System.Drawing.Size(34, 13);
        this.endDateLabel.TabIndex = 73;
        this.endDateLabel.Text = "End :";
        // 
        // crfLaporance
        // 
        this.reportSelector.SetEditEnabled(true);
        this.reportSelector.SetActionsEnabled(true);
        this.reportSelector.SetDatabasePath(string.Empty);
        this.reportSelector.SetOwner(string.Empty);
        this.reportSelector.Location = new System.Drawing.Point(453, 21);
        this.reportSelector.Name = "crfLaporance";
        this.reportSelector.SetSeparator(StringTable.ains(1114677127));
        this.reportSelector.Size = new System.Drawing.Size(327, 304);
        this.reportSelector.SetSelectedFolder(string.Empty);
        this.reportSelector.SetKind(StringTable.ains(1114673178));
        this.reportSelector.TabIndex = 130;
        this.reportSelector.AddChosenHandler(new System.EventHandler(this.OnReportChosen));
        this.reportSelector.AddOpenedHandler(new System.EventHandler(this.OnReportOpened));
        this.reportSelector.AddEditedHandler(new System.EventHandler(this.OnReportEdited));
        this.reportSelector.AddCancelledHandler(new System.EventHandler(this.OnReportCancelled));
        this.reportSelector.Load += new System.EventHandler(this.OnReportSelectorLoad);
        //
        // imageCollection1
        //
        this.imageCollection.ImageSize = new Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(allResources.GetObject("fvmImageCollection.ImageStream")));
        this.imageCollection.Images.SetKeyName(0, "a.png");
        // 
        // LABEL_1
        // 
        this.partnerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.partnerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.partnerLabel.Location = new System.Drawing.Point(7, 53);
        this.partnerLabel.Name = "gmbLaporanBalanceStok_foot_LABEL_1";
        this.partnerLabel.Size = new System.Drawing.Size(70, 13);
        this.partnerLabel.TabIndex = 74;
        this.partnerLabel.Text = "Partner :";
        // 
        // gmbLaporanBalanceStok_foot_COMBO_1
        // 
        this.partnerComboBox.Location = new System.Drawing.Point(80, 50);
        this.partnerComboBox.Name = "gmbLaporanBalanceStok_foot_COMBO_1";
        this.partnerComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.partnerComboBox.Size = new System.Drawing.Size(123, 20);
        this.partnerComboBox.TabIndex = 75;
        // 
        // DateRangeReportForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportSelector);
        this.Controls.Add(this.filterGroupBox);
        this.Name = "crfLaporanRekapCabang";
        this.Text = "Rekapitulasi";
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.filterGroupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.partnerComboBox.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    private System.ComponentModel.IContainer components;
    private GroupBox filterGroupBox;
    private DateEdit endDateEdit;
    private DateEdit startDateEdit;
    private LabelControl startDateLabel;
    private LabelControl endDateLabel;
    private DevExpress.Utils.ImageCollection imageCollection;
    /// <summary>
    /// Its four action handlers are wired in InitializeComponent. Its path, owner and separator
    /// stay empty until InitializeFilters runs on form load.
    /// </summary>
    private ImageListEditor reportSelector;
    private LabelControl partnerLabel;
    private ComboBoxEdit partnerComboBox; 

    #endregion
}
