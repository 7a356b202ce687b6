/*
 * Collects a date range and a location for a sales report, then loads the data and hands it to a
 * report window. The constructor's argument picks the report type, which sets the caption and the
 * column prefixes used in the queries. On load, defaults for the current month fill the date
 * editors and the report picker is configured. Each picker event re-reads the dates, clears the
 * shared DataSet, runs the query matching the picked report's value if there is one, adds a header
 * table, and passes the set to a show, print or preview call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed class ReportFilterForm7 : XtraForm
{
    /// <summary>
    /// Runs the data query. Its query text and parameters are set again on each LoadReportData
    /// call.
    /// </summary>
    QueryRunner queryRunner;
    AppDataService dataService;
    PermissionChecker permissionChecker;
    ControlBinder controlBinder;

    /// <summary>
    /// startDate and endDate bound the query. periodStart and periodEnd are passed as the startyear
    /// and endyear parameters.
    /// </summary>
    private DateTime startDate;
    private DateTime endDate;
    private DateTime periodStart;
    private DateTime periodEnd;
    private PriceCalculator3 priceCalculator;
    private IContainer components;
    private GroupBox grpFilter;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DateEdit deStart;
    private LabelControl lblStart;
    private LabelControl lblEnd;
    private DateEdit deEnd;
    private ImageListEditor rptPreview1;
    private LabelControl lblLokasi;
    private ComboBoxEdit gLokasi;
    /// <summary>
    /// Filled by LoadReportData and LoadHeaderData, then handed whole to the ControlBinder calls.
    /// It is cleared before each run.
    /// </summary>
    private DataSet reportData = new DataSet("dsRpt");
    UserSettings userSettings = new UserSettings();
    /// <summary>
    /// Picks the key column in BuildStaffQuery and is passed to the picker as its owner.
    /// </summary>
    private string reportKind = string.Empty;
    /// <summary>
    /// Holds the constructor argument and drives the caption and GetFilterPrefix. It stays fixed
    /// for the form's lifetime, whatever report is picked later.
    /// </summary>
    private string reportType = string.Empty;

    public ReportFilterForm7(string visible)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Connection);
        dataService = new AppDataService(ConfigValues.Connection);
        permissionChecker = new PermissionChecker();
        priceCalculator = new PriceCalculator3(ConfigValues.Connection);
        controlBinder = new ControlBinder();
        reportKind = "_IGD";
        reportType = visible;
        userSettings.ShortcutsWithCtrlUp();
        // Runs after InitializeComponent so its Text and Name replace the ones the designer code
        // sets. A type matching neither branch keeps the designer values and the _IGD kind.
        fLoadStructureComponent();
    }

    private void fLoadStructureComponent()
    {
        if (reportType.Equals("RPT_SALES_STAFF"))
        {
            reportKind = "_IGD";
            this.Text = "Sales Item Staff ";
            this.Name = "aStaffReport";
        }
        else if (reportType.Equals("RPT_SALES_ITEM"))
        {
            reportKind = "_TRU";
            this.Text = "Sales Item Group ";
            this.Name = "aItemReport";
        }
    }

    private void LoadDefaults()
    {
        // If today falls in a 31-day month, startDate is day 1 at midnight and endDate is day 31
        // at 23:59:59.999, one millisecond before the next month starts.
        startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);
        periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        // periodEnd is the last second of the day before startDate.
        periodEnd = new DateTime(startDate.AddDays(-1).Year, startDate.AddDays(-1).Month, startDate.AddDays(-1).Day, 23, 59, 59);
        deStart.EditValue = startDate;
        deEnd.EditValue = endDate;

        dataService.FillAndSetEnabled(gLokasi, true);
        // Appended after the fill, so "[SEMUA]" comes last in the list. Choosing it drops the Itm.
        // part from the column prefixes.
        gLokasi.Properties.Items.Add("[SEMUA]");

        string databasePath = AppSettings.GetDatabasePath();
        string folder = System.Windows.Forms.Application.StartupPath + StringTable.Get(1114684606);
        rptPreview1.SetDatabasePath(databasePath);
        rptPreview1.SetOwner(reportKind);
        rptPreview1.SetSelectedFolder(folder);
        // Editing and actions are switched on here. The checks below can switch them off again
        // after ReloadItems has run.
        rptPreview1.SetEditEnabled(true);
        rptPreview1.SetActionsEnabled(true);
        rptPreview1.SetSeparator(AppSettings.PathSeparator);
        rptPreview1.ReloadItems();
        if (!AppSettings.AllowImageEditing)
        {
            rptPreview1.SetEditEnabled(false);
            rptPreview1.SetActionsEnabled(false);
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.KCP)
        {
            rptPreview1.SetEditEnabled(false);
            rptPreview1.SetActionsEnabled(false);
        }
        rptPreview1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        rptPreview1.MaximumSize = new System.Drawing.Size(AppSettings.EditorMaxWidth, AppSettings.EditorMaxHeight);
        rptPreview1.MinimumSize = new System.Drawing.Size(AppSettings.EditorMinWidth, AppSettings.EditorMinHeight);
        // Keeps the filter box 8 pixels taller than the picker once the picker's size limits
        // apply.
        grpFilter.Height = rptPreview1.Height + 8;
    }

    /// <summary>
    /// Returns an empty string for any value other than SALES or RETUR.
    /// </summary>
    private string GetTransPrefix(string transType)
    {
        string prefix = string.Empty;

        if (transType.Equals("SALES"))
            prefix += "Sal.";
        else if (transType.Equals("RETUR"))
            prefix += "Ret.";
        return prefix;
    }

    /// <summary>
    /// Builds the prefix from the location text and reportType. For example, a chosen location with
    /// RPT_SALES_STAFF gives "Itm.IGD.", while "[SEMUA]" with RPT_SALES_ITEM gives "TRU.".
    /// </summary>
    private string GetFilterPrefix()
    {
        string prefix = string.Empty;
        if (!gLokasi.Text.Equals("[SEMUA]"))
            prefix += "Itm.";
        if (reportType.Equals("RPT_SALES_STAFF"))
            prefix += "IGD.";
        else if (reportType.Equals("RPT_SALES_ITEM"))
            prefix += "TRU.";
        return prefix;
    }

    /// <summary>
    /// Builds four columns by alternating the Sal. and Ret. prefixes. With the prefix "Itm.IGD.",
    /// the first column is VW_SALES.Sal.Itm.IGD.Sales1.
    /// </summary>
    private string BuildItemQuery()
    {
        return
            "SELECT VW_SALES." +
            GetTransPrefix("SALES") + GetFilterPrefix() +
            "Sales1 , VW_SALES." +
            GetTransPrefix("RETUR") + GetFilterPrefix() +
            "Sales2 , VW_SALES." +
            GetTransPrefix("SALES") + GetFilterPrefix() +
            "Sales3 , VW_SALES." +
            GetTransPrefix("RETUR") + GetFilterPrefix() +
            "Sales4 " +
            "FROM VW_SALES ";
    }

    private string BuildStaffQuery()
    {
        string keyColumn = string.Empty;

        // If reportKind is neither value, keyColumn stays empty when it is passed to
        // GetColumnName.
        if (reportKind.Equals("_IGD"))
        {
            keyColumn = " IGD.Code ";
        }
        else if (reportKind.Equals("_TRU"))
        {
            keyColumn = " TRU.Code ";
        }

        return
            StringTable.Get(1115094347) +
            GetFilterPrefix() +
            StringTable.Get(1115093640) +
            DocumentTypes.GetColumnName(keyColumn) +
            StringTable.Get(1115093678);
    }

    /// <summary>
    /// Binds all five parameters on every call, whichever query is used. IDPos takes the combo's
    /// EditValue as it stands.
    /// </summary>
    private void LoadReportData(string query)
    {
        DataTable result;
        string commandText = string.Empty;
        commandText = query;
        queryRunner.SetQuery(commandText);
        queryRunner.AddParameter("startdate", startDate);
        queryRunner.AddParameter("enddate", endDate);
        queryRunner.AddParameter("startyear", periodStart);
        queryRunner.AddParameter("endyear", periodEnd);
        queryRunner.AddParameter("IDPos", gLokasi.EditValue);
        result = null;

        // A positive return from Execute ends the method without adding a table. Only any other
        // return adds result to reportData.
        if (queryRunner.Execute("sleectclientdetail", ref result, true) > 0)
        {
            return;
        }
        reportData.Tables.Add(result);
    }

    private void LoadHeaderData()
    {
        DataTable headerTable = null;
        EntryTable entries = new EntryTable();
        string period = StringTable.Get(1114687390) + startDate.ToString(StringTable.Get(1114852590)) + StringTable.Get(1114680792) + endDate.ToString(StringTable.Get(1114852590));
        // The address branch fills three fields when custom values are set, and four fields read
        // from the settings cache otherwise.
        if (AppSettings.UseCustomCompanyName)
        {
            entries.UpdateField(StringTable.Get(1114687375), AppSettings.CustomCompanyName);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687375), AppSettingsCache.GetValue2(StringTable.Get(1114687412)));
        }
        if (AppSettings.UseCustomAddress)
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettings.AddressLine1);
            entries.UpdateField(StringTable.Get(1114686545), AppSettings.AddressLine2);
            entries.UpdateField(StringTable.Get(1114686543), AppSettings.AddressLine3);
        }
        else
        {
            entries.UpdateField(StringTable.Get(1114687395), AppSettingsCache.GetValue2(StringTable.Get(1114686585)));
            entries.UpdateField(StringTable.Get(1114686571), AppSettingsCache.GetValue2(StringTable.Get(1114686489)));
            entries.UpdateField(StringTable.Get(1114686545), AppSettingsCache.GetValue2(StringTable.Get(1114686475)));
            entries.UpdateField(StringTable.Get(1114686543), AppSettingsCache.GetValue2(StringTable.Get(1114686522)));
        }
        entries.UpdateField(StringTable.Get(1114686504), AppSettingsCache.GetValue2(StringTable.Get(1114686499)));
        entries.UpdateField(StringTable.Get(1114686674), AppSettingsCache.GetValue2(StringTable.Get(1114686668)));
        // The period text uses startDate and endDate with the same format string. It reflects the
        // dates re-read in fShowTemporarilyCommand.
        entries.UpdateField(StringTable.Get(1114686718), period);
        headerTable = entries.GetTable();
        reportData.Tables.Add(headerTable);
    }

    private void fShowTemporarilyCommand(string reportName)
    {
        // An editor whose DateTime is MinValue keeps the previous startDate. endDate has no such
        // fallback.
        startDate = deStart.DateTime == DateTime.MinValue ? startDate : deStart.DateTime;
        endDate = deEnd.DateTime;
        periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
        periodEnd = new DateTime(startDate.AddDays(-1).Year, startDate.AddDays(-1).Month, startDate.AddDays(-1).Day, 23, 59, 59);

        // Clearing first means each run starts from an empty set instead of keeping tables from
        // earlier runs.
        reportData.Tables.Clear();

        // Two report names share each query builder. Any other name adds no data table, but the
        // header table is still added.
        if (reportName == "RPT_SALES_ITEM")
        {
            LoadReportData(BuildItemQuery());
        }
        else if (reportName == "RPT_TOP_ITEM")
        {
            LoadReportData(BuildItemQuery());
        }
        else if (reportName == "RPT_SALES_STAFF")
        {
            LoadReportData(BuildStaffQuery());
        }
        else if (reportName == "RPT_TOP_STAFF")
        {
            LoadReportData(BuildStaffQuery());
        }
        LoadHeaderData();
    }

    private void ReportFilterForm7_Load(object sender, EventArgs e)
    {
        LoadDefaults();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void btnPreview_Click(object sender, EventArgs e)
    {
        // The path is read before the data is rebuilt, so the report file and its data come from
        // the same pick.
        string reportPath = rptPreview1.GetFullSelectedPath();
        fShowTemporarilyCommand(rptPreview1.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    private void fRefreshDataset_Click(object sender, EventArgs e)
    {
        string reportPath = rptPreview1.GetFullSelectedPath();
        fShowTemporarilyCommand(rptPreview1.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportData);
    }

    private void fExportReport_Click(object sender, EventArgs e)
    {
        string reportPath = rptPreview1.GetFullSelectedPath();
        fShowTemporarilyCommand(rptPreview1.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The picker's chosen, opened, edited and cancelled events are wired to the export, refresh,
    /// preview and cancel handlers. They in turn call the preview, print, report window and close
    /// paths.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilterForm7));
        grpFilter = new System.Windows.Forms.GroupBox();
        lblLokasi = new DevExpress.XtraEditors.LabelControl();
        gLokasi = new DevExpress.XtraEditors.ComboBoxEdit();
        deEnd = new DevExpress.XtraEditors.DateEdit();
        deStart = new DevExpress.XtraEditors.DateEdit();
        lblStart = new DevExpress.XtraEditors.LabelControl();
        lblEnd = new DevExpress.XtraEditors.LabelControl();
        imageCollection1 = new DevExpress.Utils.ImageCollection(components);
        rptPreview1 = new ImageListEditor();
        grpFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gLokasi.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)deEnd.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)deEnd.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)deStart.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)deStart.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
        SuspendLayout();
        // 
        // grpFilter
        // 
        grpFilter.Controls.Add(lblLokasi);
        grpFilter.Controls.Add(gLokasi);
        grpFilter.Controls.Add(deEnd);
        grpFilter.Controls.Add(deStart);
        grpFilter.Controls.Add(lblStart);
        grpFilter.Controls.Add(lblEnd);
        grpFilter.Location = new System.Drawing.Point(12, 13);
        grpFilter.Name = StringTable.Get(1115079426);
        grpFilter.Size = new System.Drawing.Size(435, 313);
        grpFilter.TabIndex = 0;
        grpFilter.TabStop = false;
        // 
        // lblLokasi
        // 
        lblLokasi.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblLokasi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblLokasi.Location = new System.Drawing.Point(6, 58);
        lblLokasi.Name = StringTable.Get(1114686650);
        lblLokasi.Size = new System.Drawing.Size(80, 13);
        lblLokasi.TabIndex = 93;
        lblLokasi.Text = StringTable.Get(1115093945);
        // 
        // gLokasi
        // 
        gLokasi.Location = new System.Drawing.Point(92, 55);
        gLokasi.Name = StringTable.Get(1114642689);
        gLokasi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        gLokasi.Size = new System.Drawing.Size(123, 20);
        gLokasi.TabIndex = 92;
        // 
        // deEnd
        // 
        deEnd.EditValue = null;
        deEnd.Location = new System.Drawing.Point(283, 26);
        deEnd.Name = StringTable.Get(1114686818);
        deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        deEnd.Properties.ValidateOnEnterKey = true;
        deEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        deEnd.Size = new System.Drawing.Size(123, 20);
        deEnd.TabIndex = 91;
        // 
        // deStart
        // 
        deStart.EditValue = null;
        deStart.Location = new System.Drawing.Point(92, 26);
        deStart.Name = StringTable.Get(1114686740);
        deStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        deStart.Properties.ValidateOnEnterKey = true;
        deStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        deStart.Size = new System.Drawing.Size(123, 20);
        deStart.TabIndex = 0;
        // 
        // lblStart
        // 
        lblStart.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        lblStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblStart.Location = new System.Drawing.Point(19, 29);
        lblStart.Name = StringTable.Get(1114685316);
        lblStart.Size = new System.Drawing.Size(70, 13);
        lblStart.TabIndex = 88;
        lblStart.Text = StringTable.Get(1114686639);
        // 
        // lblEnd
        // 
        lblEnd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        lblEnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        lblEnd.Location = new System.Drawing.Point(234, 29);
        lblEnd.Name = StringTable.Get(1114685431);
        lblEnd.Size = new System.Drawing.Size(34, 13);
        lblEnd.TabIndex = 89;
        lblEnd.Text = StringTable.Get(1114686796);
        // 
        // imageCollection1
        // 
        imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
        imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject(StringTable.Get(1114677190));
        imageCollection1.Images.SetKeyName(0, StringTable.Get(1115092757));
        // 
        // rptPreview1
        // 
        rptPreview1.SetEditEnabled(true);
        rptPreview1.SetActionsEnabled(true);
        rptPreview1.SetDatabasePath(string.Empty);
        rptPreview1.SetOwner(string.Empty);
        rptPreview1.Location = new System.Drawing.Point(453, 21);
        rptPreview1.Name = StringTable.Get(1115092792);
        rptPreview1.SetSeparator(StringTable.Get(1114677127));
        rptPreview1.Size = new System.Drawing.Size(327, 305);
        rptPreview1.SetSelectedFolder(string.Empty);
        rptPreview1.SetKind(StringTable.Get(1114673178));
        rptPreview1.TabIndex = 122;
        rptPreview1.AddChosenHandler(new System.EventHandler(fExportReport_Click));
        rptPreview1.AddOpenedHandler(new System.EventHandler(fRefreshDataset_Click));
        rptPreview1.AddEditedHandler(new System.EventHandler(btnPreview_Click));
        rptPreview1.AddCancelledHandler(new System.EventHandler(btnCancel_Click));
        // 
        // ReportFilterForm7
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(792, 351);
        Controls.Add(rptPreview1);
        Controls.Add(grpFilter);
        Name = StringTable.Get(1115093933);
        Text = StringTable.Get(1115093073);
        Load += new System.EventHandler(ReportFilterForm7_Load);
        grpFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gLokasi.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)deEnd.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)deEnd.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)deStart.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)deStart.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
        ResumeLayout(false);
    }
}
