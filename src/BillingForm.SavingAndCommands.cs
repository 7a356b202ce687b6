/*
 * Loads a saved document's lines, entries and schedule totals from the database into form-bound
 * DataTables. It recomputes line prices and rate amounts in the grid, and handles the
 * delete-document, unlock, row delete, row edit and selection commands. Each loader sets SQL and
 * parameters on queryRunner, treats a Query result above zero as failure and returns, and only
 * then calls its Build method and copies rows across. Recalculation walks the DataTable behind
 * invoiceGrid, writes computed values and a status mark into each row, then calls UpdateSummary
 * and OnPercentChanged. DeleteDocument queues every reversal and delete on one RecordWriter3 batch
 * and executes it once at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;


using DevExpress.Utils;
using DevExpress.XtraEditors;

public sealed partial class BillingForm : DevExpress.XtraEditors.XtraForm
{
    #region Format===============
    /// <summary>
    /// Reads the rows for localid and this.entryCode into lineTable. Each target column is read
    /// from the source column of the same key.
    /// </summary>
    void LoadLines(string localid)
    {
        #region SetupOnly
        // SetSql comes first because the AddParameter calls that follow bind to the statement set
        // here.
        queryRunner.SetSql(StringTable.ains(1115460959));

        queryRunner.AddParameter(StringTable.ains(1114698231), localid);
        queryRunner.AddParameter(StringTable.ains(1114839342), this.entryCode);

        DataTable existDT = null;

        // A nonzero Query result ends the method before BuildSerialTable runs, so a failed query
        // leaves the earlier table contents as they were.
        if (queryRunner.Query(StringTable.ains(1114796805), ref existDT, true) > 0)
        {
            return;
        }

        BuildSerialTable();
        // A successful query that yields no table still calls BuildSerialTable but adds no rows.
        if (existDT != null)
        {
            for (int vpri = 0; vpri < existDT.Rows.Count; vpri++)
            {
                DataRow rowdet = this.lineTable.NewRow();
                rowdet[StringTable.ains(1114679833)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114679833)]);
                rowdet[StringTable.ains(1115346733)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1115346733)]);
                // Every loaded row gets the same fixed status value, whatever the source row
                // holds. RecalculateLines later tests this column against a different marker.
                rowdet[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                rowdet[StringTable.ains(1114663675)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114663675)]);
                rowdet[StringTable.ains(1115342924)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1115342924)]);
                // This column alone is converted with ToDecimal; the other columns copied here are
                // stored as text.
                rowdet[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(existDT.Rows[vpri][StringTable.ains(1114663786)]);
                this.lineTable.Rows.Add(rowdet);
            }
        }
        existDT = null;
        #endregion
    }

    /// <summary>
    /// Same load pattern as LoadLines, but filtered by localid only and copied into
    /// invoiceSerialTable through BuildInvoiceSerialTable.
    /// </summary>
    void LoadEntries(string localid)
    {
        #region SetUpPrice
        queryRunner.SetSql(StringTable.ains(1115442257));

        queryRunner.AddParameter(StringTable.ains(1114698231), localid);

        DataTable existDT = null;

        // On query failure the method returns before BuildInvoiceSerialTable, so the existing
        // invoiceSerialTable is kept.
        if (queryRunner.Query(StringTable.ains(1114678444), ref existDT, true) > 0) { return; }

        BuildInvoiceSerialTable();
        if (existDT != null)
        {
            for (int vpri = 0; vpri < existDT.Rows.Count; vpri++)
            {
                DataRow rowdet = this.invoiceSerialTable.NewRow();
                rowdet[StringTable.ains(1114679833)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114679833)]);
                rowdet[StringTable.ains(1115390203)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1115390203)]);
                // Loaded entries get the same fixed status as LoadLines rows. This differs from
                // the marker CopyEntries sets, so RecalculateLines and OnDeleteRowClick treat
                // loaded and copied rows differently.
                rowdet[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                rowdet[StringTable.ains(1114769599)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114769599)]);
                // This is the only column whose target key differs from its source key. The value
                // from the 1115389434 column lands in the 1114682231 column, the same mapping
                // CopyEntries uses.
                rowdet[StringTable.ains(1114682231)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1115389434)]);
                rowdet[StringTable.ains(1114663675)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114663675)]);
                rowdet[StringTable.ains(1114773296)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114773296)]);
                rowdet[StringTable.ains(1114645252)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114645252)]);
                rowdet[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(existDT.Rows[vpri][StringTable.ains(1114698715)]);
                rowdet[StringTable.ains(1114663655)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1114663655)]);
                rowdet[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(existDT.Rows[vpri][StringTable.ains(1115389417)]);
                rowdet[StringTable.ains(1115463159)] = ValueConverter.ToText(existDT.Rows[vpri][StringTable.ains(1115463159)]);
                rowdet[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(existDT.Rows[vpri][StringTable.ains(1114663786)]);
                rowdet[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(existDT.Rows[vpri][StringTable.ains(1114637804)]);
                this.invoiceSerialTable.Rows.Add(rowdet);
            }
        }
        existDT = null;
        #endregion
    }

    /// <summary>
    /// Fills scheduleTable from the query for localid and sums one amount column into
    /// pendingAmount.
    /// </summary>
    void LoadTotals(string localid)
    {
        #region SetUpPrice
        queryRunner.SetSql(StringTable.ains(1115442332));
        queryRunner.AddParameter(StringTable.ains(1115378653), localid);

        DataTable existDT = null;

        // Returning here on failure also skips the reset below, so pendingAmount keeps its
        // previous value.
        if (queryRunner.Query(StringTable.ains(1114678444), ref existDT, true) > 0) { return; }
        BuildScheduleTable();
        // Reset before summing so that repeated loads do not add onto an earlier total.
        this.pendingAmount = 0M;

        foreach (DataRow rowHead in existDT.Rows)
        {
            DataRow rowDet = this.scheduleTable.NewRow();
            rowDet[StringTable.ains(1115326819)] = ValueConverter.ToText(rowHead[StringTable.ains(1115326819)]);
            // The same source amount is written to two schedule columns and added to
            // pendingAmount. Example: source rows of 100 and 50 give two rows holding 100/100 and
            // 50/50 and a pendingAmount of 150.
            rowDet[StringTable.ains(1115326738)] = ValueConverter.ToDecimal(rowHead[StringTable.ains(1115378519)]);
            rowDet[StringTable.ains(1115326724)] = ValueConverter.ToDecimal(rowHead[StringTable.ains(1115378519)]);

            this.pendingAmount += ValueConverter.ToDecimal(rowHead[StringTable.ains(1115378519)]);
            this.scheduleTable.Rows.Add(rowDet);
        }
        #endregion
    }

    #endregion

    #region CheckAndModifyHeader=========================
    /// <summary>
    /// Reprices every grid row through priceCalculator.GetItemPrice and rewrites the row's price
    /// and line amount. categoryLookUp must hold a value, because its EditValue is converted with
    /// ToString for each row.
    /// </summary>
    void RecalculateLines()
    {
        decimal total;
        DataTable dt = (DataTable)this.invoiceGrid.DataSource;

        string localkodebrg = string.Empty;
        string localnama = string.Empty;
        decimal localppn;
        total = 0M;
        localppn = 0M;

        // Runs before the null check, so rateEdit follows statusCombo even when the grid has no
        // data source.
        UpdateRateEnabled();

        if (dt == null) { return; }

        foreach (DataRow row in dt.Rows)
        {
            row.BeginEdit();
            localkodebrg = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            localnama = ValueConverter.ToText(row[StringTable.ains(1114663655)]);

            localppn = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);

            // The decimal column read into localppn is passed as GetItemPrice's fourth argument.
            // rateEdit.EditValue is converted to decimal for each row.
            total = this.priceCalculator.GetItemPrice(localkodebrg, this.categoryLookUp.EditValue.ToString(), localnama, localppn, this.statusCombo.Text, System.Convert.ToDecimal(this.rateEdit.EditValue));

            // The price is rounded before it is stored and before the line amount below is
            // computed from it.
            total = System.Math.Round(total, AppSettings.MoneyRoundingDecimals);
            row[StringTable.ains(1114663786)] = total;
            // The row amount is the unit price less its percentage discount, times the quantity
            // column. Example: price 200, discount 10, quantity 3 gives (200 - 10/100*200) * 3 =
            // 540, rounded to AppSettings.MoneyRoundingDecimals places.
            row[StringTable.ains(1114637804)] = System.Math.Round(((total - ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / 100 * total) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)])), AppSettings.MoneyRoundingDecimals);
            // Rows already holding the 1114642196 marker keep it. Any other status, including the
            // value LoadLines and LoadEntries set, is replaced with the 1114642200 marker.
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            row.EndEdit();
        }

        // Summary and percentage handling run once, after all rows are rewritten. OnPercentChanged
        // is called with null sender and args, so it must not rely on them.
        UpdateSummary();

        OnPercentChanged(null, null);
    }

    /// <summary>
    /// The comparison is ordinal and case-sensitive. Only text exactly equal to
    /// AppSettings.LocalCurrency disables the rate editor, and any other text, empty included,
    /// enables it.
    /// </summary>
    void UpdateRateEnabled()
    {
        if (this.statusCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            this.rateEdit.Enabled = false;
            return;
        }

        this.rateEdit.Enabled = true;
    }

    /// <summary>
    /// Recomputes the rate, rate amount and rate type columns of every grid row according to
    /// discountTypeCombo. Like RecalculateLines, it then re-marks the status and refreshes the
    /// summary.
    /// </summary>
    void RecalculateTotals2()
    {
        string lkecabang; decimal localHargaBeli;
        decimal localprice_other; decimal local_price_others;
        string localkodebrg; string localkodegdg;

        DataTable dt = (DataTable)this.invoiceGrid.DataSource;
        localkodebrg = string.Empty;

        localkodegdg = string.Empty;

        lkecabang = string.Empty;

        localHargaBeli = 0M;

        if (dt == null) { return; }

        foreach (DataRow row in dt.Rows)
        {
            row.BeginEdit();
            localkodebrg = ValueConverter.ToText(row[StringTable.ains(1114663675)]);

            localkodegdg = ValueConverter.ToText(row[StringTable.ains(1115346733)]);

            lkecabang = ValueConverter.ToText(row[StringTable.ains(1114887174)]);

            // Only this discountTypeCombo choice computes values. Every other text clears the
            // three columns.
            if (this.discountTypeCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                // The line amount written by RecalculateLines is the base for CalculateRateAmount,
                // so lines should be repriced before this runs.
                localprice_other = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);

                local_price_others = 0M;
                // Rows with an empty 1115346733 column take their rate source from the form-level
                // defaultStatus. Rows with a value there use GetParentRate with both codes
                // instead.
                if (localkodegdg.Equals(string.Empty))
                {
                    // Each branch sets both the rate and lkecabang, through an out argument or an
                    // assignment. The type read from the row earlier is therefore always replaced
                    // before it is stored.
                    if (this.defaultStatus.Equals(StringTable.ains(1114680445)))
                    {
                        localHargaBeli = this.priceCalculator.ResolveItemRate(localkodebrg, out lkecabang);

                        local_price_others = this.priceCalculator.CalculateRateAmount(localprice_other, localHargaBeli, lkecabang);
                    }
                    else if (this.defaultStatus.Equals(StringTable.ains(1114674242)))
                    {
                        // This branch uses the form's adjustment and calculationMethod fields, so
                        // every such row gets the same rate and type.
                        localHargaBeli = this.adjustment;
                        lkecabang = this.calculationMethod;

                        local_price_others = this.priceCalculator.CalculateRateAmount(localprice_other, localHargaBeli, lkecabang);
                    }
                    else if (this.defaultStatus.Equals(StringTable.ains(1114674298)))
                    {
                        string others_country;
                        // The rate and type come from the text in codeEdit2 rather than from the
                        // row.
                        localHargaBeli = this.priceCalculator.LookupRateFromText(this.codeEdit2.Text, out others_country);

                        lkecabang = others_country;

                        local_price_others = this.priceCalculator.CalculateRateAmount(localprice_other, localHargaBeli, lkecabang);
                    }
                    else
                    {
                        // When defaultStatus matches none of the three values, the AppSettings
                        // defaults apply.
                        localHargaBeli = AppSettings.DefaultLineRate;
                        lkecabang = AppSettings.DefaultLineRateType;

                        local_price_others = this.priceCalculator.CalculateRateAmount(localprice_other, localHargaBeli, lkecabang);
                    }
                }
                else
                {
                    localHargaBeli = this.priceCalculator.GetParentRate(localkodebrg, localkodegdg, out lkecabang);

                    local_price_others = this.priceCalculator.CalculateRateAmount(localprice_other, localHargaBeli, lkecabang);
                }

                // Rate, computed amount and type are written back together, so the three columns
                // always come from one source.
                row[StringTable.ains(1114760759)] = localHargaBeli;
                row[StringTable.ains(1114833634)] = local_price_others;
                row[StringTable.ains(1114887174)] = lkecabang;
            }
            else if (this.discountTypeCombo.Text.Equals(StringTable.ains(1114841010)))
            {
                // Both non-computing choices clear the columns identically: zero rate, zero
                // amount, empty type.
                row[StringTable.ains(1114760759)] = 0M;
                row[StringTable.ains(1114833634)] = 0M;
                row[StringTable.ains(1114887174)] = string.Empty;
            } else
            {
                row[StringTable.ains(1114760759)] = 0M;
                row[StringTable.ains(1114833634)] = 0M;
                row[StringTable.ains(1114887174)] = string.Empty;
            }

            // Same status rule as RecalculateLines: only rows not holding the 1114642196 marker
            // are set to the 1114642200 marker.
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            row.EndEdit();
        }

        UpdateSummary();
        OnPercentChanged(null, null);
    }

    /// <summary>
    /// Cancels or removes the current document. With localverification false, no information or
    /// confirmation boxes are shown, but the failure box through ErrorReporter still appears.
    /// </summary>
    void DeleteDocument(bool localverification)
    {
        #region ControlSender
        // Saved (HoaDonDaLuu) or HoaDonHuy documents need Modify permission. The out value lands
        // in ReportPath, which the audit call below passes on.
        if (this.editMode == ValueConverter.EditMode.HoaDonDaLuu || this.editMode == ValueConverter.EditMode.HoaDonHuy)
        {
            if (!this.permissionChecker.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Modify, true, out this.ReportPath))
            {
                return;
            }
        }
        #endregion

        string errmsg;

        #region ErrorControl
        errmsg = string.Empty;

        string localidref = this.documentKey.Trim();
        string localssno = this.codeEdit.Text.Trim();

        // In local posting mode, any nonzero CheckStockPostingState result stops the method with
        // no message.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.local && priceCalculator.CheckStockPostingState(string.Empty, localidref, this.entryCode, string.Empty) != 0)
        {
            return;
        }

        // Unless documentKey equals the fixed marker string (compared after Trim and ToUpper), a
        // GetDocumentState of 2 blocks the delete.
        if (this.documentKey.Trim().ToUpper() != StringTable.ains(1114698587) && priceCalculator.GetDocumentState(localidref, this.entryCode) == 2)
        {
            if (localverification)
            {
                errmsg = string.Format(StringTable.ains(1115374499), localssno);
                MessageBox.Show(errmsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return;
        }

        ValueConverter.SetProgress(0);

        // A result of 2 from LoadRecordsSimple stops the method before any confirmation or change.
        if (reportService.LoadRecordsSimple(localidref, localverification) == 2)
        {
            return;
        }
        #endregion

        #region ControlPesan
        if (localverification)
        {
            if (editMode == ValueConverter.EditMode.MoiHoaDon)
            {
                errmsg = string.Format(StringTable.ains(1115369465), localssno);
            }
            else if (this.editMode == ValueConverter.EditMode.HoaDonDaLuu || this.editMode == ValueConverter.EditMode.HoaDonHuy)
            {
                errmsg = string.Format(StringTable.ains(1114827241), localssno);
            }

            // Answering No stops here with nothing changed. A call with localverification false
            // skips the prompt entirely.
            if (MessageBox.Show(errmsg, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }
        #endregion

        #region TransSave
        // In MoiHoaDon mode nothing is written to the database. The code may be stored in
        // cacheEntryStore, and the form switches to HoaDonTraHang.
        if (this.editMode == ValueConverter.EditMode.MoiHoaDon)
        {
            ValueConverter.SetProgress(50);
            if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                this.cacheEntryStore.WriteValue(localssno);
            }
            this.editMode = ValueConverter.EditMode.HoaDonTraHang;
            ApplyEditMode();
            ValueConverter.SetProgress(100);
            return;
        }
        else if (this.editMode == ValueConverter.EditMode.HoaDonDaLuu || this.editMode == ValueConverter.EditMode.HoaDonHuy)
        {
            // One batch gathers every command. Nothing runs until Execute, so a failure leaves
            // none of the queued changes applied.
            RecordWriter3 sptj = new RecordWriter3();

            string querrval = string.Empty;

            #region Sql Transaction Operation
            sptj.Reset();
            ValueConverter.SetProgress(30);
            // Reversal postings are queued only in local posting mode. Central mode handles its
            // side inside WriteLineEntries.
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.local)
            {
                priceCalculator.QueuePostingByKind(string.Empty, localidref, this.entryCode, PriceCalculator3.PostingKind.Reverse, ref sptj);
            }

            // Queue order: header, payment removal, ure, ledger entries, line entries, then the
            // two keyed commands below. Execute runs them in the order queued.
            journalWriter.WriteHeader(localidref, ref sptj);

            priceCalculator.RemovePaymentEntries(localidref, this.entryCode, ref sptj);
            priceCalculator.ure(localidref, this.entryCode, ref sptj);
            WriteLedgerEntries(localidref, ref sptj);
            ValueConverter.SetProgress(50);
            WriteLineEntries(localidref, ref sptj);
            ValueConverter.SetProgress(60);

            // Each keyed command is a NonQuery built from keyText2 or historyKey, with a where
            // clause matching localidref.
            sptj.Begin(RecordWriter3.BatchAction.NonQuery, this.keyText2);
            sptj.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), localidref, string.Empty);
            sptj.EndCommand();

            ValueConverter.SetProgress(80);
            sptj.Begin(RecordWriter3.BatchAction.NonQuery, this.historyKey);
            sptj.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), localidref, string.Empty);
            sptj.EndCommand();

            // Execute returns 0 on success. querrval carries the error text that is shown on
            // failure.
            int hasil = sptj.Execute(out querrval);

            sptj = null;

            #region CheckProc
            // Only on success is the audit written (unless isSilent), open views refreshed, the
            // code cached and the mode switched to HoaDonTraHang.
            if (hasil == 0)
            {
                #region Log
                if (!this.isSilent)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Update, this.entryCode, StringTable.ains(1115440909), string.Empty, localidref,
                                            NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now,
                                            AppInfo.Title, Application.ProductVersion, this.ReportPath);
                }
                #endregion

                RefreshOpenViews();

                #region ID needs updating?
                if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    this.cacheEntryStore.WriteValue(localssno);
                }
                #endregion

                this.editMode = ValueConverter.EditMode.HoaDonTraHang;
                ApplyEditMode();
                ValueConverter.SetProgress(100);
                return;
            }
            else
            {
                // On failure the edit mode stays unchanged and progress is not set to 100.
                errmsg = string.Format(StringTable.ains(1115244322), localssno);
                ErrorReporter.Show(errmsg, querrval);
            }
            #endregion
            #endregion
        }
        #endregion TransSave
    }

    /// <summary>
    /// Queues negated quantity reports for each schedule row of the document, then queues one keyed
    /// NonQuery for localidref. queryRunner reads the rows at once, before the batch runs.
    /// </summary>
    void WriteLedgerEntries(string localidref, ref RecordWriter3 sptj)
    {
        string localkodebrg = String.Empty;
        decimal currqty;
        currqty = 0M;

        #region Snippet: checking-nullexist
        queryRunner.SetSql(StringTable.ains(1115439681));
        queryRunner.AddParameter(StringTable.ains(1115378653), localidref);

        DataTable existDT = null;

        // A failed query returns before anything is queued, including the final keyed command.
        if (queryRunner.Query(StringTable.ains(1114678444), ref existDT, true) > 0) { return; }
        #endregion Snippet: checking-nullexist
        foreach (DataRow row in existDT.Rows)
        {
            localkodebrg = ValueConverter.ToText(row[StringTable.ains(1115326819)]);
            currqty = ValueConverter.ToDecimal(row[StringTable.ains(1115378519)]);
            // Quantities are negated to reverse them. Example: a row quantity of 5 is reported as
            // -5 to both WriteStatusReport and WriteBalanceReport, with 0 as the fourth argument.
            this.reportService.WriteStatusReport(localkodebrg, this.keyText4, currqty * -1, 0M, ref sptj);
            this.reportService.WriteBalanceReport(localkodebrg, this.keyText4, currqty * -1, 0M, ref sptj);
        }

        sptj.Begin(RecordWriter3.BatchAction.NonQuery, StringTable.ains(1115401695));
        sptj.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), localidref, string.Empty);
        sptj.EndCommand();
    }

    /// <summary>
    /// Reads the document's line rows through the batch's PreLoad mode, then queues reversal work
    /// for each row according to AppSettings.DocumentPostingMode.
    /// </summary>
    void WriteLineEntries(string localidref, ref RecordWriter3 sptj)
    {
        DataTable rdt;
        string sql1 = StringTable.ains(1115444957);

        rdt = null;

        sptj.Begin(RecordWriter3.BatchAction.PreLoad);
        sptj.SetSql(sql1);
        sptj.SetValue(StringTable.ains(1114679816), localidref);

        // A Run result above zero is a failure and returns with no line reversals queued. The rest
        // of the batch is still executed by the caller.
        if (sptj.Run(ref rdt) > 0)
        {
            return;
        }

        #region AddHistoryIncludeSync
        if (rdt == null) { return; }
        foreach (DataRow currRowx in rdt.Rows)
        {

            string localidx = ValueConverter.ToText(currRowx[StringTable.ains(1114644440)]);
            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.local)
            {
                // Local mode posts the row quantity negated (3 becomes -3) for this.locationCode,
                // with false as the flag argument.
                priceCalculator.PostStockQuantity(ValueConverter.ToText(currRowx[StringTable.ains(1114663214)]), this.locationCode, ValueConverter.ToText(currRowx[StringTable.ains(1114663403)]),
                    -1 * ValueConverter.ToDecimal(currRowx[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(currRowx[StringTable.ains(1114959212)]),
                    ValueConverter.ToText(currRowx[StringTable.ains(1114682231)]), false,
                    ref sptj);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.central)
            {
                // Central mode passes the row amount less GetDeductionAmount. Example: amount 1000
                // with a deduction of 100 gives 900 to urd.
                decimal totalppnv = ValueConverter.ToDecimal(currRowx[StringTable.ains(1114666594)]) - priceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(currRowx[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(currRowx[StringTable.ains(1114887345)]), ValueConverter.ToText(currRowx[StringTable.ains(1114773093)]));
                string localCab = ValueConverter.ToText(currRowx[StringTable.ains(1115378684)]);

                // localidx is used only here, so in local mode the value read above goes unused.
                // Rows in any other posting mode queue nothing.
                priceCalculator.urd(localCab, localidx, localidref, this.codeEdit2.Text,
                ValueConverter.ToText(currRowx[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(currRowx[StringTable.ains(1114679962)]),
                ValueConverter.ToText(currRowx[StringTable.ains(1114663403)]), totalppnv,
                ValueConverter.ToDecimal(currRowx[StringTable.ains(1114887407)]), ref sptj);
            }
        }
        rdt = null;
        #endregion
    }

    /// <summary>
    /// Expands kodebrg into one invoiceSerialTable row per row that itemLookup.FetchRowsByCode
    /// returns. Each row is priced with the current category, status and rate, and gets the
    /// 1114642196 status marker that later recalculation preserves.
    /// </summary>
    void CopyEntries(string kodebrg, string localref)
    {
        DataRow rowdet;
        decimal localqty;
        // urut numbers the rows from 1 within this call and is the last part of each row's serial.
        int urut = 1;

        foreach (DataRow rowsrc in this.itemLookup.FetchRowsByCode(kodebrg).Rows)
        {
            string localnama;
            decimal localharga;
            string localkodeitem = ValueConverter.ToText(rowsrc[StringTable.ains(1114773296)]);
            localnama = ValueConverter.ToText(rowsrc[StringTable.ains(1114663655)]);
            string localkategori = this.categoryLookUp.EditValue.ToString();
            localqty = ValueConverter.ToDecimal(rowsrc[StringTable.ains(1114698715)]);
            decimal localrate = System.Convert.ToDecimal(this.rateEdit.EditValue);
            localharga = this.priceCalculator.GetItemPrice(localkodeitem, localkategori, localnama, localqty, this.statusCombo.Text, localrate);
            // The total is quantity times price with no rounding, unlike RecalculateLines.
            // Example: quantity 2 at 150 gives 300.
            decimal localtotal = localqty * localharga;
            // The serial joins codeEdit2's text, kodebrg, the current tick count and urut with a
            // separator. Rows made in the same call stay distinct through urut even when the ticks
            // match.
            string localsn = StringTable.ains(1114678098) + this.codeEdit2.Text + StringTable.ains(1114678098) + kodebrg + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + urut.ToString();

            rowdet = this.invoiceSerialTable.NewRow();
            rowdet[StringTable.ains(1114663675)] = kodebrg;
            rowdet[StringTable.ains(1114769599)] = ValueConverter.ToText(rowsrc[StringTable.ains(1114769599)]);
            rowdet[StringTable.ains(1114682231)] = ValueConverter.ToText(rowsrc[StringTable.ains(1115389434)]);
            rowdet[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
            rowdet[StringTable.ains(1114679833)] = localsn;
            rowdet[StringTable.ains(1115390203)] = localref;
            rowdet[StringTable.ains(1114773296)] = ValueConverter.ToText(rowsrc[StringTable.ains(1114773296)]);
            rowdet[StringTable.ains(1114645252)] = ValueConverter.ToText(rowsrc[StringTable.ains(1114645252)]);
            rowdet[StringTable.ains(1114698715)] = localqty;
            rowdet[StringTable.ains(1114663655)] = localnama;
            rowdet[StringTable.ains(1114663786)] = localharga;
            rowdet[StringTable.ains(1114637804)] = localtotal;
            this.invoiceSerialTable.Rows.Add(rowdet);
            urut++;
        }
    }
    #endregion

    #region User Modify Grid Control==============================
    /// <summary>
    /// Despite the handler's name, it hides progress, calls SaveRecord with true, discards the
    /// returned code, then calls SetActivity.
    /// </summary>
    void OnPrintClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        string localkodebrg = string.Empty;

        SaveRecord(true, out localkodebrg);
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Needs Unlock permission. HoaDonDaLuu and MoiHoaDon documents are refused with a message, and
    /// any other mode is turned back into an editable MoiHoaDon form.
    /// </summary>
    void OnUnlockClick(object sender, System.EventArgs e)
    {
        if (!this.permissionChecker.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Unlock, true, out this.ReportPath))
        {
            return;
        }

        if (editMode == ValueConverter.EditMode.HoaDonDaLuu || editMode == ValueConverter.EditMode.MoiHoaDon)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), this.codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        // The mode is set before ResetForm and ApplyEditMode, so both see MoiHoaDon. The view is
        // forced to itemwise before the controls are applied.
        this.editMode = ValueConverter.EditMode.MoiHoaDon;
        ResetForm();

        this.itemEntryMode = ValueConverter.ViewMode.itemwise;
        ApplyEditMode();

        SetDefaultText();
    }

    void OnDeleteDocumentClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        // Passing true turns on the confirmation and information boxes in DeleteDocument.
        DeleteDocument(true);
        ValueConverter.SetActivity();
    }

    void OnCloseClick(object sender, System.EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Adds localamount to the scheduleHistoryTable row for kodebrg, creating the row if none
    /// matches. Example: an existing 40 plus 10 becomes 50. If several rows match, only the first
    /// is updated.
    /// </summary>
    void AddSummaryAmount(string kodebrg, decimal localamount)
    {
        DataRow row;
        // The filter is built by placing kodebrg between two fixed pieces of DataTable.Select
        // expression text.
        DataRow[] found = this.scheduleHistoryTable.Select(StringTable.ains(1115303012) + kodebrg + StringTable.ains(1114670149));

        if (found.Length == 0)
        {
            row = this.scheduleHistoryTable.NewRow();
            row[StringTable.ains(1115326819)] = kodebrg;
            row[StringTable.ains(1115302935)] = localamount;

            this.scheduleHistoryTable.Rows.Add(row);
        }
        else
        {
            DataRow row2 = found[0];
            decimal currcost = ValueConverter.ToDecimal(row2[StringTable.ains(1115302935)]);

            row2[StringTable.ains(1115302935)] = currcost + localamount;
        }
    }

    /// <summary>
    /// Deletes the selected grid row after checks and confirmation, then keeps lineTable, the
    /// history summary and row numbering in step.
    /// </summary>
    void OnDeleteRowClick(object sender, System.EventArgs e)
    {
        #region GetRowName
        int irow = -1;

        string localkodebrg = string.Empty;
        string localdepo = string.Empty;

        string localsn = string.Empty;
        string localsd = string.Empty;

        decimal localpurchx = 0M;

        string localidref = this.documentKey.Trim();

        // Any exception while reading cells is swallowed. With no selection, localkodebrg stays
        // empty and the check below returns. A failure after the code is read leaves the later
        // values at their defaults, for example localpurchx at 0.
        try
        {
            irow = this.gridView.GetSelectedRows()[0];
            localkodebrg = this.gridView.GetRowCellValue(irow, StringTable.ains(1114663675)).ToString();
            localsn = this.gridView.GetRowCellValue(irow, StringTable.ains(1114679833)).ToString();
            this.gridView.GetRowCellValue(irow, StringTable.ains(1114682231)).ToString();

            localdepo = this.gridView.GetRowCellValue(irow, StringTable.ains(1115303027)).ToString();

            localsd = this.gridView.GetRowCellValue(irow, StringTable.ains(1114638846)).ToString();
            localpurchx = Convert.ToDecimal(this.gridView.GetRowCellValue(irow, StringTable.ains(1115303292)));
        }
        catch (Exception)
        {
        }
        #endregion

        #region Checking
        if (localkodebrg.Equals(string.Empty))
        {
            return;
        }

        // Unless documentKey is the fixed marker, a CheckSavedLineDeletable result of 2 blocks
        // deleting a line of a saved document.
        if(this.documentKey.Trim().ToUpper() != StringTable.ains(1114698587) && priceCalculator.CheckSavedLineDeletable(localidref, localkodebrg, localsn, this.entryCode) == 2)
        {
            MessageBox.Show(string.Format(StringTable.ains(1115374050), localkodebrg), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        #endregion

        DialogResult dr = MessageBox.Show(string.Format(StringTable.ains(1114641592), localkodebrg), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (dr == DialogResult.Yes)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gridView).DeleteRow(irow);
            ((DevExpress.XtraGrid.Views.Base.ColumnView)this.gridView).SelectRow(irow);

            // Rows without the CopyEntries marker have their amount added back to the history
            // summary under localdepo. Copied rows skip this.
            if (localsd != StringTable.ains(1114642196))
            {
                AddSummaryAmount(localdepo, localpurchx);
            }

            // lineTable rows whose code matches the deleted row's serial are removed, then the
            // grid rows are renumbered and the summary recalculated.
            UiHelper.RemoveRowsMatchingCode(this.lineTable, localsn);
            ValueConverter.RenumberRows((DataTable)this.invoiceGrid.DataSource);
            UpdateSummary();
        }
    }

    /// <summary>
    /// Opens LineEditorForm for the selected row with values derived from its cells, and resets the
    /// view only when the dialog reports changes.
    /// </summary>
    void OnEditRowClick(object sender, System.EventArgs e)
    {
        #region GetRowName
        int irow = -1;

        string localkodebrg = string.Empty;
        string localsn = string.Empty;
        string localdepo = string.Empty;
        string localsd = string.Empty;

        decimal localdisc = 0M;
        decimal localppn = 0M;
        decimal qty_bs = 0M;

        // Exceptions are swallowed, so with no selection localkodebrg stays empty and the message
        // below is shown.
        try
        {
            irow = this.gridView.GetSelectedRows()[0];
            localkodebrg = this.gridView.GetRowCellValue(irow, StringTable.ains(1114663675)).ToString();
            localsn = this.gridView.GetRowCellValue(irow, StringTable.ains(1114679833)).ToString();

            this.gridView.GetRowCellValue(irow, StringTable.ains(1114663655)).ToString();
            localdepo = this.gridView.GetRowCellValue(irow, StringTable.ains(1114769599)).ToString();
            localsd = this.gridView.GetRowCellValue(irow, StringTable.ains(1114638846)).ToString();

            // Empty cells read as 0, so the cells after an empty one are still read.
            localdisc = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(irow, StringTable.ains(1114698715)));
            localppn = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(irow, StringTable.ains(1114663786)));
            qty_bs = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(irow, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {
        }
        #endregion

        if (localkodebrg.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Rows whose 1114769599 column equals this fixed value cannot be edited.
        if (localdepo.Equals(StringTable.ains(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Example: a 1115372093 value of 4 and a 1114698715 value of 25 give 100. That amount and
        // the 1114663786 value go to GetPricePerBaseUnit.
        decimal localsebelumppn = qty_bs * localdisc;
        decimal localhpp = this.priceCalculator.GetPricePerBaseUnit(localppn, localsebelumppn);

        #region FormEditcurr_harga
        // The dialog gets lineTable itself, so any edits it makes are on the form's own table.
        LineEditorForm ehpp = new LineEditorForm(localkodebrg, localsn, null, localsebelumppn, this.entryCode, localsd, localhpp, this.lineTable);
        ehpp.ShowDialog();

        if (ehpp.HasChanges())
        {
            ResetViewMode();
        }
        #endregion
    }

    void OnEmptyClick(object sender, System.EventArgs e)
    {

    }

    /// <summary>
    /// Updates column editability, the pending summary, the delete button, the picture preview and
    /// the combo repository for the newly selected row.
    /// </summary>
    void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int irow = -1;

        string localkodebrg = string.Empty;
        string localdepo = string.Empty;

        try
        {
            irow = this.gridView.GetSelectedRows()[0];
            localkodebrg = this.gridView.GetRowCellValue(irow, StringTable.ains(1114663675)).ToString();
            localdepo = this.gridView.GetRowCellValue(irow, StringTable.ains(1114769599)).ToString();
            this.gridView.GetRowCellValue(irow, StringTable.ains(1114682231)).ToString();
        }
        catch (Exception)
        {
        }

        // irow stays -1 when nothing is selected, because indexing the empty array throws and is
        // caught. The amount column is editable only in that case.
        if (irow < 0)
        {
            this.amountColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.amountColumn.OptionsColumn.AllowEdit = false;
        }

        // A pending hasChanges2 triggers one UpdateSummary and is then cleared, so later
        // selections do not repeat it.
        if (this.hasChanges2)
        {
            UpdateSummary();
            this.hasChanges2 = false;
        }

        #region TypeDimension
        // With no row code the delete button is disabled and the preview and repository are left
        // as they were.
        if (localkodebrg.Equals(string.Empty))
        {
            this.deleteButton2.Enabled = false;
            return;
        }

        // The delete button is enabled only when the 1114769599 column equals this fixed value.
        if (localdepo.Equals(StringTable.ains(1114675194)))
        {
            this.deleteButton2.Enabled = true;
        }
        else
        {
            this.deleteButton2.Enabled = false;
        }
        #endregion

        this.amountColumn.OptionsColumn.AllowEdit = false;
        this.itemLookup.LoadPictureAndCaption(localkodebrg, this.picturePreview, this.infoLabel);

        // comboRepository is refilled by a query for the selected code on each selection that has
        // one.
        this.appDataService.FillRepositoryByQuery(this.comboRepository, localkodebrg);
    }
    #endregion
}
