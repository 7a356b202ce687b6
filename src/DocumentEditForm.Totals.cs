/*
 * Recomputes a document's totals from the rows bound to the items grid and writes the results into
 * the form's editors. Each row adds to a subtotal, a bonus total and an adjustment total, and to a
 * sum of per-row rate amounts from the pricing service. The mode combo box text then decides
 * whether the amount field shows the rate-amount sum, a percentage of the subtotal, or zero. The
 * final total is rounded away from zero, then discounts are recalculated and suspended mode is
 * exited, in that order.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;

public sealed partial class DocumentEditForm : DevExpress.XtraEditors.XtraForm
{
    private void RecalculateTotals()
    {
        DataTable table = (DataTable)this.itemsGrid.DataSource;
        decimal subtotal = 0;
        decimal netAmount = 0;
        decimal adjustment = 0;
        decimal percentAmount = 0;
        decimal total = 0;
        decimal itemAmountSum = 0;
        decimal itemQuantity = 0;
        decimal itemRate = 0;
        decimal itemAmount = 0;
        // With no bound table nothing is reset, so the editors and the two total fields keep their
        // previous values.
        if (table == null)
        {
            return;
        }
        // These fields accumulate across rows, so they must be cleared first or a second call
        // would double them.
        this.bonusTotal = 0;
        this.adjustmentTotal = 0;
        foreach (DataRow current in table.Rows)
        {
            subtotal += ValueConverter.ToDecimal(current[StringTable.ains(1114637804)]);
            this.bonusTotal += ValueConverter.ToDecimal(current[StringTable.ains(1114698715)]);
            this.adjustmentTotal += ValueConverter.ToDecimal(current[StringTable.ains(1115466156)]);
            itemRate = ValueConverter.ToDecimal(current[StringTable.ains(1114760759)]);
            itemQuantity = ValueConverter.ToDecimal(current[StringTable.ains(1114637804)]);
            itemAmount = this.pricingService.CalculateRateAmount(itemQuantity, itemRate, ValueConverter.ToText(current[StringTable.ains(1114887174)]));
            itemAmountSum += itemAmount;
        }
        subtotal = decimal.Round(subtotal, AppSettings.TotalRoundingDecimals);
        this.currencyEdit2.EditValue = subtotal;
        this.netEdit.EditValue = this.bonusTotal;
        this.grossEdit.EditValue = this.adjustmentTotal;
        netAmount = subtotal;
        adjustment = System.Convert.ToDecimal(this.adjustmentEdit.EditValue);
        percentAmount = decimal.Round(System.Convert.ToDecimal(this.manualAmountEdit.EditValue) / 100 * netAmount, AppSettings.MoneyRoundingDecimals);
        if (this.modeComboBox.Text.Equals(StringTable.ains(1115022791)))
        {
            // In this mode netAmount stays equal to the subtotal, and the rate-amount sum is only
            // displayed.
            this.manualAmountEdit.EditValue = 0m;
            this.amountInput.EditValue = decimal.Round(itemAmountSum, AppSettings.MoneyRoundingDecimals);
        }
        else if (this.modeComboBox.Text.Equals(StringTable.ains(1114841010)))
        {
            if (this.attachmentName == StringTable.ains(1114922723))
            {
                decimal reducedAmount = decimal.Round(new decimal(1319807659, -1191755218, 496925995, false, 28) * netAmount, AppSettings.MoneyRoundingDecimals);
                percentAmount = decimal.Round(System.Convert.ToDecimal(this.manualAmountEdit.EditValue) / 100 * reducedAmount, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                // Example: subtotal 200 and manual value 5 give 5 / 100 * 200 = 10, so netAmount
                // becomes 210.
                percentAmount = decimal.Round(System.Convert.ToDecimal(this.manualAmountEdit.EditValue) / 100 * netAmount, AppSettings.MoneyRoundingDecimals);
            }
            this.amountInput.EditValue = percentAmount;
            netAmount += System.Convert.ToDecimal(this.amountInput.EditValue);
        }
        else
        {
            this.manualAmountEdit.EditValue = 0m;
            this.amountInput.EditValue = 0m;
            netAmount += System.Convert.ToDecimal(this.amountInput.EditValue);
        }
        // The adjustment editor value counts toward the total only when the status text matches.
        if (this.statusText.Equals(StringTable.ains(1114679524)))
        {
            total = netAmount + adjustment;
        }
        else
        {
            total = netAmount;
        }
        this.amountEdit2.EditValue = decimal.Round(total, AppSettings.MoneyRoundingDecimals, System.MidpointRounding.AwayFromZero);
        // This runs after the total is written, so the discount recalculation sees the new value.
        this.RecalculateDiscounts();
        this.ExitSuspendedMode();
    }
}
