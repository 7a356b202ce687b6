/*
 * Builds a sales commission report from a date range and optional filters for receipt number,
 * invoice code, SKU and salesman. When the embedded report list raises its chosen, opened or
 * edited event, PrepareReport copies the dates out of the editors and picks one of two grouped SUM
 * queries over tblINItemSales by the selected value. It then loads the data and a one-row company
 * header into the shared dataset, and hands that dataset to the preview, print or report window.
 * Each optional filter whose text is filled adds one column to both the SELECT list and the GROUP
 * BY clause.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Collections.Generic;
using System.Drawing;

public sealed class ReportForm13 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Shared by every report run; PrepareReport clears it and then refills it with the query
    /// result and the company header table.
    /// </summary>
    DataSet dsReport = new DataSet("dsRep");
    System.ComponentModel.IContainer components;
    QueryRunner queryRunner;
    AppDataService appData;
    PermissionChecker permissionChecker;
    ControlBinder controlBinder;
    /// <summary>
    /// Seeded in SetupForm and reloaded from the date editors by RefreshDates; used both as the
    /// FromDate/ToDate query parameters and in the printed period text.
    /// </summary>
    System.DateTime fromDate, toDate;
    UserSettings userSettings = new UserSettings();
    string reportTitle = string.Empty, reportType = "9";

    #region "Windows form designer generated code "

    /// <summary>
    /// Each helper gets the same ConfigValues.Session. reportTitle is later passed to the report
    /// list as its owner.
    /// </summary>
    public ReportForm13(string _type) {
        // Windows Form Designer를 위한 요구 사항입니다.
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        appData = new AppDataService(ConfigValues.Session);
        permissionChecker = new PermissionChecker();
        controlBinder = new ControlBinder();
        reportType = _type;

        this.Text = "Sales commission";
        reportTitle = "Sales commission";
        userSettings.LoadSettings();
    }

    //폼이 Dispose를 재정의하여 구성 요소 목록을 정리합니다.
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if ((components != null)) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    //Windows Form 디자이너에 필요합니다.
    //수정하려면 Windows Form 디자이너를 사용하십시오.
    //코드 편집기를 사용하여 수정하지 마십시오.
    private System.Windows.Forms.GroupBox grpFilter;
            
    #endregion
    private DevExpress.XtraEditors.DateEdit dteTo;
    private DevExpress.XtraEditors.DateEdit dteFrom;
    private DevExpress.XtraEditors.LabelControl lblFrom;
    private DevExpress.XtraEditors.LabelControl lblTo;
    private DevExpress.XtraEditors.TextEdit txtReceiptNoFrom;
    private DevExpress.XtraEditors.LabelControl lblReceiptNo;
    private DevExpress.XtraEditors.LabelControl lblCode;
    private DevExpress.XtraEditors.LabelControl lblItemCode;
    private DevExpress.XtraEditors.ComboBoxEdit cboItemCode;
    private DevExpress.XtraEditors.SimpleButton btnCustCode1Desc;
    private DevExpress.XtraEditors.SimpleButton btnCust1Desc;
    private DevExpress.XtraEditors.LabelControl lbl1;

    private DevExpress.XtraEditors.LookUpEdit refCustomerCode2;
    private DevExpress.XtraEditors.LabelControl lbl2;
    private DevExpress.XtraEditors.SimpleButton btnCustCode2Desc;
    private DevExpress.XtraEditors.LookUpEdit refCustomerCode1;
    private DevExpress.XtraEditors.SimpleButton btnCust2Desc;
    private DevExpress.XtraEditors.TextEdit txtReceiptNoTo;
    private DevExpress.XtraEditors.LabelControl lblSalesperson;
    private DevExpress.XtraEditors.ComboBoxEdit cboSalesperson;
    private DevExpress.Utils.ImageCollection imageCollection;
    private ImageListEditor reportList;

    private void SetupForm() //sales commission
    {
        // The range covers the whole current month. The start is day 1 at midnight. The end is day
        // 1 of the next month minus one millisecond, so in a 30-day month it is day 30 at
        // 23:59:59.999.
        this.fromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.toDate=this.toDate.AddMonths(1);
        this.toDate=this.toDate.AddMilliseconds(-1);

        dteFrom.EditValue = fromDate;
        dteTo.EditValue = toDate;

        appData.SetupLookUpPair(refCustomerCode1, refCustomerCode2, "InvoiceCode");
        appData.FillAndSetEnabled(cboItemCode, true);
        permissionChecker.FillSalespersonCombo(cboSalesperson);

        string databasePath = AppSettings.GetReportDatabasePath();
        string startupPath = Application.StartupPath;
        string reportFolder = @"\iresource\config\que\osl";
        // The designer gives the report list empty paths; the real database path, owner and folder
        // are set here on Load, and ReloadItems then reads the items.
        this.reportList.SetDatabasePath(databasePath);
        this.reportList.SetOwner(this.reportTitle);
        this.reportList.SetSelectedFolder(startupPath + reportFolder);

        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetSeparator(AppSettings.FolderSeparator);
        this.reportList.ReloadItems();

        // Editing and actions are first switched on. Either a false AllowReportEdit or the Si
        // license mode then switches both off again, and either condition alone is enough.
        if (AppSettings.AllowReportEdit == false) {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }

        if (AppState.CurrentMode == AppState.LicenseLevel.Si) {
            this.reportList.SetEditEnabled(false);
            this.reportList.SetActionsEnabled(false);
        }

        this.reportList.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right);

        this.reportList.MaximumSize = new System.Drawing.Size(AppSettings.ReportListMaxWidth,AppSettings.ReportListMaxHeight);
        this.reportList.MinimumSize = new System.Drawing.Size(AppSettings.ReportListMinWidth,AppSettings.ReportListMinHeight);
        // Runs after the size limits are applied, so the filter box matches the report list's
        // final height plus 8 pixels.
        this.grpFilter.Height = (this.reportList.Height + 8);

    }

    private void RefreshDates() { //refresh date variable

        // Must run before the queries and the header are built, because both read these fields
        // rather than the editors.
        fromDate = dteFrom.DateTime;
        toDate = dteTo.DateTime;

    }

    #region skuCommissionSlip
    /// <summary>
    /// Divides each TotalAmtLocalCur by its CurrencyRate before summing. Both output columns carry
    /// the same sum.
    /// </summary>
    private string BuildRateConvertedQuery() {

        return "SELECT" + BuildGroupColumns() +
            "  SUM(TotalAmtLocalCur / CurrencyRate) AS TotalAmtLocalCur," +
            "  SUM(TotalAmtLocalCur / CurrencyRate) AS InvoiceTotalSellingPrice" +
        "  FROM [tblINItemSales]" +
        "  WHERE Status > 0 " +
        "  AND {(TransactionDate >= @FromDate ) AND (TransactionDate <= @ToDate)}" + BuildGroupByClause();
    }
    #endregion

    private string BuildLocalCurrencyQuery() {

        // Same shape as BuildRateConvertedQuery, but it sums TotalAmtLocalCur as stored, without
        // dividing by a rate.
        return "SELECT " + BuildGroupColumns() +
                " SUM(TotalAmtLocalCur) AS TotalAmtLocalCur," +
                " SUM(TotalAmtLocalCur) AS InvoiceTotalSellingPrice" +
            " FROM [tblINItemSales]" +
            " WHERE Status > 0 " +
            " AND {(TransactionDate >= @FromDate ) AND (TransactionDate <= @ToDate)}" + BuildGroupByClause();
    }

    #region groupby

    /// <summary>
    /// Every column here ends with a comma, because the caller appends the SUM columns directly
    /// after this text. The receipt and invoice columns appear only when both boxes of their pair
    /// are filled. For example, with only SKU filled this returns " LTRIM(RTRIM(c)) AS [Sales Agent
    /// Code], ItemCode AS [SKU],", where c is the mapped CustomerCode column.
    /// </summary>
    private string BuildGroupColumns() {
        string columns = string.Empty;
        string _Colm = DocumentTypes.GetColumnName("CustomerCode");
        DocumentTypes.GetColumnName("SalesEmployeeCode");

        columns = columns + " LTRIM(RTRIM(" + DocumentTypes.GetColumnName("CustomerCode") + ")) AS " + @"[Sales Agent Code],";

        if (!txtReceiptNoFrom.Text.Trim().Equals(string.Empty) && !txtReceiptNoTo.Text.Trim().Equals(string.Empty)) {
            columns += " " + "TransactionDate" + @" AS [Invoice Date], ";
        }

        if (!refCustomerCode1.Text.Trim().Equals(string.Empty) && !refCustomerCode2.Text.Trim().Equals(string.Empty)) {
            columns += @" InvoiceCode AS [Invoice Code],";
        }

        if (!cboItemCode.Text.Trim().Equals(string.Empty)) {
            columns = columns + @" ItemCode AS [SKU],";
        }

        if (!cboSalesperson.Text.Trim().Equals(string.Empty)) {
            columns += @" SalesmanCode AS [Salesman Code],";
        }

        return columns;
    }

    /// <summary>
    /// Must test the same conditions in the same order as BuildGroupColumns, so that every
    /// non-aggregated SELECT column appears in GROUP BY. With only SKU filled this returns " GROUP
    /// BY LTRIM(RTRIM(c)), ItemCode".
    /// </summary>
    private string BuildGroupByClause() {
        string columns = " LTRIM(RTRIM(" + DocumentTypes.GetColumnName("CustomerCode") + "))";
        if (!txtReceiptNoFrom.Text.Trim().Equals(string.Empty) && !txtReceiptNoTo.Text.Trim().Equals(string.Empty)) {
            columns += ", TransactionDate";
        }
        if (!refCustomerCode1.Text.Trim().Equals(string.Empty) && !refCustomerCode2.Text.Trim().Equals(string.Empty)) {
            columns += ", InvoiceCode";
        }
        if (!cboItemCode.Text.Trim().Equals(string.Empty)) {
            columns += ", ItemCode";
        }
        if (!cboSalesperson.Text.Trim().Equals(string.Empty)) {
            columns += ", SalesmanCode";
        }
        return " GROUP BY" + columns;
    }

    #endregion

    #region methods

    private void LoadReportData(string sql) {
        System.Data.DataTable dt;
        string query = string.Empty;
        query = sql;

        // Parameters are added by name from the current editor values. Empty editors still add
        // their parameter.
        queryRunner.SetQuery(query);
        queryRunner.AddParameter("FromDate", (object)this.fromDate);
        queryRunner.AddParameter("ToDate", (object)this.toDate);
        queryRunner.AddParameter("BranchCode", txtReceiptNoFrom.EditValue);
        queryRunner.AddParameter("ReceiptNo", txtReceiptNoTo.EditValue);
        queryRunner.AddParameter("@InvoiceCode", refCustomerCode1.EditValue);
        queryRunner.AddParameter("Code", refCustomerCode2.EditValue);
        queryRunner.AddParameter("ItemCode", cboItemCode.EditValue);
        queryRunner.AddParameter("SalesEmployee", cboSalesperson.EditValue);

        dt = null;
        // The table is added to the dataset only when FillTable returns zero or less. A positive
        // return leaves the dataset without a data table for this run.
        if (queryRunner.FillTable("select * from tblAUTemp", ref dt, true) > 0) {
            return;
        }

        dsReport.Tables.Add(dt);
    }

    private void LoadCompanyInfo() {
        System.Data.DataTable dt = null;
        #region "dsRepSolutions"
        EntryTable entries = new EntryTable();
        // Period text uses day/month/year, for example "Period:01/03/2024 To 31/03/2024" style
        // formatting of fromDate and toDate.
        string period = "Period:" + fromDate.ToString(("dd/MM/yyyy")) + " To " + toDate.ToString(("dd/MM/yyyy"));

        // The company name comes from AppSettings when UseCompanyNameSetting is set, otherwise
        // from the settings cache.
        if (AppSettings.UseCompanyNameSetting) {
            entries.UpdateField("@RegisteredCompanyName", AppSettings.CompanyName);
        } else {
            entries.UpdateField("@RegisteredCompanyName", AppSettingsCache.GetValue2("@RegisteredCompanyName"));
        }

        // RegisteredCompanyCode is filled only in the cache branch. With UseBranchSetting on, the
        // header carries no company code.
        if (AppSettings.UseBranchSetting) {
            entries.UpdateField("BranchName", AppSettings.BranchName);
            entries.UpdateField("RegisteredAddress1stLine", AppSettings.BranchAddress1);
            entries.UpdateField("RegisteredAddress2ndLine", AppSettings.BranchAddress2);
        } else {
            entries.UpdateField("BranchName", AppSettingsCache.GetValue2("BranchName"));
            entries.UpdateField("RegisteredCompanyCode", AppSettingsCache.GetValue2("RegisteredCompanyCode"));
            entries.UpdateField("RegisteredAddress1stLine", AppSettingsCache.GetValue2("RegisteredAddress1stLine"));
            entries.UpdateField("RegisteredAddress2ndLine", AppSettingsCache.GetValue2("RegisteredAddress2ndLine"));

        }

        // BR number, telephone and period are set from the same sources whatever the flags above
        // say.
        entries.UpdateField("RegisteredBRNo", AppSettingsCache.GetValue2("RegisteredBRNo"));
        entries.UpdateField("RegisteredTelNo", AppSettingsCache.GetValue2("RegisteredTelNo"));

        entries.UpdateField("@Period", period);
        dt = entries.GetTable();
        dsReport.Tables.Add(dt);
        #endregion
    }
  
    private void PrepareReport(string kind) {
        RefreshDates();
        // Clearing first keeps tables from an earlier run out of this report's dataset.
        dsReport.Tables.Clear();

        // "1" gives rate-converted totals and "2" gives local-currency totals. Any other value
        // loads no data table, so only the company header reaches the report.
        switch (kind) {
            case "1":
                this.LoadReportData(this.BuildRateConvertedQuery());
                break;
            case "2":
                this.LoadReportData(this.BuildLocalCurrencyQuery());
                break;
            default:
                break;
        }
        this.LoadCompanyInfo();
    }
    #endregion

    #region "control events"
    private void ReportForm13_Load(object sender, System.EventArgs e) {
        SetupForm();
    }

    private void btnCustCode2Desc_Click(object sender, System.EventArgs e) {
        controlBinder.BindLookupValue(refCustomerCode1);
        // Copies the looked-up start code into the end box, as the EditValueChanged handler does,
        // so a single pick fills both ends of the range.
        this.refCustomerCode2.EditValue = refCustomerCode1.EditValue;
    }

    private void refCustomerCode1_EditValueChanged(object sender, System.EventArgs e) {
        // Choosing a start code also sets the end code. A different end must be picked afterwards.
        this.refCustomerCode2.EditValue = this.refCustomerCode1.EditValue;
    }

    private void btnCust2Desc_Click(object sender, System.EventArgs e) {
        controlBinder.BindLookupValue(refCustomerCode2);
    }

    private void btnCustCode1Desc_Click(object sender, System.EventArgs e) {
        controlBinder.BindEditByName(txtReceiptNoFrom, "CustomerCode");
    }

    private void txtReceiptNoFrom_EditValueChanged(object sender, System.EventArgs e) {
        // Typing a start receipt number mirrors it into the end box. A different end must be typed
        // afterwards.
        this.txtReceiptNoTo.EditValue = this.txtReceiptNoFrom.EditValue;
    }

    private void btnCust1Desc_Click(object sender, System.EventArgs e) {
        controlBinder.BindEditByName(txtReceiptNoTo, "CustomerCode");
    }

    private void ReportList_Cancelled(object sender, System.EventArgs e) {
        this.Close();
    }

    /// <summary>
    /// Opens the selected report layout with freshly prepared data. The path is read before
    /// PrepareReport runs.
    /// </summary>
    private void ReportList_Edited(object sender, System.EventArgs e) {            
        string reportPath = reportList.GetFullSelectedPath();
        this.PrepareReport(reportList.GetSelectedValue());
        ControlBinder.ShowReportWindow(reportPath, this.dsReport);
    }

    /// <summary>
    /// Same preparation as the edited handler, but the report is sent to print instead.
    /// </summary>
    private void ReportList_Opened(object sender, System.EventArgs e) {
        string reportPath = reportList.GetFullSelectedPath();

        this.PrepareReport(reportList.GetSelectedValue());
        ControlBinder.PrintReport(reportPath, this.dsReport);
    }

    /// <summary>
    /// Same preparation, shown in a preview window.
    /// </summary>
    private void ReportList_Chosen(object sender, System.EventArgs e) {
        string reportPath = reportList.GetFullSelectedPath();

        this.PrepareReport(reportList.GetSelectedValue());
        ControlBinder.ShowPreviewWindow(reportPath, this.dsReport);
    }

    private void ReportList_Load(object sender, System.EventArgs e) {

    }

  
    #endregion

    #region "Windows Designer Code"
    
    /// <summary>
    /// The report list's chosen, opened, edited and cancelled handlers are attached near the end of
    /// this method. Its empty path, owner and folder values are replaced in SetupForm.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm13));
        this.txtReceiptNoTo = new DevExpress.XtraEditors.TextEdit();
        this.lblItemCode = new DevExpress.XtraEditors.LabelControl();
        this.cboItemCode = new DevExpress.XtraEditors.ComboBoxEdit();
        this.grpFilter = new System.Windows.Forms.GroupBox();
        this.lblSalesperson = new DevExpress.XtraEditors.LabelControl();
        this.cboSalesperson = new DevExpress.XtraEditors.ComboBoxEdit();
        this.lbl2 = new DevExpress.XtraEditors.LabelControl();
        this.btnCust2Desc = new DevExpress.XtraEditors.SimpleButton();
        this.refCustomerCode2 = new DevExpress.XtraEditors.LookUpEdit();
        this.btnCustCode2Desc = new DevExpress.XtraEditors.SimpleButton();
        this.refCustomerCode1 = new DevExpress.XtraEditors.LookUpEdit();
        this.btnCust1Desc = new DevExpress.XtraEditors.SimpleButton();
        this.lbl1 = new DevExpress.XtraEditors.LabelControl();
        this.btnCustCode1Desc = new DevExpress.XtraEditors.SimpleButton();
        this.txtReceiptNoFrom = new DevExpress.XtraEditors.TextEdit();
        this.lblReceiptNo = new DevExpress.XtraEditors.LabelControl();
        this.lblCode = new DevExpress.XtraEditors.LabelControl();
        this.dteTo = new DevExpress.XtraEditors.DateEdit();
        this.dteFrom = new DevExpress.XtraEditors.DateEdit();
        this.lblFrom = new DevExpress.XtraEditors.LabelControl();
        this.lblTo = new DevExpress.XtraEditors.LabelControl();
        this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
        this.reportList = new ImageListEditor();
        ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNoTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboItemCode.Properties)).BeginInit();
        this.grpFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cboSalesperson.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.refCustomerCode2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.refCustomerCode1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNoFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
        this.SuspendLayout();
        // 
        // txtReceiptNoTo
        // 
        this.txtReceiptNoTo.Location = new System.Drawing.Point(271, 49);
        this.txtReceiptNoTo.Name = "txtReceiptNoTo";
        this.txtReceiptNoTo.Size = new System.Drawing.Size(123, 20);
        this.txtReceiptNoTo.TabIndex = 8;
        // 
        // lblItemCode
        // 
        this.lblItemCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblItemCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblItemCode.Location = new System.Drawing.Point(7, 126);
        this.lblItemCode.Name = "lblItemCode";
        this.lblItemCode.Size = new System.Drawing.Size(70, 13);
        this.lblItemCode.TabIndex = 16;
        this.lblItemCode.Text = "SKU";
        // 
        // cboItemCode
        // 
        this.cboItemCode.Location = new System.Drawing.Point(80, 123);
        this.cboItemCode.Name = "cboItemCode";
        this.cboItemCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboItemCode.Size = new System.Drawing.Size(123, 20);
        this.cboItemCode.TabIndex = 17;
        // 
        // grpFilter
        // 
        this.grpFilter.Controls.Add(this.lblSalesperson);
        this.grpFilter.Controls.Add(this.cboSalesperson);
        this.grpFilter.Controls.Add(this.lbl2);
        this.grpFilter.Controls.Add(this.btnCust2Desc);
        this.grpFilter.Controls.Add(this.refCustomerCode2);
        this.grpFilter.Controls.Add(this.btnCustCode2Desc);
        this.grpFilter.Controls.Add(this.refCustomerCode1);
        this.grpFilter.Controls.Add(this.btnCust1Desc);
        this.grpFilter.Controls.Add(this.lbl1);
        this.grpFilter.Controls.Add(this.txtReceiptNoTo);
        this.grpFilter.Controls.Add(this.btnCustCode1Desc);
        this.grpFilter.Controls.Add(this.txtReceiptNoFrom);
        this.grpFilter.Controls.Add(this.lblReceiptNo);
        this.grpFilter.Controls.Add(this.lblCode);
        this.grpFilter.Controls.Add(this.dteTo);
        this.grpFilter.Controls.Add(this.dteFrom);
        this.grpFilter.Controls.Add(this.lblFrom);
        this.grpFilter.Controls.Add(this.lblTo);
        this.grpFilter.Controls.Add(this.lblItemCode);
        this.grpFilter.Controls.Add(this.cboItemCode);
        this.grpFilter.Location = new System.Drawing.Point(12, 13);
        this.grpFilter.Name = "Panel5";
        this.grpFilter.Size = new System.Drawing.Size(435, 313);
        this.grpFilter.TabIndex = 0;
        this.grpFilter.TabStop = false;
        // 
        // lblSalesperson
        // 
        this.lblSalesperson.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblSalesperson.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblSalesperson.Location = new System.Drawing.Point(7, 152);
        this.lblSalesperson.Name = "lblsalesperson";
        this.lblSalesperson.Size = new System.Drawing.Size(70, 13);
        this.lblSalesperson.TabIndex = 18;
        this.lblSalesperson.Text = "SalesmanCode";
        // 
        // cboSalesperson
        // 
        this.cboSalesperson.Location = new System.Drawing.Point(80, 149);
        this.cboSalesperson.Name = "cboSalesperson";
        this.cboSalesperson.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.cboSalesperson.Size = new System.Drawing.Size(123, 20);
        this.cboSalesperson.TabIndex = 19;
        // 
        // lbl2
        // 
        this.lbl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lbl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lbl2.Location = new System.Drawing.Point(234, 77);
        this.lbl2.Name = "lbl2";
        this.lbl2.Size = new System.Drawing.Size(34, 13);
        this.lbl2.TabIndex = 13;
        this.lbl2.Text = "To :";
        // 
        // btnCust2Desc
        // 
        this.btnCust2Desc.Image = ((System.Drawing.Image)(resources.GetObject("ekm.Image")));
        this.btnCust2Desc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnCust2Desc.Location = new System.Drawing.Point(397, 73);
        this.btnCust2Desc.Name = "btnCust2Desc";
        this.btnCust2Desc.Size = new System.Drawing.Size(26, 23);
        this.btnCust2Desc.TabIndex = 15;
        this.btnCust2Desc.Click += new System.EventHandler(this.btnCust2Desc_Click);
        // 
        // refCustomerCode2
        // 
        this.refCustomerCode2.Location = new System.Drawing.Point(271, 74);
        this.refCustomerCode2.Name = "refCustomerCode2";
        this.refCustomerCode2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.refCustomerCode2.Properties.NullText = "";
        this.refCustomerCode2.Size = new System.Drawing.Size(123, 20);
        this.refCustomerCode2.TabIndex = 14;
        // 
        // btnCustCode2Desc
        // 
        this.btnCustCode2Desc.Image = ((System.Drawing.Image)(resources.GetObject("eko.Image")));
        this.btnCustCode2Desc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnCustCode2Desc.Location = new System.Drawing.Point(206, 73);
        this.btnCustCode2Desc.Name = "btnCustCode2Desc";
        this.btnCustCode2Desc.Size = new System.Drawing.Size(26, 23);
        this.btnCustCode2Desc.TabIndex = 12;
        this.btnCustCode2Desc.Click += new System.EventHandler(this.btnCustCode2Desc_Click);
        // 
        // refCustomerCode1
        // 
        this.refCustomerCode1.Location = new System.Drawing.Point(80, 74);
        this.refCustomerCode1.Name = "refCustomerCode1";
        this.refCustomerCode1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.refCustomerCode1.Properties.NullText = "";
        this.refCustomerCode1.Size = new System.Drawing.Size(123, 20);
        this.refCustomerCode1.TabIndex = 11;
        this.refCustomerCode1.EditValueChanged += new System.EventHandler(this.refCustomerCode1_EditValueChanged);
        // 
        // btnCust1Desc
        // 
        this.btnCust1Desc.Image = ((System.Drawing.Image)(resources.GetObject("ekj.Image")));
        this.btnCust1Desc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnCust1Desc.Location = new System.Drawing.Point(397, 48);
        this.btnCust1Desc.Name = "btnCust1Desc";
        this.btnCust1Desc.Size = new System.Drawing.Size(26, 23);
        this.btnCust1Desc.TabIndex = 9;
        this.btnCust1Desc.Click += new System.EventHandler(this.btnCust1Desc_Click);
        // 
        // lbl1
        // 
        this.lbl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lbl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lbl1.Location = new System.Drawing.Point(234, 52);
        this.lbl1.Name = "lbl1";
        this.lbl1.Size = new System.Drawing.Size(34, 13);
        this.lbl1.TabIndex = 7;
        this.lbl1.Text = "To :";
        // 
        // btnCustCode1Desc
        // 
        this.btnCustCode1Desc.Image = ((System.Drawing.Image)(resources.GetObject("eki.Image")));
        this.btnCustCode1Desc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
        this.btnCustCode1Desc.Location = new System.Drawing.Point(206, 48);
        this.btnCustCode1Desc.Name = "btnCustCode1Desc";
        this.btnCustCode1Desc.Size = new System.Drawing.Size(26, 23);
        this.btnCustCode1Desc.TabIndex = 6;
        this.btnCustCode1Desc.Click += new System.EventHandler(this.btnCustCode1Desc_Click);
        // 
        // txtReceiptNoFrom
        // 
        this.txtReceiptNoFrom.Location = new System.Drawing.Point(80, 49);
        this.txtReceiptNoFrom.Name = "refCustomerCode1";
        this.txtReceiptNoFrom.Size = new System.Drawing.Size(123, 20);
        this.txtReceiptNoFrom.TabIndex = 5;
        this.txtReceiptNoFrom.EditValueChanged += new System.EventHandler(this.txtReceiptNoFrom_EditValueChanged);
        // 
        // lblReceiptNo
        // 
        this.lblReceiptNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblReceiptNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblReceiptNo.Location = new System.Drawing.Point(7, 52);
        this.lblReceiptNo.Name = "lblCustomerNo";
        this.lblReceiptNo.Size = new System.Drawing.Size(70, 13);
        this.lblReceiptNo.TabIndex = 4;
        this.lblReceiptNo.Text = "Receipt No:";
        // 
        // lblCode
        // 
        this.lblCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblCode.Location = new System.Drawing.Point(7, 78);
        this.lblCode.Name = "lblCode";
        this.lblCode.Size = new System.Drawing.Size(70, 13);
        this.lblCode.TabIndex = 10;
        this.lblCode.Text = "InvoiceCode";
        // 
        // dteTo
        // 
        this.dteTo.EditValue = null;
        this.dteTo.Location = new System.Drawing.Point(271, 24);
        this.dteTo.Name = "dteTo";
        this.dteTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteTo.Properties.ValidateOnEnterKey = true;
        this.dteTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteTo.Size = new System.Drawing.Size(123, 20);
        this.dteTo.TabIndex = 3;
        // 
        // dteFrom
        // 
        this.dteFrom.EditValue = null;
        this.dteFrom.Location = new System.Drawing.Point(80, 24);
        this.dteFrom.Name = "dteFrom";
        this.dteFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dteFrom.Properties.ValidateOnEnterKey = true;
        this.dteFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dteFrom.Size = new System.Drawing.Size(123, 20);
        this.dteFrom.TabIndex = 1;
        // 
        // lblFrom
        // 
        this.lblFrom.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblFrom.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblFrom.Location = new System.Drawing.Point(7, 27);
        this.lblFrom.Name = "lblFrom";
        this.lblFrom.Size = new System.Drawing.Size(70, 13);
        this.lblFrom.TabIndex = 0;
        this.lblFrom.Text = "From Date :";
        // 
        // lblTo
        // 
        this.lblTo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.lblTo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
        this.lblTo.Location = new System.Drawing.Point(234, 27);
        this.lblTo.Name = "lbl";
        this.lblTo.Size = new System.Drawing.Size(34, 13);
        this.lblTo.TabIndex = 2;
        this.lblTo.Text = "To :";
        // 
        // imageCollection
        // 
        this.imageCollection.ImageSize = new System.Drawing.Size(32, 32);
        this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ekt.ImageStream")));
        this.imageCollection.Images.SetKeyName(0, "AU5028.ico");
        // 
        // reportList
        // 
        this.reportList.SetEditEnabled(true);
        this.reportList.SetActionsEnabled(true);
        this.reportList.SetDatabasePath("");
        this.reportList.SetOwner("");
        this.reportList.Location = new System.Drawing.Point(468, 22);
        this.reportList.Name = "auu";
        this.reportList.SetSeparator("\\");
        this.reportList.Size = new System.Drawing.Size(312, 303);
        this.reportList.SetSelectedFolder("");
        this.reportList.SetKind("text");
        this.reportList.TabIndex = 115;
        this.reportList.AddChosenHandler(new System.EventHandler(this.ReportList_Chosen));
        this.reportList.AddOpenedHandler(new System.EventHandler(this.ReportList_Opened));
        this.reportList.AddEditedHandler(new System.EventHandler(this.ReportList_Edited));
        this.reportList.AddCancelledHandler(new System.EventHandler(this.ReportList_Cancelled));
        this.reportList.Load += new System.EventHandler(this.ReportList_Load);
        // 
        // ReportForm13
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(792, 351);
        this.Controls.Add(this.reportList);
        this.Controls.Add(this.grpFilter);
        this.Name = "auw";
        this.Text = "Sales commission";
        this.Load += new System.EventHandler(this.ReportForm13_Load);
        ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNoTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cboItemCode.Properties)).EndInit();
        this.grpFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.cboSalesperson.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.refCustomerCode2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.refCustomerCode1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtReceiptNoFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteTo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dteFrom.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
