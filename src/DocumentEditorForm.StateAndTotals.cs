/*
 * Handles the editor form's grid column focus, its workflow mode, the reference value,
 * recalculation of document totals and batch writes for receipts and voids. RecalculateTotals
 * reads the grid's DataTable, sums per-row amounts and writes the derived net, payable, paid and
 * change values into editor controls. It then locks or unlocks header controls by row count and
 * finally calls ResetWorkflowState. BuildReceiptReport and BuildVoidReport query rows through
 * dataGateway and append balance entries plus insert or delete actions to a caller-owned
 * RecordWriter3 passed by ref.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DocumentEditorForm : DevExpress.XtraEditors.XtraForm
{
    #region ==========【載入自訂功能與顯示】==========
    /// <summary>
    /// Each of the five columns is forced focusable when its AppSettings flag is set and otherwise
    /// follows the argument. For example, with allowFocus false and only PriceColumnFocusable set,
    /// only the price column stays focusable.
    /// </summary>
    private void SetColumnsAllowFocus(bool allowFocus)
    {
        if (AppSettings.SelectColumnFocusable)
        {
            this.selectColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.selectColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.DescriptionColumnFocusable)
        {
            this.descriptionColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.descriptionColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.QuantityColumnFocusable)
        {
            this.quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.quantityColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.PriceColumnFocusable)
        {
            this.priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.DetailColumnFocusable)
        {
            this.detailColumn.OptionsColumn.AllowFocus = true;
            // Returning here only skips the final assignment, so the detail column keeps the
            // forced true value.
            return;
        }
        this.detailColumn.OptionsColumn.AllowFocus = allowFocus;
    }

    /// <summary>
    /// Only Approve mode is changed: it becomes Update, and ConfigureButtons reruns so the buttons
    /// match the new mode. Every other mode is left as it is.
    /// </summary>
    private void ResetWorkflowState()
    {
        if (this.accessLevel == ValueConverter.EditMode.Approve)
        {
            this.accessLevel = ValueConverter.EditMode.Update;
            this.ConfigureButtons();
        }
    }

    private void RefreshOpenViews()
    {
        // While auditSuppressed is set, no open form is reloaded.
        if (this.auditSuppressed)
        {
            return;
        }
        // Every open form whose Name equals the table string is cast to RecordBrowserForm2 and
        // reloaded, so a form with that name must be of that type or the cast throws.
        for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++)
        {
            System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms[i];
            if (form.Name.Equals(StringTable.Get(1115474688)))
            {
                ((RecordBrowserForm2)form).ReloadRecords();
            }
        }
    }

    private void LoadReferenceFromStore()
    {
        // documentId is copied from the editor after assignment, so both hold the same text.
        this.referenceEdit.Text = this.settingsProvider.ReadValue();
        this.documentId = this.referenceEdit.Text;
    }

    private void LoadDefaultReference()
    {
        this.referenceEdit.Text = StringTable.Get(1114699045);
        this.documentId = this.referenceEdit.Text;
    }
    #endregion
    #region ==========【版面處理】==========
    private void RecalculateTotals()
    {
        decimal netAmount, payable, grossTotal, paidTotal;
        int rowCount = 0;
        DataTable table = (DataTable)this.entryGrid.DataSource;
        grossTotal = 0m;
        netAmount = 0m;
        decimal settled, discount, itemDiscount, change, advance;
        advance = 0m;
        paidTotal = 0m;
        payable = 0m;
        settled = 0m;
        discount = 0m;
        rowCount = 0;
        itemDiscount = 0m;
        // These fields are cleared before the null check, so with no data source they stay zero
        // while the editors keep their earlier values.
        this.totalTax = 0m;
        this.runningTotal = 0m;
        if (table == null)
        {
            return;
        }
        this.BuildTotalsTable();
        // allocationTable is passed by ref, so this call may replace the instance that
        // AdjustLedgerAmounts later selects from.
        AppDataService.ApplyTaxAllocation((DataTable)this.entryGrid.DataSource, ref this.allocationTable, this.summaryTable, Convert.ToDecimal(this.baseAmountEdit.EditValue), Convert.ToDecimal(this.maxEdit.EditValue), this.dataGateway, this.currencyCode);

        foreach (DataRow row in table.Rows)
        {
            grossTotal += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
            this.totalTax += ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
            // Item discounts are rounded per row, while the gross total is rounded once after the
            // loop. At 2 decimals, two rows of 0.125 each round to 0.12, giving 0.24.
            itemDiscount += Math.Round(ValueConverter.ToDecimal(row[StringTable.Get(1114833634)]), AppSettings.AmountDecimals);
            paidTotal += ValueConverter.ToDecimal(row[StringTable.Get(1115302968)]);
            ++rowCount;
        }
        grossTotal = Math.Round(grossTotal, AppSettings.TotalDecimals);
        Convert.ToDecimal(this.baseAmountEdit.EditValue);
        this.grossTotalEdit.EditValue = grossTotal;
        this.totalTaxEdit.EditValue = this.totalTax;
        // Net is the gross total minus the rounding editor's value, with that value rounded first.
        netAmount = grossTotal - Math.Round(Convert.ToDecimal(this.roundingEdit.EditValue), AppSettings.AmountDecimals);
        advance = Convert.ToDecimal(this.advanceEdit.EditValue);
        // The first direction shows the summed item discount but leaves net unchanged. The second
        // adds a percentage discount to net. Any other direction zeroes both the percentage and
        // the discount.
        if (this.directionEdit.Text.Equals(StringTable.Get(1115022791)))
        {
            this.maxEdit.EditValue = new decimal(0);
            this.discountEdit2.EditValue = Math.Round(itemDiscount, AppSettings.AmountDecimals);
        }
        else if (this.directionEdit.Text.Equals(StringTable.Get(1114841010)))
        {
            if (this.currencyCode == StringTable.Get(1114922723))
            {
                // For example, with net 120 and a rate of 5, the base becomes 110 and the discount
                // 5.50. For another currency the same rate gives 6.00 on 120.
                decimal taxBase = Math.Round(0.9166666666666666666666666667m * netAmount, AppSettings.AmountDecimals);
                discount = Math.Round(Convert.ToDecimal(this.maxEdit.EditValue) / 100m * taxBase, AppSettings.AmountDecimals);
            }
            else
            {
                discount = Math.Round(Convert.ToDecimal(this.maxEdit.EditValue) / 100m * netAmount, AppSettings.AmountDecimals);
            }
            this.discountEdit2.EditValue = discount;
            // The discount is read back from the editor before being added to net.
            netAmount += Convert.ToDecimal(this.discountEdit2.EditValue);
        }
        else
        {
            this.maxEdit.EditValue = new decimal(0);
            this.discountEdit2.EditValue = new decimal(0);
            netAmount += Convert.ToDecimal(this.discountEdit2.EditValue);
        }
        // The advance is included only for the matching payment mode. Rounding is away from zero,
        // so 10.005 becomes 10.01 at 2 decimals.
        if (this.paymentMode.Equals(StringTable.Get(1114679524)))
        {
            payable = netAmount + advance;
        }
        else
        {
            payable = netAmount;
        }
        payable = Math.Round(payable, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero);
        // discountEdit holds the payable amount, and the paid and change logic below compares
        // against it.
        this.discountEdit.EditValue = payable;
        settled = Convert.ToDecimal(this.changeEdit.EditValue) + Convert.ToDecimal(this.creditEdit.EditValue);
        // When unchecked, paid comes from the row sums and change is payable minus paid minus
        // credit, floored at zero: 100 − 80 − 5 gives 15. Paid above payable zeroes credit and
        // change. When checked, paid is the shortfall: payable 100 with change 30 and credit 20
        // gives 50.
        if (!this.enableCheck.Checked)
        {
            paidTotal = Math.Round(paidTotal, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero);
            this.paidEdit.EditValue = paidTotal;
            if (paidTotal <= Convert.ToDecimal(this.discountEdit.EditValue))
            {
                change = Math.Round(Convert.ToDecimal(this.discountEdit.EditValue) - Convert.ToDecimal(this.paidEdit.EditValue) - Convert.ToDecimal(this.creditEdit.EditValue), AppSettings.AmountDecimals);
                if (change < 0m)
                {
                    this.changeEdit.EditValue = new decimal(0);
                }
                else
                {
                    this.changeEdit.EditValue = change;
                }
            }
            else
            {
                this.creditEdit.EditValue = new decimal(0);
                this.changeEdit.EditValue = new decimal(0);
            }
        }
        else if (payable - settled > 0m)
        {
            this.paidEdit.EditValue = payable - settled;
        }
        else
        {
            this.paidEdit.EditValue = new decimal(0);
        }
        AppDataService.SetEditableByCount(this.accountEdit, this.isReadOnly, rowCount);
        // Any row locks the account lookup, save button, check box and direction, and an empty
        // grid unlocks them.
        if (rowCount > 0)
        {
            this.accountLookUp.Enabled = false;
            this.saveButton.Enabled = false;
            this.enableCheck.Enabled = false;
            this.directionEdit.Enabled = false;
        }
        else
        {
            this.accountLookUp.Enabled = true;
            this.saveButton.Enabled = true;
            this.enableCheck.Enabled = true;
            this.directionEdit.Enabled = true;
        }
        // This runs last so an Approve (view) mode moves on to Update after totals settle.
        this.ResetWorkflowState();
    }
    /// <summary>
    /// The filter is built by wrapping key in two table strings. Each matching row is shifted by
    /// newValue minus oldValue, so 40 becoming 55 adds 15. With no match, nothing changes.
    /// </summary>
    private void AdjustLedgerAmounts(string key, decimal newValue, decimal oldValue)
    {
        foreach (DataRow row in this.allocationTable.Select(StringTable.Get(1115303012) + key + StringTable.Get(1114670149)))
        {
            row[StringTable.Get(1115326738)] = ValueConverter.ToDecimal(row[StringTable.Get(1115326738)]) + (newValue - oldValue);
        }
    }
    #region ==========【交易紀錄】==========
    /// <summary>
    /// Two queries run first, the second with id. A positive result from the third query returns
    /// before anything is written.
    /// </summary>
    private void BuildReceiptReport(string id, ref RecordWriter3 writer)
    {
        string code = string.Empty;
        string clause = string.Empty;
        decimal amount;
        amount = default(decimal);
        this.dataGateway.Query(StringTable.Get(1115474740));
        this.dataGateway.Query(StringTable.Get(1115474940), id);
        DataTable table = null;
        if (this.dataGateway.Query(StringTable.Get(1114678444), ref table, true) > 0)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.Get(1115303027)]);
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1115302968)]);
            // Each row is first reported to balanceUpdater with its amount negated, through the
            // same writer.
            this.balanceUpdater.WriteEntryReport(code, this.accountCode, amount * -1m, 0m, ref writer);
            clause = StringTable.Get(1115474923);
            writer.Append(RecordWriter3.BatchAction.Insert, StringTable.Get(1114685032));
            writer.Append(clause);
            // Each row read is inserted with its own code and amount. With no rows nothing is
            // inserted.
            writer.SetValue(StringTable.Get(1115378521), this.referenceEdit.EditValue.ToString());
            writer.SetValue(StringTable.Get(1115326819), code);
            writer.SetValue(StringTable.Get(1115378519), amount);
            // Commit runs once per row, so each insert is its own batch.
            writer.Commit();
        }
    }
    /// <summary>
    /// Uses the same lookup pattern as the receipt path. Every row read gets a negated balance
    /// entry, followed by a single delete keyed by id.
    /// </summary>
    private void BuildVoidReport(string id, ref RecordWriter3 writer)
    {
        string code = string.Empty;
        decimal amount;
        amount = default(decimal);
        this.dataGateway.Query(StringTable.Get(1115378333));
        this.dataGateway.Query(StringTable.Get(1115378653), id);
        DataTable table = null;
        if (this.dataGateway.Query(StringTable.Get(1114678444), ref table, true) > 0)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.Get(1115326819)]);
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1115378519)]);
            this.balanceUpdater.WriteEntryReport(code, this.accountCode, amount * -1m, 0m, ref writer);
        }
        writer.Append(RecordWriter3.BatchAction.Delete, StringTable.Get(1115378500));
        writer.Append(StringTable.Get(1115378521), StringTable.Get(1114673589), id, string.Empty);
        // The delete and commit run even when the table has no rows.
        writer.Commit();
    }
    #endregion
    #endregion
}
