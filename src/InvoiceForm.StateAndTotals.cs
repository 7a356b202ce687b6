/*
 * Keeps the invoice form's controls and totals in step with its state. ApplyEditability and
 * ApplyColumnFocus switch editors, buttons and grid columns between editable and locked, and
 * access checks and license settings can override the requested state. RecalculateDocument walks
 * the grid's DataTable to fill the gross, tax, balance and payment boxes, then calls
 * RecalculateTotals. RecalculateTotals derives four extra amounts from the type codes, rates and
 * percent flags that ReloadAmounts loads by reference. Because RecalculateTotals reads
 * balanceEdit, grossAmountEdit and freightBox, it has to run after those boxes are set, and
 * ResetStatusIfPending then moves a viewed record back to Edit.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Sets every editor and button from one readOnly flag, then lets permission checks and the
    /// license level override parts of it; the license block runs last, so it wins over anything
    /// set earlier in the method.
    /// </summary>
    private void ApplyEditability(bool readOnly)
    {
        // When this access check returns true, the search box is locked whatever readOnly says;
        // only a false result lets it follow readOnly.
        if (this.accessChecker.HasAccess(StringTable.ains(1115440990), PermissionChecker.AccessLevel.EditNumber, true))
        {
            this.searchBox.Properties.ReadOnly = true;
        }
        else
        {
            this.searchBox.Properties.ReadOnly = readOnly;
        }

        // The date editor follows the same rule as the search box, keyed to the EditDate access
        // level.
        if (this.accessChecker.HasAccess(StringTable.ains(1115440990), PermissionChecker.AccessLevel.EditDate, true))
        {
            this.documentDate.Properties.ReadOnly = true;
        }
        else
        {
            this.documentDate.Properties.ReadOnly = readOnly;
        }

        this.accountLookup.Properties.ReadOnly = readOnly;
        // This only ever turns the lookup on and never turns it off here; RecalculateDocument
        // disables it again once the grid has lines.
        if (readOnly == false && this.accountLookup.Enabled == false)
        {
            accountLookup.Enabled = !readOnly;
        }

        this.customerLookup.Properties.ReadOnly = readOnly;
        this.taxCombo.Properties.ReadOnly = readOnly;
        this.netAmountEdit.Properties.ReadOnly = readOnly;
        this.currencyCombo.Properties.ReadOnly = readOnly;
        this.grossAmountEdit.Properties.ReadOnly = readOnly;
        this.discountPercentEdit.Properties.ReadOnly = readOnly;
        this.freightBox.Properties.ReadOnly = readOnly;
        // The amount, cash and code boxes are locked in both states; RecalculateDocument writes
        // amountBox and cashBox from code.
        this.amountBox.Properties.ReadOnly = true;
        this.taxBox.Properties.ReadOnly = readOnly;
        this.balanceEdit.Properties.ReadOnly = readOnly;
        this.adjustmentEdit.Properties.ReadOnly = readOnly;
        this.noteEdit.Properties.ReadOnly = readOnly;
        this.modeCombo.Properties.ReadOnly = readOnly;
        this.cardBox.Properties.ReadOnly = readOnly;
        this.bankEdit.Properties.ReadOnly = readOnly;
        this.cashBox.Properties.ReadOnly = true;
        this.clearButton.Enabled = !readOnly;
        this.cancelButton.Enabled = !readOnly;
        this.addLineButton.Enabled = !readOnly;
        this.scanButton.Enabled = !readOnly;
        this.importButton.Enabled = !readOnly;
        this.printPreviewButton.Enabled = !readOnly;
        this.codeBox.Properties.ReadOnly = true;
        this.insertButton.Enabled = !readOnly;

        // When the Browse check returns true, all six navigation buttons are disabled even if the
        // form is editable.
        if (accessChecker.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.Browse, false))
        {
            this.nextButton.Enabled = false;
            this.lastButton.Enabled = false;
            this.previousButton.Enabled = false;
            this.closeButton.Enabled = false;
            this.firstButton.Enabled = false;
            this.moveUpButton.Enabled = false;
        }
        else
        {
            this.nextButton.Enabled = !readOnly;
            this.lastButton.Enabled = !readOnly;
            this.previousButton.Enabled = !readOnly;
            this.closeButton.Enabled = !readOnly;
            this.firstButton.Enabled = !readOnly;
            this.moveUpButton.Enabled = !readOnly;
        }
        this.exportButton.Enabled = !readOnly;
        this.dataGrid.Enabled = !readOnly;
        // These three license levels hide navigation and leave only the close button, which is
        // then enabled and shown even when readOnly is true, and bankEdit is disabled in every
        // case.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.INVOICEEDIT || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.ADDINVOICERECLINE
            || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.INVOICERECLINEEDIT)
        {
            this.nextButton.Enabled = false;
            this.lastButton.Enabled = false;
            this.previousButton.Enabled = false;
            this.closeButton.Enabled = true;
            this.moveUpButton.Enabled = false;
            this.firstButton.Enabled = false;
            this.nextButton.Visible = false;
            this.lastButton.Visible = false;
            this.previousButton.Visible = false;
            this.closeButton.Visible = true;
            this.moveUpButton.Visible = false;
            this.firstButton.Visible = false;
            this.bankEdit.Enabled = false;
        }
    }

    /// <summary>
    /// Each of the five entry columns follows allowFocus unless its own AlwaysFocusEntryColumn
    /// setting is on; in that case it stays focusable even when allowFocus is false.
    /// </summary>
    private void ApplyColumnFocus(bool allowFocus)
    {
        if (AppSettings.AlwaysFocusEntryColumn1)
        {
            this.colQuantity.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.colQuantity.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusEntryColumn2)
        {
            this.colUnit.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.colUnit.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusEntryColumn3)
        {
            this.colPrice.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.colPrice.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusEntryColumn4)
        {
            this.colAmount.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.colAmount.OptionsColumn.AllowFocus = allowFocus;
        }

        if (AppSettings.AlwaysFocusEntryColumn5)
        {
            this.colNotes.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.colNotes.OptionsColumn.AllowFocus = allowFocus;
        }
    }

    /// <summary>
    /// After a change a saved (View) record goes back to Edit, and the mode buttons are refreshed
    /// to match.
    /// </summary>
    private void ResetStatusIfPending()
    {
        // Records in any mode other than View are left as they are, so a second call right after
        // the first does nothing further.
        if (this.editMode == ValueConverter.EditMode.View)
        {
            this.editMode = ValueConverter.EditMode.Edit;
            this.ApplyModeButtons();
        }
    }

    /// <summary>
    /// Tells each open form whose Name matches a fixed string table entry to reload its records,
    /// and does nothing while browsing.
    /// </summary>
    private void RefreshLinkedForms()
    {
        if (isBrowsing == true)
        {
            return;
        }
        for (var index = 0; index < Application.OpenForms.Count; index++)
        {
            var form = Application.OpenForms[index];
            // The match is by Name only, and the cast that follows requires any form with that
            // name to be a RecordBrowserForm.
            if (form.Name.Equals(StringTable.ains(1115439630)))
            {
                ((RecordBrowserForm)(form)).ReloadRecords();
            }
        }
    }

    private void LoadCode()
    {
        // defaultUnit keeps a copy of whatever text the parameter source returned, so both hold
        // the same value afterwards.
        this.searchBox.Text = parameterSource.ReadValue();
        this.defaultUnit = this.searchBox.Text;
    }

    private void ResetCode()
    {
        // Same pairing as LoadCode, but both take a fixed string table entry instead of a stored
        // parameter.
        this.searchBox.Text = StringTable.ains(1114699045);
        this.defaultUnit = this.searchBox.Text;
    }

    private void ReloadAmounts()
    {
        // The ref arguments come back as four rates (firstDiscountRate, maxTotal, averageTotal,
        // fourthDiscountRate), then four type codes (firstDiscountType, pageSize, rowCount,
        // filterCount), then four percent flags (firstDiscountIsPercent, lastIndex,
        // thirdDiscountIsPercent, fourthDiscountIsPercent). RecalculateTotals reads them in that
        // pairing.
        this.allocationService.LoadAmountsByType(this.pendingCode, this.pendingName, this.pendingType, this.pendingNote, ref this.firstDiscountRate, ref this.maxTotal, ref this.averageTotal,
            ref this.fourthDiscountRate, ref this.firstDiscountType, ref this.pageSize, ref this.rowCount, ref this.filterCount, ref this.firstDiscountIsPercent, ref this.lastIndex,
            ref this.thirdDiscountIsPercent, ref this.fourthDiscountIsPercent);
        // The amounts depend on the reloaded codes, so they are recomputed at once.
        this.RecalculateTotals();
    }

    /// <summary>
    /// Computes four amounts, each chosen by its type code: 2 takes a percent of balanceEdit or a
    /// flat rate, 4 does the same against gross minus freight, 1 adds per grid row, 3 sums
    /// ComputeAmount per row, and 0 or 5 keep the previous value.
    /// </summary>
    private void RecalculateTotals()
    {
        // Every code except 0 and 5 starts from zero. The per-row codes 1 and 3 add onto this
        // value, so skipping the reset would carry the last result forward.
        if (this.firstDiscountType != 0 && this.firstDiscountType != 5)
        {
            this.firstDiscountAmount = 0m;
        }
        if (this.pageSize != 0 && this.pageSize != 5)
        {
            this.secondDiscountAmount = 0m;
        }
        if (this.rowCount != 0 && this.rowCount != 5)
        {
            this.grossAmount = 0m;
        }
        if (this.filterCount != 0 && this.filterCount != 5)
        {
            this.fourthDiscountAmount = 0m;
        }
        var table = (DataTable)(this.dataGrid.DataSource);
        // Percent flag 1 reads the rate as a percentage: rate 10 with a balance of 250 gives 10 /
        // 100 * 250 = 25. Any other flag uses the rate as a flat amount.
        if (this.firstDiscountType == 2)
        {
            if (this.firstDiscountIsPercent == 1)
            {
                this.firstDiscountAmount = this.firstDiscountRate / 100 * System.Convert.ToDecimal(this.balanceEdit.EditValue);
            }
            else
            {
                this.firstDiscountAmount = this.firstDiscountRate;
            }
        }
        if (this.pageSize == 2)
        {
            if (this.lastIndex == 1)
            {
                this.secondDiscountAmount = this.maxTotal / 100 * System.Convert.ToDecimal(this.balanceEdit.EditValue);
            }
            else
            {
                this.secondDiscountAmount = this.maxTotal;
            }
        }
        if (((this.rowCount == 2)))
        {
            if (this.thirdDiscountIsPercent == 1)
            {
                this.grossAmount = this.averageTotal / 100 * System.Convert.ToDecimal(this.balanceEdit.EditValue);
            }
            else
            {
                this.grossAmount = this.averageTotal;
            }
        }
        if (this.filterCount == 2)
        {
            if (this.fourthDiscountIsPercent == 1)
            {
                this.fourthDiscountAmount = (this.fourthDiscountRate / 100) * System.Convert.ToDecimal(this.balanceEdit.EditValue);
            }
            else
            {
                this.fourthDiscountAmount = this.fourthDiscountRate;
            }
        }
        // Code 4 uses grossAmountEdit minus freightBox as its base. For example, with gross 500,
        // freight 50 and rate 10 percent, the amount is 45.
        if (this.firstDiscountType == 4)
        {
            if (this.firstDiscountIsPercent == 1)
            {
                this.firstDiscountAmount = this.firstDiscountRate / 100 * (System.Convert.ToDecimal(this.grossAmountEdit.EditValue) - System.Convert.ToDecimal(this.freightBox.EditValue));
            }
            else
            {
                this.firstDiscountAmount = this.firstDiscountRate;
            }
        }
        if (this.pageSize == 4)
        {
            if (this.lastIndex == 1)
            {
                this.secondDiscountAmount = this.maxTotal / 100 * (System.Convert.ToDecimal(this.grossAmountEdit.EditValue) - System.Convert.ToDecimal(this.freightBox.EditValue));
            }
            else
            {
                this.secondDiscountAmount = this.maxTotal;
            }
        }
        if (this.rowCount == 4)
        {
            if (this.thirdDiscountIsPercent == 1)
            {
                this.grossAmount = this.averageTotal / 100 * (System.Convert.ToDecimal(this.grossAmountEdit.EditValue) - System.Convert.ToDecimal(this.freightBox.EditValue));
            }
            else
            {
                this.grossAmount = this.averageTotal;
            }
        }
        if (this.filterCount == 4)
        {
            if (this.fourthDiscountIsPercent == 1)
            {
                this.fourthDiscountAmount = (this.fourthDiscountRate / 100) * (System.Convert.ToDecimal(this.grossAmountEdit.EditValue) - System.Convert.ToDecimal(this.freightBox.EditValue));
            }
            else
            {
                this.fourthDiscountAmount = this.fourthDiscountRate;
            }
        }

        // Without a grid table, the per-row codes keep their zeroed value, and the empty-string
        // checks below are skipped.
        if (table == null)
        {
            return;
        }
        foreach (DataRow xrow in table.Rows)
        {
            // For code 1, flag 1 adds a percent of each row's amount column and flag 2 adds the
            // flat rate once per row; any other flag adds nothing. With rate 5, flag 1 and rows of
            // 100 and 40, the result is 5 + 2 = 7.
            if (this.firstDiscountType == 1)
            {
                if (this.firstDiscountIsPercent == 1)
                {
                    this.firstDiscountAmount = this.firstDiscountAmount + (this.firstDiscountRate / 100 * ValueConverter.ToDecimal(xrow[StringTable.ains(1114637804)]));
                }
                else if (this.firstDiscountIsPercent == 2)
                {
                    this.firstDiscountAmount = this.firstDiscountAmount + this.firstDiscountRate;
                }
            }
            if (this.pageSize == 1)
            {
                if (this.lastIndex == 1)
                {
                    this.secondDiscountAmount = this.secondDiscountAmount + (this.maxTotal / 100 * ValueConverter.ToDecimal(xrow[StringTable.ains(1114637804)]));
                }
                else if (this.lastIndex == 2)
                {
                    this.secondDiscountAmount = this.secondDiscountAmount + this.maxTotal;
                }
            }
            if (this.rowCount == 1)
            {
                if (this.thirdDiscountIsPercent == 1)
                {
                    this.grossAmount = this.grossAmount + (this.averageTotal / 100 * ValueConverter.ToDecimal(xrow[StringTable.ains(1114637804)]));
                }
                else if (this.thirdDiscountIsPercent == 2)
                {
                    this.grossAmount = this.grossAmount + this.averageTotal;
                }
            }
            if (this.filterCount == 1)
            {
                if (this.fourthDiscountIsPercent == 1)
                {
                    this.fourthDiscountAmount = this.fourthDiscountAmount + (this.fourthDiscountRate / 100 * ValueConverter.ToDecimal(xrow[StringTable.ains(1114637804)]));
                }
                else if (this.fourthDiscountIsPercent == 2)
                {
                    this.fourthDiscountAmount = this.fourthDiscountAmount + this.fourthDiscountRate;
                }
            }

            // Code 3 adds ComputeAmount for each row, built from two text columns and one decimal
            // column of that row.
            if (this.firstDiscountType == 3)
            {
                this.firstDiscountAmount = this.firstDiscountAmount + (ComputeAmount(ValueConverter.ToText(xrow[StringTable.ains(1114663214)]),
                            ValueConverter.ToText(xrow[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(xrow[StringTable.ains(1114679962)])));
            }
            if (this.pageSize == 3)
            {
                this.secondDiscountAmount = this.secondDiscountAmount + (ComputeAmount(ValueConverter.ToText(xrow[StringTable.ains(1114663214)]),
                            ValueConverter.ToText(xrow[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(xrow[StringTable.ains(1114679962)])));
            }
            if (this.rowCount == 3)
            {
                this.grossAmount = this.grossAmount + (ComputeAmount(ValueConverter.ToText(xrow[StringTable.ains(1114663214)]),
                            ValueConverter.ToText(xrow[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(xrow[StringTable.ains(1114679962)])));
            }
            if (this.filterCount == 3)
            {
                this.fourthDiscountAmount = this.fourthDiscountAmount + (ComputeAmount(ValueConverter.ToText(xrow[StringTable.ains(1114663214)]),
                            ValueConverter.ToText(xrow[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(xrow[StringTable.ains(1114679962)])));
            }
        }
        // An empty pending value forces its matching amount to zero, whatever its type code
        // produced.
        if (this.pendingCode == string.Empty)
        {
            this.firstDiscountAmount = 0m;
        }
        if (this.pendingName == string.Empty)
        {
            this.secondDiscountAmount = 0m;
        }
        if (this.pendingType == string.Empty)
        {
            this.grossAmount = 0m;
        }
        if (this.pendingNote == string.Empty)
        {
            this.fourthDiscountAmount = 0m;
        }
    }

    /// <summary>
    /// Rebuilds the document totals from the grid rows and writes them into the gross, remark, tax,
    /// balance, cash and card boxes. It then refreshes the type-coded amounts and locks the
    /// line-dependent controls.
    /// </summary>
    private void RecalculateDocument()
    {
        var table = (DataTable)(this.dataGrid.DataSource);
        var grossTotal = 0m;
        var netTotal = 0m;
        var taxAmount = 0m;
        var grandTotal = 0m;
        var discountPercent = 0m;
        var adjustment = 0m;
        var cashTotal = 0m;
        var lineCount = 0;
        var lineTaxTotal = 0m;
        // rate and quantityTotal are fields, and they are cleared before the null check. An empty
        // grid therefore leaves them at zero while every box keeps its old value.
        this.rate = 0m;
        this.quantityTotal = 0m;
        if (table == null)
        {
            return;
        }
        this.BuildTaxTable();
        // The tax table is rebuilt and allocated before the loop, using the current discount
        // percent, the amountBox percentage and the mode combo's value.
        AppDataService.ApplyTaxAllocationAlt((DataTable)(this.dataGrid.DataSource), ref this.detailTable2, this.balanceTable, System.Convert.ToDecimal(this.discountPercentEdit.EditValue),
            System.Convert.ToDecimal(this.amountBox.EditValue), this.dataAccess, this.modeCombo.EditValue.ToString(),
            this.currencyCode2, false);
        foreach (DataRow xrow in table.Rows)
        {
            decimal lineTax;
            lineTax = 0m;
            grossTotal = grossTotal + ValueConverter.ToDecimal(xrow[StringTable.ains(1114637804)]);
            this.rate = this.rate + ValueConverter.ToDecimal(xrow[StringTable.ains(1114698715)]);
            this.quantityTotal = this.quantityTotal + ValueConverter.ToDecimal(xrow[StringTable.ains(1115372148)]);
            cashTotal = cashTotal + ValueConverter.ToDecimal(xrow[StringTable.ains(1115303243)]);

            var lineRate = ValueConverter.ToDecimal(xrow[StringTable.ains(1114760759)]);
            var lineAmount = ValueConverter.ToDecimal(xrow[StringTable.ains(1114637804)]);
            discountPercent = System.Convert.ToDecimal(this.discountPercentEdit.EditValue);
            // The header discount percent is applied to each line, and the discount is rounded
            // before being subtracted. With 10 percent on a 33.33 line, 3.333 rounds to 3.33 at
            // two decimals, leaving 30.00 as the line's taxable amount.
            if (discountPercent > 0m)
            {
                var lineDiscount = discountPercent / 100 * lineAmount;
                lineAmount = lineAmount - System.Math.Round(lineDiscount, AppSettings.MoneyRoundingDecimals);
            }
            lineTax = balanceCalculator.CalculateRateAmount(lineAmount, lineRate, ValueConverter.ToText(xrow[StringTable.ains(1114887174)]));
            lineTaxTotal = lineTaxTotal + lineTax;
            lineCount++;
        }
        // Gross is rounded with the total precision, while freight and tax use the money
        // precision.
        grossTotal = System.Math.Round(grossTotal, AppSettings.TotalRoundingDecimals);
        this.grossAmountEdit.EditValue = grossTotal;
        this.remarkBox.EditValue = this.rate;
        netTotal = grossTotal - System.Math.Round(System.Convert.ToDecimal(this.freightBox.EditValue), AppSettings.MoneyRoundingDecimals);
        adjustment = System.Convert.ToDecimal(this.adjustmentEdit.EditValue);
        // For this currency code, tax is charged on a fixed fraction of net, rounded first,
        // instead of on the full net.
        if (this.currencyCode2 == StringTable.ains(1114922723))
        {
            var adjustedBase = System.Math.Round(0.9166666666666666666666666667m * netTotal, AppSettings.MoneyRoundingDecimals);
            taxAmount = System.Math.Round((System.Convert.ToDecimal(this.amountBox.EditValue) / 100) * adjustedBase, AppSettings.MoneyRoundingDecimals);
        }
        else
        {
            taxAmount = System.Math.Round((System.Convert.ToDecimal(this.amountBox.EditValue) / 100) * netTotal, AppSettings.MoneyRoundingDecimals);
        }
        // The first mode takes tax from the per-line sum and does not add it to netTotal. The
        // second mode adds the header-percentage tax to netTotal. Every other mode clears both the
        // tax and the percentage.
        if (this.modeCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            this.amountBox.EditValue = 0m;
            this.taxBox.EditValue = System.Math.Round(lineTaxTotal, AppSettings.MoneyRoundingDecimals);
        }
        else if (this.modeCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            this.taxBox.EditValue = taxAmount;
            netTotal = netTotal + System.Convert.ToDecimal(this.taxBox.EditValue);
        }
        else
        {
            this.amountBox.EditValue = 0m;
            this.taxBox.EditValue = 0m;
            netTotal = netTotal + System.Convert.ToDecimal(this.taxBox.EditValue);
        }

        // The adjustment counts toward the grand total only when messageKey matches this entry.
        if (this.messageKey.Equals(StringTable.ains(1114679524)))
        {
            grandTotal = netTotal + adjustment;
        }
        else
        {
            grandTotal = netTotal;
        }

        // AwayFromZero sends a value exactly halfway up in size, so 10.005 becomes 10.01 at two
        // decimals; the default banker's rounding would give 10.00.
        grandTotal = System.Math.Round(grandTotal, AppSettings.MoneyRoundingDecimals, System.MidpointRounding.AwayFromZero);
        this.balanceEdit.EditValue = grandTotal;
        cashTotal = System.Math.Round(cashTotal, AppSettings.MoneyRoundingDecimals, System.MidpointRounding.AwayFromZero);
        this.cashBox.EditValue = cashTotal;

        // Card gets whatever cash and bank leave unpaid, with a floor of zero. A balance of 100
        // with cash 30 and bank 50 gives card 20, but bank 80 gives -10, so card is 0. When cash
        // alone exceeds the balance, both bank and card are cleared.
        if (cashTotal <= System.Convert.ToDecimal(this.balanceEdit.EditValue))
        {
            var remaining = System.Convert.ToDecimal(this.balanceEdit.EditValue) - System.Convert.ToDecimal(this.cashBox.EditValue) - System.Convert.ToDecimal(this.bankEdit.EditValue);
            if (remaining < 0)
            {
                this.cardBox.EditValue = 0m;
            }
            else
            {
                this.cardBox.EditValue = remaining;
            }
        }
        else
        {
            this.bankEdit.EditValue = 0m;
            this.cardBox.EditValue = 0m;
        }
        // This must come after balanceEdit and grossAmountEdit are written, because codes 2 and 4
        // read those boxes.
        this.RecalculateTotals();
        this.ResetStatusIfPending();
        // Once the grid has at least one line, the account, add-line button and mode are locked so
        // existing lines stay consistent with them; an empty grid unlocks all three.
        if (lineCount > 0)
        {
            this.accountLookup.Enabled = false;
            this.addLineButton.Enabled = false;
            this.modeCombo.Enabled = false;
        }
        else
        {
            this.accountLookup.Enabled = true;
            this.addLineButton.Enabled = true;
            this.modeCombo.Enabled = true;
        }
        AppDataService.SetEditableByCount(this.currencyCombo, this.hasSavedMode, lineCount);
    }
}
