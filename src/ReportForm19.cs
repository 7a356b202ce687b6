/*
 * Builds a sales-invoice ledger report for a chosen date range and an optional customer, then
 * opens it in a report or preview window. The load handler sets default dates and fills the
 * customer lookup. Each button click runs blankSq, then fill_data, then display_data, in that
 * order, and all three share the date fields. fill_data writes opening-balance rows and movement
 * rows into TBL_susuni, sorts them, carries a running balance per Faktur and copies the result
 * into sortedTable. That table goes into reportData, and display_data then adds a header table to
 * the same DataSet.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class ReportForm19 : DevExpress.XtraEditors.XtraForm
{
    #region
    QueryRunner queryRunner;
    AppDataService zsqlSC;
    JournalWriter3 ClLap;

    DateTime fromDate;
    DateTime sampaiDate;
    DateTime startDate;
    DateTime endDate;
    DateTime StartPeriodeAktif;
    DateTime EndPeriodeAktif;

    // data tabel temp yang di buat di class lap 
    DataSet reportData = new DataSet("ds");
    /// <summary>
    /// Receives the sorted rows with their balances, and is the table handed to reportData.
    /// createTable rebuilds it empty with TBL_susuni's schema.
    /// </summary>
    DataTable sortedTable = null;
    /// <summary>
    /// Working table holding unsorted opening and movement rows; rebuilt by every createTable call.
    /// </summary>
    DataTable TBL_susuni;

    /// <summary>
    /// Middle part of the report file name, set only for the "mn" and "mk" report codes; any other
    /// code leaves it empty.
    /// </summary>
    string tmValue = string.Empty;
    string strReport = string.Empty;
    string sWhat = string.Empty;

    PermissionChecker permissionChecker;

    #endregion  

    # region

    /// <summary>
    /// vReport selects the report variant through sWhat. Report files are looked up in a "report"
    /// folder under the application's startup path.
    /// </summary>
    public ReportForm19(string vReport)
    {
        InitializeComponent();
        queryRunner = new QueryRunner(ConfigValues.Session);
        zsqlSC = new AppDataService(ConfigValues.Session);
        ClLap = new JournalWriter3();
        permissionChecker = new PermissionChecker();

        sWhat = vReport;
        strReport = Application.StartupPath + @"\report\";
    }
    #endregion

    #region Funct

    /// <summary>
    /// Recreates TBL_susuni with 16 columns and gives sortedTable an empty copy of that schema, so
    /// both tables always share the same column set. fill_data calls it before each fill, so rows
    /// from an earlier click are not carried over.
    /// </summary>
    private void createTable()
    {
        TBL_susuni = null;
        TBL_susuni = new System.Data.DataTable("TBL_susuni");

        TBL_susuni.Columns.Add("Faktur");
        TBL_susuni.Columns.Add("Susunan");
        TBL_susuni.Columns.Add("Kronologis", typeof(int));
        TBL_susuni.Columns.Add("Gudang");
        TBL_susuni.Columns.Add("Tanggal", typeof(System.DateTime));
        TBL_susuni.Columns.Add("Keterangan");
        TBL_susuni.Columns.Add("Keterangan2");
        TBL_susuni.Columns.Add("TYPE");

        TBL_susuni.Columns.Add("Harga Pokok", typeof(decimal));
        TBL_susuni.Columns.Add("Debit", typeof(decimal));
        TBL_susuni.Columns.Add("Kredit", typeof(decimal));
        TBL_susuni.Columns.Add("Saldo Debit", typeof(decimal));

        TBL_susuni.Columns.Add("Debit HP", typeof(decimal));
        TBL_susuni.Columns.Add("Kredit HP", typeof(decimal));
        TBL_susuni.Columns.Add("Saldo Debit HP", typeof(decimal));

        TBL_susuni.Columns.Add("VT");

        sortedTable = TBL_susuni.Copy();
    }

    #endregion

    /// <summary>
    /// Defaults the range to the whole current month. For a 30-day month, the 1st plus one month
    /// minus one day gives the 30th.
    /// </summary>
    private void ReportForm19_Load(object sender, EventArgs e)
    {
        #region Fill Date

        fromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        sampaiDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        sampaiDate = sampaiDate.AddMonths(1).AddDays(-1);

        tPeriode1.EditValue = fromDate;
        tPeriode2.EditValue = sampaiDate;

        //Periode Aktif
        endDate = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);


        // Central or unset license levels get the lookup with no filter fragment and false as the
        // last flag; other levels pass a filter from StringTable and true.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.PUSAT || AppSettings.CurrentLicenseLevel == 0)
        {
            ClLap.PopulateLookUpWithFlags(tCustomer, "", true, false);
        }
        else
        {
            ClLap.PopulateLookUpWithFlags(tCustomer, StringTable.ains(1114680622), true, true);
        }

        // An empty customer means no customer filter: getCustomer and getSales add their SQL
        // fragments only when this value is non-empty.
        tCustomer.EditValue = "";

        if (sWhat.Equals("mn"))
        {
            tmValue = StringTable.ains(1114684760);
        }
        if (sWhat.Equals("mk"))
        {
            tmValue = StringTable.ains(1114684719);
        }

        // Either condition alone disables the Excel button.
        if (!AppSettings.AllowReportListEdit)
        {
            BtnCetak.Enabled = false;
        }
        if (AppState.CurrentMode == AppState.LicenseLevel.Demo)
        {
            BtnCetak.Enabled = false;
        }

        // Builds the tables here so they exist before any button is clicked.
        createTable();

        #endregion
    }

    /// <summary>
    /// Same flow as BtnTampil_PDF, except there is no permission check and it opens
    /// ShowReportWindow instead of the preview window.
    /// </summary>
    private void BtnTampil_Click(object sender, EventArgs e)
    {
        string rep = tmValue;

        if (!blankSq())
        {
            return;
        }

        fill_data();
        display_data();
        ControlBinder.ShowReportWindow(strReport + "rl_" + rep + AppSettings.ReportFileSuffix, reportData);
    }

    private void BtnTampil_PDF(object sender, EventArgs e)
    {
        string rep = tmValue;

        // Proceeds if the user has read access in general, or has access by level name for the
        // selected customer. Otherwise the click does nothing and shows no message.
        if (permissionChecker.HasAccess(StringTable.ains(1114686615), PermissionChecker.AccessLevel.Read, false) || permissionChecker.HasAccessByLevelName(StringTable.ains(1114686615), tCustomer.EditValue.ToString(), true))
        {
            if (!blankSq())
            {
                return;
            }
            fill_data();
            display_data();
            ControlBinder.ShowPreviewWindow(strReport + "rl_" + rep + AppSettings.ReportFileSuffix, reportData);
        }
        else
        {
            return;
        }

    }

    private void BtnBatal_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void tPeriode1_EditValueChanged(object sender, EventArgs e)
    {
        UpdateActivePeriod();
    }

    /// <summary>
    /// Reloads the customer list every time the lookup gets focus, with the same branching as the
    /// load handler.
    /// </summary>
    private void tCustomer_Enter(object sender, EventArgs e)
    {
        #region tCustomer Enter

        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.PUSAT || AppSettings.CurrentLicenseLevel == 0)
        {
            ClLap.PopulateLookUpWithFlags(tCustomer, "", true, false);
        }
        else
        {
            ClLap.PopulateLookUpWithFlags(tCustomer, StringTable.ains(1114680622), true, true);
        }

        #endregion
    }

    #region Function

    /// <summary>
    /// Recomputes the active period from the start date and refreshes the label. It also sets
    /// startDate and endDate, which become parameters of the opening-balance query.
    /// </summary>
    private void UpdateActivePeriod()
    {
        fromDate = tPeriode1.DateTime;
        startDate = tPeriode1.DateTime;

        // Year 1 is what an empty date editor gives back, so the current time is used in its
        // place.
        if (startDate.Year == 1)
            startDate = DateTime.Now;

        // Moving back 1 ms makes the bound end just before the chosen day. Midnight on the 1st
        // becomes 23:59:59.999 on the previous day.
        startDate = startDate.AddMilliseconds(-1);

        AppSettingsCache.GetMonthRange(fromDate, out StartPeriodeAktif, out EndPeriodeAktif);
        lPeriodeAktif.Text = "Periode aktif transaksi adalah " + StartPeriodeAktif.ToString("dd")
                                                         + " s/d " + EndPeriodeAktif.ToString("dd");
        // Replaces the value set from the cumulative settings in the load handler. The
        // opening-balance query always sees the start of the active period.
        endDate = StartPeriodeAktif;
    }

    /// <summary>
    /// Returns true when the range lies inside the active period; otherwise it shows a warning and
    /// returns false. As a side effect it updates fromDate, sampaiDate and the active-period fields
    /// used later by fill_data.
    /// </summary>
    private bool blankSq()
    {
        DateTime dari = tPeriode1.DateTime;
        DateTime sampai = tPeriode2.DateTime;

        fromDate = tPeriode1.DateTime;
        sampaiDate = tPeriode2.DateTime;

        UpdateActivePeriod();

        // Moves the end date to the last millisecond of its day, so movements on that day are
        // included. The range check below still uses the raw value, sampai.
        sampaiDate = sampaiDate.AddDays(1).AddMilliseconds(-1);

        // Both dates must be on or after the period start, and the end date must be on or before
        // the period end.
        if (StartPeriodeAktif <= dari && StartPeriodeAktif <= sampai && sampai <= EndPeriodeAktif)
        {
            return true;
        }

        MessageBox.Show("Tanggal di luar range periode aktif : " + lPeriodeAktif.Text, AppInfo.Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return false;
    }

    /// <summary>
    /// getCustomer and getSales both depend only on whether a customer is chosen. They insert
    /// different fragments into their queries.
    /// </summary>
    private string getCustomer()
    {
        string sWhwere = string.Empty;

        if (!tCustomer.EditValue.ToString().Equals(""))
        {
            sWhwere = sWhwere + StringTable.ains(1114683995);
        }
        return sWhwere;
    }

    private string getSales()
    {
        string sWhwere = string.Empty;

        if (!tCustomer.EditValue.ToString().Equals(""))
        {
            sWhwere = sWhwere + StringTable.ains(1114684010);
        }
        return sWhwere;
    }

    private void fill_data()
    {
        // Clearing removes the header and detail tables from an earlier click before new ones are
        // added.
        reportData.Tables.Clear();
        createTable();

        DataRow dr, dr1, druang;
        decimal debit, kredit;
        string vt, faktur;
        decimal debitHP, kreditHP;
        string fakturLama;
        string sql = string.Empty;

        #region Saldo Awal

        UpdateActivePeriod();
        // The opening-balance SQL is put together from fixed pieces and the two optional customer
        // fragments. The customer parameter is added even when no customer is chosen.
        sql = StringTable.ains(1114683910) + getSales() + StringTable.ains(1114684301) + getCustomer() + StringTable.ains(1114683560);
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114682860), endDate);
        queryRunner.AddParameter(StringTable.ains(1114683861), startDate);
        queryRunner.AddParameter(StringTable.ains(1114683844), sampaiDate);
        queryRunner.AddParameter(StringTable.ains(1114681093), tCustomer.EditValue);

        decimal kurs;
        string tipe;
        decimal saldoHP, saldo;
        int kronologis;
        DataTable TBL_ajs = null;
        // A positive result from Query ends the fill at this point, so no detail table is added to
        // reportData.
        if (queryRunner.Query(StringTable.ains(1114684760), ref TBL_ajs, true) > 0)
        {
            return;
        }

        string operasi;
        decimal saldoAwal = 0;
        decimal saldoAwalHP = 0;
        debit = 0;
        kredit = 0;
        debitHP = 0;
        kreditHP = 0;
        kurs = 0;
        saldoHP = 0;
        saldo = 0;
        kronologis = 0;
        vt = string.Empty;
        faktur = string.Empty;
        fakturLama = string.Empty;
        tipe = string.Empty;
        string mataUang = string.Empty;
        operasi = string.Empty;

        foreach (DataRow drjual in TBL_ajs.Rows)
        {
            vt = ValueConverter.ToText(drjual["VT"]);
            debit = ValueConverter.ToDecimal(drjual["Debit"]);
            kredit = ValueConverter.ToDecimal(drjual["Kredit"]);

            // The sign depends on VT. One code gives debit minus credit, and two others give
            // credit minus debit. For any other VT the previous row's opening balance is kept.
            if (vt.Equals(StringTable.ains(1114680445)))
            {
                saldoAwal = debit - kredit;
                saldoAwalHP = debit - kredit;
            }
            else if (vt.Equals(StringTable.ains(1114674242)) || vt.Equals(StringTable.ains(1114674298)))
            {
                saldoAwal = kredit - debit;
                saldoAwalHP = kredit - debit;
            }

            // Opening rows have Kronologis 0, a null Tanggal and zero amounts. The sort later
            // places them first in their Faktur, and their Saldo columns seed the running balance.
            dr1 = TBL_susuni.NewRow();
            dr1["Faktur"] = ValueConverter.ToText(drjual["Faktur"]);
            dr1["Susunan"] = ValueConverter.ToText(drjual["Susunan"]);
            dr1["Kronologis"] = 0;
            dr1["Tanggal"] = DBNull.Value;
            dr1["VT"] = ValueConverter.ToText(drjual["VT"]);
            dr1["Keterangan"] = StringTable.ains(1114683892);
            dr1["Keterangan2"] = StringTable.ains(1114678098);
            dr1["TYPE"] = ValueConverter.ToText(drjual["TYPE"]);
            dr1["Harga Pokok"] = ValueConverter.ToDecimal(drjual["Harga Pokok"]);
            dr1["Debit"] = 0;
            dr1["Kredit"] = 0;
            dr1["Saldo Debit"] = saldoAwal;
            dr1["Debit HP"] = 0;
            dr1["Kredit HP"] = 0;
            dr1["Saldo Debit HP"] = saldoAwalHP;
            TBL_susuni.Rows.Add(dr1);
        }

        #endregion

        #region Mutasi

        // The checkbox chooses between two movement queries. It also turns on netting of debit and
        // credit in the display loop.
        if (nsChecked.Checked)
        {
            sql = StringTable.ains(1115080473) + getCustomer() + StringTable.ains(1115079853);
        }
        else
        {
            sql = StringTable.ains(1115080076) + getCustomer() + StringTable.ains(1114687260);
        }
        queryRunner.SetSql(sql);
        queryRunner.AddParameter(StringTable.ains(1114687450), fromDate);
        queryRunner.AddParameter(StringTable.ains(1114683844), sampaiDate);
        queryRunner.AddParameter(StringTable.ains(1114681093), tCustomer.EditValue);

        TBL_ajs = null;
        if (queryRunner.Query(StringTable.ains(1114684760), ref TBL_ajs, true) > 0)
        {
            return;
        }

        fakturLama = string.Empty;
        foreach (DataRow drjual in TBL_ajs.Rows)
        {
            vt = ValueConverter.ToText(drjual["VT"]);
            debit = ValueConverter.ToDecimal(drjual["Debit"]);
            kredit = ValueConverter.ToDecimal(drjual["Kredit"]);
            debitHP = ValueConverter.ToDecimal(drjual["Debit HP"]);
            kreditHP = ValueConverter.ToDecimal(drjual["Kredit HP"]);
            kurs = ValueConverter.ToDecimal(drjual["Harga Pokok"]);
            faktur = ValueConverter.ToText(drjual["Faktur"]);
            tipe = ValueConverter.ToText(drjual["TYPE"]);
            mataUang = ValueConverter.ToText(drjual[StringTable.ains(1114687433)]);
            operasi = ValueConverter.ToText(drjual[StringTable.ains(1114687429)]);

            // Kronologis starts again at 1 whenever Faktur changes. This relies on the query
            // returning each invoice's rows one after another.
            if (!faktur.Equals(fakturLama))
            {
                kronologis = 0;
                fakturLama = faktur;
            }
            kronologis++;

            // When the row's TYPE differs from its currency column, Debit and Kredit are converted
            // using Harga Pokok as the rate. Debit HP and Kredit HP are not converted.
            if (!tipe.Equals(mataUang))
            {
                debit = convertValue(operasi, kurs, debit);
                kredit = convertValue(operasi, kurs, kredit);
            }

            druang = TBL_susuni.NewRow();
            druang["Faktur"] = ValueConverter.ToText(drjual["Faktur"]);
            druang["Susunan"] = ValueConverter.ToText(drjual["Susunan"]);
            druang["Kronologis"] = kronologis;
            druang["Gudang"] = ValueConverter.ToText(drjual["Gudang"]);
            druang["Tanggal"] = ValueConverter.FromDbNull(drjual["Tanggal"]);
            druang["Keterangan"] = ValueConverter.ToText(drjual["Keterangan"]);
            druang["Keterangan2"] = ValueConverter.ToText(drjual["Keterangan2"]);
            druang["TYPE"] = tipe;
            druang["Harga Pokok"] = kurs;
            druang["Debit"] = debit;
            druang["Kredit"] = kredit;
            druang["Debit HP"] = debitHP;
            druang["Kredit HP"] = kreditHP;
            druang["VT"] = ValueConverter.ToText(drjual["VT"]);
            TBL_susuni.Rows.Add(druang);
        }

        #endregion

        #region display ke dataTable

        // Editing is allowed so the running balances can be written back into TBL_susuni through
        // the row views.
        System.Data.DataView view = new System.Data.DataView(TBL_susuni);
        view.AllowEdit = true;
        // Sorting by VT, Faktur, date, then Kronologis puts each opening row first within its Faktur.
        // Opening rows have a null Tanggal and Kronologis 0. Those opening rows seed the running
        // balance below.
        view.Sort = "vt,Faktur,tanggal,Kronologis";

        fakturLama = string.Empty;
        faktur = string.Empty;

        foreach (DataRowView drv in view)
        {
            faktur = ValueConverter.ToText(drv["Faktur"]);
            vt = ValueConverter.ToText(drv["VT"]);
            debit = ValueConverter.ToDecimal(drv["Debit"]);
            kredit = ValueConverter.ToDecimal(drv["Kredit"]);
            debitHP = ValueConverter.ToDecimal(drv["Debit HP"]);
            kreditHP = ValueConverter.ToDecimal(drv["Kredit HP"]);
            kurs = ValueConverter.ToDecimal(drv["Harga Pokok"]);
            tipe = ValueConverter.ToText(drv["TYPE"]);

            // Nets each pair to a single side. Debit 100 and credit 30 becomes debit 70 and credit
            // 0. Equal amounts give 0 on both sides.
            if (nsChecked.Checked)
            {
                decimal selisihHP = Math.Abs(debitHP - kreditHP);
                decimal selisih = Math.Abs(debit - kredit);

                if (debitHP > kreditHP)
                {
                    debitHP = selisihHP;
                    kreditHP = 0;
                }
                else
                {
                    kreditHP = selisihHP;
                    debitHP = 0;
                }

                if (debit > kredit)
                {
                    debit = selisih;
                    kredit = 0;
                }
                else
                {
                    debit = 0;
                    kredit = selisih;
                }
            }

            // The balance is reset from the first row of each Faktur, which is its opening row. If
            // the first row's Faktur is empty, it matches the initial fakturLama and the balance
            // continues from 0.
            if (!faktur.Equals(fakturLama))
            {
                fakturLama = faktur;
                saldoHP = ValueConverter.ToDecimal(drv["Saldo Debit HP"]);
                saldo = ValueConverter.ToDecimal(drv["Saldo Debit"]);
            }

            // JournalWriter3.ApplyBalance takes the VT and the row's amounts and returns the new
            // running balance. The HP columns and the converted amounts each keep their own
            // balance.
            saldoHP = JournalWriter3.ApplyBalance(vt, debitHP, kreditHP, saldoHP);
            saldo = JournalWriter3.ApplyBalance(vt, debit, kredit, saldo);

            drv["Saldo Debit"] = saldo;
            drv["Saldo Debit HP"] = saldoHP;

            // Rows are added to sortedTable in view order, so the report receives them already
            // sorted, with their balances filled in.
            dr = sortedTable.NewRow();

            dr["Faktur"] = faktur;
            dr["Susunan"] = ValueConverter.ToText(drv["Susunan"]);
            dr["Kronologis"] = ValueConverter.ToInt(drv["Kronologis"]);
            dr["Gudang"] = ValueConverter.ToText(drv["Gudang"]);
            dr["Tanggal"] = ValueConverter.FromDbNull(drv["Tanggal"]);
            dr["Keterangan"] = ValueConverter.ToText(drv["Keterangan"]);
            dr["Keterangan2"] = ValueConverter.ToText(drv["Keterangan2"]);
            dr["TYPE"] = tipe;
            dr["Harga Pokok"] = kurs;
            dr["Debit"] = debit;
            dr["Kredit"] = kredit;
            dr["Saldo Debit"] = saldo;
            dr["Debit HP"] = debitHP;
            dr["Kredit HP"] = kreditHP;
            dr["Saldo Debit HP"] = saldoHP;
            dr["VT"] = vt;

            sortedTable.Rows.Add(dr);
        }

        // reportData now holds sortedTable. Both fields are cleared, and the next createTable
        // builds new tables.
        TBL_susuni = null;
        reportData.Tables.Add(sortedTable);
        sortedTable = null;
        #endregion
    }

    /// <summary>
    /// Divides when operasi matches one code or is empty, and multiplies for another code. For
    /// example, 10 * 15000 gives 150000. Any other operasi returns 0. On the divide path, a zero
    /// kurs throws DivideByZeroException.
    /// </summary>
    private decimal convertValue(string operasi, decimal kurs, decimal nilai)
    {
        decimal hasil = 0;

        if (operasi.Equals(StringTable.ains(1114685032)) || operasi.Equals(string.Empty))
        {
            // The result is rounded to the decimal places set in AppSettings.MoneyRoundingDecimals. For example,
            // 150000 / 15000 gives 10.
            hasil = Math.Round(nilai / kurs, AppSettings.MoneyRoundingDecimals);
        }
        else if (operasi.Equals(StringTable.ains(1114687462)))
        {
            hasil = Math.Round(nilai * kurs, AppSettings.MoneyRoundingDecimals);
        }
        return hasil;
    }

    void display_data()
    {
        DataTable hp;
        // The period text shows only the day numbers of fromDate and sampaiDate, not the month or
        // year.
        string periode = StringTable.ains(1114687390) + fromDate.ToString("dd") + " s/d " + sampaiDate.ToString("dd");

        hp = null;
        EntryTable header = new EntryTable();

        // Company name comes from fixed settings or from the settings cache, depending on UseReportStoreName.
        if (AppSettings.UseReportStoreName)
        {
            header.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
        }
        else
        {
            header.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));
        }

        // The settings branch fills three fields. The cache branch fills those three plus one
        // more.
        if (AppSettings.UseReportMerchantFields)
        {
            header.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
            header.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
            header.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
        }
        else
        {
            header.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
            header.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
            header.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
            header.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
        }

        // These fields and the period always come from the cache or from the local text, whichever
        // branch ran above.
        header.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
        header.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
        header.UpdateField(StringTable.ains(1114686718), periode);

        // The header table is added after the detail table, so reportData holds both when the
        // window opens.
        hp = header.GetTable();
        reportData.Tables.Add(hp);
    }

    #endregion
}
