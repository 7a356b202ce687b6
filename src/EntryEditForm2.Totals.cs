/*
 * Recomputes the form's totals from the item grid's DataTable and writes them into its editors.
 * Row sums and a per-row rate amount feed the gross, subtotal and tax editors, then a deduction, a
 * mode-dependent discount and an optional charge produce the final total and balance due. It
 * finishes by calling RevertFromPending.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System.Data;

public partial class EntryEditForm2 : DevExpress.XtraEditors.XtraForm
{
    private void Recalculate()
    {
        decimal thucustomck = 0;
        decimal thuex = 0;
        decimal thucustomend = 0;
        decimal thum = 0;
        decimal tongck = 0;
        decimal ckdong = 0;
        decimal giaban = 0;
        decimal soluong = 0;
        decimal a1, b1, c;
        DataTable dtb = (DataTable)itemGrid.DataSource;
        a1 = b1 = c = 0;

        // With no DataTable bound, it returns before resetting subtotal and taxTotal, so their
        // earlier values remain.
        if (dtb == null)
            return;

        subtotal = 0;
        taxTotal = 0;

        foreach (DataRow dr in dtb.Rows)
        {
            thucustomck += ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]);
            subtotal += ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]);
            taxTotal += ValueConverter.ToDecimal(dr[StringTable.ains(1115466156)]);
            soluong = ValueConverter.ToDecimal(dr[StringTable.ains(1114760759)]);
            giaban = ValueConverter.ToDecimal(dr[StringTable.ains(1114637804)]);
            // The per-row rate amount from price, quantity and a text column accumulates into
            // tongck, which only the first mode branch uses.
            ckdong = priceCalculator.CalculateRateAmount(giaban, soluong, ValueConverter.ToText(dr[StringTable.ains(1114887174)]));
            tongck += ckdong;
        }

        // The gross sum is rounded once after the loop, not row by row.
        thucustomck = Math.Round(thucustomck, AppSettings.TotalRoundingDecimals);

        Convert.ToDecimal(baseAmountInput.EditValue);
        grossTotalEdit.EditValue = thucustomck;
        commissionTotalEdit.EditValue = subtotal;
        bonusTotalEdit.EditValue = taxTotal;

        // Example: gross 1000 minus deduction 50 gives thuex 950.
        thuex = thucustomck - Math.Round(Convert.ToDecimal(deductionInput.EditValue), AppSettings.MoneyRoundingDecimals);

        thum = Convert.ToDecimal(batchEdit2.EditValue);

        if (modeCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            amountEdit.EditValue = 0m;
            discountAmount.EditValue = Math.Round(tongck, AppSettings.MoneyRoundingDecimals);

        }
        else if (modeCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            // The percentage in amountEdit applies either to thuex scaled by a fixed factor or to
            // thuex directly, e.g. 10 of 950 gives 95.
            if (calcBasis == StringTable.ains(1114922723))
            {
                decimal xvat = Math.Round(0.9166666666666666666666666667m * thuex, AppSettings.MoneyRoundingDecimals);
                a1 = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / 100 * xvat, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                a1 = Math.Round(Convert.ToDecimal(amountEdit.EditValue) / 100 * thuex, AppSettings.MoneyRoundingDecimals);
            }

            discountAmount.EditValue = a1;

            // The discount amount is added to thuex, not subtracted.
            thuex += Convert.ToDecimal(discountAmount.EditValue);
        }
        else
        {
            amountEdit.EditValue = 0m;
            discountAmount.EditValue = 0m;
            thuex += Convert.ToDecimal(discountAmount.EditValue);
        }
        if (chargeType.Equals(StringTable.ains(1114679524)))
        {
            thucustomend = thuex + thum;
        }
        else
        {
            thucustomend = thuex;
        }

        // Only this rounding goes away from zero; the other Math.Round calls use the default
        // to-even midpoint rule.
        batchEdit.EditValue = Math.Round(thucustomend, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);

        c = Convert.ToDecimal(paidAmountEdit.EditValue);
        // The unrounded total is compared; with a total of 150, paid 200 gives 0 and paid 100
        // gives 50.
        if (thucustomend - c > 0)
        {
            b1 = thucustomend - c;
        }
        else b1 = 0;
        balanceDueEdit.EditValue = b1;

        RevertFromPending();
    }
}
