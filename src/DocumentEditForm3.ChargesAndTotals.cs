/*
 * Works out the charge amounts and the summary totals on the document edit form, and refreshes
 * other open lookup windows. ComputeSummary walks the item grid's DataTable to build the gross,
 * quantity and weight totals and a per-line rate total. It then writes the net, surcharge, grand
 * total and balance into the editors and calls RecalculateTotals. RecalculateTotals fills four
 * parallel charge slots (First to Fourth), each described by a filter, a base value, a kind and a
 * basis. It reads the gross, deduction and grand total editors that ComputeSummary has just set.
 * RecalculateFromSource reloads the slot settings through Calculator before recalculating.
 */
using System;
using System.Data;
using MRG_Effect;
using System.Security.Cryptography;

using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using iCo;
using Npgsql;
using DevExpress.XtraBars;
using System.Timers;
using DevExpress;
using DevExpress.XtraSplashScreen;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.ButtonPanel;
using Newtonsoft.Json;
using Ionic.Zip;

public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Calls RefreshList on every open window whose Name matches one of three lookup names. The
    /// cast assumes such a window is a LookupForm4 and throws InvalidCastException if it is not.
    /// </summary>
    private void RefreshOpenForms()
    {
        LookupForm4 form = null;
        for (int index = 0; index < Application.OpenForms.Count; index++)
        {
            Form openForm = Application.OpenForms[index];
            if ((openForm.Name.Equals(StringTable.ain("WindowQuotation"))))
            {
                form = (LookupForm4)openForm;
                form.RefreshList();
            }
            else if ((openForm.Name.Equals(StringTable.ain("WindowOrder"))))
            {
                form = (LookupForm4)openForm;
                form.RefreshList();
            }
            else if ((openForm.Name.Equals(StringTable.ain("WindowSale"))))
            {
                form = (LookupForm4)openForm;
                form.RefreshList();
            }
        }
    }

    /// <summary>
    /// Fills the name editor from Localizer.ReadValue and keeps the NameText field in step with
    /// what the editor shows.
    /// </summary>
    private void ApplyLocalizedName()
    {
        NameEdit.Text = Localizer.ReadValue();
        NameText = NameEdit.Text;
    }

    /// <summary>
    /// Like ApplyLocalizedName, but uses the fixed text CASH, so NameText and the editor again
    /// match.
    /// </summary>
    private void ResetName()
    {
        NameEdit.Text = "CASH";
        NameText = NameEdit.Text;
    }

    private void RecalculateFromSource()
    {
        // LoadAmountsByType uses the four filters to fill each slot's base, kind and basis through
        // ref parameters, so the recalculation that follows uses the freshly loaded settings.
        Calculator.LoadAmountsByType(FirstFilter, SecondFilter, ThirdFilter, FourthFilter, ref FirstBase, ref SecondBase, ref ThirdBase, ref FourthBase, ref FirstKind, ref SecondKind, ref ThirdKind, ref FourthKind, ref FirstBasis, ref SecondBasis, ref ThirdBasis, ref FourthBasis);
        RecalculateTotals();
    }

    private void RecalculateTotals()
    {
        // Kinds 0 and 5 keep the amount left from before. Every other kind starts from zero, so
        // the per-row sums below do not pile up across calls.
        if (FirstKind == 0 || FirstKind == 5)
        {
        }
        else
        {
            FirstAmount = 0.0M;
        }
        if (SecondKind == 0 || SecondKind == 5)
        {
        }
        else
        {
            SecondAmount = 0.0M;
        }
        if (ThirdKind == 0 || ThirdKind == 5)
        {
        }
        else
        {
            ThirdAmount = 0.0M;
        }
        if (FourthKind == 0 || FourthKind == 5)
        {
        }
        else
        {
            FourthAmount = 0.0M;
        }
        DataTable itemTable = (DataTable)ItemsGrid.DataSource;
        // Kind 2 charges on the grand total: basis 1 treats the base as a percentage, and any
        // other basis uses the base as a fixed amount. Example: base 5, basis 1, grand total 2000
        // gives 5 / 100 * 2000 = 100.
        if (FirstKind == 2)
        {
            if (FirstBasis == 1)
            {
                FirstAmount = (FirstBase / 100 * Convert.ToDecimal(GrandTotalEdit.EditValue));
            }
            else
            {
                FirstAmount = FirstBase;
            }
        }
        if (SecondKind == 2)
        {
            if (SecondBasis == 1)
            {
                SecondAmount = SecondBase / 100 * Convert.ToDecimal(GrandTotalEdit.EditValue);
            }
            else
            {
                SecondAmount = SecondBase;
            }
        }
        if (ThirdKind == 2)
        {
            if (ThirdBasis == 1)
            {
                ThirdAmount = ThirdBase / 100 * Convert.ToDecimal(GrandTotalEdit.EditValue);
            }
            else
            {
                ThirdAmount = ThirdBase;
            }
        }
        if (FourthKind == 2)
        {
            if (FourthBasis == 1)
            {
                FourthAmount = FourthBase / 100 * Convert.ToDecimal(GrandTotalEdit.EditValue);
            }
            else
            {
                FourthAmount = FourthBase;
            }
        }
        // Kind 4 works the same way on gross total minus deduction. Example: base 10, basis 1,
        // gross 1500, deduction 500 gives 10 / 100 * 1000 = 100.
        if (FirstKind == 4)
        {
            if (FirstBasis == 1)
            {
                FirstAmount = (FirstBase / 100 * (Convert.ToDecimal(GrossTotalEdit.EditValue) - Convert.ToDecimal(DeductionEdit.EditValue)));
            }
            else
            {
                FirstAmount = FirstBase;
            }
        }
        if (SecondKind == 4)
        {
            if (SecondBasis == 1)
            {
                SecondAmount = SecondBase / 100 * (Convert.ToDecimal(GrossTotalEdit.EditValue) - Convert.ToDecimal(DeductionEdit.EditValue));
            }
            else
            {
                SecondAmount = SecondBase;
            }
        }
        if (ThirdKind == 4)
        {
            if (ThirdBasis == 1)
            {
                ThirdAmount = ThirdBase / 100 * (Convert.ToDecimal(GrossTotalEdit.EditValue) - Convert.ToDecimal(DeductionEdit.EditValue));
            }
            else
            {
                ThirdAmount = ThirdBase;
            }
        }
        if (FourthKind == 4)
        {
            if (FourthBasis == 1)
            {
                FourthAmount = FourthBase / 100 * (Convert.ToDecimal(GrossTotalEdit.EditValue) - Convert.ToDecimal(DeductionEdit.EditValue));
            }
            else
            {
                FourthAmount = FourthBase;
            }
        }
        // With no item table the method stops here. Kind 2 and 4 amounts are already set, but the
        // empty-filter reset at the end is skipped.
        if ((itemTable == null))
        {
            return;
        }
        foreach (DataRow row in itemTable.Rows)
        {
            if (FirstKind == 1)
            {
                if (FirstBasis == 1)
                {
                    FirstAmount = FirstAmount + FirstBase / 100 * ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]);
                }
                else if (FirstBasis == 2)
                {
                    FirstAmount = FirstAmount + FirstBase;
                }
            }
            if (SecondKind == 1)
            {
                if (SecondBasis == 1)
                {
                    SecondAmount = SecondAmount + SecondBase / 100 * ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]);
                }
                else if (SecondBasis == 2)
                {
                    SecondAmount = SecondAmount + SecondBase;
                }
            }
            if (ThirdKind == 1)
            {
                if (ThirdBasis == 1)
                {
                    ThirdAmount = ThirdAmount + ThirdBase / 100 * ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]);
                }
                else if (ThirdBasis == 2)
                {
                    ThirdAmount = ThirdAmount + ThirdBase;
                }
            }
            if (FourthKind == 1)
            {
                if (FourthBasis == 1)
                {
                    FourthAmount = FourthAmount + FourthBase / 100 * ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]);
                }
                else if (FourthBasis == 2)
                {
                    FourthAmount = FourthAmount + FourthBase;
                }
            }
            // Kind 3 adds, for each row, whatever CalculateConvertedTotal returns for that row's
            // group code, subgroup code and line amount.
            if (FirstKind == 3)
            {
                FirstAmount = FirstAmount + CalculateConvertedTotal(ValueConverter.ToText(row[StringTable.ain("GroupCode")]), ValueConverter.ToText(row[StringTable.ain("SubGroupCode")]), ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]));
            }
            if (SecondKind == 3)
            {
                SecondAmount = SecondAmount + CalculateConvertedTotal(ValueConverter.ToText(row[StringTable.ain("GroupCode")]), ValueConverter.ToText(row[StringTable.ain("SubGroupCode")]), ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]));
            }
            if (ThirdKind == 3)
            {
                ThirdAmount = ThirdAmount + CalculateConvertedTotal(ValueConverter.ToText(row[StringTable.ain("GroupCode")]), ValueConverter.ToText(row[StringTable.ain("SubGroupCode")]), ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]));
            }
            if (FourthKind == 3)
            {
                FourthAmount = FourthAmount + CalculateConvertedTotal(ValueConverter.ToText(row[StringTable.ain("GroupCode")]), ValueConverter.ToText(row[StringTable.ain("SubGroupCode")]), ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]));
            }
        }
        // A slot with an empty filter ends at zero whatever its kind produced, as long as an item
        // table exists.
        if (FirstFilter == string.Empty)
        {
            FirstAmount = new decimal(0);
        }
        if (SecondFilter == string.Empty)
        {
            SecondAmount = new decimal(0);
        }
        if (ThirdFilter == string.Empty)
        {
            ThirdAmount = new decimal(0);
        }
        if (FourthFilter == string.Empty)
        {
            FourthAmount = new decimal(0);
        }
    }

    /// <summary>
    /// Rebuilds every summary editor from the item rows and the header editors. It then
    /// recalculates the charge slots, whose kind 2 and kind 4 formulas depend on the totals written
    /// here.
    /// </summary>
    private void ComputeSummary()
    {
        DataTable itemTable = (DataTable)ItemsGrid.DataSource;
        decimal grossTotal = new decimal(), netTotal = new decimal(), surcharge = new decimal();
        decimal additional = new decimal(), extraAmount = new decimal(), includeVat = new decimal();
        decimal lineAmount = new decimal(), extraTotal = new decimal(), grandTotal = new decimal();
        decimal discountPercent = new decimal(), paidAmount = new decimal(), balance = new decimal();
        // Returns before touching any editor when the grid has no DataTable, so the totals shown
        // earlier stay on screen.
        if ((itemTable == null))
        {
            return;
        }

        // QuantityTotal and WeightTotal are fields, so they are reset here to stop repeated calls
        // from adding onto earlier sums. They are summed from the LineVat and LineWht columns.
        QuantityTotal = new decimal(0);
        WeightTotal = new decimal(0);

        foreach (DataRow row in itemTable.Rows)
        {
            grossTotal = grossTotal + ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]);
            QuantityTotal = QuantityTotal + ValueConverter.ToDecimal(row[StringTable.ain("LineVat")]);
            WeightTotal = WeightTotal + ValueConverter.ToDecimal(row[StringTable.ain("LineWht")]);
            includeVat = ValueConverter.ToDecimal(row[StringTable.ain("LineIncludeVat")]);
            lineAmount = ValueConverter.ToDecimal(row[StringTable.ain("LineAmount")]);
            // The header discount percent is applied to each line before its rate amount is worked
            // out. Example: discount 10 on a line of 250 takes off 25, so 225 goes to
            // CalculateRateAmount.
            discountPercent = Convert.ToDecimal(DiscountPercentEdit.EditValue);
            if (discountPercent > 0)
            {
                decimal discount = discountPercent / 100 * lineAmount;
                lineAmount = lineAmount - Math.Round(discount, AppSettings.MoneyRoundingDecimals);
            }
            // The per-line rate amount comes from the discounted line amount, the row's include
            // flag and its VatRate text. The rate amounts are summed into extraTotal.
            extraAmount = priceCalculator.CalculateRateAmount(lineAmount, includeVat, ValueConverter.ToText(row[StringTable.ain("VatRate")]));
            extraTotal = extraTotal + extraAmount;
        }
        // The gross total is rounded with TotalRoundingDecimals, while the discount, surcharge and grand total use
        // MoneyRoundingDecimals.
        grossTotal = Math.Round(grossTotal, AppSettings.TotalRoundingDecimals);
        Convert.ToDecimal(DiscountPercentEdit.EditValue);
        GrossTotalEdit.EditValue = grossTotal;
        QuantityEdit.EditValue = QuantityTotal;
        WeightEdit.EditValue = WeightTotal;
        // Net starts as the rounded gross minus the deduction editor's value. The additional
        // amount is kept aside until the grand total step.
        netTotal = grossTotal - Convert.ToDecimal(DeductionEdit.EditValue);
        additional = Convert.ToDecimal(AdditionalEdit.EditValue);
        surcharge = Math.Round(Convert.ToDecimal(SurchargePercentEdit.EditValue) / 100 * netTotal, AppSettings.MoneyRoundingDecimals);
        // In Extra mode the percentage is cleared and the surcharge editor shows the summed
        // per-line rate amounts. Net is not increased in this branch.
        if (((Control)SurchargeModeCombo).Text.Equals(StringTable.ain("Extra")))
        {
            SurchargePercentEdit.EditValue = new decimal(0);
            SurchargeAmountEdit.EditValue = Math.Round(extraTotal, AppSettings.MoneyRoundingDecimals);
        }
        else if (((Control)SurchargeModeCombo).Text.Equals(StringTable.ain("Include")))
        {
            // Under the 2SetPrice2001 rounding mode, the percentage is applied to net scaled by a
            // fixed factor and rounded first. Otherwise it is applied to net itself.
            if (RoundingMode == StringTable.ain("2SetPrice2001"))
            {
                decimal baseAmount = Math.Round(0.9166666666666666666666666667M * netTotal, AppSettings.MoneyRoundingDecimals);
                surcharge = Math.Round(Convert.ToDecimal(SurchargePercentEdit.EditValue) / 100 * baseAmount, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                surcharge = Math.Round(Convert.ToDecimal(SurchargePercentEdit.EditValue) / 100 * netTotal, AppSettings.MoneyRoundingDecimals);
            }
            SurchargeAmountEdit.EditValue = surcharge;
            // Net grows by the value read back from the editor, that is, the rounded surcharge.
            netTotal = netTotal + Convert.ToDecimal(SurchargeAmountEdit.EditValue);
        }
        else
        {
            // Any other mode text clears both surcharge editors, so net is unchanged.
            SurchargePercentEdit.EditValue = new decimal(0);
            SurchargeAmountEdit.EditValue = new decimal(0);
            netTotal = netTotal + Convert.ToDecimal(SurchargeAmountEdit.EditValue);
        }
        // The additional amount counts toward the grand total only when AddToTotalMode is X.
        if (AddToTotalMode.Equals("X"))
        {
            grandTotal = netTotal + additional;
        }
        else
        {
            grandTotal = netTotal;
        }
        // The editor gets a value rounded away from zero, while the balance below is worked from
        // the unrounded grandTotal.
        GrandTotalEdit.EditValue = Math.Round(grandTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        paidAmount = Convert.ToDecimal(PaidEdit.EditValue);
        // Balance never goes negative, so an overpayment shows zero. Example: grand total 1000
        // with 1200 paid gives 0, and with 400 paid gives 600.
        if (grandTotal - paidAmount > 0)
        {
            balance = grandTotal - paidAmount;
        }
        else
        {
            balance = new decimal(0);
        }
        BalanceEdit.EditValue = balance;

        // RecalculateTotals reads GrandTotalEdit, GrossTotalEdit and DeductionEdit, so it has to
        // run after they are written above. RevertFromSaved runs last.
        RecalculateTotals();
        RevertFromSaved();
    }
}
