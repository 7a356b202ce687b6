/*
 * Loads a saved document into the form, checks item rows against detail rows, queues stock and
 * ledger writes, and deletes a document. LoadRecord reads the header into the controls. It then
 * calls LoadDetails and LoadItems, which rebuild detailTable and itemsTable, and only after that
 * switches closeMode to UPDATE. LoadHeader and RebuildItemRows instead copy another reference's
 * header and items in as unsaved rows. SaveDetailRows and WriteLedgerEntries only queue commands
 * on a RecordWriter3 that the caller passes by ref, while DeleteDocument creates its own writer
 * and runs all its queued commands with one Execute call. The methods share the form's fields,
 * chiefly itemsTable, detailTable, closeMode, itemCount, entrySequence and branchCode.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class DocumentEditForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Validate form data before save
    /// </summary>
    /// <returns>
    /// 0 - Successful   1 - Error
    /// </returns>
    private int CheckAmountMismatches()
    {
        // message gathers one line per failing item, and errorCount decides whether it is ever
        // shown.
        string message;
        int errorCount;

        String itemName = string.Empty;

        message = string.Empty;

        int result;
        int recordedCount;
        decimal rate;

        rate = 0;
        recordedCount = 0;
        result = 0;

        errorCount = 0;

        //Check Data
        if (itemsTable == null)
            return 0;

        // A null itemsTable returns 0 above, so the form passes this check when no items were
        // loaded. Otherwise the message opens with a fixed header, gets item lines appended, and
        // is closed by the footer added after the loop.
        message = StringTable.ains(1115371967);

        // Only rows whose column matches the fixed value in the test below are checked. All other
        // item rows are ignored and can never raise an error.
        foreach (DataRow dr in itemsTable.Rows)
        {
            if (ValueConverter.ToText(dr[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                int quantity = ValueConverter.ToInt(dr[StringTable.ains(1114698715)]);
                itemName = ValueConverter.ToText(dr[StringTable.ains(1114663675)]);
                // Counts the detailTable rows whose code column equals this item row's code
                // column. Both tables use the same column name for that link.
                recordedCount = CountRowsByCode(ValueConverter.ToText(dr[StringTable.ains(1114679833)]));
                rate = ValueConverter.ToDecimal(dr[StringTable.ains(1115372093)]);

                // For example, quantity 3 and rate 2 expect 6 matching detail rows, and quantity
                // 2 and rate 2.5 expect 5. Any other row count flags the item.
                if (quantity * rate != recordedCount)
                {
                    // Each mismatched item adds one fragment naming the item and a second column
                    // of its row, so two bad items give two fragments between the header and the
                    // footer.
                    message = message + StringTable.ains(1114928185) + itemName + StringTable.ains(1114670877) + ValueConverter.ToText(dr[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                    errorCount++;
                }
            }
        }

        message = message + StringTable.ains(1115375209);
 
        if (errorCount > 0)
        {
            // With isReloadPending set, the dialog is suppressed but the method still returns 1. A
            // silent reload therefore fails the check just like an interactive save.
            if (!isReloadPending)
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

            // 1 means at least one item mismatched and 0 means all checked items matched. result
            // is never set to anything else.
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Scans every row of detailTable and counts those whose code column equals arc, using
    /// string.Equals, which is ordinal and case-sensitive. It returns 0 when nothing matches. For
    /// example, three detail rows carrying the code "A5" give 3 for arc "A5" and 0 for "a5".
    /// detailTable must already be built, as LoadDetails does.
    /// </summary>
    private int CountRowsByCode(string arc)
    {
        int count = 0;

        foreach (DataRow dr in detailTable.Rows)
        {
            if (ValueConverter.ToText(dr[StringTable.ains(1114679833)]).Equals(arc))
                count++;
        }

        return count;
    }


    /// <summary>
    /// Queues one ledger line per source row with a positive amount. Nothing is executed here: each
    /// line is added to the caller's writer through WriteDetailLinesA. The mode string chooses
    /// which pair of text fragments goes into the query. A mode matching none of the six branches
    /// leaves both fragments empty, and the query is still built and run.
    /// </summary>
    private void WriteLedgerEntries(ref RecordWriter3 writer, string barc, string mode, string description, DateTime stockOutDate)
    {
        String date, @daterc;
        decimal amount;
        string quantity;
        String code = String.Empty;
        String reference = String.Empty;
        amount = decimal.Zero;
        quantity = String.Empty;

        date = String.Empty;
        @daterc = String.Empty;

        // The first and sixth mode values pick the same pair of fragments, and the second mode
        // shares its second fragment with them. Only the first fragment tells those first two
        // apart.
        if (mode.Equals(StringTable.ains(1114689329)))
        {
            date = StringTable.ains(1114928521);
            @daterc = StringTable.ains(1114928560);
        }
        else if (mode.Equals(StringTable.ains(1114680627)))
        {
            date = StringTable.ains(1114928558);
            @daterc = StringTable.ains(1114928560);
        }
        else if (mode.Equals(StringTable.ains(1114927692)))
        {
            date = StringTable.ains(1114927687);
            @daterc = StringTable.ains(1114927717);
        }
        else if (mode.Equals(StringTable.ains(1114927639)))
        {
            date = StringTable.ains(1114927618);
            @daterc = StringTable.ains(1114927658);
        }
        else if (mode.Equals(StringTable.ains(1114927652)))
        {
            date = StringTable.ains(1114927825);
            @daterc = StringTable.ains(1114927857);
        }
        else if (mode.Equals(StringTable.ains(1115371640)))
        {
            date = StringTable.ains(1114928521);
            @daterc = StringTable.ains(1114928560);
        }

        code = codeEdit.Text.Trim();
        // Builds the query text by joining fixed pieces, the configured rounding precision and the
        // two mode fragments. The date fragment appears twice. The code from codeEdit is passed
        // only as a bound parameter, on the SetValue call below.
        reference = StringTable.ains(1115375323) + date + StringTable.ains(1115375444) + AppSettings.MoneyRoundingDecimals.ToString()
                    + StringTable.ains(1115375503) + @daterc + StringTable.ains(1115374798)
                    + date;

        DataTable table = null;

        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetSql(reference);
        writer.SetValue(StringTable.ains(1114679816), code);

        // A Run result above zero is treated as a failed query, and the method returns without
        // queuing any lines.
        if (writer.Run(ref table) > 0)
        {
            return;
        }

        // Each returned row is turned into one ledger line. Rows whose amount is zero or negative
        // are skipped, and entrySequence does not advance for them.
        foreach (DataRow dr in table.Rows)
        {
            amount = ValueConverter.ToDecimal(dr[StringTable.ains(1114927170)]);
            quantity = ValueConverter.ToText(dr[StringTable.ains(1114927217)]);

            // For the sixth mode, quantity is replaced on every row by a value resolved from the
            // document type code of branchCode, whatever the row held.
            if (mode.Equals(StringTable.ains(1115371640)))
                quantity = JournalWriter3.ResolveCodeName(DocumentTypes.GetCode(branchCode));

            if (amount > decimal.Zero)
            {
                // The discount is subtracted only when both the action combo text and the
                // configured discount mode match their fixed values. The discount is rounded
                // first. For example, amount 100.00 with discount 12.345 at two decimals becomes
                // 100.00 - 12.35 = 87.65.
                if (actionComboEdit.Text.Equals(StringTable.ains(1115022791)))
                {
                    //Subtract Issue Discount
                    decimal itemDiscount = Math.Round(
                        ValueConverter.ToDecimal(dr[StringTable.ains(1114833634)]), AppSettings.MoneyRoundingDecimals,
                        MidpointRounding.AwayFromZero);
                    if (AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114680445)))
                        amount = amount - itemDiscount;
                }

                // The related-account override applies only to the second mode value, and only
                // when the setting is on. It replaces whatever the two earlier steps set.
                if (AppSettings.UseRelatedPostingAccount && mode.Equals(StringTable.ains(1114680627)))
                    quantity = configReader.QueryRelatedString(paymentCombo.EditValue.ToString());

                // Rounds half away from zero, so at two decimals 10.005 becomes 10.01. The
                // sequence counter then advances, so the first written line of a save gets the
                // counter's prior value plus one.
                amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
                entrySequence++;

                // entrySequence is a form field and is not reset here, so numbering continues
                // across calls that share a save. The writer is passed on by ref, so the line
                // joins the same batch.
                configReader.WriteDetailLinesA(quantity, amount, description, entrySequence, code, StringTable.ains(
                    1114674994), stockOutDate, StringTable.ains(1114679482), barc, Convert.ToString(descriptionEdit.EditValue),
                    Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue),
                    JournalWriter3.SettingKeyFour, String.Empty, ref writer);
            }

        }
    }


    /// <summary>
    /// Queues stock writes for every detailTable row through pricingService on the caller's writer.
    /// Each row is routed by its state column: the value RebuildItemRows assigns, the bulk value,
    /// or anything else. Rows loaded by LoadDetails carry a state that matches neither named value,
    /// so outside bulk mode they go to the last branch.
    /// </summary>
    private void SaveDetailRows(ref RecordWriter3 writer)
    {
        String referenceID = String.Empty;
        string barcode, stockCode = String.Empty;
        decimal qty;
        string referenceText = String.Empty;

        barcode = String.Empty;

        // Only in ADDITIONAL mode are the stored detail rows of this document read back. Any
        // stored stock code no longer present in detailTable gets a RemoveDroppedEntry queued
        // before the current rows are written.
        if (closeMode.Equals(ValueConverter.EditMode.ADDITIONAL))
        {
            referenceID = documentNumber.Trim();

            referenceText = StringTable.ains(1115374823);

            DataTable table = null;

            writer.Begin(RecordWriter3.BatchAction.Select);
            writer.SetSql(referenceText);
            writer.SetValue(StringTable.ains(1115346294), referenceID);

            // This return leaves the whole method, so a failed lookup also skips the write loop
            // below and nothing is queued.
            if (writer.Run(ref table) > 0)
            {
                return;
            }

            foreach (DataRow dr in table.Rows)
            {
                stockCode = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);

                // FindRowIndex returning -1 means the stored stock code has no row left in
                // detailTable.
                if (ValueConverter.FindRowIndex(detailTable, StringTable.ains(1115342924), stockCode) == -1)
                    pricingService.RemoveDroppedEntry(stockCode, ValueConverter.ToText(dr[StringTable.ains(1114663675)]),
                        ValueConverter.ToText(dr[StringTable.ains(1114679833)]), branchCode, ref writer);

            }

        }

        //Identify barcodes for stash
        if (isBulkMode)
        {
            // In bulk mode every row is forced to the bulk state first. All rows then take the
            // delete-and-rewrite branch, whatever state they were loaded with.
            foreach (DataRow dr in detailTable.Rows)
            {
                dr[StringTable.ains(1114638846)] = StringTable.ains(1115299487);
            }

        }

        foreach (DataRow dr in detailTable.Rows)
        {
            // referenceID is reset from codeEdit on every row. The document number assigned to it
            // in the ADDITIONAL block is therefore not used in this loop.
            referenceID = codeEdit.Text.Trim();
            qty = ValueConverter.ToDecimal(dr[StringTable.ains(1114663786)]);

            if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                // The barcode is the trimmed form code followed by the row's code, so form code
                // "D1" and row code "05" give "D105".
                barcode = referenceID + ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                //Get Barcodes from detailTable
                pricingService.urd(ValueConverter.ToText(dr[StringTable.ains(1115342924)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]),
                    barcode, referenceID, branchCode,
                    Convert.ToString(paymentCombo.EditValue), qty, ref writer);
            }
            else if (ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115299487)))
            {
                barcode = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);

                if (isBulkMode)
                {
                    stockCode = ValueConverter.ToText(dr[StringTable.ains(1115342924)]);
                
                    // Two deletes are queued ahead of the rewrite: the first filtered by stock
                    // code only, the second by stock code and barcode. They come before the urd
                    // and urj calls in the batch.
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
                    writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), stockCode,
                        StringTable.ains(1114674021));

                    writer.EndCommand();

                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115007464));
                    writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), stockCode,
                        StringTable.ains(1114745452));
                    writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), barcode,
                        StringTable.ains(1114674021));

                    writer.EndCommand();
                }

                pricingService.urd(ValueConverter.ToText(dr[StringTable.ains(1115342924)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]),
                    barcode, referenceID, branchCode,
                    Convert.ToString(paymentCombo.EditValue), qty, ref writer);

                pricingService.urj(barcode, ValueConverter.ToText(dr[StringTable.ains(1115342924)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]),
                    referenceID, ref writer);
                pricingService.urj(barcode, ValueConverter.ToText(dr[StringTable.ains(1115342924)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]),
                    referenceID, ref writer); //Duplicate function call
            }
            else
            {
                // Rows in any other state use the row's own code as the barcode and pass
                // documentNumber as well as referenceID.
                barcode = ValueConverter.ToText(dr[StringTable.ains(1114679833)]);
                pricingService.urf(ValueConverter.ToText(dr[StringTable.ains(1115342924)]), ValueConverter.ToText(dr[StringTable.ains(1114663675)]), barcode, documentNumber,
                    referenceID, branchCode, Convert.ToString(paymentCombo.EditValue), qty, ref writer);
            }

        }
    }

    #region Controler

    /// <summary>
    /// Retrieve details about Issue/Recieve Reference no.
    /// </summary>
    /// <param name="reference">
    /// Issue/Recieve No.
    /// </param>
    private void LoadRecord(string reference)
    {
        // Loads one saved document by reference. If the query fails (result above zero), the
        // method returns before ResetFields, so the form keeps its previous contents.
        dataAccess.SetSql(StringTable.ains(1115374758));
        dataAccess.AddParameter(StringTable.ains(1114698231), reference);

        DataTable table = null;
        if (dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
            return;

        // Fields are cleared before the row check below. A reference that returns no rows leaves
        // an empty form, and closeMode is not switched to UPDATE.
        ResetFields();

        // The history entry is written before any row is found, so it is recorded even for a
        // reference with no header row. skipSave suppresses it.
        if (!skipSave)
            catalogService.SaveHistory(reference, dataKey, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);

        if (table != null && table.Rows.Count > 0)
        {
            codeEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114679816)]);
            descriptionEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698511)]);
            // discountTypeText and paymentCombo are both filled from the same column.
            // ProcessDetailRows later passes discountTypeText on.
            discountTypeText = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115361941)]);
            paymentCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115361941)]);

            dateEdit.EditValue = ValueConverter.FromDbNull(table.Rows[0][StringTable.ains(1114686090)]);
            customerLookUp.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698741)]);
            referenceEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115372528)]);
            categoryEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681173)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698528)]);

            noteEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114686122)]);
            baseAmountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114645807)]);
            interestEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114760759)]);
            feeEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372470)]);
            amountEdit2.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372422)]);
            String dueDate;

            // When the boolean column holds a value, dueDateText becomes its lowercase text, e.g.
            // "true". Otherwise it falls back to the text column.
            if (ValueConverter.ToNullableBool(table.Rows[0][StringTable.ains(1115417916)]) != null)
            {
                dueDate = ValueConverter.ToBool(table.Rows[0][StringTable.ains(1115417916)]).ToString();
                dueDateText = dueDate.ToLower();
            }
            else
            {
                dueDateText = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115417890)]);
            }

            actionComboEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114887335)]);
            referenceCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115372455)]);
            sourceCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114919451)]);

            currentLabel = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114773093)]);
            categoryEdit2.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115371607)]);

            amountEdit3.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);
            // amountEdit3 and balanceAmount both come from the same column, so they start out
            // equal.
            balanceAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);

            // Any conversion error is swallowed. If only the span calculation fails, dueDateEdit
            // is already set but daysSpin keeps its old value. For example, a due date ten days
            // after the document date sets daysSpin to 10.
            try
            {
                dueDateEdit.EditValue = ValueConverter.ToDateTime(table.Rows[0][StringTable.ains(1115367395)]).Date;
                TimeSpan span = ValueConverter.ToDateTime(table.Rows[0][StringTable.ains(1115367395)]).Date
                    - ValueConverter.ToDateTime(table.Rows[0][StringTable.ains(1114686090)]).Date;
                daysSpin.Value = span.Days;
            }
            catch (Exception)
            {

            }

            // Details load before items, and each call rebuilds its own table. Either one returns
            // early if its query fails, leaving that table as it was.
            LoadDetails(reference);
            LoadItems(reference);

            // The mode is set to UPDATE (saved) only after both tables are loaded, so ApplyModeState
            // sees the loaded data.
            closeMode = ValueConverter.EditMode.UPDATE;
            ApplyModeState();

            decimal settledAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914924)]);
            decimal adjustedAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914846)]);

            // Once any settled or adjusted amount exists, the customer, category and amount fields
            // and the add button are locked.
            if (settledAmount + adjustedAmount > decimal.Zero)
            {
                customerLookUp.Properties.ReadOnly = true;
                addItemButton.Enabled = false;
                categoryEdit.Properties.ReadOnly = true;
                amountEdit.Properties.ReadOnly = true;
            }

            // The delete button is disabled after every load. A non-empty reference below also
            // disables the add button and the customer lookup.
            deleteButton.Enabled = false;

            if (!Convert.ToString(referenceEdit.EditValue).Equals(string.Empty))
            {
                deleteButton.Enabled = false;
                addItemButton.Enabled = false;
                customerLookUp.Enabled = false;
            }

            // Called with null sender and args, so the handler must not depend on them.
            OnSelectionChanged(null, null);

            ToggleRateInput();

        }
    }

    /// <summary>
    /// Retrieve information about Issues/Recieved for the given reference
    /// </summary>
    /// <param name="reference">
    /// Issue/Recieve no.
    /// </param>
    private void LoadItems(string reference)
    {
        // Rebuilds itemsTable from the saved items of reference. BuildItemsTable runs only after
        // the query succeeds, so a failed query keeps the old table.
        dataAccess.SetSql(StringTable.ains(1115374871));
        dataAccess.AddParameter(StringTable.ains(1114698231), reference);
        int itemNumber = 0;
        DataTable table = null;
        if (dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
            return;

        BuildItemsTable();
        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow dr = itemsTable.NewRow();

                // itemNumber comes from the digits of the row's code. Through the check at the end
                // of the loop, itemCount keeps the largest number seen, so codes X3, X7 and X5
                // leave itemCount at 7.
                itemNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114679833)])));

                dr[StringTable.ains(1114679833)] =
                    ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);

                // Loaded rows get one state value outside bulk mode and another in bulk mode.
                // SaveDetailRows later decides how to write each row from this column.
                if (!isBulkMode)
                {
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                }
                else
                {
                    dr[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                }

                dr[StringTable.ains(1114769599)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114769599)]);
                dr[StringTable.ains(1114682231)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114682231)]);
                dr[StringTable.ains(1114698683)] = ValueConverter.ToInt(table.Rows[i][StringTable.ains(1114698683)]);

                dr[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);

                dr[StringTable.ains(1114645252)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114645252)]);
                dr[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114698715)]);
                dr[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1115372148)]);

                dr[StringTable.ains(1114663655)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663655)]);

                dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114663786)]);
                dr[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760780)]);
                dr[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
                dr[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114637804)]);
                dr[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]);

                dr[StringTable.ains(1115372050)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115372050)]);
                dr[StringTable.ains(1115415788)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115415788)]);

                dr[StringTable.ains(1114663320)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663320)]);
                dr[StringTable.ains(1114676363)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114676363)]);
                // Every loaded item is given the same fixed value in this column.
                dr[StringTable.ains(1115372032)] = StringTable.ains(1114674954);

                // The rate amount is recomputed by CalculateRateAmount from the row's total, its
                // interest column and a text column, rather than read back as stored.
                dr[StringTable.ains(1114833634)] = pricingService.CalculateRateAmount(ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1114637804)]),
                    ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]),
                    ValueConverter.ToText(table.Rows[i][StringTable.ains(1114773093)]));

                dr[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1115372093)]);

                dr[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(table.Rows[i][StringTable.ains(1114887458)]);

                dr[StringTable.ains(1114771203)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114771203)]);

                // These two columns copy source columns that are also read for the rate amount
                // above, so they hold the values the row was loaded with.
                dr[StringTable.ains(1114887174)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114773093)]);
                dr[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]);

                itemsTable.Rows.Add(dr);

                // itemCount only grows here and is not reset by this method, so it never drops
                // below a value set earlier.
                if (itemNumber > itemCount)
                {
                    itemCount = itemNumber;
                }
            }

        }

        // The grid is bound after the table is filled, and RecalculateTotals then works from that
        // bound data.
        itemsGrid.DataSource = itemsTable;

        RecalculateTotals();

        table = null;
    }

    /// <summary>
    /// Retrieve revert barcodes information for given Si/RI no.
    /// </summary>
    /// <param name="reference">
    /// SI/RI no
    /// </param>
    private void LoadDetails(string reference)
    {
        // Detail rows are filtered by both the reference and the form's branchCode.
        dataAccess.SetSql(StringTable.ains(1115374186));
        dataAccess.AddParameter(StringTable.ains(1114698231), reference);
        dataAccess.AddParameter(StringTable.ains(1115374277), branchCode);

        DataTable table = null;
        if (dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
            return;

        BuildDetailsTable();

        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow dr = detailTable.NewRow();

                dr[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114679833)]);
                // Each loaded detail row gets the same state value as non-bulk item rows. Outside
                // bulk mode, SaveDetailRows writes these rows through its last branch.
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                dr[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114663675)]);

                dr[StringTable.ains(1115342924)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1115342924)]);
                dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114663786)]);

                detailTable.Rows.Add(dr);
            }

        }

        table = null;
    }

    /// <summary>
    /// Copies the header fields of another reference into the form, then rebuilds the item rows
    /// from it. codeEdit, closeMode and detailTable are left untouched, and nothing happens when
    /// the query fails or returns no rows.
    /// </summary>
    private void LoadHeader(string reference)
    {
        dataAccess.SetSql(StringTable.ains(1115374323));
        dataAccess.AddParameter(StringTable.ains(1114698231), reference);
        DataTable table = null;
        if (dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
            return;

        if (table != null)
        {
            if (table.Rows.Count > 0)
            {
                customerLookUp.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698741)]);
                categoryEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681173)]);
                amountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698528)]);

                paymentCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115361941)]);
                noteEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114686122)]);
                baseAmountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114645807)]);
                feeEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372470)]);
                currentLabel = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114773093)]);
                actionComboEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114887335)]);
                amountEdit3.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);

                RebuildItemRows(reference);
            }
        }
    }
    /// <summary>
    /// Retrieve stock information for Issue/Recieved
    /// </summary>
    /// <param name="reference">
    /// Issue/Recieve no
    /// </param>
    private void RebuildItemRows(string reference)
    {
        // Rebuilds itemsTable from reference's stock rows as rows that still need saving. A failed
        // query returns before the table is rebuilt.
        dataAccess.SetSql(StringTable.ains(1115374241));
        dataAccess.AddParameter(StringTable.ains(1114698231), reference);
        int i;

        DataTable table = null;
        if (dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
            return;

        BuildItemsTable();

        if (table != null)
        {
            for (i = 0; i < table.Rows.Count; i++)
            {
                DataRow dr;
                string itemCode = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114663675)]);
                // The new code joins a fixed piece, the description text, the item code, the same
                // fixed piece and a 1-based index. The third row of item "B" under description "X"
                // therefore ends in "XB", the fixed piece and "3".
                string code = StringTable.ains(1114678098)
                    + descriptionEdit.Text + itemCode + StringTable.ains(1114678098)
                    + (i + 1).ToString();

                dr = itemsTable.NewRow();

                dr[StringTable.ains(1114679833)] = code;
                // This state is the one SaveDetailRows routes to its first branch, and
                // RecalculateRates leaves it unchanged.
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                dr[StringTable.ains(1114769599)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114769599)]);

                dr[StringTable.ains(1114682231)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114682231)]);
                dr[StringTable.ains(1114698683)] = ValueConverter.ToInt(table.Rows[i][StringTable.ains(
                    1114698683)]);

                dr[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114663675)]);

                dr[StringTable.ains(1114645252)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114645252)]);
                // Both quantity-related columns are filled from the same single source column.
                dr[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1115374515)]);
                dr[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1115374515)]);

                dr[StringTable.ains(1114663655)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114663655)]);

                dr[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114663786)]);
                dr[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1114760780)]);
                dr[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1114637804)]);
                dr[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1114760759)]);

                // The source row's code is kept in this column, while the row's own code column
                // gets the generated code above.
                dr[StringTable.ains(1115372050)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114679833)]);

                dr[StringTable.ains(1115372032)] = StringTable.ains(1114674954); 
                
                dr[StringTable.ains(1114833634)] = pricingService.CalculateRateAmount(ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1114637804)]),
                    ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(1114760759)]),
                    ValueConverter.ToText(table.Rows[i][StringTable.ains(1114773093)]));

                dr[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.ains(
                    1115372093)]);

                dr[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(table.Rows[i][StringTable.ains(1114887458)]);

                dr[StringTable.ains(1114771203)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(
                    1114771203)]);

                dr[StringTable.ains(1114887174)] = ValueConverter.ToText(table.Rows[i][StringTable.ains(1114773093)]);

                itemsTable.Rows.Add(dr);

                // itemCount is overwritten on each row and ends equal to the number of rows read.
                // An empty result leaves it unchanged.
                itemCount = i + 1;
            }

        }

        itemsGrid.DataSource = itemsTable;

        RecalculateTotals();

        table = null;
    }

    /// <summary>
    /// Reprices every row of the table bound to itemsGrid, using the current category and amount,
    /// then recalculates totals.
    /// </summary>
    private void RecalculateRates()
    {
        decimal unitPrice;
        DataTable dt = (DataTable)itemsGrid.DataSource;

        string itemCode = string.Empty;
        string tax = String.Empty;

        unitPrice = decimal.Zero;

        // The rate input is toggled even when no table is bound and the method returns early.
        ToggleRateInput();

        if (dt == null)
            return;

        foreach (DataRow dr in dt.Rows)
        {
            dr.BeginEdit();

            itemCode = ValueConverter.ToText(dr[StringTable.ains(1114663675)]);
            tax = ValueConverter.ToText(dr[StringTable.ains(1114663655)]);

            // The unit price depends on the item code, the tax column, the category text and
            // amountEdit. If amountEdit holds null, Convert.ToDecimal passes 0.
            unitPrice = pricingService.GetUnitPriceInCurrency(itemCode,
                tax, categoryEdit.Text,
                Convert.ToDecimal(amountEdit.EditValue));

            //Round according to significant places
            unitPrice = Math.Round(unitPrice, AppSettings.MoneyRoundingDecimals);

            // The price is rounded with Math.Round's default banker's rounding, so 2.345 becomes
            // 2.34 at two decimals. Ledger amounts use away-from-zero rounding instead.
            dr[StringTable.ains(1114663786)] = unitPrice;

            // Line total is (price - price * percent / 100) * quantity, rounded. For example,
            // price 50, percent 10 and quantity 3 give (50 - 5) * 3 = 135.
            dr[StringTable.ains(1114637804)] =
                Math.Round((unitPrice - ValueConverter.ToDecimal(dr[StringTable.ains(1114760780)]) / 100 *
                unitPrice) * ValueConverter.ToDecimal(dr[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);

            // Rows carrying the new-row state keep it; every other repriced row gets the changed
            // state.
            if (!ValueConverter.ToText(dr[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114642200);

            dr.EndEdit();
        }

        RecalculateTotals();
    }

    /// <summary>
    /// amountEdit is editable only when the category text differs from the local currency. The
    /// comparison is ordinal and case-sensitive.
    /// </summary>
    private void ToggleRateInput()
    {
        if (categoryEdit.Text.Equals(AppSettings.LocalCurrency))
        {
            amountEdit.Enabled = false;
        }
        else
        {
            amountEdit.Enabled = true;
        }
    }

    /// <summary>
    /// Deletes the current document. For INSERT mode nothing is written to the database and the
    /// form only moves to DELETE mode. For saved modes a batch of reversals and deletes is queued
    /// and executed once. showPrompt controls both the confirmation dialog and the blocking notice.
    /// </summary>
    private void DeleteDocument(bool showPrompt)
    {

        if (closeMode.Equals(ValueConverter.EditMode.ADDITIONAL) || closeMode.Equals(ValueConverter.EditMode.UPDATE))
        {
            // ADDITIONAL and UPDATE both require delete permission before anything else runs.
            // LastReference is filled here and passed to the audit record later.
            if (!accessChecker.CheckPermission(StringTable.ains(1115372279), PermissionChecker.AccessLevel.Delete, true, out LastReference))
                return;
        }

        string documentNo, code;
        RecordWriter3 writer;

        string message = string.Empty;
        documentNo = documentNumber.Trim();
        code = codeEdit.Text.Trim();
       
        // Each posting mode has its own pre-check, and a nonzero result stops the delete without
        // any message.
        if (AppSettings.DocumentPostingMode.Equals(AppSettings.PostingMode.Direct))
        {
            if (pricingService.CheckStockPostingState(string.Empty, documentNo, branchCode, string.Empty) != 0)
                return;
        }
        else if (AppSettings.DocumentPostingMode.Equals(AppSettings.PostingMode.Ledger))
        {
            // The ledger pre-check is skipped entirely when the aolh setting equals the fixed
            // value.
            if (!AppSettings.aolh.Equals(StringTable.ains(1114669486)))
                if (pricingService.urd(string.Empty, documentNo, branchCode,
                    paymentCombo.EditValue.ToString(), string.Empty) != 0)
                    return;
        }

        // Progress starts at 0 here and rises to 100 only on the INSERT path or after the batch is
        // queued.
        ValueConverter.SetProgress(0);
        // Stops when the document number is not this value and GetDocumentState returns 2. The user is told
        // only when showPrompt is set.
        if ((documentNumber.Trim().ToUpper() != StringTable.ains(1114698587) &&
                 pricingService.GetDocumentState(documentNo, branchCode).Equals(2)))
        {
            if (showPrompt)
            {
                message = string.Format(StringTable.ains(1115374499), code);
                System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
            return;
        }

        // The prompt text depends on closeMode. Answering No ends the method before anything
        // changes.
        if (showPrompt)
        {
            if (closeMode.Equals(ValueConverter.EditMode.INSERT))
            {
                message = string.Format(StringTable.ains(1115369465), code);
            }
            else if (closeMode.Equals(ValueConverter.EditMode.ADDITIONAL) || closeMode.Equals(ValueConverter.EditMode.UPDATE))
            {
                message = string.Format(StringTable.ains(1114827241), code);
            }

            if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo,
                 MessageBoxIcon.Question) == DialogResult.No)
                return;
        }

        // An unsaved document only has its code written back through documentReader, unless the
        // code equals the fixed value, before the form moves to DELETE mode.
        if (closeMode.Equals(ValueConverter.EditMode.INSERT))
        {
            ValueConverter.SetProgress(50);
            if (codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                documentReader.WriteValue(code);
            }
            //End Edit Mode
            closeMode = ValueConverter.EditMode.DELETE;
            ApplyModeState();
            ValueConverter.SetProgress(100);
        }
        else if (closeMode.Equals(ValueConverter.EditMode.ADDITIONAL) || closeMode.Equals(ValueConverter.EditMode.UPDATE))
        {
            String error = string.Empty;

            // The writer is created here, and commands run in the order they are queued: header,
            // detail reversals, the ure call, the direct-mode reversal, then the two deletes keyed
            // by documentNo. Nothing runs until Execute.
            writer = new RecordWriter3();
            ValueConverter.SetProgress(30);
            configReader.WriteHeader(documentNo, ref writer);
            ProcessDetailRows(documentNo, ref writer);

            pricingService.ure(documentNo, branchCode, ref writer);
            ValueConverter.SetProgress(60);

            if (AppSettings.DocumentPostingMode.Equals(AppSettings.PostingMode.Direct))
                pricingService.QueuePostingByKind(string.Empty, documentNo, branchCode, PriceCalculator3.PostingKind.Reversal, ref writer);

            writer.Begin(RecordWriter3.BatchAction.Delete, deleteQuery);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNo,
                string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(80);
            writer.Begin(RecordWriter3.BatchAction.Delete, dataKey);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNo,
                string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(100);
            // A result of 0 means success. On any other result the error text is shown and
            // closeMode stays as it was, so the form remains in its saved mode.
            int result = writer.Execute(out error);
            writer = null;

            if (result == 0)
            {
                // The audit record carries LastReference from the permission check and is skipped
                // while isReloadPending is set.
                if (!isReloadPending)
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, branchCode, StringTable.ains(1115373571),
                        string.Empty, documentNo, NoOpHelper.AuditSource.Production, PermissionChecker.ChildSettings,
                        AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
                        DateTime.Now, AppInfo.Title,
                        Application.ProductVersion, LastReference);
                CloseMatchingForms();

                if (codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    documentReader.WriteValue(code);
                }
                //End Edit Mode
                closeMode = ValueConverter.EditMode.DELETE;
                ApplyModeState();
            }
            else
            {
                message = string.Format(StringTable.ains(1115244322), code);
                ErrorReporter.Show(message, error);
            }
        }

    }
        
        /// <summary>
        /// Queues, for each stored detail row of reference, a stock reversal on the caller's
        /// writer. Direct mode posts the negated quantity, so 4 becomes -4. Ledger mode calls urd
        /// instead. ChangeStockQuantity is queued for every row in either mode.
        /// </summary>
        private void ProcessDetailRows(string reference, ref RecordWriter3 writer)
        {
            dataAccess.SetSql(StringTable.ains(1115373605));
            dataAccess.AddParameter(StringTable.ains(1114698231), reference);

            DataTable table = null;
            if (dataAccess.Query(deleteQuery, ref table, true) > 0)
                return;

            // A failed query or a null table queues nothing, and the caller carries on with its
            // batch.
            if (table == null)
                return;

            foreach (DataRow row in table.Rows)
            {
                if (AppSettings.DocumentPostingMode.Equals(AppSettings.PostingMode.Direct))
                    pricingService.PostStockQuantity(ValueConverter.ToText(row[StringTable.ains(1114663214)]), discountTypeText,
                    ValueConverter.ToText(row[StringTable.ains(1114663403)]),
                    -1 * ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]), ValueConverter.ToText(row[StringTable.ains(1114682231)]), false, ref writer);
                else if (AppSettings.DocumentPostingMode.Equals(AppSettings.PostingMode.Ledger))
                {
                    decimal otherAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]);
                    pricingService.urd(ValueConverter.ToText(row[StringTable.ains(
                        1114644440)]), reference, ValueConverter.ToText(row[StringTable.ains(1115140411)]),
                        ValueConverter.ToText(row[StringTable.ains(1114663214)]),
                        ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]),
                        ValueConverter.ToText(row[StringTable.ains(1114663403)]),
                        otherAmount, decimal.Zero, ref writer);
                }

                pricingService.ChangeStockQuantity(ValueConverter.ToText(row[StringTable.ains(1115374021)]),
                    ValueConverter.ToText(row[StringTable.ains(1115097335)]),
                    ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1115374067)]), ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]), decimal.Zero, ref writer
                    );
            }
            table = null;
        }

    /// <summary>
    /// Saves the form with the first SaveEntry argument set to true. The message returned through
    /// out is not used here.
    /// </summary>
    private void OnRefreshClicked(object sender, EventArgs e)
    {
        // HideProgress and aope are called around SaveEntry as a pair.
        ValueConverter.HideProgress();
        string message = String.Empty;
        SaveEntry(true, out message);
        ValueConverter.SetActivity();
    }

    #endregion
}
