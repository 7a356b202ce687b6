/*
 * Sets which editors, grid columns and buttons of the detail edit form are editable, enabled and
 * visible, and recomputes the document totals from the rows of the grid's DataTable.
 * ApplyFieldStates works in layers, and each later step overrides the earlier ones: defaults from
 * the read-only flag, then permission grants from catalog that reopen some controls, then a
 * license-level branch that disables and hides row buttons, then a cost-access check that shows or
 * hides a large group of controls. RecalculateTotals writes its results into edit controls and
 * then calls UpdateChangeVisibility, which reads some of those controls back. It then calls
 * RefreshIfPending, so a recalculation switches a form in VIEW mode into EDIT mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DetailEditForm : XtraForm
{
    /// <summary>
    /// For the two pairs of document types, each numberEdit and dateEdit is forced read-only when
    /// its HasAccess check passes, and otherwise follows readOnly. For any other document type
    /// these two editors keep whatever state they already had.
    /// </summary>
    private void ApplyFieldStates (bool readOnly)
    {
        if (this.documentType.Equals (DocumentTypes.EntryEditor4First) || this.documentType.Equals (DocumentTypes.EntryEditor4FirstAlt))
        {
            if (this.catalog.HasAccess (StringTable.ains (1115470297), PermissionChecker.AccessLevel.afvr, true))
                this.numberEdit.Properties.ReadOnly = true;
            else
                this.numberEdit.Properties.ReadOnly = readOnly;
            if (this.catalog.HasAccess (StringTable.ains (1115470297), PermissionChecker.AccessLevel.afvs, true))
                this.dateEdit.Properties.ReadOnly = true;
            else
                this.dateEdit.Properties.ReadOnly = readOnly;
        }
        else if (this.documentType.Equals (DocumentTypes.EntryEditor4Second) || this.documentType.Equals (DocumentTypes.EntryEditor4SecondAlt))
        {
            if (this.catalog.HasAccess (StringTable.ains (1115470293), PermissionChecker.AccessLevel.afvr, true))
                this.numberEdit.Properties.ReadOnly = true;
            else
                this.numberEdit.Properties.ReadOnly = readOnly;
            if (this.catalog.HasAccess (StringTable.ains (1115470293), PermissionChecker.AccessLevel.afvs, true))
                this.dateEdit.Properties.ReadOnly = true;
            else
                this.dateEdit.Properties.ReadOnly = readOnly;
        }
        // descriptionEdit and amountEdit are read-only whatever readOnly says, so amountEdit only
        // changes through code such as RecalculateTotals.
        this.descriptionEdit.Properties.ReadOnly = true;
        this.lookupEdit.Properties.ReadOnly = readOnly;
        this.locationComboBox.Properties.ReadOnly = readOnly;
        this.advanceEdit.Properties.ReadOnly = readOnly;
        this.accountComboBox.Properties.ReadOnly = readOnly;
        this.countEdit.Properties.ReadOnly = readOnly;
        this.quantityEdit.Properties.ReadOnly = readOnly;
        this.valueEdit.Properties.ReadOnly = readOnly;
        this.amountEdit.Properties.ReadOnly = true;
        this.totalEdit.Properties.ReadOnly = readOnly;
        this.rateEdit.Properties.ReadOnly = readOnly;
        this.averageEdit.Properties.ReadOnly = readOnly;
        this.notesEdit.Properties.ReadOnly = readOnly;
        this.paidEdit.Properties.ReadOnly = readOnly;
        this.adjustmentEdit.Properties.ReadOnly = readOnly;
        this.dueDateEdit.Properties.ReadOnly = readOnly;
        this.daysSpinEdit.Properties.ReadOnly = readOnly;
        this.extraEdit.Properties.ReadOnly = readOnly;
        this.typeComboBox.Properties.ReadOnly = readOnly;
        // The grid and these buttons are enabled exactly when readOnly is false.
        this.gridControl.Enabled = !readOnly;
        this.refreshButton.Enabled = !readOnly;
        this.cancelButton.Enabled = !readOnly;
        this.agentButton.Enabled = !readOnly;
        this.clearButton.Enabled = !readOnly;
        // These columns and the three editors are locked unconditionally, which overrides the
        // readOnly-based settings for quantityEdit and valueEdit made above. The permission check
        // that follows is the only path in this method that reopens them.
        this.colBaseCost.OptionsColumn.ReadOnly = true;
        this.colBaseCost.OptionsColumn.ReadOnly = true;
        this.colSurcharge.OptionsColumn.ReadOnly = true;
        this.akiv.OptionsColumn.ReadOnly = true;
        this.batchColumn.OptionsColumn.ReadOnly = true;
        this.akix.OptionsColumn.ReadOnly = true;
        this.quantityEdit.Properties.ReadOnly = true;
        this.valueEdit.Properties.ReadOnly = true;
        this.adjustEdit.Properties.ReadOnly = true;
        this.quantityEdit.Enabled = false;
        this.valueEdit.Enabled = false;
        this.adjustEdit.Enabled = false;
        // permissionMarkers collects a marker for each permission granted below, starting from a base value.
        this.permissionMarkers = StringTable.ains (1114669486);
        // When this permission holds, the locked columns and editors are reopened and enabled even
        // if readOnly is true, and a marker is appended to permissionMarkers.
        if (this.catalog.HasAccess (StringTable.ains (1115470279), PermissionChecker.AccessLevel.afvn, false))
        {
            this.colSurcharge.OptionsColumn.ReadOnly = false;
            this.akiv.OptionsColumn.ReadOnly = false;
            this.batchColumn.OptionsColumn.ReadOnly = false;
            this.akix.OptionsColumn.ReadOnly = false;
            this.quantityEdit.Properties.ReadOnly = false;
            this.valueEdit.Properties.ReadOnly = false;
            this.adjustEdit.Properties.ReadOnly = false;
            this.quantityEdit.Enabled = true;
            this.valueEdit.Enabled = true;
            this.adjustEdit.Enabled = true;
            this.permissionMarkers = this.permissionMarkers + StringTable.ains (1114680445);
        }
        // A separate permission reopens colBaseCost alone and appends its own marker, so
        // permissionMarkers can end with zero, one or two markers in a fixed order.
        if (this.catalog.HasAccess (StringTable.ains (1115470315), PermissionChecker.AccessLevel.afvn, false))
        {
            this.colBaseCost.OptionsColumn.ReadOnly = false;
            this.permissionMarkers = this.permissionMarkers + StringTable.ains (1114674242);
        }
        // When this permission holds, the eight row buttons are disabled whatever readOnly is.
        // Otherwise they follow readOnly.
        if (this.catalog.HasAccess (StringTable.ains (1115366410), PermissionChecker.AccessLevel.afvn, false))
        {
            this.editRowButton.Enabled = false;
            this.exportButton.Enabled = false;
            this.addRowButton.Enabled = false;
            this.helpButton.Enabled = false;
            this.linkButton.Enabled = false;
            this.deleteRowButton.Enabled = false;
            this.categorySixButton.Enabled = false;
            this.addItemButton.Enabled = false;
        }
        else
        {
            this.editRowButton.Enabled = !readOnly;
            this.exportButton.Enabled = !readOnly;
            this.addRowButton.Enabled = !readOnly;
            this.helpButton.Enabled = !readOnly;
            this.linkButton.Enabled = !readOnly;
            this.deleteRowButton.Enabled = !readOnly;
            this.categorySixButton.Enabled = !readOnly;
            this.addItemButton.Enabled = !readOnly;
        }
        // This runs after the permission branch, so for these two license levels it wins: every
        // row button except helpButton is disabled and hidden. Note that the hasCostAccess branch
        // below sets Visible back to true for these buttons when cost access is granted; only
        // their Enabled state stays false.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.akru || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.akrv)
        {
            this.editRowButton.Enabled = false;
            this.exportButton.Enabled = false;
            this.addRowButton.Enabled = false;
            this.helpButton.Enabled = true;
            this.linkButton.Enabled = false;
            this.deleteRowButton.Enabled = false;
            this.categorySixButton.Enabled = false;
            this.addItemButton.Enabled = false;
            this.editRowButton.Visible = false;
            this.exportButton.Visible = false;
            this.addRowButton.Visible = false;
            this.helpButton.Visible = true;
            this.linkButton.Visible = false;
            this.deleteRowButton.Visible = false;
            this.categorySixButton.Visible = false;
            this.addItemButton.Visible = false;
            this.adjustmentEdit.Enabled = false;
        }
        // autoFill is kept in a field and passed to AppDataService.SetEditableByCount at the end
        // of RecalculateTotals.
        this.autoFill = this.catalog.HasAccess (StringTable.ains (1114796717), PermissionChecker.AccessLevel.afvn, false);
        this.calculateButton.Enabled = !readOnly;
        this.hasCostAccess = this.catalog.HasAccess (StringTable.ains (1115470239), PermissionChecker.AccessLevel.afvn, false);
        // Without cost access the whole group is hidden, and the remaining controls are shifted
        // left with a 3-pixel gap. For example, if cancelButton.Right is 200, copyButton.Left
        // becomes 203 and agentButton follows it.
        if (!this.hasCostAccess)
        {
            this.colBaseCost.Visible = false;
            this.akfr.Visible = false;
            this.colSurcharge.Visible = false;
            this.akhe.Visible = false;
            this.addressLabel.Visible = false;
            this.rateEdit.Visible = false;
            this.discountLabel.Visible = false;
            this.discountTotalEdit.Visible = false;
            this.categorySixButton.Visible = false;
            this.filterLabel.Visible = false;
            this.adjustmentEdit.Visible = false;
            this.linkButton.Visible = false;
            this.changeLabel.Visible = false;
            this.paidEdit.Visible = false;
            this.helpButton.Visible = false;
            this.paidLabel.Visible = false;
            this.changeEdit.Visible = false;
            this.exportButton.Visible = false;
            this.discountLabel.Visible = false;
            this.discountTotalEdit.Visible = false;
            this.categorySixButton.Visible = false;
            this.countEdit.Visible = false;
            this.requesterLabel.Visible = false;
            this.adjustLabel.Visible = false;
            this.adjustEdit.Visible = false;
            this.internalLabel.Visible = false;
            this.quantityEdit.Visible = false;
            this.valueEdit.Visible = false;
            this.addItemButton.Visible = false;
            this.codeLabel.Visible = false;
            this.amountEdit.Visible = false;
            this.totalEdit.Visible = false;
            this.deleteRowButton.Visible = false;
            this.grossLabel.Visible = false;
            this.calculateButton.Visible = false;
            this.averageEdit.Visible = false;
            this.editRowButton.Visible = false;
            this.noteLabel.Visible = false;
            this.typeComboBox.Visible = false;
            // countEdit is hidden just above, but its Right bound is still used as the anchor for
            // balanceLabel.
            this.balanceLabel.Left = this.countEdit.Right + 3;
            this.sumEdit.Left = this.balanceLabel.Right + 3;
            this.clearButton.Visible = false;
            this.copyButton.Left = this.cancelButton.Right + 3;
            this.agentButton.Left = this.copyButton.Right + 3;
        }
        else
        {
            // The else branch only sets Visible to true. It does not move balanceLabel, sumEdit,
            // copyButton or agentButton back, and it leaves the Enabled states set earlier
            // unchanged.
            this.colBaseCost.Visible = true;
            this.akfr.Visible = true;
            this.colSurcharge.Visible = true;
            this.akhe.Visible = true;
            this.addressLabel.Visible = true;
            this.rateEdit.Visible = true;
            this.discountLabel.Visible = true;
            this.discountTotalEdit.Visible = true;
            this.categorySixButton.Visible = true;
            this.filterLabel.Visible = true;
            this.adjustmentEdit.Visible = true;
            this.linkButton.Visible = true;
            this.changeLabel.Visible = true;
            this.paidEdit.Visible = true;
            this.helpButton.Visible = true;
            this.paidLabel.Visible = true;
            this.changeEdit.Visible = true;
            this.exportButton.Visible = true;
            this.discountLabel.Visible = true;
            this.discountTotalEdit.Visible = true;
            this.categorySixButton.Visible = true;
            this.countEdit.Visible = true;
            this.requesterLabel.Visible = true;
            this.adjustLabel.Visible = true;
            this.adjustEdit.Visible = true;
            this.internalLabel.Visible = true;
            this.quantityEdit.Visible = true;
            this.valueEdit.Visible = true;
            this.addItemButton.Visible = true;
            this.codeLabel.Visible = true;
            this.amountEdit.Visible = true;
            this.totalEdit.Visible = true;
            this.deleteRowButton.Visible = true;
            this.grossLabel.Visible = true;
            this.calculateButton.Visible = true;
            this.averageEdit.Visible = true;
            this.editRowButton.Visible = true;
            this.noteLabel.Visible = true;
            this.typeComboBox.Visible = true;
            this.clearButton.Visible = true;
        }
    }
    /// <summary>
    /// Each of the five grid columns gets AllowFocus from allowFocus, unless its matching
    /// AppSettings flag is set, in which case it is always focusable. For example, with allowFocus
    /// false and only AlwaysFocusEntryColumn3 set, colBaseCost alone can take focus.
    /// </summary>
    private void ApplyFocusStates (bool allowFocus)
    {
        if (AppSettings.AlwaysFocusEntryColumn1)
            this.codeColumn2.OptionsColumn.AllowFocus = true;
        else
            this.codeColumn2.OptionsColumn.AllowFocus = allowFocus;
        if (AppSettings.AlwaysFocusEntryColumn2)
            this.akfo.OptionsColumn.AllowFocus = true;
        else
            this.akfo.OptionsColumn.AllowFocus = allowFocus;
        if (AppSettings.AlwaysFocusEntryColumn3)
            this.colBaseCost.OptionsColumn.AllowFocus = true;
        else
            this.colBaseCost.OptionsColumn.AllowFocus = allowFocus;
        if (AppSettings.AlwaysFocusEntryColumn4)
            this.colSurcharge.OptionsColumn.AllowFocus = true;
        else
            this.colSurcharge.OptionsColumn.AllowFocus = allowFocus;
        if (AppSettings.AlwaysFocusEntryColumn5)
            this.akhe.OptionsColumn.AllowFocus = true;
        else
            this.akhe.OptionsColumn.AllowFocus = allowFocus;
    }
    /// <summary>
    /// Outstanding = rateEdit rounded to money decimals − discountTotalEdit − (paidEdit +
    /// adjustmentEdit). The due-date controls show only when this is strictly positive. For
    /// example, 100 − 30 − (50 + 0) = 20 shows them, while exactly 0 hides them. A null EditValue
    /// converts to 0.
    /// </summary>
    private void UpdateChangeVisibility ()
    {
        decimal paid = default (decimal);
        decimal applied = default (decimal);
        decimal total = Math.Round (Convert.ToDecimal (this.rateEdit.EditValue), AppSettings.MoneyRoundingDecimals);
        paid = Convert.ToDecimal (this.paidEdit.EditValue) + Convert.ToDecimal (this.adjustmentEdit.EditValue);
        applied = Convert.ToDecimal (this.discountTotalEdit.EditValue);
        if (total - applied - paid > 0)
        {
            this.dueDateLabel.Visible = true;
            this.dueDateEdit.Visible = true;
            this.daysSpinEdit.Visible = true;
        }
        else
        {
            this.dueDateLabel.Visible = false;
            this.dueDateEdit.Visible = false;
            this.daysSpinEdit.Visible = false;
        }
    }
    /// <summary>
    /// Only VIEW changes, to EDIT, followed by ApplyModeButtons; any other mode is left alone.
    /// </summary>
    private void RefreshIfPending ()
    {
        if (this.editMode == ValueConverter.EditMode.VIEW)
        {
            this.editMode = ValueConverter.EditMode.EDIT;
            this.ApplyModeButtons ();
        }
    }
    /// <summary>
    /// Every open form whose Name matches the table string is cast to RecordListForm5 and told to
    /// reload its records, so any form carrying that name must be of that type or the cast throws.
    /// </summary>
    private void CloseMatchingForms ()
    {
        foreach (Form form in Application.OpenForms)
        {
            if (form.Name.Equals (StringTable.ains (1115470211)))
                ((RecordListForm5)form).ReloadRecords ();
        }
    }
    private void LoadTextFromSource ()
    {
        // loadedDocumentNo keeps a copy of the loaded text alongside the field.
        this.numberEdit.Text = this.recordCache.ReadValue ();
        this.loadedDocumentNo = this.numberEdit.Text;
        // savedDocNo gets the same text, so right after a load both fields match the editor.
        this.savedDocNo = this.loadedDocumentNo;
    }
    /// <summary>
    /// Resets numberEdit to a table string and syncs loadedDocumentNo and savedDocNo from it, in
    /// the same way as LoadTextFromSource.
    /// </summary>
    private void ClearText ()
    {
        this.numberEdit.Text = StringTable.ains (1114699045);
        this.loadedDocumentNo = this.numberEdit.Text;
        this.savedDocNo = this.loadedDocumentNo;
    }
    /// <summary>
    /// Sums the grid rows, then works through the following chain: line total, subtotal after
    /// valueEdit, a type-dependent addition, grand total with an optional advance, credit applied,
    /// and remaining balance. Each intermediate value is written into its edit control.
    /// </summary>
    private void RecalculateTotals ()
    {
        decimal lineTotal = default (decimal);
        decimal subtotal = default (decimal);
        decimal extra = default (decimal);
        decimal grandTotal = default (decimal);
        decimal linkedSum = default (decimal);
        decimal paid = default (decimal);
        decimal applied = default (decimal);
        decimal covered = default (decimal);
        decimal allSum = default (decimal);
        decimal advance = default (decimal);
        decimal flaggedSum = default (decimal);
        int count;
        // DataSource must be a DataTable or null; any other type makes this cast throw.
        DataTable table = (DataTable) this.gridControl.DataSource;
        lineTotal = 0;
        subtotal = 0;
        linkedSum = 0;
        advance = 0;
        flaggedSum = 0;
        applied = 0;
        covered = 0;
        extra = 0;
        allSum = 0;
        count = 0;
        // taxAmount and netAmount are reset before the null check. With no table they stay zero,
        // and no control is updated.
        this.taxAmount = 0;
        this.netAmount = 0;
        if (table == null)
            return;
        foreach (DataRow item in table.Rows)
        {
            // Each row adds to the line total, the tax total and the net total.
            lineTotal = lineTotal + ValueConverter.ToDecimal (item[StringTable.ains (1114637804)]);
            this.taxAmount = this.taxAmount + ValueConverter.ToDecimal (item[StringTable.ains (1114698715)]);
            this.netAmount = this.netAmount + ValueConverter.ToDecimal (item[StringTable.ains (1115372148)]);
            // Rows whose text column equals the marker are summed separately into flaggedSum.
            // Every amount is rounded per row before it is added. For example, with 2 decimals,
            // 1.005 and 2.004 round to 1.00 and 2.00 for a sum of 3.00, where rounding the raw sum
            // 3.009 would give 3.01.
            if (ValueConverter.ToText (item[StringTable.ains (1114682231)]).Equals (StringTable.ains (1114680445)))
                flaggedSum = flaggedSum + Math.Round (ValueConverter.ToDecimal (item[StringTable.ains (1114833634)]), AppSettings.MoneyRoundingDecimals);
            allSum = allSum + Math.Round (ValueConverter.ToDecimal (item[StringTable.ains (1114833634)]), AppSettings.MoneyRoundingDecimals);
            decimal quantity = ValueConverter.ToDecimal (item[StringTable.ains (1115372148)]);
            // quantity is read from the same column summed into netAmount. Only rows with a
            // non-blank text in the other column and a quantity above zero add their line total to
            // linkedSum.
            if (!ValueConverter.ToText (item[StringTable.ains (1115372050)]).Trim ().Equals (string.Empty) && quantity > 0)
                linkedSum = linkedSum + ValueConverter.ToDecimal (item[StringTable.ains (1114637804)]);
            count++;
        }
        // covered starts as linkedSum and can grow by the advance further down.
        covered = linkedSum;
        // The line total uses TotalRoundingDecimals, while the other amounts use
        // MoneyRoundingDecimals.
        lineTotal = Math.Round (lineTotal, AppSettings.TotalRoundingDecimals);
        Convert.ToDecimal (this.quantityEdit.EditValue);
        // countEdit shows the rounded line total and sumEdit shows the summed taxAmount.
        this.countEdit.EditValue = lineTotal;
        this.sumEdit.EditValue = this.taxAmount;
        // The subtotal is the rounded line total less the discount in valueEdit, rounded to the payment
        // decimals.
        subtotal = lineTotal - Math.Round (Convert.ToDecimal (this.valueEdit.EditValue), AppSettings.MoneyRoundingDecimals);
        // Three cases depend on typeComboBox. The first zeroes amountEdit, puts the rounded allSum
        // in totalEdit and stores the rounded flaggedSum in nonCashTotal, and it does not add to
        // the subtotal.
        if (this.typeComboBox.Text.Equals (StringTable.ains (1115022791)))
        {
            this.amountEdit.EditValue = 0m;
            this.totalEdit.EditValue = Math.Round (allSum, AppSettings.MoneyRoundingDecimals);
            this.nonCashTotal = Math.Round (flaggedSum, AppSettings.MoneyRoundingDecimals);
        }
        else if (this.typeComboBox.Text.Equals (StringTable.ains (1114841010)))
        {
            // For this base, the percentage applies to the subtotal after it is scaled by a fixed
            // decimal constant and rounded. Otherwise it applies to the subtotal itself. For
            // example, amountEdit 10 and subtotal 200 give an extra of 20.
            if (this.enteredAmountBase == StringTable.ains (1114922723))
            {
                decimal baseAmount = Math.Round (new decimal (1319807659, -1191755218, 496925995, false, (byte) 28) * subtotal, AppSettings.MoneyRoundingDecimals);
                extra = Math.Round (Convert.ToDecimal (this.amountEdit.EditValue) / 100 * baseAmount, AppSettings.MoneyRoundingDecimals);
            }
            else
                extra = Math.Round (Convert.ToDecimal (this.amountEdit.EditValue) / 100 * subtotal, AppSettings.MoneyRoundingDecimals);
            // extra is shown in totalEdit and added to the subtotal (200 becomes 220). It is also
            // kept for the due amount below.
            this.totalEdit.EditValue = extra;
            subtotal = subtotal + Convert.ToDecimal (this.totalEdit.EditValue);
        }
        else
        {
            // In any other type both editors are zeroed, so the added 0 leaves the subtotal
            // unchanged.
            this.amountEdit.EditValue = 0m;
            this.totalEdit.EditValue = 0m;
            subtotal = subtotal + Convert.ToDecimal (this.totalEdit.EditValue);
        }
        advance = Convert.ToDecimal (this.averageEdit.EditValue);
        // Only for this payment kind is the advance added to the grand total. covered grows by the
        // advance only if availableLimit + advance reaches the grand total. For example, subtotal
        // 220 and advance 30 give 250, and a limit of 220 gives 250 ≥ 250, so covered rises by 30.
        if (this.paymentKind.Equals (StringTable.ains (1114679524)))
        {
            grandTotal = subtotal + advance;
            if (this.availableLimit + advance >= grandTotal)
                covered = covered + advance;
        }
        else
            grandTotal = subtotal;
        // This rounding uses AwayFromZero, unlike the other Math.Round calls here, which round to
        // even. With 2 decimals, 2.345 becomes 2.35 rather than 2.34.
        grandTotal = Math.Round (grandTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
        this.rateEdit.EditValue = grandTotal;
        // paid and applied use the same formula as UpdateChangeVisibility, so both methods agree
        // on the balance.
        paid = Convert.ToDecimal (this.paidEdit.EditValue) + Convert.ToDecimal (this.adjustmentEdit.EditValue);
        applied = Convert.ToDecimal (this.discountTotalEdit.EditValue);
        decimal discount = Math.Round (Convert.ToDecimal (this.valueEdit.EditValue), AppSettings.MoneyRoundingDecimals);
        // due = covered − rounded valueEdit + extra. For example, covered 250, discount 10 and
        // extra 20 give 260.
        decimal due = covered - discount + extra;
        // When the credit due, less the amount held in dueOffset, is zero or below, the branches below
        // choose between the covered amount, the due amount and the available limit; otherwise
        // credit applied is capped at the available limit.
        if (due - this.dueOffset <= 0)
        {
            // With an empty description or nothing covered, the credit applied is the covered
            // amount itself.
            if (this.descriptionEdit.Text.Equals (string.Empty) || covered == 0)
            {
                this.discountTotalEdit.EditValue = covered;
                applied = covered;
            }
            else if (this.depositAmount.Equals (0))
            {
                // With no deposit, applied is due when the limit exceeds it, and the limit
                // otherwise. For example, limit 300 and due 260 give 260, while limit 200 gives
                // 200.
                if (this.availableLimit - due > 0)
                {
                    this.discountTotalEdit.EditValue = due;
                    applied = due;
                }
                else
                {
                    this.discountTotalEdit.EditValue = this.availableLimit;
                    applied = this.availableLimit;
                }
                // A negative due with a zero limit passes the check above (0 − (−5) > 0) and picks
                // due. This resets the applied credit to the zero limit instead.
                if (due < 0 && this.availableLimit == 0)
                {
                    this.discountTotalEdit.EditValue = this.availableLimit;
                    applied = this.availableLimit;
                }
            }
            else
            {
                // When a deposit is present, the due amount is applied as it is, with no
                // comparison to the limit.
                this.discountTotalEdit.EditValue = due;
                applied = due;
            }
        }
        else if (this.availableLimit - due > 0)
        {
            // A positive remaining due is capped at availableLimit, in the same way as the
            // no-deposit case.
            this.discountTotalEdit.EditValue = due;
            applied = due;
        }
        else
        {
            this.discountTotalEdit.EditValue = this.availableLimit;
            applied = this.availableLimit;
        }
        // changeEdit holds the remaining balance, never below zero. For example, 250 − 200 − 30 =
        // 20, while a payment of 60 gives 0.
        if (grandTotal - applied - paid > 0)
            this.changeEdit.EditValue = grandTotal - applied - paid;
        else
            this.changeEdit.EditValue = 0m;
        // Passes the row count from the loop and autoFill. autoFill reflects the permission only
        // after ApplyFieldStates has run.
        AppDataService.SetEditableByCount (this.accountComboBox, this.autoFill, count);
        // UpdateChangeVisibility reads rateEdit and discountTotalEdit, so it must follow the
        // writes above; RefreshIfPending then moves a viewing form into edit mode.
        this.UpdateChangeVisibility ();
        this.RefreshIfPending ();
    }
    private void OnIdle ()
    {
    }
}
