/*
 * Lets the user pick a date range and a detail or summary mode, choose a report template from a
 * list, and then show, print or preview that report. Form load sets default dates and configures
 * the template list from AppSettings; this must happen before any action. Each action reads the
 * dates, clears one shared DataSet, runs the sales query only when the list's selected value
 * equals the form's report code, and always adds a header table. It then passes the DataSet and
 * the template path to a ControlBinder method. The list's chosen, opened, edited and cancelled
 * events are wired to preview, print, show and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Data.SQLite;
using Npgsql;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.Data;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using Newtonsoft.Json;

public sealed class ReportDateRangeForm : XtraForm
{
    UserSettings userSettings = new UserSettings();

    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private PermissionChecker permissionChecker;

    private string reportCode = string.Empty;

    /// <summary>
    /// Shared by all three actions and rebuilt by LoadData on every click, so it only ever holds
    /// the tables of the latest request.
    /// </summary>
    private DataSet reportData = new DataSet("BanHang");
    private ControlBinder controlBinder;

    /// <summary>
    /// Hold the defaults from InitializeForm until ReadDates overwrites them with the editors'
    /// values just before a query.
    /// </summary>
    DateTime fromDate, toDate;
    private PriceCalculator3 priceCalculator;
    public ReportDateRangeForm()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appDataService = new AppDataService(ConfigValues.Session);

        permissionChecker = new PermissionChecker();

        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        controlBinder = new ControlBinder();

        Text = "Báo cáo bán hàng";
        // The same code is the report list's owner and the value LoadData compares the selection
        // against to decide whether the sales query runs.
        reportCode = "BCBAN";
        userSettings.Read();
    }
    private void InitializeForm()
    {
        loaibaocao.Properties.Items.Clear();
        loaibaocao.Properties.Items.Add("Chi tiết");
        loaibaocao.Properties.Items.Add("Tổng hợp");
        loaibaocao.EditValue = "Chi tiết";
        // The default range is the whole current month: for any day in a 30-day month it runs from
        // day 1 at 00:00 to day 30 at 23:59:59.999.
        fromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // Stepping to the next month's first day and back one millisecond keeps every time on the
        // last day inside the range.
        toDate = toDate.AddMonths(1).AddMilliseconds(-1);
        tungay.EditValue = fromDate;
        denngay.EditValue = toDate;

        string databasePath = AppSettings.GetReportDatabasePath();
        string reportFolder = Application.StartupPath + @"\report\";
        reportList.SetDatabasePath(databasePath);
        reportList.SetOwner(reportCode);
        reportList.SetSelectedFolder(reportFolder);
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetSeparator(AppSettings.ReportFileSuffix);
        reportList.ReloadItems();

        // Editing starts enabled; this check and the license check below can each turn it off, and
        // neither turns it back on.
        if (!AppSettings.AllowReportListEdit)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Limited)
        {
            reportList.SetEditEnabled(false);
            reportList.SetActionsEnabled(false);
        }

        reportList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        reportList.MaximumSize = new Size(AppSettings.ReportSelectorMaxWidth, AppSettings.ReportSelectorMaxHeight);
        reportList.MinimumSize = new Size(AppSettings.ReportSelectorMinWidth, AppSettings.ReportSelectorMinHeight);
        // Runs after the min and max sizes are applied, so the group box is 8 pixels taller than
        // the list's resulting height.
        groupBox1.Height = reportList.Height + 8;
    }
    private void ReadDates()
    {
        fromDate = tungay.DateTime;
        toDate = denngay.DateTime;
    }
    private string BuildQuery()
    {
        // The dates are passed as parameters, while the mode goes into the SQL text as a literal
        // true or false.
        return "SELECT * FROM report_banhanguser(@TUNGAY, @DENNGAY, " + GetDetailFlag() + ")";
    }
    private string GetDetailFlag()
    {
        string flag = string.Empty;
        // Only the exact text "Chi tiết" gives true; "Tổng hợp" or any other value gives false.
        if (loaibaocao.EditValue.ToString().Equals("Chi tiết"))
        {
            flag = "true";
        }
        else
        {
            flag = "false";
        }
        return flag;
    }
    private void LoadReportData(string query)
    {
        DataTable table;
        string sql = string.Empty;
        sql = query;
        queryRunner.SetSql(sql);
        queryRunner.AddParameter("@TUNGAY", fromDate);
        queryRunner.AddParameter("@DENNGAY", toDate);
        table = null;
        // A result above zero makes the method return without adding the table, so the DataSet
        // then holds only the header table.
        if (queryRunner.Query("report", ref table, true) > 0)
        {
            return;
        }
        reportData.Tables.Add(table);
    }
    private void LoadHeaderTable()
    {
        DataTable table = null;
        EntryTable entries = new EntryTable();
        string dateRange = "Từ ngày " + fromDate.ToString("dd/MM/yyyy") + " đến ngày " + toDate.ToString("dd/MM/yyyy");
        // The company name comes from the store-name setting when it is enabled, and otherwise
        // from the cached CompanyName value.
        if (AppSettings.UseReportStoreName)
        {
            entries.UpdateField("company_name", AppSettings.ReportStoreName);
        }
        else
        {
            entries.UpdateField("company_name", AppSettingsCache.GetValue2("CompanyName"));
        }
        // In merchant mode, address, phone and fax take merchant and operator values and tax_code
        // is never set; otherwise all four come from the cache.
        if (AppSettings.UseReportMerchantFields)
        {
            entries.UpdateField("address", AppSettings.ReportMerchantName);
            entries.UpdateField("phone", AppSettings.ReportMerchantCode);
            entries.UpdateField("fax", AppSettings.ReportOperatorName);
        }
        else
        {
            entries.UpdateField("address", AppSettingsCache.GetValue2("Address"));
            entries.UpdateField("tax_code", AppSettingsCache.GetValue2("TaxCode"));
            entries.UpdateField("phone", AppSettingsCache.GetValue2("Phone"));
            entries.UpdateField("fax", AppSettingsCache.GetValue2("Fax"));
        }
        entries.UpdateField("preparer", AppSettingsCache.GetValue2("Preparer"));
        entries.UpdateField("chief_accountant", AppSettingsCache.GetValue2("ChiefAccountant"));
        entries.UpdateField("date_range", dateRange);
        table = entries.GetTable();
        reportData.Tables.Add(table);
    }
    private void OnFormLoad(object sender, EventArgs e)
    {
        InitializeForm();
    }
    private void CloseClick(object sender, EventArgs e)
    {
        Close();
    }
    private void CancelClick(object sender, EventArgs e)
    {
        Close();
    }
    /// <summary>
    /// Show, print and preview share the same load sequence and differ only in which ControlBinder
    /// call receives the path and data.
    /// </summary>
    private void ShowReportClick(object sender, EventArgs e)
    {
        string reportPath = reportList.GetFullSelectedPath();
        LoadData(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, reportData);
    }

    /// <summary>
    /// ReadDates runs first so the query uses what is in the editors now. Clearing then keeps
    /// tables from earlier clicks out of the set.
    /// </summary>
    private void LoadData(string code)
    {
        ReadDates();
        reportData.Tables.Clear();
        // Any other selected value gets only the header table.
        if (code == reportCode)
        {
            LoadReportData(BuildQuery());
        }

        LoadHeaderTable();
    }

    private void PrintReportClick(object sender, EventArgs e)
    {
        string reportPath = reportList.GetFullSelectedPath();
        LoadData(reportList.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, reportData);
    }

    private void PreviewReportClick(object sender, EventArgs e)
    {
        string reportPath = reportList.GetFullSelectedPath();
        LoadData(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, reportData);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets placeholder values on the report list that InitializeForm later replaces. It also
    /// attaches the list's four event handlers and the form's Load handler.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportDateRangeForm));
        groupBox1 = new System.Windows.Forms.GroupBox();
        labelControl3 = new DevExpress.XtraEditors.LabelControl();
        loaibaocao = new DevExpress.XtraEditors.ComboBoxEdit();
        denngay = new DevExpress.XtraEditors.DateEdit();
        tungay = new DevExpress.XtraEditors.DateEdit();
        labelControl1 = new DevExpress.XtraEditors.LabelControl();
        labelControl2 = new DevExpress.XtraEditors.LabelControl();
        ageLargeImageList = new DevExpress.Utils.ImageCollection(components);
        labelControl5 = new DevExpress.XtraEditors.LabelControl();
        labelControl6 = new DevExpress.XtraEditors.LabelControl();
        reportList = new ImageListEditor();
        groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(loaibaocao.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(denngay.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(denngay.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tungay.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(tungay.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(ageLargeImageList)).BeginInit();
        SuspendLayout();
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(labelControl6);
        groupBox1.Controls.Add(labelControl5);
        groupBox1.Controls.Add(labelControl3);
        groupBox1.Controls.Add(loaibaocao);
        groupBox1.Controls.Add(denngay);
        groupBox1.Controls.Add(tungay);
        groupBox1.Controls.Add(labelControl1);
        groupBox1.Controls.Add(labelControl2);
        groupBox1.Location = new System.Drawing.Point(12, 13);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new System.Drawing.Size(435, 355);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        // 
        // labelControl3
        // 
        labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl3.Location = new System.Drawing.Point(4, 49);
        labelControl3.Name = "labelControl3";
        labelControl3.Size = new System.Drawing.Size(70, 13);
        labelControl3.TabIndex = 93;
        labelControl3.Text = "Loại báo cáo:";
        // 
        // loaibaocao
        // 
        loaibaocao.Location = new System.Drawing.Point(77, 46);
        loaibaocao.Name = "loaibaocao";
        loaibaocao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        loaibaocao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        loaibaocao.Size = new System.Drawing.Size(123, 20);
        loaibaocao.TabIndex = 92;
        // 
        // denngay
        // 
        denngay.EditValue = null;
        denngay.Location = new System.Drawing.Point(268, 20);
        denngay.Name = "denngay";
        denngay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        denngay.Properties.ValidateOnEnterKey = true;
        denngay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        denngay.Size = new System.Drawing.Size(123, 20);
        denngay.TabIndex = 91;
        // 
        // tungay
        // 
        tungay.EditValue = null;
        tungay.Location = new System.Drawing.Point(77, 20);
        tungay.Name = "tungay";
        tungay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        tungay.Properties.ValidateOnEnterKey = true;
        tungay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        tungay.Size = new System.Drawing.Size(123, 20);
        tungay.TabIndex = 89;
        // 
        // labelControl1
        // 
        labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl1.Location = new System.Drawing.Point(4, 23);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(70, 13);
        labelControl1.TabIndex = 88;
        labelControl1.Text = "Từ ngày:";
        // 
        // labelControl2
        // 
        labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl2.Location = new System.Drawing.Point(231, 23);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new System.Drawing.Size(34, 13);
        labelControl2.TabIndex = 90;
        labelControl2.Text = "Đến ngày:";
        // 
        // ageLargeImageList
        // 
        ageLargeImageList.ImageSize = new System.Drawing.Size(32, 32);
        ageLargeImageList.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("agePageImageList.ImageStream");
        ageLargeImageList.Images.SetKeyName(0, "stock_save-32x32.png");
        // 
        // labelControl5
        // 
        labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl5.Location = new System.Drawing.Point(77, 72);
        labelControl5.Name = "labelControl5";
        labelControl5.Size = new System.Drawing.Size(195, 13);
        labelControl5.TabIndex = 118;
        labelControl5.Text = "-Chi tiết : Dùng cho chi tiết bán hàng";
        // 
        // labelControl6
        // 
        labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        labelControl6.Location = new System.Drawing.Point(77, 91);
        labelControl6.Name = "labelControl6";
        labelControl6.Size = new System.Drawing.Size(221, 13);
        labelControl6.TabIndex = 119;
        labelControl6.Text = "-Tổng hợp : Dùng cho bán hàng tổng hợp";
        // 
        // van
        // 
        reportList.SetEditEnabled(true);
        reportList.SetActionsEnabled(true);
        reportList.SetDatabasePath("");
        reportList.SetOwner("");
        reportList.Location = new System.Drawing.Point(453, 21);
        reportList.Name = "van";
        reportList.SetSeparator("BCBAN");
        reportList.Size = new System.Drawing.Size(327, 347);
        reportList.SetSelectedFolder("");
        reportList.SetKind("752, 331");
        reportList.TabIndex = 118;
        reportList.AddChosenHandler(new System.EventHandler(PreviewReportClick));
        reportList.AddOpenedHandler(new System.EventHandler(PrintReportClick));
        reportList.AddEditedHandler(new System.EventHandler(ShowReportClick));
        reportList.AddCancelledHandler(new System.EventHandler(CancelClick));
        // 
        // ReportDateRangeForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(792, 380);
        Controls.Add(reportList);
        Controls.Add(groupBox1);
        Name = "ReportDateRangeForm";
        Text = "Báo cáo bán hàng";
        Load += new System.EventHandler(OnFormLoad);
        groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(loaibaocao.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(denngay.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(denngay.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tungay.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(tungay.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(ageLargeImageList)).EndInit();
        ResumeLayout(false);
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox1;
    private DevExpress.Utils.ImageCollection ageLargeImageList;
    /// <summary>
    /// Its selected value picks the data to load and its full selected path names the template to
    /// open.
    /// </summary>
    private ImageListEditor reportList;
    private DevExpress.XtraEditors.DateEdit denngay;
    private DevExpress.XtraEditors.DateEdit tungay;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.ComboBoxEdit loaibaocao;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.LabelControl labelControl5;
}
