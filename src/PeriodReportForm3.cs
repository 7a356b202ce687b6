/*
 * Lets a user pick a date range and show or preview a stock card report for it. On load,
 * InitializeDefaults sets the range to the current month and may disable cmdSetting. Changing the
 * start date runs SetSettlement, which derives settlement dates from it. Each show or print click
 * calls LoadStockCard, which rebuilds the shared dataSet from the query result plus a one-row
 * header table of company details and a period caption. The click then hands the dataSet and a
 * report file path to ControlBinder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// Form untuk menampilkan stockcard
/// </summary>
public sealed class PeriodReportForm3 : DevExpress.XtraEditors.XtraForm
{
    #region Class-Level / Form-Level Variable(s)
    /// <summary>
    /// Reused for every report request; LoadStockCard clears its tables before refilling it.
    /// </summary>
    private DataSet dataSet = new DataSet(StringTable.ains(1114684547));

    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private JournalWriter3 journalWriter;
    private DateTime prevSettlement;
    private DateTime settlementEnd;
    private DateTime periodBegin;
    private DateTime periodEnd;
    private DateTime settlementOpenDate;
    private DateTime settlementCloseDate;
    private string reportPath = string.Empty;
    private string reportName = string.Empty;

    #endregion

    #region Class-Level Constructor(s)

    /// <summary>
    /// ctor
    /// </summary>
    public PeriodReportForm3()
    {
        this.InitializeComponent();

        // Both data helpers are built on the same ConfigValues.Session.
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.appDataService = new AppDataService(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();

        // Built once here; each click appends a separator, reportName and
        // AppSettings.ReportExtension to it.
        this.reportPath = Application.StartupPath + StringTable.ains(1114684606);
    }

    #endregion

    #region Class-Level Method(s)

    /// <summary>
    /// Proses untuk menginitialisasi semua variable(s) dengan beberapa default value(s)
    /// </summary>
    private void InitializeDefaults()
    {
        this.reportName = StringTable.ains(1114643611);

        this.periodBegin = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.periodEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // The first of the month plus one month minus one millisecond gives the month's last
        // instant, e.g. 1 April 00:00 becomes 30 April 23:59:59.999.
        this.periodEnd = this.periodEnd.AddMonths(1).AddMilliseconds(-1);

        this.dtpPeriod1.EditValue = this.periodBegin;
        this.dtpPeriod2.EditValue = this.periodEnd;

        // Prev Settlement
        this.prevSettlement = new DateTime(AppSettings.SettlementYear, AppSettings.SettlementMonth, 1);

        // Either check alone disables cmdSetting, and neither one enables it again.
        if (!AppSettings.AllowPrevMonth)
            this.cmdSetting.Enabled = false;

        if (AppState.CurrentMode == AppState.LicenseLevel.NotOwned)
            this.cmdSetting.Enabled = false;
    }

    /// <summary>
    /// Initialize SettlementBegin, SettlementEnd, SettlementOpenDate, and SettlementCloseDate
    /// </summary>
    private void SetSettlement()
    {
        this.periodBegin = this.dtpPeriod1.DateTime;
        this.settlementEnd = this.dtpPeriod1.DateTime; // SettlementEnd

        // Year 1 is DateTime's default value, so an empty start editor falls back to the current
        // time.
        if (this.settlementEnd.Year == 1)
            this.settlementEnd = DateTime.Now;

        // Gives the last millisecond before the start date, e.g. a start of 1 March 00:00 yields
        // 28 or 29 February 23:59:59.999.
        this.settlementEnd = this.settlementEnd.AddMilliseconds(-1);

        // settlement opendate and settlement closedate
        AppSettingsCache.GetMonthRange(this.periodBegin, out this.settlementOpenDate, out this.settlementCloseDate);

        // Replaces the value set in InitializeDefaults with the start of the month range for the
        // chosen start date.
        this.prevSettlement = this.settlementOpenDate;
    }

    /// <summary>
    /// Ambil informasi stock card dari database
    /// </summary>
    private void LoadStockCard()
    {
        this.periodBegin = this.dtpPeriod1.DateTime;
        this.periodEnd = this.dtpPeriod2.DateTime;

        // Without clearing, a second load would add the tables again, and DataSet rejects a
        // duplicate table name.
        this.dataSet.Tables.Clear();

        this.queryRunner.SetCommandText(StringTable.ains(1115079677));
        this.queryRunner.AddParameter(StringTable.ains(1114687450), this.periodBegin);
        this.queryRunner.AddParameter(StringTable.ains(1114683844), this.periodEnd);

        DataTable table = null;

        // A positive return stops here and leaves dataSet with no tables, but the click handler
        // still opens the report with it.
        if (this.queryRunner.FillTable(StringTable.ains(1114679482), ref table, true) > 0)
            return;

        this.dataSet.Tables.Add(table);

        // The caption is built from both dates in the same format string, joined by a separator
        // string.
        var period = StringTable.ains(1114687390) + this.periodBegin.ToString(StringTable.ains(1114684926)) + StringTable.ains(1114684911) + this.periodEnd.ToString(StringTable.ains(1114684926));

        // The table variable is reset and reused for the header table built from entries.
        table = null; EntryTable entries = new EntryTable();

        // The company name comes from AppSettings when overridden, otherwise from the cached
        // setting lookup.
        if (AppSettings.OverrideCompanyName)
            entries.UpdateField(StringTable.ains(1114687375), AppSettings.CompanyName);
        else
            entries.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));

        // The cached branch writes one more address field than the override branch.
        if (AppSettings.OverrideCompanyAddress)
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettings.CompanyAddress1);
            entries.UpdateField(StringTable.ains(1114686545), AppSettings.CompanyAddress2);
            entries.UpdateField(StringTable.ains(1114686543), AppSettings.CompanyAddress3);
        }
        else
        {
            entries.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            entries.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            entries.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            entries.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        // These two fields and the period caption are written whatever the override flags are.
        entries.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        entries.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        entries.UpdateField(StringTable.ains(1114686718), period);

        // The header entries become a second table, added after the query result table.
        table = entries.GetTable();

        this.dataSet.Tables.Add(table);
    }

    #region Event Handler(s)

    /// <summary>
    /// Loading form
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.InitializeDefaults();
    }


    /// <summary>
    /// Menampilkan Stock card
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnShowClick(object sender, System.EventArgs e)
    {
        // Each click reloads the data, so the report reflects the editors' current dates.
        string name = this.reportName;

        this.LoadStockCard();

        // Opens the report window; OnPrintClick builds the same path but opens a preview window
        // instead.
        ControlBinder.ShowReportWindow(this.reportPath + StringTable.ains(1114673164) + name + AppSettings.ReportExtension, this.dataSet);
    }


    /// <summary>
    /// Print Stock card
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnPrintClick(object sender, System.EventArgs e)
    {
        string name = this.reportName;

        this.LoadStockCard();

        ControlBinder.ShowPreviewWindow(this.reportPath + StringTable.ains(1114673164) + name + AppSettings.ReportExtension, this.dataSet);
    }


    /// <summary>
    /// Close stock card
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCloseClick(object sender, System.EventArgs e)
    {
        this.Close();
    }


    /// <summary>
    /// Set value stock card settlement
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnPeriodChanged(object sender, System.EventArgs e)
    {
        this.SetSettlement();
    }

    #endregion

    #endregion

    #region Dispose UnUsed Resource(s) + Auto Generated Code

    /// <summary>
    /// Release resource(s) yang sudah tidak digunakan
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
        // Designer components are released only on explicit disposal, and then the base form
        // disposes the rest.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Method auto generated semua component terkait form ini
    /// </summary>
    private void InitializeComponent()
    {
        this.label1 = new DevExpress.XtraEditors.LabelControl();
        this.label3 = new DevExpress.XtraEditors.LabelControl();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.dtpPeriod2 = new DevExpress.XtraEditors.DateEdit();
        this.dtpPeriod1 = new DevExpress.XtraEditors.DateEdit();
        this.cmdSetting = new DevExpress.XtraEditors.SimpleButton();
        this.cmdPrint = new DevExpress.XtraEditors.SimpleButton();
        this.cmdClose = new DevExpress.XtraEditors.SimpleButton();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod2.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod1.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod1.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label1.Location = new System.Drawing.Point(15, 39);
        this.label1.Name = StringTable.ains(1114686650);
        this.label1.Size = new System.Drawing.Size(75, 13);
        this.label1.TabIndex = 62;
        this.label1.Text = StringTable.ains(1114686639);
        // 
        // label3
        // 
        this.label3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.label3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label3.Location = new System.Drawing.Point(225, 39);
        this.label3.Name = StringTable.ains(1114676699);
        this.label3.Size = new System.Drawing.Size(37, 13);
        this.label3.TabIndex = 66;
        this.label3.Text = StringTable.ains(1114686796);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.dtpPeriod2);
        this.groupBox1.Controls.Add(this.dtpPeriod1);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Controls.Add(this.label3);
        this.groupBox1.Location = new System.Drawing.Point(12, 13);
        this.groupBox1.Name = StringTable.ains(1115079426);
        this.groupBox1.Size = new System.Drawing.Size(447, 158);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        // 
        // dtpPeriod2
        // 
        this.dtpPeriod2.EditValue = null;
        this.dtpPeriod2.Location = new System.Drawing.Point(268, 36);
        this.dtpPeriod2.Name = StringTable.ains(1114686818);
        this.dtpPeriod2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtpPeriod2.Properties.ValidateOnEnterKey = true;
        this.dtpPeriod2.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtpPeriod2.Size = new System.Drawing.Size(123, 20);
        this.dtpPeriod2.TabIndex = 1;
        // 
        // dtpPeriod1
        // 
        this.dtpPeriod1.EditValue = null;
        this.dtpPeriod1.Location = new System.Drawing.Point(96, 36);
        this.dtpPeriod1.Name = StringTable.ains(1114686740);
        this.dtpPeriod1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.dtpPeriod1.Properties.ValidateOnEnterKey = true;
        this.dtpPeriod1.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
        this.dtpPeriod1.Size = new System.Drawing.Size(123, 20);
        this.dtpPeriod1.TabIndex = 0;
        this.dtpPeriod1.EditValueChanged += new System.EventHandler(this.OnPeriodChanged);
        // 
        // cmdSetting
        // 
        this.cmdSetting.Image = global::iResLib.Properties.Resources.edit_16;
        this.cmdSetting.Location = new System.Drawing.Point(476, 49);
        this.cmdSetting.Name = StringTable.ains(1114677075);
        this.cmdSetting.Size = new System.Drawing.Size(84, 24);
        this.cmdSetting.TabIndex = 2;
        this.cmdSetting.Text = StringTable.ains(1114677059);
        this.cmdSetting.Click += new System.EventHandler(this.OnShowClick);
        // 
        // cmdPrint
        // 
        this.cmdPrint.Image = global::iResLib.Properties.Resources.printer;
        this.cmdPrint.Location = new System.Drawing.Point(476, 20);
        this.cmdPrint.Name = StringTable.ains(1114686761);
        this.cmdPrint.Size = new System.Drawing.Size(84, 24);
        this.cmdPrint.TabIndex = 1;
        this.cmdPrint.Text = StringTable.ains(1114686936);
        this.cmdPrint.Click += new System.EventHandler(this.OnPrintClick);
        // 
        // cmdClose
        // 
        this.cmdClose.Image = global::iResLib.Properties.Resources.Tutup_16;
        this.cmdClose.Location = new System.Drawing.Point(476, 147);
        this.cmdClose.Name = StringTable.ains(1114686969);
        this.cmdClose.Size = new System.Drawing.Size(84, 24);
        this.cmdClose.TabIndex = 3;
        this.cmdClose.Text = StringTable.ains(1114686952);
        this.cmdClose.Click += new System.EventHandler(this.OnCloseClick);
        // 
        // PeriodReportForm3
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(573, 203);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.cmdSetting);
        this.Controls.Add(this.cmdPrint);
        this.Controls.Add(this.cmdClose);
        this.Name = StringTable.ains(1115078800);
        this.Text = StringTable.ains(1114643611);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod2.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod1.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dtpPeriod1.Properties)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// IContainer variable component
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton cmdClose;
    private DevExpress.XtraEditors.SimpleButton cmdPrint;
    private DevExpress.XtraEditors.LabelControl label1;
    private DevExpress.XtraEditors.LabelControl label3;
    /// <summary>
    /// Its Click runs OnShowClick, and InitializeDefaults may disable it.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton cmdSetting;
    private System.Windows.Forms.GroupBox groupBox1;
    private DevExpress.XtraEditors.DateEdit dtpPeriod2;
    /// <summary>
    /// Start-date editor; its EditValueChanged drives SetSettlement, while dtpPeriod2 is only read
    /// when LoadStockCard runs.
    /// </summary>
    private DevExpress.XtraEditors.DateEdit dtpPeriod1;

    #endregion
}
