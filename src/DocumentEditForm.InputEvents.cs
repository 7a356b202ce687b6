/*
 * Handles the input events of a document editing form built around a DevExpress grid of item
 * lines. Changing a line's unit reprices it through pricingService. Typing an item code looks it
 * up through entryValidator and copies the found fields into filter. Committing a row can reprice
 * it and then rounds it and strips signs. OnInitNewRow, OnEditorValidating and OnValidateRow share
 * the isLoaded flag: a new row sets it, item codes are refused while it is clear, and an accepted
 * row clears it again. Other handlers map shortcut keys to form actions, show status hints, open
 * dialogs, and call ExitSuspendedMode or RecalculateTotals after header fields change.
 */
using System;
using System.Data;

using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

public sealed partial class DocumentEditForm : XtraForm
{
    /// <summary>
    /// Reprices a line after a cell change. The branch depends on the grid's focused column, not on
    /// the column named in e. Only the column whose new value is read as the unit name triggers
    /// work. Afterwards the line total is recomputed from the row's amount, rate and tax-type
    /// cells, and a value from pricingService.urd is written to a further column.
    /// </summary>
    private void OnItemCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        decimal price = Convert.ToDecimal(0);
        string itemCode = string.Empty;
        string priceOption;
        string unitName;
        decimal unitRate;
        decimal quantity = 0;
        string itemKind = string.Empty;
        string groupKey = string.Empty;
        priceOption = string.Empty;
        string fieldName = string.Empty;

        // A failed read is swallowed and leaves the defaults above. A read can fail when there is
        // no focused column. In that case the empty item code makes the check below end the
        // handler.
        try
        {
            groupKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            itemKind = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)));
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            priceOption = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)));
            fieldName = gridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {

        }
        // Rows without an item code, such as a row still being filled, are not repriced.
        if (itemCode.Equals(string.Empty))
        {
            return;
        }

        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            // One item kind in the two group-priced document types takes its price from the detail
            // table instead of the pricing service.
            if (itemKind.Equals(StringTable.ains(1114674298)))
            {
                unitName = e.Value.ToString();

                if (documentType.Equals(DocumentTypes.GroupPricedA) || documentType.Equals(DocumentTypes.GroupPricedB))
                {
                    // For example, detail amounts of 40 and 60 under groupKey with a unit factor
                    // of 12 give 100 * 12 = 1200.
                    price = this.SumAmountByCode(groupKey);
                    unitRate = pricingService.GetBaseUnitFactor(itemCode, unitName);

                    // This path skips the rounding to AppSettings.MoneyRoundingDecimals that the other paths apply.
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price * unitRate);
                }
                else
                {
                    // An empty price option selects the default price, and any other value is
                    // passed as the level to GetItemPriceForLevel.
                    if (priceOption.Equals(string.Empty))
                    {
                        price = pricingService.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(),
                        unitName, quantity, categoryCombo.Text,
                        Convert.ToDecimal(amountEdit.EditValue));
                    }
                    else
                    {
                        price = pricingService.GetItemPriceForLevel(itemCode, customerLookUp.EditValue.ToString(),
                        unitName, quantity, categoryCombo.Text,
                        Convert.ToDecimal(amountEdit.EditValue),
                        priceOption);
                    }
                    price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                }
            }
            else
            {
                // Other item kinds are always priced by the service, whatever the document type.
                unitName = e.Value.ToString();

                if (priceOption.Equals(string.Empty))
                {
                    price = pricingService.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(),
                    unitName, quantity, categoryCombo.Text,
                    Convert.ToDecimal(amountEdit.EditValue));
                }
                else
                {
                    price = pricingService.GetItemPriceForLevel(itemCode, customerLookUp.EditValue.ToString(),
                    unitName, quantity, categoryCombo.Text,
                    Convert.ToDecimal(amountEdit.EditValue),
                    priceOption);
                }
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);

                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            }
            // These cells are read after the price has been written, so the line total uses the
            // row as it stands at this point.
            decimal amount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            string taxType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
            decimal lineTotal = pricingService.CalculateRateAmount(amount, rate, taxType);

            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), lineTotal);

            // pricingService.urd is called with 1 as its third argument. Its result is stored
            // separately from the price.
            decimal unitPrice = pricingService.urd(itemCode, unitName, 1);

            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitPrice);
        }

    }
    /// <summary>
    /// Checks an editor value before the grid accepts it, branching on the focused column. The item
    /// code column triggers a lookup that fills the row or rejects the entry. Unit, price and
    /// second-amount edits only set hasChanges, and in Update and Edit modes the last two also
    /// record pending values.
    /// </summary>
    private void OnEditorValidating(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        string inputCode;
        int rowHandle = -1;
        int result;
        decimal foundPrice = Convert.ToDecimal(0);
        string foundCode, foundUnit;
        decimal debitValue;

        debitValue = 0;
        foundCode = string.Empty;
        string foundName = string.Empty;
        string foundSpec = string.Empty;
        foundUnit = string.Empty;
        string foundGroup = string.Empty;
        string foundTax = string.Empty;
        string foundMaker = string.Empty;
        inputCode = string.Empty;
        string foundExtraOne = string.Empty;
        string foundExtraTwo = string.Empty;
        string foundRemark;
        decimal foundDiscount = Convert.ToDecimal(0);
        foundRemark = string.Empty;
        try
        {
            fieldName = gridView.FocusedColumn.FieldName;
            // GetSelectedRows()[0] throws when no row is selected. The catch then leaves rowHandle
            // at -1 and may leave fieldName empty, so no branch below runs.
            rowHandle = gridView.GetSelectedRows()[0];

            (gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846))).ToString();

            // In Update and Edit modes the price and second amount are captured before the edit.
            // foundPrice is also passed by reference into the lookup further down.
            if (currentMode == ValueConverter.EditMode.Update || currentMode == ValueConverter.EditMode.Edit)
            {
                foundPrice = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
                debitValue = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760780)));
            }
        }
        catch (Exception)
        {

        }
        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                inputCode = e.Value.ToString();
            }
            catch (Exception)
            {

            }

            // An empty entry is accepted without any lookup.
            if (inputCode.ToString().Equals(string.Empty))
            {
                return;
            }

            inputCode = inputCode.Trim();

            // Item codes are refused until OnInitNewRow has set isLoaded for a new row.
            if (!isLoaded)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            result = -1;

            // The ledger editor's value is set as the search key before the lookup runs.
            entryValidator.SetSearchKey(ledgerEdit.EditValue.ToString());
            result = entryValidator.LoadItemWithKindValueOutput(inputCode, imagePicture, infoLabel, ref foundCode, ref foundName, ref foundSpec, ref foundUnit, ref foundPrice, ref foundGroup,
                ref foundTax, ref foundMaker, ValueConverter.SearchScope.All, ref foundExtraOne, ref foundExtraTwo, ref foundDiscount, ref foundRemark);

            // Lookup results 0 and 1 both count as found. Any other result rejects the entry.
            if (result == 0 || result == 1)
            {
                // The found fields are passed through filter's setters in this order. The price
                // goes to eia in the two group-priced document types and to eib otherwise.
                filter.eia(foundCode);
                filter.eic(foundName);
                filter.eid(foundSpec);
                filter.eie(foundUnit);
                filter.eih(foundGroup);
                filter.eij(foundTax);

                if (documentType.Equals(DocumentTypes.GroupPricedA) || documentType.Equals(DocumentTypes.GroupPricedB))
                {
                    filter.eia(foundPrice);
                }
                else
                {
                    filter.eib(foundPrice);
                }

                filter.eil(foundMaker);
                filter.eif(foundExtraOne);
                filter.eig(foundExtraTwo);

                // eif has already received foundExtraOne and is called again here. It gets
                // foundDiscount, with foundRemark going to eiq, for one mode text, and 0 for every
                // other mode.
                if (modeComboBox.Text.Equals(StringTable.ains(1115022791)))
                {
                    filter.eif(foundDiscount);
                    filter.eiq(foundRemark);
                }
                else if (modeComboBox.Text.Equals(StringTable.ains(1114841010)))
                {
                    filter.eif(0);
                }
                else
                {
                    filter.eif(0);
                }
                // In both found cases the editor value becomes the code returned by the lookup,
                // not the typed text.
                if (result == 0)
                {
                    e.Value = foundCode;
                }
                else
                {
                    e.Value = foundCode;
                }
            }
            else
            {
                // Two keystrokes are sent before the editor is marked invalid. e.Value is cleared
                // so the rejected code is not kept in the cell.
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));

                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
        }
        else if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            // A unit edit only marks the document as changed. Repricing for it happens in
            // OnItemCellValueChanged.
            hasChanges = true;
            return;
        }
        else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)))
        {
            // Price and second-amount edits set hasChanges. In Update and Edit modes they also
            // store the pre-edit price, the pre-edit second amount and foundUnit as pending
            // values; foundUnit is still empty on this path.
            hasChanges = true;
            if (currentMode == ValueConverter.EditMode.Update || currentMode == ValueConverter.EditMode.Edit)
            {
                pendingCredit = foundPrice;
                pendingDebit = debitValue;
                pendingNote = foundUnit;
            }
        }
    }
    /// <summary>
    /// Works with OnEditorValidating and OnValidateRow through isLoaded. A negative row handle sets
    /// the flag when it is clear, and a non-negative handle clears it.
    /// </summary>
    private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;

        fieldName = gridView.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!isLoaded)
            {
                // If the item code column is focused, SetColumnFocus(false) runs first.
                // OnValidateRow later calls SetColumnFocus(true).
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    SetColumnFocus(false);
                }
                // When isLoaded is already true, a negative handle changes nothing.
                isLoaded = true;
                return;
            }
        }
        else
        {
            isLoaded = false;
        }
    }
    /// <summary>
    /// Cleans the committed row: it may reprice it, floors quantity for one unit type, rounds the
    /// price, forces quantity, price and second amount to be non-negative, then clears isLoaded
    /// for an accepted row.
    /// </summary>
    private void OnValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal quantity = Convert.ToDecimal(0);
        decimal price = Convert.ToDecimal(0);
        string itemCode;
        FieldValidator2 validator;
        decimal secondAmount = Convert.ToDecimal(0);
        string unitName;
        string unitType = string.Empty;
        string priceMode = string.Empty;
        string priceOption = string.Empty;
        itemCode = string.Empty;
        unitName = string.Empty;
        // don't use GetFocusedRowCellValue()
        try
        {
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            secondAmount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            // unitType and priceOption call ToString directly, so a null cell throws. Every read
            // after the failing one then keeps its default.
            unitType = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)).ToString();
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            unitName = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            priceMode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769789)));
            priceOption = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)).ToString();
        }
        catch (Exception)
        {

        }
        // A row without an item code is marked invalid and a key is sent. Processing still
        // continues, and the cleaned values below are written back anyway.
        if (itemCode.Equals(string.Empty))
        {
            e.Valid = false;
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        // The FieldValidator2 dialog reprices only for one price mode and only while isLoaded is
        // set. The dialog opens with the row's current price option.
        if (priceMode.Equals(StringTable.ains(1115388814)) && isLoaded)
        {
            hasChanges = true;

            validator = new FieldValidator2(itemCode);
            validator.SetCode(priceOption);

            // Result 0 accepts. An empty chosen code gives the default price and any other code
            // the level price; either way the chosen code is written to the price-option column.
            // Other results keep the current price.
            if (validator.ShowValidation() == 0)
            {
                if (validator.GetCode().Equals(string.Empty))
                {
                    price = pricingService.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(),
                    unitName, quantity, categoryCombo.Text,
                    Convert.ToDecimal(amountEdit.EditValue));
                }
                else
                {
                    price = pricingService.GetItemPriceForLevel(itemCode, customerLookUp.EditValue.ToString(),
                    unitName, quantity, categoryCombo.Text,
                    Convert.ToDecimal(amountEdit.EditValue),
                    validator.GetCode());
                }

                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769751), validator.GetCode());
            }
        }
        // Quantity is floored for one unit type, so 2.7 becomes 2. Floor runs before Abs, so -2.5
        // becomes -3 and then 3.
        if (unitType.Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);
        }

        // Rounding runs before Abs and uses Math.Round's default to-even mode. For example, with 2
        // decimals -12.345 becomes -12.34 and then 12.34.
        price = Math.Round(price, AppSettings.MoneyRoundingDecimals);

        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        secondAmount = Math.Abs(secondAmount);

        // All three values are written back, whether or not the row passed validation.
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), secondAmount);
        SetColumnFocus(true);

        // A negative handle makes editColumn editable again.
        if (e.RowHandle < 0)
        {
            editColumn.OptionsColumn.AllowEdit = true;
        }

        // Clearing isLoaded on an accepted row means the next item code needs another new-row start
        // before it is accepted.
        if (e.Valid) isLoaded = false;
    }
    private void HandleIdleEvent(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Makes the manual amount non-negative, so -15 becomes 15, then recomputes totals. A null edit
    /// value converts to 0.
    /// </summary>
    private void OnAmountLeave(object sender, EventArgs e)
    {
        manualAmountEdit.EditValue = Math.Abs(Convert.ToDecimal(manualAmountEdit.EditValue));
        RecalculateTotals();
    }
    private void HandleIdleEventTwo(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// Writes the current local time to dateStampEdit on each call, in the format taken from the
    /// string table.
    /// </summary>
    private void UpdateClock(object sender, EventArgs e)
    {
        dateStampEdit.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }
    /// <summary>
    /// In Edit and New modes, asks whether to save. Yes saves and keeps the form open, Cancel keeps
    /// it open, and No in New mode calls DeleteDocument(false) before closing.
    /// </summary>
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (currentMode == ValueConverter.EditMode.Edit || currentMode == ValueConverter.EditMode.New)
        {
            DialogResult answer = MessageBox.Show(String.Format(StringTable.ains(1114701815), documentNumberEdit.EditValue), AppInfo.Title,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                SaveDocument();
                // Closing is cancelled after a save, so the form stays open until it is closed
                // again.
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.No)
            {
                if (currentMode == ValueConverter.EditMode.New)
                {
                    DeleteDocument(false);
                }
            }
        }

        // The status text is cleared on every path that lets the close go ahead, including modes
        // that get no prompt.
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }
    private void OpenItemDetails(object sender, EventArgs e)
    {
        // Opens a modal report for the trimmed document number and the document type, with a fixed
        // file name.
        ReportDialog dialog = new ReportDialog(documentNo.Trim(), documentType);
        dialog.SetFileName(StringTable.ains(1115368714));
        dialog.ShowDialog();
    }
    private void LoadUnitPrice(object sender, System.EventArgs e)
    {
        // amountEdit takes the value returned for the selected category, and every line is then
        // recalculated from it.
        amountEdit.EditValue = codeValidator.GetExchangeRate(categoryCombo.Text);
        RecalculateLines();
    }
    private void OnSaveAndClose(object sender, EventArgs e)
    {
        ExitSuspendedMode();
    }
    private void OnRefreshRequested(object sender, EventArgs e)
    {
        ExitSuspendedMode();
    }

    /// <summary>
    /// Reloads the header from the record chosen in customerLookUp. The out parameters also
    /// overwrite calcMode, baseAmount, filterText and attachmentName.
    /// </summary>
    private void OnItemCodeChanged(object sender, EventArgs e)
    {
        string modeText;
        string comment = string.Empty;
        string category, branch;
        string recordName = string.Empty;
        category = string.Empty;
        modeText = string.Empty;
        branch = string.Empty;

        int count = 0;

        decimal value = 0;

        codeValidator.ReadRecordDetails(customerLookUp.EditValue.ToString(),
            out recordName, out comment, out category, out modeText, out branch, out count, out value, out calcMode, out baseAmount,
            out filterText, out attachmentName);

        categoryCombo.EditValue = category;
        commentMemo.Text = comment;
        modeComboBox.EditValue = modeText;

        // The branch lookup is filled only when the FillLinkedLookup setting is true.
        if (AppSettings.FillLinkedLookup.Equals(true))
        {
            branchLookUp.EditValue = branch;
        }

        // OnModeChanged is called with null arguments only if the combo holds modeText after the
        // assignment. If it does not, the call is skipped.
        if (modeComboBox.EditValue != null)
        {
            if (modeComboBox.EditValue.ToString().Equals(modeText))
            {
                OnModeChanged(null, null);
            }
        }

        ExitSuspendedMode();
    }
    private void OnQuantityLeave(object sender, EventArgs e)
    {
        // A zero, negative or empty amount is reset to 1 before the lines are recalculated. For
        // example, 0 becomes 1 and 2.5 stays 2.5.
        if (Convert.ToDecimal(amountEdit.EditValue) <= 0)
        {
            amountEdit.EditValue = 1m;
        }
        RecalculateLines();
        ExitSuspendedMode();
    }
    private void OnDiscountChanged(object sender, EventArgs e)
    {
        ExitSuspendedMode();
    }
    private void OnTaxChanged(object sender, EventArgs e)
    {
        ExitSuspendedMode();

    }
    private void OnUnitChanged(object sender, EventArgs e)
    {
        ExitSuspendedMode();
    }
    private void OnQuantityChanged(object sender, EventArgs e)
    {
        RecalculateTotals();
    }
    private void OnPriceChanged(object sender, EventArgs e)
    {
        RecalculateTotals();
    }
    private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Return sends a key sequence and then reaches the switch below, which has no case for it.
        if (e.KeyCode == Keys.Return)
        {
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114684991));
        }

        switch (e.KeyCode)
        {
            case System.Windows.Forms.Keys.F9:
                if (confirmButton.Enabled)
                {
                    OnEditClick(null, null);
                }
                break;
            // F11 moves focus to noteMemo before calling OnRefreshClick, so the control being left
            // runs its leave handling first. Only F11 and F12 set e.Handled.
            case System.Windows.Forms.Keys.F11:
                e.Handled = true;
                noteMemo.Focus();
                if (addButton.Enabled)
                {
                    OnRefreshClick(null, null);
                }
                break;
            case System.Windows.Forms.Keys.F12:
                e.Handled = true;
                if (primaryActionButton.Enabled)
                {
                    OnDeleteDocumentClick(null, null);
                }
                break;
            // Ctrl+P opens the item details only while deleteItemButton is enabled.
            case System.Windows.Forms.Keys.P:
                if (e.Control && deleteItemButton.Enabled)
                {
                    OpenItemDetails(null, null);
                }
                break;
            // Ctrl+End closes the form. A plain End moves to the manual amount when that editor is
            // enabled.
            case System.Windows.Forms.Keys.End:
                if (e.Control)
                {
                    OnCloseClick(null, null);
                }
                else if (manualAmountEdit.Enabled)
                {
                    manualAmountEdit.Focus();
                }
                break;
            case System.Windows.Forms.Keys.F7:
                if (copyButton.Enabled)
                {
                    AddRecord(null, null);
                }
                break;
            // PageDown moves into the grid, or out of the grid to dueDateEdit.
            case Keys.Next:
                if (!itemsGrid.Focused)
                {
                    itemsGrid.Focus();
                }
                else
                {
                    dueDateEdit.Focus();
                }
                break;
            case System.Windows.Forms.Keys.Prior:
                documentNumberEdit.Focus();
                break;
        }
    }
    private void OnItemPickerClick(object sender, EventArgs e)
    {
        LookupDialog dialog = new LookupDialog();

        // A result of 1 accepts the pick. The lookup is filtered, then the customer is set and the
        // category is taken from the picked code's first display name. Any other result clears the
        // customer.
        if (dialog.Run() == 1)
        {
            codeValidator.SetupLookUpFiltered(customerLookUp, StringTable.ains(1114699693));
            customerLookUp.EditValue = dialog.GetSelectedCode();
            categoryCombo.EditValue = codeValidator.GetFirstDisplayName(Convert.ToString(dialog.GetSelectedCode()));
            ExitSuspendedMode();
        }
        else
        {
            customerLookUp.EditValue = string.Empty;
        }
    }
    private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Delete removes the row and then still falls through to the checks below, so it is also
        // passed to OnFormKeyDown when key preview is off.
        if (e.KeyCode == Keys.Delete)
        {
            OnDeleteRowClick(null, null);
        }
        // PageDown in the grid always moves to dueDateEdit and is not forwarded.
        if (e.KeyCode == Keys.Next)
        {
            dueDateEdit.Focus();
        }
        else if (!base.KeyPreview)
        {
            OnFormKeyDown(sender, e);
        }
    }
    /// <summary>
    /// This help handler and the others below it only show a status text.
    /// </summary>
    private void OnHelpIntroClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }
    private void OnHelpSetupClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }
    private void OnHelpReportsClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }
    private void OnHelpPrintClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }
    private void OnHelpExportClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }
    private void OnHelpAboutClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }
    private void OnDialogEnter(object sender, EventArgs e)
    {
        // Key preview is turned off while this control has focus. OnGridKeyDown then forwards keys
        // to OnFormKeyDown itself, and OnDialogLeave turns key preview back on.
        base.KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText34);
    }
    private void OnDialogLeave(object sender, EventArgs e)
    {
        base.KeyPreview = true;

        // Totals are recomputed on leave only when hasUnsavedChanges was set, and the flag is then
        // reset.
        if (hasUnsavedChanges == true)
        {
            RecalculateTotals();
            hasUnsavedChanges = false;
        }
    }
    private void OnMenuNewClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }
    private void OnMenuEditClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }
    private void OnMenuDeleteClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }
    private void OnMenuRefreshClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        // Unlike the other menu handlers, this one also calls EditManualAmount with the same
        // arguments.
        EditManualAmount(sender, e);
    }
    private void OnMenuPrintClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }
    private void OnMenuExportClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }
    private void HandleIdleEventThree(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Fields A to E show one shared hint, and fields F to K clear the status text.
    /// </summary>
    private void OnFieldAEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnFieldBEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnFieldCEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnFieldDEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnFieldEEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnFieldFEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnFieldGEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnFieldHEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnFieldIEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnFieldJEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnFieldKEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnHelpTopicClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText54);
    }
    private void OnInvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // NoAction suppresses the grid's default handling of a row rejected in OnValidateRow.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }
    private void OnDateKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Next)
        {
            dueDateEdit.Focus();
        }
    }
    private void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotals();
    }
    private void OnCustomerChanged(object sender, EventArgs e)
    {
        // analysisCodeOne is the same field that OnContactEditClick passes to its dialog and reads
        // back.
        this.analysisCodeOne = branchLookUp.EditValue.ToString();
        RefreshDiscountInputs();
        ExitSuspendedMode();
    }
    private void OnCustomerPickerClick(object sender, EventArgs e)
    {
        SelectionDialog2 dialog = new SelectionDialog2();

        // A result of 1 filters the lookup and sets the chosen code. Any other result clears the
        // branch lookup.
        if (dialog.ShowAndGetResult() == 1)
        {
            codeValidator.SetupLookUpFiltered(branchLookUp, StringTable.ains(1114840329));
            branchLookUp.EditValue = dialog.GetSelectedCode();
            ExitSuspendedMode();
        }
        else
        {
            branchLookUp.EditValue = string.Empty;
        }
    }
    private void OnCustomerClear(object sender, EventArgs e)
    {
        HandleIdleEvent(null, null);
    }
    private void OnContactEditClick(object sender, EventArgs e)
    {
        ContactEditorForm dialog = new ContactEditorForm();

        // The overloads are called in order, boolean first and then four codes and four amounts;
        // the results are read back only when ShowAndGetResult returns 1.
        dialog.akoj(false);
        dialog.akoj(analysisCodeOne);
        dialog.akok(analysisCodeTwo);
        dialog.akol(analysisCodeThree);
        dialog.akom(analysisCodeFour);

        dialog.akoj(baseAmount2);
        dialog.akok(extraRate);
        dialog.akol(taxBase);
        dialog.akom(fourthDiscountTotal);

        if (dialog.ShowAndGetResult() == 1)
        {
            analysisCodeOne = Convert.ToString(dialog.avwp());
            analysisCodeTwo = dialog.akok();
            analysisCodeThree = dialog.akol();
            analysisCodeFour = dialog.akom();

            baseAmount2 = dialog.avwq();
            extraRate = dialog.avwt();
            taxBase = dialog.avwv();
            fourthDiscountTotal = dialog.avww();

            // branchLookUp is set to the returned first code, keeping it in step with
            // analysisCodeOne.
            branchLookUp.EditValue = analysisCodeOne;
            RefreshDiscountInputs();
            ExitSuspendedMode();
        }
    }
    private void OnOwnerPickerClick(object sender, EventArgs e)
    {
        // The dialog opens with statusText and customerPhone. Only a result of 1 updates
        // statusText, and totals are recomputed afterwards.
        ChoiceDialog dialog = new ChoiceDialog(false);

        dialog.SetSelectedValue(statusText);

        dialog.SetNote(customerPhone);

        if (dialog.ShowAndGetResult() == 1)
        {
            statusText = dialog.GetSelectedValue();

            RecalculateTotals();
            ExitSuspendedMode();
        }
    }
    /// <summary>
    /// Opens DetailForm2 for the selected row's item code. With no selection or a null code cell,
    /// the catch leaves the code empty and nothing opens.
    /// </summary>
    private void OnHistoryClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;

        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
        }
        catch (Exception)
        {

        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        DetailForm2 detailForm = new DetailForm2(itemCode);
        detailForm.ShowDialog();
    }
    private void HandleIdleEventFour(object sender, EventArgs e)
    {
    }
    private void OnSpinHandled(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        // This spin handler and the two after it mark the event as handled, which stops spin
        // actions from changing the editor value.
        e.Handled = true;
    }
    private void OnSpinUpHandled(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void OnSpinDownHandled(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void OnSearchTextLeave(object sender, System.EventArgs e)
    {
        // Rows are repriced only when the setting matches a fixed string and the trimmed customer
        // value differs from lastSearchText. lastSearchText is updated only after a repricing, so
        // leaving twice with the same value reprices once.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114680445)) && !customerLookUp.EditValue.ToString().Trim().Equals(this.lastSearchText.Trim()))
        {
            this.RecalculateRows();
            lastSearchText = customerLookUp.EditValue.ToString().Trim();
        }
    }
    /// <summary>
    /// Adds the amount column of every detailTable row whose group field text equals code. Equals
    /// is case-sensitive, and no match gives 0. For example, two matching rows of 40 and 60 give
    /// 100.
    /// </summary>
    private decimal SumAmountByCode(string code)
    {
        decimal total = 0;
        foreach (DataRow row in detailTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1115390203)]).Equals(code))
            {
                total += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            }
        }
        return total;
    }
    /// <summary>
    /// Only the first discount is applied; the other three parameters are ignored. For example,
    /// quantity 3, price 20 and a 10% discount give (20 - 2) * 3 = 54, rounded to AppSettings.TotalRoundingDecimals
    /// places.
    /// </summary>
    private decimal ComputeNetAmount(decimal quantity, decimal price, decimal discountPercent, decimal secondDiscount, decimal thirdDiscount, decimal fourthDiscount)
    {
        decimal result;
        // The percentage is taken from the unit price before multiplying by quantity. A discount
        // of 100 gives 0, and a negative discount raises the price: -10 turns a price of 20 into
        // 22.
        result = Math.Round((price - (discountPercent / 100 * price)) * quantity, AppSettings.TotalRoundingDecimals);
        return result;
    }
}
