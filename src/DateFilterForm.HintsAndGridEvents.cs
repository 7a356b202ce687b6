/*
 * Event handlers for a DevExpress form whose grid holds document lines. Changing a row's unit
 * reprices it, typing a code looks up the item and checks stock, and a row editor dialog writes
 * changed values back into the selected row. The handlers share form state rather than passing
 * values: OnInitNewRow sets isAdding, which the code validator requires; the code validator fills
 * previousItem, which the quantity validator reuses for stock checks; and amount edits raise
 * amountEdited. Keyboard handlers route function keys to button actions, many header controls
 * funnel into ResetModeAfterSave, and a set of hint handlers only write fixed text to the status
 * display.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System.Data;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Recomputes a line's amount, the derived rate amount and the base-unit factor when the
    /// focused column is the unit column, the same column OnSaveClick reads into unit. While any
    /// other column is focused the row is left unchanged here.
    /// </summary>
    private void OnItemCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        decimal amount;
        string itemCode = string.Empty;
        string unitValue = string.Empty;
        string priceGroup;
        decimal quantity;
        string itemType = string.Empty;
        string lineKey = string.Empty;
        priceGroup = string.Empty;
        string focusedField = string.Empty;
        amount = default(decimal);
        quantity = default(decimal);
        decimal factor;
        factor = default(decimal);
        // The reads share one try, so if one throws, the later locals keep their empty or zero
        // defaults. An empty focusedField then makes the unit branch below be skipped.
        try
        {
            lineKey = System.Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            itemType = System.Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)));
            itemCode = System.Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            priceGroup = System.Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)));
            focusedField = gridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        // Convert.ToString returns an empty string for a null cell, so a row with no item code
        // stops here before any pricing call.
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        if (focusedField.Equals(StringTable.ains(1114663655)))
        {
            // Rows of this one item type get special handling in the two detail modes; every other
            // type is priced in the else branch further down.
            if (itemType.Equals(StringTable.ains(1114674298)))
            {
                unitValue = e.Value.ToString();
                // In the detail modes the amount is built from the detail table instead of looked
                // up: the summed column for this line key is rounded, then scaled by the unit's
                // base factor. Example: matching rows summing to 4.005 with MoneyRoundingDecimals
                // of 2 round to 4.00 under Math.Round's default to-even rule, and a factor of 12
                // stores 48.00. Rounding comes before the multiply, so the product is not rounded
                // again.
                if (currentMode.Equals(DocumentTypes.DateFilterDetailA) || currentMode.Equals(DocumentTypes.DateFilterDetailB))
                {
                    amount = SumAmountByCode(lineKey);
                    amount = System.Math.Round(amount, AppSettings.MoneyRoundingDecimals);
                    factor = priceCalculator.GetBaseUnitFactor(itemCode, unitValue);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), amount * factor);
                }
                else
                {
                    // An empty price group uses the plain price lookup; a non-empty one passes the
                    // group to the level-specific lookup. Both take the header's item value, the
                    // price type text and the rate in rateEdit2, so the item lookup must hold a
                    // non-null EditValue for ToString to succeed.
                    if (priceGroup.Equals(string.Empty))
                    {
                        amount = priceCalculator.GetItemPrice(itemCode, itemLookUpEdit.EditValue.ToString(), unitValue, quantity, priceTypeComboBox.Text, System.Convert.ToDecimal(rateEdit2.EditValue));
                    }
                    else
                    {
                        amount = priceCalculator.GetItemPriceForLevel(itemCode, itemLookUpEdit.EditValue.ToString(), unitValue, quantity, priceTypeComboBox.Text, System.Convert.ToDecimal(rateEdit2.EditValue), priceGroup);
                    }
                    amount = System.Math.Round(amount, AppSettings.MoneyRoundingDecimals);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), amount);
                }
            }
            else
            {
                // Same pricing as the non-detail branch above, used for every other item type in
                // every mode.
                unitValue = e.Value.ToString();
                if (priceGroup.Equals(string.Empty))
                {
                    amount = priceCalculator.GetItemPrice(itemCode, itemLookUpEdit.EditValue.ToString(), unitValue, quantity, priceTypeComboBox.Text, System.Convert.ToDecimal(rateEdit2.EditValue));
                }
                else
                {
                    amount = priceCalculator.GetItemPriceForLevel(itemCode, itemLookUpEdit.EditValue.ToString(), unitValue, quantity, priceTypeComboBox.Text, System.Convert.ToDecimal(rateEdit2.EditValue), priceGroup);
                }
                amount = System.Math.Round(amount, AppSettings.MoneyRoundingDecimals);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), amount);
            }
            // After the amount is written, two numeric cells of the row are read back and combined
            // by CalculateRateAmount with a null third argument. The result goes into a third
            // cell.
            decimal baseValue = System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal rateValue = System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            decimal computedValue = priceCalculator.CalculateRateAmount(baseValue, rateValue, (string)null);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), computedValue);
            // Converting a quantity of exactly one in the chosen unit gives the unit's conversion
            // factor; OnSaveClick later reads this cell back as unitFactor.
            decimal unitFactor = priceCalculator.GetQuantityInBaseUnits(itemCode, unitValue, decimal.One);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitFactor);
        }
    }

    /// <summary>
    /// Adds up one numeric column over every detail-table row whose key column, read as text,
    /// equals code. Example: rows keyed A, B, A with values 2.5, 9 and 1.5 give 4.0 for A. An
    /// unmatched code or an empty table gives zero. The comparison is ordinal and case-sensitive,
    /// so A and a are distinct.
    /// </summary>
    private decimal SumAmountByCode(string code)
    {
        decimal total;
        total = default(decimal);
        foreach (System.Data.DataRow row in detailTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1115390203)]).Equals(code))
            {
                total += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            }
        }
        return total;
    }

    /// <summary>
    /// Validates the in-grid editor before its value is posted to the row. The item-code column
    /// triggers an item lookup and a stock check for one unit, and the quantity column re-checks
    /// stock for the typed quantity. The price and amount columns only record that an amount was
    /// edited.
    /// </summary>
    private void OnGridEditorValidating(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        int rowHandle = -1;
        string enteredText;
        int result;
        string resolvedCode;
        decimal price;
        price = default(decimal);
        resolvedCode = string.Empty;
        string lineKey, taxCode;
        decimal stockLimit;
        string description = string.Empty;
        string unitName = string.Empty;
        lineKey = string.Empty;
        string categoryName = string.Empty;
        string extraText = string.Empty;
        string groupName = string.Empty;
        string noteA, noteB;
        string spareText = string.Empty;
        taxCode = string.Empty;
        enteredText = string.Empty;
        noteA = string.Empty;
        noteB = string.Empty;
        decimal discountRate;
        discountRate = default(decimal);
        stockLimit = default(decimal);
        // Validation runs before the new value is posted, so the cells read here still hold the
        // row's previous values. The three discarded ToString calls throw on a null cell; the
        // catch then skips the rest, leaving stockLimit and price at zero.
        try
        {
            fieldName = gridView.FocusedColumn.FieldName;
            rowHandle = gridView.GetSelectedRows()[0];
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            stockLimit = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115387144)));
            // The old amount is kept only in Delete or Edit mode; it feeds discountAmount when one
            // of the amount columns is edited below.
            if (editMode == ValueConverter.EditMode.Delete || editMode == ValueConverter.EditMode.Edit)
            {
                price = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
            }
        }
        catch (System.Exception)
        {
        }
        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                enteredText = e.Value.ToString();
            }
            catch (System.Exception)
            {
            }
            // An empty entry is accepted without any lookup, leaving e.Valid at its default.
            if (enteredText.ToString().Equals(string.Empty))
            {
                return;
            }
            enteredText = enteredText.Trim();
            // A code can only be typed on a row that OnInitNewRow has marked as being added. An
            // existing row's code is rejected, and previousItem is cleared so later quantity
            // checks have no item.
            if (!isAdding)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                previousItem.Clear();
                return;
            }
            result = -1;
            // The status filter's value sets the search key and must be in place before either
            // load call.
            itemLookup.SetSearchKey(statusFilterComboBox.EditValue.ToString());
            // The detail modes search by code or name with a fixed filter argument. The other
            // modes use the extended lookup with an empty filter, which also returns two more text
            // fields.
            if (currentMode.Equals(DocumentTypes.DateFilterDetailA) || currentMode.Equals(DocumentTypes.DateFilterDetailB))
            {
                result = itemLookup.LoadItemByCodeOrNameValue(enteredText, StringTable.ains(1114643462), pictureEdit, pictureCaptionLabel, ref resolvedCode, ref description, ref unitName, ref lineKey, ref price, ref categoryName, ref groupName, ref taxCode, ref noteA, ref noteB, ref discountRate);
            }
            else
            {
                result = itemLookup.LoadItemExtendedByCode(enteredText, string.Empty, pictureEdit, pictureCaptionLabel, ref resolvedCode, ref description, ref unitName, ref lineKey, ref price, ref categoryName, ref extraText, ref groupName, ref spareText, ref taxCode, ref noteA, ref noteB, ref discountRate, false);
            }
            // Results 0 and 1 both count as a found item; any other value falls through to the
            // not-found handling at the end of this branch.
            if (result == 0 || result == 1)
            {
                currentItem.eia(resolvedCode);
                currentItem.eic(description);
                currentItem.eid(unitName);
                currentItem.eie(lineKey);
                currentItem.eih(categoryName);
                // The looked-up price goes through a different setter in the detail modes than in
                // the others.
                if (currentMode.Equals(DocumentTypes.DateFilterDetailA) || currentMode.Equals(DocumentTypes.DateFilterDetailB))
                {
                    currentItem.eia(price);
                }
                else
                {
                    currentItem.eib(price);
                }
                currentItem.eil(taxCode);
                currentItem.eii(extraText);
                currentItem.eij(groupName);
                // Only one specific mode text keeps the item's discount rate; every other mode
                // text stores zero.
                if (modeComboBox.Text.Equals(StringTable.ains(1115022791)))
                {
                    currentItem.eif(discountRate);
                }
                else if (modeComboBox.Text.Equals(StringTable.ains(1114841010)))
                {
                    currentItem.eif(decimal.Zero);
                }
                else
                {
                    currentItem.eif(decimal.Zero);
                }
                // previousItem keeps the code, line key and tax code so that quantity-column
                // validation can re-run the stock check for the same item later.
                previousItem.eia(resolvedCode);
                previousItem.eie(lineKey);
                previousItem.eil(taxCode);
                currentItem.eif(noteA);
                currentItem.eig(noteB);
                // Checks stock for one unit against the limit read from the row. On failure the
                // editor stays invalid and a key string is sent to the focused control.
                if (!priceCalculator.CheckStock(previousItem.aumi(), decimal.One, previousItem.eie(), statusFilterComboBox.Text, previousItem.eil(), editMode, stockLimit))
                {
                    System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                    e.Valid = false;
                    return;
                }
                // Both outcomes replace the typed text with the resolved code, so the cell stores
                // the code even when the user typed something the lookup resolved to it.
                if (result == 0)
                {
                    e.Value = resolvedCode;
                    return;
                }
                e.Value = resolvedCode;
                return;
            }
            // Not found: the key string is sent twice, the editor shows an error, and the value is
            // cleared so nothing is posted.
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
            return;
        }
        // Quantity edits re-run the stock check using the item remembered in previousItem. A null
        // value skips the check, and any other value is parsed with Convert.ToDecimal.
        if (fieldName.Equals(StringTable.ains(1114698715)))
        {
            if (e.Value != null && !priceCalculator.CheckStock(previousItem.aumi(), System.Convert.ToDecimal(e.Value), previousItem.eie(), statusFilterComboBox.Text, previousItem.eil(), editMode, stockLimit))
            {
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                e.Valid = false;
                return;
            }
        }
        else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)) || fieldName.Equals(StringTable.ains(1114760946)) || fieldName.Equals(StringTable.ains(1114760883)) || fieldName.Equals(StringTable.ains(1114761076)))
        {
            // amountEdited records that a price or amount column was changed by hand. In Delete or
            // Edit mode, discountAmount receives the amount the row held before this edit.
            amountEdited = true;
            if (editMode == ValueConverter.EditMode.Delete || editMode == ValueConverter.EditMode.Edit)
            {
                discountAmount = price;
            }
        }
    }

    /// <summary>
    /// Tracks whether the grid is adding a row. A negative handle is the new-item row: on the first
    /// such call isAdding is set and, if the code column is focused, SetColumnFocus(false) runs;
    /// further calls while adding do nothing. A non-negative handle clears isAdding, which makes
    /// the code validator reject typed codes.
    /// </summary>
    private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!isAdding)
            {
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    SetColumnFocus(false);
                }
                isAdding = true;
                return;
            }
        }
        else
        {
            isAdding = false;
        }
    }

    /// <summary>
    /// Refreshes the clock text with the current local time, using a format string from the string
    /// table.
    /// </summary>
    private void OnClockTick(object sender, System.EventArgs e)
    {
        clockEdit.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Decides whether the form may close. A ValidateRows result of 1 keeps it open. In Edit or New
    /// mode the user is asked a Yes/No/Cancel question that names the document code.
    /// </summary>
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (ValidateRows(true) == 1)
        {
            e.Cancel = true;
            return;
        }
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
        {
            System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114701815), codeEdit.EditValue), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            // Yes starts editing with defaults and keeps the form open rather than closing it.
            if (answer == System.Windows.Forms.DialogResult.Yes)
            {
                StartEditingWithDefault();
                e.Cancel = true;
                return;
            }
            if (answer == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            // No on a new document still calls DeleteDocument(false). On an edited document, No closes
            // without it.
            if (answer == System.Windows.Forms.DialogResult.No && editMode == ValueConverter.EditMode.New)
            {
                DeleteDocument(false);
            }
        }
        // Reached only when closing goes ahead, whatever the edit mode: the history is saved and
        // the status text cleared.
        appDataService.SaveHistory(documentNumber, reportName, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    /// <summary>
    /// Opens the lookup dialog, where a Run result of 1 means a selection was made. The filtered
    /// lookup is set up before EditValue is assigned, then the price type follows the chosen code.
    /// Any other result clears the item.
    /// </summary>
    private void OnLookupButtonClick(object sender, System.EventArgs e)
    {
        LookupDialog dialog = new LookupDialog();
        if (dialog.Run() == 1)
        {
            appDataService.SetupLookUpFiltered(itemLookUpEdit, StringTable.ains(1114699693));
            itemLookUpEdit.EditValue = dialog.GetSelectedCode();
            priceTypeComboBox.EditValue = appDataService.GetFirstDisplayName(dialog.GetSelectedCode());
            RefreshItemDetails();
            ResetModeAfterSave();
            return;
        }
        itemLookUpEdit.EditValue = string.Empty;
    }

    private void OnIdleHandler(object sender, System.EventArgs e)
    {
    }

    private void OnReferenceLookupClick(object sender, System.EventArgs e)
    {
        // An item is required first; with an empty item box the user gets a message and focus
        // returns to that box.
        if (itemLookUpEdit.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115388857), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            itemLookUpEdit.Focus();
            return;
        }
        AccountLookup accountLookup = new AccountLookup(itemLookUpEdit.EditValue.ToString(), currentMode);
        string reference = accountLookup.PickCode();
        // A blank or whitespace pick is treated as cancelled and changes nothing.
        if (!reference.Trim().Equals(string.Empty))
        {
            lookupCodeEdit.EditValue = reference;
            LoadFormFields(reference);
        }
    }

    private void OnReportButtonClick(object sender, System.EventArgs e)
    {
        // The document number is trimmed before it is passed along with the current mode.
        ReportDialog reportDialog = new ReportDialog(documentNumber.Trim(), currentMode);
        reportDialog.SetFileName(StringTable.ains(1115524291));
        reportDialog.ShowDialog();
    }

    private void OnRefreshRequested(object sender, System.EventArgs e)
    {
        ResetModeAfterSave();
    }

    /// <summary>
    /// Does nothing unless foreign currency is enabled. Otherwise it fetches the rate for the
    /// chosen price type, overwrites both label texts and recalculates the rows with the new rate.
    /// unusedText receives two outputs, and neither is read.
    /// </summary>
    private void OnPriceLookupClick(object sender, System.EventArgs e)
    {
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            return;
        }
        decimal rate;
        rate = default(decimal);
        string unusedText = string.Empty;
        appDataService.GetInvoiceInfo(priceTypeComboBox.Text, ref rate, ref unusedText, ref labelSourceText, ref labelTargetText, ref unusedText);
        rateEdit2.EditValue = rate;
        RecalculateRows();
    }

    /// <summary>
    /// Like OnQuantityChanged, OnSearchChanged, OnTypeChanged and OnStatusChanged, this handler
    /// only calls ResetModeAfterSave.
    /// </summary>
    private void OnFilterChanged(object sender, System.EventArgs e)
    {
        ResetModeAfterSave();
    }

    private void OnQuantityChanged(object sender, System.EventArgs e)
    {
        ResetModeAfterSave();
    }

    /// <summary>
    /// Header fields follow the selected item: its first display name becomes the price type and
    /// its detail summary fills the memo. The item's EditValue must be non-null here.
    /// </summary>
    private void OnItemSelectionChanged(object sender, System.EventArgs e)
    {
        priceTypeComboBox.EditValue = appDataService.GetFirstDisplayName(itemLookUpEdit.EditValue.ToString());
        infoMemoEdit.Text = appDataService.GetDetailSummary(itemLookUpEdit.EditValue.ToString());
        ResetModeAfterSave();
    }

    /// <summary>
    /// A rate of zero or below is replaced by 1 before the rows are recalculated, so -2 and 0 both
    /// become 1 while a positive rate is kept.
    /// </summary>
    private void OnQuantityLeave(object sender, System.EventArgs e)
    {
        if (System.Convert.ToDecimal(rateEdit2.EditValue) <= decimal.Zero)
        {
            rateEdit2.EditValue = new decimal(1);
        }
        RecalculateRows();
        ResetModeAfterSave();
    }

    private void OnSearchChanged(object sender, System.EventArgs e)
    {
        ResetModeAfterSave();
    }

    private void OnTypeChanged(object sender, System.EventArgs e)
    {
        ResetModeAfterSave();
    }

    private void OnStatusChanged(object sender, System.EventArgs e)
    {
        ResetModeAfterSave();
    }

    /// <summary>
    /// Reloads the summary rows with a null argument before resetting the mode.
    /// </summary>
    private void OnClearFilterClick(object sender, System.EventArgs e)
    {
        LoadSummaryRows(null);
        ResetModeAfterSave();
    }

    /// <summary>
    /// Return sends a key string to the focused control, then shortcut handling runs for every key,
    /// Return included.
    /// </summary>
    private void OnEditorKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114684991));
        }
        bool passOn = true;
        HandleShortcutKey(e.KeyCode, e.Control, ref passOn);
        // F11 is the only key that clears passOn. In that case passOn, now false, is assigned to
        // Handled and the method returns.
        if (!passOn)
        {
            e.Handled = passOn;
            return;
        }
    }

    /// <summary>
    /// Maps function and navigation keys to form actions, most of them guarded by a button's
    /// Enabled state. passOn is reset to true on entry.
    /// </summary>
    private void HandleShortcutKey(System.Windows.Forms.Keys key, bool control, ref bool passOn)
    {
        passOn = true;
        switch (key)
        {
            // F9 calls the edit action under the printButton guard, and F12 calls the delete
            // action under the saveButton guard.
            case System.Windows.Forms.Keys.F9:
                if (printButton.Enabled)
                {
                    OnEditClicked(null, null);
                }
                break;
            // F11 moves focus to quick entry first, then refreshes everything if the add button is
            // enabled.
            case System.Windows.Forms.Keys.F11:
                passOn = false;
                quickEntryEdit.Focus();
                if (addButton.Enabled)
                {
                    RefreshAll(null, null);
                }
                break;
            case System.Windows.Forms.Keys.F12:
                if (saveButton.Enabled)
                {
                    OnDeleteDocumentClick(null, null);
                }
                break;
            // Ctrl+P opens the report and Ctrl+End closes the form; without Ctrl these keys do
            // nothing here.
            case System.Windows.Forms.Keys.P:
                if (control && reportButton.Enabled)
                {
                    OnReportButtonClick(null, null);
                }
                break;
            case System.Windows.Forms.Keys.End:
                if (control)
                {
                    OnCloseClicked(null, null);
                }
                break;
            // Page Down toggles focus: from outside the grid it moves into the grid, and from
            // inside the grid it moves to quick entry. Page Up always focuses the code editor.
            case System.Windows.Forms.Keys.Next:
                if (!gridControl.Focused)
                {
                    gridControl.Focus();
                    return;
                }
                quickEntryEdit.Focus();
                break;
            case System.Windows.Forms.Keys.Prior:
                codeEdit.Focus();
                break;
        }
    }

    private void OnLookupKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.F3)
        {
            OnReferenceLookupClick(null, null);
        }
    }


    /// <summary>
    /// Delete goes to OnDeleteClicked and skips the shared key handling; any other key goes through
    /// OnEditorKeyDown.
    /// </summary>
    private void OnReferenceKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            OnDeleteClicked(null, null);
            return;
        }
        OnEditorKeyDown(sender, e);
    }

    /// <summary>
    /// This handler and the hint handlers below each write one fixed localized text to the status
    /// display. Several share a text, for example the five that show LocalizedText50.
    /// </summary>
    private void OnNameHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void OnCodeHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void OnUnitHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void OnPriceHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }

    private void OnTaxHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }

    private void OnDiscountHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    /// <summary>
    /// KeyPreview is switched off while the details editor has focus so the form does not see its
    /// keys first; OnDetailsLeave switches it back on.
    /// </summary>
    private void OnDetailsEnter(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText26);
        base.KeyPreview = false;
    }

    private void OnDetailsLeave(object sender, System.EventArgs e)
    {
        base.KeyPreview = true;
    }
    private void OnNoteHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }

    private void OnDateHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText28);
    }

    private void OnCountHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText29);
    }

    /// <summary>
    /// This also turns KeyPreview off, and OnFormActivated sets it back to true.
    /// </summary>
    private void OnSummaryEnter(object sender, System.EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText34);
    }

    private void OnSummaryHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OnTotalHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }

    private void OnVatHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }

    private void OnDiscountRateHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
    }

    private void OnFreightHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OnWeightHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnVolumeHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }

    private void OnBarcodeHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnSerialHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnLotHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnExpiryHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnBatchHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    /// <summary>
    /// These five handlers clear the status display by showing an empty text.
    /// </summary>
    private void OnBlankHintOne(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnBlankHintTwo(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnBlankHintThree(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnBlankHintFour(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnBlankHintFive(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnReplyHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OnAckHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OnNoticeHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText46);
    }

    private void OnAlertHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText47);
    }

    private void OnHeaderHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnRemarkHintClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    /// <summary>
    /// Each note edit opens a lookup form with a string-table key and the current value. Only a
    /// result of 1 stores the choice and resets the mode. The fourth and fifth edits change the
    /// same label texts that OnPriceLookupClick overwrites.
    /// </summary>
    private void OnNoteOneEdit(object sender, System.EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115436008), noteText);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            noteText = lookupForm.GetSelectedValue();
            ResetModeAfterSave();
        }
    }

    private void OnNoteTwoEdit(object sender, System.EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115387992), customerName);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            customerName = lookupForm.GetSelectedValue();
            ResetModeAfterSave();
        }
    }

    private void OnNoteThreeEdit(object sender, System.EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115388019), customerCode);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            customerCode = lookupForm.GetSelectedValue();
            ResetModeAfterSave();
        }
    }

    private void OnNoteFourEdit(object sender, System.EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115463993), labelTargetText);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            labelTargetText = lookupForm.GetSelectedValue();
            ResetModeAfterSave();
        }
    }

    private void OnNoteFiveEdit(object sender, System.EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115464148), labelSourceText);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            labelSourceText = lookupForm.GetSelectedValue();
            ResetModeAfterSave();
        }
    }

    /// <summary>
    /// Any change to a row object recalculates the document totals.
    /// </summary>
    private void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotals();
    }

    private void OnInvalidRow(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // Suppresses the grid's built-in error message for an invalid row; the validation handler
        // supplies its own error text.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Page Down pressed in the grid jumps to quick entry.
    /// </summary>
    private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Next)
        {
            quickEntryEdit.Focus();
        }
    }

    /// <summary>
    /// Restores KeyPreview, which the details and summary enter handlers switch off. A deferred
    /// total recalculation runs once and the flag is then cleared, so it waits for the next time
    /// pendingRecalculation is set.
    /// </summary>
    private void OnFormActivated(object sender, System.EventArgs e)
    {
        base.KeyPreview = true;
        if (pendingRecalculation)
        {
            RecalculateTotals();
            pendingRecalculation = false;
        }
    }

    private void OnFormShown(object sender, System.EventArgs e)
    {
        RefreshItemDetails();
    }
    /// <summary>
    /// Only recalculates totals; OnFormShown, OnLookupButtonClick and OnItemTextLeave call it.
    /// </summary>
    private void RefreshItemDetails()
    {
        RecalculateTotals();
    }

    /// <summary>
    /// Only in the DateFilterA and DateFilterB modes, and only when the reprice setting has one
    /// specific value, leaving the item box recalculates if the trimmed item differs from the last
    /// one. Example: with a last value of C1 and a new value of C2 followed by a space, the form
    /// recalculates and stores C2; leaving again unchanged does nothing.
    /// </summary>
    private void OnItemTextLeave(object sender, System.EventArgs e)
    {
        if (currentMode.Equals(DocumentTypes.DateFilterA) || currentMode.Equals(DocumentTypes.DateFilterB))
        {
            if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114680445)) && !itemLookUpEdit.EditValue.ToString().Trim().Equals(lastLookupValue.Trim()))
            {
                RefreshItemDetails();
                lastLookupValue = itemLookUpEdit.EditValue.ToString().Trim();
            }
        }
    }

    private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Disables the grid's context menus for every menu type.
        e.Allow = false;
    }

    /// <summary>
    /// Stretches two controls to fill the free width. Example: a form width of 800, a memo left of
    /// 100 and an info panel width of 200 give a memo width of 490. Any exception while setting the
    /// widths is ignored, so resizing continues.
    /// </summary>
    private void OnFormResize(object sender, System.EventArgs e)
    {
        try
        {
            infoMemoEdit.Width = base.Width - infoMemoEdit.Left - infoPanel.Width - 10;
            pictureCaptionLabel.Width = footerPanel.Width - pictureCaptionLabel.Left - 5;
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Opens the row editor for the selected row and writes the edited values back. Cells are read
    /// inside one try, so with no selected row or a missing cell the remaining values stay at their
    /// defaults. An empty code then stops the method with a message.
    /// </summary>
    private void OnSaveClick(object sender, System.EventArgs e)
    {
        EntryRecord entry;
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineKey = string.Empty;
        string itemType = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        decimal quantity;
        quantity = default(decimal);
        decimal amount, baseValue, rateValue, netPrice, discountValue, serviceCharge, totalValue, unitFactor, returnedQuantity, extraValue;
        extraValue = default(decimal);
        amount = default(decimal);
        baseValue = default(decimal);
        rateValue = default(decimal);
        netPrice = default(decimal);
        discountValue = default(decimal);
        serviceCharge = default(decimal);
        totalValue = default(decimal);
        unitFactor = default(decimal);
        returnedQuantity = default(decimal);
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineKey = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            itemType = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114682231)).ToString();
            itemName = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114645252)).ToString();
            unit = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            quantity = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            netPrice = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760780)));
            discountValue = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760946)));
            serviceCharge = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760883)));
            totalValue = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114761076)));
            amount = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
            baseValue = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114637804)));
            unitFactor = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115372093)));
            rateValue = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760759)));
            returnedQuantity = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115434656)));
        }
        catch (System.Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115376649), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        // A row whose returned quantity is above zero cannot be edited; a message is shown
        // instead.
        if (returnedQuantity > decimal.Zero)
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115483466), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        // The record is built from the line key, code and mode, and ownerCode is added only
        // outside the detail modes. extraValue is passed as zero because nothing reads it from the
        // row.
        entry = new EntryRecord(lineKey, itemCode, modeComboBox.EditValue.ToString());
        if (!currentMode.Equals(DocumentTypes.DateFilterDetailA) && !currentMode.Equals(DocumentTypes.DateFilterDetailB))
        {
            entry.eqv(ownerCode);
        }
        entry.eqq(currentMode);
        entry.eqo(itemName);
        entry.eqp(itemType);
        entry.eqs(priceTypeComboBox.EditValue.ToString());
        entry.eqo(System.Convert.ToDecimal(rateEdit2.EditValue));
        entry.eqt(itemLookUpEdit.EditValue.ToString());
        entry.equ(unit);
        entry.eqp(quantity);
        entry.eqq(netPrice);
        entry.eqr(discountValue);
        entry.eqs(serviceCharge);
        entry.eqt(totalValue);
        entry.equ(extraValue);
        entry.eqv(amount);
        entry.eqw(baseValue);
        entry.eqx(rateValue);
        entry.eqy(unitFactor);
        // A ShowEditor result of 0 writes the editor's values into the row's unit, quantity,
        // price, amount and factor columns. The code, line key, type, name and returned-quantity
        // cells are left as they were. RefreshData redraws the grid afterwards.
        if ((int)entry.ShowEditor() == 0)
        {
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114663655), entry.eqo());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114698715), entry.GetEditedQuantity());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760780), entry.eqp());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760946), entry.eqq());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760883), entry.eqr());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114761076), entry.eqs());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114663786), entry.equ());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114637804), entry.eqv());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760759), entry.eqw());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1115372093), entry.eqx());
            gridView.RefreshData();
        }
    }

    private void OnPrintClick(object sender, System.EventArgs e)
    {
        // Without view access for the given key, the method returns before the footer is shown.
        if (!permissionChecker.HasAccess(StringTable.ains(1115435209), PermissionChecker.AccessLevel.View, true))
        {
            return;
        }
        FooterProvider.os_show(false);
    }

    private void OnPlaceholderA(object sender, System.EventArgs e)
    {
    }

    private void OnPlaceholderB(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Closes the data session if one was opened; a null session is skipped.
    /// </summary>
    private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        if (dataSession != null)
        {
            dataSession.Close();
        }
    }
}
