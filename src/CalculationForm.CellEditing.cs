/*
 * Reacts to each committed cell edit in the grid of CalculationForm by branching on the edited
 * column's field name and recomputing the dependent cells of that one row. Choosing an item fills
 * the whole row from itemInfo, priceCalculator and binder. Editing quantity, price or a discount
 * recomputes the net amount and the rate amount, and several of these edits run a minimum-price
 * check gated by the hasChanges field. Form fields such as lastAmount and the discount snapshots
 * carry values from one edit to the next, so a declined change can be written back. Allocation
 * lines are added, updated or removed through the form's line helpers, and every path that
 * finishes ends in Recalculate.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class CalculationForm : XtraForm {
    /// <summary>
    /// Handles one edited cell: e.RowHandle picks the row, e.Column the branch and e.Value the new
    /// value. Every branch except item selection wraps its work in a try with an empty catch. A
    /// failed conversion therefore stops that branch at the failing step, and cells already written
    /// stay as they are.
    /// </summary>
    private void HandleCellValueChanged(object obj, CellValueChangedEventArgs e) {
        // These zero and empty defaults are what a branch works with when a read inside a
        // swallowed try fails before its assignment.
        decimal price = 0;
        decimal quantity = 0;
        decimal discount1 = 0;
        decimal discount2 = 0;
        decimal discount3 = 0;
        decimal discount4 = 0;
        decimal minimumPrice = 0;
        decimal rate = 0;
        decimal netAmount = 0;
        decimal rateAmount = 0;
        decimal allocationValue = 0;
        // Only the quantity branch reads this from the row; in the item branch it stays 0 when
        // passed to AddOrUpdateLine or AddOrUpdateLineWithTotal.
        decimal currentAllocationValue = 0;
        decimal allocationLimit = 0;
        decimal cost = 0;
        decimal basePrice = 0;
        decimal priceBeforeTax;
        object val = e.Value;
        string itemCode = string.Empty;
        string itemName = string.Empty;
        string unit = string.Empty;
        string group = string.Empty;
        string size = string.Empty;
        string note = string.Empty;
        string location = string.Empty;
        string branchCode = string.Empty;
        string rowStatus = string.Empty;
        string itemKind = string.Empty;
        string taxMode = string.Empty;
        string category = string.Empty;
        string subCategory = string.Empty;
        string rowPriceMode = string.Empty;
        string currentAllocationCode = string.Empty;
        string currentAllocationName = string.Empty;
        // In the item branch this stays empty unless the rate comes from priceCalculator.GetRate,
        // which fills it through its out parameter; the other branches read it from the row's
        // rate-type cell.
        string rateType = string.Empty;
        string allocationCode = string.Empty;
        string allocationName = string.Empty;
        string allocationMode = string.Empty;
        string lineKey;
        string warning;
        string message;
        string rowCode;
        string rowName;
        bool rowIsPercent;
        bool currentIsPercent = false;
        bool isPercentAllocation = false;
        bool allocationChanged = false;
        bool permitted;
        bool accepted;
        DialogResult result;
        // Passed by ref to BuildRateTable, so the table examined afterwards is whatever that call
        // leaves here; both allocation paths test it for null before building an AllocationSet.
        DataTable allocationTable = new DataTable();
        AllocationSet allocationSet;
        AllocationSet allocation;
        int lineIndex = 0;
        // Starts at -1 so that, when the row's index cell cannot be read, the item branch treats
        // the row as new through its rowIndex <= 0 test.
        int rowIndex = -1;

        // Trimmed and upper-cased for use as the branch argument of ApplyRateRules. The read sits
        // outside every try, so the handler requires branchEdit to hold a value; a null EditValue
        // throws before any branch runs.
        branchCode = branchEdit.EditValue.ToString().Trim().ToUpper();

        // Status and row price mode share one try. If the status cell is null, its ToString
        // throws, the price-mode read is skipped, and both stay empty. An empty status lets the
        // item branch stamp the new-row marker, and an empty price mode selects the pricing call
        // without a mode.
        try {
            rowStatus = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
            rowPriceMode = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769751)).ToString();
        } catch (Exception) {
        }

        // Item selection: the edited column is the one the other branches read back as itemCode.
        // Every itemInfo getter is read into a local before itemInfo.Reset() below, and nothing
        // reads itemInfo after that call.
        if (e.Column.FieldName.Equals(StringTable.Get(1114663675))) {
            itemCode = itemInfo.GetItemCode();
            itemName = itemInfo.GetItemName();
            unit = itemInfo.GetUnit();
            group = itemInfo.GetGroup();
            price = itemInfo.GetPrice();
            itemKind = itemInfo.GetKind();
            category = itemInfo.GetCategory();
            subCategory = itemInfo.GetSubCategory();
            itemInfo.GetDescription();
            size = itemInfo.GetSize();
            note = itemInfo.GetNote();
            location = itemInfo.GetLocation();
            cost = itemInfo.GetCost();
            // A rate is picked only when typeCombo shows the matching StringTable entry. modeKey
            // then chooses among the item's own rate, the form's baseRate, a lookup by
            // codeEdit2.Text (the only choice that also sets rateType) and AppSettings.DefaultRate
            // as the fallback. With any other typeCombo text the rate is 0.
            if (typeCombo.Text.Equals(StringTable.Get(1115022791))) {
                if (modeKey.Equals(StringTable.Get(1114680445))) {
                    rate = itemInfo.GetItemRate();
                } else if (modeKey.Equals(StringTable.Get(1114674242))) {
                    rate = baseRate;
                } else if (modeKey.Equals(StringTable.Get(1114674298))) {
                    rate = priceCalculator.GetRate(codeEdit2.Text, out rateType);
                } else {
                    rate = AppSettings.DefaultRate;
                }

                rateAmount = 0;
            } else {
                rate = 0;
                rateAmount = 0;
            }
            // Reset comes after every itemInfo read above, so from here on the item's data lives
            // only in these locals.
            itemInfo.Reset();
            // The index starts from the largest index already in entryTable and is incremented
            // only on the new-row path. For example, a table whose largest index is 4 gives the
            // new row index 5.
            lineIndex = ValueConverter.GetMaxIndex(entryTable);
            // Quantity defaults to 1. A valid barcode supplies its own amount; otherwise the row's
            // quantity cell is used. rowIndex is read later in the same try, so a failed quantity
            // conversion also skips that read. rowIndex then stays -1, and the row takes the
            // new-row path with quantity 1.
            quantity = 1;
            try {
                if (barcodeParser.IsValid()) {
                    quantity = barcodeParser.GetAmount();
                } else {
                    quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                }
                rowIndex = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
            } catch (Exception) {
            }

            // There are three pricing routes. In bulk edit the note is replaced, and the price is
            // fetched only when AppSettings.PriceMode is one of the four listed entries; otherwise
            // itemInfo's price stands. Outside bulk edit, an empty row price mode uses the
            // overload without a mode, and any other value is passed as the mode.
            if (isBulkEdit) {
                note = StringTable.Get(1115436028);
                string priceMode = AppSettings.PriceMode;
                if (priceMode.Equals(StringTable.Get(1114666542)) || priceMode.Equals(StringTable.Get(1114674986))
                    || priceMode.Equals(StringTable.Get(1114675074)) || priceMode.Equals(StringTable.Get(1114675122))) {
                    price = priceCalculator.GetUnitPrice(itemCode, customerLookup.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), priceMode);
                }
            } else if (rowPriceMode.Equals(string.Empty)) {
                price = priceCalculator.GetUnitPrice(itemCode, customerLookup.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
            } else {
                price = priceCalculator.GetUnitPrice(itemCode, customerLookup.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), rowPriceMode);
            }
            // Math.Round on a decimal rounds midpoints to the even digit. With AmountDecimals 2, a
            // price of 2.345 becomes 2.34 and 2.355 becomes 2.36.
            price = Math.Round(price, AppSettings.AmountDecimals);
            // ApplyConversion receives price and quantity by ref after rounding, so whatever it
            // returns for either is what the row receives. rateAmount is then taken from this unit
            // price, whereas the editing branches below take it from the net amount.
            barcodeParser.ApplyConversion(unit, ref price, ref quantity);
            rateAmount = priceCalculator.ApplyRate(price, rate, rateType);
            // GetFeeDetails supplies the tax mode and the starting discounts for this customer and
            // item. For one tax mode the first discount is moved into amountEdit and zeroed. This
            // happens before ApplyRateRules, so those rules see discount1 as 0.
            binder.GetFeeDetails(customerLookup.EditValue.ToString(), itemCode, out taxMode, out discount1, out discount2, out discount3, out discount4);
            if (taxMode.Equals(StringTable.Get(1114840527))) {
                amountEdit.EditValue = discount1;
                discount1 = 0;
            }
            // ApplyRateRules may change any of the four discounts through ref, using the entry
            // date and branchCode. The values left after this call are the ones written to the row
            // and kept as the restore snapshots at the end of the branch.
            binder.ApplyRateRules(itemCode, accountCode, unit, GetEntryDate(), price, ref discount1, ref discount2, ref discount3, ref discount4, branchCode);
            // BuildRateTable fills the allocation locals for this item, unit, date and quantity.
            // When its mode matches the listed entry and a table came back, an AllocationSet with
            // exactly one entry overrides the code, value, name, percent flag and limit. With zero
            // entries or several, the BuildRateTable outputs are kept.
            binder.BuildRateTable(itemCode, unit, GetEntryDate(), quantity, ref allocationValue, ref allocationCode, ref allocationName, ref isPercentAllocation, ref allocationLimit, ref allocationMode, ref allocationTable);
            if (allocationMode == StringTable.Get(1114674242) && allocationTable != null) {
                allocationSet = new AllocationSet(allocationTable);
                if (allocationSet.GetCount() == 1) {
                    allocationCode = allocationSet.GetCode();
                    allocationValue = allocationSet.GetAmount();
                    allocationName = allocationSet.GetName();
                    isPercentAllocation = allocationSet.IsPercent();
                    allocationLimit = allocationSet.GetLimit();
                }
            }

            // Here the minimum-price check only informs. The first box shows the threshold
            // message, and a second follows when the pre-tax total is at or below the minimum.
            // Both boxes offer OK only, and nothing is reverted. hasChanges is cleared whether or
            // not PriceCheckMode enabled the check.
            if (hasChanges) {
                if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                    // The pre-tax total is built from quantity, unit price and all four discounts.
                    // This branch passes false to GetThresholdMessage, while the editing branches
                    // below pass true.
                    priceBeforeTax = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                    minimumPrice = priceCalculator.GetMinimumPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                    warning = binder.GetThresholdMessage(priceBeforeTax, minimumPrice, false);
                    if (!string.IsNullOrEmpty(warning)) {
                        MessageBox.Show(warning, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (priceBeforeTax <= minimumPrice) {
                            MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                hasChanges = false;
            }

            // basePrice comes from the three-argument GetUnitPrice with quantity 1 and no
            // customer, category or rate, so it can differ from the price chosen above.
            basePrice = priceCalculator.GetUnitPrice(itemCode, unit, 1);
            lineKey = string.Empty;
            // A row counts as new when its index cell read as zero or less, or could not be read
            // at all.
            if (rowIndex <= 0) {
                entryCounter++;
                lineIndex++;
                // lineKey joins codeEdit2.Text, the current tick count and the incremented
                // entryCounter, with the same StringTable separator before each part. For example,
                // code A1, ticks T and counter 5 give sep+A1+sep+T+sep+5. Because the counter
                // rises for every new row, two rows created within the same tick still get
                // different keys.
                lineKey = StringTable.Get(1114678098) + codeEdit2.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + entryCounter.ToString();
                // Only an empty status is replaced with the new-row marker, so a row that already
                // carried a status keeps it.
                if (rowStatus.Equals(string.Empty)) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), lineKey);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), lineIndex);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372131), cost);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), discount1);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), discount2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), discount3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), rate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), group);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769580), size);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769789), note);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114772287), location);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), itemKind);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), subCategory);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), category);
                // This is the cell whose own edit only marks the status further down; it is
                // cleared for the newly chosen item.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
                // This cell receives the same StringTable entry that also starts the number format
                // used for the audit log below.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444413), StringTable.Get(1114674954));
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444397), allocationValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), basePrice);
                // The entry time is stamped only when AppSettings.RecordEntryTime is on. It is one
                // of the two cells whose later edits only mark the row's status.
                if (AppSettings.RecordEntryTime) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
                }
                // OptionsColumn.AllowEdit applies to the whole codeColumn, so once a new row has
                // been created, no row can be edited in that column through the grid.
                codeColumn.OptionsColumn.AllowEdit = false;
                // The price is logged with a format string made of a StringTable entry followed by
                // the decimal count; with AmountDecimals 2, the entry is followed by the digit 2.
                AuditLog.Write(itemName, price.ToString(StringTable.Get(1114674954) + AppSettings.AmountDecimals.ToString()));
            } else {
                // For an existing row the key, index, status, allocation code and base price are
                // left as they are. The rate-amount cell is written as 0 rather than the
                // rateAmount computed above.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372131), cost);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), discount1);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), discount2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), discount3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), rate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), group);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769580), size);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769789), note);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114772287), location);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), itemKind);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), subCategory);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), category);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444397), allocationValue);
            }
            // The repository combo is refilled for the chosen item on both the new-row and
            // existing-row paths.
            binder.FillRepositoryByQuery(repositoryCombo, itemCode);
            // isValidated gates the allocation line update. A percent allocation goes through
            // AddOrUpdateLineWithTotal with its limit, any other through AddOrUpdateLine, and
            // nothing is added when no allocation code was found. The flag is cleared either way,
            // so it covers a single item selection.
            if (isValidated) {
                if (!allocationCode.Equals(string.Empty)) {
                    if (isPercentAllocation) {
                        AddOrUpdateLineWithTotal(itemCode, allocationValue, allocationCode, allocationName, currentAllocationValue, allocationLimit);
                    } else {
                        AddOrUpdateLine(itemCode, allocationValue, allocationCode, allocationName, currentAllocationValue);
                    }
                }
                isValidated = false;
            }
            // This log call runs for new and existing rows alike.
            AuditLog.Write(itemName, price.ToString(StringTable.Get(1114674954) + AppSettings.AmountDecimals.ToString()));
            // These fields snapshot the unit price, the four discounts and the unit just written.
            // The price and discount branches below write them back when a price check is
            // declined. For example, choosing an item at 10 with discount1 5 sets lastAmount to 10
            // and lastOutput to 5.
            lastAmount = price;
            lastOutput = discount1;
            discount = discount2;
            lastAwkr = discount3;
            lastAwks = discount4;
            currentKind = unit;
        } else if (e.Column.FieldName.Equals(StringTable.Get(1115415788))) {
            try {
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114663655))) {
            // Unit change: the row's price is re-read and rounded. Quantity and discounts are made
            // non-negative with Math.Abs, so a quantity of -3 is taken as 3. lastAmount follows
            // the stored price. No price is recomputed here; only the minimum-price check runs,
            // using the new unit from e.Value.
            try {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780))));
                discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                lastAmount = price;
                if (hasChanges) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                        // itemCode and unit are read in their own try. If a read fails, they keep
                        // their empty starting values, and the minimum price is looked up with
                        // those.
                        try {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(val);
                        } catch (Exception) {
                        }
                        // From here on, price holds the row's pre-tax total rather than the unit
                        // price. That total is what is compared with minimumPrice and used in the
                        // restore condition below.
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                        minimumPrice = priceCalculator.GetMinimumPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        warning = binder.GetThresholdMessage(price, minimumPrice, true);
                        // A non-empty warning starts the approval chain. OK on the first box
                        // requires the permission named by the first StringTable entry. If that
                        // passes and the total is at or below the minimum, a second box and a
                        // second permission are required.
                        if (!string.IsNullOrEmpty(warning)) {
                            permitted = false;
                            result = MessageBox.Show(warning + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK) {
                                permitted = accessChecker.CheckPermission(StringTable.Get(1115447175), PermissionChecker.AccessLevel.Default, true);
                                if (permitted && price <= minimumPrice) {
                                    result = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115447211), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (result == DialogResult.OK) {
                                        permitted = accessChecker.CheckPermission(StringTable.Get(1115446358), PermissionChecker.AccessLevel.Default, true);
                                    }
                                }
                            }
                            // Cancel on the first box gives permitted false, so the edit is not
                            // accepted. OK with permission and a total above the minimum is
                            // accepted. OK with permission, a total at the minimum and Cancel on
                            // the second box leaves result as Cancel, so the edit is not accepted
                            // even though the first permission passed.
                            accepted = permitted && result != DialogResult.Cancel && result != DialogResult.Ignore;
                            // On rejection the form fields lastItemCode, lastQuantity,
                            // lastUnitPrice, lastWeight, lastMargin and lastRatio are written into
                            // the unit, price and four discount cells. hasChanges is cleared
                            // first, so any value-changed event raised by these writes does not
                            // run this check again.
                            if (!accepted && lastQuantity != price) {
                                hasChanges = false;
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), lastItemCode);
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), lastQuantity);
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), lastUnitPrice);
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), lastWeight);
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), lastMargin);
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), lastRatio);
                            }
                        }
                    }
                    hasChanges = false;
                }
                // The status mark runs whether or not the check ran or the row was restored.
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114698715))) {
            // Quantity change: the new quantity is the absolute value of e.Value. The row's price,
            // item, unit, current allocation and rate type are read first, so the allocation can
            // be re-evaluated for the new quantity before pricing. Any failed read ends the
            // branch, and later cells stay unchanged.
            try {
                price = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
                itemCode = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)).ToString();
                unit = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)).ToString();
                // A typed quantity of -2 is used as 2 for allocation, pricing and net amount. The
                // quantity cell itself keeps the typed value, because this branch never writes it
                // back.
                quantity = Math.Abs(Convert.ToDecimal(val));
                currentAllocationValue = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115444397)));
                discount1 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                // These describe the allocation already on the row and drive the prompt and the
                // line removal below. A null code or name cell makes ToString throw here, which
                // ends the branch.
                currentAllocationCode = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115444573)).ToString();
                currentAllocationName = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115444557)).ToString();
                currentIsPercent = Convert.ToBoolean(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114882231)));
                rateType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                // BuildRateTable is re-run with the new quantity, so its result can differ from
                // the one found when the item was chosen.
                binder.BuildRateTable(itemCode, unit, GetEntryDate(), quantity, ref allocationValue, ref allocationCode, ref allocationName, ref isPercentAllocation, ref allocationLimit, ref allocationMode, ref allocationTable);
                // Only a non-empty table whose AllocationSet has exactly one entry is examined
                // further; in every other case the BuildRateTable outputs are used as they stand.
                if (allocationMode == StringTable.Get(1114674242) && allocationTable != null && allocationTable.Rows.Count > 0) {
                    allocation = new AllocationSet(allocationTable);
                    if (allocation.GetCount() == 1) {
                        // The user is asked only when the row already carries a different
                        // allocation code with a positive value. Current code A with value 5 and a
                        // set code B shows the prompt; an empty current code, or a value of 0,
                        // adopts B without asking. The message text depends on whether the current
                        // allocation is a percentage.
                        if (currentAllocationCode != allocation.GetCode() && currentAllocationCode != string.Empty && currentAllocationValue > 0) {
                            message = string.Empty;
                            if (currentIsPercent) {
                                message = StringTable.Get(1115446395) + currentAllocationCode + StringTable.Get(1115446330);
                            } else {
                                message = StringTable.Get(1115446492) + currentAllocationCode + StringTable.Get(1115446330);
                            }
                            // OK switches to the set's entry and sets allocationChanged, so that
                            // the old line is removed or synced after the new one is handled
                            // below.
                            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) {
                                allocationCode = allocation.GetCode();
                                allocationValue = allocation.GetAmount();
                                allocationName = allocation.GetName();
                                isPercentAllocation = allocation.IsPercent();
                                allocationLimit = allocation.GetLimit();
                                allocationChanged = true;
                            } else {
                                // Cancel keeps the current allocation by finding the table row
                                // with the same code, name and percent flag and taking its amount.
                                // The first match wins, and allocationLimit keeps its
                                // BuildRateTable value. If no row matches, the BuildRateTable
                                // outputs stay.
                                foreach (DataRow row in allocationTable.Rows) {
                                    rowCode = ValueConverter.ToText(row[StringTable.Get(1114882270)]);
                                    rowName = ValueConverter.ToText(row[StringTable.Get(1114882288)]);
                                    rowIsPercent = ValueConverter.ToBool(row[StringTable.Get(1114882231)]);
                                    if (currentAllocationCode == rowCode && currentAllocationName == rowName && currentIsPercent == rowIsPercent) {
                                        allocationCode = rowCode;
                                        allocationName = rowName;
                                        allocationValue = ValueConverter.ToDecimal(row[StringTable.Get(1114882275)]);
                                        isPercentAllocation = rowIsPercent;
                                        break;
                                    }
                                }
                            }
                        } else {
                            // When the code is the same, or there is no current allocation with a
                            // positive value, the single entry is taken as it is.
                            allocationCode = allocation.GetCode();
                            allocationValue = allocation.GetAmount();
                            allocationName = allocation.GetName();
                            isPercentAllocation = allocation.IsPercent();
                            allocationLimit = allocation.GetLimit();
                        }
                    }
                }

                // Repricing on a quantity change is narrower than on item selection. In bulk edit
                // it follows the four listed price modes. Otherwise a row with no price mode is
                // repriced only when GetPriceMode for the item matches one entry, and a row whose
                // price mode is that entry passes it on. Any other row keeps its current price.
                if (isBulkEdit) {
                    note = StringTable.Get(1115436028);
                    string priceMode = AppSettings.PriceMode;
                    if (priceMode.Equals(StringTable.Get(1114666542)) || priceMode.Equals(StringTable.Get(1114674986))
                        || priceMode.Equals(StringTable.Get(1114675074)) || priceMode.Equals(StringTable.Get(1114675122))) {
                        price = priceCalculator.GetUnitPrice(itemCode, customerLookup.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), priceMode);
                    }
                } else if (rowPriceMode.Equals(string.Empty)) {
                    if (priceCalculator.GetPriceMode(itemCode).Equals(StringTable.Get(1114675074))) {
                        price = priceCalculator.GetUnitPrice(itemCode, customerLookup.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                    }
                } else if (rowPriceMode.Equals(StringTable.Get(1114675074))) {
                    price = priceCalculator.GetUnitPrice(itemCode, customerLookup.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), rowPriceMode);
                }
                price = Math.Round(price, AppSettings.AmountDecimals);
                // The net amount is recomputed from quantity, rounded price and the four
                // discounts. Both price and net are written to the row before the allocation
                // cells.
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                // Without an allocation code the allocation cells are reset to empty, 0 and false,
                // so a quantity that yields no code clears the row's allocation.
                if (!allocationCode.Equals(string.Empty)) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444573), allocationCode);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444397), allocationValue);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444557), allocationName);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114882231), isPercentAllocation);
                } else {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444573), string.Empty);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444397), 0);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115444557), string.Empty);
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114882231), false);
                }
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                // The rate is read from the row rather than recomputed, and the rate amount is
                // taken from the new net amount.
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                rateAmount = priceCalculator.ApplyRate(netAmount, rate, rateType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
                // When isValidated or a switch applies, the new allocation line is added or
                // updated first, chosen by its percent flag. With no new code, the current line is
                // removed if it was a fixed value or synced if it was a percentage. isValidated is
                // cleared afterwards.
                if (isValidated || allocationChanged) {
                    if (!allocationCode.Equals(string.Empty)) {
                        if (!isPercentAllocation) {
                            AddOrUpdateLine(itemCode, allocationValue, allocationCode, allocationName, currentAllocationValue);
                        } else {
                            AddOrUpdateLineWithTotal(itemCode, allocationValue, allocationCode, allocationName, currentAllocationValue, allocationLimit);
                        }
                    } else if (!currentIsPercent) {
                        RemoveLine(currentAllocationCode, currentAllocationName);
                    } else {
                        SyncRowAmount(currentAllocationCode, currentAllocationName);
                    }
                    isValidated = false;
                }
                // After a switch the line being replaced is handled here, once the new line is
                // already in place: it is removed if fixed or synced if a percentage.
                // allocationChanged is local and reset here.
                if (allocationChanged) {
                    if (!currentIsPercent) {
                        RemoveLine(currentAllocationCode, currentAllocationName);
                    } else {
                        SyncRowAmount(currentAllocationCode, currentAllocationName);
                    }
                    allocationChanged = false;
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114663786))) {
            // Price change: the typed price is made non-negative and rounded, so -12.345 with two
            // decimals becomes 12.34. The net amount is written before the check, so a rejection
            // has to overwrite it.
            try {
                price = Math.Round(Math.Abs(Convert.ToDecimal(val)), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount1 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                rateType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (hasChanges) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                        try {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        } catch (Exception) {
                        }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                        minimumPrice = priceCalculator.GetMinimumPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        warning = binder.GetThresholdMessage(price, minimumPrice, true);
                        if (!string.IsNullOrEmpty(warning)) {
                            permitted = false;
                            result = MessageBox.Show(warning + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK) {
                                permitted = accessChecker.CheckPermission(StringTable.Get(1115447175), PermissionChecker.AccessLevel.Default, true);
                                if (permitted && price <= minimumPrice) {
                                    result = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115447211), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (result == DialogResult.OK) {
                                        permitted = accessChecker.CheckPermission(StringTable.Get(1115446358), PermissionChecker.AccessLevel.Default, true);
                                    }
                                }
                            }
                            accepted = permitted && result != DialogResult.Cancel && result != DialogResult.Ignore;
                            // On rejection lastAmount is written back to the price cell. The net
                            // amount is then read back from the grid instead of reused, so the
                            // rate amount below uses the figure the grid holds after the restore.
                            if (!accepted && lastAmount != price) {
                                hasChanges = false;
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), lastAmount);
                                netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                            }
                        }
                    }
                    hasChanges = false;
                }
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                // The rate amount is always recomputed from the net amount of this edit, or of the restored price.
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                rateAmount = priceCalculator.ApplyRate(netAmount, rate, rateType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114760780))) {
            // Each discount change follows one pattern. The edited discount comes from the
            // absolute value of e.Value, while the price and the other discounts come from the
            // row. The net amount is recomputed and written, and the price check may restore the
            // edited cell from its snapshot, which here is lastOutput.
            try {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount1 = Math.Abs(Convert.ToDecimal(val));
                discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                rateType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (hasChanges) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                        try {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        } catch (Exception) {
                        }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                        minimumPrice = priceCalculator.GetMinimumPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        warning = binder.GetThresholdMessage(price, minimumPrice, true);
                        if (!string.IsNullOrEmpty(warning)) {
                            permitted = false;
                            result = MessageBox.Show(warning + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK) {
                                permitted = accessChecker.CheckPermission(StringTable.Get(1115447175), PermissionChecker.AccessLevel.Default, true);
                                if (permitted && price <= minimumPrice) {
                                    result = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (result == DialogResult.OK) {
                                        permitted = accessChecker.CheckPermission(StringTable.Get(1115446358), PermissionChecker.AccessLevel.Default, true);
                                    }
                                }
                            }
                            accepted = permitted && result != DialogResult.Cancel && result != DialogResult.Ignore;
                            if (!accepted && lastAmount != price) {
                                hasChanges = false;
                                // Only the first discount is written back, from lastOutput; the
                                // price and the other discounts keep the values this branch read.
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), lastOutput);
                                netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                            }
                        }
                    }
                    hasChanges = false;
                }
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                rateAmount = priceCalculator.ApplyRate(netAmount, rate, rateType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114760946))) {
            // Second discount: same steps as the first, with the field named discount as the
            // restore snapshot.
            try {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780))));
                discount2 = Math.Abs(Convert.ToDecimal(val));
                discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                rateType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (hasChanges) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                        try {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        } catch (Exception) {
                        }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                        minimumPrice = priceCalculator.GetMinimumPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        warning = binder.GetThresholdMessage(price, minimumPrice, true);
                        if (!string.IsNullOrEmpty(warning)) {
                            permitted = false;
                            result = MessageBox.Show(warning + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK) {
                                permitted = accessChecker.CheckPermission(StringTable.Get(1115447175), PermissionChecker.AccessLevel.Default, true);
                                if (permitted && price <= minimumPrice) {
                                    result = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (result == DialogResult.OK) {
                                        permitted = accessChecker.CheckPermission(StringTable.Get(1115446358), PermissionChecker.AccessLevel.Default, true);
                                    }
                                }
                            }
                            accepted = permitted && result != DialogResult.Cancel && result != DialogResult.Ignore;
                            if (!accepted && lastAmount != price) {
                                hasChanges = false;
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), discount);
                                netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                            }
                        }
                    }
                    hasChanges = false;
                }
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                rateAmount = priceCalculator.ApplyRate(netAmount, rate, rateType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114760883))) {
            // Third discount: same steps, with lastAwkr as the restore snapshot.
            try {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780))));
                discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                discount3 = Math.Abs(Convert.ToDecimal(val));
                discount4 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                rateType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (hasChanges) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                        try {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        } catch (Exception) {
                        }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                        minimumPrice = priceCalculator.GetMinimumPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        warning = binder.GetThresholdMessage(price, minimumPrice, true);
                        if (!string.IsNullOrEmpty(warning)) {
                            permitted = false;
                            result = MessageBox.Show(warning + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK) {
                                permitted = accessChecker.CheckPermission(StringTable.Get(1115447175), PermissionChecker.AccessLevel.Default, true);
                                if (permitted && price <= minimumPrice) {
                                    result = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (result == DialogResult.OK) {
                                        permitted = accessChecker.CheckPermission(StringTable.Get(1115446358), PermissionChecker.AccessLevel.Default, true);
                                    }
                                }
                            }
                            accepted = permitted && result != DialogResult.Cancel && result != DialogResult.Ignore;
                            if (!accepted && lastAmount != price) {
                                hasChanges = false;
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), lastAwkr);
                                netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                            }
                        }
                    }
                    hasChanges = false;
                }
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                rateAmount = priceCalculator.ApplyRate(netAmount, rate, rateType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114761076))) {
            // Fourth discount: same steps, with lastAwks as the restore snapshot.
            try {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780))));
                discount2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                discount3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                discount4 = Math.Abs(Convert.ToDecimal(val));
                rateType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (hasChanges) {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445))) {
                        try {
                            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        } catch (Exception) {
                        }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                        minimumPrice = priceCalculator.GetMinimumPrice(itemCode, unit, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        warning = binder.GetThresholdMessage(price, minimumPrice, true);
                        if (!string.IsNullOrEmpty(warning)) {
                            permitted = false;
                            result = MessageBox.Show(warning + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK) {
                                permitted = accessChecker.CheckPermission(StringTable.Get(1115447175), PermissionChecker.AccessLevel.Default, true);
                                if (permitted && price <= minimumPrice) {
                                    result = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115447196), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                    if (result == DialogResult.OK) {
                                        permitted = accessChecker.CheckPermission(StringTable.Get(1115446358), PermissionChecker.AccessLevel.Default, true);
                                    }
                                }
                            }
                            accepted = permitted && result != DialogResult.Cancel && result != DialogResult.Ignore;
                            if (!accepted && lastAmount != price) {
                                hasChanges = false;
                                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), lastAwks);
                                netAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                            }
                        }
                    }
                    hasChanges = false;
                }
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                rateAmount = priceCalculator.ApplyRate(netAmount, rate, rateType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114760759))) {
            // Rate change: only the rate amount moves. The net amount is taken from the row and
            // rounded, and the rate is made non-negative, so -7 becomes 7. ApplyRate combines them
            // with the row's rate type, and no price check runs.
            try {
                netAmount = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804))), AppSettings.AmountDecimals);
                itemKind = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114682231)).ToString();
                rateType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                rate = Math.Abs(Convert.ToDecimal(val));
                rateAmount = priceCalculator.ApplyRate(netAmount, rate, rateType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), rateAmount);
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203))) {
            // The entry-time cell and one other column only mark the row's status; no amounts
            // change.
            try {
                if (!rowStatus.Equals(StringTable.Get(1114642196))) {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) {
            }
        }

        // These run after every edit that reaches the end, including columns that no branch
        // handles and branches that stopped on a swallowed exception.
        Recalculate();
        lineTableChanged = true;
    }
}
