/*
 * A dialog where the user picks a month and year, sees the matching period range, and opens a
 * report built from a design file and a table of header fields. Form_Load fills the month list and
 * defaults both pickers to today. Any change to either picker calls UpdatePeriod, which recomputes
 * the period fields and the label. Both buttons call PrepareReportData, which rebuilds the dataset
 * from scratch, and then hand the design path and dataset to a report window or a preview window.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using iResLib.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class MonthlyReportForm3 : XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService appDataService;
    private DateTime selectedDate;
    private DateTime previousPeriodEnd;
    private DateTime periodStart;
    private DateTime periodEnd;
    private DateTime rangeStart;
    private DateTime rangeEnd;
    private IContainer components;
    private SimpleButton btnClose;
    private SimpleButton btncetak;
    private SimpleButton btnlihat;
    private GroupBox groupBox1;
    private SpinEdit speTahun;
    private ComboBoxEdit cboBulan;
    private LabelControl labelControl2;
    private LabelControl lblPeriode;
    /// <summary>
    /// The same dataset is reused across clicks, so PrepareReportData clears its tables first to
    /// keep one header table per build.
    /// </summary>
    private DataSet reportData = new DataSet("ds_lci00vr09");
    private string semuacabang = string.Empty;
    private string _namalaporan = string.Empty;

    public MonthlyReportForm3()
    {
        this.InitializeComponent();
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.appDataService = new AppDataService(ConfigValues.Session);
        this.semuacabang = System.Windows.Forms.Application.StartupPath + @"\Report\report_design\";
    }

    private void InitializeForm()
    {
        ValueConverter.FillMonths(this.cboBulan);
        this.cboBulan.EditValue = ValueConverter.GetMonthName(System.DateTime.Today.Month);
        this.speTahun.Value = System.DateTime.Today.Year;
        this._namalaporan = "lci00rb06";
        // Either check alone disables btnlihat; btncetak stays enabled in both cases.
        if (!AppSettings.AllowPreview)
        {
            this.btnlihat.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo)
        {
            this.btnlihat.Enabled = false;
        }
    }

    private void UpdatePeriod()
    {
        // SelectedIndex is zero-based, so adding one gives months 1 to 12; with no selection the
        // month would be 0 and the DateTime constructor would throw.
        this.periodStart = new DateTime(Convert.ToInt32(this.speTahun.EditValue), this.cboBulan.SelectedIndex + 1, 1);
        // For month 3, periodStart is 1 March at midnight, periodEnd is the last millisecond of 31
        // March, and previousPeriodEnd is the last millisecond of 28 or 29 February.
        this.periodEnd = this.periodStart.AddMonths(1).AddMilliseconds(-1.0);
        this.previousPeriodEnd = this.periodStart.AddMilliseconds(-1.0);
        // The label and selectedDate use the range returned here, not the calendar bounds computed
        // above.
        AppSettingsCache.GetMonthRange(this.periodStart, out this.rangeStart, out this.rangeEnd);
        this.lblPeriode.Text = "Periode " + this.rangeStart.ToString("dd-MM-yyyy") + " s/d " + this.rangeEnd.ToString("dd-MM-yyyy");
        this.selectedDate = this.rangeStart;
    }

    private void PrepareReportData()
    {
        this.reportData.Tables.Clear();
        // UpdatePeriod is called again so the period fields match the pickers even if no change
        // event has fired since load.
        this.UpdatePeriod();
        string str = "PERIODE: " + this.cboBulan.Text + " " + this.speTahun.Text;
        DataTable dataTable = null;
        EntryTable entries = new EntryTable();
        // The user name comes from the logged-in settings or from the cached settings table,
        // depending on the setting flag.
        if (AppSettings.UseLoggedInUser)
        {
            entries.UpdateField("USERNAME", AppSettings.UserName);
        }
        else
        {
            entries.UpdateField("USERNAME", AppSettingsCache.GetValue2("USERNAME"));
        }
        // The four company fields come either all from settings or all from the cache, never
        // mixed.
        if (AppSettings.UseCompanyInfo)
        {
            entries.UpdateField("NAMA", AppSettings.CompanyName);
            entries.UpdateField("ALAMAT", AppSettings.CompanyAddress);
            entries.UpdateField("TELPO", AppSettings.CompanyPhone);
            entries.UpdateField("EMAIL", AppSettings.CompanyEmail);
        }
        else
        {
            entries.UpdateField("NAMA", AppSettingsCache.GetValue2("NAME_INFO"));
            entries.UpdateField("ALAMAT", AppSettingsCache.GetValue2("ADDRS_INFO"));
            entries.UpdateField("TELPO", AppSettingsCache.GetValue2("PHONE_INFO"));
            entries.UpdateField("EMAIL", AppSettingsCache.GetValue2("EMAIL_INFO"));
        }
        entries.UpdateField("LOGO", AppSettingsCache.GetValue2("LOGO_INFO"));
        entries.UpdateField(StringTable.GetString(1114686674), AppSettingsCache.GetValue2(StringTable.GetString(1114686668)));
        entries.UpdateField("PERIODE", str);
        entries.UpdateField(StringTable.GetString(1114642558), DateTime.Now.ToLongDateString());
        entries.UpdateField("TAHUN", this.speTahun.Text);
        entries.UpdateField("BULAN", this.cboBulan.Text);
        entries.UpdateField("TITLE_LAPORAN", "DAFTAR HADIAH");
        entries.UpdateField("JUDUL", "REKAP NOMOR POLIS PER BAGIAN");
        entries.UpdateField("NAMACABANG", StringTable.GetString(1115422754));
        entries.UpdateField("TITLE_WARNING", "TIKET HADIAH UNDIAN GRATIS BERHADIAH");
        // The fixed amount 10000 is passed through NumberToWords before being stored.
        entries.UpdateField(StringTable.GetString(1115422912), NumberToWords.ToWords(new decimal(10000)));
        // The key carries the month number, so March writes KETSBELUM3; only the selected month's
        // key gets a value.
        entries.UpdateField("KETSBELUM" + Convert.ToString(this.cboBulan.SelectedIndex + 1), StringTable.GetString(1114675138));
        dataTable = entries.GetTable();
        this.reportData.Tables.Add(dataTable);
    }

    private void Form_Load(object sender, System.EventArgs e)
    {
        this.InitializeForm();
    }

    private void btnlihat_Click(object sender, System.EventArgs e)
    {
        string jobname = this._namalaporan;
        this.PrepareReportData();
        // The design path is the report folder, a backslash, the report name and the configured
        // extension.
        ControlBinder.ShowReportWindow(this.semuacabang + @"\" + jobname + AppSettings.ReportExtension, this.reportData);
    }

    private void btncetak_Click(object sender, System.EventArgs e)
    {
        string jobname = this._namalaporan;
        this.PrepareReportData();
        // Same data preparation as btnlihat_Click; only the window that receives the dataset
        // differs.
        ControlBinder.ShowPreviewWindow(this.semuacabang + @"\" + jobname + AppSettings.ReportExtension, this.reportData);
    }

    private void tutup_Click(object sender, System.EventArgs e)
    {
        base.Close();
    }

    private void cboBulan_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        this.UpdatePeriod();
    }

    private void speTahun_EditValueChanged(object sender, System.EventArgs e)
    {
        this.UpdatePeriod();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// speTahun is limited to 2000–2100 with a four-digit mask, and cboBulan disallows typing, so
    /// months are chosen only from its list.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBox1 = new GroupBox();
        this.lblPeriode = new LabelControl();
        this.labelControl2 = new LabelControl();
        this.speTahun = new SpinEdit();
        this.cboBulan = new ComboBoxEdit();
        this.btnlihat = new SimpleButton();
        this.btncetak = new SimpleButton();
        this.btnClose = new SimpleButton();
        this.groupBox1.SuspendLayout();
        this.speTahun.Properties.BeginInit();
        this.cboBulan.Properties.BeginInit();
        base.SuspendLayout();
        this.groupBox1.Controls.Add(this.lblPeriode);
        this.groupBox1.Controls.Add(this.labelControl2);
        this.groupBox1.Controls.Add(this.speTahun);
        this.groupBox1.Controls.Add(this.cboBulan);
        this.groupBox1.Location = new Point(12, 13);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(447, 158);
        this.groupBox1.TabIndex = 0x4a;
        this.groupBox1.TabStop = false;
        this.lblPeriode.AutoSizeMode = LabelAutoSizeMode.None;
        this.lblPeriode.Location = new Point(96, 62);
        this.lblPeriode.Name = "lblPeriode";
        this.lblPeriode.Size = new Size(0x157, 13);
        this.lblPeriode.TabIndex = 0x58;
        this.lblPeriode.Text = StringTable.GetString(1114678098);
        this.labelControl2.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        this.labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
        this.labelControl2.Location = new Point(15, 39);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new Size(75, 13);
        this.labelControl2.TabIndex = 0x4b;
        this.labelControl2.Text = "PERIODE BULAN";
        this.speTahun.EditValue = 2000M;
        this.speTahun.Location = new Point(0xe1, 0x24);
        this.speTahun.Name = "speTahun";
        this.speTahun.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        this.speTahun.Properties.DisplayFormat.FormatString = "####";
        this.speTahun.Properties.Mask.EditMask = "####";
        this.speTahun.Properties.MaxLength = 4;
        this.speTahun.Properties.MaxValue = 2100M;
        this.speTahun.Properties.MinValue = 2000M;
        this.speTahun.Size = new Size(0x39, 20);
        this.speTahun.TabIndex = 0x4a;
        this.speTahun.EditValueChanged += new EventHandler(this.speTahun_EditValueChanged);
        this.cboBulan.Location = new Point(0x60, 0x24);
        this.cboBulan.Name = "cboBulan";
        this.cboBulan.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        this.cboBulan.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        this.cboBulan.Properties.ValidateOnEnterKey = true;
        this.cboBulan.Size = new Size(0x7b, 20);
        this.cboBulan.TabIndex = 0x49;
        this.cboBulan.SelectedIndexChanged += new EventHandler(this.cboBulan_SelectedIndexChanged);
        this.btnlihat.Image = Resources.edit_16;
        this.btnlihat.Location = new Point(0x1dc, 0x31);
        this.btnlihat.Name = "btnlihat";
        this.btnlihat.Size = new Size(0x54, 0x18);
        this.btnlihat.TabIndex = 0x49;
        this.btnlihat.Text = "Lihat";
        this.btnlihat.Click += new EventHandler(this.btnlihat_Click);
        this.btncetak.Image = Resources.printer;
        this.btncetak.Location = new Point(0x1dc, 20);
        this.btncetak.Name = "btncetak";
        this.btncetak.Size = new Size(0x54, 0x18);
        this.btncetak.TabIndex = 4;
        this.btncetak.Text = "&Print";
        this.btncetak.Click += new EventHandler(this.btncetak_Click);
        this.btnClose.Image = Resources.Tutup_16;
        this.btnClose.Location = new Point(0x1dc, 0x93);
        this.btnClose.Name = "tutup";
        this.btnClose.Size = new Size(0x54, 0x18);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = "&Tutup";
        this.btnClose.Click += new EventHandler(this.tutup_Click);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(583, 203);
        base.Controls.Add(this.groupBox1);
        base.Controls.Add(this.btnlihat);
        base.Controls.Add(this.btncetak);
        base.Controls.Add(this.btnClose);
        base.Name = "MonthlyReportForm3";
        this.Text = "Daftar Hadiah";
        base.Load += new EventHandler(this.Form_Load);
        this.groupBox1.ResumeLayout(false);
        this.speTahun.Properties.EndInit();
        this.cboBulan.Properties.EndInit();
        base.ResumeLayout(false);
    }
}
