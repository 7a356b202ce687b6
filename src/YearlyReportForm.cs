/*
 * Builds a yearly report of acquisition totals and opens it in a report window or a preview. The
 * edit and print handlers pick a report file by the recap checkbox, then call LoadReportData,
 * which refills the shared reportData set. For each of the twelve months, SetMonth fills the date
 * fields that serve as query parameters, and the query runner executes a parameterised statement
 * and then reads per-object totals. Those rows are folded into three category totals, which go
 * into either the detail table or the recap table. A header table built from settings is added
 * last.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

public sealed class YearlyReportForm : DevExpress.XtraEditors.XtraForm
{
    #region Constructor
    /// <summary>
    /// Refilled on every load with the detail, recap and header tables that the report file is
    /// shown with.
    /// </summary>
    private DataSet reportData = new DataSet("RefPos");
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private string reportFolder = string.Empty;
    /// <summary>
    /// SetMonth writes the date fields below and LoadReportData reads them as query parameters, so
    /// SetMonth must run before each month's query.
    /// </summary>
    private DateTime correctionStart;
    private DateTime correctionEnd;
    private DateTime monthStart;
    private DateTime monthEnd;
    private DateTime rangeStart;
    private DateTime rangeEnd;
    private string reportName = string.Empty;
    private string recapReportName = string.Empty;
    private DataTable detailTable;
    private DataTable recapTable;
    public YearlyReportForm()
    {
        InitializeComponent();
        // Both helpers share the session from ConfigValues. Report files are looked up under the
        // Laporan folder beside the executable.
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        reportFolder = Application.StartupPath + @"\Laporan\";
    }

    /// <summary>
    /// New tables on each load stop rows from an earlier click from piling up. The waktu column
    /// holds the month name, and the decimal columns hold totals.
    /// </summary>
    private void CreateTables()
    {
        detailTable = null;
        detailTable = new DataTable("TableRefPosRinci");
        detailTable.Columns.Add("nm_objek_pajak");
        detailTable.Columns.Add("total_perolehan_rinci", typeof(decimal));
        detailTable.Columns.Add("waktu");

        recapTable = null;
        recapTable = new DataTable("TableRefPosRekap");
        recapTable.Columns.Add("bphtb");
        recapTable.Columns.Add("no_pembetulan", typeof(decimal));
        recapTable.Columns.Add("nm_jenis_perolehan");
        recapTable.Columns.Add("tarif_satu_persen", typeof(decimal));
        recapTable.Columns.Add("bphtbr");
        recapTable.Columns.Add("notaris_penjual", typeof(decimal));
        recapTable.Columns.Add("waktu");


    }
    private void InitializeForm()
    {
        // Setting the year changes the spinner's value, which raises YearEdit_EditValueChanged and
        // fills the date label for the current month.
        xls_th.Value = (decimal)DateTime.Today.Year;
        reportName = "rpt_bphtb_bulan";
        recapReportName = "rpt_bphtb_bulan2";
        // The edit button stays enabled only when report list editing is allowed and the program
        // is not in demo mode.
        if (!AppSettings.AllowReportListEdit)
        {
            editButton.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo)
        {
            editButton.Enabled = false;
        }
    }

    private void SetMonth(int month)
    {
        int by = Convert.ToInt32(month);
        // Example for 2023, month 3: monthStart is 1 March 00:00, monthEnd is 31 March
        // 23:59:59.999, and correctionEnd is 28 February 23:59:59.999, the last instant before the
        // month.
        monthStart = new DateTime(Convert.ToInt32(xls_th.EditValue), by, 1);
        monthEnd = monthStart.AddMonths(1).AddMilliseconds(-1);
        correctionEnd = monthStart.AddMilliseconds(-1);
        // The start of the correction window comes from the settings cache for this month, and the
        // label shows that range as yyyyMMdd.
        AppSettingsCache.GetMonthRange(monthStart, out rangeStart, out rangeEnd);
        lb_tgl.Text = "Tanggal Pembetulan : " + rangeStart.ToString("yyyyMMdd") + " - " + rangeEnd.ToString("yyyyMMdd");
        correctionStart = rangeStart;
    }

    private void LoadReportData()
    {
        string query = string.Empty;
        reportData.Tables.Clear();
        CreateTables();

        // After the loop, the date fields and the label hold December's values, whatever month was
        // shown before.
        for (int i = 1; i <= 12; i++)
        {
            SetMonth(i);
            query = "select * from v_BPHTBRinci";
            queryRunner.SetSql(query);
            queryRunner.AddParameter("@pr_TglPembStart", correctionStart);
            queryRunner.AddParameter("@pr_TglPembEnd", correctionEnd);
            queryRunner.AddParameter("@pr_TglSspStart", monthStart);
            queryRunner.AddParameter("@pr_TglSspEnd", monthEnd);
            queryRunner.AddParameter("@pr_CabangId", PermissionChecker.ChildSettings);
            queryRunner.AddParameter("@pr_NamaApp", AppSettings.LocalCurrency);
            queryRunner.AddParameter("@pr_FlagRekapTanggal", 1);
            queryRunner.AddParameter("@pr_PPATId", AppSettings.MoneyRoundingDecimals);
            // A positive return from Execute or Query ends the load at once. In that case
            // reportData holds no tables, and the caller still opens the report with it.
            if (queryRunner.Execute() > 0)
            {
                return;
            }
            query = "select nm_objek_pajak, total_perolehan_rinci from v_Bphtb_Rincian_Umum";
            queryRunner.SetSql(query);
            DataTable resultTable = null;
            if (queryRunner.Query("TableRefPosRinci", ref resultTable, true) > 0)
            {
                return;
            }
            if (chk_rekap.Checked)
            {
                string objectName = string.Empty;
                string inheritanceLabel = string.Empty;
                string saleLabel = string.Empty;
                string girikLabel = string.Empty;
                decimal amount = 0;
                decimal inheritanceTotal = 0, saleTotal = 0, girikTotal = 0;

                // Each month yields one recap row. A category label stays empty when no row of
                // that month matches, and its total stays 0. For example, waris tanah 100 and
                // waris bangunan 50 give PERMOHONAN WARIS with 150.
                foreach (DataRow row in resultTable.Rows)
                {
                    objectName = ValueConverter.ToText(row["nm_objek_pajak"]);
                    amount = ValueConverter.ToDecimal(row["total_perolehan_rinci"]);
                    if (objectName.Equals("Pemindahan Hak Waris Tanah") || objectName.Equals("Pemindahan Hak Waris Bangunan"))
                    {
                        inheritanceLabel = "PERMOHONAN WARIS";
                        inheritanceTotal = inheritanceTotal + amount;
                    }
                    if (objectName.Equals("Hak Jual Beli Bangunan") || objectName.Equals("Penyerahan Hak Karena Akta Splitsing"))
                    {
                        saleLabel = "SKB/AJB/PPJB";
                        saleTotal = saleTotal + amount;
                    }
                    if (objectName.Equals("Surat Bertanah Girik"))
                    {
                        girikLabel = "SKPDKB GIRIK";
                        girikTotal = girikTotal + amount;
                    }
                }
                // The labels go into bphtb, nm_jenis_perolehan and bphtbr. The inheritance, sale
                // and girik totals go into no_pembetulan, tarif_satu_persen and notaris_penjual.
                DataRow cls_DtRow = recapTable.NewRow();
                cls_DtRow["waktu"] = ValueConverter.MonthName(i);
                cls_DtRow["bphtb"] = inheritanceLabel;
                cls_DtRow["nm_jenis_perolehan"] = saleLabel;
                cls_DtRow["bphtbr"] = girikLabel;
                cls_DtRow["no_pembetulan"] = inheritanceTotal;
                cls_DtRow["tarif_satu_persen"] = saleTotal;
                cls_DtRow["notaris_penjual"] = girikTotal;
                recapTable.Rows.Add(cls_DtRow);
            }
            else
            {
                string objectName = string.Empty;
                string inheritanceLabel = string.Empty;
                string saleLabel = string.Empty;
                string notaryLabel = string.Empty;
                decimal amount = 0;
                decimal inheritanceTotal = 0, saleTotal = 0, notaryTotal = 0;
                // This uses the same grouping as the recap branch, but here the girik rows are
                // labelled NOTARIS PENJUAL.
                foreach (DataRow cls_DtRow2 in resultTable.Rows)
                {
                    objectName = ValueConverter.ToText(cls_DtRow2["nm_objek_pajak"]);
                    amount = ValueConverter.ToDecimal(cls_DtRow2["total_perolehan_rinci"]);
                    if (objectName.Equals("Pemindahan Hak Waris Tanah") || objectName.Equals("Pemindahan Hak Waris Bangunan"))
                    {
                        inheritanceLabel = "PERMOHONAN WARIS";
                        inheritanceTotal = inheritanceTotal + amount;
                    }
                    if (objectName.Equals("Hak Jual Beli Bangunan") || objectName.Equals("Penyerahan Hak Karena Akta Splitsing"))
                    {
                        saleLabel = "SKB/AJB/PPJB";
                        saleTotal = saleTotal + amount;
                    }
                    if (objectName.Equals("Surat Bertanah Girik"))
                    {
                        notaryLabel = "NOTARIS PENJUAL";
                        notaryTotal = notaryTotal + amount;
                    }
                }
                // Each month adds three detail rows in a fixed order (inheritance, sale, then the
                // third category), even when a total is 0, so twelve months give 36 rows.
                DataRow cls_DataRow = detailTable.NewRow();
                cls_DataRow["waktu"] = ValueConverter.MonthName(i);
                cls_DataRow["nm_objek_pajak"] = inheritanceLabel;
                cls_DataRow["total_perolehan_rinci"] = inheritanceTotal;
                detailTable.Rows.Add(cls_DataRow);
                cls_DataRow = detailTable.NewRow();
                cls_DataRow["waktu"] = ValueConverter.MonthName(i);
                cls_DataRow["nm_objek_pajak"] = saleLabel;
                cls_DataRow["total_perolehan_rinci"] = saleTotal;
                detailTable.Rows.Add(cls_DataRow);
                cls_DataRow = detailTable.NewRow();
                cls_DataRow["waktu"] = ValueConverter.MonthName(i);
                cls_DataRow["nm_objek_pajak"] = notaryLabel;
                cls_DataRow["total_perolehan_rinci"] = notaryTotal;
                detailTable.Rows.Add(cls_DataRow);
            }
        }
        reportData.Tables.Add(detailTable);
        reportData.Tables.Add(recapTable);

        // The caption is a StringTable text followed by the year as the spinner shows it, and it
        // is stored in the header field NamaCabang.
        string captionText = StringTable.ains(1114687390) + xls_th.Text;
        DataTable headerTable = null;
        EntryTable cls_Laporan = new EntryTable();
        // Each header field takes the configured store or merchant value when its setting is on.
        // Otherwise it takes a value looked up in the settings cache by the given key.
        if (AppSettings.UseReportStoreName)
        {
            cls_Laporan.UpdateField("pr_TglPembStart", AppSettings.ReportStoreName);
        }
        else
        {
            cls_Laporan.UpdateField("pr_TglPembStart", AppSettingsCache.GetValue2("9999-12-31 23:59:59.000"));
        }
        if (AppSettings.UseReportMerchantFields)
        {
            cls_Laporan.UpdateField("pr_TglSspStart", AppSettings.ReportMerchantName);
            cls_Laporan.UpdateField("pr_SspPelampauan1End", AppSettings.ReportMerchantCode);
            cls_Laporan.UpdateField("pr_SspPelampauan2End", AppSettings.ReportOperatorName);
        }
        else
        {
            cls_Laporan.UpdateField("pr_TglSspStart", AppSettingsCache.GetValue2("1900-01-01 23:59:59.000"));
            cls_Laporan.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            cls_Laporan.UpdateField("pr_SspPelampauan1End", AppSettingsCache.GetValue2("1900-01-01 23:59:59.000"));
            cls_Laporan.UpdateField("pr_SspPelampauan2End", AppSettingsCache.GetValue2("1900-01-01 23:59:59.000"));
        }
        // These fields are filled whatever the settings. GetTable then turns all collected fields
        // into the header table, which is added as the third table.
        cls_Laporan.UpdateField("pr_JenistanggalLaporan", AppSettingsCache.GetValue2("1900-01-01 23:59:59.000"));
        cls_Laporan.UpdateField("pr_TglSspEnd", AppSettingsCache.GetValue2("9998-12-31 23:59:59.000"));
        cls_Laporan.UpdateField("NamaCabang", captionText);
        headerTable = cls_Laporan.GetTable();
        reportData.Tables.Add(headerTable);
    }

    #endregion
    #region Event

    private void YearlyReportForm_Load(object sender, EventArgs e)
    {
        InitializeForm();
    }
    private void EditButton_Click(object sender, EventArgs e)
    {
        string fileName = string.Empty;
        // Recap mode uses rpt_bphtb_bulan2 and detail mode uses rpt_bphtb_bulan, both under
        // Laporan\Rpt_BPHTB with the configured suffix. The data is reloaded on every click, so a
        // changed year takes effect.
        if (chk_rekap.Checked)
        {
            fileName = recapReportName;
        }
        else
        {
            fileName = reportName;
        }
        LoadReportData();
        ControlBinder.ShowReportWindow(reportFolder + @"Rpt_BPHTB\" + fileName + AppSettings.ReportFileSuffix, reportData);
    }
    private void PrintButton_Click(object sender, EventArgs e)
    {
        string fileName = string.Empty;
        if (chk_rekap.Checked)
        {
            fileName = recapReportName;
        }
        else
        {
            fileName = reportName;
        }
        // This uses the same file choice and reload as the edit button, but opens a preview
        // instead of the report window.
        LoadReportData();
        ControlBinder.ShowPreviewWindow(reportFolder + @"Rpt_BPHTB\" + fileName + AppSettings.ReportFileSuffix, reportData);
    }
    private void CloseButton_Click(object sender, EventArgs e)
    {
        Close();
    }
    /// <summary>
    /// This only refreshes the date label for today's month in the new year. The report dates are
    /// rebuilt month by month when loading.
    /// </summary>
    private void YearEdit_EditValueChanged(object sender, EventArgs e)
    {
        SetMonth(DateTime.Today.Month);
    }
    #endregion

    #region Designer
    private System.ComponentModel.IContainer components;
    private SimpleButton closeButton;
    private SimpleButton printButton;
    private SimpleButton editButton;
    private GroupBox groupBox;
    private LabelControl yearLabel;
    private SpinEdit xls_th;
    private LabelControl lb_tgl;
    private CheckEdit chk_rekap;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the year spinner (limited to 2000–2100 and four characters), the recap checkbox,
    /// the date label and three buttons. It also wires the click, load and value-change handlers.
    /// </summary>
    private void InitializeComponent()
    {
        groupBox = new GroupBox();
        chk_rekap = new CheckEdit();
        lb_tgl = new LabelControl();
        yearLabel = new LabelControl();
        xls_th = new SpinEdit();
        editButton = new SimpleButton();
        printButton = new SimpleButton();
        closeButton = new SimpleButton();
        groupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)chk_rekap.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xls_th.Properties).BeginInit();
        SuspendLayout();

        groupBox.Controls.Add(chk_rekap);
        groupBox.Controls.Add(lb_tgl);
        groupBox.Controls.Add(yearLabel);
        groupBox.Controls.Add(xls_th);
        groupBox.Location = new System.Drawing.Point(12, 13);
        groupBox.Name = StringTable.ains(1115079426);
        groupBox.Size = new System.Drawing.Size(447, 158);
        groupBox.TabIndex = 74;
        groupBox.TabStop = false;

        chk_rekap.Location = new System.Drawing.Point(94, 99);
        chk_rekap.Name = StringTable.ains(1115083350);
        chk_rekap.Properties.Caption = StringTable.ains(1115083335);
        chk_rekap.Size = new System.Drawing.Size(193, 19);
        chk_rekap.TabIndex = 90;

        lb_tgl.AutoSizeMode = LabelAutoSizeMode.None;
        lb_tgl.Location = new System.Drawing.Point(96, 62);
        lb_tgl.Name = StringTable.ains(1114686790);
        lb_tgl.Size = new System.Drawing.Size(343, 13);
        lb_tgl.TabIndex = 88;
        lb_tgl.Text = StringTable.ains(1114678098);

        yearLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        yearLabel.AutoSizeMode = LabelAutoSizeMode.None;
        yearLabel.Location = new System.Drawing.Point(15, 39);
        yearLabel.Name = StringTable.ains(1114685316);
        yearLabel.Size = new System.Drawing.Size(75, 13);
        yearLabel.TabIndex = 75;
        yearLabel.Text = StringTable.ains(1114686639);

        xls_th.EditValue = new decimal(2000);
        xls_th.Location = new System.Drawing.Point(96, 36);
        xls_th.Name = StringTable.ains(1114642815);
        xls_th.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
        xls_th.Properties.DisplayFormat.FormatString = StringTable.ains(1114642796);
        xls_th.Properties.Mask.EditMask = StringTable.ains(1114642796);
        xls_th.Properties.MaxLength = 4;
        xls_th.Properties.MaxValue = new decimal(2100);
        xls_th.Properties.MinValue = new decimal(2000);
        xls_th.Size = new System.Drawing.Size(57, 20);
        xls_th.TabIndex = 74;
        xls_th.EditValueChanged += new EventHandler(YearEdit_EditValueChanged);

        editButton.Image = iResLib.Properties.Resources.edit_16;
        editButton.Location = new System.Drawing.Point(476, 49);
        editButton.Name = StringTable.ains(1114677075);
        editButton.Size = new System.Drawing.Size(84, 24);
        editButton.TabIndex = 73;
        editButton.Text = StringTable.ains(1114677059);
        editButton.Click += new EventHandler(EditButton_Click);

        printButton.Image = iResLib.Properties.Resources.printer;
        printButton.Location = new System.Drawing.Point(476, 20);
        printButton.Name = StringTable.ains(1114686761);
        printButton.Size = new System.Drawing.Size(84, 24);
        printButton.TabIndex = 4;
        printButton.Text = StringTable.ains(1114686936);
        printButton.Click += new EventHandler(PrintButton_Click);

        closeButton.Image = iResLib.Properties.Resources.Tutup_16;
        closeButton.Location = new System.Drawing.Point(476, 147);
        closeButton.Name = StringTable.ains(1114686969);
        closeButton.Size = new System.Drawing.Size(84, 24);
        closeButton.TabIndex = 1;
        closeButton.Text = StringTable.ains(1114686952);
        closeButton.Click += new EventHandler(CloseButton_Click);

        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(583, 203);
        Controls.Add(groupBox);
        Controls.Add(editButton);
        Controls.Add(printButton);
        Controls.Add(closeButton);
        Name = StringTable.ains(1115083702);
        Text = StringTable.ains(1115082846);
        Load += new EventHandler(YearlyReportForm_Load);
        groupBox.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)chk_rekap.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)xls_th.Properties).EndInit();
        ResumeLayout(false);
    }
    #endregion

#pragma warning restore 1591
}
