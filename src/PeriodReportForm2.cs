/*
 * Builds a report from the LapLabaRugi table for a period picked in dtBulan and opens it in a
 * preview or report window. Picking a date runs dataWeek, which derives the period bounds and
 * shows them in lblInfo. Either button then runs createDataSet: it recomputes the bounds, drops
 * and refills LapLabaRugi through queryRunner with those bounds as named parameters, then loads
 * that table plus a header table into reportData. The layout file is found by joining the folder
 * of fileXML, title and the report extension.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class PeriodReportForm2 : XtraForm
{

    private QueryRunner queryRunner;
    private AppDataService mdTools;
    /// <summary>
    /// Period bounds that dataWeek recomputes from dtBulan; createDataSet passes four of them to
    /// the query as TGL1, TGL2, TGL1BT and TGL2BT.
    /// </summary>
    private DateTime tglAwal;
    private DateTime tglAkhir;
    private DateTime tglMulaiBT;
    private DateTime tglAkhirBT;
    private DateTime bulanPeriode;
    private DateTime tglSelesaiPeriode;

    public PeriodReportForm2()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        mdTools = new AppDataService(ConfigValues.Session);
        // Only the folder of this path is used, to find report layout files named after title.
        fileXML = Application.StartupPath + @"\Setting\fsLaponganBulanan.xml";
    }

    private void UcLRSetting_Load(object sender, EventArgs e)
    {
        // The start is the first of the current month. The end is one millisecond before the next
        // month starts, so a 30-day month ends at day 30, 23:59:59.999.
        this.tglMulaiBT = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.tglAkhirBT = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        this.tglAkhirBT = this.tglAkhirBT.AddMonths(1).AddMilliseconds(-1);
        this.dtBulan.EditValue = this.tglAkhirBT;
        this.title = "LAPORAN_LABA_RUGI";

        // Reset opens the report window directly. It is disabled when the monthly report right is
        // off or the app runs in staff mode.
        if (!AppSettings.hakAksesRptBulanan)
            this.bpReset.Enabled = false;
        //hak akses user
        if (AppState.CurrentMode == AppState.LicenseLevel.lvStaff)
        {
            this.bpReset.Enabled = false;
        }
    }

    private void dataWeek()
    {
        this.tglMulaiBT = this.dtBulan.DateTime;
        this.tglAkhirBT = this.dtBulan.DateTime;

        this.tglAkhir = this.tglAkhirBT.AddDays(-1);

        if (this.tglMulaiBT.ToString("yyyy-MM-dd").Equals(this.tglAkhirBT.ToString("yyyy-MM-dd")))
        {
            this.tglMulaiBT = this.tglAkhirBT;
            this.tglAkhir = this.tglAkhirBT;
        }

        // GetMonthRange fills both period bounds from the picked date. The first becomes tglAwal,
        // and both appear in lblInfo as day and short month, such as 5-Mar.
        AppSettingsCache.GetMonthRange(this.tglMulaiBT, out this.tglSelesaiPeriode, out this.bulanPeriode);

        this.lblInfo.Text = "Periode=" + this.tglSelesaiPeriode.ToString("d-MMM") + " Sd " + this.bulanPeriode.ToString("d-MMM");
        this.tglAwal = this.tglSelesaiPeriode;
    }

    private void createDataSet()
    {
        DataTable dtTemp;
        String cSQLE = string.Empty;

        reportData.Tables.Clear();

        // dataWeek resets tglAkhirBT from dtBulan on every call, so the millisecond shift below
        // doesn't build up over repeated previews.
        dataWeek();

        // Moves the end back one millisecond, so a date at midnight ends at 23:59:59.999 of the
        // day before.
        this.tglAkhirBT = this.tglAkhirBT.AddMilliseconds(-1);

        cSQLE = "DROP Table IF Exists LapLabaRugi";
        queryRunner.execQueryInternal(cSQLE);
        queryRunner.execQueryInternalPr("TGL1", tglAwal);
        queryRunner.execQueryInternalPr("TGL2", tglAkhir);
        queryRunner.execQueryInternalPr("TGL1BT", tglMulaiBT);
        queryRunner.execQueryInternalPr("TGL2BT", tglAkhirBT);
        queryRunner.execQueryInternalPr("LBRUGIJNGD", PermissionChecker.ChildSettings);
        queryRunner.execQueryInternalPr("LBRUGIJNGDBULAN", AppSettings.JumlahLabaRProdukBulan);
        queryRunner.execQueryInternalPr("PARAM7", 1);
        queryRunner.execQueryInternalPr("PARAM8", AppSettings.LabaRugiParam);

        // A result above zero is treated as failure. reportData then has no tables, since they
        // were cleared at the start.
        if (queryRunner.execSQL() > 0)
            return;

        cSQLE = "SELECT * FROM LapLabaRugi";
        queryRunner.execQueryInternal(cSQLE);
        dtTemp = null;
        if (queryRunner.execDataTableSQL("LapLabaRugi", ref dtTemp, true) > 0)
            return;
        reportData.Tables.Add(dtTemp);

        String periodeCetak = "LAPORAN PERIODE= " + tglAkhirBT.ToString("d-MMM");

        dtTemp = null;
        // The second table carries one set of header fields: company name, address lines, cashier
        // fields and the printed period.
        EntryTable sq = new EntryTable();

        if (AppSettings.UseCustomCompanyName)
        {
            sq.UpdateField("Kpty", AppSettings.CustomCompanyName);
        }
        else
        {
            sq.UpdateField("Kpty", AppSettingsCache.GetValue2("COMP_NAMA"));
        }

        // Custom headers fill Alt, DK1 and DK2 only, leaving Sinop unset.
        if (AppSettings.UseCustomHeader)
        {
            sq.UpdateField("Alt", AppSettings.CustomHeader1);
            sq.UpdateField("DK1", AppSettings.CustomHeader2);
            sq.UpdateField("DK2", AppSettings.CustomHeader3);
        }
        else
        {
            sq.UpdateField("Alt", AppSettingsCache.GetValue2("COMP_ALAMAT"));
            sq.UpdateField("Sinop", AppSettingsCache.GetValue2("COMP_NOTELP"));
            sq.UpdateField("DK1", AppSettingsCache.GetValue2("COMP_DK1"));
            sq.UpdateField("DK2", AppSettingsCache.GetValue2("COMP_DK2"));
        }

        sq.UpdateField("KasirTgl", AppSettingsCache.GetValue2("COMP_KASIRTGL"));
        sq.UpdateField("KasirJM", AppSettingsCache.GetValue2("COMP_KASIRJM"));
        sq.UpdateField("LJb", periodeCetak);
        dtTemp = sq.GetTable();
        reportData.Tables.Add(dtTemp);
    }

    private void bpPreview_Click(object sender, EventArgs e)
    {
        String title = this.title;

        createDataSet();

        // With title LAPORAN_LABA_RUGI, the path is the Setting folder, then LAPORAN_LABA_RUGI,
        // then the report extension.
        ControlBinder.ShowPreviewWindow(Path.GetDirectoryName(fileXML) + @"\" + title + AppSettings.ReportExtension, reportData);
    }

    private void bpReset_Click(object sender, EventArgs e)
    {
        String title = this.title;

        createDataSet();

        // Uses the same data as Preview but opens the report window instead.
        ControlBinder.ShowReportWindow(Path.GetDirectoryName(fileXML) + @"\" + title + AppSettings.ReportExtension, reportData);
    }

    private void bpTutup_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void dtBulan_EditValueChanged(object sender, EventArgs e)
    {
        dataWeek();
    }
}
