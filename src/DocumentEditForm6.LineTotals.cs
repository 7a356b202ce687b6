/*
 * Recomputes a document's money totals from the rows of the item grid's DataTable and writes the
 * results back into the form's editors. RecalculateTotals2 first sums per-line amounts and
 * quantities. It then derives the subtotal, the adjustment or tax, the amount due, the paid
 * amount, the change and the shortage. Last it calls UpdateBalanceWarning, ComputeTotals,
 * UpdateShortageLabel and HandleStateReset in that order. UpdateShortageLabel reads the
 * shortageAmount value that RecalculateTotals2 has just set, and it shares the
 * shortageWarningValue and lotNumber fields with the rest of the class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using Npgsql;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm6 : XtraForm
{
    /// <summary>
    /// Reads its inputs from grid rows, editors and fields, and writes its results into editors
    /// plus the lineQuantityTotal and confirmedQuantityTotal fields.
    /// </summary>
    private void RecalculateTotals2()
    {
        decimal lineResultTotal, settledAmount, taxAmount, roundedAdjust, goodsTotal, reducedTotal, extraTotal, prepaidTotal, otherAmount, confirmedTotal, discountRate, subtotal, paidValue, expectedPaid;
        int rowCount;
        System.Data.DataTable table = (System.Data.DataTable)itemGrid.DataSource;
        // The accumulators start from zero on every call, so calling it repeatedly after edits
        // never adds to an earlier run's totals.
        goodsTotal = 0; reducedTotal = 0; lineResultTotal = 0; extraTotal = 0;
        confirmedTotal = 0;
        rowCount = 0;
        // lineQuantityTotal and confirmedQuantityTotal are reset before the empty-grid check, so with no data source both stay
        // zero while the total fields keep their earlier values.
        lineQuantityTotal = 0; confirmedQuantityTotal = 0;
        if (table == null)
        {
            return;
        }
        for (int i = 0; i < table.Rows.Count; i++)
        {
            decimal lineExtra;
            // goodsTotal takes the raw line amount, while lineAmount reads the same column and
            // then has the ratePercentEdit discount taken off.
            goodsTotal += ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
            lineQuantityTotal += ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114698715)]);
            confirmedQuantityTotal += ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115372148)]);
            decimal tientra = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]);
            decimal lineAmount = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
            // The same ratePercentEdit discount applies to every line and is read again for each row; each
            // line's discount is rounded on its own before priceCalculator.urd splits it.
            discountRate = Convert.ToDecimal(ratePercentEdit.EditValue);
            if (discountRate > 0)
            {
                // With a rate of 10 and a line amount of 250, the rounded discount is 25 and
                // lineAmount becomes 225.
                lineAmount = lineAmount - Math.Round(discountRate / 100 * lineAmount, AppSettings.MoneyRoundingDecimals);
            }
            // priceCalculator.urd returns the line result and gives a second figure through
            // lineExtra; the two are summed into lineResultTotal and extraTotal.
            decimal lineResult = priceCalculator.urd(lineAmount, tientra, out lineExtra, ValueConverter.ToText(table.Rows[i][StringTable.ains(1114887174)]));
            extraTotal += lineExtra;
            lineResultTotal += lineResult;
            // reducedTotal adds the undiscounted line amount only for rows whose column text
            // equals this one StringTable value.
            if (ValueConverter.ToText(table.Rows[i][StringTable.ains(1114772287)]).Equals(StringTable.ains(1115388814)))
            {
                reducedTotal += ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
            }
            decimal atot = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115372148)]);
            // A row counts toward confirmedTotal only when this column is non-blank after trimming
            // and its confirmed quantity is above zero.
            if (!ValueConverter.ToText(table.Rows[i][StringTable.ains(1115372050)]).Trim().Equals(string.Empty) && atot > 0)
            {
                confirmedTotal += ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
            }
            rowCount++;
        }

        // settledAmount starts from the confirmed lines and may later gain otherAmount.
        settledAmount = confirmedTotal;
        // The goods total uses TotalRoundingDecimals, while the other money figures below use
        // MoneyRoundingDecimals.
        goodsTotal = Math.Round(goodsTotal, AppSettings.TotalRoundingDecimals);
        decimal dueTotal = Convert.ToDecimal(ratePercentEdit.EditValue);

        subtotalEdit.EditValue = goodsTotal;
        // netAmount shows the summed quantity, not a money value.
        netAmount.EditValue = lineQuantityTotal;

        // The rateAmountEdit deduction is rounded before subtracting, so the subtotal matches the rounded
        // adjustment used later for the expected payment.
        subtotal = goodsTotal - Math.Round(Convert.ToDecimal(rateAmountEdit.EditValue), AppSettings.MoneyRoundingDecimals);

        otherAmount = Convert.ToDecimal(firstAmountEdit.EditValue);

        // Only the second actionBox branch recomputes taxAmount; the other branches keep this
        // value, and it later feeds expectedPaid.
        taxAmount = Math.Round((Convert.ToDecimal(discountPercent.EditValue) / 100) * subtotal, AppSettings.MoneyRoundingDecimals);

        // The actionBox text selects one of three cases. The first places the rounded
        // lineResultTotal in adjustmentAmount without adding it to subtotal. The second computes
        // tax and adds it to subtotal. Any other text zeroes the adjustment.
        if (((TextEdit)actionBox).Text.Equals(StringTable.ains(1115022791)))
        {
            discountPercent.EditValue = 0m;
            adjustmentAmount.EditValue = Math.Round(lineResultTotal, AppSettings.MoneyRoundingDecimals);
        }
        else if (((TextEdit)actionBox).Text.Equals(StringTable.ains(1114841010)))
        {
            if (calcMode == StringTable.ains(1114922723))
            {
                decimal purchaseAmount = subtotal - reducedTotal;
                // With a purchaseAmount of 1200, baseAmount is 1100.00; at a discountPercent of
                // 10, taxAmount is then 110.00.
                decimal baseAmount = Math.Round(0.9166666666666666666666666667m * purchaseAmount, AppSettings.MoneyRoundingDecimals);
                extraTotal = baseAmount;
                taxAmount = Math.Round(Convert.ToDecimal(discountPercent.EditValue) / 100 * baseAmount, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                decimal purchaseAmount = subtotal - reducedTotal;
                taxAmount = Math.Round(Convert.ToDecimal(discountPercent.EditValue) / 100 * purchaseAmount, AppSettings.MoneyRoundingDecimals);
                extraTotal = 0;
            }
            adjustmentAmount.EditValue = taxAmount;
            // adjustmentAmount holds taxAmount here, so subtotal grows by the tax just computed.
            subtotal += Convert.ToDecimal(adjustmentAmount.EditValue);
        }
        else
        {
            discountPercent.EditValue = 0m;
            adjustmentAmount.EditValue = 0m;
            subtotal += Convert.ToDecimal(adjustmentAmount.EditValue);
            extraTotal = 0;
        }

        // creditStatus changes only when remarks is empty and an adjustment exists; whether
        // extraTotal is positive decides which text it gets.
        if (string.IsNullOrEmpty(remarks) && Convert.ToDecimal(adjustmentAmount.EditValue) > 0)
        {
            if (extraTotal > 0)
            {
                creditStatus.EditValue = StringTable.ains(1115355852);
            }
            else
            {
                creditStatus.EditValue = StringTable.ains(1115149094);
            }
        }

        // Only these two roundingKey values add otherAmount to the amount due, and otherAmount counts as
        // settled only when maxPaidAmount plus otherAmount covers the whole due.
        if (roundingKey.Equals(StringTable.ains(1114679524)) || roundingKey.Equals(StringTable.ains(1114679528)))
        {
            dueTotal = subtotal + otherAmount;
            if (maxPaidAmount + otherAmount >= dueTotal)
            {
                settledAmount += otherAmount;
            }
        }
        else
        {
            dueTotal = subtotal;
        }
        // ResolveAmount receives the total before rounding, and its result is added before the single final
        // rounding.
        dueTotal += ResolveAmount(dueTotal, false);

        // AwayFromZero sends a midpoint upward in size; at two decimals 10.005 becomes 10.01,
        // where the default rounding would give 10.00.
        dueTotal = Math.Round(dueTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        amountDue.EditValue = dueTotal;

        // prepaidTotal combines the deposit and advance editors with the voucherAmount,
        // discountTotal and pointsAmount fields.
        prepaidTotal = Convert.ToDecimal(depositAmount.EditValue) + Convert.ToDecimal(advanceAmount.EditValue) + voucherAmount + discountTotal + pointsAmount;
        paidValue = Convert.ToDecimal(paidAmount.EditValue);

        roundedAdjust = Math.Round(Convert.ToDecimal(rateAmountEdit.EditValue), AppSettings.MoneyRoundingDecimals);
        // With settledAmount 1000, roundedAdjust 50 and taxAmount 95, expectedPaid is 1045.
        expectedPaid = settledAmount - roundedAdjust + taxAmount;
        // The paid amount is capped at maxPaidAmount when the expected payment is positive; when it is zero
        // or less, the text in sourceLookup, settledAmount and carryOver decide among the settled amount,
        // the expected payment and maxPaidAmount.
        if (expectedPaid - expectedPaidOffset <= 0)
        {
            if ((((TextEdit)sourceLookup).Text.Equals(string.Empty)) || settledAmount == 0)
            {
                paidAmount.EditValue = settledAmount;
                paidValue = settledAmount;
            }
            else if (carryOver.Equals(0))
            {
                if (maxPaidAmount - expectedPaid > 0)
                {
                    paidAmount.EditValue = expectedPaid;
                    paidValue = expectedPaid;
                }
                else
                {
                    paidAmount.EditValue = maxPaidAmount;
                    paidValue = maxPaidAmount;
                }
                // With a negative expected payment and maxPaidAmount at zero, the paid amount is held at
                // zero rather than the negative figure.
                if (expectedPaid < 0 && maxPaidAmount == 0)
                {
                    paidAmount.EditValue = maxPaidAmount;
                    paidValue = maxPaidAmount;
                }
            }
            else
            {
                paidAmount.EditValue = expectedPaid;
                paidValue = expectedPaid;
            }
        }
        else
        {
            // With maxPaidAmount at 800 and expectedPaid at 1045, the difference is not positive,
            // so the paid amount is set to 800.
            if (maxPaidAmount - expectedPaid > 0)
            {
                paidAmount.EditValue = expectedPaid;
                paidValue = expectedPaid;
            }
            else
            {
                paidAmount.EditValue = maxPaidAmount;
                paidValue = maxPaidAmount;
            }
        }

        // The change is figured only while something remains after the paid and prepaid amounts
        // are taken off.
        if (dueTotal - paidValue - prepaidTotal > 0)
        {
            // A sourceCode equal to this one value always shows the remainder.
            if (sourceCode == StringTable.ains(1114675194))
            {
                changeDue.EditValue = dueTotal - paidValue - prepaidTotal;
            }
            else if (!isEditing || !isAmending)
            {
                // Otherwise the remainder shows only for these two customer modes and a positive
                // adca.
                if (customerType == ValueConverter.EditMode.Giavon || customerType == ValueConverter.EditMode.Khuyenmai)
                {
                    if (adca > 0)
                    {
                        changeDue.EditValue = dueTotal - paidValue - prepaidTotal;
                    }
                    else
                    {
                        changeDue.EditValue = 0m;
                    }
                }
                else
                {
                    changeDue.EditValue = 0m;
                }
            }
        }
        else
        {
            changeDue.EditValue = 0m;
        }

        decimal deposit, advance;
        deposit = Convert.ToDecimal(depositAmount.EditValue);
        advance = Convert.ToDecimal(advanceAmount.EditValue);

        // With dueTotal 1000, paidValue 600 and advance 100, 300 remains; a deposit of 450 shows a
        // shortage of 150.
        if (deposit > dueTotal - paidValue - advance)
        {
            shortageLabel.Visible = true;
            shortageAmount.Visible = true;
            shortageAmount.EditValue = deposit - (dueTotal - paidValue - advance);
        }
        else
        {
            shortageLabel.Visible = false;
            shortageAmount.Visible = false;
            shortageAmount.EditValue = 0m;
        }

        // rowCount is the number of grid rows just summed.
        AppDataService.SetEditableByCount(paymentMethodEdit, paymentLookupReady, rowCount);
        // These follow-up steps run after every editor above is set; UpdateShortageLabel depends
        // on shortageAmount being current.
        UpdateBalanceWarning();
        ComputeTotals();
        UpdateShortageLabel();
        HandleStateReset();
    }

    /// <summary>
    /// Builds the shortage warning text from shortageAmount, lotNumber and shortageWarningValue.
    /// </summary>
    void UpdateShortageLabel()
    {
        // A shortfall of zero or less clears the label and resets shortageWarningValue and lotNumber.
        if (Convert.ToDecimal(shortageAmount.EditValue) <= 0)
        {
            warningLabel.Text = string.Empty;
            shortageWarningValue = 0;
            lotNumber = StringTable.ains(1114669486);
        }
        else
        {
            string prefix = string.Empty;
            // lotNumber selects a prefix from two known values; any other value leaves the prefix
            // empty.
            if (lotNumber == StringTable.ains(1114680445))
            {
                prefix = StringTable.ains(1115434784);
            }
            if (lotNumber == StringTable.ains(1114674242))
            {
                prefix = StringTable.ains(1115434964);
            }

            // With shortageWarningValue at zero the label keeps its previous text.
            if (shortageWarningValue > 0)
            {
                // The number format is a StringTable text with MoneyRoundingDecimals appended as
                // its precision, so the shown value has as many decimals as the money rounding.
                warningLabel.Text = string.Format(prefix + StringTable.ains(1115434951), shortageWarningValue.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals));
            }
        }
    }

    /// <summary>
    /// The body is empty, so a call changes nothing.
    /// </summary>
    private void ClearDetails()
    {
    }
}
