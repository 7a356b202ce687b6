/*
 * Grid and header event handlers for a document editing form that keep line values, stock checks
 * and header totals consistent while the user edits. When a cell editor commits, ValidateEditor
 * checks the value: an entered code is resolved through itemLookup and checked for stock, and a
 * quantity is checked against stock. After a unit cell changes, UpdateRowValues reprices the line
 * and recomputes its amounts, net total and unit factor. When the row is left, ValidateRow
 * normalizes its values. InitNewRow and ValidateRow share isNewRow, which decides whether a code
 * may be typed. The remaining handlers keep header amounts, dates and balances in step, and
 * OnFormClosingCheck decides whether the form may close.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{

    /// <summary>
    /// Runs when the grid validates a row. It reads the row's cells, rejects an empty code,
    /// reprices a new row in one price mode, and opens a DetailForm for one item type. It then
    /// rounds the price, makes the quantity, price and amount1 non-negative, and writes them back.
    /// Finally it clears isNewRow, but only when the row is valid.
    /// </summary>
    private void ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal quantity = 0M;
        decimal price = 0M;
        string itemCode;
        FieldValidator2 validator;
        decimal amount1 = 0M;
        string priceMode;
        string unit;
        string itemType;
        string locationCode;
        string priceList;
        string itemName;
        decimal unitFactor = 0M;
        itemType = string.Empty;
        locationCode = string.Empty;
        priceMode = string.Empty;
        priceList = string.Empty;
        unit = string.Empty;
        itemCode = string.Empty;
        itemName = string.Empty;
        // The reads run in order inside one try, so the first failure stops the rest and leaves
        // their variables at the defaults above. A null price-list cell throws at its direct
        // ToString call, which leaves unitFactor at 0.
        try
        {
            quantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            price = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786)));
            amount1 = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
            itemType = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769599)));
            itemCode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
            unit = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)));
            itemName = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114679833)));
            System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769580)));
            locationCode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114638846)));
            priceMode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769789)));
            priceList = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769751)).ToString();
            unitFactor = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1115372093)));
        }
        catch (System.Exception)
        {
        }
        // An empty code marks the row invalid, sets a column error and sends a key sequence. The
        // method does not return here, so the later steps still write values back to the row.
        if (itemCode.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn column = this.gridView.Columns[StringTable.GetString(1114663675)];
            e.Valid = false;
            this.gridView.SetColumnError(column, UiHelper.LocalizedText02);
            System.Windows.Forms.SendKeys.Send(StringTable.GetString(1114641750));
        }
        // When the form is locked, the price mode read from the cell is replaced by a fixed value
        // from the string table, and a new row is flagged as modified.
        if (this.isLocked)
        {
            priceMode = StringTable.GetString(1115436028);
            if (this.isNewRow)
            {
                this.isModified = true;
            }
        }
        // Repricing happens only for a new row in this mode. FieldValidator2 is given the code and
        // the row's price list, and a result of 0 counts as success. Its returned price list
        // decides which GetPrice overload is used, and that list is written back to the row.
        if (priceMode.Equals(StringTable.GetString(1115388814)) && this.isNewRow)
        {
            this.isModified = true;
            validator = new FieldValidator2(itemCode);
            validator.SetPriceList(priceList);
            if (validator.Validate() == 0)
            {
                if (validator.GetPriceList().Equals(string.Empty))
                {
                    price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue));
                }
                else
                {
                    price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), validator.GetPriceList());
                }
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769751), validator.GetPriceList());
            }
        }
        // Quantity is floored for this item type. For example, 2.7 becomes 2 and -2.3 becomes -3,
        // which Abs below turns into 3.
        if (itemType.Equals(StringTable.GetString(1114675194)))
        {
            quantity = System.Math.Floor(quantity);
            if (this.isNewRow)
            {
                // The floored quantity is still signed here, before Abs runs. For example, a
                // unitFactor of 12 and a quantity of 2.7 give a baseQuantity of 24 for the modal
                // DetailForm.
                decimal baseQuantity = unitFactor * quantity;
                DetailForm detailForm = new DetailForm(itemCode, itemName, null, this.documentNumber, baseQuantity, this.userName, locationCode, this.entryRowsTable, this.lineTable);
                detailForm.SetPaymentMethod(this.paymentMethodEdit.Text);
                detailForm.ShowDialog();
            }
        }
        // Math.Round on a decimal rounds half to even, so 2.345 at two places gives 2.34. Then
        // -3.456 is rounded to -3.46, and Abs turns it into 3.46.
        price = System.Math.Round(price, AppSettings.DecimalPlaces);
        quantity = System.Math.Abs(quantity);
        price = System.Math.Abs(price);
        amount1 = System.Math.Abs(amount1);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
        this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), amount1);
        this.SetColumnFocus(true);
        // Negative handles are the grid's new-item row. Editing of codeColumn is turned back on
        // there so the next new line can take a code.
        if (e.RowHandle < 0)
        {
            GridOptionsColumn optionsColumn = this.codeColumn.OptionsColumn;
            optionsColumn.AllowEdit = true;
        }
        // isNewRow is cleared on every valid validation, so the next InitNewRow decides again
        // whether the code may be entered.
        if (e.Valid)
        {
            this.isNewRow = false;
        }
    }

    /// <summary>
    /// Runs after a cell value changes. It acts only when the focused column is the unit column and
    /// the row has a code. It reprices for the new unit, writes the price and four line amounts,
    /// recomputes the net amount, and stores the unit factor that ValidateRow later reads.
    /// </summary>
    private void UpdateRowValues(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        decimal price;
        string itemCode = string.Empty;
        string unit = string.Empty;
        decimal quantity;
        string priceList;
        string priceGroup;
        string fieldName;
        string lineKind = string.Empty;
        priceList = string.Empty;
        priceGroup = string.Empty;
        fieldName = string.Empty;
        price = 0M;
        quantity = 0M;
        decimal amount1;
        amount1 = 0M;
        decimal amount2;
        amount2 = 0M;
        decimal amount3;
        amount3 = 0M;
        decimal amount4;
        amount4 = 0M;
        // fieldName is read near the end of this block. If an earlier read throws, fieldName stays
        // empty and nothing below runs. If only the priceGroupEdit read fails, priceGroup stays
        // empty and is passed on as is.
        try
        {
            System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114679833)));
            lineKind = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114682231)));
            itemCode = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
            quantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            priceList = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769751)));
            fieldName = this.gridView.FocusedColumn.FieldName;
            priceGroup = this.priceGroupEdit.EditValue.ToString().Trim().ToUpper();
        }
        catch (System.Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        // The unit is taken from e.Value, not from the cell. isModified is reset here after
        // ValidateEditor set it for the same unit edit.
        if (fieldName.Equals(StringTable.GetString(1114663655)))
        {
            this.isModified = false;
            if (lineKind.Equals(StringTable.GetString(1114674298)))
            {
                unit = e.Value.ToString();
                // When the form is locked, the price level in AppSettings chooses the price list,
                // and the level itself is passed as that list. If it matches none of the four
                // values, price stays 0 and a zero price is written.
                if (this.isLocked)
                {
                    if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114666542)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114666542));
                    }
                    else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114674986)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114674986));
                    }
                    else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675074)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114675074));
                    }
                    else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675122)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114675122));
                    }
                }
                else if (priceList.Equals(string.Empty))
                {
                    price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue));
                }
                else
                {
                    price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), priceList);
                }
                price = System.Math.Round(price, AppSettings.DecimalPlaces);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                // Line amounts are computed from the rounded price, with the selected date and the
                // upper-cased price group. They come back through the ref arguments and go to four
                // cells.
                AccountPosting.CalculateLineValues(itemCode, this.userName, unit, this.GetSelectedDateTime(), price, ref amount1, ref amount2, ref amount3, ref amount4, priceGroup);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), amount1);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760946), amount2);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760883), amount3);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114761076), amount4);
            }
            else
            {
                unit = e.Value.ToString();
                if (this.isLocked)
                {
                    if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114666542)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114666542));
                    }
                    else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114674986)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114674986));
                    }
                    else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675074)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114675074));
                    }
                    else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675122)))
                    {
                        price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), StringTable.GetString(1114675122));
                    }
                }
                else if (priceList.Equals(string.Empty))
                {
                    price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue));
                }
                else
                {
                    price = CalculationService.GetPrice(itemCode, this.sourceLookup.EditValue.ToString(), unit, quantity, this.accountTypeEdit.Text, System.Convert.ToDecimal(this.extraAmountEdit.EditValue), priceList);
                }
                price = System.Math.Round(price, AppSettings.DecimalPlaces);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                AccountPosting.CalculateLineValues(itemCode, this.userName, unit, this.GetSelectedDateTime(), price, ref amount1, ref amount2, ref amount3, ref amount4, priceGroup);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), amount1);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760946), amount2);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760883), amount3);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114761076), amount4);
            }
            // These cells are read after the amounts above are written. Convert.ToDecimal turns a
            // null cell into 0 before ComputeLineTotal combines gross, discount and condition into
            // the net amount.
            decimal grossAmount = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804)));
            decimal discountValue = System.Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
            string condition = System.Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)));
            decimal netAmount = CalculationService.ComputeLineTotal(grossAmount, discountValue, condition);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), netAmount);
            // GetUnitFactor is given decimal.One as its default. The factor goes to the same
            // column that ValidateRow multiplies by the quantity for new rows.
            decimal unitFactor = CalculationService.GetUnitFactor(itemCode, unit, decimal.One);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372093), unitFactor);
            return;
        }
    }

    /// <summary>
    /// Sums the gross column over every DataRow in gridTable whose group text equals groupCode
    /// exactly, so grid filtering and sorting play no part. For example, rows A 10, B 5 and A 2.5
    /// give 12.5 for A, and a code with no match gives 0.
    /// </summary>
    private decimal SumByGroup(string groupCode)
    {
        decimal total = 0M;
        DataRowCollection rows = this.gridTable.Rows;
        foreach (DataRow row in rows)
        {
            if (ValueConverter.ToText(row[StringTable.GetString(1115390203)]).Equals(groupCode))
            {
                total += ValueConverter.ToDecimalValue(row[StringTable.GetString(1114637804)]);
            }
        }
        return total;
    }

    /// <summary>
    /// Runs when a cell editor commits its value, and switches on the focused column's field name.
    /// A code entry is resolved and stock-checked. A quantity is stock-checked. Unit, price and
    /// amount edits set isModified, and in Amend or Edit mode the price and amounts are saved
    /// before the edit.
    /// </summary>
    private void ValidateEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        int rowHandle;
        string fieldName = string.Empty;
        rowHandle = -1;
        string enteredCode;
        int result;
        string code;
        decimal price = 0M;
        string unit;
        string warehouse;
        decimal reservedQuantity;
        decimal amount1 = 0M;
        decimal amount2 = 0M;
        decimal amount3 = 0M;
        decimal amount4 = 0M;
        code = string.Empty;
        string name = string.Empty;
        string alias = string.Empty;
        unit = string.Empty;
        string category = string.Empty;
        string brand = string.Empty;
        string group = string.Empty;
        string supplier = string.Empty;
        warehouse = string.Empty;
        enteredCode = string.Empty;
        string discountType = string.Empty;
        string taxCode = string.Empty;
        string discountNote = string.Empty;
        string parsedCode;
        decimal discount = 0M;
        reservedQuantity = 0M;
        try
        {
            fieldName = this.gridView.FocusedColumn.FieldName;
            // This takes the first selected row. If no row is selected, or one of the cells read
            // next is null, the block stops early and reservedQuantity, price and the amounts stay
            // at 0.
            rowHandle = this.gridView.GetSelectedRows()[0];
            this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114638846)).ToString();
            this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
            this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
            reservedQuantity = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1115387144)));
            // Only Amend and Edit modes read the current price and amounts. They become the
            // previous values saved further down.
            if (this.customerType == ValueConverter.EditMode.Amend || this.customerType == ValueConverter.EditMode.Edit)
            {
                price = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663786)));
                amount1 = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114760780)));
                amount2 = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114760946)));
                amount3 = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114760883)));
                amount4 = System.Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114761076)));
            }
        }
        catch (System.Exception)
        {
        }
        // An empty entry returns without touching e.Valid, so a blank code cell is let through
        // here.
        if (fieldName.Equals(StringTable.GetString(1114663675)))
        {
            try
            {
                enteredCode = e.Value.ToString();
            }
            catch (System.Exception)
            {
            }
            if (enteredCode.ToString().Equals(string.Empty))
            {
                return;
            }
            enteredCode = enteredCode.Trim();
            // A code may be entered only while isNewRow is set by InitNewRow. On any other row the
            // code is rejected with LocalizedText07.
            if (!this.isNewRow)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                this.selectionState.GetCode();
                return;
            }
            result = -1;
            // If fixedRecord parses the entered text as valid, its label is the code looked up,
            // with the last flag true. Otherwise the trimmed text is looked up as typed, with the
            // flag false. The lookup's search key comes from the payment method first.
            this.fixedRecord.Parse(enteredCode);
            this.itemLookup.SetSearchKey(this.paymentMethodEdit.EditValue.ToString());
            if (this.fixedRecord.IsValid())
            {
                parsedCode = this.fixedRecord.GetLabel();
                result = this.itemLookup.LoadItemExtendedByCodeOutput(parsedCode, string.Empty, this.itemPicture, this.pictureLabel, ref code, ref name, ref alias, ref unit, ref price, ref category, ref brand, ref group, ref supplier, ref warehouse, ref discountType, ref taxCode, ref discount, ref discountNote, true);
            }
            else
            {
                result = this.itemLookup.LoadItemExtendedByCodeOutput(enteredCode, string.Empty, this.itemPicture, this.pictureLabel, ref code, ref name, ref alias, ref unit, ref price, ref category, ref brand, ref group, ref supplier, ref warehouse, ref discountType, ref taxCode, ref discount, ref discountNote, false);
            }
            // Results 0 and 1 both count as a found item. The item's fields are copied into
            // lineItems, and its code, unit, warehouse and price into selectionState.
            if (result == 0 || result == 1)
            {
                this.lineItems.SetCode(code);
                this.lineItems.SetName(name);
                this.lineItems.SetAlias(alias);
                this.lineItems.SetUnit(unit);
                this.lineItems.SetCategory(category);
                this.lineItems.SetPrice(price);
                this.lineItems.SetWarehouse(warehouse);
                this.lineItems.SetBrand(brand);
                this.lineItems.SetGroup(group);
                this.lineItems.SetSupplier(supplier);
                // The lookup's discount and note are kept only when actionBox shows one value. Any
                // other text sets the discount to zero.
                if (this.actionBox.Text.Equals(StringTable.GetString(1115022791)))
                {
                    this.lineItems.SetDiscount(discount);
                    this.lineItems.SetDiscountNote(discountNote);
                }
                else if (this.actionBox.Text.Equals(StringTable.GetString(1114841010)))
                {
                    this.lineItems.SetDiscount(0M);
                }
                else
                {
                    this.lineItems.SetDiscount(0M);
                }
                this.selectionState.SetCode(code);
                this.selectionState.SetUnit(unit);
                this.selectionState.SetWarehouse(warehouse);
                this.selectionState.SetPrice(price);
                this.lineItems.SetDiscountType(discountType);
                this.lineItems.SetTaxCode(taxCode);
                // Stock is checked for a quantity of one at selection time. A failure rejects the
                // code, but lineItems and selectionState already hold the new item.
                if (!CalculationService.CheckStock(this.selectionState.GetItemId(), decimal.One, this.selectionState.GetUnit(), this.paymentMethodEdit.Text, this.selectionState.GetWarehouse(), this.customerType, reservedQuantity))
                {
                    System.Windows.Forms.SendKeys.Send(StringTable.GetString(1114641750));
                    e.Valid = false;
                    return;
                }
                // Both found results replace the typed text with the code from the lookup. The
                // cell therefore stores the resolved code, not the input.
                if (result == 0)
                {
                    e.Value = code;
                    return;
                }
                e.Value = code;
                return;
            }
            // Any other result sends the key sequence twice, clears the value to null and rejects
            // it with LocalizedText02.
            System.Windows.Forms.SendKeys.Send(StringTable.GetString(1114641750));
            System.Windows.Forms.SendKeys.Send(StringTable.GetString(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
            return;
        }
        // A null quantity passes. Any other value is checked for stock against the item, unit and
        // warehouse held in selectionState, which the code branch fills when a code is accepted.
        // reservedQuantity is read from the row.
        if (fieldName.Equals(StringTable.GetString(1114698715)))
        {
            if (e.Value != null && !CalculationService.CheckStock(this.selectionState.GetItemId(), System.Convert.ToDecimal(e.Value), this.selectionState.GetUnit(), this.paymentMethodEdit.Text, this.selectionState.GetWarehouse(), this.customerType, reservedQuantity))
            {
                System.Windows.Forms.SendKeys.Send(StringTable.GetString(1114641750));
                e.Valid = false;
                return;
            }
        }
        else
        {
            // A unit edit sets isModified. UpdateRowValues resets it to false when the change
            // lands, so after a unit edit the flag ends cleared.
            if (fieldName.Equals(StringTable.GetString(1114663655)))
            {
                this.isModified = true;
                return;
            }
            // A price or amount edit marks the row modified. In Amend or Edit mode, the values
            // read from the row before the edit are kept in the previous fields.
            if (fieldName.Equals(StringTable.GetString(1114663786)) || fieldName.Equals(StringTable.GetString(1114760780)) || fieldName.Equals(StringTable.GetString(1114760946)) || fieldName.Equals(StringTable.GetString(1114760883)) || fieldName.Equals(StringTable.GetString(1114761076)))
            {
                this.isModified = true;
                if (this.customerType == ValueConverter.EditMode.Amend || this.customerType == ValueConverter.EditMode.Edit)
                {
                    this.previousPrice = price;
                    this.previousAmount1 = amount1;
                    this.previousAmount2 = amount2;
                    this.previousAmount3 = amount3;
                    this.previousAmount4 = amount4;
                    this.previousUnit = unit;
                }
            }
        }
    }

    /// <summary>
    /// Sets isNewRow when a new-item row (negative handle) starts and the flag is not yet set. If
    /// the code column is focused at that moment, SetColumnFocus(false) is called. A row with a
    /// non-negative handle clears the flag, and a new-item row that already has the flag changes
    /// nothing.
    /// </summary>
    private void InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = this.gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!this.isNewRow)
            {
                if (fieldName.Equals(StringTable.GetString(1114663675)))
                {
                    this.SetColumnFocus(false);
                }
                this.isNewRow = true;
                return;
            }
        }
        else
        {
            this.isNewRow = false;
        }
    }

    private void NormalizeFirstAmount(object sender, System.EventArgs e)
    {
        // A negative entry is stored as its absolute value, so -50 becomes 50, before the totals
        // are recalculated.
        this.firstAmountEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(this.firstAmountEdit.EditValue));
        this.RecalculateTotals2();
    }

    /// <summary>
    /// Turns the percentage into an amount of the subtotal, rounded to the configured places. For
    /// example, 12.5 percent of 99.99 is 12.49875, which becomes 12.50 at two places.
    /// </summary>
    private void ComputePercentFromRate(object sender, System.EventArgs e)
    {
        this.ratePercentEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(this.ratePercentEdit.EditValue));
        decimal num = (System.Convert.ToDecimal(this.ratePercentEdit.EditValue) / new decimal(100)) * System.Convert.ToDecimal(this.subtotalEdit.EditValue);
        this.rateAmountEdit.EditValue = System.Math.Round(num, AppSettings.DecimalPlaces);
        this.RecalculateTotals2();
    }

    private void NormalizeAndRecalculate(object sender, System.EventArgs e)
    {
        // The discount percent is made non-negative and totals are recalculated before note
        // visibility is updated, so the visibility check sees the new totals.
        this.discountPercent.EditValue = System.Math.Abs(System.Convert.ToDecimal(this.discountPercent.EditValue));
        this.RecalculateTotals2();
        this.UpdateNoteVisibility();
    }

    private void RefreshSummary(object sender, System.EventArgs e)
    {
        this.UpdateNoteVisibility();
    }

    /// <summary>
    /// The reverse of ComputePercentFromRate: the percentage is the amount over the subtotal times
    /// 100, left unrounded. For example, 30 of 200 gives 15. If the amount or the subtotal is not
    /// positive, both fields are reset to 0.
    /// </summary>
    private void UpdatePercentage(object sender, System.EventArgs e)
    {
        this.rateAmountEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(this.rateAmountEdit.EditValue));
        decimal num = System.Convert.ToDecimal(this.rateAmountEdit.EditValue);
        decimal num2 = System.Convert.ToDecimal(this.subtotalEdit.EditValue);
        if ((num > 0M) && (num2 > 0M))
        {
            decimal num3 = (num / num2) * new decimal(100);
            this.ratePercentEdit.EditValue = num3;
        }
        else
        {
            this.ratePercentEdit.EditValue = new decimal(0);
            this.rateAmountEdit.EditValue = new decimal(0);
        }
        this.RecalculateTotals2();
    }

    private void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
    }

    private void UpdateClock(object sender, System.EventArgs e)
    {
        try
        {
            // Shows the current time in a format from the string table. A formatting error is
            // swallowed and the previous text stays.
            this.referenceEdit.Text = System.DateTime.Now.ToString(StringTable.GetString(1114701816));
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Decides whether the form may close. In close-check mode 0, a result of 1 from
    /// ValidateAllocations cancels the close before any prompt appears.
    /// </summary>
    private void OnFormClosingCheck(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (AppSettings.CloseCheckMode == 0)
        {
            this.descriptionEdit.Text.Trim();
            if (this.ValidateAllocations(true) == 1)
            {
                e.Cancel = true;
                return;
            }
        }
        // Only Edit and New modes ask the user, so Amend mode goes straight to releasing the
        // document.
        if ((this.customerType == ValueConverter.EditMode.Edit) || (this.customerType == ValueConverter.EditMode.New))
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show(string.Format(StringTable.GetString(1114701815), this.descriptionEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Yes saves the child entries and cancels the close, so the form stays open. Yes and
            // Cancel both return before the document is released below.
            if (result == DialogResult.Yes)
            {
                string message = string.Empty;
                this.SaveChildEntries(true, out message);
                e.Cancel = true;
                return;
            }
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            // No discards the work: a new document is deleted, and an edited one has its lock
            // released through statusText.
            if (result == DialogResult.No)
            {
                if (this.customerType == ValueConverter.EditMode.New)
                {
                    this.DeleteDocument(false);
                }
                else
                {
                    CalculationService.ReleaseLock(this.statusText);
                }
            }
        }
        // Reached by No and by modes that skip the prompt. It releases the document and clears the
        // status text.
        AccountPosting.ReleaseDocument(this.documentNumber, this.preferredUomKey, false, string.Empty, string.Empty);
        ValueConverter.SetStatus(UiHelper.EmptyText);
    }

    private void LoadRecord(object sender, System.EventArgs e)
    {
        LookupDialog lookupDialog = new LookupDialog();
        // A result of 1 means a record was picked. The source lookup is configured and set to it,
        // and the account type is derived from the same code. Rows are recalculated unless
        // RegionCode matches one value, and the state is reset. Any other result clears the source
        // lookup.
        if (lookupDialog.ShowLookup() == 1)
        {
            AccountPosting.ConfigureLookup(this.sourceLookup, StringTable.GetString(1114699693));
            this.sourceLookup.EditValue = lookupDialog.SelectedCode();
            this.accountTypeEdit.EditValue = AccountPosting.GetAccountType(lookupDialog.SelectedCode());
            if (!AppSettings.RegionCode.Equals(StringTable.GetString(1114674242)))
            {
                this.RecalculateRows();
            }
            this.HandleStateReset();
        }
        else
        {
            this.sourceLookup.EditValue = string.Empty;
        }
    }

    private void ReservedHandler(object sender, System.EventArgs e)
    {
    }

    private void ShiftDateForward(object sender, System.EventArgs e)
    {
        try
        {
            // The cast to int truncates the spin value, so 2.9 days adds 2. Errors are swallowed
            // and valueDate stays as it was.
            this.valueDate.EditValue = this.documentDate.DateTime.AddDays((double)((int)this.daysSpin.Value));
            this.HandleStateReset();
        }
        catch (System.Exception)
        {
        }
    }

    private void ComputeDayDifference(object sender, System.EventArgs e)
    {
        try
        {
            // Only the date parts are subtracted, so times of day are ignored, and a valueDate
            // before documentDate gives a negative day count. If the count is outside the spin's
            // range, assigning it throws and the exception is swallowed.
            System.TimeSpan span = this.valueDate.DateTime.Date - this.documentDate.DateTime.Date;
            this.daysSpin.Value = span.Days;
            this.HandleStateReset();
        }
        catch (System.Exception)
        {
        }
    }

    /// <summary>
    /// Works out the change due and any deposit shortage from the header amounts, then refreshes
    /// the warnings and resets the state.
    /// </summary>
    private void RecalculateBalances(object sender, System.EventArgs e)
    {
        decimal num = 0M;
        decimal num2 = 0M;
        decimal num3 = 0M;
        num = System.Convert.ToDecimal(this.amountDue.EditValue);
        num2 = System.Convert.ToDecimal(this.depositAmount.EditValue);
        num3 = System.Convert.ToDecimal(this.advanceAmount.EditValue);
        decimal num5 = System.Convert.ToDecimal(this.paidAmount.EditValue);
        // The remainder is (due - paid) minus deposit, advance, points, discount total and
        // voucher. For example, due 100, paid 20, deposit 30 and advance 10 leave 40. It is shown
        // as change due only for one source code, and is 0 otherwise.
        if (((num - num5) - ((num2 + num3) + this.pointsAmount + this.discountTotal + this.voucherAmount)) > 0M)
        {
            if (this.sourceCode == StringTable.GetString(1114675194))
            {
                this.changeDue.EditValue = (decimal)((num - num5) - ((num2 + num3) + this.pointsAmount + this.discountTotal + this.voucherAmount));
            }
            else
            {
                this.changeDue.EditValue = new decimal(0);
            }
        }
        else
        {
            this.changeDue.EditValue = new decimal(0);
        }
        // A shortage exists when the deposit exceeds due minus paid minus advance. For example,
        // due 100, paid 20 and advance 10 leave 70, so a deposit of 90 shows a shortage of 20.
        if (num2 > (num - num5) - num3)
        {
            this.shortageLabel.Visible = true;
            this.shortageAmount.Visible = true;
            this.shortageAmount.EditValue = (decimal)(num2 - ((num - num5) - num3));
        }
        else
        {
            this.shortageLabel.Visible = false;
            this.shortageAmount.Visible = false;
            this.shortageAmount.EditValue = new decimal(0);
        }
        this.UpdateBalanceWarning();
        this.UpdateShortageLabel();
        this.HandleStateReset();
    }

    private void RefreshTotals(object sender, System.EventArgs e)
    {
        this.HandleStateReset();
    }

    private void LookupAndApply(object sender, System.EventArgs e)
    {
        // A document can be picked only after a source is chosen. Otherwise the user is told and
        // focus moves back to the source lookup.
        if (this.sourceLookup.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.GetString(1115388857), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.sourceLookup.Focus();
        }
        else
        {
            LookupForm4 lookupForm = new LookupForm4(this.sourceLookup.EditValue.ToString(), this.userName);
            string str = lookupForm.SelectDocument();
            // A blank selection changes nothing. A picked document sets codeEdit, then loads its
            // summary fields, then loads its header.
            if (!str.Trim().Equals(string.Empty))
            {
                this.codeEdit.EditValue = str;
                this.LoadSummaryFields(str);
                this.LoadHeader(str, true);
            }
        }
    }
}
