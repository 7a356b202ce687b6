/*
 * Handles line editing for an entry form built on a DevExpress grid: posting a document's stored
 * lines, starting a new entry, deleting or opening the selected line, and recomputing a row's
 * amounts as its cells change. Cell edits go through HandleCellValueChanged, which either fills a
 * row from currentItem when the item column changes or recomputes amount and VAT through
 * UpdateLineAmount, and marks the row through MarkRowChanged. It shares the gridDirty flag with
 * UpdateSelectionState, so totals are recomputed again on the next selection change. The line key
 * and line number written when a row is first filled are what DeleteRecord and EditRecord later
 * read to identify the line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class EntryEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Selects the rows for documentCode, then posts each row through priceCalculator according to
    /// AppSettings.CurrentPostingMode. Standard mode posts a transfer, a stock-out and a stock
    /// entry, and Simple mode posts one sale with the amount net of tax. In any other mode the rows
    /// are walked but nothing is posted. The writer is passed by ref to every posting call, so the
    /// caller sees whatever instance those calls leave in it.
    /// </summary>
    private void PostLedgerRows(string documentCode, ref RecordWriter3 writer)
    {
        DataTable rows;
        string storeCode;
        string query = StringTable.Get(1115461057);

        rows = null;
        // The writer is put into Select action before the query and parameter are set, and the
        // same instance is then handed to the posting calls.
        writer.Reset(RecordWriter3.BatchAction.Select);
        writer.SetQuery(query);
        writer.AddParameter(StringTable.Get(1114679816), documentCode);
        // A positive return from Fill ends the method before anything is posted and sets writer to
        // null, so the caller drops the whole batch. A null table after Fill also posts nothing.
        if (writer.Fill(ref rows) > 0)
        {
            writer = null;
            return;
        }

        if (rows == null)
            return;

        foreach (DataRow row in rows.Rows)
        {
            storeCode = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
            // A Standard row ends with continue, so the Simple check below is reached only when
            // the mode is not Standard.
            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Standard)
            {
                string lineUnit = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                decimal unitCost = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);

                priceCalculator.PostTransfer(storeCode, documentCode,
                    ValueConverter.ToText(row[StringTable.Get(1115295113)]), lineUnit, ref writer);
                // The stock-out quantity is the row's quantity with its sign flipped, e.g. a
                // quantity of 5 is posted as -5.
                priceCalculator.PostStockOut(ValueConverter.ToText(row[StringTable.Get(1115346733)]),
                    ValueConverter.ToText(row[StringTable.Get(1115378684)]),
                    ValueConverter.ToText(row[StringTable.Get(1114663675)]),
                    ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]) * decimal.MinusOne,
                    ValueConverter.ToText(row[StringTable.Get(1114663655)]), unitCost, ref writer);
                // The stock entry takes the party from the form's lastPartyId rather than from the
                // row, uses a different quantity column, also negated, and uses the same unitCost
                // as the stock-out.
                priceCalculator.PostStockEntry(lineUnit, lastPartyId,
                    ValueConverter.ToText(row[StringTable.Get(1114663403)]),
                    decimal.MinusOne * ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]), unitCost,
                    ValueConverter.ToText(row[StringTable.Get(1114682231)]), false, ref writer);
                continue;
            }

            if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Simple)
            {
                decimal lineTotal = ValueConverter.ToDecimal(row[StringTable.Get(1114666594)]);
                // The posted amount is the line total minus the tax from CalculateTax, e.g. a
                // total of 118 with tax computed as 18 posts 100.
                decimal netAmount = lineTotal - priceCalculator.CalculateTax(lineTotal,
                    ValueConverter.ToDecimal(row[StringTable.Get(1114887345)]),
                    ValueConverter.ToText(row[StringTable.Get(1114773093)]));
                string unitCode = ValueConverter.ToText(row[StringTable.Get(1115378684)]);

                // amountEdit2.Text is read from the form, so every row in the loop posts the same
                // value for that argument.
                priceCalculator.PostSale(unitCode, storeCode, documentCode, amountEdit2.Text,
                    ValueConverter.ToText(row[StringTable.Get(1114663214)]),
                    ValueConverter.ToDecimal(row[StringTable.Get(1114679962)]),
                    ValueConverter.ToText(row[StringTable.Get(1114663403)]), netAmount,
                    ValueConverter.ToDecimal(row[StringTable.Get(1114887407)]), ref writer);
            }
        }

        rows = null;
    }

    /// <summary>
    /// Runs the SaveRecord overload that takes a flag and an out string, with the wait indicator
    /// shown around it.
    /// </summary>
    private void RefreshGrid(object pSender, EventArgs e)
    {
        ValueConverter.ShowWait();
        string result = string.Empty;
        // The result text is not used after the save.
        SaveRecord(true, out result);
        ValueConverter.HideWait();
    }

    /// <summary>
    /// Starts a new entry rather than saving one. The Edit permission check also assigns
    /// ReferenceCode through its out argument, and a failed check returns before anything on the
    /// form changes.
    /// </summary>
    private void SaveRecord(object pSender, EventArgs e)
    {
        if (!permissionChecker.HasAccess(StringTable.Get(1115457845), PermissionChecker.AccessLevel.Edit, true, out ReferenceCode))
            return;

        #region code

        // Starting a new entry is refused while the form is already adding or editing.
        if (editMode == ValueConverter.EditMode.New || editMode == ValueConverter.EditMode.Edit)
        {
            // The refusal message includes the current code from codeEdit.
            MessageBox.Show(String.Format(StringTable.Get(1114701672), codeEdit.EditValue), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        editMode = ValueConverter.EditMode.New;

        // The form is reset before the mode buttons and the default number are applied, so they
        // reflect the New mode.
        ResetForm();
        ApplyEditMode();
        SetDefaultNumber();
        #endregion
    }

    /// <summary>
    /// Deletes the whole document through DeleteDocument; single grid lines are removed by
    /// DeleteRecord.
    /// </summary>
    private void OnDeleteDocumentClick(object pSender, EventArgs e)
    {
        ValueConverter.ShowWait();
        // The wait indicator wraps the whole delete and is hidden afterwards.
        DeleteDocument(true);
        ValueConverter.HideWait();
    }

    private void CloseForm(object pSender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Removes the selected grid line after a Yes/No confirmation, together with the entries in
    /// entryTable that share its line key.
    /// </summary>
    private void DeleteRecord(object pSender, EventArgs e)
    {
        #region code

        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineKey = string.Empty;
        string documentCode = recordId.Trim();
        try
        {
            // With no selection, the [0] index throws; the empty catch leaves itemCode empty, so
            // the method returns below without a message.
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675))).ToString();
            lineKey = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833))).ToString();
        }
        catch (Exception)
        {

        }

        if (itemCode.Equals(String.Empty))
            return;

        // The line status check runs only when recordId, trimmed and upper-cased, differs from one
        // fixed string; a status of 2 refuses the deletion with a message.
        if (recordId.Trim().ToUpper() != StringTable.Get(1114698587))
        {
            if (priceCalculator.GetLineStatus(documentCode, itemCode, lineKey, referenceId) == 2)
            {
                MessageBox.Show(String.Format(StringTable.Get(1115374050), itemCode), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        if (MessageBox.Show(String.Format(StringTable.Get(1114641592), itemCode), AppInfo.MessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // The grid row goes first, then the entryTable entries for the same line key, then the
            // remaining rows are renumbered and totals recalculated, so the totals are computed
            // from the final set of rows.
            gridView.DeleteRow(rowHandle);
            gridView.SelectRow(rowHandle);
            UiHelper.RemoveRowsMatchingCode(entryTable, lineKey);
            ValueConverter.RenumberRows((DataTable)grid.DataSource);
            CalculateTotals();
        }

        #endregion
    }

    /// <summary>
    /// Gathers the selected line's fields and opens DetailForm modally for it; MarkAsEdited runs
    /// only when the dialog reports it was accepted.
    /// </summary>
    private void EditRecord(object pSender, EventArgs e)
    {
        #region code
        int rowHandle = -1;
        string itemCode = string.Empty;
        string storeCode;
        string lineStatus = string.Empty;
        string itemType = string.Empty;
        string lineKey = string.Empty;
        string unit = string.Empty;
        storeCode = string.Empty;
        string binCode = string.Empty;
        decimal quantity;
        quantity = default(decimal);
        decimal conversionRate;
        conversionRate = default(decimal);

        // All reads share one try, so a failure part way leaves every later value at its default;
        // for example, if the conversion rate cast throws, conversionRate stays 0 and the total
        // passed on is 0. PrepareDiscount is also skipped if an earlier read fails.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675))).ToString();
            lineKey = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833))).ToString();
            storeCode = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1115346733))).ToString();
            unit = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655))).ToString();
            itemType = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599))).ToString();
            // The (decimal) casts succeed only when the cell holds a boxed decimal; any other type
            // throws and is swallowed by the catch.
            quantity = (decimal)(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114698715)));
            lineStatus = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846))).ToString();
            binCode = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1115303027))).ToString();
            priceCalculator.PrepareDiscount(itemCode, unit, statusEdit.Text, Convert.ToDecimal(amountEdit.EditValue));
            conversionRate = (decimal)(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115372093)));
        }
        catch (Exception)
        {

        }

        if (itemCode.Equals(string.Empty))
        {
            MessageBox.Show(String.Format(StringTable.Get(1115377273)), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // Rows of one particular item type are refused with a message before any linked entries
        // are loaded.
        if (itemType.Equals(StringTable.Get(1114674954)))
        {
            MessageBox.Show(String.Format(StringTable.Get(1115377172)), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Linked entries for the line's store are loaded before the dialog opens.
        LoadLinkedEntries(storeCode);
        // The dialog receives quantity scaled by the unit conversion rate, e.g. a rate of 12 and a
        // quantity of 3 give 36.
        decimal total = conversionRate * quantity;

        DetailForm detailForm = new DetailForm(itemCode, lineKey, null, storeCode, recordId, binCode, total, referenceId, lineStatus, entryTable, postingTable);
        detailForm.ShowDialog();
        if (detailForm.IsAccepted())
        {
            MarkAsEdited();
        }

        #endregion
    }

    /// <summary>
    /// Runs on selection change. It locks or unlocks editableColumn, applies totals deferred by
    /// cell edits, enables the delete button only for one item type, and loads the item's picture
    /// and status choices.
    /// </summary>
    private void UpdateSelectionState(object pSender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string itemType = string.Empty;

        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675))).ToString();
            itemType = (gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599))).ToString();
        }
        catch (Exception)
        {

        }

        // editableColumn stays editable only when nothing is selected and rowHandle keeps its -1
        // default.
        if (rowHandle < 0)
            editableColumn.OptionsColumn.AllowEdit = true;
        else
            editableColumn.OptionsColumn.AllowEdit = false;

        // gridDirty is set by HandleCellValueChanged; totals are recomputed here once and the flag
        // cleared, so repeated selection changes do not recompute them.
        if (gridDirty)
        {
            CalculateTotals();
            gridDirty = false;
        }

        if (itemCode.Equals(string.Empty))
        {
            deleteButton.Enabled = false;
            return;
        }

        // The delete button is enabled only for rows whose item type equals one fixed value.
        if (itemType.Equals(StringTable.Get(1114675194)))
        {
            deleteButton.Enabled = true;
        }
        else
        {
            deleteButton.Enabled = false;
        }

        // Once the row has an item code, the column is locked whatever the rowHandle check above
        // chose.
        editableColumn.OptionsColumn.AllowEdit = false;

        itemLookup.LoadPictureAndCaption(itemCode, logoEdit, infoLabel);
        // statusRepository is refilled for the selected item, so the status choices follow the
        // current row.
        appData.FillRepositoryByQuery(statusRepository, itemCode);
    }

    /// <summary>
    /// Dispatches on the changed column's field name. The item column refills the whole row from
    /// currentItem; quantity, price and discount recompute the amount and VAT; the VAT rate column
    /// recomputes VAT alone; a few columns only mark the row changed. Totals are recomputed after
    /// any column.
    /// </summary>
    private void HandleCellValueChanged(object pSender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        #region code

        decimal price, vatRate;
        string vatCode;
        decimal amount, quantity, vatAmount, discountRate;
        string lineStatus;
        object newValue = e.Value;
        quantity = default(decimal);
        price = default(decimal);
        discountRate = default(decimal);
        amount = default(decimal);
        vatAmount = default(decimal);
        vatRate = default(decimal);
        string itemName = string.Empty;
        string unit = string.Empty;
        string itemCode = string.Empty;
        string itemType = string.Empty;
        string note = string.Empty;
        lineStatus = string.Empty;
        string groupCode = string.Empty;
        string storeCode = string.Empty;
        string binCode = string.Empty;
        string secondUnit = string.Empty;
        string category = string.Empty;
        decimal basePrice = default(decimal);
        decimal costPrice = default(decimal);
        int lineNumber = 0;
        int existingLineNo = -1;
        string lineKey;
        decimal conversionRate = default(decimal);
        vatCode = string.Empty;

        try
        {
            // The status is read before any branch runs, so MarkRowChanged below compares against
            // the status the row had before this edit.
            lineStatus = (gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846))).ToString();
        }
        catch (Exception)
        {

        }

        if (e.Column.FieldName.Equals(StringTable.Get(1114663675)))
        {
            // All item values are copied from currentItem before Reset clears it, so they must be
            // read here in this event.
            itemCode = currentItem.GetCode();
            itemName = currentItem.GetName();
            unit = currentItem.GetUnit();
            itemType = currentItem.GetItemType();
            price = currentItem.GetPrice();
            note = currentItem.GetNote();
            groupCode = currentItem.GetGroupCode();
            category = currentItem.GetCategory();
            storeCode = currentItem.GetStoreCode();
            binCode = currentItem.GetBinCode();
            // secondUnit starts equal to the item's unit; RecalculateAmounts later converts prices
            // from this unit when the unit cell changes.
            secondUnit = currentItem.GetUnit();
            basePrice = currentItem.GetBasePrice();
            costPrice = currentItem.GetCostPrice();
            discountRate = currentItem.GetDiscountRate();
            // VAT rate and code come from the item only when discountTypeEdit matches one fixed
            // value; in every other case the rate is 0 and vatCode stays empty.
            if (discountTypeEdit.Text.Equals(StringTable.Get(1115022791)))
            {
                vatRate = currentItem.GetVatRate();
                vatCode = currentItem.GetVatCode();
                vatAmount = default(decimal);
            }
            else if (discountTypeEdit.Text.Equals(StringTable.Get(1114841010)))
            {
                vatRate = default(decimal);
                vatAmount = default(decimal);
            }
            else
            {
                vatRate = default(decimal);
                vatAmount = default(decimal);
            }
            currentItem.Reset();

            lineNumber = ValueConverter.GetMaxLineNumber(lineTable);
            // Quantity defaults to 1. If either read throws, existingLineNo stays -1 and the row
            // is handled as a new line.
            quantity = decimal.One;
            try
            {
                quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                existingLineNo = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
            }
            catch (Exception)
            {
            }

            price = Math.Round(price, AppSettings.AmountDecimals);
            basePrice = Math.Round(basePrice, AppSettings.AmountDecimals);
            // VAT is computed on the discounted, rounded amount, e.g. quantity 2, price 50 and
            // discount 10 give 2 × (50 − 5) = 90.
            vatAmount = priceCalculator.CalculateVat(Math.Round(quantity * (price - discountRate / 100m * price), AppSettings.AmountDecimals), vatRate, vatCode);
            conversionRate = priceCalculator.GetConversionRate(itemCode, unit, decimal.One);
            lineKey = string.Empty;

            // A row without a positive line number is new; only new rows get a line key, a line
            // number and the VAT, conversion and code values below.
            bool isNewLine = existingLineNo <= 0;
            if (isNewLine)
            {
                string separator = StringTable.Get(1114678098);
                itemCount++;
                lineNumber++;
                // The key joins the separator, amountEdit2.Text, the current tick count and the
                // incremented itemCount, so two rows created within the same tick still get
                // different keys.
                lineKey = separator + amountEdit2.Text + separator + DateTime.Now.Ticks.ToString() + separator + itemCount.ToString();
                // The new-line status is written only when the row has no status yet.
                if (lineStatus.Equals(string.Empty))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), lineKey);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), lineNumber);
            }

            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), itemName);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unit);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), discountRate);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), vatRate);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), itemType);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), note);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), groupCode);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), category);
            // This field is cleared every time the item on the row changes.
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115346733), storeCode);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115303027), binCode);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114882093), costPrice);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114882108), secondUnit);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114737381), basePrice);

            if (isNewLine)
            {
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), vatAmount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), conversionRate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), vatCode);
                if (AppSettings.StampEditTime)
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
                }
                // After a new line is filled, editableColumn is locked as UpdateSelectionState
                // does for rows with an item.
                editableColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // For an existing line the VAT amount is reset to 0, while its conversion rate and
                // VAT code keep their earlier values.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), 0);
            }

            appData.FillRepositoryByQuery(statusRepository, itemCode);
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115415788)))
        {
            try
            {
                // Editing this field changes no amounts; it only marks the row changed.
                MarkRowChanged(e.RowHandle, lineStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114698715)))
        {
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.AmountDecimals);
                vatCode = (gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174))).ToString();
                // The absolute value is used for the amount, e.g. a typed -3 is priced as 3; the
                // quantity cell itself is not rewritten here.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                discountRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                UpdateLineAmount(e.RowHandle, quantity, price, discountRate, vatCode, lineStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663786)))
        {
            try
            {
                // The new price is made non-negative and rounded to AppSettings.AmountDecimals
                // before the amount is recomputed.
                price = Math.Round(Math.Abs(Convert.ToDecimal(newValue)), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                discountRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                vatCode = (gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174))).ToString();
                UpdateLineAmount(e.RowHandle, quantity, price, discountRate, vatCode, lineStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760780)))
        {
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.AmountDecimals);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                vatCode = (gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174))).ToString();
                // A negative discount is used as its absolute value, e.g. -10 acts as 10 percent.
                discountRate = Math.Abs(Convert.ToDecimal(newValue));
                UpdateLineAmount(e.RowHandle, quantity, price, discountRate, vatCode, lineStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760759)))
        {
            try
            {
                // A VAT rate change keeps the stored amount and recomputes only the VAT amount
                // from it.
                amount = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804))), AppSettings.AmountDecimals);
                vatRate = Math.Abs(Convert.ToDecimal(newValue));
                vatCode = (gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174))).ToString();
                vatAmount = priceCalculator.CalculateVat(amount, vatRate, vatCode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), vatAmount);
                MarkRowChanged(e.RowHandle, lineStatus);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203)))
        {
            try
            {
                // Changes to these two fields only mark the row changed.
                MarkRowChanged(e.RowHandle, lineStatus);
            }
            catch (Exception)
            {
            }
        }

        // Totals are recomputed after every edit, including columns no branch matched, and
        // gridDirty makes the next selection change recompute them once more.
        CalculateTotals();
        gridDirty = true;
        #endregion
    }

    /// <summary>
    /// Computes the discounted line amount, rounded to AppSettings.AmountDecimals, e.g. quantity 3,
    /// price 20 and discount 25 give 3 × 15 = 45. The amount is written before the VAT is computed,
    /// so VAT uses the new amount together with the rate already on the row.
    /// </summary>
    private void UpdateLineAmount(int rowHandle, decimal quantity, decimal price, decimal discountRate, string vatCode, string lineStatus)
    {
        decimal amount = Math.Round(quantity * (price - discountRate / 100m * price), AppSettings.AmountDecimals);
        gridView.SetRowCellValue(rowHandle, StringTable.Get(1114637804), amount);
        MarkRowChanged(rowHandle, lineStatus);
        decimal vatRate = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760759)));
        decimal vatAmount = priceCalculator.CalculateVat(amount, vatRate, vatCode);
        gridView.SetRowCellValue(rowHandle, StringTable.Get(1114833634), vatAmount);
    }

    /// <summary>
    /// A row whose status equals the value given to new lines keeps it; any other status, empty
    /// included, is replaced by a second fixed status.
    /// </summary>
    private void MarkRowChanged(int rowHandle, string lineStatus)
    {
        if (!lineStatus.Equals(StringTable.Get(1114642196)))
        {
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
        }
    }

    /// <summary>
    /// On a cell change, when the focused column is the unit column, reprices the row from its base
    /// price for the new unit, recomputes VAT and refreshes the conversion rate. A customer must be
    /// chosen first.
    /// </summary>
    private void RecalculateAmounts(object pSender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unit = string.Empty;
        decimal price;
        string secondUnit = string.Empty;
        string focusedField = string.Empty;
        price = default(decimal);
        decimal basePrice;
        basePrice = default(decimal);

        if (customerLookup.EditValue == null || customerLookup.EditValue.Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1115460243), AppInfo.MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Without a customer a message is shown, a fixed key sequence is sent to the form and
            // nothing is recalculated.
            SendKeys.Send(StringTable.Get(1114641750));
            return;
        }

        try
        {
            itemCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            secondUnit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114882108)));
            basePrice = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114737381)));
            // The branch below tests the focused column, not e.Column, so the repricing depends on
            // which column has focus when the event fires.
            focusedField = gridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (itemCode.Equals(string.Empty))
            return;

        // The price is converted from the row's secondUnit to the newly chosen unit, starting from
        // basePrice, then rounded.
        if (focusedField.Equals(StringTable.Get(1114663655)))
        {
            unit = e.Value.ToString();
            price = priceCalculator.CalculatePrice(itemCode, secondUnit, unit, basePrice);
            price = Math.Round(price, AppSettings.AmountDecimals);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), price);

            // VAT is recomputed from the amount cell as it is stored when this line runs, with the
            // row's current rate and code.
            decimal amount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
            decimal vatRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            string vatCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
            decimal vatAmount = priceCalculator.CalculateVat(amount, vatRate, vatCode);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), vatAmount);

            // The conversion rate is refreshed for the new unit, and EditRecord later multiplies
            // the quantity by it.
            decimal conversionRate = priceCalculator.GetConversionRate(itemCode, unit, decimal.One);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), conversionRate);
        }
    }
}
