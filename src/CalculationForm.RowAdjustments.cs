/*
 * Adjusts the grid rows and header values of the calculation form. Rows live in entryTable, which
 * the grid view shows, and they are grouped by STKCODE, with ACT marking active rows and SN
 * marking the row kind. Edits to quantity, price and discount cells are forced to be non-negative,
 * and a selected row can be repriced through a reference prompt. A group of record fields is sent
 * to an ItemRecord dialog and read back only when that dialog is accepted. Other handlers drive
 * the search box, look up a PLU price, and read or round the amount editor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class CalculationForm : XtraForm
{
    /// <summary>
    /// Recomputes the TBQTY total for one stock code on its "APR4SN" summary row, or removes that
    /// row once no active quantity is left.
    /// </summary>
    private void SyncRowAmount(System.String itemCode, System.String itemKey)
    {
        System.Decimal activeQuantity;

        // The returned index is treated as 1-based, because the row is read below as Rows[rowIndex
        // - 1]. A result of -1 means no summary row exists, and then nothing happens.
        System.Int32 rowIndex = ValueConverter.FindRowIndex(entryTable, 
            "STKCODE", 
            "DESCP", 
            "UOM", 
            itemCode, 
            itemKey, 
            "APR4SN");

        // Check if Data Grid view already have
        if (rowIndex != -1)
        {
            activeQuantity = 0;
            // Adds QTY from every active row with the same stock code. For example, active rows of
            // 2 and 3 plus an inactive row of 4 give 5.
            foreach (System.Data.DataRow row in entryTable.Rows)
            {
                System.String rowCode = ValueConverter.ToStr(row["STKCODE"]);
                System.Boolean isActive = ValueConverter.ToBool(row["ACT"]);

                if (rowCode.Equals(itemCode))
                {
                    if (isActive)
                    {
                        // Current Active Quantity
                        activeQuantity += ValueConverter.ToDecimal(row["QTY"]);
                    }
                }
            }

            System.Data.DataRow targetRow = entryTable.Rows[rowIndex - 1];
            // A total of zero or less means no active rows remain. The summary row is removed, and
            // the table behind the grid is reindexed so its row numbering stays continuous.
            if (activeQuantity <= 0)
            {
                // Remove the row
                entryTable.Rows.Remove(targetRow);
                ValueConverter.ReindexRows((System.Data.DataTable)itemGrid.DataSource);
            }
            else
            {
                // Reasign 
                targetRow["TBQTY"] = activeQuantity;
            }
        }
    }

    /// <summary>
    /// Gives the timestamp for the entry. New entries keep the picked day and take the hour, minute
    /// and second from the current clock, so a picked day at midnight becomes that day at the
    /// current time. Other modes use the editor value unchanged.
    /// </summary>
    private System.DateTime GetEntryDate()
    {
        System.DateTime entryDate;

        if (dateMode == ValueConverter.EditMode.New)
        {
            entryDate = new System.DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        }
        else
        {
            entryDate = dateEdit.DateTime;
        }

        return (entryDate);
    }

    /// <summary>
    /// Finds a PLU code for the typed code by going through the KEDAI_MEET_TEMP staging table.
    /// </summary>
    private System.String LoadReferenceCode()
    {
        System.String referenceCode;
        System.String codeText = codeEdit.Text.Trim();

        // The staging table is emptied first, so the join below only sees the row written for this
        // call.
        dataClient.Execute("delete from KEDAI_MEET_TEMP ");
        dataClient.Execute("@PAX", 
            (System.Object)codeText);

        System.Data.DataTable resultTable = null;
        referenceCode = System.String.Empty;

        // The join matches PLU_MAST on description, and LIMIT 1 returns at most one row.
        dataClient.Execute("select b.PLUCODE from KEDAI_MEET_TEMP as a inner join PLU_MAST as b ON b.DESCP = a.DESCP and b.STK_CODE='028' LIMIT 1", 
            ref resultTable, 
            true);

        // The loop keeps the last PLUCODE it reads. With no match, the result stays an empty
        // string.
        foreach (System.Object row in resultTable.Rows)
        {
            referenceCode = ValueConverter.ToStr(((System.Data.DataRow)row)["PLUCODE"]);
        }

        return (referenceCode);
    }

    /// <summary>
    /// Cleans a cell value when the grid raises its custom cell edit event. Negative values are
    /// written back as absolute values. Null and DBNull cells are left alone.
    /// </summary>
    private void HandleCustomRowCellEdit(System.Object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        System.String fieldName = e.Column.FieldName;
        System.Decimal quantityValue;
        System.Object cellValue;
        System.Decimal amountValue;
        System.Int32 rowHandle = e.RowHandle;

        cellValue = e.CellValue;
        if (cellValue == null)
        {
            return;
        }

        if (cellValue == System.DBNull.Value)
        {
            return;
        }


        if (fieldName.Equals("QTY"))
        {
            quantityValue = default(System.Decimal);
            quantityValue = System.Convert.ToDecimal(cellValue);

            // Check for blank quantity
            if (quantityValue <= 0)
            {
                // In SALES mode a zero quantity becomes 1. A negative value is also written back
                // here unchanged, and the check below then makes it positive, so -3 ends up as 3.
                if (AppSettings.CurrentMode.Equals("SALES"))
                {
                    if (quantityValue == 0)
                    {
                        quantityValue = 1;
                    }

                    // Reasisn quantity
                    gridView.SetRowCellValue(rowHandle, fieldName, quantityValue);
                }

                // This runs in every mode. In SALES mode it can only act on the negative value
                // left by the block above.
                if (quantityValue < 0)
                {
                    quantityValue = System.Math.Abs(quantityValue);
                    gridView.SetRowCellValue(rowHandle, fieldName, quantityValue);
                    return;
                }
            }
            // Check for other field apart from Quantity 
        }
        else if (fieldName.Equals("PRICE1") || fieldName.Equals("DISCA") || fieldName.Equals("DISCB") || fieldName.Equals("DISCC") || fieldName.Equals("DISCD") || fieldName.Equals("DISCE"))
        {
            // Minus
            amountValue = default(System.Decimal);
            amountValue = System.Convert.ToDecimal(cellValue);
            // A negative price or discount, such as -2.5, becomes 2.5. hasChanges is cleared
            // before the write-back.
            if (amountValue < 0)
            {
                amountValue = System.Math.Abs(amountValue);
                hasChanges = false;

                // Reasisn
                gridView.SetRowCellValue(rowHandle, fieldName, amountValue);
            }
        }
    }

    /// <summary>
    /// Reprices the selected row after the user confirms a reference in the FieldValidator2 prompt.
    /// The user must first pass the "Change Product" access check.
    /// </summary>
    private void PostSelectedRow(System.Object sender, System.EventArgs e)
    {

        if (!accessChecker.HasAccess("(126) Sales 7.0 : Change Product", PermissionChecker.AccessLevel.Access, true))
        {
            return;
        }

        System.Int32 rowHandle = -1;
        System.String productCode = System.String.Empty;
        FieldValidator2 validator;
        System.Decimal price;
        System.String unit;
        System.String reference;

        reference = System.String.Empty;
        unit = System.String.Empty;
        price = default(System.Decimal);
        System.Decimal rowQuantity;
        rowQuantity = default(System.Decimal);

        // A missing selection or a null cell throws here and is swallowed. The empty product code
        // check below then reports the failure. If a later cell fails, values read earlier stay
        // set, and the quantity stays 0.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            productCode = gridView.GetRowCellValue(rowHandle, "STKCODE").ToString();
            gridView.GetRowCellValue(rowHandle, "DESCP").ToString();
            reference = gridView.GetRowCellValue(rowHandle, "REFERENCE").ToString();
            unit = gridView.GetRowCellValue(rowHandle, "UOM").ToString();
            rowQuantity = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, "QTY"));
        }
        catch (System.Exception)
        {
        }

        if (productCode.Equals(System.String.Empty))
        {
            MessageBox.Show(System.String.Format("Error selecting product, can't get product code."), 
                AppInfo.Title, 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Asterisk);
            return;
        }

        validator = new FieldValidator2(productCode);
        validator.SetReference(reference);
        // A return of 0 means the prompt was accepted. Any other result leaves the row unchanged.
        if (validator.ShowPrompt() == 0)
        {
            // The overload without a reference is used when the prompt returns an empty reference.
            // Otherwise the chosen reference is passed as well.
            if (validator.GetReference().Equals(System.String.Empty))
            {
                price = priceCalculator.GetPrice(productCode, 
                    customerLookup.EditValue.ToString(), 
                    unit, 
                    rowQuantity, 
                    categoryCombo.Text, 
                    System.Convert.ToDecimal(rateEdit.EditValue));
            }
            else
            {
                price = priceCalculator.GetPrice(productCode, 
                    customerLookup.EditValue.ToString(), 
                    unit, 
                    rowQuantity, 
                    categoryCombo.Text, 
                    System.Convert.ToDecimal(rateEdit.EditValue), 
                    validator.GetReference());
            }

            // Math.Round on a decimal rounds midpoints to even. With 2 price decimals, 12.345
            // becomes 12.34.
            price = System.Math.Round(price, AppSettings.PriceDecimals);
            gridView.SetRowCellValue(rowHandle, "PRICE1", price);
            gridView.SetRowCellValue(rowHandle, "REFERENCE", validator.GetReference());
            gridView.RefreshData();
        }
    }

    /// <summary>
    /// Sends the record fields to an ItemRecord dialog for the value chosen in customerLookup, and
    /// copies them back only if a selection is made.
    /// </summary>
    private void SaveRecord(System.Object sender, System.EventArgs e)
    {
        // An empty lookup stops here, and focus moves back to the lookup so the user can pick a
        // value.
        if (customerLookup.Text.Trim().Equals(System.String.Empty))
        {
            MessageBox.Show("Please select product.", 
                AppInfo.Title, 
                MessageBoxButtons.OK, 
                MessageBoxIcon.Asterisk);
            customerLookup.Focus();
            return;
        }

        ItemRecord record = new ItemRecord(customerLookup.EditValue.ToString());
        // Populate the Promotion Data
        record.SetKey(recordKey);
        record.SetName(recordName);
        record.SetGroup(recordGroup);
        record.SetCategory(recordCategory);
        record.SetOwner(recordOwner);
        record.SetRegion(recordRegion);
        record.SetStatus(recordStatus);
        record.SetSource(recordSource);
        record.SetNote(recordNote);
        record.SetQuantity(quantity);
        record.SetUnitPrice(unitPrice2);
        record.SetReference(recordReference);
        record.SetLevel(recordLevel);
        record.SetCode(recordCode);
        record.SetTaxable(isTaxable);
        record.SetTotalAmount(totalAmount);
        record.SetLabel(recordLabel);
        record.SetTag(recordTag);
        record.SetSubject(recordSubject);
        record.SetDetail(recordDetail);
        record.SetRemark(recordRemark);
        record.SetComment(recordComment);
        record.SetType(recordType);
        record.SetRecordClass(recordClass);
        record.SetSummary(recordSummary);

        // A return of 0 means a selection was made. Every field is then overwritten with the
        // dialog's values, even ones the user did not change.
        if (record.ShowSelection() == 0)
        {
            // Selected, Populate back
            recordKey = record.GetKey();
            recordName = record.GetName();
            recordGroup = record.GetGroup();
            recordCategory = record.GetCategory();
            recordOwner = record.GetOwner();
            recordRegion = record.GetRegion();
            recordStatus = record.GetStatus();
            recordSource = record.GetSource();
            recordNote = record.GetNote();
            quantity = record.GetQuantity();
            unitPrice2 = record.GetUnitPrice();
            recordReference = record.GetReference();
            recordLevel = record.GetLevel();
            recordCode = record.GetCode();
            isTaxable = record.IsTaxable();
            totalAmount = record.GetTotalAmount();
            recordLabel = record.GetLabel();
            recordTag = record.GetTag();
            recordSubject = record.GetSubject();
            recordDetail = record.GetDetail();
            recordRemark = record.GetRemark();
            recordComment = record.GetComment();
            recordType = record.GetType();
            recordClass = record.GetRecordClass();
            recordSummary = record.GetSummary();

            // The adjustment editor shows the returned total before draft mode is reset. The
            // record is then marked as loaded.
            adjustmentEdit.EditValue = totalAmount;
            ResetDraftMode();
            // Is Promotion
            hasLoadedRecord = true;
        }
    }

    /// <summary>
    /// Forwards the click to OpenPanelSxShowEditor with the same sender and arguments.
    /// </summary>
    private void HandleSaveClick(System.Object sender, System.EventArgs e)
    {

        OpenPanelSxShowEditor(sender, e);
    }

    /// <summary>
    /// On Enter, checks the typed code against the PLU records. It either reports that the code was
    /// not found, or hides the search box and puts the code into the lookup.
    /// </summary>
    private void HandleLookupKeyDown(System.Object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            System.String searchText;
            searchText = searchEdit.Text.Trim();
            // The check uses the trimmed text in its typed case, but the lookup is given the
            // upper-case form.
            if (itemResolver.HasRecordForCodeAndKey(searchText, "PLU") == -1)
            {
                MessageBox.Show(System.String.Format("'{0}' not selected.", searchText), 
                    AppInfo.Title, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);
                // The text is selected so the user can type over it at once.
                searchEdit.SelectAll();
                return;
            }

            // Hide the Searching Bar
            searchEdit.EditValue = System.String.Empty;
            searchEdit.Visible = false;
            customerLookup.EditValue = searchText.ToUpper();
        }
    }

    /// <summary>
    /// Hides the search box without changing the lookup value.
    /// </summary>
    private void HideSearchBox(System.Object sender, System.EventArgs e)
    {
        searchEdit.Visible = false;
    }

    /// <summary>
    /// Looks up one PLU price for a stock code and PLU code, then multiplies it by the multiplier.
    /// For example, a price of 4.50 times 3 gives 13.50. With no matching row, the result is 0.
    /// </summary>
    public System.Decimal CalculateAmount(System.String stockCode, System.String pluCode, System.Decimal multiplier)
    {
        new RecordWriter3();
        QueryRunner query = new QueryRunner(ConfigValues.Session);
        // The SQL is set before the two parameters are bound, and the query is then run into
        // resultTable.
        query.Execute("SELECT PRICE1 " + "FROM PLU_MAST " + "WHERE STKCODE =@STKCODE and PLUCODE=@PLU LIMIT 1");
        query.Execute("@STKCODE", (System.Object)stockCode);
        query.Execute("@PLU", (System.Object)pluCode);
        System.Data.DataTable resultTable = null;
        query.Execute("SELECT PRICE TO TABLE @TEMPDT;", ref resultTable, true);

        System.Decimal price;
        price = default(System.Decimal);

        foreach (System.Object row in resultTable.Rows)
        {
            // Populate Price
            price = ValueConverter.ToDecimal(((System.Data.DataRow)row)["PRICE"]);
        }
        return price * multiplier;
    }

    /// <summary>
    /// Removes the rows of one stock code by kind, and only when the opposite count for that code
    /// is zero.
    /// </summary>
    private void RemoveRowsForCode(System.String itemCode, System.Boolean removeActive)
    {
        System.Int32 activeCount = 0;
        System.Int32 inactiveCount = 0;
        // This first pass counts the active and inactive rows for the code before anything is
        // removed. Removing rows first would change these counts.
        foreach (System.Data.DataRow row in entryTable.Rows)
        {
            System.Boolean isActive = ValueConverter.ToBool(row["ACT"]);
            System.String rowCode = ValueConverter.ToStr(row["STKCODE"]);
            if (rowCode.Equals(itemCode))
            {
                if (isActive)
                {
                    activeCount = activeCount + 1;
                }
            }
            if (rowCode.Equals(itemCode) && (isActive ? false : true))
            {
                inactiveCount = inactiveCount + 1;
            }
        }

        // The rows are copied to a list first, because removing rows from entryTable.Rows while
        // enumerating it directly would break the loop.
        foreach (System.Data.DataRow row in entryTable.Rows.Cast<System.Data.DataRow>().ToList())
        {
            System.String rowCode = ValueConverter.ToStr(row["STKCODE"]);
            System.String rowStatus = ValueConverter.ToStr(row["SN"]);

            // With removeActive false, "sn" rows go only when the code has no inactive rows. With
            // removeActive true, "APR4SN" rows go only when it has no active rows. For example,
            // with 1 active row and 0 inactive rows, false removes the "sn" rows and true removes
            // nothing.
            if (!removeActive)
            {
                if (rowCode.Equals(itemCode) && rowStatus.Equals("sn") && inactiveCount <= 0)
                {
                    entryTable.Rows.Remove(row);
                }
            }
            else if (rowCode.Equals(itemCode) && rowStatus.Equals("APR4SN") && activeCount <= 0)
            {
                entryTable.Rows.Remove(row);
            }
        }
    }

    /// <summary>
    /// Returns the amount to use. Exempt forms return whatever amountEdit3 holds. With auto
    /// rounding on, the amount is rounded up and shown. Otherwise the amount already in the editor
    /// is read back.
    /// </summary>
    private System.Decimal ReadAmount(System.Decimal amount, System.Boolean unused)
    {
        System.Decimal result;
        result = default(System.Decimal);
        if (isExempt)
        {
            result = System.Convert.ToDecimal(amountEdit3.EditValue);
            return (result);
        }

        // The editor is zeroed before rounding, so any failed rounding leaves 0 both in the editor
        // and in the result.
        if (AppSettings.AutoRoundAmount)
        {
            // By default
            amountEdit3.EditValue = 0;
            if (UiHelper.TryRoundUpAmount(amount, ref result, false) == 0)
            {
                amountEdit3.EditValue = result;
            }
            else
            {
                // Set back to Zero
                amountEdit3.EditValue = 0;
                result = default (System.Decimal);
            }
        }
        else
        {
            result = System.Convert.ToDecimal(amountEdit3.EditValue);
        }

        return (result);
    }

    /// <summary>
    /// Releases the designer component container only on an explicit dispose, then lets the base
    /// form release its own resources.
    /// </summary>
    protected override void Dispose(System.Boolean disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
