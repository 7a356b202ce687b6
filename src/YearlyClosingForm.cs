/*
 * Runs a period-closing job from a small dialog. The user picks a year, the month comes from an
 * application setting, and the form shows that month's date range. Starting the job checks the
 * year, asks for confirmation, locks the controls and runs RunProses on a worker thread. If the
 * month equals AppSettings.ClosingMonth, RunProses sends a fixed series of commands through
 * queryRunner and shows status lines through TampilProses. Failed steps are collected in jumError
 * and KetError and do not stop the run. prosesFinish then reports the result on the UI thread and
 * unlocks the form; blnLagiProses blocks closing while the job runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;
using System.Data.SQLite;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;

public sealed class YearlyClosingForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// One runner serves every step of RunProses, on the worker thread. Each step builds its
    /// command on this shared instance and then executes it, so the steps must not overlap.
    /// </summary>
    private QueryRunner queryRunner;
    private Thread pemProses;
    /// <summary>
    /// Failure count, reset in mulaiProses, raised by the worker and read by prosesFinish. If it is
    /// zero, prosesFinish shows the success message.
    /// </summary>
    private int jumError;
    /// <summary>
    /// Error messages from failed steps, appended one after another and shown together by
    /// prosesFinish.
    /// </summary>
    private string KetError = string.Empty;
    /// <summary>
    /// Set just before the worker starts and cleared in prosesFinish. While it is set,
    /// frmPelPeri_FormClosing cancels every close request.
    /// </summary>
    private bool blnLagiProses;
    /// <summary>
    /// Supplies the three level values (letaks, kedepan, kebelakang) that RunProses uses to group
    /// rows into running totals.
    /// </summary>
    private JournalWriter3 xrfTaxing;
    /// <summary>
    /// Built once here so the worker can hand prosesFinish to Invoke and run it on the UI thread.
    /// </summary>
    private CompletionHandler prosesDel;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.SpinEdit spePeriThn;
    private DevExpress.XtraEditors.LabelControl labTahun;
    private DevExpress.XtraEditors.SimpleButton btnTutupFrm;
    private DevExpress.XtraEditors.SimpleButton btnMulaiProses;
    private DevExpress.XtraEditors.MarqueeProgressBarControl mprLagiProses;
    private DevExpress.XtraEditors.LabelControl labJudul;
    private DevExpress.XtraEditors.LabelControl labProses;
    private DevExpress.XtraEditors.LabelControl labProsesSelesai;
    private DevExpress.XtraEditors.TextEdit txtPeriLalu;
    private DevExpress.XtraEditors.LabelControl labPeri;
    public YearlyClosingForm()
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        xrfTaxing = new JournalWriter3();
        prosesDel = new CompletionHandler(prosesFinish);
        this.blnLagiProses = false;
    }
    //--------------------------------------------------Functions/Procedures--
    private void tampilAwal()
    {
        // Setting the year fires EditValueChanged, which already calls cariPeriode. The explicit
        // call below covers the case where the value did not change and no event fires.
        this.spePeriThn.Value = System.DateTime.Today.Year;
        cariPeriode();
        this.mprLagiProses.Properties.Stopped = true;
        this.labProses.Text = StringTable.Get(1114973888);
    }
    private void cariPeriode()
    {
        int intBln;
        int intThn;
        // The month is not chosen on this form. It comes from the settings cache, and only the
        // year follows the spin edit.
        intBln = System.Convert.ToInt32(AppSettingsCache.GetValue2(StringTable.Get(1114753214)));
        intThn = System.Convert.ToInt32(this.spePeriThn.EditValue);
        this.txtPeriLalu.EditValue = ValueConverter.MonthName(intBln);
        DateTime dtpPeriMulai;
        DateTime dtpPeriAkhir;
        // GetMonthRange gives the start and end dates of the chosen month, and the label below
        // shows both in one format.
        AppSettingsCache.GetMonthRange(new DateTime(intThn, intBln, 1),
                  out dtpPeriMulai, out dtpPeriAkhir);
        this.labPeri.Text = StringTable.Get(1114684883) + dtpPeriMulai.ToString(StringTable.Get(1114684926)) + StringTable.Get(1114684911) + dtpPeriAkhir.ToString(StringTable.Get(1114684926));
    }
    private void mulaiProses()
    {
        // Resets the error state, because the same form can run the job more than once.
        this.jumError = 0;
        this.KetError = string.Empty;
        pemProses = null;
        // Stops early with a warning; nothing is locked and no thread is started.
        if (System.Convert.ToInt32(this.spePeriThn.EditValue) < AppSettings.MinimumYear)
        {
            MessageBox.Show(StringTable.Get(1114973282) + AppSettings.MinimumYear.ToString() + StringTable.Get(1114675397), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        if (MessageBox.Show(StringTable.Get(1114973222) + txtPeriLalu.Text + StringTable.Get(1114670877) + spePeriThn.Text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }
        // The controls stay locked until prosesFinish re-enables them. Locking the year prevents
        // it from changing while the worker reads it.
        this.btnMulaiProses.Enabled = false;
        this.btnTutupFrm.Enabled = false;
        this.spePeriThn.Enabled = false;
        this.mprLagiProses.Properties.Stopped = false;
        // Repaints now, so the locked controls and the running marquee show before the worker
        // starts.
        this.Refresh();
        // Set before Start, so a close request cannot get through in the short time between
        // starting the thread and flagging it.
        this.blnLagiProses = true;
        pemProses = new Thread(new ThreadStart(RunProses));
        pemProses.Start();
    }
    /// <summary>
    /// Works on the worker thread. Each step shows a status line, sets up a command on queryRunner
    /// and runs it inside its own try/catch. A failure adds one to jumError and a message to
    /// KetError, and the next step still runs. If the month is not the closing month, no command
    /// runs and the job reports success.
    /// </summary>
    private void RunProses()
    {
        string perintah;
        string TampilKetProses = string.Empty;
        perintah = string.Empty;
        //Untuk mempersiapkan data
        int intBln = System.Convert.ToInt32(AppSettingsCache.GetValue2(StringTable.Get(1114753214)));
        int intThn = System.Convert.ToInt32(this.spePeriThn.EditValue);
        // For month M of year Y, BlnIni is the first of M and BlnDpn is the first of the next
        // month. In December, the year rolls over to Y+1.
        DateTime BlnIni = new DateTime(intThn, intBln, 1);
        // The last millisecond of the month, from one month ahead minus 1 ms. This gives an
        // inclusive end for the range values passed below.
        DateTime Akhir = BlnIni.AddMonths(1).AddMilliseconds(-1);
        DateTime BlnDpn = BlnIni.AddMonths(1);

        DateTime dtpPeriMulai_Aktif;
        DateTime dtpPeriAkhir_Aktif;
        AppSettingsCache.GetMonthRange(BlnIni, out dtpPeriMulai_Aktif, out dtpPeriAkhir_Aktif);
        DateTime dtbPeriMulaix = dtpPeriMulai_Aktif;

        if (intBln == AppSettings.ClosingMonth)
        {
            string periDepan=string.Empty;
            DateTime perDepan = BlnIni.AddMonths(1);
            // Formats the next month's date as text so it can be placed into the command strings
            // below.
            periDepan = perDepan.ToString(StringTable.Get(1114679620));
            TampilKetProses = StringTable.Get(1114973417);
            this.TampilProses(TampilKetProses);
            perintah = StringTable.Get(1114973331);
            // The single-argument call takes the command text. The following two-argument calls
            // attach named values, such as perDepan here.
            queryRunner.tambahParamWhere( perintah );
            queryRunner.tambahParamWhere(StringTable.Get(1114973535), perDepan);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114973504) + er.Message + StringTable.Get(1114675397);

            }
            TampilKetProses = StringTable.Get(1114973564);
            TampilProses(TampilKetProses);
            perintah = StringTable.Get(1114973440) + periDepan + StringTable.Get(1114973619) + DocumentTypes.GetPrefix(StringTable.Get(1114677674)) + StringTable.Get(1114973137) + DocumentTypes.GetPrefix(StringTable.Get(1114679390)) + StringTable.Get(1114972386);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114682860), dtpPeriMulai_Aktif);
            queryRunner.tambahParamWhere(StringTable.Get(1114683861), dtpPeriAkhir_Aktif);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114975879) + er.Message + StringTable.Get(1114675397);
            }
            TampilKetProses = StringTable.Get(1114975923);
            TampilProses(TampilKetProses);
            perintah = StringTable.Get(1114976120) + periDepan + StringTable.Get(1114976192);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114682860), dtpPeriMulai_Aktif);
            queryRunner.tambahParamWhere(StringTable.Get(1114683861), dtpPeriAkhir_Aktif);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114974771) + er.Message + StringTable.Get(1114675397);
            }
            TampilKetProses = StringTable.Get(1114974767);
            TampilProses(TampilKetProses);
            perintah = StringTable.Get(1114974918);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114973535), perDepan);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114974852) + er.Message + StringTable.Get(1114675397);
            }
            TampilKetProses = StringTable.Get(1114974896);
            TampilProses(TampilKetProses);
            perintah = StringTable.Get(1114975048);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114880262), AppSettings.StoreCode);
            queryRunner.tambahParamWhere(StringTable.Get(1114973535), perDepan);
            queryRunner.tambahParamWhere(StringTable.Get(1114829298), 1);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114974976) + er.Message + StringTable.Get(1114675397);
            }
            TampilKetProses = StringTable.Get(1114975036);
            TampilProses(TampilKetProses);
            perintah = StringTable.Get(1114975169);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114973535), perDepan);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114975116) + er.Message + StringTable.Get(1114675397);
            }
            TampilKetProses = StringTable.Get(1114963710);
            TampilProses(TampilKetProses);
            perintah = StringTable.Get(1114963603);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114682860), dtbPeriMulaix);
            queryRunner.tambahParamWhere(StringTable.Get(1114683861), Akhir);
            queryRunner.tambahParamWhere(StringTable.Get(1114682761), Akhir);
            queryRunner.tambahParamWhere(StringTable.Get(1114682758), Akhir);
            queryRunner.tambahParamWhere(StringTable.Get(1114748287), PermissionChecker.GeneralCustomer);
            queryRunner.tambahParamWhere(StringTable.Get(1114829204), AppSettings.StoreCode);
            queryRunner.tambahParamWhere(StringTable.Get(1114829298), 1);
            queryRunner.tambahParamWhere(StringTable.Get(1114963836), AppSettings.TaxFlag);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114975160) + er.Message + StringTable.Get(1114675397);
            }
            TampilKetProses = StringTable.Get(1114975156);
            TampilProses(TampilKetProses);
            string letaks = this.xrfTaxing.FindIisValue(StringTable.Get(1114691056));
            string kedepan = this.xrfTaxing.FindIisValue(StringTable.Get(1114691040));
            string kebelakang = this.xrfTaxing.FindIisValue(StringTable.Get(1114690964));
            // StoreCode and GeneralCustomer are placed into this command text, and GeneralCustomer
            // is also attached as a named value on the next line.
            perintah = StringTable.Get(1114963910) + periDepan + StringTable.Get(1114652745) + AppSettings.StoreCode + StringTable.Get(1114963858) + PermissionChecker.GeneralCustomer + StringTable.Get(1114963889);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114748287), PermissionChecker.GeneralCustomer);
            DataTable subTabel1 = null;
            // This is the one step whose failure ends the run. A positive return counts as an
            // error and calls prosesFinish right away, skipping the final status line. Nothing is
            // added to KetError here, so the error message shows no detail for this step.
            if (queryRunner.bacaDS(StringTable.Get(1114962983), ref subTabel1, true) > 0)
            {
                jumError++;
                if (this.InvokeRequired)
                {
                    this.Invoke(prosesDel);
                }
                return;
            }
            decimal valLetak = 0;
            decimal valKebelakang = 0;
            decimal valKedepan = 0;
            // Each row adds its signed amount to every total whose level value it matches. The
            // three checks are independent, so a level that matches two values is counted in both.
            foreach (DataRow rowx in subTabel1.Rows)
            {
                decimal XTaxInput;
                decimal XTaxOutput;
                decimal JualDetX;
                string LevelHarga = String.Empty;
                string kdSales = String.Empty;
                LevelHarga = ValueConverter.ToText(rowx[StringTable.Get(1114681232)]);
                kdSales = ValueConverter.ToText(rowx[StringTable.Get(1114680398)]);
                XTaxInput = ValueConverter.ToDecimal(rowx[StringTable.Get(1114963247)]);
                XTaxOutput = ValueConverter.ToDecimal(rowx[StringTable.Get(1114963420)]);
                JualDetX = JournalWriter3.ComputeSignedAmount(kdSales, XTaxInput, XTaxOutput);
                if (LevelHarga.Equals(letaks))
                {
                    valLetak = valLetak + JualDetX;
                }
                if (LevelHarga.Equals(kebelakang))
                {
                    valKebelakang = valKebelakang + JualDetX;
                }
                if (LevelHarga.Equals(kedepan))
                {
                    valKedepan = valKedepan + JualDetX;
                }
                // Rows whose level matches none of the three values are written one by one, each
                // with its own amount and the current time.
                if (!LevelHarga.Equals(letaks) && !LevelHarga.Equals(kebelakang) && !LevelHarga.Equals(kedepan))
                {
                    perintah = StringTable.Get(1114963402) + periDepan + StringTable.Get(1114962525);
                    queryRunner.tambahParamWhere(perintah);
                    queryRunner.tambahParamWhere(StringTable.Get(1114681093), LevelHarga);
                    queryRunner.tambahParamWhere(StringTable.Get(1114829204), AppSettings.StoreCode);
                    queryRunner.tambahParamWhere(StringTable.Get(1114829298), 1);
                    queryRunner.tambahParamWhere(StringTable.Get(1114962537), JualDetX);
                    queryRunner.tambahParamWhere(StringTable.Get(1114748287), PermissionChecker.GeneralCustomer);
                    queryRunner.tambahParamWhere(StringTable.Get(1114962532), System.DateTime.Now);
                    try
                    {
                        queryRunner.lanjutkanPerintah();
                    }
                    catch (Exception er)
                    {
                        jumError++;
                        KetError = KetError + StringTable.Get(1114974285) + er.Message + StringTable.Get(1114675397);
                    }
                }
            }
            // The totals are cumulative: kebelakang includes letak, and kedepan includes both. For
            // example, letak 100, kebelakang 50 and kedepan 20 give 150 and then 170. Only
            // valKedepan is written, under the kedepan level.
            valKebelakang = valKebelakang + valLetak;
            valKedepan = valKedepan + valKebelakang;
            perintah = StringTable.Get(1114963402) + periDepan + StringTable.Get(1114962525);
            queryRunner.tambahParamWhere(perintah);
            queryRunner.tambahParamWhere(StringTable.Get(1114681093), kedepan);
            queryRunner.tambahParamWhere(StringTable.Get(1114829204), AppSettings.StoreCode);
            queryRunner.tambahParamWhere(StringTable.Get(1114829298), 1);
            queryRunner.tambahParamWhere(StringTable.Get(1114962537), valKedepan);
            queryRunner.tambahParamWhere(StringTable.Get(1114748287), PermissionChecker.GeneralCustomer);
            queryRunner.tambahParamWhere(StringTable.Get(1114962532), System.DateTime.Now);
            try
            {
                queryRunner.lanjutkanPerintah();
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114974285) + er.Message + StringTable.Get(1114675397);
            }
            TampilKetProses = StringTable.Get(1114962918);
            TampilProses(TampilKetProses);
            // The next month and year are placed into this final command as numbers.
            perintah = StringTable.Get(1114753576) + BlnDpn.Month.ToString() + StringTable.Get(1114962821) + BlnDpn.Year.ToString() + StringTable.Get(1114962037);
            queryRunner.tambahParamWhere(perintah);
            try
            {
                queryRunner.lanjutkanPerintah();
                // The active period moves to BlnDpn only if this last command succeeds; earlier
                // failures do not prevent it.
                AppSettings.ActiveMonth = BlnDpn.Month;
                AppSettings.ActiveYear = BlnDpn.Year;
            }
            catch (Exception er)
            {
                jumError++;
                KetError = KetError + StringTable.Get(1114974329) + er.Message + StringTable.Get(1114675397);
            }
        }
        TampilKetProses = StringTable.Get(1114974325);
        TampilProses(TampilKetProses);
        // Always true on the worker thread, so prosesFinish runs through Invoke on the UI thread.
        if (this.InvokeRequired)
        {
            this.Invoke(prosesDel);
        }
    }
    /// <summary>
    /// Safe to call from either thread. From the worker, it re-invokes itself on the UI thread,
    /// where InvokeRequired is false and the label is set directly.
    /// </summary>
    private void TampilProses(string pTampilKetProses)
    {
        if (this.labProsesSelesai.InvokeRequired)
        {
            StatusTextHandler lamaProses = new StatusTextHandler(TampilProses);
            // Invoke waits until the UI thread has updated the label, so status lines appear in
            // the same order as the steps.
            this.Invoke(lamaProses, new object[] { pTampilKetProses });
            return;
        }
        this.labProsesSelesai.Text = pTampilKetProses;
        this.Refresh();
    }

    /// <summary>
    /// Runs on the UI thread at the end of every job. It reverses the locking done in mulaiProses
    /// and clears blnLagiProses, so the form can be closed again.
    /// </summary>
    private void prosesFinish()
    {
        if (jumError == 0)
        {
            MessageBox.Show(this, StringTable.Get(1114974235), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
            // KetError holds one message for each failed step that caught an exception.
            MessageBox.Show(this, StringTable.Get(1114974266) + KetError, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        this.btnMulaiProses.Enabled = true;
        this.btnTutupFrm.Enabled = true;
        this.spePeriThn.Enabled = true;
        this.mprLagiProses.Properties.Stopped = true;
        this.blnLagiProses = false;
        this.Refresh();
    }
    //--------------------------------------------------End-Functions/Procedures--
    //--------------------------------------------------Events--
    private void frmPelPeri_Load(object sender, EventArgs e)
    {
        tampilAwal();
    }
    private void btnTutupFrm_Click(object sender, EventArgs e)
    {
        // While a job is running, this close is cancelled by frmPelPeri_FormClosing.
        this.Close();
    }
    private void btnMulaiProses_Click(object sender, EventArgs e)
    {
        mulaiProses();
    }
    private void frmPelPeri_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Cancels every close request while the worker is running, whether it comes from the
        // button or the window frame. This keeps the form alive until prosesFinish runs.
        if (this.blnLagiProses)
        {
            e.Cancel = true;
        }
    }
    private void spePeriThn_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {

    }
    /// <summary>
    /// Each change of year recalculates the date range shown on the form.
    /// </summary>
    private void spePeriThn_EditValueChanged(object sender, EventArgs e)
    {
        cariPeriode();
    }
    //--------------------------------------------------End-Events--

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. The year spin edit starts at 2000, accepts values from 2000 to 2100 and
    /// allows four characters. Its Spin and EditValueChanged events are connected here, before the
    /// form's Load and FormClosing handlers.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YearlyClosingForm));
        this.spePeriThn = new DevExpress.XtraEditors.SpinEdit();
        this.labTahun = new DevExpress.XtraEditors.LabelControl();
        this.mprLagiProses = new DevExpress.XtraEditors.MarqueeProgressBarControl();
        this.labJudul = new DevExpress.XtraEditors.LabelControl();
        this.labProses = new DevExpress.XtraEditors.LabelControl();
        this.labProsesSelesai = new DevExpress.XtraEditors.LabelControl();
        this.txtPeriLalu = new DevExpress.XtraEditors.TextEdit();
        this.labPeri = new DevExpress.XtraEditors.LabelControl();
        this.btnTutupFrm = new DevExpress.XtraEditors.SimpleButton();
        this.btnMulaiProses = new DevExpress.XtraEditors.SimpleButton();
        ((System.ComponentModel.ISupportInitialize)(this.spePeriThn.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.mprLagiProses.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPeriLalu.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // spePeriThn
        // 
        this.spePeriThn.EditValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.spePeriThn.Location = new System.Drawing.Point(281, 257);
        this.spePeriThn.Name = StringTable.Get(1114642815);
        this.spePeriThn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
        this.spePeriThn.Properties.DisplayFormat.FormatString = StringTable.Get(1114642796);
        this.spePeriThn.Properties.Mask.EditMask = StringTable.Get(1114642796);
        this.spePeriThn.Properties.MaxLength = 4;
        this.spePeriThn.Properties.MaxValue = new decimal(new int[] { 2100, 0, 0, 0 });
        this.spePeriThn.Properties.MinValue = new decimal(new int[] { 2000, 0, 0, 0 });
        this.spePeriThn.Size = new System.Drawing.Size(57, 20);
        this.spePeriThn.TabIndex = 77;
        this.spePeriThn.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.spePeriThn_Spin);
        this.spePeriThn.EditValueChanged += new System.EventHandler(this.spePeriThn_EditValueChanged);
        // 
        // labTahun
        // 
        this.labTahun.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        this.labTahun.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labTahun.Location = new System.Drawing.Point(19, 260);
        this.labTahun.Name = StringTable.Get(1114684504);
        this.labTahun.Size = new System.Drawing.Size(121, 13);
        this.labTahun.TabIndex = 78;
        this.labTahun.Text = StringTable.Get(1114974421);
        // 
        // mprLagiProses
        // 
        this.mprLagiProses.EditValue = 0;
        this.mprLagiProses.Location = new System.Drawing.Point(39, 379);
        this.mprLagiProses.Name = StringTable.Get(1114934302);
        this.mprLagiProses.Size = new System.Drawing.Size(353, 18);
        this.mprLagiProses.TabIndex = 81;
        // 
        // labJudul
        // 
        this.labJudul.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labJudul.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labJudul.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labJudul.Location = new System.Drawing.Point(12, 12);
        this.labJudul.Name = StringTable.Get(1114676483);
        this.labJudul.Size = new System.Drawing.Size(403, 28);
        this.labJudul.TabIndex = 82;
        this.labJudul.Text = StringTable.Get(1114974459);
        // 
        // labProses
        // 
        this.labProses.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labProses.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
        this.labProses.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
        this.labProses.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labProses.Location = new System.Drawing.Point(12, 57);
        this.labProses.Name = StringTable.Get(1114973723);
        this.labProses.Size = new System.Drawing.Size(403, 191);
        this.labProses.TabIndex = 83;
        this.labProses.Text = StringTable.Get(1114678098);
        // 
        // labProsesSelesai
        // 
        this.labProsesSelesai.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labProsesSelesai.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labProsesSelesai.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labProsesSelesai.Location = new System.Drawing.Point(19, 355);
        this.labProsesSelesai.Name = StringTable.Get(1114934284);
        this.labProsesSelesai.Size = new System.Drawing.Size(403, 18);
        this.labProsesSelesai.TabIndex = 84;
        this.labProsesSelesai.Text = StringTable.Get(1114678098);
        // 
        // txtPeriLalu
        // 
        this.txtPeriLalu.Enabled = false;
        this.txtPeriLalu.Location = new System.Drawing.Point(146, 257);
        this.txtPeriLalu.Name = StringTable.Get(1114974436);
        this.txtPeriLalu.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
        this.txtPeriLalu.Properties.AppearanceDisabled.Options.UseForeColor = true;
        this.txtPeriLalu.Size = new System.Drawing.Size(129, 20);
        this.txtPeriLalu.TabIndex = 85;
        // 
        // labPeri
        // 
        this.labPeri.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labPeri.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        this.labPeri.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
        this.labPeri.Location = new System.Drawing.Point(19, 282);
        this.labPeri.Name = StringTable.Get(1114974353);
        this.labPeri.Size = new System.Drawing.Size(403, 18);
        this.labPeri.TabIndex = 86;
        this.labPeri.Text = StringTable.Get(1114678098);
        // 
        // btnTutupFrm
        // 
        this.btnTutupFrm.Image = iResLib.Properties.Resources.Tutup_16;
        this.btnTutupFrm.Location = new System.Drawing.Point(342, 411);
        this.btnTutupFrm.Name = StringTable.Get(1114686969);
        this.btnTutupFrm.Size = new System.Drawing.Size(84, 30);
        this.btnTutupFrm.TabIndex = 79;
        this.btnTutupFrm.Text = StringTable.Get(1114686952);
        this.btnTutupFrm.Click += new System.EventHandler(this.btnTutupFrm_Click);
        // 
        // btnMulaiProses
        // 
        this.btnMulaiProses.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnMulaiProses.Appearance.Options.UseFont = true;
        this.btnMulaiProses.Image = iResLib.Properties.Resources.play_16;
        this.btnMulaiProses.Location = new System.Drawing.Point(166, 309);
        this.btnMulaiProses.Name = StringTable.Get(1114642899);
        this.btnMulaiProses.Size = new System.Drawing.Size(95, 32);
        this.btnMulaiProses.TabIndex = 80;
        this.btnMulaiProses.Text = StringTable.Get(1114686899);
        this.btnMulaiProses.Click += new System.EventHandler(this.btnMulaiProses_Click);
        // 
        // YearlyClosingForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(438, 449);
        this.Controls.Add(this.labPeri);
        this.Controls.Add(this.txtPeriLalu);
        this.Controls.Add(this.labProsesSelesai);
        this.Controls.Add(this.labProses);
        this.Controls.Add(this.labJudul);
        this.Controls.Add(this.mprLagiProses);
        this.Controls.Add(this.btnTutupFrm);
        this.Controls.Add(this.btnMulaiProses);
        this.Controls.Add(this.spePeriThn);
        this.Controls.Add(this.labTahun);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1114676726))));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(1114974340);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(1114974379);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPelPeri_FormClosing);
        this.Load += new System.EventHandler(this.frmPelPeri_Load);
        ((System.ComponentModel.ISupportInitialize)(this.spePeriThn.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.mprLagiProses.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPeriLalu.Properties)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Used to call prosesFinish on the UI thread through prosesDel.
    /// </summary>
    private delegate void CompletionHandler();
    /// <summary>
    /// Lets TampilProses call itself through Invoke with a status text.
    /// </summary>
    private delegate void StatusTextHandler(string pTampilKetProses);
}
