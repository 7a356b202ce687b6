/*
 * Handles events for a record editor form that has two editable line grids, balanceView for items
 * and componentGridView for components, plus several header edit boxes. When a code is typed into
 * a grid, the editor validation looks the item up through itemLookup and parks the details in the
 * shared lineItem. The grid's CellValueChanged handler then fills the rest of the row from
 * lineItem and prices it with priceCalculator, so validation has to run before that handler.
 * Quantity and price edits recompute amount as price times quantity, and almost every change ends
 * in RecalculateTotals. Both grids share the isRowValidating flag, which turns on the
 * duplicate-code check for new rows, and the refreshPending flag, which holds back one
 * recalculation until the next activation or selection change.
 */
using System;
using Collections = System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using WinForms = System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using SysData = System.Data;
using DevExpress.XtraGrid.Columns;

public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm
{
    #region "gister"
    /// <summary>
    /// Shows an informational message when AppSettings.CurrentName is blank or only whitespace.
    /// With a plain EventArgs the handler cannot stop the action that raised it.
    /// </summary>
    private void ValidateNameRequired(object sender, System.EventArgs e)
    {
        if (AppSettings.CurrentName.Trim().Equals(string.Empty))
        {
            WinForms.MessageBox.Show(StringTable.GetString(1114773514), AppInfo.Title, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Asterisk);
            return;
        }
    }
    /// <summary>
    /// Forwards the request to RecalculateTotals, which every totals refresh in this file goes
    /// through.
    /// </summary>
    private void HandleRecalcRequest(object sender, System.EventArgs e)
    {
        RecalculateTotals();
    }
    /// <summary>
    /// Turns off form-level key preview, so keystrokes reach the focused control without passing
    /// through the form's key handlers first.
    /// </summary>
    private void DisableKeyPreview2(object sender, System.EventArgs e)
    {
        base.KeyPreview = false;
    }
    /// <summary>
    /// Turns key preview back on and runs any recalculation that was held back. Clearing
    /// refreshPending after the recalculation means one request is served once.
    /// </summary>
    private void ActivateFormKeys(object sender, System.EventArgs e)
    {
        base.KeyPreview = true;
        if (refreshPending) {
            RecalculateTotals();
            refreshPending = false;
        }
    }
    /// <summary>
    /// Has the same body as ActivateFormKeys, so whichever of the two runs first serves the pending
    /// flag and the other finds it already cleared.
    /// </summary>
    private void ActivateFormKeysOnShown(object sender, System.EventArgs e)
    {
        base.KeyPreview = true;
        if (refreshPending) {
            RecalculateTotals();
            refreshPending = false;
        }
    }
    /// <summary>
    /// Has the same effect as DisableKeyPreview2, attached to a different event.
    /// </summary>
    private void DisableKeyPreviewOnHide(object sender, System.EventArgs e)
    {
        base.KeyPreview = false;
    }
    #endregion

    #region "NPL_Kho_"
    /// <summary>
    /// Negative row handles are not data rows, for example the grid's new-item row. Cost can
    /// therefore be typed only while such a row is focused, and it is locked on existing rows.
    /// </summary>
    private void SetItemCostEditable(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0) {
            itemCostColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        itemCostColumn.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Checks a code typed into the item grid's code column. An empty entry is accepted as is. A
    /// match from the lookup replaces the typed text and fills lineItem. A failed lookup or a
    /// duplicate code on a new row marks the editor invalid.
    /// </summary>
    private void ValidateItemEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string enteredCode;
        int rowHandle;
        string itemCode;
        int lookupResult;
        string fieldName = string.Empty;
        rowHandle = -1;
        enteredCode = string.Empty;
        string shortName, itemName, unit, groupCode, categoryCode, note;
        decimal price;
        price = new decimal();
        itemCode = string.Empty;
        shortName = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;
        groupCode = string.Empty;
        categoryCode = string.Empty;
        note = string.Empty;
        // fieldName is assigned before anything that can throw, so a missing selection (index
        // error) or a null cell (ToString error) still leaves the column name for the check below.
        // The other cell reads are not kept.
        try {
            fieldName = balanceView.FocusedColumn.FieldName;
            rowHandle = balanceView.GetSelectedRows()[0];
            balanceView.GetRowCellValue(rowHandle, StringTable.GetString(1114638846)).ToString();
            balanceView.GetRowCellValue(rowHandle, StringTable.GetString(1114773296)).ToString();
            balanceView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
        } catch (System.Exception) {}
        // Only edits in the code column are checked here; other columns pass through untouched.
        if (fieldName.Equals(StringTable.GetString(1114773296))) {
            // A null e.Value throws inside ToString, which is caught and leaves enteredCode empty,
            // so the early return accepts the empty value.
            try {
                enteredCode = e.Value.ToString().Trim();
            } catch (System.Exception) {}
            if (enteredCode.ToString().Equals(string.Empty)) {
                return;
            }
            // Fills the ref outputs from the lookup. Results 0 and 1 both count as a match, and
            // any other result rejects the entry.
            lookupResult = itemLookup.LoadItemByBoolFlags(enteredCode, false, true, ref itemCode, ref shortName, ref itemName, ref unit, ref price, ref groupCode, ref categoryCode);
            if (lookupResult == 0 || lookupResult == 1) {
                // The looked-up fields are parked in lineItem because the CellValueChanged
                // handler that fills the rest of the row reads them from there after this
                // validation succeeds.
                lineItem.SetCode(itemCode);
                lineItem.SetShortName(shortName);
                lineItem.SetItemName(itemName);
                lineItem.SetUnit(unit);
                lineItem.SetGroupCode(groupCode);
                lineItem.SetPrice(price);
                lineItem.SetCategoryCode(categoryCode);
                lineItem.SetNote(note);
                if (lookupResult == 0) {
                    // In both cases the editor value becomes the code returned by the lookup, not
                    // the text the user typed.
                    e.Value = itemCode;
                } else {
                    e.Value = itemCode;
                }
            } else {
                // After a failed lookup the value is cleared, the error text is set from
                // LocalizedText02 and the editor is marked invalid. SendKeys posts the same
                // keystroke twice to the active control.
                WinForms.SendKeys.Send(StringTable.GetString(1114641750));
                WinForms.SendKeys.Send(StringTable.GetString(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
            // After a failed lookup e.Value is null, so ToString throws and enteredCode keeps the
            // earlier typed text. The empty check below then does not fire, and the duplicate
            // check runs on that text.
            try {
                enteredCode = e.Value.ToString().Trim();
            } catch (System.Exception) {}
            if (enteredCode.Equals(string.Empty)) {
                WinForms.SendKeys.Send(StringTable.GetString(1114641750));
                return;
            }
            // The duplicate search runs only while a new row is being entered. Changing the code
            // of an existing row skips it.
            if (! isRowValidating) {
                return;
            }
            // Counts rows in itemTable whose code column equals the entered code. Even one match
            // rejects the value with LocalizedText06.
            if (ValueConverter.CountMatches(itemTable, StringTable.GetString(1114773296), enteredCode) > 0) {
                e.ErrorText = UiHelper.LocalizedText06;
                e.Valid = false;
            }
        }
    }
    /// <summary>
    /// Reloads unitComboBox for the code of the first selected row. When nothing is selected or the
    /// code cell is null, code stays empty and the combo is filled for an empty code.
    /// </summary>
    private void SyncComboOnSelection(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        string code = string.Empty;
        int rowHandle = -1;
        try {
            rowHandle = balanceView.GetSelectedRows()[0];
            code = balanceView.GetRowCellValue(rowHandle, StringTable.GetString(1114773296)).ToString();
        } catch (System.Exception) {}
        // Selecting a real data row (handle 0 or more) ends new-row mode, so later code edits on
        // that row skip the duplicate check.
        if (rowHandle >= 0) {
            isRowValidating = false;
        }
        appDataService.FillRepositoryByQuery(unitComboBox, code);
        if (refreshPending) {
            RecalculateTotals();
            refreshPending = false;
        }
    }
    /// <summary>
    /// Re-prices the row after a unit change. The test uses the focused column rather than
    /// e.Column, so the handler reacts whenever the unit column holds focus.
    /// </summary>
    private void ApplyPriceOnFieldChange(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price;
        price = new decimal();
        try {
            // Convert.ToString returns an empty string for a null cell, so a row without a code
            // returns at the check below.
            code = System.Convert.ToString(balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296)));
            // The converted quantity is discarded. An empty quantity reads as 0, so fieldName is still read.
            ValueConverter.ToDecimal(balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            fieldName = balanceView.FocusedColumn.FieldName;
        } catch (System.Exception) {}
        if (code.Equals(string.Empty)) {
            return;
        }
        if (fieldName.Equals(StringTable.GetString(1114663655)))
        {
            unit = e.Value.ToString();
            // Asks priceCalculator for the price of this code in the new unit from the price list
            // in AppSettings. Every pricing call in this file passes decimal.One as the last
            // argument.
            price = priceCalculator.GetUnitPrice(code, unit, AppSettings.PriceListCode, decimal.One);
            balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
            RecalculateTotals();
        }
    }
    /// <summary>
    /// Keeps a row consistent after a cell changes. Setting the code fills name, unit, quantity and
    /// price. Changing the quantity re-prices the row and sets the amount. Changing the price sets
    /// the amount. The status cell gets one marker on code entry when it is blank, and a second
    /// marker after quantity or price edits unless it already holds the first.
    /// </summary>
    private void RecalculateItemRow(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        decimal price, quantity;
        string unit, code, status;
        decimal amount;
        string itemName;
        object newValue = e.Value;
        quantity = new decimal();
        price = new decimal();
        amount = new decimal();
        itemName = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        status = string.Empty;
        int existingCount = -1;
        try {
            // A null status cell, as on a fresh row, throws in ToString, so status stays empty and
            // the code branch writes the first marker.
            status = balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114638846)).ToString();
        } catch (System.Exception) {}
        if (e.Column.FieldName.Equals(StringTable.GetString(1114773296)))
        {
            // The lookup details come from lineItem, set by ValidateItemEditor, so this branch
            // expects that validation to have run for the same code just before.
            code = e.Value.ToString();
            // The name and unit come from lineItem. The lineItem price is replaced below by
            // priceCalculator's price for that unit.
            itemName = lineItem.GetItemName();
            unit = lineItem.GetUnit();
            price = lineItem.GetPrice();
            // The default of 1 survives only when the conversion throws, for example on a DBNull
            // cell. A null cell converts to 0.
            quantity = decimal.One;
            try {
                quantity = System.Convert.ToDecimal(balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            } catch (System.Exception ex) {}
            price = priceCalculator.GetUnitPrice(code, unit, AppSettings.PriceListCode, decimal.One);
            string lineKey = string.Empty;
            // existingCount is -1 at this point, so this branch runs: it sets a blank status,
            // writes an empty string to the key cell and writes name, unit, quantity and price.
            if (existingCount <= 0) {
                if (status.Equals(string.Empty))
                {
                    balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642196));
                }
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114679833), lineKey);
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), itemName);
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                // SetRowCellValue raises CellValueChanged again, so writing the quantity re-enters
                // this handler through the quantity branch, which computes the amount.
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
            } else {
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), itemName);
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
            }
            // Refills unitComboBox through the same query used on selection change, keyed by the
            // new code.
            appDataService.FillRepositoryByQuery(unitComboBox, code);
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114698715)))
        {
            try
            {
                code = balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296)).ToString();
                unit = balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)).ToString();
                // The absolute value is used only for the amount and is not written back to the
                // quantity cell. For example, a quantity of -3 at a price of 12.5 gives an amount
                // of 37.5. Conversion or pricing failures happen before any write, so the row is
                // left unchanged.
                quantity = System.Math.Abs(System.Convert.ToDecimal(newValue));
                price = priceCalculator.GetUnitPrice(code, unit, AppSettings.PriceListCode, decimal.One);
                amount = price * quantity;
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), amount);
                if (! status.Equals(StringTable.GetString(1114642196)))
                {
                    balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception)
            {}
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114663786)))
        {
            try
            {
                // The price is not fetched again here. The amount is |new price| times |quantity|;
                // for example, -4 with a quantity of 2.5 gives 10. The price cell keeps the sign
                // that was typed.
                price = System.Math.Abs(System.Convert.ToDecimal(newValue));
                quantity = System.Math.Abs(System.Convert.ToDecimal(balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                amount = price * quantity;
                balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), amount);
                if (! status.Equals(StringTable.GetString(1114642196)))
                {
                    balanceView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception)
            {}
        }
        // Runs after every cell change, including changes to columns none of the branches above
        // handle.
        RecalculateTotals();
    }
    /// <summary>
    /// A negative handle means a new row is being started, which turns on the duplicate-code check.
    /// Any other handle turns it off.
    /// </summary>
    private void MarkNewItemRowPending(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        if (e.RowHandle < 0)
        {
            if (! isRowValidating)
            {
                isRowValidating = true;
            }
        }
        else
        {
            isRowValidating = false;
        }
    }
    private void BlockItemPopupMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Suppresses the grid's context menu for every hit location.
        e.Allow = false;
    }
    /// <summary>
    /// A row must have both a code and a unit. Either one missing marks the row invalid and sends
    /// the keystroke. A null cell throws in ToString, and the early return leaves e.Valid as the
    /// grid set it.
    /// </summary>
    private void ValidateItemRow2(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        try {
            code = balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296)).ToString();
            unit = balanceView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)).ToString();
        } catch (System.Exception) {
            return;
        }
        if (code.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            WinForms.SendKeys.Send(StringTable.GetString(1114641750));
        }
        if (unit.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            WinForms.SendKeys.Send(StringTable.GetString(1114641750));
        }
        // Clears new-row mode only when the row was accepted, so a second code edit on a rejected
        // row is still checked for duplicates.
        if (e.Valid) isRowValidating = false;
    }
    private void RefreshAfterRowChange(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        // Recalculates totals whenever the grid reports this row event.
        RecalculateTotals();
    }
    private void ForceItemInvalidRowDialog(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // NoAction stops the grid from showing its own error message for an invalid row. The
        // feedback then comes only from the validation handlers and the keystrokes they send.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }
    #endregion

    #region "Bep"
    private void ForceComponentInvalidRowDialog(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // Uses the same setting as ForceItemInvalidRowDialog, for the component grid.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void RefreshAfterRowSave(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotals();
    }

    /// <summary>
    /// Applies the same code and unit rule as ValidateItemRow2 to componentGridView.
    /// isRowValidating is shared with the item grid, so accepting a row in either grid turns off
    /// new-row mode for both.
    /// </summary>
    private void ValidateComponentRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        try
        {
            code = componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296)).ToString();
            unit = componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)).ToString();
        }
        catch (System.Exception)
        {
            return;
        }
        if (code.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            WinForms.SendKeys.Send(StringTable.GetString(1114641750));
        }
        if (unit.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            WinForms.SendKeys.Send(StringTable.GetString(1114641750));
        }
        if (e.Valid) isRowValidating = false;
    }

    private void BlockComponentPopupMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Suppresses the context menu of the component grid.
        e.Allow = false;
    }

    /// <summary>
    /// Sets the same isRowValidating flag as MarkNewItemRowPending, so starting a new row in one
    /// grid also turns on the duplicate check for code edits in the other.
    /// </summary>
    private void MarkNewComponentRowPending(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        if (e.RowHandle < 0)
        {
            if (!isRowValidating)
            {
                isRowValidating = true;
            }
        }
        else
        {
            isRowValidating = false;
        }
    }

    /// <summary>
    /// Locks componentCostColumn on data rows in the same way SetItemCostEditable does for the item
    /// grid.
    /// </summary>
    private void SetComponentCostEditable(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            componentCostColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        componentCostColumn.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Same lookup and duplicate check as ValidateItemEditor, but duplicates are counted in
    /// componentTable; it writes the same lineItem as the item grid.
    /// </summary>
    private void ValidateComponentEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string enteredCode;
        int rowHandle;
        string itemCode;
        int lookupResult;
        string fieldName = string.Empty;
        rowHandle = -1;
        enteredCode = string.Empty;
        string shortName, itemName, unit, groupCode, categoryCode, note;
        decimal price;
        price = new decimal();
        itemCode = string.Empty;
        shortName = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;
        groupCode = string.Empty;
        categoryCode = string.Empty;
        note = string.Empty;
        try
        {
            // As in ValidateItemEditor, the column name is read first so that a missing selection
            // or a null cell does not hide it.
            fieldName = componentGridView.FocusedColumn.FieldName;
            rowHandle = componentGridView.GetSelectedRows()[0];
            componentGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114638846)).ToString();
            componentGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114773296)).ToString();
            componentGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
        }
        catch (System.Exception) { }
        if (fieldName.Equals(StringTable.GetString(1114773296)))
        {
            try
            {
                enteredCode = e.Value.ToString().Trim();
            }
            catch (System.Exception) { }
            if (enteredCode.ToString().Equals(string.Empty))
            {
                return;
            }
            // Uses the same lookup, flags and result handling as the item grid, and overwrites the
            // same lineItem.
            lookupResult = itemLookup.LoadItemByBoolFlags(enteredCode, false, true, ref itemCode, ref shortName, ref itemName, ref unit, ref price, ref groupCode, ref categoryCode);
            if (lookupResult == 0 || lookupResult == 1)
            {
                lineItem.SetCode(itemCode);
                lineItem.SetShortName(shortName);
                lineItem.SetItemName(itemName);
                lineItem.SetUnit(unit);
                lineItem.SetGroupCode(groupCode);
                lineItem.SetPrice(price);
                lineItem.SetCategoryCode(categoryCode);
                lineItem.SetNote(note);
                if (lookupResult == 0)
                {
                    e.Value = itemCode;
                }
                else
                {
                    e.Value = itemCode;
                }
            }
            else
            {
                WinForms.SendKeys.Send(StringTable.GetString(1114641750));
                WinForms.SendKeys.Send(StringTable.GetString(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
            try
            {
                enteredCode = e.Value.ToString().Trim();
            }
            catch (System.Exception) { }
            if (enteredCode.Equals(string.Empty))
            {
                WinForms.SendKeys.Send(StringTable.GetString(1114641750));
                return;
            }
            // The flag may have been set by either grid's new-row handler.
            if (!isRowValidating)
            {
                return;
            }
            // Duplicates are counted against componentTable's code column only, not against item
            // rows.
            if (ValueConverter.CountMatches(componentTable, StringTable.GetString(1114773296), enteredCode) > 0)
            {
                e.ErrorText = UiHelper.LocalizedText06;
                e.Valid = false;
            }
        }
    }

    /// <summary>
    /// Mirrors RecalculateItemRow for componentGridView, with one difference: the code used for
    /// pricing and for the unit combo is taken from lineItem.
    /// </summary>
    private void RecalculateComponentRow(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        decimal price, quantity;
        string unit, code, status;
        decimal amount;
        string itemName;
        object newValue = e.Value;
        quantity = new decimal();
        price = new decimal();
        amount = new decimal();
        itemName = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        status = string.Empty;
        int existingCount = -1;
        try
        {
            status = componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114638846)).ToString();
        }
        catch (System.Exception) { }
        if (e.Column.FieldName.Equals(StringTable.GetString(1114773296)))
        {
            // The typed code is replaced at once by the code stored in lineItem, so pricing
            // and the unit combo use the last looked-up code.
            code = e.Value.ToString();
            code = lineItem.GetCode();
            itemName = lineItem.GetItemName();
            unit = lineItem.GetUnit();
            price = lineItem.GetPrice();
            quantity = decimal.One;
            try
            {
                quantity = System.Convert.ToDecimal(componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            }
            catch (System.Exception ex) { }
            price = priceCalculator.GetUnitPrice(code, unit, AppSettings.PriceListCode, decimal.One);
            string lineKey = string.Empty;
            // existingCount is still -1, so the first branch runs, in the same way as in the item
            // grid.
            if (existingCount <= 0)
            {
                if (status.Equals(string.Empty))
                {
                    componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642196));
                }
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114679833), lineKey);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), itemName);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
            }
            else
            {
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), itemName);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);

            }
            // The unit combo is refilled from lineItem's code, not from the text typed in the
            // cell.
            appDataService.FillRepositoryByQuery(componentUnitComboBox, code);
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114698715)))
        {
            try
            {
                code = componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296)).ToString();
                unit = componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)).ToString();
                // The same absolute-value rule applies as in the item grid. The quantity cell
                // itself keeps its sign, and failures leave the row untouched.
                quantity = System.Math.Abs(System.Convert.ToDecimal(newValue));
                price = priceCalculator.GetUnitPrice(code, unit, AppSettings.PriceListCode, decimal.One);
                amount = price * quantity;
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), amount);
                if (!status.Equals(StringTable.GetString(1114642196)))
                {
                    componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception)
            { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114663786)))
        {
            try
            {
                price = System.Math.Abs(System.Convert.ToDecimal(newValue));
                quantity = System.Math.Abs(System.Convert.ToDecimal(componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                amount = price * quantity;
                componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), amount);
                if (!status.Equals(StringTable.GetString(1114642196)))
                {
                    componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception)
            { }
        }
        RecalculateTotals();
    }
    /// <summary>
    /// Despite its name, this handler writes the price, not the amount. When the unit column is
    /// focused, it re-prices the component row for the new unit and recalculates totals.
    /// </summary>
    private void UpdateComponentAmount(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price;
        price = new decimal();
        try
        {
            code = System.Convert.ToString(componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296)));
            // The quantity read is discarded, as in ApplyPriceOnFieldChange.
            ValueConverter.ToDecimal(componentGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            fieldName = componentGridView.FocusedColumn.FieldName;
        }
        catch (System.Exception) { }
        if (code.Equals(string.Empty))
        {
            return;
        }
        if (fieldName.Equals(StringTable.GetString(1114663655)))
        {
            unit = e.Value.ToString();
            price = priceCalculator.GetUnitPrice(code, unit, AppSettings.PriceListCode, decimal.One);
            componentGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
            RecalculateTotals();
        }
    }
    /// <summary>
    /// Reloads componentUnitComboBox for the first selected component row. It also ends the shared
    /// new-row mode and serves any held-back recalculation.
    /// </summary>
    private void SyncComponentComboOnSelection(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        string code = string.Empty;
        int rowHandle = -1;
        try
        {
            rowHandle = componentGridView.GetSelectedRows()[0];
            code = componentGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114773296)).ToString();
        }
        catch (System.Exception) { }
        if (rowHandle >= 0)
        {
            isRowValidating = false;
        }
        appDataService.FillRepositoryByQuery(componentUnitComboBox, code);
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }
    #endregion

    #region "Nut1"
    /// <summary>
    /// Deletes the first selected item row after a Yes/No confirmation. If nothing is selected or
    /// the key cell is null, the read throws and a message replaces the deletion.
    /// </summary>
    private void DeleteItemRow(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        try {
            rowHandle = balanceView.GetSelectedRows()[0];
            balanceView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
        } catch (System.Exception) {
            WinForms.MessageBox.Show(StringTable.GetString(1114827043), AppInfo.Title, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Asterisk);
            return;
        }
        if (WinForms.MessageBox.Show(string.Format(StringTable.GetString(1114775458)), AppInfo.Title, WinForms.MessageBoxButtons.YesNo, WinForms.MessageBoxIcon.Question) == WinForms.DialogResult.Yes)
        {
            balanceView.DeleteRow(rowHandle);
        }
        // Totals are recalculated even when the user answers No.
        RecalculateTotals();
    }
    #endregion

    #region "Nut2"
    /// <summary>
    /// Follows the same steps as DeleteItemRow, on componentGridView.
    /// </summary>
    private void DeleteComponentRow(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        try
        {
            rowHandle = componentGridView.GetSelectedRows()[0];
            componentGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
        }
        catch (System.Exception)
        {
            WinForms.MessageBox.Show(StringTable.GetString(1114827043), AppInfo.Title, WinForms.MessageBoxButtons.OK, WinForms.MessageBoxIcon.Asterisk);
            return;
        }
        if (WinForms.MessageBox.Show(string.Format(StringTable.GetString(1114775458)), AppInfo.Title, WinForms.MessageBoxButtons.YesNo, WinForms.MessageBoxIcon.Question) == WinForms.DialogResult.Yes)
        {
            componentGridView.DeleteRow(rowHandle);
        }
        RecalculateTotals();
    }
    #endregion

    #region "Khac"
    /// <summary>
    /// Replaces the value in ValueText with its absolute value, so -250 becomes 250, then
    /// recalculates totals. A null EditValue converts to 0.
    /// </summary>
    private void NormalizeBaseAmount(object sender, System.EventArgs e)
    {
        decimal value = System.Convert.ToDecimal(ValueText.EditValue);
        value = System.Math.Abs(value);
        ValueText.EditValue = value;
        RecalculateTotals();
    }
    private void HandleNoOpChange(object sender, System.EventArgs e)
    {
    }
    /// <summary>
    /// Sets secondCaptionLabel from journalWriter's result for CategoryLookup's current value, then
    /// recalculates totals.
    /// </summary>
    private void UpdateFirstLookupCaption(object sender, System.EventArgs e)
    {
        secondCaptionLabel.Text = journalWriter.FindIitValue(CategoryLookup.EditValue.ToString());
        RecalculateTotals();
    }
    private void UpdateSecondLookupCaption(object sender, System.EventArgs e)
    {
        // Sets thirdCaptionLabel from TypeLookup's value, following the same pattern as the
        // handler above.
        thirdCaptionLabel.Text = journalWriter.FindIitValue(TypeLookup.EditValue.ToString());
        RecalculateTotals();
    }
    private void UpdateThirdLookupCaption(object sender, System.EventArgs e)
    {
        // Sets firstCaptionLabel from RegionLookup's value.
        firstCaptionLabel.Text = journalWriter.FindIitValue(RegionLookup.EditValue.ToString());
        RecalculateTotals();
    }
    private void HandleEmptyEditChange(object sender, System.EventArgs e)
    {
    }
    private void RecalculateOnEditChange(object sender, System.EventArgs e)
    {
        RecalculateTotals();
    }
    private void RecalculateOnLookupChange(object sender, System.EventArgs e)
    {
        RecalculateTotals();
    }
 
    private void NormalizeThirdAmount(object sender, System.EventArgs e)
    {
        // Makes quantityEdit non-negative in the same way NormalizeBaseAmount does for ValueText.
        decimal value = System.Convert.ToDecimal(quantityEdit.EditValue);
        value = System.Math.Abs(value);
        quantityEdit.EditValue = value;
        RecalculateTotals();
    }

    private void NormalizeFifthAmount(object sender, System.EventArgs e)
    {
        // Applies the same rule to AmountText.
        decimal value = System.Convert.ToDecimal(AmountText.EditValue);
        value = System.Math.Abs(value);
        AmountText.EditValue = value;
        RecalculateTotals();
    }
    private void NormalizeFourthAmount(object sender, System.EventArgs e)
    {
        // Applies the same rule to discountEdit.
        decimal value = System.Convert.ToDecimal(discountEdit.EditValue);
        value = System.Math.Abs(value);
        discountEdit.EditValue = value;
        RecalculateTotals();
    }

    /// <summary>
    /// Reads the cell value from the event but writes corrections to lookupView, not to the sender.
    /// Null and DBNull cells are skipped.
    /// </summary>
    private void ClampNegativeItemCells(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        decimal quantity;
        object cellValue;
        decimal amount;
        int rowHandle = e.RowHandle;
        cellValue = e.CellValue;
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == System.DBNull.Value)
        {
            return;
        }
        // For this quantity field, 0 becomes 1 and negative numbers are turned positive, so -2
        // becomes 2. The handler returns after each write.
        if (fieldName.Equals(StringTable.GetString(1114770324)))
        {
            quantity = new decimal();
            quantity = System.Convert.ToDecimal(cellValue);
            if (quantity == decimal.Zero)
            {
                quantity = decimal.One;
                lookupView.SetRowCellValue(rowHandle, fieldName, quantity);
                return;
            }
            if (quantity < decimal.Zero)
            {
                quantity = System.Math.Abs(quantity);
                lookupView.SetRowCellValue(rowHandle, fieldName, quantity);
                return;
            }
        }
        else if (fieldName.Equals(StringTable.GetString(1114770309)) || fieldName.Equals(StringTable.GetString(1114770358)) || fieldName.Equals(StringTable.GetString(1114770329)))
        {
            amount = new decimal();
            amount = System.Convert.ToDecimal(cellValue);
            if (amount < decimal.Zero)
            {
                amount = System.Math.Abs(amount);
                lookupView.SetRowCellValue(rowHandle, fieldName, amount);
            }
        }
    }

    /// <summary>
    /// Applies the negative-to-positive rule to two fields and writes the result to costGrid. Zero
    /// values and null or DBNull cells are left as they are.
    /// </summary>
    private void ClampNegativeComponentCells(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == System.DBNull.Value)
        {
            return;
        }
        if (fieldName.Equals(StringTable.GetString(1114770262)) || fieldName.Equals(StringTable.GetString(1114770291)))
        {
            decimal amount;
            amount = new decimal();
            amount = System.Convert.ToDecimal(cellValue);
            if (amount < decimal.Zero)
            {
                amount = System.Math.Abs(amount);
                costGrid.SetRowCellValue(rowHandle, fieldName, amount);
            }
        }
    }
    #endregion
    /// <summary>
    /// A form-level field. The handlers in this file declare locals named amount, which hide it
    /// inside those methods.
    /// </summary>
    private decimal amount;
}
