/*
 * Handles edits in a DevExpress grid of document lines and checks each row before the grid accepts
 * it. The CellValueChanged overload branches on the edited column. Choosing an item fills the
 * whole row from currentItem and the price calculator. Quantity, price, discount and tax edits
 * recompute the line amount and the base-price column, and the remaining listed columns only mark
 * the row status. Price and discount edits may run a margin threshold prompt guarded by the shared
 * checkPriceThreshold flag, which the item branch and row validation set. The ValidateRow overload
 * rejects rows with no item code, may reprice through FieldValidator2, opens DetailForm for one
 * item type while isAdding is set, and writes quantity, price and discount back as non-negative
 * values.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Reacts to one changed cell, dispatching on e.Column.FieldName. Every branch that finishes
    /// normally falls through to RecalculateTotals, so totals follow each edit. The fields
    /// discountAmount and grossAmount, written when an item is chosen, are what the price and
    /// discount branches restore on a cancelled threshold prompt.
    /// </summary>
    private void HandleRowChange(object sender, CellValueChangedEventArgs e)
    {
        // Get EditValue
        object editVal = e.Value;

        // Discounts and adjustment are never read in the item branch, so a newly chosen item is
        // written with a discount of 0.
        decimal itemPrice = 0, itemQty = 0, itemTaxAmount = 0, itemToBasePrice = 0;
        decimal itemDiscount = 0, itemAmount = 0, itemBaseLevelPrice = 0;
        decimal itemDiscount2 = 0, itemDiscount3 = 0, itemAdjustment = 0;
        decimal unitCost = 0;
        string itemCode = string.Empty, cashCode = string.Empty, itemName = string.Empty;
        string itemType = string.Empty, itemGroup = string.Empty, priceType = string.Empty;
        string taxValue = string.Empty, taxName = string.Empty, taxCode = string.Empty;
        string rowStatus = string.Empty;
        string priceLevel = string.Empty;
        string lineTag;
        int counter = 0;
        // Starting at -1 means a failed line-number read treats the row as new. Convert.ToInt32 of
        // a null cell gives 0, which also counts as new.
        int lineNo = -1;

        try
        {
            // ToString on a null cell throws and the catch swallows it. Because the reads are
            // sequential, a failure here also leaves priceLevel empty, so the row is priced at the
            // default level.
            rowStatus = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            priceLevel = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)).ToString();
        }
        catch (Exception)
        {
        }

        // Item-code column: the row is rebuilt from the item held in currentItem. All its
        // attributes are read before currentItem.Clear() further down.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663675)))
        {
            itemCode = currentItem.aumi();
            itemName = currentItem.eid();
            cashCode = currentItem.eie();
            itemType = currentItem.eih();

            // In DateFilterDetailA and DateFilterDetailB modes the price comes from aumj and the price-level lookup below is
            // skipped.
            if (currentMode.Equals(DocumentTypes.DateFilterDetailA) ||
                currentMode.Equals(DocumentTypes.DateFilterDetailB))
            {
                // In these two modes this price is final unless the tax-value branch near the end
                // replaces it with the sum of the loaded lines.
                itemPrice = currentItem.aumj();
            }
            else
            {
                // Outside the detail modes this value is only a starting point, because the price
                // calculator overwrites it below.
                itemPrice = currentItem.auml();
            }

            taxValue = currentItem.eil();
            taxName = currentItem.eif();
            taxCode = currentItem.eig();
            currentItem.eic();
            itemGroup = currentItem.eii();
            priceType = currentItem.eij();

            // Only the first modeComboBox text fetches a tax amount; every other text leaves tax at zero.
            if (modeComboBox.Text.Equals(StringTable.ains(1115022791)))
            {
                itemTaxAmount = currentItem.aump();
                itemToBasePrice = 0;
            }
            else if (modeComboBox.Text.Equals(StringTable.ains(1114841010)))
            {
                itemTaxAmount = 0;
                itemToBasePrice = 0;
            }
            else
            {
                itemTaxAmount = 0;
                itemToBasePrice = 0;
            }

            // Every attribute needed for the row has already been copied into locals by this
            // point.
            currentItem.Clear();

            // Assign counter
            counter = ValueConverter.GetMaxLineNumber(mainTable);

            // The default of 1 survives only if the read below throws. Convert.ToDecimal of a null
            // cell returns 0, so an empty quantity cell gives a quantity of 0.
            itemQty = 1;
            try
            {
                itemQty = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
                lineNo = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698683)));
            }
            catch (Exception)
            {
            }

            // Price comes from the calculator using the item, the itemLookUpEdit value, the
            // quantity, the price type text and the rateEdit2 rate. itemLookUpEdit must hold a
            // value, because its EditValue is converted with ToString outside any try.
            if (!currentMode.Equals(DocumentTypes.DateFilterDetailA) && !currentMode.Equals(DocumentTypes.DateFilterDetailB))
            {
                if (priceLevel.Equals(string.Empty))
                {
                    // An empty priceLevel selects default pricing. Any other value is passed to
                    // the level-specific lookup.
                    itemPrice = priceCalculator.GetItemPrice(itemCode, itemLookUpEdit.EditValue.ToString(), cashCode, itemQty, priceTypeComboBox.Text,
                        Convert.ToDecimal(rateEdit2.EditValue));
                }
                else
                {
                    itemPrice = priceCalculator.GetItemPriceForLevel(itemCode, itemLookUpEdit.EditValue.ToString(),
                        cashCode, itemQty, priceTypeComboBox.Text,
                        Convert.ToDecimal(rateEdit2.EditValue), priceLevel);
                }

                // Round it off first
                itemPrice = System.Math.Round(itemPrice, AppSettings.MoneyRoundingDecimals);

                // Relate original item price with tax
                itemToBasePrice = priceCalculator.CalculateRateAmount(itemPrice, itemTaxAmount, (string)null);
                // Rounding uses AppSettings.MoneyRoundingDecimals places with the default to-even rule. With 2
                // places, 12.345 becomes 12.34 and 12.355 becomes 12.36.
                itemToBasePrice = System.Math.Round(itemToBasePrice, AppSettings.MoneyRoundingDecimals);

                // Determine loss scenario
                checkPriceThreshold = true;
                // checkPriceThreshold is set just above, so the threshold check always runs when an item is
                // chosen. Clearing it afterwards means later price or discount edits skip the
                // prompt until checkPriceThreshold is set again, as row validation does.
                if (checkPriceThreshold)
                {
                    // The margin check runs only when MarginCheckMode equals this one setting
                    // value. Any other mode skips it, yet the flag is still cleared below.
                    if (AppSettings.MarginCheckMode.Equals(StringTable.ains(1114680445)))
                    {
                        // The base-level price is the item's unit price in the document currency.
                        // The entered price is compared against it.
                        itemBaseLevelPrice = priceCalculator.GetUnitPriceInCurrency(itemCode, cashCode,
                            priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue));
                        string mssgItemLevelPercent = appDataService.GetThresholdMessage(itemPrice,
                            itemBaseLevelPrice, true);
                        if (mssgItemLevelPercent != null && mssgItemLevelPercent != string.Empty)
                        {
                            // Here the prompt only informs, with an OK button. Choosing an item
                            // cannot be undone from it, unlike the price and discount branches,
                            // which offer Cancel.
                            MessageBox.Show(mssgItemLevelPercent, AppInfo.Title,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);

                            // The second warning appears only when the price does not exceed the
                            // base level. With base 12, a price of 10 or 12 shows both messages,
                            // while 15 shows only the threshold message, if one was returned.
                            if (itemPrice <= itemBaseLevelPrice)
                            {
                                MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                            }
                        }
                    }

                    checkPriceThreshold = false;
                }
            }
            // This is the cost of one unit. Row validation reads it back from the same column and
            // multiplies it by the floored quantity before opening DetailForm.
            unitCost = priceCalculator.GetQuantityInBaseUnits(itemCode, cashCode, 1m);

            lineTag = string.Empty;

            // A row with no positive line number is new: it gets a line tag, the next line number
            // and every column. An existing row keeps its tag and number, and only its item
            // attributes are replaced.
            if (lineNo <= 0)
            {
                // increment counter by one
                mainRowCount++;
                // The counter starts from GetMaxLineNumber on mainTable, so if that returns 4 the
                // new row is numbered 5. mainRowCount is a separate form-level count that only
                // feeds the tag.
                counter++;

                // The tag joins extraInfoEdit text, the current tick count and mainRowCount. Two rows added
                // within the same tick still differ by the count.
                lineTag = StringTable.ains(1114678098) + extraInfoEdit.Text + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + mainRowCount.ToString();
                // populate grid
                if (rowStatus.Equals(string.Empty))
                {
                    // The status is written only when the row has none, so a status already
                    // present is kept. Later branches compare against this same value to tell new
                    // rows from edited ones.
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                }
                // The tag identifies this line's sub-lines. LoadLines and SumAmountByCode use it
                // below, and DetailForm receives it during row validation.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), lineTag);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698683), counter);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), cashCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), itemQty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), itemPrice);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), itemDiscount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), itemTaxAmount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769580), itemGroup);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769789), priceType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), taxValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), taxCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), taxName);
                // This column is cleared when an item is chosen. Editing it later only marks the
                // row status.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), itemToBasePrice);
                // unitCost is stored so that validation can read it back; it is not shown to the
                // quantity or price branches.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitCost);
                // The entry timestamp is written only when the ShowEntryColumnPair setting is on.
                if (AppSettings.ShowEntryColumnPair)
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887458), DateTime.Now);
                }
                // disable allowedit
                editableColumn.OptionsColumn.AllowEdit = false;
                // The editableColumn lock set just above is lifted again in row validation when
                // the row handle is negative. In the detail modes, an item with this tax value
                // gets its sub-lines loaded under the new tag, and the row price becomes their
                // rounded total.
                if (taxValue.Equals(StringTable.ains(1114674298)) &&
                    (currentMode.Equals(DocumentTypes.DateFilterDetailA) ||
                    currentMode.Equals(DocumentTypes.DateFilterDetailB)))
                {
                    LoadLines(itemCode, lineTag);
                    // Re-initialize variables
                    itemPrice = SumAmountByCode(lineTag);
                    // Round it off
                    itemPrice = System.Math.Round(itemPrice, AppSettings.MoneyRoundingDecimals);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), itemPrice);
                }
            }
            else
            {
                // For an existing row, the line tag, line number, unit cost and timestamp are left
                // as they were.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), cashCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), itemQty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), itemPrice);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), itemDiscount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), itemTaxAmount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769599), itemType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769580), itemGroup);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769789), priceType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114682231), taxValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663320), taxCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114676363), taxName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115415788), string.Empty);
                // The base-price column is zeroed here and is computed again by the next quantity,
                // price, discount or tax edit.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), 0);
            }

            // The unit drop-down is refilled with the entries for the chosen item code.
            appDataService.FillRepositoryByQuery(repositoryUnitComboBox, itemCode);

            // These fields hold the values the row started with: discountAmount keeps the price
            // and grossAmount keeps the discount (0 here). The price and discount branches restore
            // them when a threshold prompt is cancelled.
            discountAmount = itemPrice;
            grossAmount = itemDiscount;
            vatAmount = itemDiscount2;
            netAmount = itemDiscount3;
            adjustmentAmount = itemAdjustment;
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            // Quantity column: the price is fetched again for the new quantity, because the
            // calculator receives the quantity. Any failed read in this block skips the rest of
            // the branch silently.
            try
            {
                // Quantity Changed
                // Get runtime variables
                itemPrice = System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                itemCode = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)).ToString();
                cashCode = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                // A negative entry is turned positive for the calculation, so -3 is priced and
                // totalled as 3. The cell keeps the value as typed until row validation writes the
                // absolute value back.
                itemQty = System.Math.Abs(System.Convert.ToDecimal(editVal));
                itemDiscount = System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                itemDiscount2 = 0;
                itemDiscount3 = 0;
                itemAdjustment = 0;
                taxValue = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)).ToString();
                // In the two detail modes the price already in the row is kept rather than looked
                // up again.
                if (!currentMode.Equals(DocumentTypes.DateFilterDetailA) && !currentMode.Equals(DocumentTypes.DateFilterDetailB))
                {
                    if (priceLevel.Equals(string.Empty))
                    {
                        itemPrice = priceCalculator.GetItemPrice(itemCode, itemLookUpEdit.EditValue.ToString(), cashCode, itemQty, priceTypeComboBox.Text,
                            Convert.ToDecimal(rateEdit2.EditValue));
                    }
                    else
                    {
                        itemPrice = priceCalculator.GetItemPriceForLevel(itemCode, itemLookUpEdit.EditValue.ToString(),
                            cashCode, itemQty, priceTypeComboBox.Text,
                            Convert.ToDecimal(rateEdit2.EditValue), priceLevel);
                    }
                }
                itemPrice = System.Math.Round(itemPrice, AppSettings.MoneyRoundingDecimals);
                // The line amount combines quantity, price and the row's discount. The second and
                // third discounts and the adjustment are always 0 in this handler.
                itemAmount = UiHelper.CalculateNetPrice(itemQty, itemPrice, itemDiscount, itemDiscount2, itemDiscount3, itemAdjustment);

                // Populate grid
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), itemPrice);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), itemAmount);

                // Rows still carrying the new-row status keep it. Any other row is marked with the
                // second status value. Every later branch repeats this rule.
                if (!rowStatus.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                itemTaxAmount = System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                // Here the base-price column is derived from the line amount, whereas the item
                // branch derives it from the unit price.
                itemToBasePrice = priceCalculator.CalculateRateAmount(itemAmount, itemTaxAmount, (string)null);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), itemToBasePrice);
            }
            catch (Exception)
            {

            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1115434656)))
        {
            // Edits to this column change nothing but the row status.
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
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            // Price column: the typed value is made positive and rounded, and the line amount is
            // recomputed from it before any threshold check.
            try
            {
                // Instantiate variables
                itemPrice = System.Math.Abs(Convert.ToDecimal(editVal));
                itemQty = System.Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                itemDiscount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
                itemDiscount2 = 0;
                itemDiscount3 = 0;
                itemAdjustment = 0;
                itemPrice = System.Math.Round(itemPrice, AppSettings.MoneyRoundingDecimals);
                itemAmount = UiHelper.CalculateNetPrice(itemQty, itemPrice, itemDiscount, itemDiscount2, itemDiscount3, itemAdjustment);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), itemAmount);

                // The check runs only outside the detail modes and only while checkPriceThreshold
                // is set. That flag is set when an item is chosen or when row validation runs for
                // the matching price type.
                if (!currentMode.Equals(DocumentTypes.DateFilterDetailA) && !currentMode.Equals(DocumentTypes.DateFilterDetailB) && checkPriceThreshold)
                {
                    if (AppSettings.MarginCheckMode.Equals(StringTable.ains(1114680445)))
                    {
                        try
                        {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
                            cashCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
                        }
                        catch (Exception)
                        {
                        }
                        // From here on itemPrice holds the pre-tax figure used for the comparison.
                        // The line amount was already computed from the entered price.
                        itemPrice = UiHelper.CalculatePriceBeforeTax(itemQty, itemPrice, itemDiscount, itemDiscount2, itemDiscount3, itemAdjustment);
                        itemBaseLevelPrice = priceCalculator.GetUnitPriceInCurrency(itemCode, cashCode,
                            priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue));
                        string mssgItemLevelPercent = appDataService.GetThresholdMessage(itemPrice, itemBaseLevelPrice, true);
                        if (mssgItemLevelPercent != null && mssgItemLevelPercent != string.Empty)
                        {
                            // OK continues, with a second OK/Cancel warning when the pre-tax price
                            // is at or below the base level. Cancel on either prompt puts back the
                            // price captured when the item was chosen.
                            DialogResult answer = MessageBox.Show(mssgItemLevelPercent, AppInfo.Title,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (answer == DialogResult.OK && itemPrice <= itemBaseLevelPrice)
                            {
                                answer = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.ains(1115453841), AppInfo.Title,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (answer == DialogResult.Cancel || answer == DialogResult.Ignore)
                            {
                                if (discountAmount != itemPrice)
                                {
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), discountAmount);
                                }
                            }
                        }
                    }
                    // The flag is cleared whether or not a message appeared, so only the first
                    // price or discount edit after it is set gets checked.
                    checkPriceThreshold = false;
                }

                // Populate grid
                if (!rowStatus.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                // The base-price column is recalculated from the amount computed above and the tax
                // already in the row.
                itemTaxAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                itemToBasePrice = priceCalculator.CalculateRateAmount(itemAmount, itemTaxAmount, (string)null);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), itemToBasePrice);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760780)))
        {
            // Discount column: the same flow as the price branch, except that the typed discount
            // is made positive and the price is read from the row.
            try
            {
                itemPrice = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
                itemQty = System.Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                itemDiscount = System.Math.Abs(Convert.ToDecimal(editVal));
                itemDiscount2 = 0;
                itemDiscount3 = 0;
                itemAdjustment = 0;
                itemPrice = System.Math.Round(itemPrice, AppSettings.MoneyRoundingDecimals);
                itemAmount = UiHelper.CalculateNetPrice(itemQty, itemPrice, itemDiscount, itemDiscount2, itemDiscount3, itemAdjustment);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), itemAmount);

                if (!currentMode.Equals(DocumentTypes.DateFilterDetailA) && !currentMode.Equals(DocumentTypes.DateFilterDetailB) && checkPriceThreshold)
                {
                    if (AppSettings.MarginCheckMode.Equals(StringTable.ains(1114680445)))
                    {
                        try
                        {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
                            cashCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
                        }
                        catch (Exception)
                        {
                        }
                        // The comparison uses the pre-tax figure after the new discount. For
                        // example, a higher discount lowers this figure and can trigger the
                        // prompt.
                        itemPrice = UiHelper.CalculatePriceBeforeTax(itemQty, itemPrice, itemDiscount, itemDiscount2, itemDiscount3, itemAdjustment);
                        itemBaseLevelPrice = priceCalculator.GetUnitPriceInCurrency(itemCode, cashCode,
                            priceTypeComboBox.Text, Convert.ToDecimal(rateEdit2.EditValue));
                        string mssgItemLevelPercent = appDataService.GetThresholdMessage(itemPrice, itemBaseLevelPrice, true);
                        if (mssgItemLevelPercent != null && mssgItemLevelPercent != string.Empty)
                        {
                            DialogResult answer = MessageBox.Show(mssgItemLevelPercent, AppInfo.Title,
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (answer == DialogResult.OK && itemPrice <= itemBaseLevelPrice)
                            {
                                answer = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.ains(1115453841), AppInfo.Title,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (answer == DialogResult.Cancel || answer == DialogResult.Ignore)
                            {
                                // On cancel, the discount cell goes back to grossAmount, the discount
                                // captured when the item was chosen.
                                if (discountAmount != itemPrice)
                                {
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), grossAmount);
                                }
                            }
                        }
                    }
                    // Cleared here for the same reason as in the price branch: one prompt per time
                    // the flag is set.
                    checkPriceThreshold = false;
                }

                if (!rowStatus.Equals(StringTable.ains(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }

                itemTaxAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                itemToBasePrice = priceCalculator.CalculateRateAmount(itemAmount, itemTaxAmount, (string)null);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), itemToBasePrice);
            }
            catch (Exception)
            {

            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114760759)))
        {
            // Tax column: the line amount is not recomputed. The stored amount, rounded, is
            // combined with the new tax to give the base-price column.
            try
            {
                itemAmount = System.Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804))), AppSettings.MoneyRoundingDecimals);
                // A negative tax entry is used as its absolute value.
                itemTaxAmount = System.Math.Abs(Convert.ToDecimal(editVal));

                itemToBasePrice = priceCalculator.CalculateRateAmount(itemAmount, itemTaxAmount, (string)null);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), itemToBasePrice);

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

        // Totals are recomputed after every handled change. totalsRecalcPending is set as well, so
        // other code can tell that a recalculation took place.
        RecalculateTotals();
        totalsRecalcPending = true;
    }

    /// <summary>
    /// Runs when the grid validates a row. The row's values are read once, an empty item code
    /// rejects the row, and some rows are repriced or sent to the detail dialog. Quantity, price
    /// and discount are always written back, even when the row is rejected.
    /// </summary>
    private void HandleRowChange(object sender, ValidateRowEventArgs e)
    {
        // Get and check if null
        decimal itemQty = 0;
        decimal itemPrice = 0;
        decimal itemDiscount = 0;
        decimal unitCost = 0;
        string itemCode = string.Empty;
        string cashCode = string.Empty;
        string itemType = string.Empty;
        string rowStatus = string.Empty;
        string priceType = string.Empty;
        string priceLevel = string.Empty;
        string lineTag = string.Empty;
        FieldValidator2 validator;

        try
        {
            // The reads run in order inside one try, so a failure stops all the reads after it.
            // For example, a null price level throws at its ToString and leaves unitCost at 0.
            itemQty = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            itemPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            itemDiscount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            itemType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            cashCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            lineTag = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769580)));
            rowStatus = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
            priceType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769789)));
            priceLevel = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)).ToString();
            unitCost = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
        }
        catch (Exception)
        {

        }
        // Validation does not stop after a rejection. The steps below still run and write cells on
        // the rejected row.
        if (itemCode.Equals(string.Empty))
        {
            // Set error here
            GridColumn col = gridView.Columns[StringTable.ains(1114663675)];
            e.Valid = false;

            gridView.SetColumnError(col, UiHelper.LocalizedText02);
            // A key is sent after the column error is set, which moves the grid's input onward
            // while the error is shown.
            SendKeys.Send(StringTable.ains(1114641750));
        }
        // For this one price type, and only while a row is being added, the threshold check is
        // armed again so that the next price or discount edit is checked.
        if (priceType.Equals(StringTable.ains(1115388814)) && isAdding)
        {
            checkPriceThreshold = true;
            validator = new FieldValidator2(itemCode);
            validator.SetCode(priceLevel);
            // The price is recomputed only when ShowValidation converts to zero. An empty level falls back
            // to default pricing.
            if (Convert.ToInt32(validator.ShowValidation()) == 0)
            {
                if (validator.GetCode().Equals(string.Empty))
                {
                    itemPrice = priceCalculator.GetItemPrice(itemCode, itemLookUpEdit.EditValue.ToString(), cashCode, itemQty, priceTypeComboBox.Text,
                        Convert.ToDecimal(rateEdit2.EditValue));
                }
                else
                {
                    itemPrice = priceCalculator.GetItemPriceForLevel(itemCode, itemLookUpEdit.EditValue.ToString(), cashCode, itemQty, priceTypeComboBox.Text,
                        Convert.ToDecimal(rateEdit2.EditValue), validator.GetCode());
                }
                // The chosen level is stored on the row, where the cell-change handler reads it as
                // priceLevel before its next repricing.
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769751), validator.GetCode());
            }
        }
        // Quantities of this item type are whole numbers. Floor runs before the absolute value
        // below, so 2.7 becomes 2 and -2.3 becomes -3, then 3.
        if (itemType.Equals(StringTable.ains(1114675194)))
        {
            itemQty = System.Math.Floor(itemQty);
            if (isAdding)
            {
                // The dialog receives the cost for the floored quantity: a unit cost of 4.5 with
                // quantity 2 passes 9.
                decimal totalCost = unitCost * itemQty;
                DetailForm detailForm = new DetailForm(itemCode, lineTag, (string)null, documentNumber, totalCost,
                    currentMode, rowStatus, bonusTable, pendingCopyTable);
                detailForm.afxd(statusFilterComboBox.Text);
                detailForm.ShowDialog();
            }
        }

        // Rounding and the absolute values apply to every row, valid or not, so negative entries
        // from any branch end up positive in the grid.
        itemPrice = System.Math.Round(itemPrice, AppSettings.MoneyRoundingDecimals);
        itemQty = System.Math.Abs(itemQty);
        itemPrice = System.Math.Abs(itemPrice);
        itemDiscount = System.Math.Abs(itemDiscount);

        // Populate grid
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), itemQty);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), itemPrice);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), itemDiscount);

        SetColumnFocus(true);

        // A negative handle means the row is not yet a committed data row, so the column locked
        // when an item was chosen becomes editable again for the next entry.
        if (e.RowHandle < 0)
        {
            editableColumn.OptionsColumn.AllowEdit = true;
        }

        // Resetting the flag on an accepted row stops repricing and the detail dialog from repeating
        // on later validations of the same row. A rejected row stays in adding mode for its code.
        if (e.Valid) isAdding = false;
    }
}
