/*
 * Reacts to user input on a document entry form whose lines sit in an editable grid. Item codes
 * typed into the grid are looked up through lookupService, and the results are copied into
 * editRecord. Header amounts, dates and day counts are kept consistent, keyboard shortcuts are
 * routed, and closing is guarded by a save prompt. When the action combo changes, the markup
 * columns are recomputed for every bound row. RefreshGridRows and UpdateActionLayout read
 * pendingState, baseAmount and currentLabel, which LoadItemDetails fills through
 * catalogService.ReadRecordDetails, so their results depend on which record was loaded last. Many
 * small handlers only call ReturnToEditMode or post a status text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm2 : XtraForm
{
    /// <summary>
    /// Handles the grid editor's validation, but only while the focused column is "itemcode". An
    /// empty value is accepted untouched. A lookup result of 0 or 1 copies the item into editRecord
    /// and replaces the typed text with the returned code. Any other result rejects the value,
    /// shows the localized error and clears the cell.
    /// </summary>
    private void ValidateEditorValue(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string itemCode, code;
        int rowHandle;
        string fieldName = string.Empty;
        rowHandle = -1;
        int result;
        string markupType;
        decimal quantity;
        quantity = 0;
        itemCode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        string group = string.Empty;
        string brand = string.Empty;
        code = string.Empty;
        string location = string.Empty;
        string note = string.Empty;
        string remark = string.Empty;
        markupType = string.Empty;
        decimal markupRate;
        markupRate = 0;
        // If there is no focused column or no selected row, the exception is swallowed and
        // fieldName stays empty, so none of the item-code handling below runs.
        try {
            fieldName = itemsGridView.FocusedColumn.FieldName;
            rowHandle = itemsGridView.GetSelectedRows()[0];
        } catch (Exception) {
        }
        if (fieldName.Equals("itemcode")) {
            try {
                // A null editor value makes ToString throw; the catch leaves code empty, and the
                // check below then accepts the edit as it is.
                code = e.Value.ToString();
            } catch (Exception) {
            }
            if (code.ToString().Equals(string.Empty)) {
                return;
            }
            code = code.Trim();
            // The search key must be set before the lookup call, which fills every ref local below
            // from the item found for the trimmed code and the selected customerLookUp value.
            lookupService.SetSearchKey(paymentCombo.EditValue.ToString());
            result = lookupService.LoadItemByFlagAndKindOutput(code, imageEdit, detailLabel, false, ref itemCode, ref itemName, ref unit, ref group, ref quantity, ref brand, customerLookUp.EditValue.ToString(), ref location, ValueConverter.SearchScope.Item, true,
                ref note, ref remark, ref markupType);
            // Results 0 and 1 both count as a found item; every other value goes to the rejection
            // branch.
            if (result == 0 || result == 1) {
                editRecord.SetItemCode(itemCode);
                editRecord.SetItemName(itemName);
                editRecord.SetUnit(unit);
                editRecord.SetGroup(group);
                editRecord.SetBrand(brand);
                editRecord.SetQuantity(quantity);
                editRecord.SetLocation(location);
                editRecord.SetNote(note);
                editRecord.SetRemark(remark);
                editRecord.SetMarkupType(markupType);

                // This check comes after the editRecord setters, so editRecord already holds the
                // new item's data even when the user answers No and the edit is rejected.
                if (quantity <= 0 && MessageBox.Show("Qty of " + itemCode + " will be 0, continue ?", AppInfo.AppTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
                        SendKeys.Send("{TAB}");
                        e.Valid = false;
                        return;
                }

                // With "Markup %" the rate and markup type come from pricingService, and that type
                // overwrites the one from the lookup. With any other action the markup is 0 and
                // the lookup's type is kept.
                if (actionComboEdit.Text.Equals("Markup %")) {
                    markupRate = pricingService.GetMarkupRate(itemCode, out markupType);
                    editRecord.SetMarkup(markupRate);
                    editRecord.SetMarkupType(markupType);
                } else if (actionComboEdit.Text.Equals("Hide Selling Price")) {
                    editRecord.SetMarkup(0);
                } else {
                    editRecord.SetMarkup(0);
                }

                // Both results store the code returned by the lookup, so the cell shows that code
                // rather than the raw typed text.
                if (result == 0)
                    e.Value = itemCode;
                else
                    e.Value = itemCode;

            } else {
                // Setting Valid to false with an ErrorText keeps the grid from accepting the cell;
                // the value is also cleared to null.
                SendKeys.Send("{TAB}");
                SendKeys.Send("{TAB}");
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
        }
    }

    /// <summary>
    /// Leaving the amount editor forces a non-negative value, for example -25 becomes 25, and then
    /// recomputes totals. A null EditValue converts to 0.
    /// </summary>
    private void OnAmountLeave(object sender, EventArgs e)
    {
        amountEdit2.EditValue = Math.Abs(Convert.ToDecimal(amountEdit2.EditValue));
        RecalculateTotals();
    }

    private void UpdateTimeStamp(object sender, EventArgs e)
    {
        // Writes the current local time as day/month/year with 24-hour hours, minutes and seconds.
        codeEdit2.Text = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
    }

    /// <summary>
    /// Checks run in a fixed order. If CheckAmountMismatches returns 1, closing is blocked before
    /// any prompt. Only ADDITIONAL and INSERT modes get the unsaved-document prompt. Answering Yes
    /// saves and still cancels the close, so the form stays open after saving.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        if (CheckAmountMismatches() == 1) {
            e.Cancel = true;
            return;
        }
        if (closeMode == ValueConverter.EditMode.ADDITIONAL || closeMode == ValueConverter.EditMode.INSERT) {
            DialogResult answer = MessageBox.Show(string.Format("Nomor dokumen {0} belum disimpan" + Environment.NewLine + "Simpan  sekarang?", codeEdit.EditValue),
                AppInfo.AppTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes) {
                string message = string.Empty;
                SaveEntry(true, out message);
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.Cancel) {
                e.Cancel = true;
                return;
            }
            // No on a new document still calls DeleteDocument(false) before closing. What that call
            // stores is decided there.
            if (answer == DialogResult.No && closeMode == ValueConverter.EditMode.INSERT) {
                DeleteDocument(false);
            }
        }
        // Reached by every close that is not cancelled above, including modes that were never
        // prompted.
        catalogService.SaveHistory(documentNumber, dataKey, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.LocalizedText16);
    }

    /// <summary>
    /// When the picker returns 1, customerLookUp is reconfigured with the "Branch" filter before it
    /// receives the picked value, and categoryEdit gets that value's first display name. Any other
    /// picker result clears the selection.
    /// </summary>
    private void SelectProduct(object sender, EventArgs e)
    {
        ItemPicker picker = new ItemPicker();
        if (picker.ShowAndGetResult() == 1) {
            catalogService.SetupLookUpFiltered(customerLookUp, "Branch");
            customerLookUp.EditValue = picker.GetSelectedValue();
            categoryEdit.EditValue = catalogService.GetFirstDisplayName(picker.GetSelectedValue());
        } else {
            customerLookUp.EditValue = string.Empty;
        }
    }

    private void OnSelectionEmpty(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Sets the due date to the start date plus the spin value. The int cast drops any fraction, so
    /// 7.9 gives 7 days. If AddDays goes out of range it throws; the catch leaves the due date
    /// unchanged.
    /// </summary>
    private void AddDaysToEndDate(object sender, EventArgs e)
    {
        try {
            dueDateEdit.EditValue = dateEdit.DateTime.AddDays((double)(int)daysSpin.Value);
            ReturnToEditMode();
        } catch (Exception) {
        }
    }

    /// <summary>
    /// Does the reverse of AddDaysToEndDate: TimeSpan.Days counts only whole days, so a gap of 36
    /// hours gives 1. Exceptions from assigning the spin value are swallowed.
    /// </summary>
    private void CalculateDuration(object sender, EventArgs e)
    {
        try
        {
            TimeSpan span = dueDateEdit.DateTime.Subtract(dateEdit.DateTime);
            daysSpin.Value = (decimal)span.Days;
            ReturnToEditMode();
        } catch (Exception) {
        }
    }

    /// <summary>
    /// A target must be chosen in customerLookUp first; otherwise focus returns there. A non-blank
    /// code from the dialog becomes the reference and is loaded through LoadHeader.
    /// </summary>
    private void LookupCode(object sender, EventArgs e)
    {
        if (customerLookUp.Text.Trim().Equals(string.Empty)) {
            MessageBox.Show("Silahkan pilih Branch tujuan", AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            customerLookUp.Focus();
            return;
        }
        CodeSearchDialog dialog = new CodeSearchDialog(customerLookUp.EditValue.ToString(), branchCode);
        string code = dialog.ShowAndGetCode();
        if (!code.Trim().Equals(string.Empty)) {
            referenceEdit.EditValue = code;
            LoadHeader(code);
        }
    }

    private void OpenPrintPreview(object sender, EventArgs e)
    {
        // Opens the report for the current document number, trimmed, and this form's branchCode;
        // the file name chooses which report layout is used.
        ReportDialog report = new ReportDialog(documentNumber.Trim(), branchCode);
        report.SetFileName("TFB Slip");
        report.ShowDialog();
    }

    private void RecalculateOnChange(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Does nothing unless AppSettings.UseCategoryQuantity is set. Only the quantity output of
    /// GetInvoiceInfo is used; all four text outputs are written into the same local, which is then
    /// ignored.
    /// </summary>
    private void FillFromCategory(object sender, EventArgs e)
    {
        if (!AppSettings.UseCategoryQuantity) {
            return;
        }
        decimal quantity;
        quantity = 0;
        string text = string.Empty;
        catalogService.GetInvoiceInfo(categoryEdit.Text, ref quantity, ref text, ref text, ref text, ref text);
        amountEdit.EditValue = quantity;
        RecalculateRates();
    }

    private void OnDateChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnCategoryChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    /// <summary>
    /// Loads the selected customerLookUp record into the header editors. The same call also writes
    /// the fields pendingState, baseAmount, lastMessage and currentLabel, which the markup
    /// recalculation reads later.
    /// </summary>
    private void LoadItemDetails(object sender, EventArgs e)
    {
        string action;
        string remarks = string.Empty;
        string category;
        int days;
        string code = string.Empty;
        category = string.Empty;
        action = string.Empty;
        string other = string.Empty;
        days = 0;
        decimal amount;
        amount = 0;
        catalogService.ReadRecordDetails(customerLookUp.EditValue.ToString(), out code, out remarks, out category, out action, out other, out days, out amount, out pendingState, out baseAmount, out lastMessage, out currentLabel);
        categoryEdit.EditValue = category;
        commentEdit.Text = remarks;
        actionComboEdit.EditValue = action;
        daysSpin.Value = days;

        // When the combo actually took the loaded action, the layout and every grid row are
        // recomputed at once with the freshly read pendingState, baseAmount and currentLabel.
        if (actionComboEdit.EditValue != null && actionComboEdit.EditValue.ToString().Equals(action)) {
            UpdateActionLayout(null, null);
        }
        ReturnToEditMode();
    }

    /// <summary>
    /// Any quantity at or below zero is replaced by 1, for example 0 or -3; a positive fraction
    /// such as 0.5 is kept. Rates are recomputed afterwards.
    /// </summary>
    private void EnsureMinimumQuantity(object sender, EventArgs e)
    {
        if (Convert.ToDecimal(amountEdit.EditValue) <= 0) {
            amountEdit.EditValue = 1m;
        }
        RecalculateRates();
        ReturnToEditMode();
    }

    private void OnAmountChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnDiscountChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnNotesChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }

    private void OnRemarksChanged(object sender, EventArgs e)
    {
        ReturnToEditMode();
    }
    
    /// <summary>
    /// Enter is turned into a Tab so it moves to the next control. Each function-key shortcut runs
    /// its action only when the control checked beside it is enabled. Ctrl+End closes the form,
    /// while End alone focuses amountEdit2 when it is enabled.
    /// </summary>
    private void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return) {
            SendKeys.Send("{TAB}");
        }
        switch (e.KeyCode) {
        case Keys.F9:
            if (deleteItemButton.Enabled) {
                ConfirmEdit(null, null);
            }
            break;
        case Keys.F11:
            e.Handled = true;
            // Focus moves to noteEdit before OnRefreshClicked runs, so the control that had focus
            // loses it first.
            noteEdit.Focus();
            if (saveButton.Enabled) {
                OnRefreshClicked(null, null);
            }
            break;
        case Keys.F12:
            e.Handled = true;
            if (primaryButton.Enabled) {
                OnDeleteDocumentClick(null, null);
            }
            break;
        case Keys.P:
            if (e.Control && editItemButton.Enabled) {
                OpenPrintPreview(null, null);
            }
            break;
        case Keys.End:
            if (e.Control) {
                CloseForm(null, null);
            } else if (amountEdit2.Enabled) {
                amountEdit2.Focus();
            }
            break;
        case Keys.F7:
            if (findButton.Enabled) {
                SaveCurrentRow(null, null);
            }
            break;
        // PageDown switches between the grid and the due date editor depending on whether the grid
        // already has focus; PageUp always goes to codeEdit.
        case Keys.Next:
            if (!itemsGrid.Focused) {
                itemsGrid.Focus();
            } else {
                dueDateEdit.Focus();
            }
            break;
        case Keys.Prior:
            codeEdit.Focus();
            break;
        case Keys.F8:
            break;
        case Keys.F10:
            break;
        default:
            break;
        }
    }

    private void HandleLookupKey(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3) {
            LookupCode(null, null);
        }
    }

    /// <summary>
    /// Delete removes the selected grid row; every other key falls through to the form-wide
    /// shortcuts.
    /// </summary>
    private void HandleDeleteKey(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete) {
            DeleteSelectedRow(null, null);
        } else {
            HandleKeyDown(sender, e);
        }
    }

    /// <summary>
    /// Status-bar hint handlers follow: each posts one localized text through
    /// ValueConverter.ShowStatus, and several of them share the same text.
    /// </summary>
    private void ShowInfoGeneral(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void ShowInfoDates(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void ShowInfoCodes(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void ShowInfoTotals(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }

    private void ShowInfoNotes(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }

    private void ShowInfoRules(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void OnGridLoaded(object sender, EventArgs e)
    {
    }

    private void OnGridScrolled(object sender, EventArgs e)
    {
    }

    private void OnGridResized(object sender, EventArgs e)
    {
    }

    private void OnGridRefreshed(object sender, EventArgs e)
    {
    }

    private void OnGridSorted(object sender, EventArgs e)
    {
    }
    
    /// <summary>
    /// KeyPreview is on only while the form is active, so the form-level shortcuts in HandleKeyDown
    /// do not fire while another window has focus.
    /// </summary>
    private void OnFormDeactivate(object sender, EventArgs e)
    {
        KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    private void OnFormActivate(object sender, EventArgs e) {
        KeyPreview = true;
        // Totals are recomputed once on the first activation after isSummaryShown was set, and
        // then the flag is cleared.
        if (isSummaryShown) {
            RecalculateTotals();
            isSummaryShown = false;
        }
    }

    private void ShowInfoHeader(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void ShowInfoFooter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }
    
    private void ShowInfoStatus(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }

    /// <summary>
    /// Unlike the other hint handlers, this one also runs ApplyAmount with the same arguments.
    /// </summary>
    private void ShowInfoAndReload(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        ApplyAmount(sender, e);
    }

    private void ShowInfoSummary(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void ShowInfoWarning(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void ShowInfoTip(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }

    private void ShowInfoLabel(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void ShowInfoCaption(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void ShowInfoSubtitle(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void ShowInfoFooterNote(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void ShowInfoHint(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    
    /// <summary>
    /// The Clear handlers below all blank the status text.
    /// </summary>
    private void ClearInfoMessage(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearInfoTitle(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearInfoSubtitle(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearInfoHint(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearInfoFooter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ShowInfoPrice(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void ShowInfoTotal(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void ShowInfoTax(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText46);
    }

    private void ShowInfoDiscount(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText47);
    }

    private void ShowInfoQuantity(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void ShowInfoUnit(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    /// <summary>
    /// Opens a picker seeded with the current filterText; the new value is kept only when the
    /// picker returns 1.
    /// </summary>
    private void EditFilterText(object sender, EventArgs e)
    {
        LookupForm form = new LookupForm("Choose color for 'Approved'", filterText);
        if (form.ShowAndGetResult() == 1) {
            filterText = form.GetSelectedValue();
            ReturnToEditMode();
        }
    }
    
    private void OnFilterCleared(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// NoAction makes the grid show no message of its own for an invalid row.
    /// </summary>
    private void HandleInvalidRow(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// isPosted makes this run only once per new row. The first initialization with a negative
    /// handle calls ApplyColumnFocus(false) if the item code column has focus, then sets isPosted.
    /// A row with a non-negative handle clears the flag again.
    /// </summary>
    private void HandleInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = itemsGridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0) {
            if (!isPosted) {
                if (fieldName.Equals("itemcode")) {
                    ApplyColumnFocus(false);
                }
                isPosted = true;
            }
        } else {
            isPosted = false;
        }
    }

    /// <summary>
    /// Lets PageDown jump from this control straight to the due date editor.
    /// </summary>
    private void HandleNextKey(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Next) {
            dueDateEdit.Focus();
        }
    }

    /// <summary>
    /// Any change to a bound row object recomputes the document totals.
    /// </summary>
    private void HandleRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotals();
    }
    
    private void EditSecondaryFilter(object sender, EventArgs e)
    {
        LookupForm form = new LookupForm("Choose color for 'Waiting'", referenceCode);
        if (form.ShowAndGetResult() == 1) {
            referenceCode = form.GetSelectedValue();
            ReturnToEditMode();
        }
    }

    private void OnSecondaryFilterCleared(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Marking the spin event as handled stops the editor from changing its value by spinning.
    /// </summary>
    private void HandleSpinEdit(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// Same rule as OnAmountLeave for amountEdit3: the value is made non-negative and totals are
    /// recomputed.
    /// </summary>
    private void OnPriceLeave(object sender, EventArgs e)
    {
        amountEdit3.EditValue = Math.Abs(Convert.ToDecimal(amountEdit3.EditValue));
        RecalculateTotals();
    }

    /// <summary>
    /// Setting Allow to false turns off the grid's context menus.
    /// </summary>
    private void HandlePopupMenu(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Stretches the memo to end 10 pixels short of sidePanel. For example, a form Width of 800,
    /// Left of 100 and side panel of 200 give 490. Exceptions from the resize are ignored.
    /// </summary>
    private void ResizeRemarksMemo(object sender, EventArgs e)
    {
        try {
            commentEdit.Width = Width - commentEdit.Left - sidePanel.Width - 10;
        } catch (Exception) {
        }
    }

    /// <summary>
    /// Opens an EntryRecord editor on the selected row. The extra amounts go in as 0, note is empty
    /// and the flag is "Z". On a result of 0 the edited values are written back and the grid is
    /// refreshed.
    /// </summary>
    private void SaveCurrentRow(object sender, EventArgs e)
    {
        EntryRecord entry;
        int rowHandle = -1;
        string itemCode = string.Empty;
        string memo = string.Empty;
        string unit, secondaryQuantity;
        decimal price, discount;
        string markupType;
        string note = string.Empty;
        unit = string.Empty;
        secondaryQuantity = string.Empty;
        decimal quantity;
        quantity = 0;
        decimal total, markup, taxAmount, extraAmount4;
        extraAmount4 = 0;
        price = 0;
        total = 0;
        markup = 0;
        discount = 0;
        decimal extraAmount1;
        extraAmount1 = 0;
        decimal extraAmount2;
        extraAmount2 = 0;
        decimal extraAmount3;
        extraAmount3 = 0;
        taxAmount = 0;
        markupType = string.Empty;
        
        // A failure partway through leaves the later fields at their defaults. If itemcode was
        // read before the failure, the editor still opens with those defaults.
        try {
            rowHandle = itemsGridView.GetSelectedRows()[0];
            itemCode = itemsGridView.GetRowCellValue(rowHandle, "itemcode").ToString();
            memo = itemsGridView.GetRowCellValue(rowHandle, "memofield").ToString();
            unit = itemsGridView.GetRowCellValue(rowHandle, "unit2").ToString();
            secondaryQuantity = itemsGridView.GetRowCellValue(rowHandle, "qty2").ToString();
            quantity = Convert.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, "qty"));
            discount = Convert.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, "discount"));

            extraAmount1 = 0;
            extraAmount2 = 0;
            extraAmount3 = 0;

            price = Convert.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, "price"));
            total = Convert.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, "total"));
            taxAmount = Convert.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, "taxamount"));
            markup = Convert.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, "markup"));
            markupType = itemsGridView.GetRowCellValue(rowHandle, "otherfield").ToString();
        } catch (Exception) {
        }
        // An empty item code means no selected row or an unreadable item code cell, so nothing is
        // edited.
        if (itemCode.Equals(string.Empty)) {
            MessageBox.Show(string.Format("Pilih data di table untuk Item Code", new object[0]), AppInfo.AppTitle,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        entry = new EntryRecord(memo, itemCode, actionComboEdit.EditValue.ToString());
        entry.SetBranchCode(branchCode);
        entry.SetUnit(unit);
        entry.SetNote(note);
        entry.SetTargetBranch(customerLookUp.EditValue.ToString());
        entry.SetSecondaryQuantity(secondaryQuantity);
        entry.SetQuantity(quantity);
        entry.SetDiscount(discount);
        entry.SetExtraAmount1(extraAmount1);
        entry.SetExtraAmount2(extraAmount2);
        entry.SetExtraAmount3(extraAmount3);
        entry.SetExtraAmount4(extraAmount4);
        entry.SetPrice(price);
        entry.SetTotal(total);
        entry.SetMarkup(markup);
        entry.SetFlag("Z");
        entry.SetTaxAmount(taxAmount);
        entry.SetMarkupType(markupType);
        if (entry.ShowEditor() == 0) {
            itemsGridView.SetRowCellValue(rowHandle, "qty2", entry.GetSecondaryQuantity());
            itemsGridView.SetRowCellValue(rowHandle, "qty", entry.GetQuantity());
            // Discount and price are written back only when the editor changed them; quantities,
            // total, markup and tax are always written.
            if (discount != entry.GetDiscount()) {
                itemsGridView.SetRowCellValue(rowHandle, "discount", entry.GetDiscount());
            }
            if (price != entry.GetPrice()) {
                itemsGridView.SetRowCellValue(rowHandle, "price", entry.GetPrice());
            }
            itemsGridView.SetRowCellValue(rowHandle, "total", entry.GetTotal());
            itemsGridView.SetRowCellValue(rowHandle, "markup", entry.GetMarkup());
            itemsGridView.SetRowCellValue(rowHandle, "taxamount", entry.GetTaxAmount());
            itemsGridView.RefreshData();
        }
    }

    /// <summary>
    /// "Markup %" shows commentColumn right after anchorColumn and locks amountEdit3. "Hide Selling
    /// Price" hides the column and unlocks amountEdit3, filling it either from the description's
    /// named rate (when pendingState is "Hide Markup", which also sets currentLabel) or from
    /// baseAmount. Any other action hides and locks both. All rows are then recalculated.
    /// </summary>
    private void UpdateActionLayout(object sender, EventArgs e)
    {
        if (actionComboEdit.Text.Equals("Markup %")) {
            commentColumn.Visible = true;
            amountEdit3.Enabled = false;
            int anchorIndex = anchorColumn.VisibleIndex;
            commentColumn.VisibleIndex = anchorIndex + 1;
        } else if (actionComboEdit.Text.Equals("Hide Selling Price")) {
            commentColumn.Visible = false;
            amountEdit3.Enabled = true;
            if (pendingState.Equals("Hide Markup")) {
                amountEdit3.EditValue = pricingService.GetMarkupRateByName(descriptionEdit.Text, out currentLabel);
            } else {
                amountEdit3.EditValue = baseAmount;
            }
        } else {
            commentColumn.Visible = false;
            amountEdit3.Enabled = false;
        }
        RefreshGridRows();
    }

    /// <summary>
    /// Rewrites markup, amount and otherfield in every row of the DataTable bound to itemsGrid,
    /// then recomputes totals. If no table is bound, it returns before recalculating. BeginEdit and
    /// EndEdit wrap each row's changes.
    /// </summary>
    private void RefreshGridRows()
    {
        string markupType;
        decimal rate, baseValue, markupAmount;
        DataTable table = (DataTable)itemsGrid.DataSource;
        string itemCode = string.Empty;
        markupType = string.Empty;
        rate = 0;
        if (table == null)
            return;
        foreach (DataRow row in table.Rows) {
            row.BeginEdit();
            itemCode = ValueConverter.nvlS(row["itemcode"]);
            markupType = ValueConverter.nvlS(row["otherfield"]);
            // Under "Markup %", pendingState chooses where the rate comes from. "Markup OUT" uses
            // each item's own rate and type, "Markup IN" uses baseAmount with currentLabel, and
            // "Hide Markup" uses the rate named by descriptionEdit. Any other state uses the
            // AppSettings defaults. The amount is CalculateMarkup applied to the row's total.
            if (actionComboEdit.Text.Equals("Markup %")) {
                baseValue = ValueConverter.nvlD(row["total"]);
                markupAmount = 0;

                if (pendingState.Equals("Markup OUT")) {
                    rate = pricingService.GetMarkupRate(itemCode, out markupType);
                    markupAmount = pricingService.CalculateMarkup(baseValue, rate, markupType);
                } else if (pendingState.Equals("Markup IN")) {
                    rate = baseAmount;
                    markupType = currentLabel;
                    markupAmount = pricingService.CalculateMarkup(baseValue, rate, markupType);
                } else if (pendingState.Equals("Hide Markup")) {
                    string nameType;
                    rate = pricingService.GetMarkupRateByName(descriptionEdit.Text, out nameType);
                    markupType = nameType;
                    markupAmount = pricingService.CalculateMarkup(baseValue, rate, markupType);
                } else {
                    rate = AppSettings.DefaultMarkupRate;
                    markupType = AppSettings.DefaultMarkupType;
                    markupAmount = pricingService.CalculateMarkup(baseValue, rate, markupType);
                }
                row["markup"] = rate;
                row["amount"] = markupAmount;
                row["otherfield"] = markupType;
            } else if (actionComboEdit.Text.Equals("Hide Selling Price")) {
                row["markup"] = 0;
                row["amount"] = 0;
                row["otherfield"] = string.Empty;
            } else {
                row["markup"] = 0;
                row["amount"] = 0;
                row["otherfield"] = string.Empty;
            }
            // Any row whose hiddenitemcode differs from the first table text is set to the second,
            // so after the loop every row holds one of those two texts.
            if (!ValueConverter.nvlS(row["hiddenitemcode"]).Equals(StringTable.Get(1114642196)))
                row["hiddenitemcode"] = StringTable.Get(1114642200);
            row.EndEdit();
        }
        RecalculateTotals();
    }

    private void OnRefreshRequested(object sender, EventArgs e)
    {
        RecalculateTotals();
        ReturnToEditMode();
    }

    /// <summary>
    /// Runs the branch query through dataAccess and reads one column. With several rows the last
    /// row's value is returned, and with no rows the result is empty.
    /// </summary>
    private string FetchSingleValue(string branch)
    {
        dataAccess.SetCommand("HO_span_ps");
        dataAccess.AddParameter("an_msg_hobrancode", branch);
        DataTable table = null;
        string value = string.Empty;
        dataAccess.ExecuteTable("utils_executetable", ref table, true);
        foreach (DataRow row in table.Rows) {
            value = ValueConverter.nvlS(row[StringTable.Get(1114687429)]);
        }
        return value;
    }

    private void CheckTitleMatches(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Runs when the grid picks an editor for a cell and is used here to normalise stored values;
    /// null and DBNull cells are left alone. Under AppSettings.CurrentMode "Markup IN", a quantity
    /// of 0 becomes 1. A negative quantity becomes its absolute value, for example -4 becomes 4.
    /// </summary>
    private void HandleCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        decimal quantity;
        string fieldName = e.Column.FieldName;
        object value;
        decimal amount;
        int rowHandle = e.RowHandle;
        value = e.CellValue;
        if (value == null) {
            return;
        }
        if (value == DBNull.Value) {
            return;
        }
        if (fieldName.Equals("qty")) {
            quantity = 0;
            quantity = Convert.ToDecimal(value);
            if (quantity <= 0) {
                if (AppSettings.CurrentMode.Equals("Markup IN")) {
                    if (quantity == 0) {
                        quantity = 1;
                    }
                    itemsGridView.SetRowCellValue(rowHandle, fieldName, quantity);
                }
                if (quantity < 0) {
                    quantity = Math.Abs(quantity);
                    itemsGridView.SetRowCellValue(rowHandle, fieldName, quantity);
                }
            }
        } else if (fieldName.Equals("price") || fieldName.Equals("discount") || fieldName.Equals("markup")) {
            amount = 0;
            amount = Convert.ToDecimal(value);
            // A negative price, discount or markup is replaced by its absolute value, and
            // amountAdjusted and isInitialized are set so other code can see an adjustment
            // happened.
            if (amount < 0) {
                amount = Math.Abs(amount);
                amountAdjusted = true;
                isInitialized = true;
                itemsGridView.SetRowCellValue(rowHandle, fieldName, amount);
            }
        }
    }
    
    /// <summary>
    /// The description column can be edited only on rows with a negative handle, such as the
    /// new-item row; existing rows stay locked.
    /// </summary>
    private void HandleFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0) {
            descriptionColumn.OptionsColumn.AllowEdit = true;
        } else {
            descriptionColumn.OptionsColumn.AllowEdit = false;
        }
    }
}
