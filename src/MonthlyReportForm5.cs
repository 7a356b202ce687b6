/*
 * Lets the user pick a date, shows the period that contains it, and on a button click fills a data
 * set from two stored procedures plus a cover table, then passes the set to a report designer or
 * preview window. The Load handler sets defaults, and the date picker's change handler recomputes
 * the period. Both report buttons reload data through LoadReportData before opening the report
 * file named by reportName. The date fields are shared state written by cek_day_range and read by
 * LoadReportData, which calls cek_day_range first so the range always reflects the picker.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

public sealed class MonthlyReportForm5 : DevExpress.XtraEditors.XtraForm
{

    //referensi
    private QueryRunner queryRunner;
    private AppDataService dataService = null;

    //variable директории
    private DataSet reportData = new DataSet("iPos");
    private string reportFolder = string.Empty;
    private string reportName = string.Empty;

    //variable расчет дата
    private DateTime reportDate;
    private DateTime previousDate;
    private DateTime startDate;
    private DateTime endDate;
    private DateTime periodStart;
    private DateTime periodEnd;
    string finishedText = "";

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton btnClose;
    private DevExpress.XtraEditors.SimpleButton btnPdf;
    private DevExpress.XtraEditors.SimpleButton btnEdit;
    private System.Windows.Forms.GroupBox groupBox1;
    private DevExpress.XtraEditors.LabelControl labelDate;
    private DevExpress.XtraEditors.LabelControl label372;
    private DevExpress.XtraEditors.DateEdit dateX1;

    public MonthlyReportForm5()
    {
        InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.dataService = new AppDataService(ConfigValues.Session);

        // Report files are looked up in a REPORT subfolder of the executable's directory; the
        // trailing backslash lets file names be appended directly.
        reportFolder = Application.StartupPath + "\\REPORT\\";
    }

    //======================= function
    private void InitializeDefaults()
    {
        //start
        startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        // Adding one month and subtracting one millisecond gives the last instant of the current
        // month, e.g. day 30 at 23:59:59.999 for a 30-day month.
        endDate = endDate.AddMonths(1).AddMilliseconds(-1);
        // Setting the picker raises EditValueChanged, which runs cek_day_range and fills the
        // period label.
        dateX1.EditValue = endDate;
        reportName = "PO_REPORT_002";

        // Either setting disables the designer button, and nothing in this form enables it again.
        if (!AppSettings.AllowReportEdit) btnEdit.Enabled = false;
        if (AppState.CurrentMode == AppState.LicenseLevel.Restricted) btnEdit.Enabled = false;
    }

    private void cek_day_range()
    {
        //start date
        startDate = dateX1.DateTime;
        endDate = dateX1.DateTime;
        previousDate = endDate.AddDays(-1);
        if (startDate.ToString("yyyyMMdd").Equals(endDate.ToString("yyyyMMdd")))
        {
            startDate = endDate;
            previousDate = endDate;
        }

        // periodStart and periodEnd come from the cached settings rather than from date arithmetic
        // here; periodStart becomes reportDate, which is sent to the first three procedure
        // parameters.
        AppSettingsCache.GetMonthRange(startDate, out periodStart, out periodEnd);
        label372.Text = "Periode " + periodStart.ToString("dd-MM-yyyy") + " / " + periodEnd.ToString("dd-MM-yyyy");

        reportDate = periodStart;
    }

    private void LoadReportData()
    {
        DataTable table;
        string query = string.Empty;

        // Tables are cleared first so repeated clicks do not add duplicate table names to the set,
        // and the range is recomputed so the query uses the picker's current value.
        reportData.Tables.Clear();
        cek_day_range();

        query = "call pc_pos_laporan_sales_by_category(?,?,?,?,?,?,?,?)";
        queryRunner.SetQuery(query);
        queryRunner.AddParameter("tanggalAwal", reportDate);
        queryRunner.AddParameter("tanggalAkhir", reportDate);
        queryRunner.AddParameter("periodeAwal", reportDate);
        queryRunner.AddParameter("periodeAkhir", endDate);
        queryRunner.AddParameter("lokasiasal", PermissionChecker.ChildSettings);
        queryRunner.AddParameter("socialmedia", AppSettings.SocialMediaFilter);
        queryRunner.AddParameter("isAktifOnly", 1);
        queryRunner.AddParameter("v_lokasi_kelompok_seq_id", AppSettings.LocationGroupSeqId);

        // A positive result stops the load here, leaving reportData with no tables.
        if (queryRunner.Execute() > 0) return;

        query = "call pc_pos_laporan_struk_with_tax_nonppn()";
        queryRunner.SetQuery(query);
        table = null;
        // The procedure's rows are read into a new table named PC_LAPORAN_STRUK_WITH_TAX_NONPPN; a
        // positive return ends the load before the cover table is built.
        if (queryRunner.FillTable("PC_LAPORAN_STRUK_WITH_TAX_NONPPN", ref table, true) > 0)
        {
            return;
        }
        else
        {
            reportData.Tables.Add(table);
        }

        //create header
        finishedText = "SELESAI " + endDate.ToString("dd-MM-yyyy");
        table = null;
        //tb_laporan_cover
        EntryTable coverTable = new EntryTable();
        // The report id and the store header each switch independently between explicit settings
        // and cached setting keys, chosen by their own flag.
        if (AppSettings.UseCustomReportId)
        {
            coverTable.UpdateField("reportid", AppSettings.CustomReportId);
        }
        else
        {
            coverTable.UpdateField("reportid", AppSettingsCache.GetValue2("001-laporkan"));
        }
        if (AppSettings.UseCustomStoreHeader)
        {
            coverTable.UpdateField("namatoko", AppSettings.StoreName);
            coverTable.UpdateField("namatk", AppSettings.CompanyName);
            coverTable.UpdateField("alamat", AppSettings.StoreAddress);
        }
        else
        {
            coverTable.UpdateField("namatoko", AppSettingsCache.GetValue2("750-rebutan"));
            coverTable.UpdateField(StringTable.GetString(1114686571), AppSettingsCache.GetValue2(StringTable.GetString(1114686489)));
            coverTable.UpdateField("namatk", AppSettingsCache.GetValue2("747-rudapaksa"));
            coverTable.UpdateField("alamat", AppSettingsCache.GetValue2("745-pemodenan"));
        }
        coverTable.UpdateField("reporttitle", AppSettingsCache.GetValue2("753-perdebatan"));
        coverTable.UpdateField("v_periode", AppSettingsCache.GetValue2("327-peringatan"));
        coverTable.UpdateField("selesaiproses", finishedText);
        table = coverTable.GetTable();
        reportData.Tables.Add(table);
        //tb_laporan_cover


    }



    //=============================event

    private void MonthlyReportForm5_Load(object sender, EventArgs e)
    {
        InitializeDefaults();
    }

    private void dateX1_EditValueChanged(object sender, EventArgs e)
    {
        cek_day_range();
    }

    private void btnEdit_Click(object sender, EventArgs e)
    {
        string query = reportName;
        LoadReportData();

        // The path joins the folder, a fixed prefix, reportName and the configured extension;
        // reportName is only set in InitializeDefaults, so the Load handler must have run first.
        ControlBinder.ShowReportWindow(reportFolder + StringTable.GetString(1114673164) + query + AppSettings.ReportFileExtension, reportData);
    }

    private void btnPdf_Click(object sender, EventArgs e)
    {
        string query = reportName;
        LoadReportData();

        // Uses the same path and freshly loaded data as the designer button, but opens the preview
        // window.
        ControlBinder.ShowPreviewWindow(reportFolder + StringTable.GetString(1114673164) + query + AppSettings.ReportFileExtension, reportData);
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the components container only on an explicit dispose, then lets the base form
        // release its controls.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls and wires the click, load and date-change handlers; the SuspendLayout
    /// and BeginInit calls are matched by EndInit and ResumeLayout at the end so layout runs once.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnClose = new DevExpress.XtraEditors.SimpleButton();
        this.btnPdf = new DevExpress.XtraEditors.SimpleButton();
        this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.dateX1 = new DevExpress.XtraEditors.DateEdit();
        this.label372 = new DevExpress.XtraEditors.LabelControl();
        this.labelDate = new DevExpress.XtraEditors.LabelControl();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dateX1.Properties.VistaTimeProperties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateX1.Properties)).BeginInit();
        this.SuspendLayout();
        //
        // btnClose
        //
        this.btnClose.Image = iResLib.Properties.Resources.Tutup_16;
        this.btnClose.Location = new System.Drawing.Point(476, 147);
        this.btnClose.Name = StringTable.GetString(1114686969);
        this.btnClose.Size = new System.Drawing.Size(84, 24);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = StringTable.GetString(1114686952);
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        //
        // btnPdf
        //
        this.btnPdf.Image = iResLib.Properties.Resources.printer;
        this.btnPdf.Location = new System.Drawing.Point(476, 20);
        this.btnPdf.Name = StringTable.GetString(1114686761);
        this.btnPdf.Size = new System.Drawing.Size(84, 24);
        this.btnPdf.TabIndex = 4;
        this.btnPdf.Text = StringTable.GetString(1114686936);
        this.btnPdf.Click += new System.EventHandler(this.btnPdf_Click);
        //
        // btnEdit
        //
        this.btnEdit.Image = iResLib.Properties.Resources.edit_16;
        this.btnEdit.Location = new System.Drawing.Point(476, 49);
        this.btnEdit.Name = StringTable.GetString(1114677075);
        this.btnEdit.Size = new System.Drawing.Size(84, 24);
        this.btnEdit.TabIndex = 73;
        this.btnEdit.Text = StringTable.GetString(1114677059);
        this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
        //
        // groupBox1
        //
        this.groupBox1.Controls.Add(this.dateX1);
        this.groupBox1.Controls.Add(this.label372);
        this.groupBox1.Controls.Add(this.labelDate);
        this.groupBox1.Location = new System.Drawing.Point(12, 13);
        this.groupBox1.Name = StringTable.GetString(1115079426);
        this.groupBox1.Size = new System.Drawing.Size(447, 158);
        this.groupBox1.TabIndex = 74;
        this.groupBox1.TabStop = false;
        //
        // dateX1
        //
        this.dateX1.EditValue = null;
        this.dateX1.Location = new System.Drawing.Point(96, 36);
        this.dateX1.Name = StringTable.GetString(1114686818);
        this.dateX1.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
        this.dateX1.Properties.ValidateOnEnterKey = true;
        this.dateX1.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
        this.dateX1.Size = new System.Drawing.Size(123, 20);
        this.dateX1.TabIndex = 89;
        this.dateX1.EditValueChanged += new System.EventHandler(this.dateX1_EditValueChanged);
        //
        // label372
        //
        this.label372.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.label372.Location = new System.Drawing.Point(96, 62);
        this.label372.Name = StringTable.GetString(1114686790);
        this.label372.Size = new System.Drawing.Size(343, 13);
        this.label372.TabIndex = 88;
        this.label372.Text = StringTable.GetString(1114678098);
        //
        // labelDate
        //
        this.labelDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labelDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labelDate.Location = new System.Drawing.Point(15, 39);
        this.labelDate.Name = StringTable.GetString(1114685316);
        this.labelDate.Size = new System.Drawing.Size(75, 13);
        this.labelDate.TabIndex = 75;
        this.labelDate.Text = StringTable.GetString(1114686639);
        //
        // MonthlyReportForm5
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(583, 203);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.btnEdit);
        this.Controls.Add(this.btnPdf);
        this.Controls.Add(this.btnClose);
        this.Name = StringTable.GetString(1115082241);
        this.Text = StringTable.GetString(1115082281);
        this.Load += new System.EventHandler(this.MonthlyReportForm5_Load);
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dateX1.Properties.VistaTimeProperties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dateX1.Properties)).EndInit();
        this.ResumeLayout(false);
    }
}
