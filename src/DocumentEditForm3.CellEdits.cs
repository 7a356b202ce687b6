/*
 * Reacts to a grid cell edit by branching on the edited column's field name and then refreshing
 * the document summary. Picking an item reads the item's details from lineItem, picks a tax rate
 * and mode, looks up a price through priceCalculator, can warn when the price is at or below cost,
 * and fills the row as a new or an existing line. Edits to quantity, price or discount recompute
 * the line amount, and edits to quantity, price, discount or tax rate recompute the line tax. The
 * cost check after a unit, price or discount edit can write back the values remembered in
 * previousAmount, previousRate and previousItemCode. The isRecalculating flag is shared across
 * calls and gates every cost check: the item branch sets it and each check clears it, so writes
 * made during a revert skip the check.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Runs for each changed cell: e.RowHandle selects the row and e.Value, copied to newValue, is
    /// the entered value that the quantity, unit, price, discount and tax-rate branches read. The
    /// item branch ignores newValue and reads the picked item from lineItem instead.
    /// </summary>
    private void HandleCellValueChanged(object sender, CellValueChangedEventArgs e) {
        decimal price, quantity;
        string itemCode, unitCode, taxMode;
        decimal discountPercent, taxRate, costPrice, lineAmount;
        string rowState;
        decimal taxAmount;
        string itemKind, priceLevel;
        object newValue = e.Value;
        quantity = default(decimal);
        price = default(decimal);
        discountPercent = default(decimal);
        int lineNumber;
        DialogResult unitAnswer, priceAnswer, discountAnswer;
        // The three extra charges stay zero unless GetFeeDetails fills them in the item branch, so
        // the unit, price and discount checks pass zeros to CalculatePriceBeforeTax.
        decimal extraCharge1;
        extraCharge1 = default(decimal);
        decimal extraCharge2;
        extraCharge2 = default(decimal);
        decimal extraCharge3;
        extraCharge3 = default(decimal);
        lineAmount = default(decimal);
        costPrice = default(decimal);
        taxRate = default(decimal);
        string itemName, category, barcode, groupCode, specification, itemWarning, rowKey, unitWarning, priceWarning, discountWarning;
        int existingLineNumber;
        decimal netPrice, conversionFactor;
        conversionFactor = default(decimal);
        itemName = string.Empty;
        unitCode = string.Empty;
        itemCode = string.Empty;
        category = string.Empty;
        itemKind = string.Empty;
        barcode = string.Empty;
        groupCode = string.Empty;
        specification = string.Empty;
        rowState = string.Empty;
        string feeType = string.Empty;
        priceLevel = string.Empty;
        taxMode = string.Empty;
        lineNumber = 0;
        // Starting at -1 makes the item branch treat the row as new when the row's line number
        // cannot be read, because new rows are those with existingLineNumber <= 0.
        existingLineNumber = -1;
        taxAmount = default(decimal);
        // These reads share one try block. If the state cell is null, ToString throws and
        // priceLevel is never read, so it stays empty and the item branch uses the GetPrice
        // overload that takes no level.
        try {
            rowState = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114638846)).ToString();
            Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114679833)));
            priceLevel = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769751)).ToString();
        } catch (Exception) {
        }
        // This branch has no try block, so an exception here leaves the handler before
        // ComputeSummary runs.
        if (e.Column.FieldName.Equals(StringTable.GetString(1114663675))) {
            // The item's details are copied into locals before lineItem.Reset() is called further
            // down, and every later step uses these copies.
            itemCode = this.lineItem.GetCode();
            itemName = this.lineItem.GetName();
            unitCode = this.lineItem.GetUnit();
            category = this.lineItem.GetCategory();
            groupCode = this.lineItem.GetGroup();
            barcode = this.lineItem.GetBarcode();
            specification = this.lineItem.GetSpecification();
            itemKind = this.lineItem.GetItemKind();
            // The surcharge combo decides whether the line is taxed. For the first recognised
            // text, currentCaption picks the source: the item's own rate and mode, basePrice with
            // RoundingMode, a rate parsed from descriptionEdit text, or the application defaults.
            // The other two cases give a zero rate and an empty mode.
            if (this.SurchargeModeCombo.Text.Equals(StringTable.GetString(1115022791))) {
                if (this.currentCaption.Equals(StringTable.GetString(1114680445))) {
                    taxRate = this.lineItem.GetTaxRate();
                    taxMode = this.lineItem.GetTaxMode();
                } else if (this.currentCaption.Equals(StringTable.GetString(1114674242))) {
                    taxRate = this.basePrice;
                    taxMode = this.RoundingMode;
                } else if (this.currentCaption.Equals(StringTable.GetString(1114674298))) {
                    taxRate = this.priceCalculator.GetRateFromText(this.descriptionEdit.Text, out taxMode);
                } else {
                    taxRate = AppSettings.DefaultTaxRate;
                    taxMode = AppSettings.DefaultTaxMode;
                }
                taxAmount = default(decimal);
            } else if (this.SurchargeModeCombo.Text.Equals(StringTable.GetString(1114841010))) {
                taxRate = default(decimal);
                taxAmount = default(decimal);
                taxMode = string.Empty;
            } else {
                taxRate = default(decimal);
                taxAmount = default(decimal);
                taxMode = string.Empty;
            }
            this.lineItem.Reset();
            // The new line number is one more than the highest already in itemTable. For example,
            // a maximum of 7 gives the new row 8 at the increment below. Existing rows keep their
            // own number.
            lineNumber = ValueConverter.GetMaxLineNumber(this.itemTable);
            // Quantity defaults to one and changes only if the row's quantity cell converts. If
            // that conversion throws, the line-number read is skipped too, so existingLineNumber
            // stays -1 and the row is treated as new.
            quantity = decimal.One;
            try {
                quantity = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
                existingLineNumber = Convert.ToInt32(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698683)));
            } catch (Exception) {
            }
            // In read-only mode the price level comes from AppSettings.PriceLevel, and only its
            // four recognised values trigger a lookup; any other value leaves price at zero.
            // Otherwise the row's own priceLevel is used, and an empty level selects the overload
            // without a level argument.
            if (this.isReadOnly) {
                if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114666542))) {
                    price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114666542));
                } else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114674986))) {
                    price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114674986));
                } else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675074))) {
                    price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114675074));
                } else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675122))) {
                    price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114675122));
                }
            } else if (priceLevel.Equals(string.Empty)) {
                price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue));
            } else {
                price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), priceLevel);
            }
            // The price is rounded to AppSettings.DecimalPlaces with Math.Round's default to-even
            // rule. With two places, 12.345 becomes 12.34 and 12.355 becomes 12.36.
            price = Math.Round(price, AppSettings.DecimalPlaces);
            // This tax is on the unit price. It is replaced below by the tax on the discounted
            // line amount, and only that later value is written to the row.
            taxAmount = this.priceCalculator.CalculateTax(price, taxRate, taxMode);
            // The fee lookup for this customer and item returns a fee type, a discount percent and
            // three extra charges. For one fee type the discount goes to the document-level
            // DiscountPercentEdit and the line discount is zeroed, so it is not applied twice.
            this.Calculator.GetFeeDetails(this.customerLookUp.EditValue.ToString(), itemCode, out feeType, out discountPercent, out extraCharge1, out extraCharge2, out extraCharge3);
            if (feeType.Equals(StringTable.GetString(1114840527))) {
                this.DiscountPercentEdit.EditValue = discountPercent;
                discountPercent = default(decimal);
            }
            // Setting the flag here is what lets the cost check run for a freshly picked item. In
            // this handler it is set true only here, so the unit, price and discount checks run
            // only while it is still true.
            this.isRecalculating = true;
            if (this.isRecalculating) {
                // The net price before tax is compared with the cost price for this item, unit and
                // region. A non-empty threshold message is shown for information, and a second
                // message follows when the net price is at or below cost. Both use OK-only boxes,
                // so nothing is reverted here.
                if (AppSettings.PriceCheckMode.Equals(StringTable.GetString(1114680445))) {
                    netPrice = UiHelper.CalculatePriceBeforeTax(quantity, price, discountPercent, extraCharge1, extraCharge2, extraCharge3);
                    costPrice = this.priceCalculator.GetCostPrice(itemCode, unitCode, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue));
                    itemWarning = this.Calculator.GetThresholdMessage(netPrice, costPrice, false);
                    if (itemWarning != null && itemWarning != string.Empty) {
                        System.Windows.Forms.MessageBox.Show(itemWarning, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        if (netPrice <= costPrice) {
                            System.Windows.Forms.MessageBox.Show(UiHelper.LocalizedText62, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                    }
                }
                // Cleared inside the block, so the grid writes below do not rerun a cost check on
                // the same row.
                this.isRecalculating = false;
            }
            price = Math.Round(price, AppSettings.DecimalPlaces);
            // The three-argument GetPrice result for one unit is kept as conversionFactor. It is
            // written only for new rows.
            conversionFactor = this.priceCalculator.GetPrice(itemCode, unitCode, decimal.One);
            // The line amount is quantity times the price less its discount percent, rounded. For
            // example, a quantity of 3 at a price of 10.00 with a 15 percent discount gives 3 ×
            // (10.00 − 1.50) = 25.50. This branch does not write the amount column; the value only
            // feeds the tax.
            lineAmount = Math.Round(quantity * (price - ((discountPercent / new decimal(100)) * price)), AppSettings.DecimalPlaces);
            taxAmount = this.priceCalculator.CalculateTax(lineAmount, taxRate, taxMode);
            // A row without a positive line number is treated as new and gets a key, the next line
            // number and every column. An existing row keeps its key, line number, state,
            // conversion factor, tax mode column and entry time, and only its item-related columns
            // and tax are refreshed.
            if (existingLineNumber <= 0) {
                // The form-wide rowCount and the current tick count both go into rowKey, so two
                // rows created in the same tick still get different keys.
                this.rowCount = this.rowCount + 1;
                lineNumber = lineNumber + 1;
                rowKey = StringTable.GetString(1114678098) + this.descriptionEdit.Text + StringTable.GetString(1114678098) + DateTime.Now.Ticks + StringTable.GetString(1114678098) + this.rowCount;
                // The state marker for a new line is set only when the row has no state yet, so a
                // state the row already has is kept.
                if (rowState.Equals(string.Empty)) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642196));
                }
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114679833), rowKey);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698683), lineNumber);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), itemName);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unitCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663320), barcode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114676363), specification);
                // This column is cleared whenever an item is picked, in both the new-row and the
                // existing-row paths.
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115415788), string.Empty);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), discountPercent);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760759), taxRate);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769599), category);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114682231), itemKind);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769789), groupCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372093), conversionFactor);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114887174), taxMode);
                if (AppSettings.RecordEntryTime) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114887458), DateTime.Now);
                }
                // After the first new line is filled, editableColumn can no longer be edited.
                this.editableColumn.OptionsColumn.AllowEdit = false;
                // In kit assembly or disassembly documents, an item of one particular kind has
                // rows copied under this row's key. The line price is then replaced by
                // SumByCategory over that key, and that summed price also becomes previousAmount
                // below.
                if ((this.documentType.Equals(DocumentTypes.KitAssembly) || this.documentType.Equals(DocumentTypes.KitDisassembly)) && itemKind.Equals(StringTable.GetString(1114674298))) {
                    this.CopyRowsForPeriod(itemCode, rowKey);
                    if (this.documentType.Equals(DocumentTypes.KitAssembly) || this.documentType.Equals(DocumentTypes.KitDisassembly)) {
                        price = this.SumByCategory(rowKey);
                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                    }
                }
            } else {
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), itemName);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unitCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663320), barcode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114676363), specification);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115415788), string.Empty);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), discountPercent);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760759), taxRate);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769599), category);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114682231), itemKind);
                // An existing line's tax amount is set from the line amount computed above.
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769789), groupCode);
            }
            // The combo repository is reloaded for the picked item.
            this.Calculator.FillRepositoryByQuery(this.comboRepository, itemCode);
            // These values are what a cancelled unit, price or discount check restores later. Note
            // that previousItemCode receives the unit code, which is the value the unit branch
            // compares with and writes back.
            this.previousAmount = price;
            this.previousRate = discountPercent;
            this.previousItemCode = unitCode;
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1114698715))) {
            try {
                price = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786)));
                itemCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)).ToString();
                unitCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)).ToString();
                itemKind = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114682231)).ToString();
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                discountPercent = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
                taxMode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                // Kit documents keep the price already in the cell. Otherwise, read-only mode
                // re-prices at the configured level. An empty row level re-prices only when the
                // item's price type matches one value, and a non-empty level re-prices only when
                // it equals that same value. In every other case the cell's price is kept.
                if (!this.documentType.Equals(DocumentTypes.KitAssembly) && !this.documentType.Equals(DocumentTypes.KitDisassembly)) {
                    if (this.isReadOnly) {
                        if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114666542))) {
                            price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114666542));
                        } else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114674986))) {
                            price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114674986));
                        } else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675074))) {
                            price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114675074));
                        } else if (AppSettings.PriceLevel.Equals(StringTable.GetString(1114675122))) {
                            price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), StringTable.GetString(1114675122));
                        }
                    } else if (priceLevel.Equals(string.Empty)) {
                        if (this.priceCalculator.GetPriceType(itemCode).Equals(StringTable.GetString(1114675074))) {
                            price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue));
                        }
                    } else if (priceLevel.Equals(StringTable.GetString(1114675074))) {
                        price = this.priceCalculator.GetPrice(itemCode, this.customerLookUp.EditValue.ToString(), unitCode, quantity, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue), priceLevel);
                    }
                }
                price = Math.Round(price, AppSettings.DecimalPlaces);
                lineAmount = Math.Round(quantity * (price - ((discountPercent / new decimal(100)) * price)), AppSettings.DecimalPlaces);
                // Writing the price cell through SetRowCellValue raises this handler again for the
                // price column, which recomputes the amount and tax from that price.
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), lineAmount);
                // The tax rate comes from the row's own column rather than being looked up again,
                // so a rate edited earlier on this line is kept.
                taxRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                taxAmount = this.priceCalculator.CalculateTax(lineAmount, taxRate, taxMode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
                // A row holding the state marker given to freshly created lines keeps it; any
                // other row is stamped with the second marker. The same rule closes most of the
                // branches below.
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1115466156))) {
            try {
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1115415788))) {
            try {
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1114663655))) {
            try {
                price = Math.Round(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786))), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                discountPercent = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780))));
                this.previousAmount = price;
                // The check runs only while isRecalculating is true. The new unit comes from
                // newValue because the cell read for the unit may still be changing.
                if (this.isRecalculating) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.GetString(1114680445))) {
                        try {
                            itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
                            unitCode = Convert.ToString(newValue);
                        } catch (Exception) {
                        }
                        // Here price is reused to hold the pre-tax net figure. That figure, not
                        // the raw unit price, is what the cost comparison compares against.
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discountPercent, extraCharge1, extraCharge2, extraCharge3);
                        costPrice = this.priceCalculator.GetCostPrice(itemCode, unitCode, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue));
                        unitWarning = this.Calculator.GetThresholdMessage(price, costPrice, true);
                        if (unitWarning != null && unitWarning != string.Empty) {
                            // The user can cancel. When OK is chosen and the net figure is at or
                            // below cost, a second OK/Cancel box follows, and its answer replaces
                            // the first one.
                            unitAnswer = System.Windows.Forms.MessageBox.Show(unitWarning, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
                            if (unitAnswer == DialogResult.OK && price <= costPrice) {
                                unitAnswer = System.Windows.Forms.MessageBox.Show(UiHelper.LocalizedText62, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            // A cancel reverts only when the remembered unit differs from the new
                            // one. The flag is cleared before the writes so that the handler calls
                            // they raise skip the cost check; restoring the unit cell then runs
                            // the unit branch with the old unit.
                            if (unitAnswer == DialogResult.Cancel || unitAnswer == DialogResult.Ignore) {
                                if (this.previousItemCode != unitCode) {
                                    this.isRecalculating = false;
                                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), this.previousItemCode);
                                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), this.previousAmount);
                                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), this.previousRate);
                                }
                            }
                        }
                    }
                    this.isRecalculating = false;
                }
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1114663786))) {
            try {
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                discountPercent = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
                taxMode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                price = Math.Round(price, AppSettings.DecimalPlaces);
                lineAmount = Math.Round(quantity * (price - ((discountPercent / new decimal(100)) * price)), AppSettings.DecimalPlaces);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), lineAmount);
                // Kit documents skip the cost check, and the flag is cleared at the end of the
                // block, so the next price edit is not checked until something sets the flag
                // again.
                if (!this.documentType.Equals(DocumentTypes.KitAssembly) && !this.documentType.Equals(DocumentTypes.KitDisassembly) && this.isRecalculating) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.GetString(1114680445))) {
                        try {
                            itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
                            unitCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)));
                        } catch (Exception) {
                        }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discountPercent, extraCharge1, extraCharge2, extraCharge3);
                        costPrice = this.priceCalculator.GetCostPrice(itemCode, unitCode, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue));
                        priceWarning = this.Calculator.GetThresholdMessage(price, costPrice, true);
                        if (priceWarning != null && priceWarning != string.Empty) {
                            priceAnswer = System.Windows.Forms.MessageBox.Show(priceWarning, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
                            if (priceAnswer == DialogResult.OK && price <= costPrice) {
                                priceAnswer = System.Windows.Forms.MessageBox.Show(UiHelper.LocalizedText62, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            if (priceAnswer == DialogResult.Cancel || priceAnswer == DialogResult.Ignore) {
                                if (this.previousAmount != price) {
                                    this.isRecalculating = false;
                                    // A cancel restores only the price cell. The line amount
                                    // already written above reflects the rejected price until the
                                    // restoring write recomputes it; the tax reads it back.
                                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), this.previousAmount);
                                    lineAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804)));
                                }
                            }
                        }
                    }
                    this.isRecalculating = false;
                }
                // The tax is computed from lineAmount, which after a revert holds the amount read
                // back from the row rather than the one computed from the rejected price.
                taxRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                taxAmount = this.priceCalculator.CalculateTax(lineAmount, taxRate, taxMode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1114760780))) {
            try {
                price = Math.Round(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786))), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                taxMode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                discountPercent = Math.Abs(Convert.ToDecimal(newValue));
                lineAmount = Math.Round(quantity * (price - ((discountPercent / new decimal(100)) * price)), AppSettings.DecimalPlaces);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), lineAmount);
                if (!this.documentType.Equals(DocumentTypes.KitAssembly) && !this.documentType.Equals(DocumentTypes.KitDisassembly) && this.isRecalculating) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.GetString(1114680445))) {
                        try {
                            itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
                            unitCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)));
                        } catch (Exception) {
                        }
                        // As in the price branch, price is reused to hold the pre-tax net figure,
                        // and the cost comparison is made against that figure.
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discountPercent, extraCharge1, extraCharge2, extraCharge3);
                        costPrice = this.priceCalculator.GetCostPrice(itemCode, unitCode, this.regionComboBox.Text, Convert.ToDecimal(this.amountTextBox.EditValue));
                        discountWarning = this.Calculator.GetThresholdMessage(price, costPrice, true);
                        if (discountWarning != null && discountWarning != string.Empty) {
                            discountAnswer = System.Windows.Forms.MessageBox.Show(discountWarning, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
                            if (discountAnswer == DialogResult.OK && price <= costPrice) {
                                discountAnswer = System.Windows.Forms.MessageBox.Show(UiHelper.LocalizedText62, AppInfo.AppTitle, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            // A cancel writes previousRate back into the discount cell with the
                            // flag already cleared. That write raises the discount branch again
                            // without a check, and the amount it stores is then read back for the
                            // tax.
                            if (discountAnswer == DialogResult.Cancel || discountAnswer == DialogResult.Ignore) {
                                if (this.previousAmount != price) {
                                    this.isRecalculating = false;
                                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), this.previousRate);
                                    lineAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804)));
                                }
                            }
                        }
                    }
                    this.isRecalculating = false;
                }
                taxRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                taxAmount = this.priceCalculator.CalculateTax(lineAmount, taxRate, taxMode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1114760759))) {
            try {
                lineAmount = Math.Round(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804))), AppSettings.DecimalPlaces);
                itemKind = this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114682231)).ToString();
                taxMode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)));
                taxRate = Math.Abs(Convert.ToDecimal(newValue));
                taxAmount = this.priceCalculator.CalculateTax(lineAmount, taxRate, taxMode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(1114887458)) || e.Column.FieldName.Equals(StringTable.GetString(1114771203))) {
            try {
                if (!rowState.Equals(StringTable.GetString(1114642196))) {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            } catch (Exception) {
            }
        }
        // The summary is recomputed after the branch finishes, even when no branch matched the
        // edited column, and the form is then flagged as loaded.
        this.ComputeSummary();
        this.isLoaded = true;
    }
}
