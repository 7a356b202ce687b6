/*
 * Loads a voucher's header and lines from the database into the form's controls and its bound line
 * table, reprices and redistributes those lines, checks line quantities, and saves the voucher by
 * queuing header, stock and posting commands on one RecordWriter3 batch. LoadVoucherHeader resets
 * the form, fills the controls from the first header row, then calls LoadVoucherLines, which
 * rebuilds countTable through CreateItemTable and binds it to detailGrid; LoadVoucherDefaults
 * fills defaults and uses LoadDetailRows in the same way. RecalculateAmounts and ApplyDistribution
 * read the table back from detailGrid.DataSource, edit each row and finish with UpdateTotals. The
 * isLoaded flag is false while a header is being loaded, and RecalculateAmounts does nothing in
 * that window. SaveVoucher checks permissions, posting state and user confirmation before it
 * builds and executes the batch, and only a zero result from Execute moves the form to Locked.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MRG.Controls.UI;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using HtmlRenderer.WinForms;

public sealed partial class EntryEditorForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Compares each marked line's expected row count (quantity times factor) with the number of
    /// itemTable rows sharing its line key, collects every mismatch into one message and returns 0
    /// when all match and 1 otherwise. For example, quantity 3 and factor 1 with only 2 matching
    /// rows is a mismatch. The message box is skipped when isSilent is set, but the return value is
    /// unchanged.
    /// </summary>
    private int ValidateAmounts()
    {
        int errorCount = 0; string itemCode = string.Empty; string message = string.Empty; decimal factor = 0m; int matchCount = 0;
        // With no countTable there is nothing to check, and the result is 0, the same as a passing
        // check.
        if (this.countTable == null) { return 0; }
        // The message starts with a fixed header; each mismatch appends one segment and the footer
        // is added after the loop.
        message = StringTable.ains(1115371967);

        foreach (DataRow drow in this.countTable.Rows)
        {
            // Rows whose marker column holds any other text are skipped and never counted as
            // errors.
            if (ValueConverter.ToText(drow[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                // Quantity is read as an int but multiplied by a decimal factor, so the comparison
                // below is done in decimal.
                int itemqty = ValueConverter.ToInt(drow[StringTable.ains(1114698715)]);
                itemCode = ValueConverter.ToText(drow[StringTable.ains(1114663675)]);
                string kode = ValueConverter.ToText(drow[StringTable.ains(1114663655)]);
                // The expected count comes from itemTable, not countTable, matched on the same
                // line key column.
                matchCount = this.CountMatchingRows(ValueConverter.ToText(drow[StringTable.ains(1114679833)]));
                factor = ValueConverter.ToDecimal(drow[StringTable.ains(1115372093)]);

                // A factor of 2.5 is not rounded, so a quantity of 2 then expects 5 matching rows.
                if (itemqty * factor != matchCount)
                {
                    // Each mismatch segment names the item code followed by the text of a second
                    // column from the same row.
                    message = message + StringTable.ains(1114928185) + itemCode + StringTable.ains(1114670877) + ValueConverter.ToText(drow[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                    errorCount = errorCount + 1;
                }
            }
        }

        message += StringTable.ains(1115375209);
        if (errorCount > 0)
        {
            // In silent mode the errors are still counted and reported through the return value.
            if (!this.isSilent)
            {
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            // The count collapses to 1, so three mismatches return 1 just as one does; callers can
            // only test for zero versus nonzero.
            errorCount = 1;
        }
        return errorCount;
    }

    /// <summary>
    /// Scans every itemTable row and counts those whose key column text equals pop by ordinal,
    /// case-sensitive comparison; no match returns 0.
    /// </summary>
    private int CountMatchingRows(string pop)
    {
        int murniQty = 0;

        foreach (object row in this.itemTable.Rows)
        {
            if (ValueConverter.ToText(((System.Data.DataRow)row)[StringTable.ains(1114679833)]).Equals(pop))
            {
                murniQty = murniQty + 1;
            }
        }
        return murniQty;
    }

    /// <summary>
    /// Runs a select on the caller's writer with item, location and batch parameters and returns
    /// the decimal from the result's amount column. The writer is passed by ref, so the select is
    /// built on the caller's RecordWriter3 instance.
    /// </summary>
    private decimal LoadAmountByCodes(ref RecordWriter3 service, string kd_batch, string kd_brg, string kd_lokasi)
    {
        decimal amount = decimal.Zero;
        System.Data.DataTable resultTable = null;
        string varColumn = StringTable.ains(1115523853);

        service.Begin(RecordWriter3.BatchAction.selectt);
        service.SetSql(varColumn);
        service.SetValue(StringTable.ains(1114684745), kd_brg);
        service.SetValue(StringTable.ains(1114663214), kd_lokasi);
        service.SetValue(StringTable.ains(1114887505), kd_batch);

        // A positive result from Run returns zero without reading resultTable.
        if (service.Run(ref resultTable) > 0)
        {
            return amount;
        }

        // Each row overwrites amount, so with several rows the last one's value is returned; an
        // empty result leaves zero.
        foreach (System.Data.DataRow row in resultTable.Rows)
        {
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1114745477)]);
        }

        return amount;
    }

    /// <summary>
    /// Same lookup as LoadAmountByCodes but filtered by item and location only, with no batch
    /// parameter.
    /// </summary>
    private decimal LoadAmountByPair(ref RecordWriter3 service, string kd_brg, string kd_lokasi)
    {
        decimal amount = decimal.Zero;
        System.Data.DataTable resultTable = null;
        string varColumn = StringTable.ains(1115524008);

        service.Begin(RecordWriter3.BatchAction.selectt);
        service.SetSql(varColumn);
        service.SetValue(StringTable.ains(1114684745), kd_brg);
        service.SetValue(StringTable.ains(1114663214), kd_lokasi);

        if (service.Run(ref resultTable) > 0)
        {
            return amount;
        }

        foreach (System.Data.DataRow row in resultTable.Rows)
        {
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1114745477)]);
        }

        return amount;
    }

    /// <summary>
    /// Selects amount rows for the item code in codeEdit and, for each positive rounded amount,
    /// writes one numbered detail line through ledgerPoster onto the caller's writer. The query
    /// text is joined from fixed fragments and two column names chosen by qwe, and the account code
    /// for each line can be replaced by two setting-driven overrides.
    /// </summary>
    private void PostLines(ref RecordWriter3 service, string pop, string qwe, string asd, DateTime dty)
    {
        decimal temp_decimal = decimal.Zero;
        string shift = string.Empty;
        string column_jual = string.Empty;
        string column_returjual = string.Empty;
        string query = string.Empty;

        string kd_obat = string.Empty;

        // The column names are set only for this qwe value; for any other value both stay empty
        // and the query is joined with empty strings in their places.
        if (qwe.Equals(StringTable.ains(1114680627)))
        {
            column_jual = StringTable.ains(1114928558);
            column_returjual = StringTable.ains(1114928560);
        }

        // The trimmed code serves both as the query parameter and as a value written into every
        // detail line.
        kd_obat = this.codeEdit.Text.Trim();

        // column_jual appears twice in the joined text, once in the middle and once at the end.
        query = StringTable.ains(1115523127) + column_jual + StringTable.ains(1115523212) + column_returjual + StringTable.ains(1115374798) + column_jual;

        DataTable lines = null;
        service.Begin(RecordWriter3.BatchAction.selectt);
        service.SetSql(query);
        service.SetValue(StringTable.ains(1114679816), kd_obat);

        // A positive Run result ends the method before any line is written.
        if (service.Run(ref lines) > 0)
        {
            return;
        }

        foreach (DataRow drow in lines.Rows)
        {
            temp_decimal = ValueConverter.ToDecimal(drow[StringTable.ains(1114927170)]);
            // Rounds away from zero to MoneyRoundingDecimals places, unlike the default half-to-even rounding
            // elsewhere in this form. With 2 places, 2.345 becomes 2.35 here, not 2.34.
            temp_decimal = System.Math.Round(temp_decimal, AppSettings.MoneyRoundingDecimals, System.MidpointRounding.AwayFromZero);
            // The row's own code is the default, replaced below when a setting-driven override
            // applies.
            shift = ValueConverter.ToText(drow[StringTable.ains(1114927217)]);

            // This override depends on the global display mode and qwe, and takes its code from
            // the form's current document mode instead of the row.
            if (AppSettings.aooo == AppSettings.DisplayMode.krt_jual && qwe.Equals(StringTable.ains(1114684731)))
            {
                shift = JournalWriter3.ResolveCodeName(DocumentTypes.GetCode(this.currentMode));
            }

            // Zero and negative amounts are skipped and do not consume a line number.
            if (temp_decimal > decimal.Zero)
            {
                // Checked after the display-mode override, so when both conditions hold this
                // related account is the one written.
                if (AppSettings.UseRelatedPostingAccount && qwe.Equals(StringTable.ains(1114680627)))
                {
                    shift = this.ledgerPoster.QueryRelatedString(this.categoryComboEdit.EditValue.ToString());
                }

                // lineCounter is a form field, so numbering continues across repeated PostLines
                // calls; it is raised before the write, so the first line gets the previous value
                // plus one.
                this.lineCounter++;
                this.ledgerPoster.WriteDetailLinesA(shift, temp_decimal, asd, this.lineCounter, kd_obat, StringTable.ains(1114674994), dty, StringTable.ains(1114679482), pop, System.Convert.ToString(this.codeBox.EditValue), System.Convert.ToString(this.categoryCombo.EditValue), System.Convert.ToDecimal(this.factorBox.EditValue), JournalWriter3.SettingKeySeven, string.Empty, ref service);
            }
        }
    }

    /// <summary>
    /// Loads the header row for kd_pasien, resets the form and fills its controls, then loads the
    /// lines, switches to Edit and applies read-only rules from the row. A failed query returns
    /// before anything is reset. When the query succeeds with no rows, the form is left reset and
    /// empty, and isLoaded still ends up true.
    /// </summary>
    private void LoadVoucherHeader(string kd_pasien)
    {
        this.database.SetSql(StringTable.ains(1115374758));
        this.database.AddParameter(StringTable.ains(1114698231), kd_pasien);

        System.Data.DataTable dtable = null;

        if (this.database.Query(this.detailStatement, ref dtable, true) > 0)
        {
            return;
        }

        // Cleared before ResetForm and the control assignments, so RecalculateAmounts returns at
        // once if anything calls it during this load.
        this.isLoaded = false;

        this.ResetForm();

        // Only the first row is read; any further rows are ignored.
        if (dtable != null && dtable.Rows.Count > 0)
        {
            this.codeEdit.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1114679816)]);
            this.codeBox.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1114698511)]);
            // The same column feeds paymentMode and categoryComboEdit; paymentMode is later passed
            // to PostStockQuantity in AddJournalEntries.
            this.paymentMode = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115361941)]);
            this.categoryComboEdit.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115361941)]);
            this.dateEdit.EditValue = ValueConverter.FromDbNull(dtable.Rows[0][StringTable.ains(1114686090)]);
            this.accountLookup.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1114698741)]);
            this.descriptionEdit.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115372528)]);
            this.categoryCombo.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1114641069)]);
            this.factorBox.EditValue = ValueConverter.ToDecimal(dtable.Rows[0][StringTable.ains(1114698528)]);
            this.noteEdit.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1114686122)]);
            this.amountEdit.EditValue = ValueConverter.ToDecimal(dtable.Rows[0][StringTable.ains(1114645807)]);
            this.companySettingOne = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115473676)]);
            this.companySettingTwo = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115372455)]);
            this.companySettingThree = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115386620)]);
            this.companySettingFour = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115461971)]);
            this.companySettingFive = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115473727)]);
            this.companySettingSix = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1114914816)]);
            this.bankSettingOne = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115386592)]);
            this.bankSettingTwo = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115417643)]);

            // When the column converts to a bool, filterCriteria becomes the lowercase text "true"
            // or "false"; otherwise it falls back to the text of a different column.
            if (ValueConverter.ToNullableBool(dtable.Rows[0][StringTable.ains(1115417916)]).HasValue)
            {
                string anamnese = ValueConverter.ToBool(dtable.Rows[0][StringTable.ains(1115417916)]).ToString();
                this.filterCriteria = anamnese.ToLower();
            }
            else
            {
                this.filterCriteria = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1115417890)]);
            }

            this.distributionModeBox.EditValue = ValueConverter.ToText(dtable.Rows[0][StringTable.ains(1114887335)]);

            this.currentTotal = ValueConverter.ToDecimal(dtable.Rows[0][StringTable.ains(1115346981)]);
            this.adjustmentAmount = this.currentTotal;
            // adjustmentAmount keeps the stored total as loaded. currentTotal also adds whatever
            // CalculateTotal derives from the description text. For example, a stored 100 with CalculateTotal
            // returning 15 gives currentTotal 115 and adjustmentAmount 100.
            this.currentTotal = this.amountCalculator.avgc(this.descriptionEdit.Text) + this.currentTotal;
            // pendingAmount is read as stored, with no adjustment from the description.
            this.pendingAmount = ValueConverter.ToDecimal(dtable.Rows[0][StringTable.ains(1115473697)]);

            // Lines are loaded after ResetForm and after codeBox is set, since the line loaders
            // read the form's state.
            this.LoadVoucherLines(kd_pasien);

            // Edit is applied through ApplyModeState before the lock rules below, so those rules
            // take effect on top of what ApplyModeState sets.
            this.editState = ValueConverter.EditMode.Edit;
            this.ApplyModeState();

            decimal firstLock = ValueConverter.ToDecimal(dtable.Rows[0][StringTable.ains(1114914924)]);
            decimal secondLock = ValueConverter.ToDecimal(dtable.Rows[0][StringTable.ains(1114914846)]);

            // The two lock columns are added together, so values 0 and 5 lock the fields while 0
            // and 0 leave them editable.
            if ((firstLock + secondLock) > decimal.Zero)
            {
                this.accountLookup.Properties.ReadOnly = true;
                this.addButton.Enabled = false;
                this.categoryCombo.Properties.ReadOnly = true;
                this.factorBox.Properties.ReadOnly = true;
            }

            // A non-blank description disables account, browse, description and add, even when the
            // lock sum above is zero.
            if (!this.descriptionEdit.Text.Trim().Equals(string.Empty))
            {
                this.accountLookup.Enabled = false;
                this.browseButton.Enabled = false;
                this.descriptionEdit.Enabled = false;
                this.addButton.Enabled = false;
            }

            // The selection handler is called directly with null sender and args, so it must not
            // use either.
            this.OnSelectionChanged(null, null);

            // Factor enabling is re-evaluated from the category text just loaded.
            this.UpdateQuantityEnabled();
        }

        this.isLoaded = true;
    }

    /// <summary>
    /// Queries the voucher's lines, rebuilds countTable and copies each line into it, tracks the
    /// highest line number in itemCount, then binds the table to the grid and refreshes totals. A
    /// failed query leaves the existing table and binding as they are.
    /// </summary>
    private void LoadVoucherLines(string pop)
    {
        System.Data.DataTable lineTable;
        int lineNumber = 0;

        this.database.SetSql(StringTable.ains(1115374871));
        this.database.AddParameter(StringTable.ains(1114698231), pop);
        lineTable = null;

        if (this.database.Query(this.detailStatement, ref lineTable, true) > 0)
        {
            return;
        }

        // The table is rebuilt only after a successful query and before any NewRow call, because
        // the new rows take their columns from it.
        this.CreateItemTable();

        if (lineTable != null)
        {
            int index = 0;
            while (index < lineTable.Rows.Count)
            {
                System.Data.DataRow row = this.countTable.NewRow();
                // The line key is passed through DigitsOnly and parsed with Convert.ToInt32; the
                // number only feeds the itemCount maximum below.
                lineNumber = System.Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114679833)])));

                row[StringTable.ains(1114679833)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114679833)]);

                // The row marker depends on whether the form is handling a credit note.
                if (!this.isCreditNote)
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                }
                else
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                }

                row[StringTable.ains(1114769599)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114769599)]);
                row[StringTable.ains(1114682231)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114682231)]);
                row[StringTable.ains(1114698683)] = ValueConverter.ToInt(lineTable.Rows[index][StringTable.ains(1114698683)]);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114663675)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114645252)]);
                row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1114698715)]);
                row[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1115372148)]);
                row[StringTable.ains(1115524478)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1115524478)]);
                row[StringTable.ains(1114663655)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1114663786)]);
                row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1114760780)]);
                row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1114637804)]);
                row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1114760759)]);
                row[StringTable.ains(1115372050)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1115372050)]);
                row[StringTable.ains(1115415788)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1115415788)]);
                row[StringTable.ains(1114663320)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114663320)]);
                row[StringTable.ains(1114676363)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114676363)]);
                // Every loaded line gets the same fixed marker in this column.
                row[StringTable.ains(1115372032)] = StringTable.ains(1114674954);
                // The rate amount is recomputed from the stored subtotal and rate through
                // CalculateRateAmount instead of being copied from the query.
                row[StringTable.ains(1114833634)] = this.amountCalculator.CalculateRateAmount(ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1114760759)]), (string)null);
                row[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(lineTable.Rows[index][StringTable.ains(1115372093)]);
                row[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(lineTable.Rows[index][StringTable.ains(1114887458)]);
                row[StringTable.ains(1114771203)] = ValueConverter.ToText(lineTable.Rows[index][StringTable.ains(1114771203)]);

                this.countTable.Rows.Add(row);

                // itemCount holds the largest line number seen, not the row count; numbers 1, 5
                // and 3 leave it at 5. This loop only raises it.
                if (lineNumber > this.itemCount)
                {
                    this.itemCount = lineNumber;
                }

                index++;
            }
        }

        // bindsource
        this.detailGrid.DataSource = this.countTable;

        // Totals are refreshed after binding, so they reflect the rebuilt table.
        this.UpdateTotals();
        lineTable = null;
    }

    /// <summary>
    /// Fills account, category, factor, notes, amount, distribution mode and totals from the first
    /// row of a defaults query, then loads its detail rows. Unlike LoadVoucherHeader, currentTotal
    /// here gets no addition from the description. With no row or a failed query, nothing changes.
    /// </summary>
    private void LoadVoucherDefaults(string pop)
    {
        this.database.SetSql(StringTable.ains(1115523539));
        this.database.AddParameter(StringTable.ains(1114698231), pop);

        System.Data.DataTable defaultsTable = null;

        if (this.database.Query(StringTable.ains(1114670711), ref defaultsTable, true) > 0)
        {
            return;
        }

        if (defaultsTable != null && defaultsTable.Rows.Count > 0)
        {
            this.accountLookup.EditValue = ValueConverter.ToText(defaultsTable.Rows[0][StringTable.ains(1114698741)]);
            this.categoryCombo.EditValue = ValueConverter.ToText(defaultsTable.Rows[0][StringTable.ains(1114641069)]);
            this.factorBox.EditValue = ValueConverter.ToDecimal(defaultsTable.Rows[0][StringTable.ains(1114698528)]);
            this.categoryComboEdit.EditValue = ValueConverter.ToText(defaultsTable.Rows[0][StringTable.ains(1115362039)]);
            this.noteEdit.EditValue = ValueConverter.ToText(defaultsTable.Rows[0][StringTable.ains(1114686122)]);
            this.amountEdit.EditValue = ValueConverter.ToDecimal(defaultsTable.Rows[0][StringTable.ains(1114645807)]);
            this.distributionModeBox.EditValue = ValueConverter.ToText(defaultsTable.Rows[0][StringTable.ains(1114887335)]);
            this.currentTotal = ValueConverter.ToDecimal(defaultsTable.Rows[0][StringTable.ains(1115346981)]);
            this.adjustmentAmount = this.currentTotal;
            // Detail rows are loaded only when a defaults row was found.
            this.LoadDetailRows(pop);
        }
    }

    /// <summary>
    /// Builds countTable from a detail query, giving each row a new key and computing its subtotal
    /// from price, discount percentage and quantity instead of copying one. itemCount ends equal to
    /// the number of rows added.
    /// </summary>
    private void LoadDetailRows(string pop)
    {
        this.database.SetSql(StringTable.ains(1115523467));
        this.database.AddParameter(StringTable.ains(1114698231), pop);

        System.Data.DataTable detailTable = null;

        if (this.database.Query(StringTable.ains(1114670711), ref detailTable, true) > 0)
        {
            return;
        }

        this.CreateItemTable();

        if (detailTable != null)
        {
            int index = 0;
            while (index < detailTable.Rows.Count)
            {
                string itemCode = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114663675)]);
                // The key joins a fixed prefix, the codeBox text, the item code, the prefix again
                // and the 1-based position; the third row ends in "3".
                string lineKey = StringTable.ains(1114678098) + this.codeBox.Text + itemCode + StringTable.ains(1114678098) + (index + 1).ToString();

                System.Data.DataRow row = this.countTable.NewRow();

                decimal price = ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1114663786)]);
                decimal quantity = ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1115374515)]);
                decimal discount = ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1114760780)]);

                row[StringTable.ains(1114679833)] = lineKey;
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                row[StringTable.ains(1114769599)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114769599)]);
                row[StringTable.ains(1114682231)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114682231)]);
                row[StringTable.ains(1114698683)] = ValueConverter.ToInt(detailTable.Rows[index][StringTable.ains(1114698683)]);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114663675)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114645252)]);
                // The source quantity column fills two target columns, while the source's own
                // value under the target quantity column name goes to a third column.
                row[StringTable.ains(1114698715)] = quantity;
                row[StringTable.ains(1115372148)] = quantity;
                row[StringTable.ains(1115524478)] = ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1114698715)]);
                row[StringTable.ains(1114663655)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = price;
                row[StringTable.ains(1114760780)] = discount;
                // Discount is a percentage of price; price 10, discount 20 and quantity 3 give (10
                // - 2) * 3 = 24. Math.Round with no mode rounds half to even, so 2.345 at 2 places
                // becomes 2.34.
                row[StringTable.ains(1114637804)] = System.Math.Round((price - discount / new decimal(100) * price) * quantity, AppSettings.MoneyRoundingDecimals);
                row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1114760759)]);
                // The source row's own key is kept in a separate column alongside the newly built
                // key.
                row[StringTable.ains(1115372050)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114679833)]);
                // Every row loaded here gets the same fixed marker, which differs from the one
                // LoadVoucherLines writes.
                row[StringTable.ains(1115372032)] = StringTable.ains(1114675194);
                row[StringTable.ains(1115415788)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1115415788)]);
                row[StringTable.ains(1114663320)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114663320)]);
                row[StringTable.ains(1114676363)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114676363)]);
                row[StringTable.ains(1114833634)] = this.amountCalculator.CalculateRateAmount(ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1114760759)]), (string)null);
                row[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(detailTable.Rows[index][StringTable.ains(1115372093)]);
                row[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(detailTable.Rows[index][StringTable.ains(1114887458)]);
                row[StringTable.ains(1114771203)] = ValueConverter.ToText(detailTable.Rows[index][StringTable.ains(1114771203)]);

                this.countTable.Rows.Add(row);
                // Assigned, not maximised, so after the loop itemCount equals the row count.
                this.itemCount = index + 1;

                index++;
            }
        }

        // bindsource
        this.detailGrid.DataSource = this.countTable;

        this.UpdateTotals();
        detailTable = null;
    }

    /// <summary>
    /// Reprices every bound row from the current category text and factor, recomputes each subtotal
    /// with the same discount formula as LoadDetailRows, marks the row and refreshes totals.
    /// Nothing is done while isLoaded is false.
    /// </summary>
    private void RecalculateAmounts()
    {
        decimal price;
        System.Data.DataTable table = (System.Data.DataTable)this.detailGrid.DataSource;
        string kd_brg = string.Empty;
        string kd_satuan = string.Empty;
        price = decimal.Zero;

        if (!this.isLoaded)
        {
            return;
        }

        // Factor enabling is refreshed before the null-table check, so it is updated even when no
        // lines are bound.
        this.UpdateQuantityEnabled();

        if (table == null)
        {
            return;
        }

        foreach (System.Data.DataRow row in table.Rows)
        {
            kd_brg = ValueConverter.ToText(row[StringTable.ains(1114663675)]);

            kd_satuan = ValueConverter.ToText(row[StringTable.ains(1114663655)]);

            // Price depends on item, unit, category text and the factor box value, so a change to
            // any of them needs this method rerun.
            price = this.amountCalculator.GetUnitPriceInCurrency(kd_brg, kd_satuan, this.categoryCombo.Text, System.Convert.ToDecimal(this.factorBox.EditValue));
            // The price is rounded before the subtotal is computed, so the subtotal is built from
            // the rounded price.
            price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);

            row[StringTable.ains(1114663786)] = price;

            row[StringTable.ains(1114637804)] = System.Math.Round((price - ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / new decimal(100) * price) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
            // Every row is given this marker, replacing whatever it held; ApplyDistribution, by
            // contrast, keeps one marker value.
            row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
        }

        this.UpdateTotals();
    }

    /// <summary>
    /// Sets each bound row's rate and rate amount from distributionModeBox: one mode looks up the
    /// item's rate and applies it to the row subtotal, every other mode writes zero to both. Rows
    /// are then remarked and totals refreshed. A null table returns with no change.
    /// </summary>
    private void ApplyDistribution()
    {
        System.Data.DataTable table = (System.Data.DataTable)this.detailGrid.DataSource;
        string kd_brg = string.Empty;
        decimal price, subtotal, result;
        string priceNote = string.Empty;
        price = decimal.Zero;

        if (table == null)
        {
            return;
        }

        foreach (System.Data.DataRow row in table.Rows)
        {
            // BeginEdit and EndEdit group the row's column changes into one edit.
            row.BeginEdit();

            kd_brg = ValueConverter.ToText(row[StringTable.ains(1114663675)]);

            if (this.distributionModeBox.Text.Equals(StringTable.ains(1115022791)))
            {
                // The price note returned by ResolveItemRate is not used.
                price = this.amountCalculator.ResolveItemRate(kd_brg, out priceNote);

                subtotal = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                result = this.amountCalculator.CalculateRateAmount(subtotal, price, (string)null);

                row[StringTable.ains(1114760759)] = price;
                row[StringTable.ains(1114833634)] = result;
            }
            else if (this.distributionModeBox.Text.Equals(StringTable.ains(1114841010)))
            {
                row[StringTable.ains(1114760759)] = 0;
                row[StringTable.ains(1114833634)] = 0;
            }
            else
            {
                row[StringTable.ains(1114760759)] = 0;
                row[StringTable.ains(1114833634)] = 0;
            }

            // Rows carrying the marker LoadDetailRows sets keep it; all others are remarked.
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }

            row.EndEdit();
        }

        this.UpdateTotals();
    }

    /// <summary>
    /// Called from LoadVoucherHeader and RecalculateAmounts so the factor box follows the category
    /// text.
    /// </summary>
    private void UpdateQuantityEnabled()
    {
        // The factor box is disabled only when the category text equals LocalCurrency.
        if (this.categoryCombo.Text.Equals(AppSettings.LocalCurrency))
        {
            this.factorBox.Enabled = false;
        }
        else
        {
            this.factorBox.Enabled = true;
        }
    }

    /// <summary>
    /// Saves the current voucher in several guarded steps: permission check for Open or Edit,
    /// posting-state checks, a document-state block, a draftBuffer check and an optional
    /// confirmation, any of which can return early. New only records the code and locks the form.
    /// Open or Edit builds one batch and executes it, and the form locks only when Execute returns
    /// 0.
    /// </summary>
    private void SaveVoucher(bool ada_konfirm)
    {
        // New documents skip this permission check.
        if (this.editState == ValueConverter.EditMode.Open || this.editState == ValueConverter.EditMode.Edit)
        {
            if (this.currentMode.Equals(DocumentTypes.EntryEditor4First) || this.currentMode.Equals(DocumentTypes.EntryEditor4FirstAlt))
            {
                // The authorization code returned here is stored on the form and passed to the
                // audit entry after a successful save.
                if (!this.accessChecker.CheckPermission(StringTable.ains(1115470297), PermissionChecker.AccessLevel.Edit, true, out this.authorizationCode))
                {
                    return;
                }
            }
            else if (this.currentMode.Equals(DocumentTypes.EntryEditor4Second) || this.currentMode.Equals(DocumentTypes.EntryEditor4SecondAlt))
            {
                if (!this.accessChecker.CheckPermission(StringTable.ains(1115470293), PermissionChecker.AccessLevel.Edit, true, out this.authorizationCode))
                {
                    return;
                }
            }
        }

        string documentNo = this.documentNumber;
        string codeText = this.codeEdit.Text.Trim();
        string shiftValue = this.categoryComboEdit.EditValue.ToString();
        string message = string.Empty;

        // Each posting mode has its own pre-check; any nonzero result returns, with no message
        // shown by this method.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.PERUSAHAAN)
        {
            if (this.amountCalculator.CheckStockPostingState(string.Empty, documentNo, this.currentMode, string.Empty) != 0)
            {
                return;
            }
        }
        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.TEAM)
        {
            // The team check is skipped entirely when aolh equals this value.
            if (!AppSettings.aolh.Equals(StringTable.ains(1114669486)) && this.amountCalculator.urd(string.Empty, documentNo, this.currentMode, shiftValue, string.Empty) != 0)
            {
                return;
            }
        }

        // Documents whose number matches this value skip the state lookup; state 2 blocks the
        // save, with a message only when confirmation is on.
        if (this.documentNumber.Trim().ToUpper() != StringTable.ains(1114698587) && this.amountCalculator.GetDocumentState(documentNo, this.currentMode) == 2)
        {
            if (ada_konfirm)
            {
                message = string.Format(StringTable.ains(1115374499), codeText);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            return;
        }

        // Progress starts at 0 only once the pre-checks above have passed.
        ValueConverter.SetProgress(0);

        // A result of 2 from draftBuffer ends the save before any confirmation is asked.
        if (this.draftBuffer.LoadRecordsDetailed(documentNo, ada_konfirm) == 2)
        {
            return;
        }

        if (ada_konfirm)
        {
            if (this.editState == ValueConverter.EditMode.New)
            {
                message = string.Format(StringTable.ains(1115369465), codeText);
            }
            else if (this.editState == ValueConverter.EditMode.Open || this.editState == ValueConverter.EditMode.Edit)
            {
                message = string.Format(StringTable.ains(1114827241), codeText);
            }

            if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
        }

        // The New branch writes no batch here; it only records the code and moves to Locked.
        if (this.editState == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);

            // Codes equal to the same value used for the document-number check are not written.
            if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                this.inventoryService.WriteValue(codeText);
            }

            this.editState = ValueConverter.EditMode.Locked;
            this.ApplyModeState();

            ValueConverter.SetProgress(100);

            return;
        }
        else if (this.editState == ValueConverter.EditMode.Open || this.editState == ValueConverter.EditMode.Edit)
        {
            ValueConverter.SetProgress(30);

            string errorText = string.Empty;

            // Every command below is queued on this one writer and nothing runs until Execute.
            RecordWriter3 INSTRUCTION_COMMAND = new RecordWriter3();

            // Queue order is header, ure, journal entries, optional receipt posting, then the two
            // update commands.
            this.ledgerPoster.WriteHeader(documentNo, ref INSTRUCTION_COMMAND);
            this.amountCalculator.ure(documentNo, this.currentMode, ref INSTRUCTION_COMMAND);

            this.AddJournalEntries(documentNo, ref INSTRUCTION_COMMAND);

            ValueConverter.SetProgress(50);

            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.PERUSAHAAN)
            {
                this.amountCalculator.QueuePostingByKind(string.Empty, documentNo, this.currentMode, PriceCalculator3.PostingKind.STRUK, ref INSTRUCTION_COMMAND);
            }

            // Both updates filter on the document number; the second targets formTitle as its
            // table.
            INSTRUCTION_COMMAND.Begin(RecordWriter3.BatchAction.updatee, this.detailStatement);

            INSTRUCTION_COMMAND.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNo, string.Empty);

            INSTRUCTION_COMMAND.EndCommand();

            ValueConverter.SetProgress(80);

            INSTRUCTION_COMMAND.Begin(RecordWriter3.BatchAction.updatee, this.formTitle);
            INSTRUCTION_COMMAND.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNo, string.Empty);

            INSTRUCTION_COMMAND.EndCommand();

            // Zero means the whole batch succeeded; any other value falls through to the error
            // report with errorText.
            int result = INSTRUCTION_COMMAND.Execute(out errorText);
            INSTRUCTION_COMMAND = null;

            if (result == 0)
            {
                // The audit entry is written only in non-silent mode and uses the authorization
                // code captured earlier.
                if (!this.isSilent)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.UpdateVoucher, this.currentMode, StringTable.ains(1115526789), string.Empty, documentNo, NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, this.authorizationCode);
                }

                this.CloseOpenDependents();

                if (this.codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    this.inventoryService.WriteValue(codeText);
                }

                this.editState = ValueConverter.EditMode.Locked;
                this.ApplyModeState();

                ValueConverter.SetProgress(100);

                return;
            }

            // On failure the edit state is left unchanged, so the save can be retried.
            message = string.Format(StringTable.ains(1115244322), codeText);
            ErrorReporter.Show(message, errorText);
        }
    }

    /// <summary>
    /// Queries the voucher's line rows and, for each, queues a stock change chosen by document mode
    /// and a posting chosen by posting mode onto noc; nothing is executed here. A failed query or
    /// null table queues nothing, and the caller still executes its other commands.
    /// </summary>
    private void AddJournalEntries(string pop, ref RecordWriter3 noc)
    {
        this.database.SetSql(StringTable.ains(1115526818));
        this.database.AddParameter(StringTable.ains(1114698231), pop);

        System.Data.DataTable detailTable = null;

        if (this.database.Query(this.detailStatement, ref detailTable, true) > 0)
        {
            return;
        }
        if (detailTable == null)
        {
            return;
        }

        foreach (System.Data.DataRow row in detailTable.Rows)
        {
            // Modes outside both pairs skip the stock step but still get the posting step below.
            if (this.currentMode.Equals(DocumentTypes.EntryEditor4First) || this.currentMode.Equals(DocumentTypes.EntryEditor4FirstAlt))
            {
                this.amountCalculator.ChangeStockQuantity(ValueConverter.ToText(row[StringTable.ains(1115374021)]),
                                        ValueConverter.ToText(row[StringTable.ains(1115097335)]),
                                        ValueConverter.ToText(row[StringTable.ains(1114663214)]),
                                        ValueConverter.ToDecimal(row[StringTable.ains(1115374067)]),
                                        ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]),
                                        decimal.Zero,
                                        ref noc);
            }
            else if (this.currentMode.Equals(DocumentTypes.EntryEditor4Second) || this.currentMode.Equals(DocumentTypes.EntryEditor4SecondAlt))
            {
                this.amountCalculator.ure(ValueConverter.ToText(row[StringTable.ains(1115374021)]),
                                        ValueConverter.ToText(row[StringTable.ains(1115097335)]),
                                        ValueConverter.ToText(row[StringTable.ains(1114663214)]),
                                        ValueConverter.ToDecimal(row[StringTable.ains(1115374067)]),
                                        ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]),
                                        decimal.Zero,
                                        ref noc);
            }

            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.PERUSAHAAN)
            {
                // The quantity is negated, so 4 is posted as -4.
                this.amountCalculator.PostStockQuantity(ValueConverter.ToText(row[StringTable.ains(1114663214)]),
                                        this.paymentMode,
                                        ValueConverter.ToText(row[StringTable.ains(1114663403)]),
                                        decimal.MinusOne * ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]),
                                        ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]),
                                        ValueConverter.ToText(row[StringTable.ains(1114682231)]),
                                        false,
                                        ref noc);
            }
            else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.TEAM)
            {
                // Net amount is the gross amount minus the deduction computed from it and a rate
                // column; 100 with a deduction of 10 gives 90.
                decimal netAmount =
                    ValueConverter.ToDecimal(row[StringTable.ains(1114666594)])
                    - this.amountCalculator.GetDeductionAmount(
                    ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]),
                    ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]),
                    (string)null);

                decimal baseAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);

                string warehouse = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
                string batch = ValueConverter.ToText(row[StringTable.ains(1115140411)]);
                string unit = ValueConverter.ToText(row[StringTable.ains(1114663403)]);

                string item = ValueConverter.ToText(row[StringTable.ains(1114663214)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);

                this.amountCalculator.urd(warehouse, pop, batch, item, quantity, unit, netAmount, baseAmount, ref noc);
            }
        }

        detailTable = null;
    }

    /// <summary>
    /// Hides progress, runs SaveEntry with confirmation on and discards its text result, then
    /// restores the activity indicator.
    /// </summary>
    private void PrintButtonClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        string result = string.Empty;
        this.SaveEntry(true, out result);
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// Requires Add permission for the current mode pair, refuses when the form is already Open or
    /// New, and otherwise clears the form into New with a default number.
    /// </summary>
    private void ReopenButtonClick(object sender, System.EventArgs e)
    {
        if (this.currentMode.Equals(DocumentTypes.EntryEditor4First) || this.currentMode.Equals(DocumentTypes.EntryEditor4FirstAlt))
        {
            if (!this.accessChecker.CheckPermission(StringTable.ains(1115470297), PermissionChecker.AccessLevel.Add, true, out this.authorizationCode))
            {
                return;
            }
        }
        else if (this.currentMode.Equals(DocumentTypes.EntryEditor4Second) || this.currentMode.Equals(DocumentTypes.EntryEditor4SecondAlt))
        {
            if (!this.accessChecker.CheckPermission(StringTable.ains(1115470293), PermissionChecker.AccessLevel.Add, true, out this.authorizationCode))
            {
                return;
            }
        }

        if (this.editState == ValueConverter.EditMode.Open || this.editState == ValueConverter.EditMode.New)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114701672), this.codeEdit.EditValue), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question);
            return;
        }

        this.editState = ValueConverter.EditMode.New;
        // ResetForm runs before ApplyModeState, so the cleared form is what the New state is
        // applied to.
        this.ResetForm();
        this.ApplyModeState();
        this.SetDefaultNumber();
    }

    /// <summary>
    /// Runs SaveVoucher with confirmation, between hiding progress and restoring the activity
    /// indicator.
    /// </summary>
    private void SaveButtonClick(object sender, System.EventArgs e)
    {
        ValueConverter.HideProgress();
        this.SaveVoucher(true);
        ValueConverter.SetActivity();
    }

    private void CloseButtonClick(object sender, System.EventArgs e)
    {
        base.Close();
    }

    /// <summary>
    /// Deletes the grid's first selected line after posting-state and saved-line checks and a
    /// confirmation, also removes itemTable rows sharing its key, renumbers the rows and refreshes
    /// totals.
    /// </summary>
    private void DeleteSelectedRow(object sender, System.EventArgs e)
    {
        int selectedRowHandle = -1;
        string strRowNomorFisik = string.Empty;
        string strRowNomorIndeks = string.Empty;
        string documentNo = this.documentNumber;
        try
        {
            // An empty selection or a null cell throws here; the catch leaves the item code empty,
            // so the method returns below.
            selectedRowHandle = this.detailGridView.GetSelectedRows()[0];
            strRowNomorFisik = this.detailGridView.GetRowCellValue(selectedRowHandle, StringTable.ains(1114663675)).ToString();
            strRowNomorIndeks = this.detailGridView.GetRowCellValue(selectedRowHandle, StringTable.ains(1114679833)).ToString();
        }
        catch (System.Exception)
        {
        }

        if (strRowNomorFisik.Equals(string.Empty))
        {
            return;
        }

        // In company posting mode the line's key is checked before anything is deleted.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.PERUSAHAAN && this.amountCalculator.CheckStockPostingState(strRowNomorIndeks, documentNo, this.currentMode, string.Empty) != 0)
        {
            return;
        }

        // Documents whose number matches this value skip the saved-line check.
        if (this.documentNumber.Trim().ToUpper() != StringTable.ains(1114698587) && this.amountCalculator.CheckSavedLineDeletable(documentNo, strRowNomorFisik, strRowNomorIndeks, this.currentMode) == 2)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115374050), strRowNomorFisik), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }

        if (System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114641592), strRowNomorFisik), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        {
            // The grid row is removed first, then matching itemTable rows, and renumbering runs
            // only after both removals.
            this.detailGridView.DeleteRow(selectedRowHandle);
            UiHelper.RemoveRowsMatchingCode(this.itemTable, strRowNomorIndeks);
            ValueConverter.RenumberRows((System.Data.DataTable)this.detailGrid.DataSource);
            this.UpdateTotals();
        }
    }
}
