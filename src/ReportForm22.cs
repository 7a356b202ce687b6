/*
 * A Windows form that opens a customer-filtered report in a preview or designer window. Load runs
 * InitializeForm, which fills the customer lookup and turns off the Design button for users who
 * are not administrators or when the license mode is Networking. Each Print or Design click first
 * calls LoadReportData, which rebuilds the shared DataSet from a SQL query and a one-table header
 * of project and company settings. The handler then passes that DataSet and a report file path
 * built from the startup folder to the window.
 */
using DevExpress.XtraEditors;
using iResLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class ReportForm22 : XtraForm {

    private IContainer components;
    private SimpleButton btnClose;
    private SimpleButton btnPrint;
    private LabelControl lblCustomer;

    private string reportPath = string.Empty;
    private string reportName = string.Empty;
    /// <summary>
    /// Both buttons share this DataSet, and LoadReportData clears its tables on every call, so
    /// repeated clicks do not pile up tables.
    /// </summary>
    private DataSet reportData = new DataSet(StringTable.GetString(1114684547));
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private JournalWriter3 journalWriter;
    private SimpleButton btnDesign;
    private GroupBox grpFilter;
    private LookUpEdit lueCustomer;

    public ReportForm22() {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        // Each click builds the full file name from this folder plus a fixed string, reportName
        // and the configured report extension.
        reportPath = Application.StartupPath + StringTable.GetString(1114684606);
    }

    private void InitializeForm() {
        reportName = StringTable.GetString(1115081572);
        journalWriter.SetupLookUp(lueCustomer);
        // Design stays enabled only when both checks pass: the user is an administrator and the
        // mode is not Networking.
        if (!AppSettings.IsAdministrator) {
            this.btnDesign.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Networking) {
            this.btnDesign.Enabled = false;
        }
    }

    private void LoadReportData() {
        DataTable dtb;
        string sSql = string.Empty;
        reportData.Tables.Clear();
        // The query text has three pieces: a base, a customer clause added only when the lookup
        // shows text, and a closing piece. The parameter is bound from EditValue in every case,
        // even when the clause is left out.
        sSql = StringTable.GetString(1115081482);
        if (!lueCustomer.Text.Equals(string.Empty)) {
            sSql += StringTable.GetString(1115081605);
        }
        sSql += StringTable.GetString(1115080790);
        queryRunner.SetCommandText(sSql);
        queryRunner.AddParameter(StringTable.GetString(1114685651), lueCustomer.EditValue);
        dtb = null;
        // A positive result returns before any table is added, and since the tables were already
        // cleared, the window then opens with an empty DataSet.
        if (queryRunner.ExecuteQuery(StringTable.GetString(1114653960), ref dtb, true) > 0) {
            return;
        }
        reportData.Tables.Add(dtb);
        dtb = null;
        // The header table sits next to the query result, so the report can show project and
        // company details.
        EntryTable frmHeader = new EntryTable();
        if (AppSettings.AddProjectInfo) {
            frmHeader.UpdateField(StringTable.GetString(1114687375), AppSettings.ProjectName);
        } else {
            // With the flag off, the project value is read from the settings cache instead.
            frmHeader.UpdateField(StringTable.GetString(1114687375), AppSettingsCache.GetValue2(StringTable.GetString(1114687412)));
        }
        if (AppSettings.AddCompanyInfo) {
            frmHeader.UpdateField(StringTable.GetString(1114687395), AppSettings.CompanyName);
            frmHeader.UpdateField(StringTable.GetString(1114686545), AppSettings.CompanyAddress);
            frmHeader.UpdateField(StringTable.GetString(1114686543), AppSettings.CompanyContact);
        } else {
            // This branch sets one more field than the AddCompanyInfo branch, and every value here
            // is read from the settings cache.
            frmHeader.UpdateField(StringTable.GetString(1114687395), AppSettingsCache.GetValue2(StringTable.GetString(1114686585)));
            frmHeader.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            frmHeader.UpdateField(StringTable.GetString(1114686545), AppSettingsCache.GetValue2(StringTable.GetString(1114686475)));
            frmHeader.UpdateField(StringTable.GetString(1114686543), AppSettingsCache.GetValue2(StringTable.GetString(1114686522)));
        }
        // These two fields come from the settings cache whatever the flags are.
        frmHeader.UpdateField(StringTable.GetString(1114686504), AppSettingsCache.GetValue2(StringTable.GetString(1114686499)));
        frmHeader.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        dtb = frmHeader.GetTable();
        reportData.Tables.Add(dtb);
    }

    private void ReportForm22_Load(object sender, EventArgs e) {
        this.InitializeForm();
    }

    private void btnDesign_Click(object sender, EventArgs e) {
        String reportFileName = reportName;
        // The data is reloaded before the window opens, so the report uses the customer chosen at
        // click time.
        LoadReportData();

        ControlBinder.ShowReportWindow(reportPath + StringTable.GetString(1114673164) + reportFileName + AppSettings.ReportFileExtension, reportData);
    }

    private void btnPrint_Click(object sender, EventArgs e) {
        String reportFileName = reportName;
        LoadReportData();

        ControlBinder.ShowPreviewWindow(reportPath + StringTable.GetString(1114673164) + reportFileName + AppSettings.ReportFileExtension, reportData);
    }

    private void btnClose_Click(object sender, EventArgs e) {
        this.Close();
    }

    #region Windows Defined
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.lblCustomer = new DevExpress.XtraEditors.LabelControl();
        this.grpFilter = new System.Windows.Forms.GroupBox();
        this.lueCustomer = new DevExpress.XtraEditors.LookUpEdit();
        this.btnDesign = new DevExpress.XtraEditors.SimpleButton();
        this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.grpFilter.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.lueCustomer.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // lblCustomer
        // 
        this.lblCustomer.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.lblCustomer.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.lblCustomer.Location = new System.Drawing.Point(8, 23);
        this.lblCustomer.Name = StringTable.GetString(1114676483);
        this.lblCustomer.Size = new System.Drawing.Size(75, 13);
        this.lblCustomer.TabIndex = 64;
        this.lblCustomer.Text = StringTable.GetString(1114686815);
        // 
        // grpFilter
        // 
        this.grpFilter.Controls.Add(this.lueCustomer);
        this.grpFilter.Controls.Add(this.lblCustomer);
        this.grpFilter.Location = new System.Drawing.Point(12, 13);
        this.grpFilter.Name = StringTable.GetString(1115079426);
        this.grpFilter.Size = new System.Drawing.Size(447, 158);
        this.grpFilter.TabIndex = 0;
        this.grpFilter.TabStop = false;
        // 
        // lueCustomer
        // 
        this.lueCustomer.Location = new System.Drawing.Point(89, 20);
        this.lueCustomer.Name = StringTable.GetString(1114686837);
        this.lueCustomer.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.lueCustomer.Properties.NullText = "";
        this.lueCustomer.Size = new System.Drawing.Size(123, 20);
        this.lueCustomer.TabIndex = 2;
        // 
        // btnDesign
        // 
        this.btnDesign.Image = global::iResLib.Properties.Resources.edit_16;
        this.btnDesign.Location = new System.Drawing.Point(476, 49);
        this.btnDesign.Name = StringTable.GetString(1114677075);
        this.btnDesign.Size = new System.Drawing.Size(84, 24);
        this.btnDesign.TabIndex = 2;
        this.btnDesign.Text = StringTable.GetString(1114677059);
        this.btnDesign.Click += new System.EventHandler(this.btnDesign_Click);
        // 
        // btnPrint
        // 
        this.btnPrint.Image = global::iResLib.Properties.Resources.printer;
        this.btnPrint.Location = new System.Drawing.Point(476, 20);
        this.btnPrint.Name = StringTable.GetString(1114686761);
        this.btnPrint.Size = new System.Drawing.Size(84, 24);
        this.btnPrint.TabIndex = 1;
        this.btnPrint.Text = StringTable.GetString(1114686936);
        this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
        // 
        // btnClose
        // 
        this.btnClose.Image = global::iResLib.Properties.Resources.Tutup_16;
        this.btnClose.Location = new System.Drawing.Point(476, 147);
        this.btnClose.Name = StringTable.GetString(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 3;
        this.btnClose.Text = StringTable.GetString(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // ReportForm22
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(573, 203);
        this.Controls.Add(this.grpFilter);
        this.Controls.Add(this.btnDesign);
        this.Controls.Add(this.btnPrint);
        this.Controls.Add(this.btnClose);
        this.Name = StringTable.GetString(1115080725);
        this.Text = StringTable.GetString(1115080763);
        this.Load += new System.EventHandler(this.ReportForm22_Load);
        this.grpFilter.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.lueCustomer.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
    #endregion
}
