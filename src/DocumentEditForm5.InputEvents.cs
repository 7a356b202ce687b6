/*
 * Handles user input on a document-editing form. Grid cell edits and clicks recompute a row's
 * amount through amountCalculator.ComputeAmount. Header editors for discount, fees, advance and
 * due dates recompute their linked values and then call RecalculateTotals, RecalculateRows or
 * ResetWorkflowState. Keys reach HandleShortcutKey through OnKeyDown, and the many menu handlers
 * only pass an activity text to ValueConverter.SetActivity. SaveItemLines rewrites the price,
 * charge and net columns of every row in the grid's DataTable, using branchCode, which
 * OnCustomerChanged fills. The handlers share form fields such as customText1 to customText4,
 * pendingNote, lastCustomerKey, canOpenDetail and isLoading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm5 : DevExpress.XtraEditors.XtraForm {

    /// <summary>
    /// Reads the edited row's cells inside a try, so a missing column or a failed conversion leaves
    /// itemCode empty and the handler returns without writing. The branch depends on the grid's
    /// focused column, not on e.Column. When that column matches, it copies unitPrice into another
    /// column and recomputes the amount column from the row's line total, rate and rate note.
    /// </summary>
    void OnItemCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
        string itemCode = string.Empty;
        string fieldName = string.Empty;
        decimal unitPrice;
        unitPrice = default(decimal);
        try {
            System.Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
            System.Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114682231)));
            itemCode = System.Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            System.Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
            unitPrice = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
            fieldName = itemGridView.FocusedColumn.FieldName;
        } catch (System.Exception) {
        }
        // An empty item code marks a blank or unreadable row, and nothing is written back to it.
        if (itemCode.Equals(string.Empty)) {
            return;
        }
        if (fieldName.Equals(StringTable.Get(1114663655))) {
            e.Value.ToString();
            itemGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), unitPrice);
            decimal lineTotal = System.Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
            decimal rate = System.Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            string rateNote = System.Convert.ToString(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
            // The amount comes only from these three cells of the same row. Its result goes into
            // its own column and does not replace the line total.
            decimal amount = amountCalculator.ComputeAmount(lineTotal, rate, rateNote);
            itemGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), amount);
        }
    }

    /// <summary>
    /// Walks every row of historyTable and adds one column's decimal wherever the key column's text
    /// equals code exactly, with no trimming and a case-sensitive match. For example, codes A, B
    /// and A with values 10, 5 and 2.5 give 12.5 for "A". The result is 0 when no row matches or
    /// the table is empty.
    /// </summary>
    decimal SumAmountByCode(string code) {
        decimal total;
        total = default(decimal);
        foreach (DataRow row in historyTable.Rows) {
            if (ValueConverter.ToText(row[StringTable.Get(1115390203)]).Equals(code)) {
                total += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
            }
        }
        return total;
    }

    /// <summary>
    /// Sets allowEdit to true only when the focused column is one of the five listed fields and is
    /// not one of the two excluded ones. It never sets allowEdit to false, so the flag keeps any
    /// earlier value for other columns.
    /// </summary>
    void OnItemValidating(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
        string fieldName = string.Empty;
        int rowHandle = -1;
        try {
            fieldName = itemGridView.FocusedColumn.FieldName;
            rowHandle = itemGridView.GetSelectedRows()[0];
            itemGridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            itemGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            itemGridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
        } catch (System.Exception) {
        }
        if (!fieldName.Equals(StringTable.Get(1114663675)) && !fieldName.Equals(StringTable.Get(1114698715))) {
            if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)) || fieldName.Equals(StringTable.Get(1114760946)) || fieldName.Equals(StringTable.Get(1114760883)) || fieldName.Equals(StringTable.Get(1114761076))) {
                allowEdit = true;
            }
        }
    }

    /// <summary>
    /// Uses canOpenDetail as a one-shot toggle. A call for a row handle that is not negative clears
    /// the flag. The next call with a negative handle sets the flag and, if the item-code column
    /// has focus, calls SetColumnFocus(false). Later negative-handle calls do nothing until a
    /// non-negative handle clears the flag again.
    /// </summary>
    void OnInitNewRow(object sender, InitNewRowEventArgs e) {
        string fieldName = string.Empty;
        fieldName = itemGridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0) {
            if (!canOpenDetail) {
                if (fieldName.Equals(StringTable.Get(1114663675))) {
                    SetColumnFocus(false);
                }
                canOpenDetail = true;
                return;
            }
        }
        else {
            canOpenDetail = false;
        }
    }
    /// <summary>
    /// Math.Abs turns an entry such as -3 into 3. Convert.ToDecimal maps a null EditValue to 0
    /// before totals are recomputed.
    /// </summary>
    private void OnQuantityChanged(object sender, EventArgs e) {
        // Check for neg value
        costEdit.EditValue = Math.Abs(System.Convert.ToDecimal(costEdit.EditValue));
        RecalculateTotals();
    }
    private void OnDiscountPercentChanged(object sender, EventArgs e) {
        // Check for neg value
        amountEdit.EditValue = Math.Abs(System.Convert.ToDecimal(amountEdit.EditValue));
        decimal discount = System.Convert.ToDecimal(amountEdit.EditValue) / 100 * System.Convert.ToDecimal(grossAmount.EditValue);
        discountAmount.EditValue = Math.Round(discount, AppSettings.DecimalPlaces);
        RecalculateTotals();
    }
    private void OnServiceFeeChanged(object sender, EventArgs e) {
        // Check for neg value
        discountEdit.EditValue = Math.Abs(System.Convert.ToDecimal(discountEdit.EditValue));
        RecalculateTotals();
    }
    /// <summary>
    /// Converts the discount amount back to a percentage of gross: 25 of 250 gives 10, and the
    /// percentage is not rounded. If either value is 0, both the percentage and the amount are
    /// reset to 0, so a discount typed before any gross amount exists is cleared.
    /// </summary>
    private void OnDiscountAmountChanged(object sender, EventArgs e) {
        // Check for neg value
        discountAmount.EditValue = Math.Abs(System.Convert.ToDecimal(discountAmount.EditValue));
        decimal discount = System.Convert.ToDecimal(discountAmount.EditValue);
        decimal gross = System.Convert.ToDecimal(grossAmount.EditValue);
        if (discount > 0 && gross > 0) {
            decimal percent = (discount / gross) * 100;
            amountEdit.EditValue = percent;
        }
        else {
            amountEdit.EditValue = 0m;
            discountAmount.EditValue = 0m;
        }
        RecalculateTotals();
    }
    private void OnClockTick(object sender, EventArgs e) {
        // Refreshes the clock label with the current local time in the format string taken from
        // StringTable.
        currentTime.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    /// <summary>
    /// Blocks closing when ValidateRows reports 1. In edit or new mode it asks whether to save.
    /// Yes posts payments and keeps the form open. Cancel keeps it open. No in new mode still calls
    /// DeleteDocument(false) before closing.
    /// </summary>
    void OnFormClosing(object sender, FormClosingEventArgs e) {
        // A result of 1 from ValidateRows stops the close before the save prompt is ever shown.
        if (ValidateRows() == 1) {
            e.Cancel = true;
            return;
        }
        if (dateMode == ValueConverter.EditMode.mode_edit || dateMode == ValueConverter.EditMode.mode_baru) {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.Get(1114701815), documentNumberEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes) {
                // Closing stays cancelled whatever TryPostPayments does, so the user has to close
                // the form a second time after saving.
                TryPostPayments();
                e.Cancel = true;
                return;
            }
            else if (answer == System.Windows.Forms.DialogResult.Cancel) {
                e.Cancel = true;
                return;
            }
            else if (answer == System.Windows.Forms.DialogResult.No) {
                if (dateMode == ValueConverter.EditMode.mode_baru) {
                    DeleteDocument(false);
                }
            }
        }
        // Reached only when the close goes ahead, either after No or in modes other than edit and
        // new.
        ValueConverter.SetActivity(UiHelper.LocalizedText16);
    }

    /// <summary>
    /// A ShowLookup result of 1 counts as a confirmed pick. The customer list is filtered again
    /// before the picked code is assigned, and the status combo takes the first display name found
    /// for that code. Any other result clears the customer.
    /// </summary>
    private void OnCustomerLookupOpen(object sender, EventArgs e) {
        LookupDialog lookup = new LookupDialog();
        if (lookup.ShowLookup() == 1) {
            comboBinder.SetupLookUpFiltered(customerLookup, StringTable.Get(1114699693));
            customerLookup.EditValue = lookup.GetSelectedCode();
            statusCombo.EditValue = comboBinder.GetFirstDisplayName(lookup.GetSelectedCode());
            ResetWorkflowState();
            return;
        }
        customerLookup.EditValue = string.Empty;
    }

    private void OnTabEnter(object sender, EventArgs e) {
    }

    /// <summary>
    /// Due date = document date + days, so 1 March + 30 gives 31 March. The cast drops any fraction
    /// of the spin value. Any exception is swallowed, which leaves the due date unchanged and skips
    /// ResetWorkflowState.
    /// </summary>
    private void OnDueDateFromDays(object sender, EventArgs e) {
        try {
            dueDateEdit.EditValue = documentDateEdit.DateTime.AddDays((int)daysSpin.Value);
            ResetWorkflowState();
        }
        catch (System.Exception) {
        }
    }

    private void OnDueDaysFromDates(object sender, EventArgs e) {
        try {
            // Uses only the Date parts, so times of day do not add or remove a day. A due date
            // earlier than the document date gives a negative count.
            TimeSpan span = dueDateEdit.DateTime.Date - documentDateEdit.DateTime.Date;
            daysSpin.Value = span.Days;
            ResetWorkflowState();
        }
        catch (System.Exception) {
        }
    }

    /// <summary>
    /// Balance = total − deduction − (advance + extraCharge + otherCharge), with a floor of 0. Only
    /// the total is rounded. For example, 1000 − 100 − (300 + 50 + 0) gives 550. The overpayment
    /// check compares the advance with total − deduction alone, so the two extra charges do not
    /// count toward it.
    /// </summary>
    private void RecalculateBalance(object sender, EventArgs e) {
        decimal total;
        total = default(decimal);
        decimal advance;
        advance = default(decimal);
        decimal deduction;
        deduction = default(decimal);
        total = System.Convert.ToDecimal(marginEdit.EditValue);
        total = Math.Round(total, AppSettings.DecimalPlaces);
        advance = System.Convert.ToDecimal(advancePaid.EditValue);
        deduction = System.Convert.ToDecimal(contactEdit.EditValue);
        if ((total - deduction - (advance + extraCharge + otherCharge)) > 0) {                
            balanceDue2.EditValue = total - deduction - (advance + extraCharge + otherCharge);
        }
        else {
            balanceDue2.EditValue = 0m;
        }
        // For example, an advance of 1000 against 900 shows the extra editor with 100. When there
        // is no overpayment, the editor is hidden and set to 0.
        if (advance > (total - deduction)) {
            exportLabel.Visible = true;
            exportPathEdit.Visible = true;
            exportPathEdit.EditValue = (advance - (total - deduction));
        }
        else {
            exportLabel.Visible = false;
            exportPathEdit.Visible = false;
            exportPathEdit.EditValue = 0m;
        }
        RefreshOverpaidWarning();
        ResetWorkflowState();
    }

    void OnAmountEdited(object sender, EventArgs e) {
        ResetWorkflowState();
    }
    void OnSummaryClick(object sender, EventArgs e) {
    }
    /// <summary>
    /// Opens a modal ReportDialog for the trimmed document number and default unit.
    /// HandleShortcutKey also reaches this through Ctrl+P.
    /// </summary>
    void OnOpenItemPicker(object sender, EventArgs e) {
        ReportDialog report = new ReportDialog(documentNumber.Trim(), defaultUnit);
        report.SetFileName(StringTable.Get(1115368714));
        report.ShowDialog();
    }
    void OnFieldChanged(object sender, EventArgs e) {
        ResetWorkflowState();
    }

    /// <summary>
    /// Does nothing when AppSettings.RateLookupEnabled is off. GetInvoiceInfo fills quantity,
    /// customText4 and customText3 by ref. The two remaining outputs both go to the single local
    /// named unused and are ignored. Then the quantity is pushed into quantityEdit and the rows are
    /// recalculated.
    /// </summary>
    void ExpandRateSelection(object sender, EventArgs e) {
        if (!AppSettings.RateLookupEnabled) {
            return;
        }
        decimal quantity;
        quantity = default(decimal);
        string unused = string.Empty;
        comboBinder.GetInvoiceInfo(statusCombo.Text, ref quantity, ref unused, ref customText4, ref customText3, ref unused);
        quantityEdit.EditValue = quantity;
        RecalculateRows();
    }

    void OnRateChanged(object sender, EventArgs e) {
        ResetWorkflowState();
    }
    void OnNotesChanged(object sender, EventArgs e) {
        ResetWorkflowState();
    }
    void OnCustomerChanged(object sender, EventArgs e) {
        string notes = string.Empty;
        string status;
        int days;
        string code = string.Empty;
        status = string.Empty;
        string valueOne = string.Empty;
        string valueTwo = string.Empty;
        days = 0;
        decimal limit;
        limit = default(decimal);
        // Besides its locals, this call writes the form fields lastCaption, amountReceived,
        // batchNumber, branchCode and pendingNote. SaveItemLines later passes branchCode to
        // ApplyRateRules, so choosing another customer changes the rate rules used there.
        comboBinder.ReadRecordDetails(customerLookup.EditValue.ToString(), out code, out notes, out status, out valueOne, out valueTwo, out days, out limit, out lastCaption, out amountReceived, out batchNumber, out branchCode, out pendingNote);
        statusCombo.EditValue = status;
        memoEdit.Text = notes;
        daysSpin.Value = days;
        // lastCustomerKey is updated only in one pricing mode, and only when the trimmed customer
        // code differs from the stored key.
        if (AppSettings.PricingMode.Equals(StringTable.Get(1114674242)) && (!customerLookup.EditValue.ToString().Trim().Equals(lastCustomerKey.Trim()))) {
            lastCustomerKey = customerLookup.EditValue.ToString().Trim();
        }
        ResetWorkflowState();
    }
    void OnUnitPriceLeave(object sender, EventArgs e) {
        // A quantity of 0 or below, including an empty editor read as 0, becomes 1 before the rows
        // are recalculated.
        if (System.Convert.ToDecimal(quantityEdit.EditValue) <= 0) {
            quantityEdit.EditValue = 1m;
        }
        RecalculateRows();
        ResetWorkflowState();
    }
    void OnGrossChanged(object sender, EventArgs e) {
        ResetWorkflowState();
    }
    void OnAdvanceChanged(object sender, EventArgs e) {
        ResetWorkflowState();
    }
    void OnWithheldChanged(object sender, EventArgs e) {
        ResetWorkflowState();
    }
    void OnShortageChanged(object sender, EventArgs e) {
        ResetWorkflowState();
    }

    /// <summary>
    /// The Return key first injects a key sequence through SendKeys. handled starts as true and
    /// HandleShortcutKey sets it to false only for F11. So e.Handled is written, as false, only for
    /// F11, and every other key leaves e.Handled as it was.
    /// </summary>
    void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.Return) {
            System.Windows.Forms.SendKeys.Send(StringTable.Get(1114684991));
        }
        bool handled = true;
        HandleShortcutKey(e.KeyCode, e.Control, ref handled);
        if (!handled) {
            e.Handled = handled;
        }
    }

    /// <summary>
    /// Each case acts only while the button tested in that case is Enabled. F11 focuses the barcode
    /// input and can reload, F12 can delete the document, Ctrl+P opens the item picker and Ctrl+End
    /// closes the form. PageDown and PageUp move focus, and F7 can save. Other keys only set
    /// handled to true.
    /// </summary>
    void HandleShortcutKey(System.Windows.Forms.Keys key, bool control, ref bool handled) {
        handled = true;
        switch (key) {
            case Keys.F11:
                handled = false;
                barcodeInput.Focus();
                if (deleteButton.Enabled) {
                    ReloadData(null, null);
                }
                break;
            case Keys.F12:
                if (confirmButton.Enabled) {
                    OnDeleteDocumentClick(null, null);
                }
                break;
            case Keys.P:
                if (control) {
                    if (newButton.Enabled) {
                        OnOpenItemPicker(null, null);
                    }
                }
                break;
            case Keys.End:
                if (control) {
                    CloseButtonClick(null, null);
                }
                break;
            case Keys.PageDown:
                if (!itemGrid.Focused) {
                    itemGrid.Focus();
                }
                break;
            case Keys.PageUp:
                documentNumberEdit.Focus();
                break;
            case Keys.F7:
                if (hiddenButton.Enabled) {
                    OnSaveClick(null, null);
                }
                break;
            default:
                handled = true;
                break;
        }
    }

    /// <summary>
    /// Delete removes the selected grid row and stops there. Every other key falls through to
    /// OnKeyDown, so the shortcuts still work while this control has focus.
    /// </summary>
    void OnDeleteKeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Delete) {
            DeleteSelectedRow(null, null);
            return;
        }
        OnKeyDown(sender, e);
    }

    /// <summary>
    /// This handler and the ones below that only call ValueConverter.SetActivity pass a localized
    /// activity text, or an empty string. They change nothing else on the form.
    /// </summary>
    void OpenReportOne(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText20);
    }

    void OpenReportTwo(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText21);
    }

    void OpenReportThree(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText22);
    }
    void OpenReportFour(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText49);
    }
    void OpenReportFive(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText24);
    }
    void OpenReportSix(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText25);
    }
    /// <summary>
    /// With KeyPreview off, the form no longer receives key events before the focused control.
    /// OnPreviewOn and OnFormActivated turn it back on.
    /// </summary>
    void OnPreviewOff(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText26);
        this.KeyPreview = false;
    }
    void OnPreviewOn(object sender, EventArgs e) {
        this.KeyPreview = true;
    }
    void OpenSeven(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText27);
    }
    void OpenEight(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText28);
    }
    void OpenNine(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText29);
    }
    void OnExitToMenu(object sender, EventArgs e) {
        this.KeyPreview = false;
        ValueConverter.SetActivity(UiHelper.LocalizedText34);
    }
    void OpenTen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText40);
    }
    void OpenEleven(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText41);
    }
    void OpenTwelve(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText42);
    }
    /// <summary>
    /// Records the activity first, then opens the same pending-note and fee dialog as
    /// OnPendingNoteEdit.
    /// </summary>
    void OnSaveAndRefresh(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText43);
        OnPendingNoteEdit(sender, e);
    }
    void OpenThirteen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText45);
    }
    void OpenFourteen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText48);
    }
    void OpenFifteen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText44);
    }
    void OpenSixteen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText50);
    }
    void OpenSeventeen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText50);
    }
    void OpenEighteen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText50);
    }
    void OpenNineteen(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText50);
    }
    void OpenTwenty(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText50);
    }
    void OnClearMenu(object sender, EventArgs e) {
        ValueConverter.SetActivity(string.Empty);
    }
    void OnClearMenuTwo(object sender, EventArgs e) {
        ValueConverter.SetActivity(string.Empty);
    }
    void OnClearMenuThree(object sender, EventArgs e) {
        ValueConverter.SetActivity(string.Empty);
    }
    void OnClearMenuFour(object sender, EventArgs e) {
        ValueConverter.SetActivity(string.Empty);
    }
    void OnClearMenuFive(object sender, EventArgs e) {
        ValueConverter.SetActivity(string.Empty);
    }
    void OpenTwentyOne(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText40);
    }
    void OpenTwentyTwo(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText45);
    }
    void OpenTwentyThree(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText46);
    }
    void OpenTwentyFour(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText47);
    }
    void OpenTwentyFive(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText48);
    }
    void OpenTwentySix(object sender, EventArgs e) {
        ValueConverter.SetActivity(UiHelper.LocalizedText48);
    }
    void OnBlankAction(object sender, EventArgs e) {
    }
    /// <summary>
    /// Opens a LookupForm seeded with the current value. customText1 changes and the workflow state
    /// resets only when the result is 1, so cancelling keeps the old value. The next three methods
    /// work the same way for customText2 to customText4.
    /// </summary>
    void EditCustomText1(object sender, EventArgs e) {
        LookupForm form = new LookupForm(StringTable.Get(1115387992), customText1);
        if (form.ShowAndGetResult() == 1) {
            customText1 = form.GetSelectedValue();
            ResetWorkflowState();
        }
    }
    void EditCustomText2(object sender, EventArgs e) {
        LookupForm form = new LookupForm(StringTable.Get(1115388019), customText2);
        if (form.ShowAndGetResult() == 1) {
            customText2 = form.GetSelectedValue();
            ResetWorkflowState();
        }
    }
    void EditCustomText3(object sender, EventArgs e) {
        LookupForm form = new LookupForm(StringTable.Get(1115463993), customText3);
        if (form.ShowAndGetResult() == 1) {
            customText3 = form.GetSelectedValue();
            ResetWorkflowState();
        }
    }
    void EditCustomText4(object sender, EventArgs e) {
        LookupForm form = new LookupForm(StringTable.Get(1115464148), customText4);
        if (form.ShowAndGetResult() == 1) {
            customText4 = form.GetSelectedValue();
            ResetWorkflowState();
        }
    }
    /// <summary>
    /// Any change to a grid row's data object triggers a full recalculation of the totals.
    /// </summary>
    void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e) {
        RecalculateTotals();
    }
    void OnInvalidRow(object sender, InvalidRowExceptionEventArgs e) {
        // NoAction stops the grid from showing its own error prompt for a row that fails
        // validation.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }
    void OnNextKeyDown(object sender, KeyEventArgs e) {
        // PageDown jumps from this control to the due date editor.
        if (e.KeyCode == Keys.PageDown) {
            dueDateEdit.Focus();
        }
    }
    /// <summary>
    /// Turns key preview back on at every activation. isLoading makes the first activation after
    /// loading recompute the totals once and then clear the flag.
    /// </summary>
    void OnFormActivated(object sender, EventArgs e) {
        this.KeyPreview = true;
        if (isLoading) {
            RecalculateTotals();
            isLoading = false;
        }
    }

    void OnRefreshRequested(object sender, EventArgs e) {
        // Reuses the discount-percentage handler, which ignores its sender and arguments, to redo
        // the discount amount and the totals.
        OnDiscountPercentChanged(null, null);
    }
    /// <summary>
    /// Seeds a ChoiceDialog with filterText and contactName. Both are replaced, and the totals and
    /// workflow state refreshed, only when the dialog returns 1.
    /// </summary>
    void EditReportFilter(object sender, EventArgs e) {
        ChoiceDialog dialog = new ChoiceDialog(false);
        dialog.SetSelectedValue(filterText);
        dialog.SetNote(contactName);
        if (dialog.ShowAndGetResult() == 1) {
            filterText = dialog.GetSelectedValue();
            contactName = dialog.GetNote();
            RecalculateTotals();
            ResetWorkflowState();
        }
    }
    /// <summary>
    /// Nothing opens when no row is selected or the item-code cell is missing. The try leaves
    /// itemCode empty in that case, and the method returns.
    /// </summary>
    void OpenItemDetails(object sender, EventArgs e) {
        int rowHandle = -1;
        string itemCode = string.Empty;
        try {
            rowHandle = itemGridView.GetSelectedRows()[0];
            itemCode = itemGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
        } catch (System.Exception) {
        }
        if (itemCode.Equals(string.Empty)) {
            return;
        }
        DetailForm2 details = new DetailForm2(itemCode);
        details.ShowDialog();
    }
    void OnBlankAction2(object sender, EventArgs e) {
    }

    /// <summary>
    /// Reprices every row of the grid's DataTable. In one pricing mode, answering No to the prompt
    /// aborts before anything changes, and a null DataSource also aborts. The fee type looked up
    /// for the customer with an empty item code picks one of two loops. In both, ApplyRateRules
    /// adjusts four charges and UiHelper.CalculateNetPrice builds the net price, and then the row's
    /// price, charge, net and status columns are written. RecalculateTotals runs once after all
    /// rows.
    /// </summary>
    void SaveItemLines()
    {
        if (AppSettings.PricingMode.Equals(StringTable.Get(1114680445)) && MessageBox.Show(StringTable.Get(1115387907), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
        {
            return;
        }
        string itemCode;
        decimal price;
        string unitCode;
        decimal chargeOne;
        DataTable items = (DataTable)itemGrid.DataSource;
        if (items == null)
        {
            return;
        }
        decimal basePrice;
        basePrice = default(decimal);
        price = default(decimal);
        chargeOne = default(decimal);
        decimal chargeTwo;
        chargeTwo = default(decimal);
        decimal chargeThree;
        chargeThree = default(decimal);
        decimal chargeFour;
        chargeFour = default(decimal);
        decimal netPrice;
        netPrice = default(decimal);
        itemCode = string.Empty;
        string feeType = string.Empty;
        unitCode = string.Empty;
        string detailThree = string.Empty;
        string detailOne = string.Empty;
        string detailFour = string.Empty;
        string detailTwo = string.Empty;
        // itemCode is still empty here, so this lookup gives a customer-level fee type and a first
        // charge that does not depend on any item.
        comboBinder.GetFeeDetails(customerLookup.EditValue.ToString(), itemCode, out feeType, out chargeOne, out chargeTwo, out chargeThree, out chargeFour);
        if (feeType.Equals(StringTable.Get(1114840527)))
        {
            amountEdit.EditValue = 0m;
            amountEdit.EditValue = chargeOne;
            foreach (DataRow row in items.Rows)
            {
                itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                basePrice = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                price = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                // The charges are zeroed for each row, so ApplyRateRules starts from zero and
                // values from the previous row never carry over.
                chargeOne = 0;
                chargeTwo = 0;
                chargeThree = 0;
                chargeFour = 0;
                amountCalculator.GetItemDetails(itemCode, unitCode, out detailOne, out detailTwo, out detailThree, out detailFour);
                comboBinder.ApplyRateRules(itemCode, branchCode, unitCode, GetSelectedDate(), price, ref chargeOne, ref chargeTwo, ref chargeThree, ref chargeFour, string.Empty);
                netPrice = UiHelper.CalculateNetPrice(basePrice, price, chargeOne, chargeTwo, chargeThree, chargeFour);
                // Every row gets one status marker unless it already holds the other marker, which
                // is kept.
                if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }
                row[StringTable.Get(1114663786)] = price;
                row[StringTable.Get(1114760780)] = chargeOne;
                row[StringTable.Get(1114760946)] = chargeTwo;
                row[StringTable.Get(1114760883)] = chargeThree;
                row[StringTable.Get(1114761076)] = chargeFour;
                row[StringTable.Get(1114637804)] = netPrice;
            }
        }
        else
        {
            // In this branch the fee details are fetched again for each item, so the charges that
            // ApplyRateRules starts from are specific to that item.
            amountEdit.EditValue = 0m;
            foreach (DataRow row in items.Rows)
            {
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                basePrice = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                price = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                amountCalculator.GetItemDetails(itemCode, unitCode, out detailOne, out detailTwo, out detailThree, out detailFour);
                comboBinder.GetFeeDetails(customerLookup.EditValue.ToString(), itemCode, out feeType, out chargeOne, out chargeTwo, out chargeThree, out chargeFour);
                comboBinder.ApplyRateRules(itemCode, branchCode, unitCode, GetSelectedDate(), price, ref chargeOne, ref chargeTwo, ref chargeThree, ref chargeFour, string.Empty);
                netPrice = UiHelper.CalculateNetPrice(basePrice, price, chargeOne, chargeTwo, chargeThree, chargeFour);
                if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }
                row[StringTable.Get(1114663786)] = price;
                row[StringTable.Get(1114760780)] = chargeOne;
                row[StringTable.Get(1114760946)] = chargeTwo;
                row[StringTable.Get(1114760883)] = chargeThree;
                row[StringTable.Get(1114761076)] = chargeFour;
                row[StringTable.Get(1114637804)] = netPrice;
            }
        }
        RecalculateTotals();
        
    }

    /// <summary>
    /// Stores the trimmed customer code as lastCustomerKey when the focus leaves the field, but
    /// only in this pricing mode and only when the code has changed.
    /// </summary>
    void OnCustomerTextLeave (object sender, EventArgs e)
    {
        if (AppSettings.PricingMode.Equals(StringTable.Get(1114680445)) && (!customerLookup.EditValue.ToString().Trim().Equals(lastCustomerKey.Trim())))
        {
            lastCustomerKey = customerLookup.EditValue.ToString().Trim();
        }
    }

    /// <summary>
    /// Uses the first name comboBinder returns for key. When that name is the empty string, it
    /// falls back to billingName.
    /// </summary>
    void ResolveCustomText4(string key)
    {
        string name = comboBinder.GetFirstNameFor(key);
        if (name != string.Empty)
        {
            customText4 = name;
            return;
        }
        customText4 = billingName;
    }
    void OnBlankAction3(object sender, EventArgs e) {
    }
    /// <summary>
    /// Copies amounts, notes, contact details, the due date and the customer from document into
    /// editors and fields. costPrice is the sum of the advance, the balance, extraCharge and
    /// otherCharge, read back from the editors, for example 200 + 300 + 50 + 0 = 550. It then saves
    /// through SaveVoucher(true, ...) between BeginWork and SetActivity, discards the message, and
    /// returns SaveVoucher's result.
    /// </summary>
    public int LoadFromDocument(DocumentData document, bool refresh)
    {
        advancePaid.EditValue = document.GetAdvancePaid();
        balanceDue2.EditValue = document.GetBalanceDue();
        extraCharge = document.GetExtraCharge();
        otherCharge = document.GetOtherCharge();
        costPrice = System.Convert.ToDecimal(advancePaid.EditValue) + System.Convert.ToDecimal(balanceDue2.EditValue) + extraCharge + otherCharge;
        noteTwo = document.GetNoteTwo();
        noteFour = document.GetNoteFour();
        noteOne = document.GetNoteOne();
        noteThree = document.GetNoteThree();
        contactPhone = document.GetContactPhone();
        customText4 = document.GetCustomText4();
        contactEmail = document.GetContactEmail();
        customText3 = document.GetCustomText3();
        dueDateEdit.DateTime = document.GetDueDate();
        customerLookup.EditValue = document.GetCustomerCode();
        ResetWorkflowState();
        ValueConverter.BeginWork();
        int result;
        result = SaveVoucher(true, out string message);
        ValueConverter.SetActivity();
        return result;

    }
    void OnRecalcRequest(object sender, EventArgs e) {
        ResetWorkflowState();
    }
    /// <summary>
    /// Setting e.Allow to false stops the grid's built-in context menu from opening.
    /// </summary>
    void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }
    /// <summary>
    /// Only clicks on the rate column do anything. The current rate note, line total and rate seed
    /// an AmountDialog. If it returns 1, the note and rate are written back, the rate also goes
    /// into a second column, the amount is recomputed from the unchanged line total, and the totals
    /// are refreshed.
    /// </summary>
    void OnRowCellClick(object sender, RowCellClickEventArgs e) {
        AmountDialog dialog;
        decimal rate;
        string rateNote, fieldName;
        decimal lineTotal;
        lineTotal = default(decimal);
        rate = default(decimal);
        fieldName = string.Empty;
        rateNote = string.Empty;
        // A click with no column makes e.Column.FieldName throw. The field name then becomes empty
        // and the handler returns.
        try {
            fieldName = e.Column.FieldName;
        } catch (System.Exception) {
            fieldName = string.Empty;
        }
        if (string.IsNullOrEmpty(fieldName)) {
            return;
        }
        if (fieldName == StringTable.Get(1114760759)) {
            // If one of these reads fails, the values read before it are kept and the rest stay at
            // their defaults of 0 or empty, so the dialog still opens.
            try {
                rateNote = itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                lineTotal = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                rate = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                System.Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372079)));
            } catch (System.Exception) {
            }
            dialog = new AmountDialog();
            dialog.Input(rateNote);
            dialog.Input(rate);
            dialog.AllowEdit = true;
            if (dialog.ShowAndGetResult() == 1) {
                rateNote = dialog.Input();
                rate = dialog.GetAmount();
                decimal amount = amountCalculator.ComputeAmount(lineTotal, rate, rateNote);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), rateNote);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), rate);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372079), rate);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), amount);
                RecalculateTotals();
            }
        }
    }

    /// <summary>
    /// Seeds an AmountDialog with pendingNote and the current fee. If the dialog returns 1, it
    /// stores both, and OnServiceFeeChanged then makes the fee non-negative and recomputes the
    /// totals.
    /// </summary>
    void OnPendingNoteEdit(object sender, EventArgs e) {
        decimal fee = System.Convert.ToDecimal(discountEdit.EditValue);
        AmountDialog dialog = new AmountDialog();
        dialog.Input(pendingNote);
        dialog.Input(fee);
        dialog.AllowEdit = true;
        if (dialog.ShowAndGetResult() == 1) {
            pendingNote = dialog.Input();
            discountEdit.EditValue = dialog.GetAmount();
            OnServiceFeeChanged(null, null);
        }
    }

    void OnBlankAction4(object sender, EventArgs e) {
    }
    
    void OnNotesResize(object sender, EventArgs e) {
        try {
            // Stretches the memo to the gap between its left edge and the footer panel, leaving a
            // 10-pixel margin. A 1000-pixel form with the memo at 200 and a 300-pixel footer gives
            // a width of 490. Exceptions during resizing are swallowed.
            memoEdit.Width = this.Width - memoEdit.Left - footerPanel.Width - 10;
        }
        catch (System.Exception) {
        }
    }
}
