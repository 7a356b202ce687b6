/*
 * Shows a subsidiary ledger for one customer or supplier over a chosen month or a whole year, and
 * prints it. On Load, InitializeForm fills the period, branch and ledger-type editors. The Proses
 * button runs LoadLedger, which queries an opening balance, then queries the period rows, adds a
 * running balance to each row, fills the total boxes and binds the grid. Changing the branch,
 * month, year or party sets isDirty, and both print buttons refuse to run until a new load clears
 * it. PrepareReportData then builds reportDataSet from ledgerTable plus a header table, and this
 * is handed to the preview or report window.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace quanonia
{
    public sealed partial class ReportForm29 : DevExpress.XtraEditors.XtraForm
    {
        private PriceCalculator3 priceCalculator = null;
        private AppDataService dataService = null;
        private PermissionChecker permissionChecker = null;

        /// <summary>
        /// Shared by both queries in LoadLedger; each query sets its SQL and then adds its
        /// parameters by name.
        /// </summary>
        private QueryRunner queryRunner = null;
        private string reportName = string.Empty;

        /// <summary>
        /// Reset to null at the start of each LoadLedger run and filled only when the ledger query
        /// succeeds. While it is null, PrepareReportData and the print buttons treat the form as
        /// having no data.
        /// </summary>
        private DataTable ledgerTable = null;

        /// <summary>
        /// Rebuilt on every print by PrepareReportData: ledgerTable first, then one header table.
        /// </summary>
        private DataSet reportDataSet = new DataSet(StringTable.ains(1114684547));

        /// <summary>
        /// Set by the branch, month, year and party change handlers and cleared only at the end of
        /// a successful LoadLedger. While it is true, printing is blocked so a report never shows
        /// rows loaded for different filters.
        /// </summary>
        private bool isDirty = false;

        /// <summary>
        /// Each helper below is built on the same ConfigValues.Connection.
        /// </summary>
        public ReportForm29()
        {
            InitializeComponent();

            queryRunner = new QueryRunner(ConfigValues.Connection);
            priceCalculator = new PriceCalculator3(ConfigValues.Connection);
            dataService = new AppDataService(ConfigValues.Connection);
            permissionChecker = new PermissionChecker();
        }

        /// <summary>
        /// Called once from the Load handler, after the designer has wired the change handlers.
        /// </summary>
        private void InitializeForm()
        {
            ValueConverter.FillMonths(cboMonth);
            cboMonth.EditValue = ValueConverter.MonthName(DateTime.Today.Month);

            // This extra month item is the whole-year choice that LoadLedger compares against
            // cboMonth.Text.
            cboMonth.Properties.Items.Add(StringTable.ains(1114643599));

            spnYear.Value = DateTime.Today.Year;

            dataService.FillAndSetEnabled(cboBranch, true);
            // This extra branch item makes BuildBranchFilter add no branch condition.
            cboBranch.Properties.Items.Add(StringTable.ains(1114639145));

            cboLedgerType.Properties.Items.Clear();
            cboLedgerType.Properties.Items.Add("Langganan");
            cboLedgerType.Properties.Items.Add("Supplier");

            // Matches the "Langganan" case of cboLedgerType_SelectedIndexChanged: same account
            // label and same lookup filter key.
            cboLedgerType.EditValue = "Langganan";
            lblAccount.Text = "1201 Piutang Dagang";

            dataService.FillAndSetEnabled(cboBranch, true);
            dataService.SetupLookUpFiltered(lookUpParty, StringTable.ains(1114699693));

            ValueConverter.FormatAmount(colDebet);
            ValueConverter.FormatAmount(colKredit);
            ValueConverter.FormatAmount(colSaldo);

            ValueConverter.FormatAmount(txtEndingBalance, true);
            ValueConverter.FormatAmount(txtPeriodBalance, true);
            ValueConverter.FormatAmount(txtTotalCredit, true);
            ValueConverter.FormatAmount(txtTotalDebit, true);

            ValueConverter.ApplyEditorLook(gridViewLedger);

            reportName = StringTable.ains(1114643787);
            // Detail printing is turned off when either condition holds on its own.
            if (!AppSettings.AllowReportListEdit) btnPrintDetail.Enabled = false;
            if (AppState.CurrentMode == AppState.LicenseLevel.Hq) btnPrintDetail.Enabled = false;
        }

        /// <summary>
        /// Returns the branch condition unless the "all" item is chosen, in which case it returns
        /// empty. LoadLedger adds the CABANG parameter either way and splices this text in twice
        /// per query, once after each column expression.
        /// </summary>
        private string BuildBranchFilter()
        {
            string hasil = string.Empty;
            if (!cboBranch.Text.Equals(StringTable.ains(1114639145)))
            {
                hasil += "AND HIST.CABANG = :CABANG";
            }
            return hasil;
        }

        /// <summary>
        /// Maps "Tgl Bukti" to "--" and "No Bukti" to "NO_BUKTI"; any other option gives an empty
        /// string. LoadLedger places the result between SQL fragments.
        /// </summary>
        private string GetColumnExpression(string opsi)
        {
            string hasil = string.Empty;

            if (opsi.Equals("Tgl Bukti"))
            {
                hasil += "--";
            }
            else if (opsi.Equals("No Bukti"))
            {
                hasil += "NO_BUKTI";
            }

            return hasil;
        }

        /// <summary>
        /// Works in order: date range, opening-balance window, party check, opening-balance query,
        /// ledger query, running balance, then display. Any early return leaves ledgerTable null.
        /// </summary>
        private void LoadLedger()
        {
            // Ambil Parameter
            string sql = string.Empty;

            int thn_sk = 0;
            int bln_sk = 0;
            int thn = 0;
            int bln = 0;

            DateTime periodStart;
            DateTime periodEnd;

            Decimal saldo = 0;
            Decimal totalDebet = 0;
            Decimal totalKredit = 0;

            string tipe;
            string keterangan;

            DataTable saldoAwalTable = null;
            DataRow headerRow;

            #region Tgl
            // Whole year: the prior period is December of the previous year. For thn=2024,
            // periodEnd is 1 Dec 2024 plus one month minus 1 ms, which is 31 Dec 2024
            // 23:59:59.999.
            if (cboMonth.Text.Equals(StringTable.ains(1114643599)))
            {
                // Satu Tahun
                ledgerTable = null;

                bln = 1;
                thn = Convert.ToInt32(spnYear.Value);
                thn_sk = thn - 1;
                bln_sk = 12;

                // For a whole year the start is moved to the configured month when the year
                // matches CumulativeYear or PeriodYear. Otherwise it starts on 1 January.
                if (thn == AppSettings.CumulativeYear) periodStart = new DateTime(AppSettings.CumulativeYear, AppSettings.CumulativeMonth, 1);
                else if (thn == AppSettings.PeriodYear) periodStart = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
                else periodStart = new DateTime(thn, bln, 1);

                periodEnd = new DateTime(thn, 12, 1);
                periodEnd = periodEnd.AddMonths(1).AddMilliseconds(-1);
            }
            else
            {
                // By Bln Tertentu
                bln = ValueConverter.GetMonthNumber(cboMonth.Text);
                thn = Convert.ToInt32(spnYear.Value);

                ledgerTable = null;

                // January wraps to December of the previous year (1/2024 gives 12/2023); any other
                // month steps back one month in the same year (5/2024 gives 4/2024).
                if (bln == 1)
                {
                    thn_sk = thn - 1;
                    bln_sk = 12;
                }
                else
                {
                    thn_sk = thn;
                    bln_sk = bln - 1;
                }

                // For March 2024 the range is 1 Mar 00:00 to 31 Mar 23:59:59.999. AddMonths
                // handles months of different lengths.
                periodStart = new DateTime(thn, bln, 1);
                periodEnd = new DateTime(thn, bln, 1);
                periodEnd = periodEnd.AddMonths(1).AddMilliseconds(-1);
            }

            // Start of the configured period; it is always bound as TGL1 of the opening-balance
            // query.
            DateTime minDateTgl = new DateTime(AppSettings.PeriodYear, AppSettings.PeriodMonth, 1);
            #endregion

            // The last second of the day before periodStart. For a start of 1 Mar 2024 this gives
            // 29 Feb 2024 23:59:59, which ends the opening-balance window.
            DateTime minDateSk = new DateTime(periodStart.AddDays(-1).Year, periodStart.AddDays(-1).Month, periodStart.AddDays(-1).Day, 23, 59, 59);

            // In year PeriodYear the opening window is cut back to minDateTgl. This holds when the whole
            // year is chosen or when the month is PeriodMonth, so no rows before that start date are
            // counted as opening balance.
            if (thn == AppSettings.PeriodYear)
            {
                if (cboMonth.Text.Equals(StringTable.ains(1114643599))) minDateSk = minDateTgl;

                if (bln == AppSettings.PeriodMonth) minDateSk = minDateTgl;
            }

            // Proses
            if (lookUpParty.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("Keterangan Wajib. Harap Isi..", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lookUpParty.Focus();
                return;
            }

            #region Detil Saldo Awal
            // Both halves of the SQL receive the same branch filter, so the CABANG parameter
            // appears in each half.
            sql = StringTable.ains(1114639917) + GetColumnExpression("Tgl Bukti") + BuildBranchFilter() + StringTable.ains(1114640291) +
                  GetColumnExpression("No Bukti") + BuildBranchFilter() + StringTable.ains(1114639724);

            queryRunner.SetSql(sql);
            queryRunner.AddParameter("CABANG", cboBranch.EditValue);
            queryRunner.AddParameter("KODE_REK1", lookUpParty.EditValue);
            queryRunner.AddParameter("TGL1", minDateTgl);
            queryRunner.AddParameter("TGL2", minDateSk);
            queryRunner.AddParameter("BLN", bln_sk);
            queryRunner.AddParameter("THN", thn_sk);

            saldoAwalTable = null;
            // A result above zero makes the method stop here, before any rows are summed.
            if (queryRunner.Query(StringTable.ains(1114639808), ref saldoAwalTable, true) > 0) return;

            // Opening balance is the sum of one column over all returned rows; with no rows it
            // stays 0.
            foreach (DataRow row in saldoAwalTable.Rows)
            {
                saldo = saldo + ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
            }
            #endregion

            // Keeps the opening balance before the loop changes saldo; it is shown in
            // txtPeriodBalance.
            Decimal total = saldo;


            #region Proses Data
            sql = StringTable.ains(1114643724) + GetColumnExpression("Tgl Bukti") + BuildBranchFilter() + StringTable.ains(1114643172) +
                  GetColumnExpression("No Bukti") + BuildBranchFilter() + StringTable.ains(1114639178);

            // Mulai Ambil Data
            queryRunner.SetSql(sql);
            queryRunner.AddParameter("KODE_REK1", lookUpParty.EditValue);
            queryRunner.AddParameter("TGL1", periodStart);
            queryRunner.AddParameter("TGL2", periodEnd);
            queryRunner.AddParameter("CABANG", cboBranch.EditValue);

            // Drop Datatable Sementara
            ledgerTable = null;
            // Same early-exit rule as the opening-balance query.
            if (queryRunner.Query(StringTable.ains(1114639206), ref ledgerTable, true) > 0) return;

            // Tambah Kolom Angka2
            ledgerTable.Columns.Add("Saldo", typeof(System.Decimal));

            // Header Saldo Awal
            headerRow = ledgerTable.NewRow();
            headerRow["NOMOR"] = string.Empty;
            headerRow["JENIS_TRN"] = StringTable.ains(1114639127);
            headerRow["Saldo"] = saldo;
            ledgerTable.Rows.InsertAt(headerRow, 0);

            foreach (DataRow row in ledgerTable.Rows)
            {
                // Ambil Parameter
                tipe = ValueConverter.ToText(row["JENIS_TRN"]);
                keterangan = ValueConverter.ToText(row["KET_TRN"]);

                Decimal debet = ValueConverter.ToDecimal(row["DEBET"]);
                Decimal kredit = ValueConverter.ToDecimal(row["KREDIT"]);

                // KumSaldoLJR
                if (debet > 0) saldo = saldo + debet;
                else saldo = saldo - kredit;

                // Lapor
                totalDebet = totalDebet + debet;
                totalKredit = totalKredit + kredit;

                // Rows carrying the opening-balance code get their description from
                // UiHelper.MapCodeToName; other rows keep their own KET_TRN.
                if (tipe.Equals(StringTable.ains(1114639127))) { row["KET_TRN"] = UiHelper.MapCodeToName(tipe); }
                else { row["KET_TRN"] = keterangan; }

                row["Saldo"] = saldo;
            }

            // Datagrid
            txtTotalCredit.EditValue = totalKredit;
            txtTotalDebit.EditValue = totalDebet;
            txtEndingBalance.EditValue = saldo;
            txtPeriodBalance.EditValue = total;

            // isDirty is cleared only here, after both queries have succeeded.
            gridLedger.DataSource = ledgerTable;
            isDirty = false;
            #endregion
        }

        private void PrepareReportData()
        {
            // Clearing first detaches last run's tables; ledgerTable cannot be added to this
            // DataSet again while it still belongs to it.
            reportDataSet.Tables.Clear();

            if (ledgerTable == null)
            {
                MessageBox.Show("Tidak Ada Data Untuk Ditampilkan..", AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            reportDataSet.Tables.Add(ledgerTable);

            DataTable headerTable;

            // Period text is built from StringTable pieces around the month text and the year
            // text.
            string periode = StringTable.ains(1114687390) + cboMonth.Text + StringTable.ains(1114670877) + spnYear.Text;
            headerTable = null;
            EntryTable rp = new EntryTable();
            // The store name comes from AppSettings when UseReportStoreName is on; otherwise it is
            // read from AppSettingsCache.
            if (AppSettings.UseReportStoreName) rp.UpdateField(StringTable.ains(1114687375), AppSettings.ReportStoreName);
            else rp.UpdateField(StringTable.ains(1114687375), AppSettingsCache.GetValue2(StringTable.ains(1114687412)));

            // The merchant fields come either from AppSettings (three fields) or from
            // AppSettingsCache (four fields).
            if (AppSettings.UseReportMerchantFields)
            {
                rp.UpdateField(StringTable.ains(1114687395), AppSettings.ReportMerchantName);
                rp.UpdateField(StringTable.ains(1114686545), AppSettings.ReportMerchantCode);
                rp.UpdateField(StringTable.ains(1114686543), AppSettings.ReportOperatorName);
            }
            else
            {
                rp.UpdateField(StringTable.ains(1114687395), AppSettingsCache.GetValue2(StringTable.ains(1114686585)));
                rp.UpdateField(StringTable.ains(1114686571), AppSettingsCache.GetValue2(StringTable.ains(1114686489)));
                rp.UpdateField(StringTable.ains(1114686545), AppSettingsCache.GetValue2(StringTable.ains(1114686475)));
                rp.UpdateField(StringTable.ains(1114686543), AppSettingsCache.GetValue2(StringTable.ains(1114686522)));
            }

            rp.UpdateField(StringTable.ains(1114686504), AppSettingsCache.GetValue2(StringTable.ains(1114686499)));
            rp.UpdateField(StringTable.ains(1114686674), AppSettingsCache.GetValue2(StringTable.ains(1114686668)));
            rp.UpdateField(StringTable.ains(1114686718), periode);
            rp.UpdateField(StringTable.ains(1114642558), lookUpParty.Text);
            rp.UpdateField(StringTable.ains(1114642528), lblAccount.Text);
            // The header table carries the store, merchant, period, party and account label into
            // the report.
            headerTable = rp.GetTable();

            // Tambah Data
            reportDataSet.Tables.Add(headerTable);
        }

        private void ReportForm29_Load(object sender, EventArgs e)
        {
            InitializeForm();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            LoadLedger();
        }

        /// <summary>
        /// Checks staleness, then the party, then builds the data. The second ledgerTable check is
        /// needed because PrepareReportData returns without a signal when there is no data.
        /// </summary>
        private void btnPrintSummary_Click(object sender, EventArgs e)
        {
            string reportFile = reportName;
            if (isDirty)
            {
                MessageBox.Show(StringTable.ains(1114642450), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnProcess.Focus();
                return;
            }

            if (lookUpParty.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show(StringTable.ains(1114642465), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lookUpParty.Focus();
                return;
            }

            PrepareReportData();
            if (ledgerTable == null) return;

            // Report path: startup folder, a StringTable subfolder, reportName, then
            // ReportFileSuffix. Detail printing uses the same file and dataset but opens
            // ShowReportWindow.
            ControlBinder.ShowPreviewWindow(Application.StartupPath + StringTable.ains(1114642675) + reportFile + AppSettings.ReportFileSuffix, reportDataSet);
        }

        private void btnPrintDetail_Click(object sender, EventArgs e)
        {
            string reportFile = reportName;
            if (isDirty)
            {
                MessageBox.Show(StringTable.ains(1114642450), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnProcess.Focus();
                return;
            }

            if (lookUpParty.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show(StringTable.ains(1114642465), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lookUpParty.Focus();
                return;
            }

            PrepareReportData();
            if (ledgerTable == null) return;

            ControlBinder.ShowReportWindow(Application.StartupPath + StringTable.ains(1114642675) + reportFile + AppSettings.ReportFileSuffix, reportDataSet);
        }

        private void gridViewLedger_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Disables the grid's context menu.
            e.Allow = false;
        }

        private void cboBranch_EditValueChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }

        /// <summary>
        /// A supplier ledger opens ItemPicker; a customer ledger opens LookupDialog. When Run
        /// returns 1, the lookup list is reloaded with the matching filter key and then set to the
        /// chosen code. Any other result clears the party.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (cboLedgerType.Text.Equals("Supplier"))
            {
                ItemPicker picker = new ItemPicker();
                if (picker.Run() == 1)
                {
                    dataService.SetupLookUpFiltered(lookUpParty, StringTable.ains(1114698946));
                    lookUpParty.EditValue = picker.GetSelectedCode();
                    return;
                }
                lookUpParty.EditValue = string.Empty;
                return;
            }

            if (cboLedgerType.Text.Equals("Langganan"))
            {
                LookupDialog dialog = new LookupDialog();
                if (dialog.Run() == 1)
                {
                    dataService.SetupLookUpFiltered(lookUpParty, StringTable.ains(1114699693));
                    lookUpParty.EditValue = dialog.GetSelectedCode();
                    return;
                }
                lookUpParty.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Switches the account label and the lookup list to match the chosen type. The party is
        /// cleared so a code from the other list is not kept.
        /// </summary>
        private void cboLedgerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboLedgerType.Text.Equals("Supplier"))
            {
                lblAccount.Text = StringTable.ains(1114642658);
                dataService.SetupLookUpFiltered(lookUpParty, StringTable.ains(1114698946));
                lookUpParty.EditValue = string.Empty;
                return;
            }

            if (cboLedgerType.Text.Equals("Langganan"))
            {
                lblAccount.Text = "1201 Piutang Dagang";
                dataService.SetupLookUpFiltered(lookUpParty, StringTable.ains(1114699693));
                lookUpParty.EditValue = string.Empty;
            }
        }

        private void spnYear_EditValueChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }

        private void cboMonth_EditValueChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }

        private void lookUpParty_EditValueChanged(object sender, EventArgs e)
        {
            isDirty = true;
        }
    }
}
