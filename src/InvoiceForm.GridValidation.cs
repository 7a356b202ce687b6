/*
 * Handles editing of invoice lines in a grid. ValidateEditorValue accepts an item code only while
 * a new row is being added, looks the item up and stores its data in currentLine.
 * HandleCellValueChanged then copies those values into the row's cells and clears currentLine, and
 * it recomputes line total and tax when quantity, discount or tax rate change. InitNewRow sets
 * isAddingRow, ValidateEditorValue checks it, and ValidateRow clears it once a row validates;
 * ValidateRow also normalizes signs and opens a detail dialog for one item type. UpdateRowTotals
 * reprices a row when its unit changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class InvoiceForm : XtraForm
{
    /// <summary>
    /// Every path ends by recalculating the form totals and setting hasChanged. Which cells are
    /// rewritten depends only on the field name of the changed column, and each branch swallows
    /// exceptions, so a failure part-way leaves the cells written before it in place.
    /// </summary>
    private void HandleCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        decimal price;
        // discount2 to discount4 are never assigned in this method, so every CalculateNetPrice
        // call here receives 0 for them.
        decimal taxRate = 0m;
        string taxCode;
        decimal quantity;
        string rowStatus = "";
        decimal taxAmount;
        decimal discount;
        string unit;
        string itemKind;
        string itemCode;
        int lineNumber;
        object newValue = e.Value;
        quantity = 0m;
        price = 0m;
        discount = 0m;
        string itemName = string.Empty;
        string itemType = string.Empty;
        string groupName = string.Empty;
        string brand = string.Empty;
        string infoText1;
        string referenceKey;
        string baseUnit;
        decimal priceLimit = 0m;
        decimal extraAmount = 0m;
        string rowKey;
        decimal discount2 = 0m;
        decimal discount3 = 0m;
        decimal discount4 = 0m;
        decimal lineTotal = 0m;
        taxRate = 0m;
        itemName = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        itemType = string.Empty;
        groupName = string.Empty;
        brand = string.Empty;
        rowStatus = string.Empty;
        itemKind = string.Empty;
        decimal unitConversion = 0m;
        decimal basePrice = 0m;
        priceLimit = 0m;
        extraAmount = 0m;
        infoText1 = string.Empty;
        referenceKey = string.Empty;
        baseUnit = string.Empty;
        taxCode = string.Empty;
        taxAmount = 0m;
        lineNumber = 0;
        try
        {
            // The row status is read before any branch runs. If the cell is null, ToString throws,
            // the catch swallows it, and rowStatus stays empty.
            rowStatus = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception) { }
        // Item-code branch: the values come from currentLine, which ValidateEditorValue filled
        // when the code was accepted. It has to run after that lookup, or it copies empty or stale
        // data.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            itemCode = currentLine.aumi();
            itemName = currentLine.eid();
            unit = currentLine.eie();
            itemType = currentLine.eih();
            price = currentLine.aumm();
            itemKind = currentLine.eil();
            groupName = currentLine.eig();
            brand = currentLine.eif();
            referenceKey = currentLine.eio();
            infoText1 = currentLine.ein();
            baseUnit = currentLine.eie();
            basePrice = currentLine.aumr();
            priceLimit = currentLine.aumq();
            extraAmount = currentLine.aumu();
            discount = currentLine.aums();
            // Only the first mode keeps the item's tax rate and tax code. The other two modes use
            // a rate of 0 and leave taxCode empty.
            if (modeCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                taxRate = currentLine.aump();
                taxCode = currentLine.eiq();
                taxAmount = 0.00m;
            }
            else if (modeCombo.Text.Equals(StringTable.ains(1114841010)))
            {
                taxRate = 0.0m;
                taxAmount = 0.00m;
            }
            else
            {
                taxRate = 0.00m;
                taxAmount = 0.00m;
            }
            // currentLine is emptied once its values sit in locals, so the next code entry has to
            // be filled by a fresh lookup.
            currentLine.Clear();
            // The new line number is one above the highest already in lineTable. For example, with
            // a maximum of 7 the row gets 8.
            lineNumber = ValueConverter.GetMaxLineNumber(lineTable);
            // The default quantity of 1 stays if the quantity cell cannot be converted to decimal.
            quantity = 1;
            try
            {
                quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            }
            catch (Exception) { }
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            // The tax is based on the line total, as in the quantity, discount and tax-rate
            // branches.
            lineTotal = UiHelper.CalculateNetPrice(quantity, price, discount, discount2, discount3, discount4);
            taxAmount = balanceCalculator.CalculateRateAmount(lineTotal, taxRate, taxCode);
            // This is the quantity in base units of one unit of the chosen unit. It is stored on
            // the row, and ValidateRow multiplies it by the quantity.
            unitConversion = balanceCalculator.GetQuantityInBaseUnits(itemCode, unit, 1m);
            rowKey = string.Empty;
            // maxLineNumber is a form field that grows with every item placed, so even two rows
            // keyed in the same tick get different keys.
            maxLineNumber++;
            lineNumber++;
            // The row key joins the currency text, the current tick count and that counter, with a
            // separator string before each part.
            rowKey = StringTable.ains(1114678098) + currencyBox.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + maxLineNumber.ToString();
            // An empty status marks a row that has never been stamped. It gets the first status
            // value, which later branches leave alone.
            if (rowStatus.Equals(string.Empty))
            {
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), rowKey);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), lineNumber);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discount);
            // Three further numeric cells are reset to 0 for each newly placed item.
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760946), 0);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760883), 0);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114761076), 0);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), taxRate);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemType);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), itemKind);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), groupName);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), brand);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
            // The entry timestamp is written only when AppSettings.ShowEntryColumnPair is on.
            if (AppSettings.ShowEntryColumnPair)
            {
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887458), DateTime.Now);
            }
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115303027), infoText1);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115346733), referenceKey);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114882093), priceLimit);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114882108), baseUnit);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115302935), extraAmount);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114737381), basePrice);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitConversion);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), taxCode);
            // The column stays locked after an item is placed. ValidateRow unlocks it again when
            // it validates a new row, one with a negative handle.
            editableColumn.OptionsColumn.AllowEdit = false;

            // The status repository is refilled for this item code.
            allocationService.FillRepositoryByQuery(statusRepository, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                // If the item-code, unit, tax-code or item-kind cell is null, ToString throws. The
                // catch then skips the line total and the tax update for this edit.
                itemCode = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)).ToString();
                unit = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                taxCode = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                itemKind = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)).ToString();
                lineTotal = UiHelper.CalculateNetPrice(quantity, price, discount, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lineTotal);
                // A row still holding the first status value keeps it. Any other row is marked
                // with the second value to show it was edited.
                if (!rowStatus.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
                // The tax amount is taken from the line total just computed and the rate stored on
                // the row.
                taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                taxAmount = balanceCalculator.CalculateRateAmount(lineTotal, taxRate, taxCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
            }
            catch (Exception) { }
        }

        else if (e.Column.FieldName.Equals(StringTable.ains(1115415788)))
        {
            try
            {
                if (!rowStatus.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (!e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            if (e.Column.FieldName.Equals(StringTable.ains(1114760780)))
            {
                // Discount branch: the price is rounded to the money precision and the quantity
                // and discount are made absolute. Then the line total and the tax are computed
                // again.
                try
                {
                    price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786))), AppSettings.MoneyRoundingDecimals);
                    quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                    discount = Math.Abs(Convert.ToDecimal(newValue));
                    taxCode = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                    lineTotal = UiHelper.CalculateNetPrice(quantity, price, discount, discount2, discount3, discount4);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lineTotal);
                    if (!rowStatus.Equals(StringTable.ains(1114642196)))
                    {
                        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                    }
                    taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                    taxAmount = balanceCalculator.CalculateRateAmount(lineTotal, taxRate, taxCode);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
                }
                catch (Exception) { }
            }

            else if (e.Column.FieldName.Equals(StringTable.ains(1114760759)))
            {
                // Tax-rate branch: the stored line total is reused, rounded again, and not
                // recomputed. Only the tax amount follows the new, absolute rate.
                try
                {
                    lineTotal = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                    taxRate = Math.Abs(Convert.ToDecimal(newValue));
                    taxCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
                    taxAmount = balanceCalculator.CalculateRateAmount(lineTotal, taxRate, taxCode);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
                    if (!rowStatus.Equals(StringTable.ains(1114642196)))
                    {
                        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                    }
                }
                catch (Exception) { }
            }
            else if (e.Column.FieldName.Equals(StringTable.ains(1114887458)) ||
                     e.Column.FieldName.Equals(StringTable.ains(1114771203)))
            {
                // Changes to either of these two columns only update the row status.
                try
                {
                    if (!rowStatus.Equals(StringTable.ains(1114642196)))
                    {
                        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                    }
                }
                catch (Exception) { }
            }
        }

        RecalculateTotals();
        hasChanged = true;
    }

    /// <summary>
    /// Applies up to four percentage discounts in turn. Discounts 2 to 4 each act on the amount
    /// left by the previous one. Example: quantity 2, price 100 and discount1 10 give (100 - 10) ×
    /// 2 = 180; discount2 5 takes off 9 and leaves 171, which is then rounded to
    /// AppSettings.MoneyRoundingDecimals.
    /// </summary>
    private decimal CalculateAmount(decimal quantity, decimal price, decimal discount1, decimal discount2, decimal discount3, decimal discount4)
    {
        decimal amount = 0m;
        amount = (price - discount1 / 100m * price) * quantity;
        // A discount of zero or less is skipped, so a negative discount2 to discount4 never raises
        // the amount. discount1 has no such guard.
        if (discount2 > 0m)
        {
            amount -= discount2 / 100m * amount;
        }

        if (discount3 > 0m)
        {
            amount -= discount3 / 100m * amount;
        }

        if (discount4 > 0m)
        {
            amount -= discount4 / 100m * amount;
        }

        return Math.Round(amount, AppSettings.MoneyRoundingDecimals);
    }

    /// <summary>
    /// Runs when a row is committed. Cells are read in order inside one try, so an exception keeps
    /// the value it failed on, and every value after it, at its default of 0 or empty.
    /// </summary>
    private void ValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity;
        decimal price;
        decimal discount;
        string itemCode;
        string rowKey;
        string referenceKey;
        string itemType;
        string rowStatus;
        string unit;
        string infoText1;
        decimal unitConversion;
        quantity = 0m;
        price = 0m;
        discount = 0m;
        unitConversion = 0m;
        itemType = string.Empty;
        rowStatus = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        rowKey = string.Empty;
        referenceKey = string.Empty;
        infoText1 = string.Empty;
        try
        {
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            discount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            itemType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            rowKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            rowStatus = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            referenceKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115346733)));
            infoText1 = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115303027)));
            balanceCalculator.GetUnitPriceInCurrency(rowKey, unit, taxCombo.Text, Convert.ToDecimal(netAmountEdit.EditValue));
            unitConversion = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {
        }

        // An empty item code marks the row invalid and sets an error on the code column. A key
        // string is then sent to the focused control. The checks below still run.
        if (itemCode.Equals(string.Empty))
        {
            GridColumn codeColumn = gridView.Columns[StringTable.ains(1114663675)];
            e.Valid = false;
            gridView.SetColumnError(codeColumn, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // For this item type the quantity is cut to a whole number before the sign is dropped. For
        // example, -2.5 floors to -3 and then becomes 3.
        if (itemType.Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);
            // The detail dialog opens only while a new row is being added. It receives
            // unitConversion × quantity, so a floored quantity of 2 with a conversion of 12 passes
            // 24.
            if (isAddingRow)
            {
                LoadPendingRows(referenceKey);
                decimal totalQuantity = unitConversion * quantity;
                DetailForm detailForm = new DetailForm(itemCode, rowKey, (string) null, referenceKey, defaultUnit, infoText1, totalQuantity, branchCode, rowStatus, entryTable, detailTable);
                detailForm.ShowDialog();
            }
        }

        // Quantity, price and discount are written back as absolute values even when the row was
        // marked invalid above.
        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        discount = Math.Abs(discount);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), discount);
        // Focus handling is restored here; InitNewRow switched it off when a new row started on
        // the code column.
        ApplyColumnFocus(true);
        if (e.RowHandle < 0)
        {
            editableColumn.OptionsColumn.AllowEdit = true;
        }

        // Cleared after every successful validation, so the next new row has to be started through
        // InitNewRow again.
        if (e.Valid)
        {
            isAddingRow = false;
        }
    }

    /// <summary>
    /// Acts only when the focused column is the unit column and the row has an item code. It then
    /// converts the stored base price to the new unit and recomputes price, line total, tax and the
    /// base-unit factor.
    /// </summary>
    private void UpdateRowTotals(object sender, CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unit = string.Empty;
        decimal price = 0m;
        string baseUnit = string.Empty;
        string focusedField = string.Empty;
        price = 0m;
        decimal basePrice = 0m;
        try
        {
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            baseUnit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114882108)));
            basePrice = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114737381)));
            focusedField = gridView.FocusedColumn.FieldName;
        }
        catch (Exception) { }
        // A row without an item code, or one whose reads threw before the code was set, is left
        // unchanged.
        if (itemCode.Equals(string.Empty))
        {
            return;
        }

        if (focusedField.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            price = balanceCalculator.ConvertBasePriceToUnit(itemCode, baseUnit, unit, basePrice);
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            // The line total is recomputed from the new price, and the tax is based on it.
            decimal quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            decimal discount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            // Only the first discount goes into this line total; the other three are passed as 0.
            decimal lineTotal = UiHelper.CalculateNetPrice(quantity, price, discount, 0m, 0m, 0m);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), lineTotal);
            decimal taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            string taxCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
            decimal taxAmount = balanceCalculator.CalculateRateAmount(lineTotal, taxRate, taxCode);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), taxAmount);
            // The factor is the base-unit quantity for one unit of the new unit. It replaces the
            // value set when the item was placed.
            decimal unitConversion = balanceCalculator.GetQuantityInBaseUnits(itemCode, unit, 1m);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitConversion);
        }
    }

    /// <summary>
    /// Adds up one amount column over the rows of detailRows whose code column, read as text,
    /// equals the code. If no row matches, the result is 0. For example, two matching rows of 5 and
    /// 7.5 give 12.5.
    /// </summary>
    private decimal SumByCode(string code)
    {
        decimal total = 0m;
        foreach (DataRow row in detailRows.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1115390203)]).Equals(code))
            {
                total += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
            }
        }

        return total;
    }

    /// <summary>
    /// Checks only edits to the item-code column. An empty entry is accepted unchanged. A code is
    /// refused unless isAddingRow is set, so existing rows cannot change item here.
    /// </summary>
    private void ValidateEditorValue(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string enteredText;
        string foundCode;
        int result;
        string focusedField = string.Empty;
        string barcode;
        string itemName;
        string unit;
        string itemType;
        string itemKind;
        string brand;
        string groupName;
        string taxCode;
        decimal price = 0m;
        foundCode = string.Empty;
        barcode = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;
        itemType = string.Empty;
        itemKind = string.Empty;
        enteredText = string.Empty;
        brand = string.Empty;
        groupName = string.Empty;
        taxCode = string.Empty;
        decimal taxRate = 0m;
        string attribute = string.Empty;
        string infoText1 = string.Empty;
        string referenceKey = string.Empty;
        decimal discount = 0m;
        decimal basePrice = 0m;
        decimal priceLimit = 0m;
        decimal extraAmount = 0m;
        decimal extraValue = 0m;
        try
        {
            focusedField = gridView.FocusedColumn.FieldName;
        }
        catch (Exception) { }
        if (focusedField.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                enteredText = e.Value.ToString();
            }
            catch (Exception) { }
            if (enteredText.ToString().Equals(string.Empty))
            {
                return;
            }

            // The entry is trimmed before the lookup.
            enteredText = enteredText.Trim();
            if (!isAddingRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            // The lookup fills the ref arguments with the found item's data. Its integer result
            // decides acceptance.
            configLoader.SetSearchKey(currencyCombo.EditValue.ToString());
            result = configLoader.LoadItemWithOptions(enteredText, logoBox, detailLabel, ref foundCode, ref barcode, ref itemName, ref unit, ref price, ref itemType, accountLookup.EditValue.ToString(), modeCombo.Text, ref itemKind, ValueConverter.SearchScope.Default, true, ref taxRate, ref attribute, ref infoText1, ref referenceKey, ref discount, ref basePrice, ref priceLimit, ref extraAmount, ref extraValue, ValueConverter.CalcOption.Standard, StringTable.ains(1114680130), customerLookup.EditValue.ToString(), string.Empty, string.Empty, Convert.ToDateTime(documentDate.EditValue), ref groupName, ref brand, ref taxCode);
            // Results 0 and 1 both accept the entry. The item's values go into currentLine for
            // HandleCellValueChanged to copy into the row, and the editor value becomes the code
            // the lookup returned instead of the typed text.
            if (result == 0 || result == 1)
            {
                currentLine.eia(foundCode);
                currentLine.eic(barcode);
                currentLine.eid(itemName);
                currentLine.eie(unit);
                currentLine.eih(itemType);
                currentLine.eic(price);
                currentLine.eil(itemKind);
                currentLine.eif(brand);
                currentLine.eig(groupName);
                currentLine.eim(attribute);
                currentLine.ein(infoText1);
                currentLine.eio(referenceKey);
                currentLine.eig(discount);
                currentLine.eii(priceLimit);
                currentLine.eih(basePrice);
                currentLine.eij(extraAmount);
                currentLine.eik(extraValue);
                // The same three-way mode choice as in HandleCellValueChanged. Only the first mode
                // stores the item's tax rate and tax code; the others store a rate of 0.
                if (modeCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    currentLine.eif(taxRate);
                    currentLine.eiq(taxCode);
                }
                else if (modeCombo.Text.Equals(StringTable.ains(1114841010)))
                {
                    currentLine.eif(0.00m);
                }
                else
                {
                    currentLine.eif(0.00m);
                }

                if (result == 0)
                {
                    e.Value = foundCode;
                    return;
                }

                e.Value = foundCode;
                return;
            }

            // Any other result sends the key string twice, shows an error, clears the value and
            // marks the entry invalid.
            SendKeys.Send(StringTable.ains(1114641750));
            SendKeys.Send(StringTable.ains(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
        }
    }

    /// <summary>
    /// A negative row handle means the new-item row. The first call for it sets isAddingRow and
    /// switches column focus handling off if the code column has focus. Later calls while the flag
    /// is already set change nothing. A non-negative handle clears the flag.
    /// </summary>
    private void InitNewRow(object sender, InitNewRowEventArgs e)
    {
        string focusedField = string.Empty;
        focusedField = gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!isAddingRow)
            {
                if (focusedField.Equals(StringTable.ains(1114663675)))
                {
                    ApplyColumnFocus(false);
                }

                isAddingRow = true;
                return;
            }
        }
        else
        {
            isAddingRow = false;
        }
    }

    /// <summary>
    /// The adjustment value is forced to its absolute value before the totals are recalculated, so
    /// a negative entry, for example -15, counts as 15.
    /// </summary>
    private void NormalizeAmount(object sender, EventArgs e)
    {
        adjustmentEdit.EditValue = Math.Abs(Convert.ToDecimal(adjustmentEdit.EditValue));
        RecalculateTotals();
    }
}
