/*
 * Responds to a grid cell edit by recalculating the edited row. It compares the changed column's
 * field name with column names looked up from StringTable and runs one branch for that column,
 * which reads the row's other cells, works out price, net amount, tax amount and status, and
 * writes them back with SetRowCellValue. Choosing an item code fills a whole row from lineItems,
 * prices it through CalculationService and applies discounts and promotions from AccountPosting.
 * That branch also stores the price, discounts and unit in the form's lastPrice, lastDiscount1-4
 * and lastUnit fields, which the unit, price and discount branches put back when a below-cost
 * warning is cancelled. After the branch, totals are recalculated and hasNewRows is set.
 */
#region Using

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

#endregion

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Handles a cell change for the row at e.RowHandle. Only the branch whose column name equals
    /// e.Column.FieldName runs. A change in any other column does nothing except recalculate totals
    /// at the end.
    /// </summary>
    void RecalculateRowOnCellChange(object sender, CellValueChangedEventArgs e)
    {
        #region Variable

        // The value just entered is taken from the event. The branch for the edited column reads
        // this value rather than the grid cell, while every other operand is read back from the
        // row.
        object _newValue = e.Value;
        decimal _price = 0, _qty = 0;
        decimal _discount1 = 0, _discount2 = 0, _discount3 = 0, _discount4 = 0;
        decimal _cost = 0, _taxRate = 0, _netAmount = 0, _taxAmount = 0;
        // _priceBeforeTax gets a value only inside the item-code cost check, which is the only
        // place that reads it.
        decimal _unitRate = 0, _basePrice = 0, _priceBeforeTax;
        string _itemCode = string.Empty, _unitCode = string.Empty, _barcode = string.Empty;
        string _itemName = string.Empty, _location = string.Empty, _shelf = string.Empty, _note = string.Empty;
        string _rowStatus = string.Empty, _itemType = string.Empty, _discountSource = string.Empty;
        string _groupCode = string.Empty, _brandCode = string.Empty, _rowPriceMode = string.Empty;
        // _rowKey and _message are assigned before each use: _rowKey just before the new-row test,
        // and _message from CheckBelowCost.
        string _priceGroup = string.Empty, _taxMode = string.Empty, _rowKey, _message;
        // _existingLineNo starts at -1, so unless the row's line-number cell is read successfully
        // as a positive number, the item-code branch treats the row as new.
        int _lineNo = 0, _existingLineNo = -1;
        DialogResult _answer;

        // Grid field names are looked up by number from StringTable. The branch tests use
        // string.Equals, which is ordinal and case-sensitive, so each looked-up name must match
        // the grid's FieldName exactly for its branch to run.
        string _colStatus = StringTable.GetString(1114638846);
        string _colRowKey = StringTable.GetString(1114679833);
        string _colPriceMode = StringTable.GetString(1114769751);
        string _colItemCode = StringTable.GetString(1114663675);
        string _colQty = StringTable.GetString(1114698715);
        string _colLineNo = StringTable.GetString(1114698683);
        string _colBarcode = StringTable.GetString(1114645252);
        string _colUnit = StringTable.GetString(1114663655);
        string _colUnitRate = StringTable.GetString(1115372131);
        string _colPrice = StringTable.GetString(1114663786);
        string _colDiscount1 = StringTable.GetString(1114760780);
        string _colDiscount2 = StringTable.GetString(1114760946);
        string _colDiscount3 = StringTable.GetString(1114760883);
        string _colDiscount4 = StringTable.GetString(1114761076);
        string _colTaxRate = StringTable.GetString(1114760759);
        string _colItemName = StringTable.GetString(1114769599);
        string _colLocation = StringTable.GetString(1114769580);
        string _colShelf = StringTable.GetString(1114769789);
        string _colNote = StringTable.GetString(1114772287);
        string _colItemType = StringTable.GetString(1114682231);
        string _colGroup = StringTable.GetString(1114676363);
        string _colBrand = StringTable.GetString(1114663320);
        string _colRemark = StringTable.GetString(1115415788);
        string _colTaxAmount = StringTable.GetString(1114833634);
        string _colBasePrice = StringTable.GetString(1115372093);
        string _colTaxMode = StringTable.GetString(1114887174);
        string _colEntryTime = StringTable.GetString(1114887458);
        string _colDueDate = StringTable.GetString(1114771203);
        string _colNetAmount = StringTable.GetString(1114637804);

        // Status markers, action labels, option flags, the four price modes, the discount-source
        // marker and the row-key separator also come from StringTable. Each is compared with
        // Equals, so case and spacing must match.
        string _statusNew = StringTable.GetString(1114642196);
        string _statusEdited = StringTable.GetString(1114642200);
        string _actionSale = StringTable.GetString(1115022791);
        string _actionOther = StringTable.GetString(1114841010);
        string _optionOne = StringTable.GetString(1114680445);
        string _optionTwo = StringTable.GetString(1114674242);
        string _optionThree = StringTable.GetString(1114674298);
        string _priceMode1 = StringTable.GetString(1114666542);
        string _priceMode2 = StringTable.GetString(1114674986);
        string _priceMode3 = StringTable.GetString(1114675074);
        string _priceMode4 = StringTable.GetString(1114675122);
        string _discountFromHeader = StringTable.GetString(1114840527);
        string _keySeparator = StringTable.GetString(1114678098);

        // These three reads share one try. If the status cell is null, ToString throws, and both
        // the price mode and the price group then stay empty.
        try
        {
            // The row's status decides later whether an edit marks the row as edited. A row
            // already holding the new marker keeps it.
            _rowStatus = gridView.GetRowCellValue(e.RowHandle, _colStatus).ToString();
            _rowPriceMode = gridView.GetRowCellValue(e.RowHandle, _colPriceMode).ToString();
            // The price group is trimmed and upper-cased here and passed only to ApplyPromotions.
            // For example, " vip " becomes "VIP".
            _priceGroup = priceGroupEdit.EditValue.ToString().Trim().ToUpper();
        }
        catch (Exception)
        {
        }

        #endregion

        #region CellValueChanged

        // Item-code branch: the item details come from lineItems, not from e.Value, so
        // lineItems must already point at the chosen item when this event fires.
        if (e.Column.FieldName.Equals(_colItemCode))
        {
            // All item details are read from lineItems before lineItems.Refresh is called below,
            // so the reads see the item that was selected when the cell changed.
            _itemCode = lineItems.GetItemCode();
            _barcode = lineItems.GetBarcode();
            _unitCode = lineItems.GetUnitCode();
            _itemName = lineItems.GetItemName();
            _price = lineItems.GetPrice();
            _itemType = lineItems.GetItemType();
            _groupCode = lineItems.GetGroupCode();
            _brandCode = lineItems.GetBrandCode();
            lineItems.GetCategory();
            _location = lineItems.GetLocation();
            _shelf = lineItems.GetShelf();
            _note = lineItems.GetNote();
            _unitRate = lineItems.GetUnitRate();

            // The tax rate and tax mode depend on the text of actionBox. Only the sale action
            // looks up a rate. The other action and any unrecognised text both give a zero rate, a
            // zero tax amount and an empty mode.
            if (actionBox.Text.Equals(_actionSale))
            {
                // defaultFlag picks one of four tax sources. Option one uses the item's own rate
                // and mode from lineItems.
                if (defaultFlag.Equals(_optionOne))
                {
                    _taxRate = lineItems.GetTaxRate();
                    _taxMode = lineItems.GetTaxMode();
                }
                else if (defaultFlag.Equals(_optionTwo))
                {
                    // Option two uses the rate and mode already held in the form fields
                    // selectedRate and calcMode.
                    _taxRate = selectedRate;
                    _taxMode = calcMode;
                }
                else if (defaultFlag.Equals(_optionThree))
                {
                    string _mode;
                    // Option three looks up the rate for the tax code typed in taxCodeEdit. The
                    // tax mode comes back through the out parameter.
                    _taxRate = CalculationService.GetTaxRate(taxCodeEdit.Text, out _mode);
                    _taxMode = _mode;
                }
                else
                {
                    // Any other defaultFlag value falls back to the application-wide default rate
                    // and mode.
                    _taxRate = AppSettings.DefaultTaxRate;
                    _taxMode = AppSettings.DefaultTaxMode;
                }
                // The tax amount is reset here and only computed once the price is known, after
                // the price lookup and unit conversion.
                _taxAmount = 0;
            }
            else if (actionBox.Text.Equals(_actionOther))
            {
                _taxRate = 0;
                _taxAmount = 0;
                _taxMode = string.Empty;
            }
            else
            {
                _taxRate = 0;
                _taxAmount = 0;
                _taxMode = string.Empty;
            }

            // The refresh comes after every lineItems getter, including the discarded GetCategory
            // call, so none of the values read above is affected by it.
            lineItems.Refresh();
            // _lineNo starts from lastRowNumber and is only incremented for a brand-new row, so a new
            // line gets the next number after the last one.
            _lineNo = ValueConverter.ToInt32(lastRowNumber);
            // Quantity defaults to 1. It stays 1 if the reads below fail before a quantity is
            // assigned.
            _qty = 1;
            // When the scanned code is valid its amount replaces the quantity. Otherwise the quantity
            // already in the row is kept. A failure here leaves _qty at 1 and _existingLineNo at
            // -1, which makes the row count as new.
            try
            {
                if (fixedRecord.IsValid())
                {
                    _qty = fixedRecord.GetAmount();
                    // ApplyConversion may adjust both price and quantity, and it is called again at line
                    // 184 after the price is looked up. When the scanned code is valid it therefore
                    // runs twice for the same line.
                    fixedRecord.ApplyConversion(_unitCode, ref _price, ref _qty);
                }
                else
                {
                    // Convert.ToDecimal returns 0 for a null cell and throws for DBNull. A throw
                    // skips the line-number read below, so _existingLineNo stays -1.
                    _qty = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colQty));
                }
                // Convert.ToInt32 returns 0 for a null cell. Zero and negative line numbers both
                // lead to the new-row path further down.
                _existingLineNo = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, _colLineNo));
            }
            catch (Exception)
            {
            }

            // While isLocked is set, the price is looked up only when the configured price mode is
            // one of the four known modes. Any other mode keeps the item's own price from
            // lineItems.
            if (isLocked)
            {
                // The configured mode is compared with the four known price modes in turn. Only a
                // match triggers a lookup, and that lookup is given the configured mode.
                if (AppSettings.PriceMode.Equals(_priceMode1) || AppSettings.PriceMode.Equals(_priceMode2)
                    || AppSettings.PriceMode.Equals(_priceMode3) || AppSettings.PriceMode.Equals(_priceMode4))
                {
                    _price = CalculationService.GetPrice(_itemCode, customerEdit.EditValue.ToString(), _unitCode, _qty, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue), AppSettings.PriceMode);
                }
            }
            else if (_rowPriceMode.Equals(string.Empty))
            {
                // A row with no price mode of its own is priced by the overload without a mode
                // argument.
                _price = CalculationService.GetPrice(_itemCode, customerEdit.EditValue.ToString(), _unitCode, _qty, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
            }
            else
            {
                // A row that carries its own price mode passes that mode to the lookup instead of
                // the configured one.
                _price = CalculationService.GetPrice(_itemCode, customerEdit.EditValue.ToString(), _unitCode, _qty, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue), _rowPriceMode);
            }

            // Math.Round on a decimal uses banker's rounding by default. With DecimalPlaces 2,
            // 12.345 becomes 12.34 and 12.355 becomes 12.36.
            _price = Math.Round(_price, AppSettings.DecimalPlaces);
            // This conversion runs after rounding, so a price changed by ApplyConversion is not
            // rounded again before it reaches the grid.
            fixedRecord.ApplyConversion(_unitCode, ref _price, ref _qty);
            // In this branch the tax is computed from the unit price. The quantity, price,
            // discount and tax-rate branches compute it from the row's net amount.
            _taxAmount = CalculationService.CalculateTax(_price, _taxRate, _taxMode);

            // GetDiscounts returns four discount values for the customer and item, plus a marker
            // saying where they came from.
            AccountPosting.GetDiscounts(customerEdit.EditValue.ToString(), _itemCode, out _discountSource, out _discount1, out _discount2, out _discount3, out _discount4);
            // When the discounts come from the header, discount 1 is moved into the form-level
            // discountPercent editor and cleared on the row.
            if (_discountSource.Equals(_discountFromHeader))
            {
                discountPercent.EditValue = _discount1;
                _discount1 = 0;
            }
            // Promotions can change all four discounts by reference, based on item, customer,
            // unit, selected date, rounded price and price group. They run after the header move,
            // so a header discount 1 reaches this call as 0.
            AccountPosting.ApplyPromotions(_itemCode, customerCode, _unitCode, GetSelectedDateTime(), _price, ref _discount1, ref _discount2, ref _discount3, ref _discount4, _priceGroup);

            // The flag is set just before it is tested, so in this branch the cost check depends
            // only on CostCheckMode. The flag is cleared again afterwards.
            checkCostPending = true;
            if (checkCostPending)
            {
                if (AppSettings.CostCheckMode.Equals(_optionOne))
                {
                    // The discounted price before tax is compared with the item's cost for this
                    // unit. With OK-only message boxes the user is informed but nothing is undone.
                    // A second notice appears when the price is at or below cost.
                    _priceBeforeTax = UiHelper.CalculatePriceBeforeTax(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                    _cost = CalculationService.GetCost(_itemCode, _unitCode, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                    _message = AccountPosting.CheckBelowCost(_priceBeforeTax, _cost, false);
                    if (_message != null && _message != string.Empty)
                    {
                        MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (_priceBeforeTax <= _cost)
                        {
                            MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                checkCostPending = false;
            }

            // The base price is looked up for quantity 1 in the row's unit, without customer,
            // account type or rate.
            _basePrice = CalculationService.GetPrice(_itemCode, _unitCode, 1);
            _rowKey = string.Empty;
            // A row with no positive line number is filled as a new line. Otherwise only the
            // item-dependent cells are rewritten, and the line number, row key, status, base
            // price, tax mode and entry time are left as they are.
            if (_existingLineNo <= 0)
            {
                rowCounter++;
                _lineNo++;
                // The row key joins the separator, the tax code, the current tick count and the
                // counter, so two rows added within the same tick still get different keys.
                _rowKey = _keySeparator + taxCodeEdit.Text + _keySeparator + DateTime.Now.Ticks.ToString() + _keySeparator + rowCounter.ToString();
                // The new marker is written only when the row has no status yet, so an existing
                // marker is not overwritten.
                if (_rowStatus.Equals(string.Empty))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusNew);
                }
                gridView.SetRowCellValue(e.RowHandle, _colRowKey, _rowKey);
                gridView.SetRowCellValue(e.RowHandle, _colLineNo, _lineNo);
                gridView.SetRowCellValue(e.RowHandle, _colBarcode, _barcode);
                gridView.SetRowCellValue(e.RowHandle, _colUnit, _unitCode);
                gridView.SetRowCellValue(e.RowHandle, _colQty, _qty);
                gridView.SetRowCellValue(e.RowHandle, _colUnitRate, _unitRate);
                gridView.SetRowCellValue(e.RowHandle, _colPrice, _price);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount1, _discount1);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount2, _discount2);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount3, _discount3);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount4, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colTaxRate, _taxRate);
                gridView.SetRowCellValue(e.RowHandle, _colItemName, _itemName);
                gridView.SetRowCellValue(e.RowHandle, _colLocation, _location);
                gridView.SetRowCellValue(e.RowHandle, _colShelf, _shelf);
                gridView.SetRowCellValue(e.RowHandle, _colNote, _note);
                gridView.SetRowCellValue(e.RowHandle, _colItemType, _itemType);
                gridView.SetRowCellValue(e.RowHandle, _colGroup, _groupCode);
                gridView.SetRowCellValue(e.RowHandle, _colBrand, _brandCode);
                gridView.SetRowCellValue(e.RowHandle, _colRemark, string.Empty);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
                gridView.SetRowCellValue(e.RowHandle, _colBasePrice, _basePrice);
                gridView.SetRowCellValue(e.RowHandle, _colTaxMode, _taxMode);
                // The entry-time cell is stamped only when StampEntryTime is enabled.
                if (AppSettings.StampEntryTime)
                {
                    gridView.SetRowCellValue(e.RowHandle, _colEntryTime, DateTime.Now);
                }
                // Once a new row is filled, editing of the whole code column is switched off, not
                // just the cell in this row.
                codeColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // In the update path the line number, row key and status are kept, so the row
                // keeps its place and identity while its item details change.
                gridView.SetRowCellValue(e.RowHandle, _colBarcode, _barcode);
                gridView.SetRowCellValue(e.RowHandle, _colUnit, _unitCode);
                gridView.SetRowCellValue(e.RowHandle, _colQty, _qty);
                gridView.SetRowCellValue(e.RowHandle, _colUnitRate, _unitRate);
                gridView.SetRowCellValue(e.RowHandle, _colPrice, _price);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount1, _discount1);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount2, _discount2);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount3, _discount3);
                gridView.SetRowCellValue(e.RowHandle, _colDiscount4, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colTaxRate, _taxRate);
                gridView.SetRowCellValue(e.RowHandle, _colItemName, _itemName);
                gridView.SetRowCellValue(e.RowHandle, _colLocation, _location);
                // For an existing row the tax amount is set to zero instead of the computed value.
                gridView.SetRowCellValue(e.RowHandle, _colShelf, _shelf);
                gridView.SetRowCellValue(e.RowHandle, _colNote, _note);
                gridView.SetRowCellValue(e.RowHandle, _colItemType, _itemType);
                gridView.SetRowCellValue(e.RowHandle, _colGroup, _groupCode);
                gridView.SetRowCellValue(e.RowHandle, _colBrand, _brandCode);
                gridView.SetRowCellValue(e.RowHandle, _colRemark, string.Empty);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, 0);
            }

            // The unit choices for the item are loaded into repositoryCombo. The final price,
            // discounts and unit are saved as the baseline that later cost-check cancellations
            // restore.
            AccountPosting.FillUnits(repositoryCombo, _itemCode);
            lastPrice = _price;
            lastDiscount1 = _discount1;
            lastDiscount2 = _discount2;
            lastDiscount3 = _discount3;
            lastDiscount4 = _discount4;
            lastUnit = _unitCode;
        }
        else if (e.Column.FieldName.Equals(_colQty))
        {
            // A quantity change re-prices the row only in the cases below. Otherwise the price
            // already in the row is kept and only the net amount and tax change.
            try
            {
                _price = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colPrice));
                _itemCode = gridView.GetRowCellValue(e.RowHandle, _colItemCode).ToString();
                _unitCode = gridView.GetRowCellValue(e.RowHandle, _colUnit).ToString();
                // The quantity is made positive for the calculation (-3 counts as 3), but the
                // quantity cell itself is not written back here.
                _qty = Math.Abs(Convert.ToDecimal(_newValue));
                _discount1 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount1));
                _discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount2)));
                _discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount3)));
                _discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount4)));
                _itemType = gridView.GetRowCellValue(e.RowHandle, _colItemType).ToString();
                _taxMode = gridView.GetRowCellValue(e.RowHandle, _colTaxMode).ToString();

                // The configured mode applies only while isLocked is set. Otherwise re-pricing
                // happens only when the item's mode or the row's mode is the third price mode.
                if (isLocked)
                {
                    if (AppSettings.PriceMode.Equals(_priceMode1) || AppSettings.PriceMode.Equals(_priceMode2)
                        || AppSettings.PriceMode.Equals(_priceMode3) || AppSettings.PriceMode.Equals(_priceMode4))
                    {
                        _price = CalculationService.GetPrice(_itemCode, customerEdit.EditValue.ToString(), _unitCode, _qty, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue), AppSettings.PriceMode);
                    }
                }
                else if (_rowPriceMode.Equals(string.Empty))
                {
                    // For a row without its own mode, the item's own price mode decides. Only the
                    // third mode re-prices the row, using the overload without a mode argument.
                    if (CalculationService.GetPriceModeOf(_itemCode).Equals(_priceMode3))
                    {
                        _price = CalculationService.GetPrice(_itemCode, customerEdit.EditValue.ToString(), _unitCode, _qty, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                    }
                }
                else if (_rowPriceMode.Equals(_priceMode3))
                {
                    _price = CalculationService.GetPrice(_itemCode, customerEdit.EditValue.ToString(), _unitCode, _qty, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue), _rowPriceMode);
                }

                _price = Math.Round(_price, AppSettings.DecimalPlaces);
                // The net amount is built from quantity, rounded price and the four discounts, and
                // then written back together with the price.
                _netAmount = UiHelper.CalculateNetPrice(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colPrice, _price);
                gridView.SetRowCellValue(e.RowHandle, _colNetAmount, _netAmount);
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
                // The tax rate is read from the row and applied to the net amount, not to the unit
                // price.
                _taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colTaxRate));
                _taxAmount = CalculationService.CalculateTax(_netAmount, _taxRate, _taxMode);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colRemark))
        {
            // Editing the remark changes no amounts. It only marks a row that is not new as
            // edited.
            try
            {
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colUnit))
        {
            try
            {
                // The row's current price and discounts are read with Math.Abs, so negative cell
                // values count as positive in the check.
                _price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colPrice)), AppSettings.DecimalPlaces);
                _qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colQty)));
                _discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount1)));
                _discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount2)));
                _discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount3)));
                _discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount4)));
                // lastPrice is overwritten with the current row price before the check. The later
                // comparison "lastUnit != _unitCode" restores on Cancel whenever the unit was
                // changed, whatever the discounted price before tax is.
                lastPrice = _price;
                if (checkCostPending)
                {
                    if (AppSettings.CostCheckMode.Equals(_optionOne))
                    {
                        try
                        {
                            // The new unit comes from the edited value rather than the cell. If
                            // the item-code read throws, _unitCode is not assigned and stays
                            // empty.
                            _itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colItemCode));
                            _unitCode = Convert.ToString(_newValue);
                        }
                        catch (Exception)
                        {
                        }
                        // _price is reused to hold the discounted price before tax. This value is
                        // compared with the cost for the new unit.
                        _price = UiHelper.CalculatePriceBeforeTax(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                        _cost = CalculationService.GetCost(_itemCode, _unitCode, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                        _message = AccountPosting.CheckBelowCost(_price, _cost, true);
                        if (_message != null && _message != string.Empty)
                        {
                            // OK on the first warning leads to a second confirmation only when the
                            // price is at or below cost. Cancel on either warning leads to the
                            // restore below.
                            _answer = MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (_answer == DialogResult.OK && _price <= _cost)
                            {
                                _answer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (_answer == DialogResult.Cancel || _answer == DialogResult.Ignore)
                            {
                                // Restoring happens only when the chosen unit differs from the
                                // unit stored by the last item-code entry.
                                if (lastUnit != _unitCode)
                                {
                                    // The flag is cleared before the restoring writes, so if those
                                    // writes re-enter this handler, the check is not run again.
                                    checkCostPending = false;
                                    gridView.SetRowCellValue(e.RowHandle, _colUnit, lastUnit);
                                    gridView.SetRowCellValue(e.RowHandle, _colPrice, lastPrice);
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount1, lastDiscount1);
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount2, lastDiscount2);
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount3, lastDiscount3);
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount4, lastDiscount4);
                                }
                            }
                        }
                    }
                    // The cost check here runs only while checkCostPending is true, and every path
                    // through this block leaves it false.
                    checkCostPending = false;
                }
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colPrice))
        {
            try
            {
                // The typed price is made positive and rounded first. For example, -12.345 with
                // two places becomes 12.34.
                _price = Math.Abs(Convert.ToDecimal(_newValue));
                _price = Math.Round(_price, AppSettings.DecimalPlaces);
                _qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colQty)));
                _discount1 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount1));
                _discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount2)));
                _discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount3)));
                _discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount4)));
                _taxMode = gridView.GetRowCellValue(e.RowHandle, _colTaxMode).ToString();
                // The net amount is written before the cost check. The tax at the end of the
                // branch uses it unless a cancel restores the price.
                _netAmount = UiHelper.CalculateNetPrice(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colNetAmount, _netAmount);
                if (checkCostPending)
                {
                    if (AppSettings.CostCheckMode.Equals(_optionOne))
                    {
                        try
                        {
                            _itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colItemCode));
                            _unitCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colUnit));
                        }
                        catch (Exception)
                        {
                        }
                        // In this branch _price is reused for the discounted price before tax,
                        // while _netAmount, computed earlier or re-read after a cancel, drives the tax below.
                        _price = UiHelper.CalculatePriceBeforeTax(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                        _cost = CalculationService.GetCost(_itemCode, _unitCode, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                        _message = AccountPosting.CheckBelowCost(_price, _cost, true);
                        if (_message != null && _message != string.Empty)
                        {
                            _answer = MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (_answer == DialogResult.OK && _price <= _cost)
                            {
                                _answer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (_answer == DialogResult.Cancel || _answer == DialogResult.Ignore)
                            {
                                // After a cancel, the restore runs only when the discounted price
                                // before tax differs from lastPrice. Then the old price goes back
                                // into the cell.
                                if (lastPrice != _price)
                                {
                                    checkCostPending = false;
                                    gridView.SetRowCellValue(e.RowHandle, _colPrice, lastPrice);
                                    // The tax below uses whatever the net-amount cell holds after
                                    // the restoring write.
                                    _netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colNetAmount));
                                }
                            }
                        }
                    }
                    checkCostPending = false;
                }
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
                // The tax is computed from the net amount and the row's tax rate, whatever the
                // outcome of the check.
                _taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colTaxRate));
                _taxAmount = CalculationService.CalculateTax(_netAmount, _taxRate, _taxMode);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colDiscount1))
        {
            try
            {
                // Editing discount 1 keeps the row's price and quantity, replaces discount 1 with
                // the typed value made positive, and recomputes the net amount first.
                _price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colPrice)), AppSettings.DecimalPlaces);
                _qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colQty)));
                _discount1 = Math.Abs(Convert.ToDecimal(_newValue));
                _discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount2)));
                _discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount3)));
                _discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount4)));
                _taxMode = gridView.GetRowCellValue(e.RowHandle, _colTaxMode).ToString();
                _netAmount = UiHelper.CalculateNetPrice(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colNetAmount, _netAmount);
                if (checkCostPending)
                {
                    if (AppSettings.CostCheckMode.Equals(_optionOne))
                    {
                        try
                        {
                            _itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colItemCode));
                            _unitCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colUnit));
                        }
                        catch (Exception)
                        {
                        }
                        // In the check, _price becomes the discounted price before tax. That value
                        // is compared with cost, and on cancel with lastPrice.
                        _price = UiHelper.CalculatePriceBeforeTax(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                        _cost = CalculationService.GetCost(_itemCode, _unitCode, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                        _message = AccountPosting.CheckBelowCost(_price, _cost, true);
                        if (_message != null && _message != string.Empty)
                        {
                            _answer = MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (_answer == DialogResult.OK && _price <= _cost)
                            {
                                _answer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (_answer == DialogResult.Cancel || _answer == DialogResult.Ignore)
                            {
                                if (lastPrice != _price)
                                {
                                    checkCostPending = false;
                                    // Cancelling restores only discount 1. Its own cell change
                                    // rewrites the net amount, which is read back for the tax.
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount1, lastDiscount1);
                                    _netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colNetAmount));
                                }
                            }
                        }
                    }
                    checkCostPending = false;
                }
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
                // The tax is recomputed from the final net amount, which is either the new one or
                // the one read back after a restore.
                _taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colTaxRate));
                _taxAmount = CalculationService.CalculateTax(_netAmount, _taxRate, _taxMode);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colDiscount2))
        {
            try
            {
                // Discount 2 follows the same steps as discount 1. A cancel restores only
                // lastDiscount2.
                _price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colPrice)), AppSettings.DecimalPlaces);
                _qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colQty)));
                _discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount1)));
                _discount2 = Math.Abs(Convert.ToDecimal(_newValue));
                _discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount3)));
                _discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount4)));
                _taxMode = gridView.GetRowCellValue(e.RowHandle, _colTaxMode).ToString();
                _netAmount = UiHelper.CalculateNetPrice(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colNetAmount, _netAmount);
                if (checkCostPending)
                {
                    if (AppSettings.CostCheckMode.Equals(_optionOne))
                    {
                        try
                        {
                            _itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colItemCode));
                            _unitCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colUnit));
                        }
                        catch (Exception)
                        {
                        }
                        _price = UiHelper.CalculatePriceBeforeTax(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                        _cost = CalculationService.GetCost(_itemCode, _unitCode, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                        _message = AccountPosting.CheckBelowCost(_price, _cost, true);
                        if (_message != null && _message != string.Empty)
                        {
                            _answer = MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (_answer == DialogResult.OK && _price <= _cost)
                            {
                                _answer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (_answer == DialogResult.Cancel || _answer == DialogResult.Ignore)
                            {
                                if (lastPrice != _price)
                                {
                                    checkCostPending = false;
                                    // Only discount 2 is put back. The other discounts, the price
                                    // and the quantity stay as they are in the row.
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount2, lastDiscount2);
                                    _netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colNetAmount));
                                }
                            }
                        }
                    }
                    checkCostPending = false;
                }
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
                _taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colTaxRate));
                _taxAmount = CalculationService.CalculateTax(_netAmount, _taxRate, _taxMode);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colDiscount3))
        {
            try
            {
                // Discount 3 follows the same steps. A cancel restores only lastDiscount3.
                _price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colPrice)), AppSettings.DecimalPlaces);
                _qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colQty)));
                _discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount1)));
                _discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount2)));
                _discount3 = Math.Abs(Convert.ToDecimal(_newValue));
                _discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount4)));
                _taxMode = gridView.GetRowCellValue(e.RowHandle, _colTaxMode).ToString();
                _netAmount = UiHelper.CalculateNetPrice(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colNetAmount, _netAmount);
                if (checkCostPending)
                {
                    if (AppSettings.CostCheckMode.Equals(_optionOne))
                    {
                        try
                        {
                            _itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colItemCode));
                            _unitCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colUnit));
                        }
                        catch (Exception)
                        {
                        }
                        _price = UiHelper.CalculatePriceBeforeTax(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                        _cost = CalculationService.GetCost(_itemCode, _unitCode, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                        _message = AccountPosting.CheckBelowCost(_price, _cost, true);
                        if (_message != null && _message != string.Empty)
                        {
                            _answer = MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (_answer == DialogResult.OK && _price <= _cost)
                            {
                                _answer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (_answer == DialogResult.Cancel || _answer == DialogResult.Ignore)
                            {
                                if (lastPrice != _price)
                                {
                                    checkCostPending = false;
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount3, lastDiscount3);
                                    _netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colNetAmount));
                                }
                            }
                        }
                    }
                    checkCostPending = false;
                }
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
                _taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colTaxRate));
                _taxAmount = CalculationService.CalculateTax(_netAmount, _taxRate, _taxMode);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colDiscount4))
        {
            try
            {
                // Discount 4 follows the same steps. A cancel restores only lastDiscount4.
                _price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colPrice)), AppSettings.DecimalPlaces);
                _qty = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colQty)));
                _discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount1)));
                _discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount2)));
                _discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colDiscount3)));
                _discount4 = Math.Abs(Convert.ToDecimal(_newValue));
                _taxMode = gridView.GetRowCellValue(e.RowHandle, _colTaxMode).ToString();
                _netAmount = UiHelper.CalculateNetPrice(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                gridView.SetRowCellValue(e.RowHandle, _colNetAmount, _netAmount);
                if (checkCostPending)
                {
                    if (AppSettings.CostCheckMode.Equals(_optionOne))
                    {
                        try
                        {
                            _itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colItemCode));
                            _unitCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colUnit));
                        }
                        catch (Exception)
                        {
                        }
                        _price = UiHelper.CalculatePriceBeforeTax(_qty, _price, _discount1, _discount2, _discount3, _discount4);
                        _cost = CalculationService.GetCost(_itemCode, _unitCode, accountTypeEdit.Text, Convert.ToDecimal(rateEdit.EditValue));
                        _message = AccountPosting.CheckBelowCost(_price, _cost, true);
                        if (_message != null && _message != string.Empty)
                        {
                            _answer = MessageBox.Show(_message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (_answer == DialogResult.OK && _price <= _cost)
                            {
                                _answer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (_answer == DialogResult.Cancel || _answer == DialogResult.Ignore)
                            {
                                if (lastPrice != _price)
                                {
                                    checkCostPending = false;
                                    gridView.SetRowCellValue(e.RowHandle, _colDiscount4, lastDiscount4);
                                    _netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colNetAmount));
                                }
                            }
                        }
                    }
                    checkCostPending = false;
                }
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
                _taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colTaxRate));
                _taxAmount = CalculationService.CalculateTax(_netAmount, _taxRate, _taxMode);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colTaxRate))
        {
            try
            {
                // A tax-rate edit changes only the tax. The stored net amount is rounded to
                // DecimalPlaces before use.
                _netAmount = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, _colNetAmount)), AppSettings.DecimalPlaces);
                _itemType = gridView.GetRowCellValue(e.RowHandle, _colItemType).ToString();
                _taxMode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, _colTaxMode));
                // The new rate is made positive, so -5 is applied as 5. The tax-rate cell itself
                // keeps the typed value.
                _taxRate = Math.Abs(Convert.ToDecimal(_newValue));
                _taxAmount = CalculationService.CalculateTax(_netAmount, _taxRate, _taxMode);
                gridView.SetRowCellValue(e.RowHandle, _colTaxAmount, _taxAmount);
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(_colEntryTime) || e.Column.FieldName.Equals(_colDueDate))
        {
            // Changing the entry time or the due date affects no amounts. It only marks a row that
            // is not new as edited.
            try
            {
                if (!_rowStatus.Equals(_statusNew))
                {
                    gridView.SetRowCellValue(e.RowHandle, _colStatus, _statusEdited);
                }
            }
            catch (Exception)
            {
            }
        }

        // This runs after every branch, including the item-code branch and edits to columns with
        // no branch, provided no exception escapes a branch.
        RecalculateTotals2();
        hasNewRows = true;

        #endregion
    }
}
