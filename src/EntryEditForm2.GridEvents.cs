/*
 * Handles the grid and editor events of an entry form whose rows are line items.
 * ValidateCategoryEdit resolves a typed item through detailLoader and stores the item's details in
 * lineItem; the code-column branch of OnGridCellChanged then copies them into the row and prices
 * it through priceCalculator. The other branches recompute the row's total and tax when quantity,
 * price, discount or tax rate change, and mark the row's state column. ValidateRowValues
 * normalizes the committed row and, with OnInitNewRow, shares the isInitialized flag and the
 * SetFocusAllowed switch. The header handlers keep a percentage and a deduction amount in step
 * against the gross total.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class EntryEditForm2 : XtraForm
{
    /// <summary>
    /// Branches on the changed column's field name, and only the first matching branch runs. When
    /// no exception escapes, Recalculate runs and pendingRefresh is set afterwards, whatever column
    /// changed.
    /// </summary>
    private void OnGridCellChanged(object sender, CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        int row = e.RowHandle;
        string field = e.Column.FieldName;
        // Column names and state values come from StringTable by id. The other handlers repeat the
        // same ids inline, so a handler that must match one of these columns has to use the same
        // id.
        string stateField = StringTable.GetString(1114638846);
        string newState = StringTable.GetString(1114642196);
        string changedState = StringTable.GetString(1114642200);
        string codeField = StringTable.GetString(1114663675);
        string nameField = StringTable.GetString(1114645252);
        string unitField = StringTable.GetString(1114663655);
        string unitTypeField = StringTable.GetString(1114769599);
        string groupField = StringTable.GetString(1114663320);
        string categoryField = StringTable.GetString(1114676363);
        string noteField = StringTable.GetString(1115415788);
        string qtyField = StringTable.GetString(1114698715);
        string lineNoField = StringTable.GetString(1114698683);
        string priceField = StringTable.GetString(1114663786);
        string discountField = StringTable.GetString(1114760780);
        string taxRateField = StringTable.GetString(1114760759);
        string taxAmountField = StringTable.GetString(1114833634);
        string taxCodeField = StringTable.GetString(1114887174);
        string totalField = StringTable.GetString(1114637804);
        string dateField = StringTable.GetString(1114887458);

        // These are defaults for reads that fail. A lineNo of -1 means no line number was read,
        // and it sends the code branch down the new-line path.
        decimal price = 0;
        decimal taxRate = 0;
        decimal taxAmount = 0;
        decimal qty = 0;
        decimal total = 0;
        decimal discount = 0;
        decimal unitFactor = 0;
        string taxCode = string.Empty;
        string state = string.Empty;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        string unitType = string.Empty;
        string groupCode = string.Empty;
        string category = string.Empty;
        int lineCount = 0;
        int lineNo = -1;

        // If the state cell is null, ToString throws and state stays empty. The code branch later
        // turns an empty state into newState.
        try
        {
            state = gridView.GetRowCellValue(row, stateField).ToString();
        }
        catch
        {
        }

        // Item details are taken from lineItem, which ValidateCategoryEdit filled before the value
        // was committed, not from newValue.
        if (field.Equals(codeField))
        {
            itemCode = lineItem.GetCode();
            itemName = lineItem.GetName();
            unit = lineItem.GetUnit();
            unitType = lineItem.GetUnitType();
            price = lineItem.GetPrice();
            groupCode = lineItem.GetGroup();
            category = lineItem.GetCategory();
            // Tax applies only when modeCombo's text matches the StringTable entry. In that case
            // calcMethod, which LoadRecord reads, picks the source: the item's own rate and code,
            // defaultRate with calcBasis, a priceCalculator lookup by descriptionEdit2's text, or
            // the AppSettings defaults.
            if (modeCombo.Text.Equals(StringTable.GetString(1115022791)))
            {
                if (calcMethod.Equals(StringTable.GetString(1114680445)))
                {
                    taxRate = lineItem.GetTaxRate();
                    taxCode = lineItem.GetTaxCode();
                }
                else if (calcMethod.Equals(StringTable.GetString(1114674242)))
                {
                    taxRate = defaultRate;
                    taxCode = calcBasis;
                }
                else if (calcMethod.Equals(StringTable.GetString(1114674298)))
                {
                    taxRate = priceCalculator.GetTaxRate(descriptionEdit2.Text, out taxCode);
                }
                else
                {
                    taxRate = AppSettings.DefaultTaxRate;
                    taxCode = AppSettings.DefaultTaxCode;
                }
                // The tax amount is left at zero here and computed further down, once the quantity
                // is known.
                taxAmount = 0;
            }
            else
            {
                taxRate = 0;
                taxAmount = 0;
            }

            // Reset is called only after every lineItem getter above has been read, so the values
            // survive in locals.
            lineItem.Reset();
            lineCount = ValueConverter.GetRowCount(rowTable);
            // Quantity defaults to 1. A DBNull quantity on a fresh row makes Convert throw before
            // lineNo is read, so qty stays 1 and lineNo stays -1, which leads to the new-line
            // path.
            qty = 1;
            try
            {
                qty = Convert.ToDecimal(gridView.GetRowCellValue(row, qtyField));
                lineNo = Convert.ToInt32(gridView.GetRowCellValue(row, lineNoField));
            }
            catch
            {
            }

            // The price from lineItem is replaced by one priced through priceCalculator, using the
            // currency text and amountEdit2's value. This conversion sits outside any try.
            price = priceCalculator.GetPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(amountEdit2.EditValue));
            price = Math.Round(price, AppSettings.DecimalPlaces);
            // Tax is taken on price times quantity with no discount applied. For example, 12.347
            // rounds to 12.35 at two places, and a quantity of 2 gives a tax base of 24.70.
            taxAmount = priceCalculator.CalculateTax(price * qty, taxRate, taxCode);
            taxAmount = Math.Round(taxAmount, AppSettings.DecimalPlaces);
            unitFactor = priceCalculator.GetUnitFactor(itemCode, unit, 1);

            // A line without a positive line number gets a new key, a number and every column. An
            // existing line keeps its key and number, gets a tax amount of 0, and keeps its unit
            // factor and date.
            if (lineNo <= 0)
            {
                // itemRowIndex grows once for each new line and is appended to the key, so two
                // lines created in the same tick still get different keys.
                itemRowIndex++;
                lineCount++;
                string separator = StringTable.GetString(1114678098);
                string lineKey = separator + descriptionEdit2.Text + separator + DateTime.Now.Ticks.ToString() + separator + itemRowIndex.ToString();
                // Only an empty state becomes newState, so a state that is already set is kept.
                if (state.Equals(string.Empty))
                    gridView.SetRowCellValue(row, stateField, newState);
                gridView.SetRowCellValue(row, StringTable.GetString(1114679833), lineKey);
                gridView.SetRowCellValue(row, lineNoField, lineCount);
                gridView.SetRowCellValue(row, nameField, itemName);
                gridView.SetRowCellValue(row, unitField, unit);
                gridView.SetRowCellValue(row, qtyField, qty);
                gridView.SetRowCellValue(row, priceField, price);
                gridView.SetRowCellValue(row, discountField, 0);
                gridView.SetRowCellValue(row, taxRateField, taxRate);
                gridView.SetRowCellValue(row, unitTypeField, unitType);
                gridView.SetRowCellValue(row, groupField, groupCode);
                gridView.SetRowCellValue(row, categoryField, category);
                gridView.SetRowCellValue(row, noteField, string.Empty);
                gridView.SetRowCellValue(row, taxAmountField, taxAmount);
                gridView.SetRowCellValue(row, StringTable.GetString(1115372093), unitFactor);
                if (AppSettings.RecordLineDate)
                    gridView.SetRowCellValue(row, dateField, DateTime.Now);
                gridView.SetRowCellValue(row, taxCodeField, taxCode);
                // The code column is locked once a new line is filled. ValidateRowValues unlocks
                // it again when the validated row handle is negative.
                codeColumn2.OptionsColumn.AllowEdit = false;
            }
            else
            {
                gridView.SetRowCellValue(row, nameField, itemName);
                gridView.SetRowCellValue(row, unitField, unit);
                gridView.SetRowCellValue(row, qtyField, qty);
                gridView.SetRowCellValue(row, priceField, price);
                gridView.SetRowCellValue(row, discountField, 0);
                gridView.SetRowCellValue(row, taxRateField, taxRate);
                gridView.SetRowCellValue(row, unitTypeField, unitType);
                gridView.SetRowCellValue(row, groupField, groupCode);
                gridView.SetRowCellValue(row, categoryField, category);
                gridView.SetRowCellValue(row, noteField, string.Empty);
                gridView.SetRowCellValue(row, taxAmountField, 0);
                gridView.SetRowCellValue(row, taxCodeField, taxCode);
            }
            // The statusRepository editor's list is refilled by a query on the chosen item code.
            accountRepository.FillRepositoryByQuery(statusRepository, itemCode);
        }
        else if (field.Equals(qtyField))
        {
            // The quantity's absolute value is used. The total is qty × (price − discount% of
            // price), rounded; for example, 3 × (10 − 15/100 × 10) = 25.50. Tax is then taken on
            // that discounted total. Because the total is written before tax is read, a failure
            // while reading the tax rate leaves the new total beside the old tax.
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(row, priceField)), AppSettings.DecimalPlaces);
                qty = Math.Abs(Convert.ToDecimal(newValue));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(row, discountField));
                total = Math.Round(qty * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                taxCode = Convert.ToString(gridView.GetRowCellValue(row, taxCodeField));
                gridView.SetRowCellValue(row, totalField, total);
                taxRate = Convert.ToDecimal(gridView.GetRowCellValue(row, taxRateField));
                taxAmount = priceCalculator.CalculateTax(total, taxRate, taxCode);
                gridView.SetRowCellValue(row, taxAmountField, taxAmount);
                // Rows still marked newState keep that mark, and any other row becomes
                // changedState.
                if (!state.Equals(newState))
                    gridView.SetRowCellValue(row, stateField, changedState);
            }
            catch
            {
            }
        }
        else if (field.Equals(noteField) || field.Equals(StringTable.GetString(1115466156)))
        {
            // Edits to these two columns change no amounts and only mark the row as changed.
            try
            {
                if (!state.Equals(newState))
                    gridView.SetRowCellValue(row, stateField, changedState);
            }
            catch
            {
            }
        }
        else if (field.Equals(priceField))
        {
            try
            {
                // The absolute value is used only for the calculation. The cell keeps the typed
                // sign until ValidateRowValues writes the absolute value back.
                price = Math.Abs(Convert.ToDecimal(newValue));
                qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(row, qtyField)));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(row, discountField));
                price = Math.Round(price, AppSettings.DecimalPlaces);
                total = Math.Round(qty * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                taxCode = Convert.ToString(gridView.GetRowCellValue(row, taxCodeField));
                gridView.SetRowCellValue(row, totalField, total);
                taxRate = Convert.ToDecimal(gridView.GetRowCellValue(row, taxRateField));
                taxAmount = priceCalculator.CalculateTax(total, taxRate, taxCode);
                gridView.SetRowCellValue(row, taxAmountField, taxAmount);
                if (!state.Equals(newState))
                    gridView.SetRowCellValue(row, stateField, changedState);
            }
            catch
            {
            }
        }
        else if (field.Equals(discountField))
        {
            try
            {
                // The discount is read as a percentage of the unit price. The row is recomputed in
                // the same way as for a quantity change.
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(row, priceField)), AppSettings.DecimalPlaces);
                qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(row, qtyField)));
                discount = Math.Abs(Convert.ToDecimal(newValue));
                total = Math.Round(qty * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                taxCode = Convert.ToString(gridView.GetRowCellValue(row, taxCodeField));
                gridView.SetRowCellValue(row, totalField, total);
                taxRate = Convert.ToDecimal(gridView.GetRowCellValue(row, taxRateField));
                taxAmount = priceCalculator.CalculateTax(total, taxRate, taxCode);
                gridView.SetRowCellValue(row, taxAmountField, taxAmount);
                // Only a discount edit sets hasPendingChanges and resets lengthEdit to 0m.
                // ValidateRowValues clears the flag.
                hasPendingChanges = true;
                lengthEdit.EditValue = 0m;
                if (!state.Equals(newState))
                    gridView.SetRowCellValue(row, stateField, changedState);
            }
            catch
            {
            }
        }
        else if (field.Equals(taxRateField))
        {
            try
            {
                // Tax is recomputed from the stored total, and the total itself is not
                // recalculated for a rate change.
                total = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(row, totalField)), AppSettings.DecimalPlaces);
                taxRate = Math.Abs(Convert.ToDecimal(newValue));
                taxCode = Convert.ToString(gridView.GetRowCellValue(row, taxCodeField));
                taxAmount = priceCalculator.CalculateTax(total, taxRate, taxCode);
                gridView.SetRowCellValue(row, taxAmountField, taxAmount);
                if (!state.Equals(newState))
                    gridView.SetRowCellValue(row, stateField, changedState);
            }
            catch
            {
            }
        }
        else if (field.Equals(dateField) || field.Equals(StringTable.GetString(1114771203)))
        {
            try
            {
                if (!state.Equals(newState))
                    gridView.SetRowCellValue(row, stateField, changedState);
            }
            catch
            {
            }
        }

        // Recalculate runs even when no branch matched the changed column.
        Recalculate();
        pendingRefresh = true;
    }

    /// <summary>
    /// Acts only when the focused column is the unit column and the row has an item code. The row
    /// is repriced for the new unit, and its tax is recomputed from the total cell, which this
    /// handler does not recompute.
    /// </summary>
    private void RecalcOnPriceChange(object sender, CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unit = string.Empty;
        string focusedField = string.Empty;
        decimal price = 0;
        try
        {
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
            focusedField = gridView.FocusedColumn.FieldName;
        }
        catch
        {
        }
        // Convert.ToString of a null cell gives an empty string, and a failed read also leaves
        // itemCode empty, so rows without a code are skipped.
        if (itemCode.Equals(string.Empty))
            return;

        if (focusedField.Equals(StringTable.GetString(1114663655)))
        {
            unit = e.Value.ToString();
            price = priceCalculator.GetPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(amountEdit2.EditValue));
            price = Math.Round(price, AppSettings.DecimalPlaces);
            gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
            decimal total = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804)));
            decimal taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
            string taxCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)));
            decimal taxAmount = priceCalculator.CalculateTax(total, taxRate, taxCode);
            gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
            // The unit factor is refreshed for the new unit, just as the code branch sets it for a
            // new line.
            decimal unitFactor = priceCalculator.GetUnitFactor(itemCode, unit, 1);
            gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372093), unitFactor);
        }
    }

    /// <summary>
    /// Validates only the code column. Trimmed input is resolved by detailLoader into code, name,
    /// unit, price and tax details through ref arguments. On acceptance these are staged in
    /// lineItem for OnGridCellChanged to read.
    /// </summary>
    private void ValidateCategoryEdit(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string focusedField = string.Empty;
        string input = string.Empty;
        int result;
        ValueConverter.SearchScope scope;
        decimal price = 0;
        decimal taxRate = 0;
        string code = string.Empty;
        string altCode = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string unitType = string.Empty;
        string extraInfo = string.Empty;
        string groupCode = string.Empty;
        string category = string.Empty;
        string taxCode = string.Empty;
        try
        {
            focusedField = gridView.FocusedColumn.FieldName;
        }
        catch
        {
        }

        if (focusedField.Equals(StringTable.GetString(1114663675)))
        {
            try
            {
                input = e.Value.ToString();
            }
            catch
            {
            }
            if (input.Equals(string.Empty))
                return;

            input = input.Trim();
            // Sales and SalesReturn entries search in the Sales scope, and every other entry type
            // searches in Purchase.
            if (entryType.Equals(DocumentTypes.Sales) || entryType.Equals(DocumentTypes.SalesReturn))
                scope = ValueConverter.SearchScope.Sales;
            else
                scope = ValueConverter.SearchScope.Purchase;

            // subCategoryEdit's value becomes the search key. This call, like customerLookUp's
            // ToString, sits outside any try.
            detailLoader.SetSearchKey(subCategoryEdit.EditValue.ToString());
            result = detailLoader.LoadItemByCodeOrNameDetail(string.Empty, input, pictureEdit, statusLabel, ref code, ref altCode, ref name, ref unit, ref price, ref unitType, customerLookUp.EditValue.ToString(), ref extraInfo, scope, canEditAmounts, ref groupCode, ref category, ref taxRate, ref taxCode);
            // Only results 0 and 1 count as found. Any other result rejects the edit with an error
            // text and a null value.
            if (result == 0 || result == 1)
            {
                lineItem.SetCode(code);
                lineItem.SetAltCode(altCode);
                lineItem.SetName(name);
                lineItem.SetUnit(unit);
                lineItem.SetUnitType(unitType);
                lineItem.SetPrice(price);
                lineItem.SetExtraInfo(extraInfo);
                lineItem.SetGroup(groupCode);
                lineItem.SetCategory(category);
                // A price of zero or less asks for confirmation, and the dialog is shown only in
                // that case. Answering No rejects the edit even though lineItem already holds the
                // new item.
                if (price <= 0 && MessageBox.Show(StringTable.GetString(1115377459) + code + StringTable.GetString(1115377446), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    SendKeys.Send(StringTable.GetString(1114641750));
                    e.Valid = false;
                    return;
                }
                // The tax rate and code are staged only in the taxed mode. Otherwise the rate is
                // set to 0 and no tax code is set here.
                if (modeCombo.Text.Equals(StringTable.GetString(1115022791)))
                {
                    lineItem.SetTaxRate(taxRate);
                    lineItem.SetTaxCode(taxCode);
                }
                else
                {
                    lineItem.SetTaxRate(0m);
                }
                // The cell stores the code returned by the lookup, not the text that was typed.
                e.Value = code;
                return;
            }
            SendKeys.Send(StringTable.GetString(1114641750));
            SendKeys.Send(StringTable.GetString(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
        }
    }

    /// <summary>
    /// For a negative row handle, this runs its body only once until isInitialized is cleared,
    /// either here for a non-negative handle or in ValidateRowValues. Focus is disabled only if the
    /// code column is focused at that moment.
    /// </summary>
    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string focusedField = gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!isInitialized)
            {
                if (focusedField.Equals(StringTable.GetString(1114663675)))
                    SetFocusAllowed(false);
                isInitialized = true;
            }
        }
        else
        {
            isInitialized = false;
        }
    }

    /// <summary>
    /// A row without an item code is marked invalid, but the normalization below still runs. The
    /// reads share one try, so if the unit-type cell is null its ToString throws, itemCode is never
    /// read, and the row fails validation.
    /// </summary>
    private void ValidateRowValues(object sender, ValidateRowEventArgs e)
    {
        decimal qty = 0;
        decimal price = 0;
        decimal discount = 0;
        string unitType = string.Empty;
        string itemCode = string.Empty;
        try
        {
            qty = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786)));
            discount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
            unitType = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769599)).ToString();
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
        }
        catch
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(1114641750));
        }

        // For the whole-unit type, the quantity is floored before the absolute value is taken: 2.7
        // gives 2, and -2.3 gives -3 and then 3.
        if (unitType.Equals(StringTable.GetString(1114675194)))
            qty = Math.Floor(qty);
        qty = Math.Abs(qty);
        price = Math.Abs(price);
        discount = Math.Abs(discount);

        gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), qty);
        gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
        gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), discount);
        // After every validation, focus is allowed again and pending changes are cleared. The code
        // column is unlocked only for a new row (negative handle).
        SetFocusAllowed(true);
        hasPendingChanges = false;
        if (e.RowHandle < 0)
        {
            codeColumn2.OptionsColumn.AllowEdit = true;
        }

        isInitialized = false;
    }

    /// <summary>
    /// A DBNull cell counts as 0, so the method returns true only for a value strictly above zero.
    /// The column id matches the one the note branch of OnGridCellChanged watches.
    /// </summary>
    private bool HasPositiveAmount(GridView view, int rowHandle)
    {
        decimal amount;
        amount = 0;
        GridColumn column = view.Columns[StringTable.GetString(1115466156)];
        if (view.GetRowCellValue(rowHandle, column) != DBNull.Value)
        {
            amount = Convert.ToDecimal(view.GetRowCellValue(rowHandle, column));
        }
        if (amount > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Cancels opening an editor on the quantity, unit, discount, price or tax-rate column when the
    /// focused row's amount is positive.
    /// </summary>
    private void ApplyEditGuard(object sender, CancelEventArgs e)
    {
        GridView view = sender as GridView;
        string field = view.FocusedColumn.FieldName;
        if (field == StringTable.GetString(1114698715) || field == StringTable.GetString(1114663655) || field == StringTable.GetString(1114760780) || field == StringTable.GetString(1114663786) || field == StringTable.GetString(1114760759))
        {
            if (HasPositiveAmount(view, view.FocusedRowHandle))
                e.Cancel = true;
        }
    }

    /// <summary>
    /// baseAmountInput is treated as a percentage of the gross total. For example, 5 on a gross of
    /// 200 gives a deduction of 10.00. The absolute value is written back first, so a negative
    /// entry acts as positive.
    /// </summary>
    private void OnPercentChanged(object sender, EventArgs e)
    {
        baseAmountInput.EditValue = Math.Abs(Convert.ToDecimal(baseAmountInput.EditValue));
        decimal deduction = Convert.ToDecimal(baseAmountInput.EditValue) / 100 * Convert.ToDecimal(grossTotalEdit.EditValue);
        deductionInput.EditValue = Math.Round(deduction, AppSettings.DecimalPlaces);
        Recalculate();
    }

    private void OnBaseAmountChanged(object sender, EventArgs e)
    {
        amountEdit.EditValue = Math.Abs(Convert.ToDecimal(amountEdit.EditValue));
        Recalculate();
    }

    /// <summary>
    /// This is the reverse of OnPercentChanged: percent = deduction / gross × 100, left unrounded,
    /// so 10 on 200 gives 5. If either value is zero, both fields are reset to 0.
    /// </summary>
    private void OnAmountChanged(object sender, EventArgs e)
    {
        deductionInput.EditValue = Math.Abs(Convert.ToDecimal(deductionInput.EditValue));
        decimal deduction = Convert.ToDecimal(deductionInput.EditValue);
        decimal gross = Convert.ToDecimal(grossTotalEdit.EditValue);
        if (deduction > 0 && gross > 0)
        {
            decimal percent = deduction / gross * 100;
            baseAmountInput.EditValue = percent;
        }
        else
        {
            baseAmountInput.EditValue = 0m;
            deductionInput.EditValue = 0m;
        }
        Recalculate();
    }

    private void UpdateClock(object sender, EventArgs e)
    {
        // The display format comes from StringTable.
        numberEdit.Text = DateTime.Now.ToString(StringTable.GetString(1114701816));
    }

    /// <summary>
    /// In edit or new mode, Yes saves and keeps the form open, Cancel keeps it open, and No on a
    /// new record still calls DeleteDocument(false). History is written and cleanup runs on every close
    /// that gets past these checks.
    /// </summary>
    private void ConfirmFormClose(object sender, FormClosingEventArgs e)
    {
        // Only the Browse and Add modes prompt, with codeEdit's value placed in the message. Other
        // modes go straight to writing history.
        if (editMode == ValueConverter.EditMode.Browse || editMode == ValueConverter.EditMode.Add)
        {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.GetString(1114701815), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SaveRecord();
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.No && editMode == ValueConverter.EditMode.Add)
                DeleteDocument(false);
        }
        accountRepository.SaveHistory(recordKey, entryCode, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void OpenReport(object sender, EventArgs e)
    {
        // The report is opened for the trimmed record key and the current entry type.
        ReportDialog dialog = new ReportDialog(recordKey.Trim(), entryType);
        dialog.SetFileName(StringTable.GetString(1115471898));
        dialog.ShowDialog();
    }

    private void ApplyLookupValue(object sender, EventArgs e)
    {
        // The exchange rate for the selected currency is fetched only when AutoExchangeRate is on.
        // RecalculateRates then applies it.
        if (!AppSettings.AutoExchangeRate)
            return;
        amountEdit2.EditValue = accountRepository.GetExchangeRate(categoryCombo.Text);
        RecalculateRates();
    }

    /// <summary>
    /// This handler and OnRefreshRequested both only delegate to RevertFromPending.
    /// </summary>
    private void OnRefreshClick(object sender, EventArgs e)
    {
        RevertFromPending();
    }

    private void OnRefreshRequested(object sender, EventArgs e)
    {
        RevertFromPending();
    }

    private void LoadRecord(object sender, EventArgs e)
    {
        string memo = string.Empty;
        string savedValue = string.Empty;
        string currency = string.Empty;
        string mode = string.Empty;
        string otherValue = string.Empty;
        int count = 0;
        decimal amount = 0;
        // Besides the visible fields, this call fills calcMethod, defaultRate, extraCode and
        // calcBasis, which OnGridCellChanged uses to pick a line's tax source.
        accountRepository.ReadRecordDetails(customerLookUp.EditValue.ToString(), out savedValue, out memo, out currency, out mode, out otherValue, out count, out amount, out calcMethod, out defaultRate, out extraCode, out calcBasis);
        categoryCombo.EditValue = currency;
        memoEdit.Text = memo;
        modeCombo.EditValue = mode;
        lastSavedValue = savedValue;
        // OnModeChanged is called directly, with null arguments, only when the combo reads back
        // the loaded mode after assignment.
        if (modeCombo.EditValue != null && modeCombo.EditValue.ToString().Equals(mode))
            OnModeChanged(null, null);
        RevertFromPending();
    }

    private void OnQuantityLeave(object sender, EventArgs e)
    {
        // A rate of zero or less is replaced by 1 before the rates are recalculated, because this
        // value feeds every GetPrice call in the grid handlers.
        if (Convert.ToDecimal(amountEdit2.EditValue) <= 0)
            amountEdit2.EditValue = 1m;
        RecalculateRates();
        RevertFromPending();
    }

    /// <summary>
    /// This handler and OnSearchChanged only delegate to RevertFromPending.
    /// </summary>
    private void OnFilterChanged(object sender, EventArgs e)
    {
        RevertFromPending();
    }

    private void OnSearchChanged(object sender, EventArgs e)
    {
        RevertFromPending();
    }
}
