/*
 * Handles editing of the line-item grid and the form's own events. When a cell changes,
 * OnCellValueChanged branches on the column's field name. A new item code fills the row from
 * values read out of lineItem, which OnValidateEditor sets after a successful lookup. Quantity,
 * price, discount or rate edits recompute the line total and the rate amount. OnInitNewRow,
 * OnValidateEditor and OnValidateRow share flagEnabled: initialising the new-item row sets it, an
 * item code is refused without it, and a valid row clears it. RefreshRowTotals reprices a row when
 * its unit column changes, and the form handlers deal with closing, the clock, notes and
 * recalculation requests.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm3 : DevExpress.XtraEditors.XtraForm
{
    #region === Grid Events ============
    /// <summary>
    /// Only one field-name branch runs per change. After it, the handler calls RecalculateTotals
    /// and sets isChanged, so a change to a column that matches no branch still marks the form as
    /// changed.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        decimal quantity = 0;
        decimal price = 0;
        decimal discount = 0;
        decimal lineTotal = 0;
        decimal taxRate = 0;
        decimal taxAmount = 0;
        decimal conversion = 0;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        string quantityType = string.Empty;
        string itemType = string.Empty;
        string category = string.Empty;
        string subCategory = string.Empty;
        string trackingMode = string.Empty;
        string rowStatus = string.Empty;
        string rowKey;
        int rowCount = 0;
        int sequence = -1;

        try
        {
            // If the status cell is null, ToString throws and the exception is swallowed.
            // rowStatus then stays empty, which the new-row path below treats as a row with no
            // status yet.
            rowStatus = itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }

        // Item-code branch: copies the values read from lineItem into locals, then writes them
        // into the row.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            itemCode = lineItem.aumi();
            itemName = lineItem.eid();
            unit = lineItem.eie();
            quantityType = lineItem.eih();
            trackingMode = lineItem.eij();
            category = lineItem.eig();
            subCategory = lineItem.eif();
            itemType = lineItem.eil();
            // The rate is taken from lineItem only when actionCombo shows this value; otherwise
            // taxRate stays 0. OnValidateEditor applies the same test when it sets the rate.
            if (actionCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                taxRate = lineItem.aump();
            }
            // lineItem is cleared only after every value has been copied out, so the next code
            // entry starts from empty values.
            lineItem.Clear();
            // rowCount starts at the highest line number already in mainTable, and a new row takes
            // the next number after it.
            rowCount = ValueConverter.GetMaxLineNumber(mainTable);
            // The default of 1 survives only if the conversion throws, for example on DBNull. A
            // null cell converts to 0 instead. A throw on the quantity also skips the sequence
            // read, leaving sequence at -1, so the row is handled as new.
            quantity = decimal.One;
            try
            {
                quantity = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                sequence = Convert.ToInt32(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }
            // The price is looked up for the item code, unit, typeCombo.Text and the value in
            // quantityEdit, then rounded to the configured number of decimals.
            price = DateProvider.GetUnitPriceInCurrency(itemCode, unit, typeCombo.Text, Convert.ToDecimal(quantityEdit.EditValue));
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            // Records how many base units one of the chosen unit equals, for storage in the row
            // below.
            conversion = DateProvider.GetQuantityInBaseUnits(itemCode, unit, decimal.One);

            // A sequence of zero or less means the row has no line number yet. Such a row gets a
            // key, a line number and every field. An existing row only has its descriptive, price
            // and rate fields overwritten, and keeps its key, line number, conversion and entry
            // time.
            if (sequence <= 0)
            {
                // highestSequence is a form field, so it keeps counting across rows; rowCount is
                // local and is only written into the row.
                highestSequence++;
                rowCount++;
                string separator = StringTable.ains(1114678098);
                // The row key joins operatorEdit.Text, the current tick count and highestSequence with a
                // separator. The counter keeps keys distinct even when two rows are added within
                // the same tick.
                rowKey = separator + operatorEdit.Text + separator + DateTime.Now.Ticks.ToString() + separator + highestSequence.ToString();
                // The new-row status is written only when the row has no status, so an existing
                // status is kept.
                if (rowStatus.Equals(string.Empty))
                {
                    itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), rowKey);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), rowCount);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), category);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), subCategory);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                // The column that the other branches read as the discount starts at 0 for a
                // freshly chosen item.
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), taxRate);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), quantityType);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemType);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769789), trackingMode);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), conversion);
                if (AppSettings.ShowEntryColumnPair)
                {
                    // Only when AppSettings.ShowEntryColumnPair is on does the row get the current
                    // time; this column is one of those that only mark the row edited later.
                    itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887458), DateTime.Now);
                }
                // Once a row has an item, the item column becomes read-only. OnValidateRow turns
                // editing back on when it validates the new-item row.
                itemColumn.OptionsColumn.AllowEdit = false;
                // For this item type, detail rows are inserted under rowKey, and the price becomes
                // their SumByCode total, rounded. The key must already be set, because SumByCode
                // looks the detail rows up by it.
                if (itemType.Equals(StringTable.ains(1114674298)))
                {
                    InsertDetailRow(itemCode, rowKey);
                    price = SumByCode(rowKey);
                    price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                    itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                }
            }
            else
            {
                // Re-coding an existing row: the rate amount is reset to 0 below, and the line
                // total column isn't written in this path.
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), category);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), subCategory);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), 0);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), taxRate);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), quantityType);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemType);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), 0);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769789), trackingMode);
            }
            // typeRepository is refilled for the chosen item code on both the new and existing row
            // paths.
            appDataService.FillRepositoryByQuery(typeRepository, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            // Quantity branch: the price, discount and rate come from the row, and the quantity
            // from the new value. Any exception, such as a null cell reaching ToString, skips the
            // rest of the block, including MarkRowEdited.
            try
            {
                price = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                itemCode = itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)).ToString();
                unit = itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                itemType = itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)).ToString();
                // Math.Abs makes an entered -3 compute as 3. The cell itself keeps the typed value
                // until OnValidateRow writes back the absolute value.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                discount = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                // Line total applies the discount as a percentage of the rounded unit price:
                // quantity 3, price 10.00 and discount 15 give 3 * (10.00 - 1.50) = 25.50, rounded
                // to AppSettings.MoneyRoundingDecimals places.
                lineTotal = Math.Round(quantity * (price - discount / 100m * price), AppSettings.MoneyRoundingDecimals);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lineTotal);
                taxRate = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                // The rate amount is derived from the rounded line total and the row's rate, with
                // a null third argument.
                taxAmount = DateProvider.CalculateRateAmount(lineTotal, taxRate, (string)null);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
                MarkRowEdited(e.RowHandle, rowStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115466156)))
        {
            // This column, and the one cleared when an item is chosen, only change the row's
            // status.
            try
            {
                MarkRowEdited(e.RowHandle, rowStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115415788)))
        {
            try
            {
                MarkRowEdited(e.RowHandle, rowStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                // Price branch: the absolute, rounded price feeds the line total, but the price
                // cell isn't rewritten here. OnValidateRow later stores its absolute value.
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                discount = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                lineTotal = Math.Round(quantity * (price - discount / 100m * price), AppSettings.MoneyRoundingDecimals);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lineTotal);
                taxRate = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                taxAmount = DateProvider.CalculateRateAmount(lineTotal, taxRate, (string)null);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
                MarkRowEdited(e.RowHandle, rowStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760780)))
        {
            try
            {
                // Discount branch: an entered discount of -10 computes as 10 percent. With
                // quantity 2 and price 5.00 the line total is 2 * (5.00 - 0.50) = 9.00.
                price = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                quantity = Math.Abs(Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                discount = Math.Abs(Convert.ToDecimal(newValue));
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                lineTotal = Math.Round(quantity * (price - discount / 100m * price), AppSettings.MoneyRoundingDecimals);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lineTotal);
                taxRate = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                taxAmount = DateProvider.CalculateRateAmount(lineTotal, taxRate, (string)null);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
                MarkRowEdited(e.RowHandle, rowStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760759)))
        {
            try
            {
                // Rate branch: the line total is read as stored and only rounded, and just the
                // rate amount is recomputed from it.
                lineTotal = Math.Round(Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                taxRate = Math.Abs(Convert.ToDecimal(newValue));
                taxAmount = DateProvider.CalculateRateAmount(lineTotal, taxRate, (string)null);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
                MarkRowEdited(e.RowHandle, rowStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114887458)) || e.Column.FieldName.Equals(StringTable.ains(1114771203)))
        {
            // Both of these columns only change the row's status, including the time column set
            // for new rows.
            try
            {
                MarkRowEdited(e.RowHandle, rowStatus);
            }
            catch (Exception)
            {
            }
        }

        RecalculateTotals();
        isChanged = true;
    }

    /// <summary>
    /// A row whose status equals the value set for new rows keeps it, so an added row stays marked
    /// as new after further edits. Any other status, including empty, becomes the edited status.
    /// </summary>
    private void MarkRowEdited(int rowHandle, string rowStatus)
    {
        if (!rowStatus.Equals(StringTable.ains(1114642196)))
        {
            itemsView.SetRowCellValue(rowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
        }
    }

    /// <summary>
    /// Works from the focused column rather than e.Column, and acts only when that is the unit
    /// column and the row has an item code.
    /// </summary>
    private void RefreshRowTotals(object sender, CellValueChangedEventArgs e)
    {
        decimal price = 0;
        decimal quantity = 0;
        decimal factor = 0;
        string itemCode = string.Empty;
        string unit = string.Empty;
        string itemType = string.Empty;
        string rowKey = string.Empty;
        string batchNumber = string.Empty;
        string fieldName = string.Empty;

        try
        {
            // Convert.ToString turns a null or DBNull cell into an empty string, so these strings
            // are never null. The empty-code test below relies on that.
            rowKey = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            itemCode = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            itemType = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)));
            quantity = ValueConverter.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            batchNumber = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)));
            fieldName = itemsView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        // Rows without an item code are left alone. This includes rows where reading the cells
        // failed before the code was set.
        if (itemCode.Equals(string.Empty))
        {
            return;
        }

        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            // For this item type, the price is the rounded sum of the detail rows times the
            // base-unit factor of the new unit. A sum of 4.00 with factor 12 gives 48.00, and the
            // product is not rounded again.
            if (itemType.Equals(StringTable.ains(1114674298)))
            {
                unit = e.Value.ToString();
                price = SumByCode(rowKey);
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                factor = DateProvider.GetBaseUnitFactor(itemCode, unit);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price * factor);
            }
            else
            {
                unit = e.Value.ToString();
                // Without a batch number the plain price lookup is used. With one, the level
                // lookup receives the batch number as an extra argument.
                if (batchNumber.Equals(string.Empty))
                {
                    price = DateProvider.GetItemPrice(itemCode, accountEdit.EditValue.ToString(), unit, quantity, typeCombo.Text, Convert.ToDecimal(quantityEdit.EditValue));
                }
                else
                {
                    price = DateProvider.GetItemPriceForLevel(itemCode, accountEdit.EditValue.ToString(), unit, quantity, typeCombo.Text, Convert.ToDecimal(quantityEdit.EditValue), batchNumber);
                }
                price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            }

            // The rate amount is recomputed from the line total as it stands in the cell; this
            // method doesn't recompute the line total for the new price.
            decimal lineTotal = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal taxRate = Convert.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            decimal taxAmount = DateProvider.CalculateRateAmount(lineTotal, taxRate, (string)null);
            itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
            // The base-unit conversion is refreshed, so it matches the newly chosen unit.
            decimal conversion = DateProvider.GetQuantityInBaseUnits(itemCode, unit, decimal.One);
            itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), conversion);
        }
    }

    /// <summary>
    /// Validates text typed into the item code column. A successful lookup leaves its values in
    /// lineItem and puts the found code into the editor. Other columns pass through unchecked.
    /// </summary>
    private void OnValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        string input = string.Empty;
        string itemCode = string.Empty;
        string alias = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        string quantityType = string.Empty;
        string trackingMode = string.Empty;
        string itemType = string.Empty;
        string subCategory = string.Empty;
        string category = string.Empty;
        decimal price = 0;
        decimal taxRate = 0;
        int result;

        try
        {
            fieldName = itemsView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                input = e.Value.ToString();
            }
            catch (Exception)
            {
            }
            // Empty input is accepted without a lookup.
            if (input.Equals(string.Empty))
            {
                return;
            }
            input = input.Trim();
            // Item codes are accepted only while a row is being entered, that is while flagEnabled is
            // set. Otherwise the editor rejects the input.
            if (!flagEnabled)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            result = -1;
            // The search key is taken from roleCombo before each lookup.
            itemLookup.SetSearchKey(roleCombo.EditValue.ToString());
            // The lookup depends on contextCode. This value uses the Item search scope, the two
            // group-priced document types pass a fixed filter, and every other type passes an
            // empty one.
            if (contextCode.Equals(StringTable.ains(1114679420)))
            {
                result = itemLookup.LoadItemWithKindValue(input, photoEdit, statusLabel, ref itemCode, ref alias, ref itemName, ref unit, ref price, ref quantityType, ref trackingMode, ref itemType, ValueConverter.SearchScope.Item, ref subCategory, ref category, ref taxRate);
            }
            else if (contextCode.Equals(DocumentTypes.GroupPricedA) || contextCode.Equals(DocumentTypes.GroupPricedB))
            {
                result = itemLookup.LoadItemByCodeOrNameValue(input, StringTable.ains(1114643462), photoEdit, statusLabel, ref itemCode, ref alias, ref itemName, ref unit, ref price, ref quantityType, ref trackingMode, ref itemType, ref subCategory, ref category, ref taxRate);
            }
            else
            {
                result = itemLookup.LoadItemByCodeOrNameValue(input, string.Empty, photoEdit, statusLabel, ref itemCode, ref alias, ref itemName, ref unit, ref price, ref quantityType, ref trackingMode, ref itemType, ref subCategory, ref category, ref taxRate);
            }

            // Only results 0 and 1 count as a match; any other result falls through to the
            // rejection below.
            if (result == 0 || result == 1)
            {
                lineItem.eia(itemCode);
                lineItem.eic(alias);
                lineItem.eid(itemName);
                lineItem.eie(unit);
                lineItem.eih(quantityType);
                lineItem.eij(trackingMode);
                // These document types store the found price through the other lineItem setter.
                if (contextCode.Equals(DocumentTypes.GroupPricedA) || contextCode.Equals(DocumentTypes.GroupPricedB))
                {
                    lineItem.eia(price);
                }
                else
                {
                    lineItem.eib(price);
                }
                lineItem.eil(itemType);
                lineItem.eif(subCategory);
                lineItem.eig(category);
                // The rate is kept only when actionCombo shows this value; otherwise zero is set,
                // so a previous item's rate can't carry over.
                if (actionCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    lineItem.eif(taxRate);
                }
                else
                {
                    lineItem.eif(decimal.Zero);
                }
                // The editor value becomes the found code, so the cell stores that code even when
                // the typed text was something else that the lookup matched.
                e.Value = itemCode;
                return;
            }

            SendKeys.Send(StringTable.ains(1114641750));
            SendKeys.Send(StringTable.ains(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            // The typed value is cleared along with the error, so rejected text isn't kept in the
            // cell.
            e.Value = null;
            e.Valid = false;
        }
    }

    /// <summary>
    /// Runs when the grid creates a row. This is where flagEnabled is set, which OnValidateEditor
    /// checks before accepting any code.
    /// </summary>
    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string fieldName = itemsView.FocusedColumn.FieldName;
        // A negative handle is the new-item row. flagEnabled is set once per new row, and the code column
        // loses focus the first time. Any other row clears flagEnabled.
        if (e.RowHandle < 0)
        {
            if (!flagEnabled)
            {
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    SetColumnFocus(false);
                }
                flagEnabled = true;
            }
        }
        else
        {
            flagEnabled = false;
        }
    }

    /// <summary>
    /// Checks and normalises a row before it is accepted: it prompts for a batch where the tracking
    /// mode needs one, floors whole-number quantities, and writes back non-negative quantity, price
    /// and discount.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity = 0;
        decimal price = 0;
        decimal discount = 0;
        string quantityType = string.Empty;
        string trackingMode = string.Empty;
        string batchNumber = string.Empty;
        string itemCode = string.Empty;
        string unit = string.Empty;

        try
        {
            // The reads run in order. A null cell reaching ToString throws and leaves every later
            // value at its default. If that happens before itemCode is read, the code stays empty
            // and the row is refused.
            quantity = ValueConverter.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            discount = ValueConverter.ToDecimal(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            quantityType = itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)).ToString();
            itemCode = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            unit = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            trackingMode = Convert.ToString(itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769789)));
            batchNumber = itemsView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)).ToString();
        }
        catch (Exception)
        {
        }

        // A row with no item code is refused, but the method goes on and still writes the
        // normalised values back.
        if (itemCode.Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // The batch prompt appears only for this tracking mode, and only while a row is being
        // entered.
        if (trackingMode.Equals(StringTable.ains(1115388814)) && flagEnabled)
        {
            FieldValidator2 validator = new FieldValidator2(itemCode);
            validator.SetCode(batchNumber);
            // When ShowValidation returns 0, the price is looked up again for the chosen batch, or
            // without one if the code is empty, and the batch cell takes that code. The new price
            // is written back further down.
            if (validator.ShowValidation() == 0)
            {
                if (validator.GetCode().Equals(string.Empty))
                {
                    price = DateProvider.GetItemPrice(itemCode, accountEdit.EditValue.ToString(), unit, quantity, typeCombo.Text, Convert.ToDecimal(quantityEdit.EditValue));
                }
                else
                {
                    price = DateProvider.GetItemPriceForLevel(itemCode, accountEdit.EditValue.ToString(), unit, quantity, typeCombo.Text, Convert.ToDecimal(quantityEdit.EditValue), validator.GetCode());
                }
                itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769751), validator.GetCode());
            }
        }

        // For this quantity type, the quantity is floored before Math.Abs. 2.7 becomes 2, while
        // -2.7 floors to -3 and is stored as 3.
        if (quantityType.Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);
        }
        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);
        itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        itemsView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discount);
        // Item-code entry on the new row calls SetColumnFocus(false), and validation calls it with
        // true.
        SetColumnFocus(true);
        // Only for the new-item row is the item column made editable again after item-code entry
        // locked it.
        if (e.RowHandle < 0)
        {
            itemColumn.OptionsColumn.AllowEdit = true;
        }
        // Clearing flagEnabled on an accepted row ends row entry, so item code validation is refused until
        // OnInitNewRow sets it again.
        if (e.Valid) flagEnabled = false;
    }
    #endregion

    #region === Form Events ============
    /// <summary>
    /// The clock writes the current time into referenceEdit using this format string.
    /// </summary>
    private void UpdateClock(object sender, EventArgs e)
    {
        referenceEdit.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Asks about saving only in Edit or New mode. Yes saves and keeps the form open, and Cancel
    /// keeps it open. No lets the form close, but in New mode it first calls SaveRecord(false).
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
        {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.ains(1114701815), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SaveRecord();
                // Closing is cancelled after the save, so the form stays open.
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.No && editMode == ValueConverter.EditMode.New)
            {
                SaveRecord(false);
            }
        }
        // Reached only when the form is allowed to close: outside Edit and New modes, or after No.
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void OpenNotes(object sender, EventArgs e)
    {
        // The notes dialog is keyed by the trimmed transactionCode and contextCode.
        ReportDialog dialog = new ReportDialog(transactionCode.Trim(), contextCode);
        dialog.SetFileName(StringTable.ains(1115524291));
        dialog.ShowDialog();
    }

    private void LoadPriceFromCatalog(object sender, EventArgs e)
    {
        // quantityEdit takes the rate for typeCombo's text. The price lookups in the grid handlers
        // read this same value.
        quantityEdit.EditValue = appDataService.GetExchangeRate(typeCombo.Text);
        RecalculatePrices();
    }

    /// <summary>
    /// This handler and several below do nothing but call RevertToEditMode.
    /// </summary>
    private void OnTotalsRequested(object sender, EventArgs e)
    {
        RevertToEditMode();
    }

    private void OnRecalcRequested(object sender, EventArgs e)
    {
        RevertToEditMode();
    }

    /// <summary>
    /// A value of zero or less in quantityEdit becomes 1 before prices are recalculated. For
    /// example, 0 or -2 both become 1.
    /// </summary>
    private void OnConfirmQuantity(object sender, EventArgs e)
    {
        if (Convert.ToDecimal(quantityEdit.EditValue) <= decimal.Zero)
        {
            quantityEdit.EditValue = 1m;
        }
        RecalculatePrices();
        RevertToEditMode();
    }

    private void OnRefreshRequested(object sender, EventArgs e)
    {
        RevertToEditMode();
    }

    private void OnStatusRefresh(object sender, EventArgs e)
    {
        RevertToEditMode();
    }

    private void OnRecomputeRequested(object sender, EventArgs e)
    {
        RevertToEditMode();
    }

    /// <summary>
    /// Both row-list events recompute the totals.
    /// </summary>
    private void OnRowsChanged(object sender, EventArgs e)
    {
        RecalculateTotals();
    }

    private void OnRowsRefreshed(object sender, EventArgs e)
    {
        RecalculateTotals();
    }
    #endregion
}
