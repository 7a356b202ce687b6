/*
 * Event handlers of the entry form that build and maintain the document's line table and react to
 * header edits, printing, keys and focus changes. AddEntryLine takes a code and quantity from one
 * of two editor pairs and looks the item up. It then either appends a new DataRow with price,
 * fees, rate and net amount, or adds the quantity to a matching row, and afterwards recomputes
 * totals and clears the code editors. Header handlers copy account, category and rate data into
 * form fields that later AddEntryLine calls read, such as rateMode, rateValue, operatorName and
 * customerTaxCode. Most change handlers end by calling ClearPendingMode. Grid and notes focus
 * handlers switch KeyPreview off and back on, and keyboard input from editors and the grid is
 * routed through HandleShortcutKey.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// entrySource selects the editor pair that supplies the code and quantity, and it is compared
    /// against two string-table values throughout. It is also written into each new row and passed
    /// to FindRowIndex along with item code and unit. Lines added from different sources are
    /// therefore never merged, even for the same item and unit. If entrySource matches neither
    /// value, code stays empty and quantity stays zero.
    /// </summary>
    private void AddEntryLine(string entrySource)
    {
        System.Data.DataRow newRow;
        System.Data.DataRow existingRow;
        decimal price;
        price = default(decimal);
        string unit;
        decimal quantity;
        string itemCode = string.Empty;
        decimal discountRate;
        int rowNumber;
        decimal discount;
        decimal surcharge;
        decimal adjustment;
        string itemType;
        string code;
        decimal taxRate;
        string taxCode;
        int lookupResult;
        string itemName;
        string priceWarning;
        string itemKind;
        string extraInfo;
        string extraNote;
        decimal netAmount;
        string lineKey;
        int existingIndex;
        decimal priceBeforeTax;
        decimal costPrice;
        string rowState;
        string itemGroup;
        string discountType;
        string itemLocation;
        string itemDetail;
        decimal taxAmount;
        string scannedCode;
        decimal unitFactor;
        string altCode = string.Empty;
        itemName = string.Empty;
        unit = string.Empty;
        itemType = string.Empty;
        itemGroup = string.Empty;
        itemKind = string.Empty;
        code = string.Empty;
        if (entrySource.Equals(StringTable.ains(1114640298)))
        {
            code = batchCodeEdit.Text;
        }
        else
        {
            if (entrySource.Equals(StringTable.ains(1114639730)))
            {
                code = searchCodeEdit.Text;
            }
        }
        quantity = default(decimal);
        discountRate = default(decimal);
        discount = default(decimal);
        surcharge = default(decimal);
        adjustment = default(decimal);
        discountType = string.Empty;
        itemLocation = string.Empty;
        itemDetail = string.Empty;
        extraInfo = string.Empty;
        string itemExtra = string.Empty;
        extraNote = string.Empty;
        taxRate = default(decimal);
        taxAmount = default(decimal);
        netAmount = default(decimal);
        rowNumber = 0;
        lineKey = string.Empty;
        taxCode = string.Empty;
        // Negative quantities are made positive and written back into the editor, so every later
        // read of that editor in this call sees the absolute value; for example, -3 becomes 3.
        if (entrySource.Equals(StringTable.ains(1114640298)))
        {
            batchQuantityEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(batchQuantityEdit.EditValue));
        }
        else
        {
            if (entrySource.Equals(StringTable.ains(1114639730)))
            {
                searchValueEdit.EditValue = System.Math.Abs(System.Convert.ToDecimal(searchValueEdit.EditValue));
            }
        }
        // Parsing the raw code fills lookupCache. When the parse is valid, the item is looked up
        // by the label taken from the parsed code, and for the search source the parsed amount
        // replaces the quantity editor at 121 and 290. The final argument of the lookup records
        // which path was taken.
        lookupCache.Parse(code);
        lookupResult = -1;
        // The search key comes from methodEdit and must be set before either lookup call below.
        documentNumberer.SetSearchKey(methodEdit.EditValue.ToString());
        if (lookupCache.IsValid())
        {
            scannedCode = lookupCache.GetLabel();
            // The lookup fills all the ref values, including item code, unit, price, tax rate and
            // tax code, that the rest of the method writes into the row.
            lookupResult = documentNumberer.LoadItemExtendedByCodeOutput(scannedCode, string.Empty, itemPicture, infoLabel, ref itemCode, ref altCode, ref itemName, ref unit, ref price, ref itemGroup, ref itemKind, ref extraInfo, ref itemExtra, ref itemType, ref itemLocation, ref itemDetail, ref taxRate, ref taxCode, true);
        }
        else
        {
            lookupResult = documentNumberer.LoadItemExtendedByCodeOutput(code, string.Empty, itemPicture, infoLabel, ref itemCode, ref altCode, ref itemName, ref unit, ref price, ref itemGroup, ref itemKind, ref extraInfo, ref itemExtra, ref itemType, ref itemLocation, ref itemDetail, ref taxRate, ref taxCode, false);
        }

        // Only results 0 and 1 accept the item. Any other result shows the message at 360, and the
        // table, totals and editors stay unchanged.
        if (lookupResult == 0 || lookupResult == 1)
        {
            // FindRowIndex returns -1 when no row has the same item code, unit and source, which
            // leads to a new line. Otherwise its result is treated as one-based at 300.
            existingIndex = ValueConverter.FindRowIndex(dataTable, StringTable.ains(1114663675), StringTable.ains(1114663655), StringTable.ains(1114700248), itemCode, unit, entrySource);
            if (existingIndex == -1)
            {
                if (entrySource.Equals(StringTable.ains(1114640298)))
                {
                    quantity = System.Convert.ToDecimal(batchQuantityEdit.EditValue);
                }
                else
                {
                    if (entrySource.Equals(StringTable.ains(1114639730)))
                    {
                        if (lookupCache.IsValid())
                        {
                            quantity = lookupCache.GetAmount();
                        }
                        else
                        {
                            quantity = System.Convert.ToDecimal(searchValueEdit.EditValue);
                        }
                    }
                }
                // Price depends on the source. The search source asks GetItemPrice with the
                // customer, quantity, category and the rate in unitPriceEdit. The batch source
                // asks GetUnitPriceInCurrency, which takes neither customer nor quantity.
                if (entrySource.Equals(StringTable.ains(1114639730)))
                {
                    price = rateCalculator.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue));
                }
                else
                {
                    if (entrySource.Equals(StringTable.ains(1114640298)))
                    {
                        price = rateCalculator.GetUnitPriceInCurrency(itemCode, unit, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue));
                    }
                }
                // decimal Math.Round rounds half to even, so with MoneyRoundingDecimals 2 a price
                // of 12.345 becomes 12.34. Rounding happens before ApplyConversion, which may then
                // change both price and quantity through its ref parameters.
                price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);
                lookupCache.ApplyConversion(unit, ref price, ref quantity);
                if (entrySource.Equals(StringTable.ains(1114639730)))
                {
                    // Only the search source reads the customer's fee details. For one discount
                    // type, the rate is moved into feeEdit and cleared for the line, so it is not
                    // applied again as a line discount.
                    dataService.GetFeeDetails(customerLookUp.EditValue.ToString(), itemCode, out discountType, out discountRate, out discount, out surcharge, out adjustment);
                    if (discountType.Equals(StringTable.ains(1114840527)))
                    {
                        feeEdit.EditValue = discountRate;
                        discountRate = default(decimal);
                    }
                }
                // A tax rate is chosen only for one pricing type. When rateMode equals the value
                // at 155, the rate and code from the item lookup are kept. Otherwise the
                // customer's rate and code, a rate read from descriptionEdit's text, or the
                // application defaults are used. For the other pricing types, eif is called with
                // zero and the rate is zero, so the tax computed at 227 comes from a zero rate.
                if (pricingTypeCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    if (!rateMode.Equals(StringTable.ains(1114680445)))
                    {
                        if (rateMode.Equals(StringTable.ains(1114674242)))
                        {
                            taxRate = rateValue;
                            taxCode = customerTaxCode;
                        }
                        else
                        {
                            if (rateMode.Equals(StringTable.ains(1114674298)))
                            {
                                taxRate = rateCalculator.LookupRateFromText(descriptionEdit.Text, out taxCode);
                            }
                            else
                            {
                                taxRate = AppSettings.DefaultLineRate;
                                taxCode = AppSettings.DefaultLineRateType;
                            }
                        }
                    }
                    // The tax amount is reset here and computed only at 227, after the net amount
                    // is known.
                    taxAmount = default(decimal);
                }
                else
                {
                    if (pricingTypeCombo.Text.Equals(StringTable.ains(1114841010)))
                    {
                        currentRecord.eif(decimal.Zero);
                        taxRate = default(decimal);
                        taxAmount = default(decimal);
                    }
                    else
                    {
                        currentRecord.eif(decimal.Zero);
                        taxRate = default(decimal);
                        taxAmount = default(decimal);
                    }
                }
                if (entrySource.Equals(StringTable.ains(1114639730)))
                {
                    // Rate rules can adjust all four fee values through ref. They use the price
                    // rounded and converted above and the date returned by ComposeOrderDate.
                    dataService.ApplyRateRules(itemCode, operatorName, unit, ComposeOrderDate(), price, ref discountRate, ref discount, ref surcharge, ref adjustment, string.Empty);
                }
                // The new line number is one above the highest existing number. For lines numbered
                // 1 to 5, the new line gets 6.
                rowNumber = ValueConverter.GetMaxLineNumber(dataTable);
                rowNumber++;
                lineCounter++;
                // lineCounter is a form field raised for every new line, so two keys built within
                // the same clock tick still differ.
                lineKey = StringTable.ains(1114678098) + descriptionEdit.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineCounter.ToString();
                if (entrySource.Equals(StringTable.ains(1114639730)))
                {
                    // If the stock check fails, the method returns before any row is added. Totals
                    // are not recomputed and the code editors keep their text.
                    if (!rateCalculator.IsQuantityAvailable(itemCode, quantity, unit, methodEdit.Text, itemType, editMode, decimal.One))
                    {
                        return;
                    }
                    hasChanges = true;
                    if (hasChanges)
                    {
                        // The margin check compares the line's price before tax with the item's
                        // currency unit price. Any threshold message is shown first, and a second
                        // message follows when the price before tax does not exceed that cost.
                        if (AppSettings.MarginCheckMode.Equals(StringTable.ains(1114680445)))
                        {
                            priceBeforeTax = UiHelper.CalculatePriceBeforeTax(quantity, price, discountRate, discount, surcharge, adjustment);
                            costPrice = rateCalculator.GetUnitPriceInCurrency(itemCode, unit, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue));
                            priceWarning = dataService.GetThresholdMessage(priceBeforeTax, costPrice, false);
                            if (priceWarning != null && priceWarning != string.Empty)
                            {
                                MessageBox.Show(priceWarning, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                if (priceBeforeTax <= costPrice)
                                {
                                    MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        hasChanges = false;
                    }
                }
                // Net amount comes from quantity, price and the four fee values. Tax is computed
                // from that net amount with the chosen rate and code, and unitFactor is the
                // base-unit quantity of one unit of the line's unit.
                netAmount = UiHelper.CalculateNetPrice(quantity, price, discountRate, discount, surcharge, adjustment);
                taxAmount = rateCalculator.CalculateRateAmount(netAmount, taxRate, taxCode);
                unitFactor = rateCalculator.GetQuantityInBaseUnits(itemCode, unit, decimal.One);
                // The state column of a new row always gets the same string-table value. The
                // source column stores entrySource so that FindRowIndex can match this row on a
                // later add.
                newRow = dataTable.NewRow();
                newRow[StringTable.ains(1114679833)] = lineKey;
                newRow[StringTable.ains(1114698683)] = rowNumber;
                newRow[StringTable.ains(1114663675)] = itemCode;
                newRow[StringTable.ains(1114645252)] = itemName;
                newRow[StringTable.ains(1114663655)] = unit;
                newRow[StringTable.ains(1114698715)] = quantity;
                newRow[StringTable.ains(1114663786)] = price;
                newRow[StringTable.ains(1114663320)] = itemDetail;
                newRow[StringTable.ains(1115452156)] = itemLocation;
                newRow[StringTable.ains(1114760780)] = discountRate;
                newRow[StringTable.ains(1114760946)] = discount;
                newRow[StringTable.ains(1114760883)] = surcharge;
                newRow[StringTable.ains(1114761076)] = adjustment;
                newRow[StringTable.ains(1114637804)] = netAmount;
                newRow[StringTable.ains(1114760759)] = taxRate;
                newRow[StringTable.ains(1114833634)] = taxAmount;
                newRow[StringTable.ains(1114769599)] = itemGroup;
                newRow[StringTable.ains(1114769580)] = itemKind;
                newRow[StringTable.ains(1114682231)] = itemType;
                newRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                newRow[StringTable.ains(1114700248)] = entrySource;
                newRow[StringTable.ains(1115372093)] = unitFactor;
                newRow[StringTable.ains(1114887174)] = taxCode;
                // A second column records which source added the line, with one fixed value for
                // the batch source and another for every other source.
                if (entrySource.Equals(StringTable.ains(1114640298)))
                {
                    newRow[StringTable.ains(1115452139)] = StringTable.ains(1115454118);
                }
                else
                {
                    newRow[StringTable.ains(1115452139)] = StringTable.ains(1115454275);
                }
                newRow[StringTable.ains(1114769751)] = extraNote;
                newRow[StringTable.ains(1114769789)] = extraInfo;
                // The entry time column is filled only when ShowEntryColumnPair is set, and
                // otherwise keeps the table's default.
                if (AppSettings.ShowEntryColumnPair)
                {
                    newRow[StringTable.ains(1114887458)] = DateTime.Now;
                }
                // Totals are recomputed right after the add and again at 334, which runs for both
                // the new and the merge paths.
                dataTable.Rows.Add(newRow);
                ComputeSummaryTotals();
                AuditLog.Write(itemName, price.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()));
                gridView.ClearSelection();
                try
                {
                    gridView.SelectRow(rowNumber - 1);
                    gridView.FocusedRowHandle = rowNumber - 1;
                }
                catch (Exception)
                {
                }
            }
            else
            {
                // Merge path: a matching row exists, so its quantity grows and no new row or line
                // number is created.
                if (entrySource.Equals(StringTable.ains(1114640298)))
                {
                    quantity = System.Convert.ToDecimal(batchQuantityEdit.EditValue);
                }
                else
                {
                    if (entrySource.Equals(StringTable.ains(1114639730)))
                    {
                        if (lookupCache.IsValid())
                        {
                            quantity = lookupCache.GetAmount();
                        }
                        else
                        {
                            quantity = System.Convert.ToDecimal(searchValueEdit.EditValue);
                        }
                    }
                }
                // The index from FindRowIndex is read as one-based, so a result of 3 selects
                // dataTable.Rows[2].
                existingRow = dataTable.Rows[existingIndex - 1];
                // The row's state column is changed only when it holds one particular value, and
                // any other state is left as it is.
                rowState = ValueConverter.ToText(existingRow[StringTable.ains(1114638846)]);
                if (!rowState.Equals(StringTable.ains(1114642200)))
                {
                    if (rowState.Equals(StringTable.ains(1114641560)))
                    {
                        existingRow[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                    }
                }
                if (entrySource.Equals(StringTable.ains(1114639730)))
                {
                    // The stock check uses the combined quantity. With 4 already on the row and 3
                    // being added, availability is checked for 7.
                    if (!rateCalculator.IsQuantityAvailable(itemCode, quantity + ValueConverter.ToDecimal(existingRow[StringTable.ains(1114698715)]), unit, methodEdit.Text, itemType, editMode, decimal.One))
                    {
                        return;
                    }
                }
                // Only the search source fetches a new price here. For the batch source, the price
                // is the one filled in by the item lookup at 101, then rounded and converted.
                if (entrySource.Equals(StringTable.ains(1114639730)))
                {
                    price = rateCalculator.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue));
                }
                price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);
                lookupCache.ApplyConversion(unit, ref price, ref quantity);
                AuditLog.Write(itemName, price.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()));
                // The new quantity is added to the stored one, and unit, price and notes are
                // overwritten. The fee values are read back from the row rather than recomputed,
                // so the net amount is rebuilt from the total quantity, the new price and the
                // row's existing fees.
                existingRow[StringTable.ains(1114698715)] = quantity + ValueConverter.ToDecimal(existingRow[StringTable.ains(1114698715)]);
                existingRow[StringTable.ains(1114663655)] = unit;
                existingRow[StringTable.ains(1114663786)] = price;
                existingRow[StringTable.ains(1114769751)] = extraNote;
                existingRow[StringTable.ains(1114769789)] = extraInfo;
                discountRate = ValueConverter.ToDecimal(existingRow[StringTable.ains(1114760780)]);
                discount = ValueConverter.ToDecimal(existingRow[StringTable.ains(1114760946)]);
                surcharge = ValueConverter.ToDecimal(existingRow[StringTable.ains(1114760883)]);
                adjustment = ValueConverter.ToDecimal(existingRow[StringTable.ains(1114761076)]);
                existingRow[StringTable.ains(1114637804)] = UiHelper.CalculateNetPrice(ValueConverter.ToDecimal(existingRow[StringTable.ains(1114698715)]), price, discountRate, discount, surcharge, adjustment);
            }
            ComputeSummaryTotals();
            LogAmountEntry();
            // In one reset mode, the quantity editor of the source just used is set to
            // QuantityResetValue.
            if (AppSettings.QuantityResetMode.Equals(StringTable.ains(1114855088)))
            {
                if (entrySource.Equals(StringTable.ains(1114640298)))
                {
                    batchQuantityEdit.EditValue = AppSettings.QuantityResetValue;
                }
                else
                {
                    if (entrySource.Equals(StringTable.ains(1114639730)))
                    {
                        searchValueEdit.EditValue = AppSettings.QuantityResetValue;
                    }
                }
            }
            // Both code editors are cleared whichever source was used.
            batchCodeEdit.EditValue = string.Empty;
            searchCodeEdit.EditValue = string.Empty;
            // The last price and fee values are kept in form fields. On the merge path the fee
            // values are the existing row's, not new lookups.
            previousAmount = price;
            previousRate = discountRate;
            savedDiscount = discount;
            savedSurcharge = surcharge;
            savedAdjustment = adjustment;
        }
        else
        {
            MessageBox.Show(StringTable.ains(1115446411), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
    /// <summary>
    /// The print button hands off to PrintDocument.
    /// </summary>
    private void OnPrintClick(object sender, EventArgs e)
    {
        PrintDocument();
    }
    /// <summary>
    /// documentCode is accountCode trimmed. reason stays empty unless the permission check at 379
    /// fills it, and it is written into the audit entries below.
    /// </summary>
    private void PrintDocument()
    {
        string documentCode = accountCode.Trim();
        string reason = string.Empty;
        // For the two direct output modes, a reference that already has records and
        // AskBeforeReprint together trigger a Yes/No question. Answering Yes returns without
        // output. Answering No continues only if the permission check passes.
        if (AppSettings.PrintOutputMode == StringTable.ains(1114853376) || AppSettings.PrintOutputMode == StringTable.ains(1114853426))
        {
            if (dataService.GetRecordCount(referenceEdit.Text) > 0 && AppSettings.AskBeforeReprint)
            {
                if (MessageBox.Show(StringTable.ains(1115474245) + referenceEdit.Text + StringTable.ains(1115446432), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    return;
                }
                if (!permissions.CheckPermission(StringTable.ains(1115446734), PermissionChecker.AccessLevel.Access, true, out reason))
                {
                    return;
                }
            }
        }
        // One mode builds the report with ReportBuilder, calling Dispatch before Start, and the
        // other exports it with ReportExporter3. Both write a print audit entry and call
        // UpdateRecord. Any other mode opens ReportDialog and writes no audit entry and no update.
        if (AppSettings.PrintOutputMode == StringTable.ains(1114853376))
        {
            ReportBuilder builder = new ReportBuilder(documentCode);
            builder.Dispatch();
            builder.Start();
            NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Print, referenceEdit.Text, StringTable.ains(1115446773), NoOpHelper.AuditSource.Default, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, reason);
            dataService.UpdateRecord(documentCode);
        }
        else
        {
            if (AppSettings.PrintOutputMode == StringTable.ains(1114853426))
            {
                ReportExporter3 exporter = new ReportExporter3();
                exporter.ExportReport(documentCode);
                NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Print, referenceEdit.Text, StringTable.ains(1115446665), NoOpHelper.AuditSource.Default, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, reason);
                dataService.UpdateRecord(documentCode);
            }
            else
            {
                ReportDialog dialog = new ReportDialog(documentCode, StringTable.ains(1114870323));
                dialog.SetFileName(StringTable.ains(1115484488));
                dialog.ShowDialog();
            }
        }
    }
    /// <summary>
    /// Several header value-change handlers do nothing except call ClearPendingMode.
    /// </summary>
    private void OnEditorValueChanged1(object sender, EventArgs e)
    {
        ClearPendingMode();
    }
    /// <summary>
    /// This runs only when foreign currency is enabled. The category's rate is written into
    /// unitPriceEdit, and unitCode and customerName are updated through ref, before
    /// RecalculateLines reprices the lines.
    /// </summary>
    private void OnCategoryChanged(object sender, EventArgs e)
    {
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            return;
        }
        decimal rate;
        string info;
        rate = default(decimal);
        info = string.Empty;
        dataService.GetInvoiceInfo(categoryCombo.Text, ref rate, ref unitCode, ref info, ref customerName, ref info);
        unitPriceEdit.EditValue = rate;
        RecalculateLines();
    }
    private void OnEditorValueChanged2(object sender, EventArgs e)
    {
        ClearPendingMode();
    }
    private void OnEditorValueChanged3(object sender, EventArgs e)
    {
        ClearPendingMode();
    }
    /// <summary>
    /// Account details fill the category and pricing type combos. They also set rateMode,
    /// rateValue, operatorName, currencyCode and customerTaxCode, which AddEntryLine reads at 155
    /// to 160 and 194.
    /// </summary>
    private void OnAccountCodeChanged(object sender, EventArgs e)
    {
        string pricingType;
        string category;
        string contact;
        int leadDays;
        string accountName = string.Empty;
        string accountId = string.Empty;
        category = string.Empty;
        pricingType = string.Empty;
        contact = string.Empty;
        int termDays = 0;
        string note;
        decimal limit;
        limit = default(decimal);
        note = string.Empty;
        dataService.ReadRecordDetails(customerLookUp.EditValue.ToString(), out accountId, out accountName, out category, out pricingType, out contact, out termDays, out limit, out rateMode, out rateValue, out note, out operatorName, out currencyCode, out customerTaxCode);
        categoryCombo.EditValue = category;
        pricingTypeCombo.EditValue = pricingType;
        // OnPricingTypeChanged is called directly when the combo holds the account's pricing type.
        // The pricing-type handling therefore runs on every such account change, not only when the
        // combo's own event fires.
        if (pricingTypeCombo.EditValue != null && pricingTypeCombo.EditValue.ToString().Equals(pricingType))
        {
            OnPricingTypeChanged(null, null);
        }
        if (AppSettings.FillLinkedLookup.Equals(true))
        {
            categoryLookUp.EditValue = contact;
        }
        // A count of zero for the account means the default day count is used. With
        // DefaultDayCount 30, deliveryDate is dateEdit's date plus 30 days; a count of 7 gives
        // plus 7.
        leadDays = dataService.GetCountByCode(customerLookUp.EditValue.ToString());
        if (leadDays.Equals(0))
        {
            deliveryDate = dateEdit.DateTime.AddDays(AppSettings.DefaultDayCount);
        }
        else
        {
            deliveryDate = dateEdit.DateTime.AddDays(leadDays);
        }
        ResolveUnitCode(customerLookUp.EditValue.ToString().Trim());
        ClearPendingMode();
    }
    /// <summary>
    /// A rate of zero or below, such as 0 or -2, is forced to 1 before the lines are recalculated.
    /// </summary>
    private void OnRateEditChanged(object sender, EventArgs e)
    {
        if (System.Convert.ToDecimal(unitPriceEdit.EditValue) <= decimal.Zero)
        {
            unitPriceEdit.EditValue = 1m;
        }
        RecalculateLines();
        ClearPendingMode();
    }
    private void OnEditorValueChanged4(object sender, EventArgs e)
    {
        ClearPendingMode();
    }
    private void OnEditorValueChanged5(object sender, EventArgs e)
    {
        ClearPendingMode();
    }
    private void OnEditorValueChanged6(object sender, EventArgs e)
    {
        ClearPendingMode();
    }
    /// <summary>
    /// A change of return source refills the return rows with no filter argument.
    /// </summary>
    private void OnReturnSourceChanged(object sender, EventArgs e)
    {
        FillReturnRows(null);
        ClearPendingMode();
    }
    /// <summary>
    /// Return sends a key sequence through SendKeys before the shortcut check. e.Handled is
    /// assigned only when HandleShortcutKey reports false, which in its cases happens only for F11.
    /// </summary>
    private void OnEditorKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }
        bool handled = true;
        HandleShortcutKey(e.KeyCode, e.Control, ref handled);
        if (!handled)
        {
            e.Handled = handled;
        }
    }
    /// <summary>
    /// F3 opens account selection only when addButton is enabled, and the handler at 524 does the
    /// same for contacts with contactSelectButton.
    /// </summary>
    private void OnAccountKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
        {
            if (addButton.Enabled)
            {
                OnAccountSelectClick(null, null);
            }
        }
    }
    private void OnContactKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
        {
            if (contactSelectButton.Enabled)
            {
                OnContactSelectClick(null, null);
            }
        }
    }
    /// <summary>
    /// handled starts true and is set to false only by F11. Each action runs only when its button
    /// is enabled. Keys.Next and Keys.Prior are PageDown and PageUp; PageDown switches focus
    /// between the item grid and categoryLookUp. F3, F10, F5 and F6 are listed with no action.
    /// Control+P prints, and Control+End closes.
    /// </summary>
    private void HandleShortcutKey(Keys key, bool control, ref bool handled)
    {
        handled = true;
        switch(key)
        {
            case Keys.F9:
            if (saveButton.Enabled)
            {
                BeginNewRecord(null, null);
            }
            break;
            // Focus moves to closeButton before the action, so the editor that had focus is left
            // first; plain End at 575 does the same before Saving.
            case Keys.F11:
            handled = false;
            closeButton.Focus();
            if (clearButton.Enabled)
            {
                CloseForm(null, null);
            }
            break;
            case Keys.F12:
            if (refreshButton.Enabled)
            {
                OnDeleteDocumentClick(null, null);
            }
            break;
            case Keys.P:
            if (control)
            {
                if (editButton.Enabled)
                {
                    OnPrintClick(null, null);
                }
            }
            break;
            case Keys.End:
            if (control)
            {
                CloseButtonClick(null, null);
            }
            else
            {
                closeButton.Focus();
                if (backButton.Enabled)
                {
                    SaveOrder(null, null);
                }
            }
            break;
            case Keys.Next:
            if (itemGrid.Focused)
            {
                categoryLookUp.Focus();
            }
            else
            {
                itemGrid.Focus();
            }
            break;
            case Keys.Prior:
            referenceEdit.Focus();
            break;
            case Keys.F8:
            if (batchCodeEdit.Enabled)
            {
                batchCodeEdit.Focus();
            }
            break;
            case Keys.F2:
            if (approveButton.Enabled)
            {
                OnExitClick(null, null);
            }
            break;
            case Keys.F4:
            if (returnButton.Enabled)
            {
                AddOrUpdateLine(null, null);
            }
            break;
            case Keys.F7:
            if (rejectButton.Enabled)
            {
                OnEditRowClick(null, null);
            }
            break;
            case Keys.F3:
            case Keys.F10:
            case Keys.F5:
            case Keys.F6:
            handled = true;
            break;
        }
    }
    /// <summary>
    /// Delete removes the current row and returns without passing through shortcut handling; other
    /// keys go through the same routing as editors.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            DeleteRowClick(null, null);
            return;
        }
        bool handled = true;
        HandleShortcutKey(e.KeyCode, e.Control, ref handled);
        if (!handled)
        {
            e.Handled = handled;
        }
    }
    /// <summary>
    /// Each enter handler puts a hint text in the status area, and the leave handlers below clear
    /// it.
    /// </summary>
    private void OnEditorEnter1(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }
    private void OnEditorEnter2(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }
    /// <summary>
    /// In one code lookup mode, entering the account editor shows the quick-code editor, focuses it
    /// and selects its text. OnQuickCodeKeyDown then validates the typed code, and OnQuickCodeLeave
    /// hides the editor again.
    /// </summary>
    private void OnAccountEditorEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
        if (AppSettings.CodeLookupMode.Equals(StringTable.ains(1115021874)))
        {
            contactEdit.Visible = true;
            contactEdit.Focus();
            contactEdit.SelectAll();
        }
    }
    private void OnEditorEnter3(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }
    private void OnEditorEnter4(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }
    private void OnEditorEnter5(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }
    /// <summary>
    /// While a grid has focus, KeyPreview is off, so keys reach the grid before the form. The
    /// grid's own KeyDown handler still routes shortcuts, and the leave handler turns preview back
    /// on.
    /// </summary>
    private void OnGridEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText26);
        base.KeyPreview = false;
    }
    private void OnGridLeave(object sender, EventArgs e)
    {
        base.KeyPreview = true;
    }
    private void OnEditorEnter6(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }
    private void OnEditorEnter7(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText28);
    }
    private void OnEditorEnter8(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText29);
    }
    /// <summary>
    /// Preview is switched off so keys typed into the notes editor go to that editor rather than
    /// being seen first by the form.
    /// </summary>
    private void OnNotesEnter(object sender, EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText33);
    }
    private void OnEditorEnter9(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }
    private void OnEditorEnter10(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }
    private void OnEditorEnter11(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }
    /// <summary>
    /// Entering the discount editor opens discount editing immediately, with the same sender and
    /// arguments.
    /// </summary>
    private void OnDiscountEditorEnter(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        OnEditDiscountClick(sender, e);
    }
    private void OnEditorEnter12(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }
    private void OnEditorEnter13(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }
    private void OnEditorEnter14(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }
    private void OnEditorEnter15(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnEditorEnter16(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnEditorEnter17(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnEditorEnter18(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnEditorEnter19(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OnEditorLeave1(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnEditorLeave2(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnEditorLeave3(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnEditorLeave4(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnEditorLeave5(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OnEditorEnter20(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }
    private void OnEditorEnter21(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }
    private void OnDetailGridEnter(object sender, EventArgs e)
    {
        base.KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText26);
    }
    private void OnDetailGridLeave(object sender, EventArgs e)
    {
        base.KeyPreview = true;
    }
    private void OnEditorEnter22(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText23);
    }
    private void OnEditorEnter23(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText55);
    }
    /// <summary>
    /// Each lookup opens with the current value. Only a result of 1 stores the selection and calls
    /// ClearPendingMode; any other result leaves the field unchanged.
    /// </summary>
    private void OnLookup1Click(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115436008), lookup1Value);
        if (lookup.ShowAndGetResult() == 1)
        {
            lookup1Value = lookup.GetSelectedValue();
            ClearPendingMode();
        }
    }
    private void OnLookup2Click(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115522562), lookup2Value);
        if (lookup.ShowAndGetResult() == 1)
        {
            lookup2Value = lookup.GetSelectedValue();
            ClearPendingMode();
        }
    }
    private void OnLookup3Click(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115522779), lookup3Value);
        if (lookup.ShowAndGetResult() == 1)
        {
            lookup3Value = lookup.GetSelectedValue();
            ClearPendingMode();
        }
    }
    private void OnLookup4Click(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115522805), lookup4Value);
        if (lookup.ShowAndGetResult() == 1)
        {
            lookup4Value = lookup.GetSelectedValue();
            ClearPendingMode();
        }
    }
    private void OnCustomerLookupClick(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115463993), customerName);
        if (lookup.ShowAndGetResult() == 1)
        {
            customerName = lookup.GetSelectedValue();
            ClearPendingMode();
        }
    }
    private void OnUnitLookupClick(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115464148), unitCode);
        if (lookup.ShowAndGetResult() == 1)
        {
            unitCode = lookup.GetSelectedValue();
            ClearPendingMode();
        }
    }
    /// <summary>
    /// After a grid row is committed, totals are recomputed and quantityEdit's value is logged. It
    /// is formatted with a format prefix followed by the money decimal count, the same way prices
    /// are logged in AddEntryLine.
    /// </summary>
    private void OnGridRowUpdated(object sender, RowObjectEventArgs e)
    {
        ComputeSummaryTotals();
        decimal quantity = System.Convert.ToDecimal(quantityEdit.EditValue);
        AuditLog.Write(StringTable.ains(1115444525), quantity.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()));
    }
    /// <summary>
    /// NoAction suppresses the grid's default reaction to a row that fails validation, so no error
    /// message is shown.
    /// </summary>
    private void OnGridInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }
    private void OnDetailKeyDown(object sender, KeyEventArgs e)
    {
    }
    /// <summary>
    /// KeyPreview is restored on leaving the grid editor. Totals are recomputed only when
    /// editCompleted was set, and the flag is cleared so one edit triggers one recomputation.
    /// </summary>
    private void OnGridEditorLeave(object sender, EventArgs e)
    {
        base.KeyPreview = true;
        if (editCompleted)
        {
            ComputeSummaryTotals();
            editCompleted = false;
        }
    }
    /// <summary>
    /// The lookup's list is rebuilt with a filter before the chosen code is assigned, and nothing
    /// changes unless the dialog returns 1.
    /// </summary>
    private void OnContactSelectClick(object sender, EventArgs e)
    {
        SelectionDialog2 dialog = new SelectionDialog2();
        if (dialog.ShowAndGetResult() == 1)
        {
            dataService.SetupLookUpFiltered(categoryLookUp, StringTable.ains(1114840329));
            categoryLookUp.EditValue = dialog.GetSelectedCode();
            ClearPendingMode();
        }
    }
    /// <summary>
    /// The contact lookup value becomes tierCodeOne, and RecalculateFromSource runs with it before
    /// ClearPendingMode.
    /// </summary>
    private void OnContactChanged(object sender, EventArgs e)
    {
        tierCodeOne = categoryLookUp.EditValue.ToString();
        RecalculateFromSource();
        ClearPendingMode();
    }
    /// <summary>
    /// Clicking the account label behaves like entering the account editor, including the
    /// quick-code mode.
    /// </summary>
    private void OnAccountLabelClick(object sender, EventArgs e)
    {
        OnAccountEditorEnter(sender, e);
    }
    /// <summary>
    /// HasRecordForCodeAndKey returns -1 for an unknown code. In that case the code is named in a
    /// message and left selected for retyping. Otherwise the quick editor is cleared and hidden,
    /// and the upper-cased code becomes customerLookUp's value.
    /// </summary>
    private void OnQuickCodeKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            string quickCode = contactEdit.Text.Trim();
            if (documentNumberer.HasRecordForCodeAndKey(quickCode, StringTable.ains(1114699693)) == -1)
            {
                MessageBox.Show(string.Format(StringTable.ains(1115435261), quickCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                contactEdit.SelectAll();
                return;
            }
            contactEdit.EditValue = string.Empty;
            contactEdit.Visible = false;
            customerLookUp.EditValue = quickCode.ToUpper();
        }
    }
    private void OnQuickCodeLeave(object sender, EventArgs e)
    {
        contactEdit.Visible = false;
    }
    /// <summary>
    /// Switching tabs rearranges the grid columns for the selected page.
    /// </summary>
    private void OnTabPageChanged(object sender, TabPageChangedEventArgs e)
    {
        UpdateTabColumnLayout();
    }
    /// <summary>
    /// The current tier codes and payout tiers are passed into the editor. Only when it returns 1
    /// are all nine values read back, categoryLookUp set to tierCodeOne and the recalculation run.
    /// </summary>
    private void OnContactEditClick(object sender, EventArgs e)
    {
        ContactEditorForm editor = new ContactEditorForm();
        editor.akon(tierCode);
        editor.SetCode(tierCodeOne);
        editor.akok(tierCodeTwo);
        editor.akol(tierCodeThree);
        editor.akom(tierCodeFour);
        editor.akoj(payoutTierOne);
        editor.akok(payoutTierTwo);
        editor.akol(payoutTierThree);
        editor.akom(payoutTierFour);
        if (editor.ShowAndGetResult() == 1)
        {
            tierCode = editor.akon();
            tierCodeOne = editor.GetCode();
            tierCodeTwo = editor.akok();
            tierCodeThree = editor.akol();
            tierCodeFour = editor.akom();
            payoutTierOne = editor.avwq();
            payoutTierTwo = editor.avwt();
            payoutTierThree = editor.avwv();
            payoutTierFour = editor.avww();
            categoryLookUp.EditValue = tierCodeOne;
            RecalculateFromSource();
            ClearPendingMode();
        }
    }
    /// <summary>
    /// quantityEdit is stretched to the panel's right edge less 5 pixels; with a panel width of 400
    /// and Left at 120, the width becomes 275. reasonLabel is given the same width, and any
    /// exception during resizing is ignored.
    /// </summary>
    private void OnPanelResize(object sender, EventArgs e)
    {
        try
        {
            quantityEdit.Width = headerPanel.Width - quantityEdit.Left - 5;
            reasonLabel.Width = quantityEdit.Width;
        }
        catch (Exception)
        {
        }
    }
}
