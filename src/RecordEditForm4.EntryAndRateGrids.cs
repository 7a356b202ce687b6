/*
 * Handles editing on a master item grid and two detail grids: row deletion, checks on item codes
 * and units, filling a row when a code is chosen, and repricing. The entry-grid and rate-grid
 * handlers are thin wrappers that pass their own view, item table and unit combo to shared
 * helpers, so both grids follow one path. Field names and messages come from StringTable through
 * numeric ids. Shared state links the handlers: awaitingNewRow gates the duplicate-code check,
 * refreshPending defers a total recalculation, and currentEntry carries item data from editor
 * validation to the later cell-change handler.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm4 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Ids passed to StringTable.GetString for field names and messages. One id yields one column
    /// name, so the shared helpers can address the same columns in either detail grid.
    /// </summary>
    private const int CodeFieldId = 1114773296;
    private const int UnitFieldId = 1114663655;
    private const int QuantityFieldId = 1114698715;
    private const int PriceFieldId = 1114663786;
    private const int AmountFieldId = 1114637804;
    private const int StateFieldId = 1114638846;
    /// <summary>
    /// State-column values: the first is written when a code first fills a row with an empty state.
    /// The second is written on later quantity or price edits to a row not marked with the first.
    /// </summary>
    private const int NewStateId = 1114642196;
    private const int ChangedStateId = 1114642200;
    private const int KeyFieldId = 1114679833;
    private const int DescriptionFieldId = 1114645252;
    private const int RetryKeysId = 1114641750;
    private const int SelectRowMessageId = 1114827043;
    private const int ConfirmDeleteMessageId = 1114775458;

    /// <summary>
    /// Paired by index: the value read from DeletedSourceFieldIds[i] on the removed row is stored
    /// under DeletedTargetFieldIds[i] in deletedRowsTable. Both arrays must keep the same length
    /// and order, and extraValues is sized from the source array.
    /// </summary>
    private static readonly int[] DeletedSourceFieldIds = { 1114783444, 1114783438, 1114783480, 1114783474, 1114783468, 1114783462 };
    private static readonly int[] DeletedTargetFieldIds = { 1114783693, 1114783737, 1114783733, 1114783713, 1114783645, 1114783625 };

    //=====================================GRID MASTER==========================================================
    private void DeletePrimaryRow(object sender, EventArgs e) {
        // Every value starts empty, so a failed read below leaves empty strings rather than nulls.
        int rowHandle = -1;
        string rowKey = string.Empty;
        string lineNo = string.Empty;
        string itemCode = string.Empty;
        string rowStatus = string.Empty;
        string[] extraValues = new string[DeletedSourceFieldIds.Length];
        for (int i = 0; i < extraValues.Length; i++)
            extraValues[i] = string.Empty;

        // Any exception is swallowed, including one with no selection (GetSelectedRows()[0]
        // throws) or a null cell (ToString throws). Values read before the failure are kept and
        // the rest stay empty, so an unreadable item code ends the method at the next check.
        try {
            rowHandle = itemsGridView.GetSelectedRows()[0];
            rowKey = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114644440)).ToString();
            lineNo = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663214)).ToString();
            itemCode = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663403)).ToString();
            rowStatus = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114783239)).ToString();
            for (int i = 0; i < DeletedSourceFieldIds.Length; i++)
                extraValues[i] = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(DeletedSourceFieldIds[i])).ToString();
        } catch (Exception) {
        }

        if (itemCode.Equals(string.Empty)) {
            MessageBox.Show(StringTable.GetString(1114685906), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Permission and CheckLineRemoval checks apply only in Edit and View mode. A zero result
        // from CheckLineRemoval cancels the delete.
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View) {
            if (!lookupService2.HasPermission(StringTable.GetString(1114774287), PermissionChecker.AccessLevel.Delete, true, out lookupMessage))
                return;
            if (changeTracker.CheckLineRemoval(codeEdit2.Text, itemCode, true) == 0)
                return;
        }

        // A row whose status equals this resolved string is refused with a warning before any
        // confirmation is asked.
        if (rowStatus.Equals(StringTable.GetString(1114785673))) {
            MessageBox.Show(StringTable.GetString(1114785229), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (MessageBox.Show(StringTable.GetString(1114784375) + itemCode + StringTable.GetString(1114784274), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;

        // Totals are recomputed right after removal, so they are current even when New mode
        // returns below without recording the deletion.
        itemsGridView.DeleteRow(rowHandle);
        RecalculateTotals();
        // In New mode the row is only removed from the grid and nothing is added to
        // deletedRowsTable.
        if (editMode == ValueConverter.EditMode.New)
            return;

        // The deletion record stores line number, item code and row key under the target column
        // names, plus the six extra values copied in order.
        DataRow deletedRow = deletedRowsTable.NewRow();
        deletedRow[StringTable.GetString(1114663214)] = lineNo;
        deletedRow[StringTable.GetString(1114663403)] = itemCode;
        deletedRow[StringTable.GetString(1114783710)] = rowKey;
        for (int i = 0; i < DeletedTargetFieldIds.Length; i++)
            deletedRow[StringTable.GetString(DeletedTargetFieldIds[i])] = extraValues[i];
        deletedRowsTable.Rows.Add(deletedRow);
        RecalculateTotals();
    }

    private void NormalizeAmount(object sender, EventArgs e) {
        // Only the magnitude is kept: a typed -12.5 becomes 12.5 before totals are recomputed.
        decimal amount = Convert.ToDecimal(amountEdit4.EditValue);
        amountEdit4.EditValue = Math.Abs(amount);
        RecalculateTotals();
    }

    private void RefreshTotals(object sender, EventArgs e) {
        RecalculateTotals();
    }

    //=====================================================GRID DETAIL=========================================
    private void DeleteEntryRow(object sender, EventArgs e) {
        DeleteSelectedDetailRow(entriesGridView);
    }

    private void DeleteRateRow(object sender, EventArgs e) {
        DeleteSelectedDetailRow(balanceGridView);
    }

    /// <summary>
    /// The try only checks that a row is selected and its key cell can be turned into text; the
    /// value read is discarded. No selection or a null key shows the select-row message and stops.
    /// </summary>
    private void DeleteSelectedDetailRow(GridView view) {
        int rowHandle = -1;
        try {
            rowHandle = view.GetSelectedRows()[0];
            view.GetRowCellValue(rowHandle, StringTable.GetString(KeyFieldId)).ToString();
        } catch (Exception) {
            MessageBox.Show(StringTable.GetString(SelectRowMessageId), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // Deletion needs a Yes answer, but RecalculateTotals runs after either answer.
        if (MessageBox.Show(string.Format(StringTable.GetString(ConfirmDeleteMessageId)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            view.DeleteRow(rowHandle);
        RecalculateTotals();
    }

    /// <summary>
    /// Turns form key preview off. EnableKeyPreview turns it back on and then runs any deferred
    /// total recalculation once, clearing refreshPending.
    /// </summary>
    private void DisableKeyPreview(object sender, EventArgs e) {
        this.KeyPreview = false;
    }

    private void EnableKeyPreview(object sender, EventArgs e) {
        this.KeyPreview = true;
        if (refreshPending) {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    /// <summary>
    /// NoAction stops the grid from showing its own message for a row that failed validation.
    /// </summary>
    private void SuppressEntryInvalidRowDialog(object sender, InvalidRowExceptionEventArgs e) {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void RefreshOnEntryRowObjectChange(object sender, RowObjectEventArgs e) {
        RecalculateTotals();
    }

    private void ValidateEntryRow(object sender, ValidateRowEventArgs e) {
        ValidateCodeAndUnit(entriesGridView, e);
    }

    private void DisableEntryPopupMenu(object sender, PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }

    private void TrackEntryNewRow(object sender, InitNewRowEventArgs e) {
        TrackNewRow(e.RowHandle);
    }

    private void ToggleNewRowCodeEditable(object sender, FocusedRowChangedEventArgs e) {
        // Negative handles, such as the grid's new-item row, make the code column editable; for
        // rows already in the grid the code stays read-only.
        newRowCodeColumn.OptionsColumn.AllowEdit = e.FocusedRowHandle < 0;
    }

    private void ValidateEntryEditor(object sender, BaseContainerValidateEditorEventArgs e) {
        ValidateItemCodeEditor(entriesGridView, primaryItemsTable, e);
    }

    private void ApplyEntryCellChange(object sender, CellValueChangedEventArgs e) {
        ApplyItemCellChange(entriesGridView, entryComboBox, e);
    }

    private void UpdateEntryAmount(object sender, CellValueChangedEventArgs e) {
        UpdatePriceForUnit(entriesGridView, e);
    }

    private void SyncEntryComboSelection(object sender, SelectionChangedEventArgs e) {
        SyncComboSelection(entriesGridView, entryComboBox);
    }

    /// <summary>
    /// Rate-grid counterparts of the entry-grid handlers above, with the same behaviour on
    /// balanceGridView.
    /// </summary>
    private void DisableRateKeyPreview(object sender, EventArgs e) {
        this.KeyPreview = false;
    }

    private void EnableRateKeyPreview(object sender, EventArgs e) {
        this.KeyPreview = true;
        if (refreshPending) {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    private void SuppressRateInvalidRowDialog(object sender, InvalidRowExceptionEventArgs e) {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void RefreshOnRateRowObjectChange(object sender, RowObjectEventArgs e) {
        RecalculateTotals();
    }

    private void ValidateRateRow(object sender, ValidateRowEventArgs e) {
        ValidateCodeAndUnit(balanceGridView, e);
    }

    private void DisableRatePopupMenu(object sender, PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }

    private void TrackRateNewRow(object sender, InitNewRowEventArgs e) {
        TrackNewRow(e.RowHandle);
    }

    private void ToggleNewRowDescriptionEditable(object sender, FocusedRowChangedEventArgs e) {
        // As on the entry grid, only a negative focused handle lets the description column be
        // edited.
        newRowDescriptionColumn.OptionsColumn.AllowEdit = e.FocusedRowHandle < 0;
    }

    private void ValidateRateEditor(object sender, BaseContainerValidateEditorEventArgs e) {
        ValidateItemCodeEditor(balanceGridView, secondaryItemsTable, e);
    }

    private void ApplyRateCellChange(object sender, CellValueChangedEventArgs e) {
        ApplyItemCellChange(balanceGridView, rateComboBox, e);
    }

    private void UpdateRateAmount(object sender, CellValueChangedEventArgs e) {
        UpdatePriceForUnit(balanceGridView, e);
    }

    private void SyncRateComboSelection(object sender, SelectionChangedEventArgs e) {
        SyncComboSelection(balanceGridView, rateComboBox);
    }

    /// <summary>
    /// Rejects a row whose code or unit is blank after trimming and sends the retry keystrokes for
    /// each blank field. If a cell cannot be read, for example a null value, validation ends
    /// without a verdict and awaitingNewRow is left as it was.
    /// </summary>
    private void ValidateCodeAndUnit(GridView view, ValidateRowEventArgs e) {
        string code = string.Empty;
        string unit = string.Empty;
        try {
            code = view.GetRowCellValue(e.RowHandle, StringTable.GetString(CodeFieldId)).ToString();
            unit = view.GetRowCellValue(e.RowHandle, StringTable.GetString(UnitFieldId)).ToString();
        } catch (Exception) {
            return;
        }

        if (code.Trim().Equals(string.Empty)) {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(RetryKeysId));
        }
        if (unit.Trim().Equals(string.Empty)) {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(RetryKeysId));
        }
        // Only a valid row ends new-row entry; a rejected row keeps the duplicate check in the
        // editor validation for the code entered next.
        if (e.Valid)
            awaitingNewRow = false;
    }

    /// <summary>
    /// InitNewRow reports a negative handle for a row being added, which arms the duplicate-code
    /// check; a non-negative handle disarms it.
    /// </summary>
    private void TrackNewRow(int rowHandle) {
        if (rowHandle < 0) {
            if (!awaitingNewRow)
                awaitingNewRow = true;
        } else {
            awaitingNewRow = false;
        }
    }

    private void ValidateItemCodeEditor(GridView view, DataTable itemsTable, BaseContainerValidateEditorEventArgs e) {
        string fieldName = string.Empty;
        try {
            fieldName = view.FocusedColumn.FieldName;
        } catch (Exception) {
        }

        // Only edits in the code column are checked; other columns pass through untouched.
        if (!fieldName.Equals(StringTable.GetString(CodeFieldId)))
            return;

        string enteredCode = string.Empty;
        try {
            enteredCode = e.Value.ToString().Trim();
        } catch (Exception) {
        }
        if (enteredCode.Equals(string.Empty))
            return;

        string itemCode = string.Empty;
        string itemName = string.Empty;
        string description = string.Empty;
        string unit = string.Empty;
        string category = string.Empty;
        string group = string.Empty;
        decimal price = decimal.Zero;

        // Lookup results 0 and 1 accept the code. The item's fields are staged in currentEntry for
        // ApplyItemCellChange, and the editor value becomes the code returned by the lookup rather
        // than the typed text. Any other result clears the value, marks it invalid and sends the
        // retry keystrokes twice.
        int result = lookupService.LoadItemByBoolFlags(enteredCode, false, true, ref itemCode, ref itemName, ref description, ref unit, ref price, ref category, ref group);
        if (result == 0 || result == 1) {
            currentEntry.SetCode(itemCode);
            currentEntry.SetName(itemName);
            currentEntry.SetDescription(description);
            currentEntry.SetUnit(unit);
            currentEntry.SetCategory(category);
            currentEntry.SetPrice(price);
            currentEntry.SetGroup(group);
            currentEntry.SetNote(string.Empty);
            e.Value = itemCode;
        } else {
            SendKeys.Send(StringTable.GetString(RetryKeysId));
            SendKeys.Send(StringTable.GetString(RetryKeysId));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
        }

        // Re-reads the value the lookup left. When e.Value is null, ToString throws and
        // enteredCode keeps the typed code, so the checks below still run on it.
        try {
            enteredCode = e.Value.ToString().Trim();
        } catch (Exception) {
        }
        if (enteredCode.Equals(string.Empty)) {
            SendKeys.Send(StringTable.GetString(RetryKeysId));
            return;
        }
        // The duplicate check runs only while a new row is being entered, so editing an existing
        // row never fails it.
        if (!awaitingNewRow)
            return;

        // A code that ValueConverter.CountRows finds already present in the grid's items table is
        // refused for the new row.
        if (ValueConverter.CountRows(itemsTable, StringTable.GetString(CodeFieldId), enteredCode) > 0) {
            e.ErrorText = UiHelper.LocalizedText06;
            e.Valid = false;
        }
    }

    /// <summary>
    /// Branches on the edited column. A code change fills the row from currentEntry, so it depends
    /// on ValidateItemCodeEditor having staged that item during the same edit. Quantity and price
    /// changes recompute the amount and mark the row changed unless it is new.
    /// </summary>
    private void ApplyItemCellChange(GridView view, RepositoryItemComboBox unitCombo, CellValueChangedEventArgs e) {
        object newValue = e.Value;
        string code = string.Empty;
        string unit = string.Empty;
        string state = string.Empty;
        decimal quantity = decimal.Zero;
        decimal price = decimal.Zero;

        try {
            state = view.GetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId)).ToString();
        } catch (Exception) {
        }

        if (e.Column.FieldName.Equals(StringTable.GetString(CodeFieldId))) {
            code = currentEntry.GetCode();
            string description = currentEntry.GetDescription();
            unit = currentEntry.GetUnit();
            // Quantity falls back to 1 when the existing cell value cannot be converted, as for a
            // row just added.
            quantity = decimal.One;
            try {
                quantity = Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId)));
            } catch (Exception) {
            }
            // Price comes from changeTracker for the code and unit at the configured price level.
            // The amount cell is not set in this branch.
            price = changeTracker.GetPrice(code, unit, AppSettings.PriceLevel, decimal.One);

            if (state.Equals(string.Empty))
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId), StringTable.GetString(NewStateId));
            // Blanks the key cell on a code change, then fills the unit combo with the units for
            // the new code.
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(KeyFieldId), string.Empty);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(DescriptionFieldId), description);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(UnitFieldId), unit);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId), quantity);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(PriceFieldId), price);
            comboLoader.FillRepositoryByQuery(unitCombo, code);
        } else if (e.Column.FieldName.Equals(StringTable.GetString(QuantityFieldId))) {
            try {
                code = view.GetRowCellValue(e.RowHandle, StringTable.GetString(CodeFieldId)).ToString();
                unit = view.GetRowCellValue(e.RowHandle, StringTable.GetString(UnitFieldId)).ToString();
                // Negative quantities count as positive: quantity -3 at price 4.50 gives amount
                // 13.50. Any failure in this branch leaves the remaining cells unchanged.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                price = changeTracker.GetPrice(code, unit, AppSettings.PriceLevel, decimal.One);
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(PriceFieldId), price);
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(AmountFieldId), price * quantity);
                if (!state.Equals(StringTable.GetString(NewStateId)))
                    view.SetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId), StringTable.GetString(ChangedStateId));
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(PriceFieldId))) {
            try {
                // The amount uses the magnitudes of both values: price 2.5 and quantity 4 give
                // amount 10.
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId))));
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(AmountFieldId), price * quantity);
                if (!state.Equals(StringTable.GetString(NewStateId)))
                    view.SetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId), StringTable.GetString(ChangedStateId));
            } catch (Exception) {
            }
        }
        RecalculateTotals();
    }

    /// <summary>
    /// Decides from the focused column, not e.Column, and reprices only when that is the unit
    /// column. The quantity conversion result is unused, but a failed conversion leaves fieldName
    /// empty and skips repricing.
    /// </summary>
    private void UpdatePriceForUnit(GridView view, CellValueChangedEventArgs e) {
        string code = string.Empty;
        string fieldName = string.Empty;
        try {
            code = Convert.ToString(view.GetRowCellValue(e.RowHandle, StringTable.GetString(CodeFieldId)));
            Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId)));
            fieldName = view.FocusedColumn.FieldName;
        } catch (Exception) {
        }

        if (code.Equals(string.Empty))
            return;

        if (fieldName.Equals(StringTable.GetString(UnitFieldId))) {
            // The price is looked up for the newly chosen unit; quantity and amount are left as
            // they were.
            string unit = e.Value.ToString();
            decimal price = changeTracker.GetPrice(code, unit, AppSettings.PriceLevel, decimal.One);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(PriceFieldId), price);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Loads the unit combo with units for the selected row's code, or for an empty code when
    /// nothing is selected. Selecting an existing row ends new-row entry, and a deferred
    /// recalculation runs once here.
    /// </summary>
    private void SyncComboSelection(GridView view, RepositoryItemComboBox combo) {
        string code = string.Empty;
        int rowHandle = -1;
        try {
            rowHandle = view.GetSelectedRows()[0];
            code = view.GetRowCellValue(rowHandle, StringTable.GetString(CodeFieldId)).ToString();
        } catch (Exception) {
        }

        if (rowHandle >= 0)
            awaitingNewRow = false;
        comboLoader.FillRepositoryByQuery(combo, code);
        if (refreshPending) {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    private void NormalizeDiscount(object sender, EventArgs e) {
        // Like the amount, the discount is stored as its absolute value before totals are
        // recomputed.
        decimal discount = Convert.ToDecimal(discountEdit.EditValue);
        discountEdit.EditValue = Math.Abs(discount);
        RecalculateTotals();
    }

    private void UpdateTotalLabel(object sender, EventArgs e) {
        // The label shows what editHelper.FindIitValue returns for the lookup's current value,
        // then totals are recomputed; the two handlers below do the same for their own lookups.
        totalLabel.Text = editHelper.FindIitValue(filterLookup2.EditValue.ToString());
        RecalculateTotals();
    }

    private void UpdateAverageLabel(object sender, EventArgs e) {
        averageLabel.Text = editHelper.FindIitValue(countryLookup.EditValue.ToString());
        RecalculateTotals();
    }

    private void UpdateThirdInfoLabel(object sender, EventArgs e) {
        thirdInfoLabel.Text = editHelper.FindIitValue(categoryLookup.EditValue.ToString());
        RecalculateTotals();
    }

    private void RefreshOnDiscountChange(object sender, EventArgs e) {
        RecalculateTotals();
    }

    private void RefreshOnTaxChange(object sender, EventArgs e) {
        RecalculateTotals();
    }
}
