/*
 * Keeps the document edit form's money fields consistent and posts its payment lines.
 * RecalculateTotals sums the item grid rows into gross, net, tax, grand total, credit, balance and
 * overpayment fields, and then calls RefreshOverpaidWarning, RecalculateCharges and
 * ResetWorkflowState in that order. RecalculateCharges uses the rates, kinds and bases that
 * LoadCharges fills for four charge codes, and it reads the grand total that RecalculateTotals has
 * just written to marginEdit. ApplyReadOnlyState and SetColumnFocus set which controls and grid
 * columns can be edited or focused. PostPayments selects rows for one payment type and writes a
 * detail line for each positive amount through documentWriter, numbering the lines from the shared
 * entryCounter field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;
using System.Data;
using MRG.Controls.UI;
using DevExpress.XtraEditors.DXErrorProvider;

public sealed partial class DocumentEditForm5 : DevExpress.XtraEditors.XtraForm
{
    #region PRIVATE
    /// <summary>
    /// Sets every editable control from the locked flag, with some controls forced read-only or
    /// disabled whatever the flag is. Later blocks overwrite what earlier lines set, so the order
    /// of the statements decides the final state.
    /// </summary>
    private void ApplyReadOnlyState(bool locked)
    {
        // When this check returns true, the number field stays read-only even on an unlocked form.
        // Otherwise it follows locked.
        if (formatter.HasAccess(StringTable.ains(1115459159), PermissionChecker.AccessLevel.EditNumber, true))
        {
            documentNumberEdit.Properties.ReadOnly = true;
        }
        else
        {
            documentNumberEdit.Properties.ReadOnly = locked;
        }

        // Same rule as the number field, using a separate access level for the date.
        if (formatter.HasAccess(StringTable.ains(1115459159), PermissionChecker.AccessLevel.EditDate, true))
        {
            documentDateEdit.Properties.ReadOnly = true;
        }
        else
        {
            documentDateEdit.Properties.ReadOnly = locked;
        }

        // These three fields are always read-only: barcodeEdit at all times, and discountEdit and
        // balanceDue2 because RecalculateTotals writes their values.
        barcodeEdit.Properties.ReadOnly = true;
        customerLookup.Properties.ReadOnly = locked;
        statusCombo.Properties.ReadOnly = locked;
        quantityEdit.Properties.ReadOnly = locked;
        typeCombo.Properties.ReadOnly = locked;
        grossAmount.Properties.ReadOnly = locked;
        amountEdit.Properties.ReadOnly = locked;
        discountAmount.Properties.ReadOnly = locked;
        discountEdit.Properties.ReadOnly = true;
        freightEdit.Properties.ReadOnly = locked;
        marginEdit.Properties.ReadOnly = locked;
        costEdit.Properties.ReadOnly = locked;
        barcodeInput.Properties.ReadOnly = locked;
        actionCombo.Properties.ReadOnly = locked;
        advancePaid.Properties.ReadOnly = locked;
        balanceDue2.Properties.ReadOnly = true;
        dueDateEdit.Properties.ReadOnly = locked;
        daysSpin.Properties.ReadOnly = locked;
        referenceEdit.Properties.ReadOnly = locked;
        lookupButton.Enabled = !locked;
        cancelButton.Enabled = !locked;
        saveButton.Enabled = !locked;
        closeButton2.Enabled = !locked;
        // The hidden button is disabled and invisible in every state.
        hiddenButton.Enabled = false;
        hiddenButton.Visible = false;

        // When this check returns true, the six row-action buttons are disabled even if the form
        // is unlocked.
        if (formatter.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.Open, false))
        {
            editButton.Enabled = false;
            downButton.Enabled = false;
            addButton.Enabled = false;
            clearButton.Enabled = false;
            deleteButton2.Enabled = false;
            attachButton.Enabled = false;
        }
        else
        {
            editButton.Enabled = !locked;
            downButton.Enabled = !locked;
            addButton.Enabled = !locked;
            clearButton.Enabled = !locked;
            deleteButton2.Enabled = !locked;
            attachButton.Enabled = !locked;
        }
        // When this check returns true, the price columns and the two amount fields start
        // read-only, and the two nested checks below reopen parts of them. This block must stay
        // after the earlier amountEdit and discountAmount lines, because it overwrites them.
        if (formatter.HasAccess(StringTable.ains(1115387331), PermissionChecker.AccessLevel.Open, false))
        {
            colUnitPrice.OptionsColumn.ReadOnly = true;
            colAllowance.OptionsColumn.ReadOnly = true;
            colA.OptionsColumn.ReadOnly = true;
            colB.OptionsColumn.ReadOnly = true;
            amountColumn.OptionsColumn.ReadOnly = true;
            amountEdit.Properties.ReadOnly = true;
            discountAmount.Properties.ReadOnly = true;
            amountEdit.Enabled = false;
            discountAmount.Enabled = false;
            // defaultOwner is built by concatenation: a base value, then one suffix for each
            // nested check that passes.
            defaultOwner = StringTable.ains(1114669486);

            // Reopens the allowance, A and B columns, the amount column and both amount fields.
            // These settings do not look at locked.
            if (formatter.HasAccess(StringTable.ains(1115387382), PermissionChecker.AccessLevel.Open, false))
            {
                colAllowance.OptionsColumn.ReadOnly = false;
                colA.OptionsColumn.ReadOnly = false;
                colB.OptionsColumn.ReadOnly = false;
                amountColumn.OptionsColumn.ReadOnly = false;
                amountEdit.Properties.ReadOnly = false;
                discountAmount.Properties.ReadOnly = false;
                amountEdit.Enabled = true;
                discountAmount.Enabled = true;
                defaultOwner += StringTable.ains(1114680445);
            }
            // Reopens only the unit price column, and appends its own suffix to defaultOwner.
            if (formatter.HasAccess(StringTable.ains(1115387290), PermissionChecker.AccessLevel.Open, false))
            {
                colUnitPrice.OptionsColumn.ReadOnly = false;
                defaultOwner += StringTable.ains(1114674242);
            }
        }
        else
        {
            // Without the outer restriction, all price columns are editable and the two amount
            // fields follow locked again.
            colUnitPrice.OptionsColumn.ReadOnly = false;
            colAllowance.OptionsColumn.ReadOnly = false;
            colA.OptionsColumn.ReadOnly = false;
            colB.OptionsColumn.ReadOnly = false;
            amountColumn.OptionsColumn.ReadOnly = false;
            amountEdit.Properties.ReadOnly = locked;
            discountAmount.Properties.ReadOnly = locked;
            amountEdit.Enabled = !locked;
            discountAmount.Enabled = !locked;
            defaultOwner = StringTable.ains(1114674298);
        }
        okButton.Enabled = !locked;
        itemGrid.Enabled = !locked;
        // actionCombo ends up disabled in every case, even though its ReadOnly flag was set from
        // locked above.
        actionCombo.Enabled = false;
    }

    /// <summary>
    /// Shows the due-date controls only while part of the total is still unpaid. Example: total
    /// 300, credit 100, advance 150 leaves 50, so the controls are shown. Extra charges are not
    /// counted here, unlike the balance in RecalculateTotals.
    /// </summary>
    private void RefreshOverpaidWarning()
    {
        // The total is rounded to money precision before the comparison, so a leftover smaller
        // than that precision cannot show the controls.
        decimal total = Math.Round(Convert.ToDecimal(marginEdit.EditValue), AppSettings.MoneyRoundingDecimals);
        decimal advance = Convert.ToDecimal(advancePaid.EditValue);
        decimal credit = Convert.ToDecimal(contactEdit.EditValue);

        if (total - credit - advance > decimal.Zero)
        {
            dueDateLabel.Visible = true;
            dueDateEdit.Visible = true;
            daysSpin.Visible = true;
        }
        else
        {
            dueDateLabel.Visible = false;
            dueDateEdit.Visible = false;
            daysSpin.Visible = false;
        }
    }

    /// <summary>
    /// Each of the five entry columns can take focus if its AlwaysFocusEntryColumn setting is on.
    /// Otherwise the argument decides.
    /// </summary>
    private void SetColumnFocus(bool date)
    {
        if (AppSettings.AlwaysFocusEntryColumn1)
        {
            colQuantity.OptionsColumn.AllowFocus = true;
        }
        else
        {
            colQuantity.OptionsColumn.AllowFocus = date;
        }
        if (AppSettings.AlwaysFocusEntryColumn2)
        {
            colUnit.OptionsColumn.AllowFocus = true;
        }
        else
        {
            colUnit.OptionsColumn.AllowFocus = date;
        }

        if (AppSettings.AlwaysFocusEntryColumn3)
        {
            colUnitPrice.OptionsColumn.AllowFocus = true;
        }
        else
        {
            colUnitPrice.OptionsColumn.AllowFocus = date;
        }

        if (AppSettings.AlwaysFocusEntryColumn4)
        {
            colAllowance.OptionsColumn.AllowFocus = true;
        }
        else
        {
            colAllowance.OptionsColumn.AllowFocus = date;
        }

        if (AppSettings.AlwaysFocusEntryColumn5)
        {
            colDiscount.OptionsColumn.AllowFocus = true;
        }
        else
        {
            colDiscount.OptionsColumn.AllowFocus = date;
        }
    }

    /// <summary>
    /// A saved document moves to edit mode after a change, so a later save is treated as an
    /// edit. None mode is left untouched.
    /// </summary>
    private void ResetWorkflowState()
    {
        // ApplyModeState runs only when the mode actually changes, that is, from mode_hapus to
        // mode_edit.
        if (dateMode != ValueConverter.EditMode.None)
        {
            if (dateMode == ValueConverter.EditMode.mode_hapus)
            {
                dateMode = ValueConverter.EditMode.mode_edit;
                ApplyModeState();
            }
        }
    }

    /// <summary>
    /// Refreshes other open forms after a change, and does nothing while this form is closing.
    /// </summary>
    private void RefreshOpenForms()
    {
        if (isClosing)
        {
            return;
        }
        // Forms are matched by their Name and then cast to the expected type before the refresh
        // call.
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            System.Windows.Forms.Form thisForm = Application.OpenForms[i];

            if (thisForm.Name.Equals(StringTable.ains(1115462211)))
            {
                ((GroupLookup)thisForm).RefreshList();
            }

            if (Application.OpenForms[i].Name.Equals(StringTable.ains(1115459480)))
            {
                ((ArchiveForm)thisForm).RefreshView();
            }
        }
    }

    /// <summary>
    /// The documentNumber field always mirrors the text shown in the number editor after this call.
    /// </summary>
    private void LoadDocumentNumber()
    {
        this.documentNumberEdit.Text = documentModel.ReadValue();
        this.documentNumber = this.documentNumberEdit.Text;
    }

    /// <summary>
    /// Resets both the editor text and the cached documentNumber, so the two stay equal.
    /// </summary>
    private void ClearDocumentNumber()
    {
        this.documentNumberEdit.Text = StringTable.ains(1114699045);
        this.documentNumber = this.documentNumberEdit.Text;
    }

    /// <summary>
    /// Fills rate, kind and basis for the four charge codes by reference, then recalculates so the
    /// charge amounts match the newly loaded settings.
    /// </summary>
    private void LoadCharges()
    {
        comboBinder.LoadAmountsByType(chargeCode1, chargeCode2, chargeCode3, chargeCode4, ref chargeRate1, ref chargeRate2, ref chargeRate3, ref chargeRate4, ref chargeKind1, ref chargeKind2, ref chargeKind3, ref chargeKind4, ref chargeBasis1, ref chargeBasis2, ref chargeBasis3, ref chargeBasis4);
        RecalculateCharges();
    }

    /// <summary>
    /// Computes four charge amounts, each from its own kind and basis. Kind 2 is computed once from
    /// the grand total, kind 1 is added up per grid row, kind 3 is added up per row through
    /// CalculateAmount, and kind 0 leaves the previous amount as it is.
    /// </summary>
    private void RecalculateCharges()
    {
        // Only charges with a non-zero kind start again from zero. A kind 0 charge keeps whatever
        // amount it already had.
        if (chargeKind1 != 0) chargeAmount1 = default(decimal);
        if (chargeKind2 != 0) chargeAmount2 = default(decimal);
        if (chargeKind3 != 0) chargeAmount3 = default(decimal);
        if (chargeKind4 != 0) chargeAmount4 = default(decimal);

        DataTable dataTable = (DataTable)itemGrid.DataSource;

        // Kind 2 uses the grand total in marginEdit. Basis 1 treats the rate as a percentage, for
        // example rate 5 on a total of 200 gives 10. Any other basis uses the rate as a flat
        // amount.
        if (chargeKind1 == 2)
        {
            if (chargeBasis1 == 1)
            {
                chargeAmount1 = (chargeRate1 / 100) * Convert.ToDecimal(marginEdit.EditValue);
            }
            else
            {
                chargeAmount1 = chargeRate1;
            }
        }
        if (chargeKind2 == 2)
        {
            if (chargeBasis2 == 1)
            {
                chargeAmount2 = (chargeRate2 / 100) * Convert.ToDecimal(marginEdit.EditValue);
            }
            else
            {
                chargeAmount2 = chargeRate2;
            }
        }
        if (chargeKind3 == 2)
        {
            if (chargeBasis3 == 1)
            {
                chargeAmount3 = (chargeRate3 / 100) * Convert.ToDecimal(marginEdit.EditValue);
            }
            else
            {
                chargeAmount3 = chargeRate3;
            }
        }
        if (chargeKind4 == 2)
        {
            if (chargeBasis4 == 1)
            {
                chargeAmount4 = (chargeRate4 / 100) * Convert.ToDecimal(marginEdit.EditValue);
            }
            else
            {
                chargeAmount4 = chargeRate4;
            }
        }

        // Without a grid table the per-row charges stay at zero. This return also skips the reset
        // of charges with an empty code below.
        if (dataTable == null)
        {
            return;
        }

        foreach (DataRow rows in dataTable.Rows)
        {
            // Kind 1, basis 1 adds the rate as a percentage of each row's value. Basis 2 adds the
            // flat rate once per row, so rate 3 over 4 rows gives 12. Any other basis adds
            // nothing.
            if (chargeKind1 == 1)
            {
                if (chargeBasis1 == 1)
                {
                    chargeAmount1 += (chargeRate1 / 100) * ValueConverter.ToDecimal(rows[StringTable.ains(1114637804)]);
                }
                else if (chargeBasis1 == 2)
                {
                    chargeAmount1 += chargeRate1;
                }
            }
            if (chargeKind2 == 1)
            {
                if (chargeBasis2 == 1)
                {
                    chargeAmount2 += (chargeRate2 / 100) * ValueConverter.ToDecimal(rows[StringTable.ains(1114637804)]);
                }
                else if (chargeBasis2 == 2)
                {
                    chargeAmount2 += chargeRate2;
                }
            }
            if (chargeKind3 == 1)
            {
                if (chargeBasis3 == 1)
                {
                    chargeAmount3 += (chargeRate3 / 100) * ValueConverter.ToDecimal(rows[StringTable.ains(1114637804)]);
                }
                else if (chargeBasis3 == 2)
                {
                    chargeAmount3 += chargeRate3;
                }
            }
            if (chargeKind4 == 1)
            {
                if (chargeBasis4 == 1)
                {
                    chargeAmount4 += (chargeRate4 / 100) * ValueConverter.ToDecimal(rows[StringTable.ains(1114637804)]);
                }
                else if (chargeBasis4 == 2)
                {
                    chargeAmount4 += chargeRate4;
                }
            }
            // Kind 3 adds up the result of CalculateAmount for each row, using two text cells and
            // one decimal cell of that row.
            if (chargeKind1 == 3)
            {
                chargeAmount1 += CalculateAmount(ValueConverter.ToText(rows[StringTable.ains(1114663214)]), ValueConverter.ToText(rows[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(rows[StringTable.ains(1114679962)]));
            }
            if (chargeKind2 == 3)
            {
                chargeAmount2 += CalculateAmount(ValueConverter.ToText(rows[StringTable.ains(1114663214)]), ValueConverter.ToText(rows[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(rows[StringTable.ains(1114679962)]));
            }
            if (chargeKind3 == 3)
            {
                chargeAmount3 += CalculateAmount(ValueConverter.ToText(rows[StringTable.ains(1114663214)]), ValueConverter.ToText(rows[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(rows[StringTable.ains(1114679962)]));
            }
            if (chargeKind4 == 3)
            {
                chargeAmount4 += CalculateAmount(ValueConverter.ToText(rows[StringTable.ains(1114663214)]), ValueConverter.ToText(rows[StringTable.ains(1114663403)]), ValueConverter.ToDecimal(rows[StringTable.ains(1114679962)]));
            }
        }

        // A charge whose code is empty ends at zero, whatever its kind or rate.
        if (chargeCode1 == string.Empty) chargeAmount1 = default(decimal);
        if (chargeCode2 == string.Empty) chargeAmount2 = default(decimal);
        if (chargeCode3 == string.Empty) chargeAmount3 = default(decimal);
        if (chargeCode4 == string.Empty) chargeAmount4 = default(decimal);
    }

    /// <summary>
    /// Rebuilds every total from the grid rows and the header fields, then refreshes the dependent
    /// state. balanceDue, paidAmount and feeTotal are fields, so they are reset before the loop.
    /// </summary>
    private void RecalculateTotals()
    {
        DataTable dataTable = (DataTable)itemGrid.DataSource;
        decimal lineTotal = decimal.Zero;
        decimal deferredSum = decimal.Zero;
        decimal taxSum = decimal.Zero;

        balanceDue = default(decimal);
        paidAmount = default(decimal);
        feeTotal = default(decimal);

        if (dataTable == null)
        {
            return;
        }

        // Each row adds to several running sums. If a cell fails to convert, the exception is
        // swallowed, and that row keeps only the additions made before the failing cell.
        foreach (DataRow rows in dataTable.Rows)
        {
            try
            {
                lineTotal += ValueConverter.ToDecimal(rows[StringTable.ains(1114637804)]);
                balanceDue += ValueConverter.ToDecimal(rows[StringTable.ains(1114698715)]);
                feeTotal += ValueConverter.ToDecimal(rows[StringTable.ains(1114913713)]);
                paidAmount += ValueConverter.ToDecimal(rows[StringTable.ains(1115372148)]);
                // deferredSum takes only rows whose status cell matches the given text, while
                // taxSum takes the same column from every row.
                if (ValueConverter.ToText(rows[StringTable.ains(1114682231)]).Equals(StringTable.ains(1114674242)))
                {
                    deferredSum += ValueConverter.ToDecimal(rows[StringTable.ains(1114833634)]);
                }
                taxSum += ValueConverter.ToDecimal(rows[StringTable.ains(1114833634)]);
            }
            catch (Exception)
            {
            }
        }

        lineTotal = Math.Round(lineTotal, AppSettings.TotalRoundingDecimals);
        grossAmount.EditValue = lineTotal;
        attachmentEdit.EditValue = balanceDue;

        // The net amount is the rounded line total minus the rounded discount. taxAmount applies
        // the percentage in discountEdit to it, so a net of 1000 at 10 gives 100.
        decimal netAmount = lineTotal - Math.Round(Convert.ToDecimal(discountAmount.EditValue), AppSettings.MoneyRoundingDecimals);
        decimal extraCost = Convert.ToDecimal(costEdit.EditValue);
        decimal taxAmount = Math.Round(Convert.ToDecimal(discountEdit.EditValue) / 100 * netAmount, AppSettings.MoneyRoundingDecimals);

        // In the first action, the percentage is cleared and freightEdit takes the rounded
        // row-level sum instead. The net amount is not increased in this branch.
        if (actionCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            discountEdit.EditValue = 0m;
            freightEdit.EditValue = Math.Round(taxSum, AppSettings.MoneyRoundingDecimals);
            deferredAmount = Math.Round(deferredSum, AppSettings.MoneyRoundingDecimals);
        }
        else if (actionCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            // When pendingNote matches, the percentage is applied to net times the constant rather
            // than to net itself. Example: net 1200 gives a base of 1100, and 10 percent of that
            // is 110.
            if (pendingNote == StringTable.ains(1114922723))
            {
                decimal baseAmount = Math.Round(0.9166666666666666666666666667m * netAmount, AppSettings.MoneyRoundingDecimals);
                taxAmount = Math.Round(Convert.ToDecimal(discountEdit.EditValue) / 100 * baseAmount, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                taxAmount = Math.Round(Convert.ToDecimal(discountEdit.EditValue) / 100 * netAmount, AppSettings.MoneyRoundingDecimals);
            }
            freightEdit.EditValue = taxAmount;
            // In this branch the computed amount is added back into the net amount through
            // freightEdit.
            netAmount += Convert.ToDecimal(freightEdit.EditValue);
        }
        else
        {
            // For any other action both fields are zeroed, so adding freightEdit leaves the net
            // amount unchanged.
            discountEdit.EditValue = 0m;
            freightEdit.EditValue = 0m;
            netAmount += Convert.ToDecimal(freightEdit.EditValue);
        }

        decimal grandTotal;
        // extraCost is added to the grand total only when filterText matches. The result is then
        // rounded away from zero at money precision.
        if (filterText.Equals(StringTable.ains(1114679524)))
        {
            grandTotal = netAmount + extraCost;
        }
        else
        {
            grandTotal = netAmount;
        }
        grandTotal = Math.Round(grandTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        marginEdit.EditValue = grandTotal;
        feeEdit.EditValue = feeTotal;

        // Paid amounts include the advance plus the extraCharge and otherCharge fields.
        decimal paidTotal = Convert.ToDecimal(advancePaid.EditValue) + extraCharge + otherCharge;
        decimal credit = Convert.ToDecimal(contactEdit.EditValue);
        // Credit is capped at the grand total when it would reach or pass it. Otherwise it is
        // reset to the exchangeRate field. Example: grand total 80 with credit 100 gives a credit
        // of 80.
        if (grandTotal - credit <= decimal.Zero)
        {
            contactEdit.EditValue = grandTotal;
            credit = grandTotal;
        }
        else
        {
            contactEdit.EditValue = exchangeRate;
            credit = exchangeRate;
        }

        // The balance never goes below zero. Example: grand total 500, credit 100 and paid 350
        // give a balance of 50.
        if (grandTotal - credit - paidTotal > decimal.Zero)
        {
            balanceDue2.EditValue = grandTotal - credit - paidTotal;
        }
        else
        {
            balanceDue2.EditValue = 0m;
        }

        decimal advance = Convert.ToDecimal(advancePaid.EditValue);
        // Only the advance counts toward the overpayment shown. Example: grand total 500, credit
        // 100 and advance 450 show an excess of 50.
        if (advance > grandTotal - credit)
        {
            exportLabel.Visible = true;
            exportPathEdit.Visible = true;
            exportPathEdit.EditValue = advance - (grandTotal - credit);
        }
        else
        {
            exportLabel.Visible = false;
            exportPathEdit.Visible = false;
            exportPathEdit.EditValue = 0m;
        }

        // The order matters here. RecalculateCharges reads the marginEdit value set above, and
        // ResetWorkflowState marks a saved document as edited after the totals change.
        RefreshOverpaidWarning();
        RecalculateCharges();
        ResetWorkflowState();
    }

    /// <summary>
    /// Reads the rows for one payment type, keyed by the current document number, and writes a
    /// detail line for each positive amount. entryCounter rises before each write, so line numbers
    /// run on across calls.
    /// </summary>
    private void PostPayments(ref RecordWriter3 writer, string userName, string paymentType, string accountCode, DateTime postDate)
    {
        string tablePart = string.Empty;
        string columnPart = string.Empty;
        string documentNo = string.Empty;
        string sql = string.Empty;
        decimal amount = decimal.Zero;
        string accountNo = string.Empty;
        decimal rateValue = decimal.Zero;
        string rateType = string.Empty;
        decimal reduction = decimal.Zero;

        // Picks the table and column fragments for the query. Two types share the same fragments.
        // An unmatched type leaves both fragments empty.
        if (paymentType.Equals(StringTable.ains(1114689329)))
        {
            tablePart = StringTable.ains(1114928521);
            columnPart = StringTable.ains(1114928560);
        }
        else if (paymentType.Equals(StringTable.ains(1115338168)))
        {
            tablePart = StringTable.ains(1114928521);
            columnPart = StringTable.ains(1114928560);
        }
        else if (paymentType.Equals(StringTable.ains(1114680627)))
        {
            tablePart = StringTable.ains(1114928558);
            columnPart = StringTable.ains(1114928560);
        }
        else if (paymentType.Equals(StringTable.ains(1114927692)))
        {
            tablePart = StringTable.ains(1114927687);
            columnPart = StringTable.ains(1114927717);
        }
        else if (paymentType.Equals(StringTable.ains(1114927639)))
        {
            tablePart = StringTable.ains(1114927618);
            columnPart = StringTable.ains(1114927658);
        }
        else if (paymentType.Equals(StringTable.ains(1114927652)))
        {
            tablePart = StringTable.ains(1114927825);
            columnPart = StringTable.ains(1114927857);
        }

        documentNo = this.documentNumberEdit.Text;
        if (paymentType.Equals(StringTable.ains(1114927692)) || paymentType.Equals(StringTable.ains(1114927639)))
        {
            // Two of the payment types use a different query prefix and middle part than the
            // others.
            sql = StringTable.ains(1115462254) + tablePart + StringTable.ains(1115462274) + columnPart + StringTable.ains(1115462597) + tablePart;
        }
        else
        {
            sql = StringTable.ains(1115462562) + tablePart + StringTable.ains(1115462274) + columnPart + StringTable.ains(1115461666) + tablePart;
        }

        DataTable resultTable = null;
        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetSql(sql);
        writer.SetValue(StringTable.ains(1114679816), documentNo);
        // A positive return from Run ends the method without writing any lines.
        if (writer.Run(ref resultTable) > 0)
        {
            return;
        }

        decimal computedAmount = decimal.Zero;
        foreach (DataRow rows in resultTable.Rows)
        {
            amount = ValueConverter.ToDecimal(rows[StringTable.ains(1114927170)]);
            accountNo = ValueConverter.ToText(rows[StringTable.ains(1114927217)]);

            // For these three types, the amount comes from amountCalculator.urd rather than from
            // the row, and the row's amount is not checked.
            if (paymentType.Equals(StringTable.ains(1114689329)) || paymentType.Equals(StringTable.ains(1115338168)) || paymentType.Equals(StringTable.ains(1114680627)))
            {
                computedAmount = amountCalculator.urd(documentNo, this.statusCombo.Text, Convert.ToDecimal(quantityEdit.EditValue), accountNo, paymentType);
                // For this type the account is replaced by a looked-up value before the line is
                // written.
                if (paymentType.Equals(StringTable.ains(1115338168)))
                {
                    accountNo = JournalWriter3.FindIisValueStatic(StringTable.ains(1114681032));
                }
                if (computedAmount > decimal.Zero)
                {
                    entryCounter++;
                    documentWriter.WriteDetailLinesA(accountNo, computedAmount, accountCode, entryCounter, documentNo, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), userName, Convert.ToString(nameEdit.EditValue), Convert.ToString(statusCombo.EditValue), Convert.ToDecimal(quantityEdit.EditValue), JournalWriter3.SettingKeyFour, string.Empty, ref writer);
                }
            }
            else if (amount > decimal.Zero)
            {
                // Only this type, under the first action value, has a reduction taken off. The
                // reduction is computed from the unrounded amount, then subtracted from the
                // rounded amount, and only when the rate is above zero.
                if (paymentType.Equals(StringTable.ains(1114927692)) && this.actionCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    rateValue = ValueConverter.ToDecimal(rows[StringTable.ains(1114887345)]);
                    rateType = ValueConverter.ToText(rows[StringTable.ains(1114773093)]);
                    reduction = amountCalculator.CalculateRateAmount(amount, rateValue, rateType);
                    amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals);
                    if (rateValue > decimal.Zero)
                    {
                        amount -= reduction;
                    }
                }
                entryCounter++;
                documentWriter.WriteDetailLinesA(accountNo, amount, accountCode, entryCounter, documentNo, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), userName, Convert.ToString(nameEdit.EditValue), Convert.ToString(statusCombo.EditValue), Convert.ToDecimal(quantityEdit.EditValue), JournalWriter3.SettingKeyFour, string.Empty, ref writer);
            }
        }
    }

    /// <summary>
    /// Saves through SaveVoucher with true as the first argument, throws away the message it
    /// returns, and passes back only its integer result.
    /// </summary>
    private int TryPostPayments()
    {
        string message = string.Empty;
        return SaveVoucher(true, out message);
    }

    #endregion PRIVATE
}
