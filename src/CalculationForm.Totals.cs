/*
 * Recomputes the form's totals from the rows of the item grid's DataTable. Each row adds its money
 * and two quantity columns to running sums, has the amountEdit percentage taken off its money
 * before priceCalculator returns a VAT sum and a per-row discount, and may add to two subtotals
 * chosen by text-column matches. After the loop, amountEdit2 is subtracted to get a net figure,
 * commission is chosen by the typeCombo text, status may be set, and the final total is written to
 * percentEdit. Unless loading, the results go to OverlayManager, and the method ends with
 * ComputeAdjustments and ResetDraftMode.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    void Recalculate()
    {
        decimal amount, total, totalMoney, money, totalMoneyNoVAT, totalMoneyVATActual, sum, adjustment, discount, totalMoneyNoVATItems;
        int row;

        DataTable table = (DataTable)itemGrid.DataSource;

        totalMoney = 0;
        totalMoneyNoVAT = 0;
        adjustment = 0;
        total = 0;
        amount = 0;
        totalMoneyVATActual = 0;
        totalMoneyNoVATItems = 0;
        sum = 0;
        row = 0;
        discount = 0;
        // These fields are reset before the null check, so with no table they stay zero while the
        // editors keep their old values.
        totalAmount = 0;
        totalAmount2 = 0;

        if (table == null)
        {
            return;
        }

        foreach (DataRow rowData in table.Rows)
        {
            decimal discountItem;

            discountItem = 0;

            totalMoney += ValueConverter.ToDecimal(rowData[StringTable.Get(1114637804)]);
            totalAmount += ValueConverter.ToDecimal(rowData[StringTable.Get(1114698715)]);
            totalAmount2 += ValueConverter.ToDecimal(rowData[StringTable.Get(1115372148)]);

            decimal vat = ValueConverter.ToDecimal(rowData[StringTable.Get(1114760759)]);
            money = ValueConverter.ToDecimal(rowData[StringTable.Get(1114637804)]);

            decimal rate;

            // The rate is read again for every row. For example, rate 10 and money 200 give
            // rowDiscount 20, so 180 goes to CalculateVat; totalMoney still adds the undiscounted
            // column value.
            rate = Convert.ToDecimal(amountEdit.EditValue);
            if (rate > 0)
            {
                decimal rowDiscount;

                rowDiscount = (rate / 100) * money;
                money -= Math.Round(rowDiscount, AppSettings.AmountDecimals);
            }

            decimal sumVat;

            sumVat = 0;
            // The return value is the row's discount, and sumVat comes back through the out
            // parameter and is added to sum.
            discountItem = priceCalculator.CalculateVat(money, vat, out sumVat, ValueConverter.ToText(rowData[StringTable.Get(1114887174)]));
            sum += sumVat;

            discount += discountItem;

            // Both subtotals use the raw money column, not the discounted money.
            if (ValueConverter.ToText(rowData[StringTable.Get(1114682231)]).Equals(StringTable.Get(1114674242)))
            {
                totalMoneyNoVATItems += ValueConverter.ToDecimal(rowData[StringTable.Get(1114637804)]);
            }

            if (ValueConverter.ToText(rowData[StringTable.Get(1114772287)]).Equals(StringTable.Get(1115388814)))
            {
                totalMoneyVATActual += ValueConverter.ToDecimal(rowData[StringTable.Get(1114637804)]);
            }

            row++;
        }

        // totalMoney is rounded to TotalDecimals, while the other amounts are rounded to
        // AmountDecimals.
        totalMoney = Math.Round(totalMoney, AppSettings.TotalDecimals);

        Convert.ToDecimal(amountEdit.EditValue);

        baseEdit.EditValue = totalMoney;
        // For example, totalMoney 500 and amountEdit2 50 give 450; a commission percent of 2 then
        // gives amount 9.
        totalMoneyNoVAT = totalMoney - Math.Round(Convert.ToDecimal(amountEdit2.EditValue), AppSettings.AmountDecimals);
        adjustment = Convert.ToDecimal(adjustmentEdit.EditValue);
        amount = Math.Round(Convert.ToDecimal(commissionPercentEdit.EditValue) / 100 * totalMoneyNoVAT, AppSettings.AmountDecimals);

        // This branch sets commission to the summed row discounts but does not add it to
        // totalMoneyNoVAT, unlike the other two branches.
        if (((Control)typeCombo).Text.Equals(StringTable.Get(1115022791)))
        {
            commissionPercentEdit.EditValue = 0m;
            commissionEdit.EditValue = Math.Round(discount, AppSettings.AmountDecimals);
        }
        else if (((Control)typeCombo).Text.Equals(StringTable.Get(1114841010)))
        {
            if (basisCode == StringTable.Get(1114922723))
            {
                // The base leaves out the VAT-actual subtotal. Its scaled value replaces sum,
                // which the status check below reads.
                decimal a = totalMoneyNoVAT - totalMoneyVATActual;
                decimal value = Math.Round(new decimal(1319807659, -1191755218, 496925995, false, 28) * a, AppSettings.AmountDecimals);

                sum = value;

                amount = Math.Round(Convert.ToDecimal(commissionPercentEdit.EditValue) / 100 * value, AppSettings.AmountDecimals);
            }
            else
            {
                decimal a = totalMoneyNoVAT - totalMoneyVATActual;

                amount = Math.Round(Convert.ToDecimal(commissionPercentEdit.EditValue) / 100 * a, AppSettings.AmountDecimals);
                sum = 0;
            }

            commissionEdit.EditValue = amount;

            totalMoneyNoVAT += Convert.ToDecimal(commissionEdit.EditValue);
        }
        else
        {
            commissionPercentEdit.EditValue = 0m;
            commissionEdit.EditValue = 0m;
            totalMoneyNoVAT += Convert.ToDecimal(commissionEdit.EditValue);

            sum = 0;
        }

        // Status is set only when remarks is empty and commission is positive.
        if (string.IsNullOrEmpty(remarks) && Convert.ToDecimal(commissionEdit.EditValue) > 0)
        {
            if (sum > 0)
            {
                statusComboBox.EditValue = StringTable.Get(1115355852);
            }
            else
            {
                statusComboBox.EditValue = StringTable.Get(1115149094);
            }
        }

        // adjustmentEdit counts only for these two regime codes.
        if (regimeCode.Equals(StringTable.Get(1114679524)) || regimeCode.Equals(StringTable.Get(1114679528)))
        {
            total = totalMoneyNoVAT + adjustment;
        }
        else
        {
            total = totalMoneyNoVAT;
        }

        // ReadAmount is passed the total before its own result is added. With two decimals,
        // AwayFromZero rounds 10.005 to 10.01.
        total += ReadAmount(total, false);
        total = Math.Round(total, AppSettings.AmountDecimals, MidpointRounding.AwayFromZero);

        percentEdit.EditValue = total;

        if (!isLoading)
        {
            // Overlay values are read back from the editors, so they reflect what the branches
            // above wrote.
            OverlayManager.SetOverlayAmount(Convert.ToDecimal(baseEdit.EditValue));
            OverlayManager.SetOverlayTotal(Convert.ToDecimal(amountEdit2.EditValue));
            OverlayManager.SetOverlayDiscount(Convert.ToDecimal(commissionEdit.EditValue));
            OverlayManager.SetOverlayTax(Convert.ToDecimal(adjustmentEdit.EditValue));
            OverlayManager.SetOverlayShipping(total);
        }

        quantityEdit2.EditValue = totalAmount;

        AppDataService.SetEditableByCount(categoryCombo2, isCompact, row);

        // Runs after every editor has been updated.
        ComputeAdjustments();
        ResetDraftMode();
    }

    void ClearState() { }
}
