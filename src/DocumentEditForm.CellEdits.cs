/*
 * Two grid event handlers keep the document's line rows consistent. OnGridSelectionChanged reads
 * the selected row and sets which columns and buttons can be used. For rows with a code, it also
 * caches that row's price, discount and unit in pendingCredit, pendingDebit and pendingNote.
 * OnCellValueChanged branches on the edited column's field name. A new code fills the whole row
 * from filter and pricingService. Quantity, unit, price, discount and tax-rate edits recompute
 * amount and tax, and the remaining listed columns only update the status cell. A cell edit
 * recalculates totals and sets hasUnsavedChanges, and the next selection change recalculates once
 * more and clears the flag.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

public sealed partial class DocumentEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Only the first selected row is read. With no selection, indexing the empty array throws, the
    /// empty catch swallows it, rowHandle stays -1 and every string stays empty. As a result
    /// editColumn becomes editable and importButton is disabled.
    /// </summary>
    private void OnGridSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        // -1 is the no-row marker tested below. A negative handle from the grid, such as its
        // new-item row, takes the same path.
        int rowHandle = -1;
        string code = string.Empty;
        string unit = string.Empty;
        string kind = string.Empty;
        string category = string.Empty;
        decimal price = 0;
        decimal discount = 0;
        decimal taxAmount = 0;
        // The reads run in order, so a null cell (ToString throws) or a failed conversion stops
        // the sequence. Variables after that point keep their defaults. For example, a null unit
        // cell leaves code set but unit empty and price, discount and taxAmount at 0.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            string groupCode = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
            unit = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
            price = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663786)));
            discount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760780)));
            kind = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114682231)).ToString();
            category = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769789)).ToString();
            taxAmount = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115469404)));
        }
        catch (Exception) { }

        // Rows without a handle allow editColumn. A row that has a code locks it again further
        // down, whatever is set here.
        if (rowHandle < 0)
        {
            editColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            editColumn.OptionsColumn.AllowEdit = false;
        }

        // confirmButton2 is changed only for Purchase and PurchaseReturn documents. For any other
        // type it keeps its previous state.
        if (documentType.Equals(DocumentTypes.Purchase) || documentType.Equals(DocumentTypes.PurchaseReturn))
        {
            if (kind.Equals(StringTable.Get(1114674298)))
                confirmButton2.Enabled = true;
            else
                confirmButton2.Enabled = false;
        }

        // A positive taxAmount locks branchColumn. Zero, a negative amount or an unreadable row
        // leaves it editable.
        if (taxAmount > 0)
        {
            branchColumn.OptionsColumn.AllowEdit = false;
        }
        else
        {
            branchColumn.OptionsColumn.AllowEdit = true;
        }

        // Cell edits set hasUnsavedChanges, so totals are recomputed once more when the selection
        // moves. The flag is then cleared, so repeated selection changes do not recompute.
        if (hasUnsavedChanges == true)
        {
            RecalculateTotals();
            hasUnsavedChanges = false;
        }

        // Returning here skips the caching below. For a row without a code, pendingCredit,
        // pendingDebit and pendingNote keep the previous row's values.
        if (code.Equals(string.Empty))
        {
            this.importButton.Enabled = false;

            return;
        }

        // importButton is enabled only when the category matches the StringTable.Get(1115388814)
        // entry.
        if (category.Equals(StringTable.Get(1115388814)))
            this.importButton.Enabled = true;
        else
            this.importButton.Enabled = false;
        // Every row with a code locks editColumn, overriding the earlier choice.
        editColumn.OptionsColumn.AllowEdit = false;

        // These cached values are what OnCellValueChanged writes back when the user cancels a
        // minimum-price prompt.
        pendingCredit = price;
        pendingDebit = discount;
        pendingNote = unit;
        // The picture, caption and codeRepository are refreshed for the selected code only; rows
        // without a code returned before reaching this point.
        entryValidator.LoadPictureAndCaption(code, this.imagePicture, this.infoLabel);
        codeValidator.FillRepositoryByQuery(codeRepository, code);
    }

    /// <summary>
    /// The handler compares e.Column.FieldName with each StringTable entry in turn, and only the
    /// first match runs. Each SetRowCellValue below can raise this handler again for the written
    /// column, as the restore comment further down relies on. Whatever branch runs, totals are
    /// recomputed at the end.
    /// </summary>
    private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        // Defaults of zero and empty let branches that skip some reads still pass defined values.
        // adjustment1 to adjustment3 are read only in the unit branch, so the price and discount
        // branches compute the net price with all three at 0.
        decimal price = 0, quantity = 0;
        string unit, code, taxCode;
        decimal taxRate, discount, minPrice, amount;
        string status = string.Empty;
        decimal taxAmount;
        object newValue = e.Value;
        discount = 0;
        string kind, priceGroup;
        decimal adjustment1 = 0;
        decimal adjustment2 = 0;
        decimal adjustment3 = 0;
        amount = 0;
        minPrice = 0;
        taxRate = 0;
        int lineNumber;
        DialogResult unitAnswer, priceAnswer, discountAnswer;
        string itemName = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        string groupCode = string.Empty;
        kind = string.Empty;
        string barcode = string.Empty;
        string category = string.Empty;
        string spec = string.Empty;
        status = string.Empty;
        priceGroup = string.Empty;
        taxCode = string.Empty;
        lineNumber = 0;
        string warning, rowKey, unitWarning, priceWarning, discountWarning;
        // -1 means no line number was read. It stays -1 if the quantity conversion throws first,
        // and the row is then treated as new.
        int existingLine = -1;
        decimal netPrice, unitRatio;
        unitRatio = 0;
        taxAmount = 0;

        // status, currentKey and priceGroup are read for every branch. A null status cell stops
        // the block, leaving priceGroup empty, so the pricing calls take the overload without a
        // price group.
        try
        {
            status = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
            string currentKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
            priceGroup = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769751)).ToString();
        }
        catch (Exception) { }
        // Entering a code fills the whole row from the item currently held by filter.
        if (e.Column.FieldName.Equals(StringTable.Get(1114663675)))
        {
            // Every item field is taken from filter before filter.Clear() empties it.
            code = filter.GetCode();
            itemName = filter.GetName();
            unit = filter.GetUnit();
            groupCode = filter.GetGroup();
            category = filter.GetCategory();
            // Purchase documents use the item's cost price. Other types start from the sale price,
            // but pricingService.GetPrice replaces it further down.
            if (documentType.Equals(DocumentTypes.Purchase) || documentType.Equals(DocumentTypes.PurchaseReturn))
                price = filter.GetCostPrice();
            else
                price = filter.GetSalePrice();
            barcode = filter.GetBarcode();
            spec = filter.GetSpec();
            kind = filter.GetKind();
            // The tax source depends on modeComboBox and calcMode. It can be the item's own rate
            // and code, the form's baseAmount and attachmentName, pricingService's rate for
            // codeEdit.Text, or the AppSettings defaults. Any other mode text gives a zero rate
            // and an empty tax code.
            if (modeComboBox.Text.Equals(StringTable.Get(1115022791)))
            {
                if (calcMode.Equals(StringTable.Get(1114680445)))
                {
                    taxRate = filter.GetTaxRate();
                    taxCode = filter.GetTaxCode();
                }
                else if (calcMode.Equals(StringTable.Get(1114674242)))
                {
                    taxRate = baseAmount;
                    taxCode = attachmentName;
                }
                else if (calcMode.Equals(StringTable.Get(1114674298)))
                {
                    string rateCode;
                    taxRate = pricingService.GetTaxRate(codeEdit.Text, out rateCode);
                    taxCode = rateCode;
                }
                else
                {
                    taxRate = AppSettings.DefaultTaxRate;
                    taxCode = AppSettings.DefaultTaxCode;
                }

                // taxAmount starts at 0 and is computed only for non-purchase documents, so
                // purchase rows receive a zero tax amount.
                taxAmount = 0;
            }
            else if (modeComboBox.Text.Equals(StringTable.Get(1114841010)))
            {
                taxRate = 0;
                taxAmount = 0;
                taxCode = string.Empty;
            }
            else
            {
                taxRate = 0;
                taxAmount = 0;
                taxCode = string.Empty;
            }
            filter.Clear();
            // The highest line number already in documentTable. It is incremented only when the
            // row is new.
            lineNumber = ValueConverter.GetMaxLineNumber(documentTable);
            // Quantity stays 1 only when the conversion throws, for example on DBNull. A null cell
            // converts to 0, and Convert.ToInt32 of null likewise gives an existingLine of 0,
            // which counts as a new row.
            quantity = 1;
            try
            {
                quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                existingLine = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
            }
            catch (Exception) { }
            // For sales-type documents the price comes from the customer, unit, quantity, category
            // text and amountEdit. The overload with priceGroup is used when the row carries one.
            if (!documentType.Equals(DocumentTypes.Purchase) && !documentType.Equals(DocumentTypes.PurchaseReturn))
            {
                if (priceGroup.Equals(string.Empty))
                {
                    price = pricingService.GetPrice(code, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                }
                else
                {
                    price = pricingService.GetPrice(code, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue), priceGroup);
                }
                // Here the tax is computed on the unit price. The other branches compute it on the
                // line amount.
                taxAmount = pricingService.ComputeTax(price, taxRate, taxCode);

                // The unit ratio for this code and unit is requested with 1 as the last argument
                // and is stored on new rows only.
                unitRatio = pricingService.GetUnitRatio(code, unit, 1);
                // hasChanges is set just before the test, so the minimum-price check always runs
                // for a new code on a sales-type document. It is cleared afterwards.
                hasChanges = true;
                if (hasChanges)
                {
                    // The check runs only when PriceCheckMode matches the
                    // StringTable.Get(1114680445) entry. It uses the net price with discount and
                    // adjustments at 0. Here the messages are OK-only warnings and nothing is
                    // restored; a second warning follows when the net price is at or below the
                    // minimum.
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                    {
                        netPrice = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, adjustment1, adjustment2, adjustment3);
                        minPrice = pricingService.GetMinimumPrice(code, unit, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                        warning = codeValidator.GetThresholdMessage(netPrice, minPrice, false);
                        if ((warning != null) && (!warning.Equals(string.Empty)))
                        {
                            MessageBox.Show(warning, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            if (netPrice <= minPrice)
                                MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    hasChanges = false;
                }
            }
            // Math.Round uses banker's rounding by default. With PriceDecimals set to 2, 12.345
            // becomes 12.34 and 12.355 becomes 12.36.
            price = Math.Round(price, AppSettings.PriceDecimals);

            // A missing or non-positive line number means a new row. It gets a fresh key, line
            // number and status, and every item field is written.
            if (existingLine <= 0)
            {
                maxRowId++;
                lineNumber++;

                // The key joins the separator entry, codeEdit.Text, the current tick count and the
                // incremented maxRowId. The counter keeps keys apart even when two rows are added
                // within the same tick.
                rowKey = StringTable.Get(1114678098) + codeEdit.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + maxRowId.ToString();

                // The status marker is written only when the row has none, so an existing status
                // is kept.
                if (status.Equals(string.Empty))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), rowKey);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), lineNumber);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), barcode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), spec);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                // A newly chosen item always starts with a discount of 0.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), taxRate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), groupCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), kind);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769789), category);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), unitRatio);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), taxCode);
                // The entry time is stamped only when AppSettings.StampEntryTime is on.
                if (AppSettings.StampEntryTime == true)
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
                editColumn.OptionsColumn.AllowEdit = false;

                // For purchase documents whose item kind matches the StringTable.Get(1114674298)
                // entry, the source lines are loaded under rowKey. The row price then becomes the
                // sum returned by SumAmountByCode, replacing the cost price from filter.
                if ((documentType.Equals(DocumentTypes.Purchase) || documentType.Equals(DocumentTypes.PurchaseReturn)) && kind.Equals(StringTable.Get(1114674298)))
                {
                    LoadLinesFromSource(code, rowKey);
                    if (documentType.Equals(DocumentTypes.Purchase) || documentType.Equals(DocumentTypes.PurchaseReturn))
                    {
                        price = SumAmountByCode(rowKey);
                        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                    }
                }
            }
            else
            {
                // On a row that already has a line number, the key, line number and status are
                // kept. The taxCode, unitRatio and entry-time cells are not written, so they keep
                // the earlier item's values.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), itemName);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), barcode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), spec);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), taxRate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), groupCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), kind);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), 0);
                // On an existing line the tax amount is reset to 0 instead of being recomputed.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769789), category);
            }

            // The repository and cached values are refreshed so a later Cancel in this row
            // restores the new item's price, discount and unit.
            codeValidator.FillRepositoryByQuery(codeRepository, code);
            pendingCredit = price;
            pendingDebit = discount;
            pendingNote = unit;
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114698715)))
        {
            // The quantity branch re-prices sales-type documents for the new quantity, then
            // rewrites price, amount and tax. Example: quantity 3, price 10 and discount 5 give 3
            // × (10 − 5/100 × 10) = 28.5.
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.PriceDecimals);

                code = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)).ToString();
                unit = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)).ToString();
                kind = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114682231)).ToString();
                // Only the calculation uses the absolute value. The quantity cell itself is not
                // rewritten, so -3 stays in the cell while the amount uses 3.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                taxCode = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                if (!documentType.Equals(DocumentTypes.Purchase) && !documentType.Equals(DocumentTypes.PurchaseReturn))
                {
                    if (priceGroup.Equals(string.Empty))
                    {
                        price = pricingService.GetPrice(code, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                    }
                    else
                    {
                        price = pricingService.GetPrice(code, customerLookUp.EditValue.ToString(), unit, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue), priceGroup);
                    }
                }
                // The price is rounded again after the lookup, so the stored price and the amount
                // use the same precision.
                price = Math.Round(price, AppSettings.PriceDecimals);
                amount = Math.Round(quantity * (price - discount / 100 * price), AppSettings.PriceDecimals);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), amount);
                taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                // The tax here is computed on the rounded line amount and the row's stored rate
                // and tax code.
                taxAmount = pricingService.ComputeTax(amount, taxRate, taxCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                // Rows that carry the marker written for new rows keep it. Any other status is
                // replaced with the StringTable.Get(1114642200) marker.
                if (!status.Equals(StringTable.Get(1114642196)))
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));

            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115466156)))
        {
            // This column has no calculation; the edit only updates the status.
            try
            {
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115415788)))
        {
            // This column only updates the status, with the same rule for new rows.
            try
            {
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663655)))
        {
            // The unit branch is the only one that reads adjustment1 to adjustment3. They are
            // taken as absolute values for the net-price check.
            try
            {

                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.PriceDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780))));
                adjustment1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                adjustment2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                adjustment3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                // pendingCredit is overwritten with this row's current price before the check. A
                // Cancel below therefore writes the cached unit and discount back, but the price
                // cell receives the current price.
                pendingCredit = price;
                // The check runs only when hasChanges is already true on entry, and the flag is
                // cleared either way.
                if (hasChanges)
                {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                    {
                        try
                        {
                            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            // The unit comes from the new value being edited, so the minimum price
                            // is looked up for the unit just chosen.
                            unit = Convert.ToString(newValue);
                        }
                        catch (Exception) { }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, adjustment1, adjustment2, adjustment3);
                        minPrice = pricingService.GetMinimumPrice(code, unit, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                        unitWarning = codeValidator.GetThresholdMessage(price, minPrice, true);
                        if ((unitWarning != null) && (!unitWarning.Equals(string.Empty)))
                        {
                            // With OK the user accepts; a net price at or below the minimum then
                            // asks a second time. Cancel on either prompt restores the cached
                            // values when the net price differs from pendingCredit.
                            unitAnswer = MessageBox.Show(unitWarning, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if ((unitAnswer == DialogResult.OK) && (price <= minPrice))
                            {
                                unitAnswer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if ((unitAnswer == DialogResult.Cancel) || (unitAnswer == DialogResult.Ignore))
                            {
                                if (pendingCredit != price)
                                {
                                    // hasChanges is cleared before the restore writes, so the
                                    // handler calls they raise skip the price check.
                                    hasChanges = false;
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), pendingNote);
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), pendingCredit);
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), pendingDebit);
                                }
                            }
                        }
                    }
                    hasChanges = false;
                }
                // The status updates even when the unit was restored.
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663786)))
        {
            // The edited price is made non-negative and rounded. The amount is written right away
            // from it, before any minimum-price check.
            try
            {

                price = Math.Round(Math.Abs(Convert.ToDecimal(newValue)), AppSettings.PriceDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                amount = Math.Round(quantity * (price - discount / 100 * price), AppSettings.PriceDecimals);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), amount);
                taxCode = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                // Purchase documents never run the price check, and sales-type documents run it
                // only while hasChanges is set.
                if (!documentType.Equals(DocumentTypes.Purchase) && !documentType.Equals(DocumentTypes.PurchaseReturn) && hasChanges)
                {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                    {
                        try
                        {
                            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        }
                        catch (Exception) { }
                        // The net price is computed with adjustments at 0, because this branch
                        // never reads them.
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, adjustment1, adjustment2, adjustment3);
                        minPrice = pricingService.GetMinimumPrice(code, unit, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                        priceWarning = codeValidator.GetThresholdMessage(price, minPrice, true);
                        if ((priceWarning != null) && (!priceWarning.Equals(string.Empty)))
                        {
                            priceAnswer = MessageBox.Show(priceWarning, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if ((priceAnswer == DialogResult.OK) && (price <= minPrice))
                            {
                                priceAnswer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if ((priceAnswer == DialogResult.Cancel) || (priceAnswer == DialogResult.Ignore))
                            {
                                // On Cancel only the price cell is restored. The amount was
                                // already written above from the rejected price; the restore raises
                                // this handler again, which recomputes it, and the tax reads it back.
                                if (pendingCredit != price)
                                {
                                    hasChanges = false;
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), pendingCredit);
                                    amount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                                }
                            }
                        }
                    }
                    // hasChanges is cleared whether or not a prompt was shown.
                    hasChanges = false;
                }
                // The tax uses the amount, which after a restore holds the value read back from
                // the cell.
                taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                taxAmount = pricingService.ComputeTax(amount, taxRate, taxCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760780)))
        {
            // The discount is a percentage made non-negative. Example: price 20, discount 10 and
            // quantity 2 give 2 × (20 − 2) = 36.
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.PriceDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discount = Math.Abs(Convert.ToDecimal(newValue));
                amount = Math.Round(quantity * (price - discount / 100 * price), AppSettings.PriceDecimals);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), amount);
                taxCode = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                // The same check as in the price branch. Here a Cancel restores only the discount
                // cell, from pendingDebit.
                if (!documentType.Equals(DocumentTypes.Purchase) && !documentType.Equals(DocumentTypes.PurchaseReturn) && hasChanges)
                {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                    {
                        try
                        {
                            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        }
                        catch (Exception) { }
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, adjustment1, adjustment2, adjustment3);
                        minPrice = pricingService.GetMinimumPrice(code, unit, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                        discountWarning = codeValidator.GetThresholdMessage(price, minPrice, true);
                        if ((discountWarning != null) && (!discountWarning.Equals(string.Empty)))
                        {
                            discountAnswer = MessageBox.Show(discountWarning, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if ((discountAnswer == DialogResult.OK) && (price <= minPrice))
                            {
                                discountAnswer = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if ((discountAnswer == DialogResult.Cancel) || (discountAnswer == DialogResult.Ignore))
                            {
                                if (pendingCredit != price)
                                {
                                    hasChanges = false;
                                    // Writing the discount back raises this branch again, which
                                    // recomputes the amount. That amount is then read back for the
                                    // tax below.
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), pendingDebit);
                                    amount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                                }
                            }
                        }
                    }
                    hasChanges = false;
                }
                // The tax is recomputed from the current amount with the row's stored rate and tax
                // code.
                taxRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                taxAmount = pricingService.ComputeTax(amount, taxRate, taxCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760759)))
        {
            // A tax-rate edit reuses the stored amount, rounded again, with the absolute new rate.
            // Price and amount are not recomputed.
            try
            {

                amount = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804))), AppSettings.PriceDecimals);
                taxRate = Math.Abs(Convert.ToDecimal(newValue));
                taxCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                taxAmount = pricingService.ComputeTax(amount, taxRate, taxCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203)))
        {
            // Both of these columns only update the status, with the same exception for new rows.
            try
            {
                if (!status.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }

            }
            catch (Exception) { }
        }
        // Totals are recomputed after every edit, including columns that match no branch. Setting
        // the flag makes the next selection change recompute them once more.
        RecalculateTotals();
        hasUnsavedChanges = true;

    }
}
