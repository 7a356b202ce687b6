/*
 * Manages the item grid of a document edit form: starting a new document, deleting and opening
 * lines, and keeping each row's derived columns in step as cells change. Cell edits go through
 * OnCellValueChanged, which fills or recomputes the row's price, total and tax columns and then
 * calls RecalculateTotals. RecalculateRowOnEdit reprices a row when its unit column changes.
 * Selection changes lock or unlock the description column and actionButton, and load picture and
 * lookup data for the selected itemCode. The fields isInitialized and amountAdjusted are set by
 * some handlers to skip the yes/no prompt in the price and discount branches, and those branches
 * reset them to false. isSummaryShown is set after a cell edit and makes the next selection change
 * recalculate totals once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class DocumentEditForm2 : XtraForm
{
    /// <summary>
    /// Switches the form into insert mode for a new document, but only after a write-access check;
    /// when the check fails it returns with nothing reset.
    /// </summary>
    private void ConfirmEdit(object sender, EventArgs e)
    {
        // The check's out parameter is written to the LastReference field whether or not access is
        // granted.
        if (!accessChecker.CheckAccess(StringTable.GetString(1115372279), PermissionChecker.AccessLevel.Write, true, out LastReference))
            return;

        // A new document is refused while one is already being edited or created, and the code in
        // codeEdit is shown in the message.
        if (closeMode == ValueConverter.EditMode.ADDITIONAL || closeMode == ValueConverter.EditMode.INSERT)
        {
            MessageBox.Show(string.Format(StringTable.GetString(1114701672), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        // closeMode is assigned before the reset calls, so they run with the form already in
        // INSERT mode.
        closeMode = ValueConverter.EditMode.INSERT;
        ResetFields();
        ApplyModeState();
        SetDefaultText();
    }

    /// <summary>
    /// The wait indicator is hidden only if DeleteDocument returns; an exception from it leaves the
    /// indicator shown.
    /// </summary>
    private void OnDeleteDocumentClick(object sender, EventArgs e)
    {
        ValueConverter.ShowWait();
        DeleteDocument(true);
        ValueConverter.HideWait();
    }

    private void CloseForm(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Deletes the selected line after confirmation, together with its entries in detailTable, then
    /// renumbers the grid table and recalculates totals.
    /// </summary>
    private void DeleteSelectedRow(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineId = string.Empty;
        string number = documentNumber.Trim();

        // If nothing is selected, indexing the empty array from GetSelectedRows throws. A null
        // cell throws in ToString. Either way itemCode stays empty and the method returns silently
        // at the next check.
        try
        {
            rowHandle = itemsGridView.GetSelectedRows()[0];
            itemCode = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
            lineId = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
        }
        catch (Exception) { }

        if (itemCode.Equals(string.Empty))
            return;

        // The status lookup is skipped when the trimmed, upper-cased documentNumber equals a fixed
        // StringTable value. Otherwise a status of 2 from pricingService blocks the delete, and
        // the message names itemCode. The lookup itself uses the trimmed number without
        // upper-casing.
        if (documentNumber.Trim().ToUpper() != StringTable.GetString(1114698587) &&
            pricingService.GetLineStatus(number, itemCode, lineId, branchCode) == 2)
        {
            MessageBox.Show(string.Format(StringTable.GetString(1115374050), itemCode), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.GetString(1114641592), itemCode),
                AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            itemsGridView.DeleteRow(rowHandle);
            itemsGridView.SelectRow(rowHandle);
            // lineId was read before the grid row was deleted, and it is the only value that ties
            // this row to the entries removed from detailTable.
            UiHelper.RemoveRowsMatchingCode(detailTable, lineId);
            // Renumbering runs after both removals, so it works on a table that no longer holds
            // the deleted row.
            ValueConverter.RenumberRows((DataTable)itemsGrid.DataSource);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Opens LineEditorForm for the selected line with an amount of factor × quantity and a base
    /// cost from pricingService, and returns the form to edit mode only when the editor reports a
    /// save.
    /// </summary>
    private void AddLine(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string flag = string.Empty;
        string status = string.Empty;
        string lineId = string.Empty;
        decimal quantity = 0;
        decimal factor = 0;
        decimal price = 0;

        // itemCode is read before the other values. A failure at or before that read leaves it
        // empty and shows the message below. A later failure leaves the remaining values at empty
        // or zero, and the editor opens with those values.
        try
        {
            rowHandle = itemsGridView.GetSelectedRows()[0];
            itemCode = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
            lineId = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114679833)).ToString();
            itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663655)).ToString();
            flag = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114769599)).ToString();
            quantity = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114698715)));
            status = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114638846)).ToString();
            price = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663786)));
            factor = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1115372093)));
        }
        catch (Exception) { }

        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.GetString(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // A row whose flag matches this fixed marker is refused with a message and no editor is
        // opened.
        if (flag.Equals(StringTable.GetString(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.GetString(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // For example, a factor of 12 and a quantity of 3 give an amount of 36, which is passed to
        // CalculateBaseCost with the row's price.
        decimal amount = factor * quantity;
        decimal cost = pricingService.CalculateBaseCost(price, amount);
        LineEditorForm editor = new LineEditorForm(itemCode, lineId, null, amount, branchCode, status, cost, detailTable);
        // ShowDialog blocks until the editor closes, so WasSaved is read only after the user has
        // finished with it.
        editor.ShowDialog();
        if (editor.WasSaved())
            ReturnToEditMode();
    }

    private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string flag = string.Empty;

        try
        {
            rowHandle = itemsGridView.GetSelectedRows()[0];
            itemCode = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
            flag = itemsGridView.GetRowCellValue(rowHandle, StringTable.GetString(1114769599)).ToString();
        }
        catch (Exception) { }

        // The description column is editable only for a negative handle, which includes the -1
        // kept when no row is selected.
        if (rowHandle < 0)
            descriptionColumn.OptionsColumn.AllowEdit = true;
        else
            descriptionColumn.OptionsColumn.AllowEdit = false;

        // isSummaryShown is set at the end of every cell edit, so the first selection change after
        // an edit recalculates totals once and clears the flag.
        if (isSummaryShown)
        {
            RecalculateTotals();
            isSummaryShown = false;
        }

        // With no itemCode, actionButton is disabled and no picture or lookup data is loaded.
        if (itemCode.Equals(string.Empty))
        {
            actionButton.Enabled = false;
            return;
        }

        // actionButton is enabled only for this flag marker. OnValidateRow uses the same marker to
        // floor the quantity and possibly open LineEditorForm.
        if (flag.Equals(StringTable.GetString(1114675194)))
            actionButton.Enabled = true;
        else
            actionButton.Enabled = false;

        // This runs only when an itemCode exists, so it overrides the unlock above for a negative
        // handle that still yielded a code.
        descriptionColumn.OptionsColumn.AllowEdit = false;
        // The picture, the caption and lookupRepository are reloaded for the selected code on
        // every selection change.
        lookupService.LoadPictureAndCaption(itemCode, imageEdit, detailLabel);
        catalogService.FillRepositoryByQuery(lookupRepository, itemCode);
    }

    /// <summary>
    /// Dispatches on the changed column's FieldName. Each branch recomputes the dependent columns
    /// of the same row, and every path ends in RecalculateTotals with isSummaryShown set.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        object value = e.Value;
        string code = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string flag = string.Empty;
        string account = string.Empty;
        string category = string.Empty;
        string group = string.Empty;
        string status = string.Empty;
        string taxType = string.Empty;
        string lineId;
        string warning;
        decimal price = 0;
        decimal quantity = 0;
        decimal discount = 0;
        decimal total = 0;
        decimal taxRate = 0;
        decimal taxAmount = 0;
        decimal factor = 0;
        int rowNumber = 0;
        int existingRow = -1;

        // status is read first so that each branch can decide whether to overwrite it; a failed
        // read leaves it empty.
        try
        {
            status = itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114638846)).ToString();
        }
        catch (Exception) { }

        // Code-column branch. The values come from editRecord rather than e.Value, and editRecord
        // is cleared once they have been copied.
        if (e.Column.FieldName.Equals(StringTable.GetString(1114663675)))
        {
            code = editRecord.GetCode();
            name = editRecord.GetName();
            unit = editRecord.GetUnit();
            flag = editRecord.GetFlag();
            price = editRecord.GetPrice();
            account = editRecord.GetAccount();
            category = editRecord.GetCategory();
            group = editRecord.GetGroup();

            // The tax rate and type depend on actionComboEdit's text and pendingState. They come
            // from editRecord, from the baseAmount and currentLabel fields, from parsing
            // descriptionEdit's text, or from AppSettings defaults. Any other combo text gives a
            // zero rate and an empty type.
            if (actionComboEdit.Text.Equals(StringTable.GetString(1115022791)))
            {
                if (pendingState.Equals(StringTable.GetString(1114680445)))
                {
                    taxRate = editRecord.GetTaxRate();
                    taxType = editRecord.GetTaxType();
                }
                else if (pendingState.Equals(StringTable.GetString(1114674242)))
                {
                    taxRate = baseAmount;
                    taxType = currentLabel;
                }
                else if (pendingState.Equals(StringTable.GetString(1114674298)))
                {
                    string parsedType;
                    taxRate = pricingService.ParseRate(descriptionEdit.Text, out parsedType);
                    taxType = parsedType;
                }
                else
                {
                    taxRate = AppSettings.DefaultTaxRate;
                    taxType = AppSettings.DefaultTaxType;
                }
                taxAmount = 0;
            }
            else if (actionComboEdit.Text.Equals(StringTable.GetString(1114841010)))
            {
                taxRate = 0;
                taxAmount = 0;
                taxType = string.Empty;
            }
            else
            {
                taxRate = 0;
                taxAmount = 0;
                taxType = string.Empty;
            }

            editRecord.Clear();
            // rowNumber starts from the row count of itemsTable, and a new line adds one; with 4
            // rows the new line gets 5.
            rowNumber = ValueConverter.CountRows(itemsTable);
            // quantity stays 1 if its conversion throws. existingRow stays -1 if either conversion
            // throws, which sends the row down the new-line path.
            quantity = 1;
            try
            {
                quantity = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
                existingRow = Convert.ToInt32(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698683)));
            }
            catch (Exception) { }

            // The price from pricingService replaces editRecord's price and is rounded to
            // AppSettings.DecimalPlaces. Math.Round rounds half to even, so 12.345 at 2 places
            // becomes 12.34.
            price = pricingService.GetPrice(code, unit, categoryEdit.Text, Convert.ToDecimal(amountEdit.EditValue));
            price = Math.Round(price, AppSettings.DecimalPlaces);
            taxAmount = pricingService.CalculateTax(total, taxRate, taxType);
            factor = pricingService.GetUnitFactor(code, unit, 1);
            lineId = string.Empty;
            // Setting amountAdjusted makes the next discount-column change skip its yes/no prompt.
            amountAdjusted = true;

            // A row number of zero or less marks a new line, which gets a fresh lineId, a row
            // number and the full column set. An existing row only has its descriptive and pricing
            // columns refreshed.
            if (existingRow <= 0)
            {
                itemCount++;
                rowNumber++;
                string separator = StringTable.GetString(1114678098);
                // lineId joins the separator, descriptionEdit's text, the current tick count and
                // itemCount. itemCount is incremented first, so two lines created within the same
                // tick still get different ids.
                lineId = string.Concat(separator, descriptionEdit.Text, separator, DateTime.Now.Ticks.ToString(), separator, itemCount.ToString());

                // A status that is already set is kept; only an empty status receives the new-line
                // marker.
                if (status.Equals(string.Empty))
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642196));

                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114679833), lineId);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698683), rowNumber);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), name);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), 0);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760759), taxRate);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769599), flag);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114682231), account);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663320), category);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114676363), group);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115415788), string.Empty);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372093), factor);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114887174), taxType);
                // The entry-time column is written only when AppSettings.RecordEntryTime is on.
                if (AppSettings.RecordEntryTime)
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114887458), DateTime.Now);

                descriptionColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // An existing row keeps its lineId, row number, status, factor and tax-type
                // columns, and its tax-amount column is set to 0.
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), name);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), 0);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760759), taxRate);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769599), flag);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114682231), account);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663320), category);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114676363), group);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115415788), string.Empty);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), 0);
            }
            // lookupRepository is refilled for the newly entered code, just as a selection change
            // does.
            catalogService.FillRepositoryByQuery(lookupRepository, code);
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1115415788)))
        {
            try
            {
                // Status is overwritten unless it holds the marker that new lines receive, so a
                // new line keeps that status through later edits. The other branches apply the
                // same rule.
                if (!status.Equals(StringTable.GetString(1114642196)))
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114698715)))
        {
            // Quantity branch. If any conversion throws, the remaining steps of the block are
            // skipped and the columns they would set keep their old values.
            try
            {
                price = Math.Round(Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786))), AppSettings.DecimalPlaces);
                // The absolute quantity is used for the total, but the cell keeps a negative entry
                // until OnValidateRow writes the absolute value back.
                quantity = Math.Abs(Convert.ToDecimal(value));
                discount = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
                // total = quantity × (price − discount/100 × price), rounded; for example,
                // quantity 3, price 10 and discount 15 give 3 × 8.5 = 25.5.
                total = Math.Round(quantity * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), total);

                if (!status.Equals(StringTable.GetString(1114642196)))
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));

                taxRate = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                taxType = itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                // Tax is recomputed from the new total and the rate and type already stored in the
                // row.
                taxAmount = pricingService.CalculateTax(total, taxRate, taxType);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114663786)))
        {
            try
            {
                // Price branch. The entered price is made positive and rounded before the total is
                // computed with the same formula as the quantity branch.
                price = Math.Round(Math.Abs(Convert.ToDecimal(value)), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                discount = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
                total = Math.Round(quantity * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), total);

                if (!status.Equals(StringTable.GetString(1114642196)))
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));

                // Unless isInitialized is set, the user is asked a yes/no question. On Yes,
                // catalogService is checked for the row's code: a non-empty warning is shown and
                // the column gets one marker, while an empty warning gives the other. On No, the
                // column gets the first marker.
                if (!isInitialized)
                {
                    if (MessageBox.Show(StringTable.GetString(1115377198), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        warning = catalogService.GetWarningIfNegative(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)).ToString());
                        if (warning != string.Empty)
                        {
                            MessageBox.Show(warning, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372032), StringTable.GetString(1114674954));
                        }
                        else
                        {
                            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372032), StringTable.GetString(1114675194));
                        }
                    }
                    else
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372032), StringTable.GetString(1114674954));
                    }
                }
                // Reset after the check, so a set isInitialized skips the prompt for only one
                // price change.
                isInitialized = false;

                taxRate = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                taxType = itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                taxAmount = pricingService.CalculateTax(total, taxRate, taxType);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114760780)))
        {
            try
            {
                // Discount branch. The discount is made positive, and a discount of 100 gives a
                // total of 0.
                price = Math.Round(Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786))), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                discount = Math.Abs(Convert.ToDecimal(value));
                total = Math.Round(quantity * (price - discount / 100 * price), AppSettings.DecimalPlaces);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), total);

                if (!status.Equals(StringTable.GetString(1114642196)))
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));

                // amountAdjusted gates this prompt in the same way isInitialized gates the one in
                // the price branch, and it is reset right after.
                if (!amountAdjusted)
                {
                    if (MessageBox.Show(StringTable.GetString(1115377341), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        warning = catalogService.GetWarningIfNegative(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)).ToString());
                        if (warning != string.Empty)
                        {
                            MessageBox.Show(warning, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372032), StringTable.GetString(1114674954));
                        }
                        else
                        {
                            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372032), StringTable.GetString(1114675194));
                        }
                    }
                    else
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372032), StringTable.GetString(1114674954));
                    }
                }
                amountAdjusted = false;

                taxRate = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                taxType = itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                taxAmount = pricingService.CalculateTax(total, taxRate, taxType);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114760759)))
        {
            try
            {
                // Tax-rate branch. The stored total is reused and rounded, so only the tax amount
                // and the status change.
                total = Math.Round(Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804))), AppSettings.DecimalPlaces);
                taxRate = Math.Abs(Convert.ToDecimal(value));
                taxType = itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                taxAmount = pricingService.CalculateTax(total, taxRate, taxType);
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);

                if (!status.Equals(StringTable.GetString(1114642196)))
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114887458)) || e.Column.FieldName.Equals(StringTable.GetString(1114771203)))
        {
            try
            {
                if (!status.Equals(StringTable.GetString(1114642196)))
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
            }
            catch (Exception) { }
        }

        // Totals are recalculated after every change, including changes to columns that no branch
        // handles.
        RecalculateTotals();
        isSummaryShown = true;
    }

    /// <summary>
    /// Reprices a row when the focused column is the unit column. The check uses FocusedColumn
    /// rather than e.Column.
    /// </summary>
    private void RecalculateRowOnEdit(object sender, CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price = 0;

        try
        {
            itemCode = Convert.ToString(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
            fieldName = itemsGridView.FocusedColumn.FieldName;
        }
        catch (Exception) { }

        // Rows without an itemCode are left untouched.
        if (itemCode.Equals(string.Empty))
            return;

        if (fieldName.Equals(StringTable.GetString(1114663655)))
        {
            // Both flags are set before the price cell is written. If that write raises the
            // cell-changed event, the price and discount prompts are skipped once.
            isInitialized = true;
            amountAdjusted = true;
            unit = e.Value.ToString();

            price = pricingService.GetPrice(itemCode, unit, categoryEdit.Text, Convert.ToDecimal(amountEdit.EditValue));
            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
            // The marker column gets the same value that a No answer or a warning gives in the
            // price branch.
            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372032), StringTable.GetString(1114674954));

            // Tax is computed from the total as it stands in the row, with the row's stored rate
            // and type.
            decimal total = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804)));
            decimal taxRate = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
            string taxType = Convert.ToString(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)));
            decimal taxAmount = pricingService.CalculateTax(total, taxRate, taxType);
            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), taxAmount);

            // The unit factor is looked up again for the new unit and stored for later amount
            // calculations in AddLine and OnValidateRow.
            decimal factor = pricingService.GetUnitFactor(itemCode, unit, 1);
            itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372093), factor);
        }
    }

    /// <summary>
    /// Validates a row as the user leaves it: it rejects rows without a code, normalises the
    /// quantity and, for flagged rows, may open LineEditorForm.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity = 0;
        decimal price = 0;
        decimal discount = 0;
        decimal factor = 0;
        string flag = string.Empty;
        string status = string.Empty;
        string itemCode = string.Empty;
        string lineId = string.Empty;
        decimal amount;

        // A failed read leaves the remaining values at zero or empty. Quantity, price and discount
        // go through ValueConverter, while factor uses Convert.ToDecimal.
        try
        {
            quantity = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
            price = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786)));
            discount = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
            flag = Convert.ToString(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769599)));
            itemCode = Convert.ToString(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
            lineId = Convert.ToString(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114679833)));
            status = Convert.ToString(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114638846)));
            factor = Convert.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1115372093)));
        }
        catch (Exception) { }

        // A row without a code is marked invalid and a key sequence is sent. The method does not
        // return here, so the quantity is still written back below.
        if (itemCode.Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(1114641750));
        }

        if (flag.Equals(StringTable.GetString(1114675194)))
        {
            // Flagged rows are floored before the absolute value is taken: 2.7 becomes 2, and -2.7
            // becomes -3 and then 3.
            quantity = Math.Floor(quantity);
            // The editor opens only when isPosted is set. isPosted is cleared at the end of the
            // method, so each setting opens at most one editor.
            if (isPosted)
            {
                amount = factor * quantity;
                decimal cost = pricingService.CalculateBaseCost(price, amount);
                LineEditorForm editor = new LineEditorForm(itemCode, lineId, null, amount, branchCode, status, cost, detailTable);
                editor.ShowDialog();
            }
        }

        // The absolute quantity is written back to the row.
        quantity = Math.Abs(quantity);
        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);

        ApplyColumnFocus(true);
        // As in OnSelectionChanged, a negative handle unlocks the description column.
        if (e.RowHandle < 0)
            descriptionColumn.OptionsColumn.AllowEdit = true;
        isPosted = false;
    }
}
