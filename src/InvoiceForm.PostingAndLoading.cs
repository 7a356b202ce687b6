/*
 * Posts an invoice document's journal lines, totals, allocations and line records through a
 * RecordWriter3 that callers pass by reference, and loads a stored document back into the form.
 * The posting methods add commands to that writer with Begin, SetValue or AddWhere and EndCommand.
 * Reads go either through the writer's Run or through dataAccess.Query, and each shown read ends
 * its method early when it returns a nonzero result. Form fields carry state between methods:
 * PostEntries adds to openingBalance, which SaveTotals subtracts from the gross amount, and
 * entryCounter numbers every detail line written. LoadRecord fills the controls and fields, and
 * LoadGridRows rebuilds lineTable, the table ValidateLines walks.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Reads the document's lines for one entry type and writes one detail line per qualifying row
    /// through documentBuilder.WriteDetailLinesA. The first two entry types take their amount from
    /// balanceCalculator. The other types take it from the row, after an optional discount and, for
    /// two of them, a tax deduction.
    /// </summary>
    private void PostEntries(ref RecordWriter3 writer, string userCode, string entryType, string journalCode, System.DateTime postDate)
    {
        decimal lineAmount;
        string keyColumn, accountColumn;
        string documentCode = string.Empty, query;
        string lineAccount = string.Empty;
        lineAmount = decimal.Zero;
        query = string.Empty; string taxCode;

        decimal postedAmount, importTaxRate;
        decimal discountPercent, taxAmount;

        importTaxRate = decimal.Zero;

        taxAmount = decimal.Zero;

        taxCode = string.Empty; keyColumn = string.Empty; accountColumn = string.Empty;

        // Picks the key and account column names for the entry type. When entryType matches none
        // of the five values, both names stay empty strings.
        if (entryType.Equals(StringTable.ains(1114689329)))
        {
            keyColumn = StringTable.ains(1114928521);
            accountColumn = StringTable.ains(1114928560);
        }
        else if (entryType.Equals(StringTable.ains(1114680627)))
        {
            keyColumn = StringTable.ains(1114928558);
            accountColumn = StringTable.ains(1114928560);
        }
        else if (entryType.Equals(StringTable.ains(1114927692)))
        {
            keyColumn = StringTable.ains(1114927687);
            accountColumn = StringTable.ains(1114927717);
        }
        else if (entryType.Equals(StringTable.ains(1114927639)))
        {
            keyColumn = StringTable.ains(1114927618);
            accountColumn = StringTable.ains(1114927658);
        }
        else if (entryType.Equals(StringTable.ains(1114927652)))
        {
            keyColumn = StringTable.ains(1114927825);
            accountColumn = StringTable.ains(1114927857);
        }
        // The document code comes from the search box text with spaces trimmed, not from a
        // parameter, so the box must hold the current document before posting.
        documentCode = this.searchBox.Text.Trim();

        // Two of the entry types use a different query template. Both templates join the same key
        // and account columns.
        if (entryType.Equals(StringTable.ains(1114927692)) ||
            entryType.Equals(StringTable.ains(1114927639)))
        {
            query = StringTable.ains(1115433738) + keyColumn + StringTable.ains(1115419818) + accountColumn + StringTable.ains(1115439475) + keyColumn;
        }
        else
        {
            query = StringTable.ains(1115419865) + keyColumn + StringTable.ains(1115419818) + accountColumn + StringTable.ains(1115439397) + keyColumn;
        }
        postedAmount = decimal.Zero;

        DataTable table = null;

        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1114679816), documentCode);

        // A nonzero result from Run returns before any row is read, so nothing is written and
        // openingBalance is left unchanged.
        if (writer.Run(ref table) > 0)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            // The row amount and account are read for every entry type, but the first two types
            // replace the amount with the calculated posted amount.
            lineAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]);
            lineAccount = ValueConverter.ToText(row[StringTable.ains(1114927217)]);

            if (entryType.Equals(StringTable.ains(1114689329)) ||
                entryType.Equals(StringTable.ains(1114680627)))
            {
                // The calculator gets the document, tax selection, net amount, row account and
                // entry type, and it can add its own commands to the same writer.
                postedAmount = this.balanceCalculator.CalculatePostedLineAmount(documentCode, this.taxCombo.Text, Convert.ToDecimal(this.netAmountEdit.EditValue), lineAccount, entryType, ref writer);

                if (postedAmount > decimal.Zero)
                {
                    if ((AppSettings.UseRelatedPostingAccount && entryType.Equals(StringTable.ains(1114680627))) ||
                        (this.branchCode.Equals(DocumentTypes.InvoiceEntryAlt) && entryType.Equals(StringTable.ains(1114680627))))
                    {
                        // When the flag is set or the form's branch code matches
                        // DocumentTypes.InvoiceEntryAlt, the second entry type posts to an account derived
                        // from the selected currency instead of the row's account.
                        lineAccount = this.documentBuilder.QueryRelatedString(this.currencyCombo.EditValue.ToString());
                    }

                    // entryCounter is a form field and is not reset here, so line numbers keep
                    // rising across calls. Three rows written under two entry types in turn get
                    // consecutive numbers.
                    this.entryCounter++;

                    this.documentBuilder.WriteDetailLinesA(lineAccount, postedAmount, journalCode, this.entryCounter, documentCode, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), userCode, Convert.ToString(this.currencyBox.EditValue), Convert.ToString(this.taxCombo.EditValue), Convert.ToDecimal(this.netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);

                }

                // For the first entry type the posted amount is added to openingBalance even when
                // it is zero or negative and no line was written. SaveTotals later subtracts this
                // running sum from the gross amount.
                if (entryType.Equals(StringTable.ains(1114689329)))
                {
                    this.openingBalance += postedAmount;
                }
            }
            else if (lineAmount > decimal.Zero)
            {

                // The discount and tax adjustments apply only when the mode combo's text matches
                // one value. In every other mode the row amount is posted as read, after rounding.
                if (this.modeCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    discountPercent = Convert.ToDecimal(this.discountPercentEdit.EditValue);
                    if (discountPercent > decimal.Zero)
                    {
                        // The discount is taken as a percentage of the line and rounded before it
                        // is subtracted. At 10 percent of 200 the discount is 20, leaving 180.
                        decimal discount = (discountPercent / 100) * lineAmount;
                        lineAmount -= Math.Round(discount, AppSettings.MoneyRoundingDecimals);
                    }
                    if (entryType.Equals(StringTable.ains(1114927692)) ||
                        entryType.Equals(StringTable.ains(1114927639)))
                    {
                        importTaxRate = ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]);
                        taxCode = ValueConverter.ToText(row[StringTable.ains(1114773093)]);

                        // The tax amount is computed from the discounted amount before it is
                        // rounded. The rate and tax code come from the row, not from the form.
                        taxAmount = this.balanceCalculator.CalculateRateAmount(lineAmount, importTaxRate, taxCode);

                        lineAmount = Math.Round(lineAmount, AppSettings.MoneyRoundingDecimals);

                        // Tax is subtracted only when the row's rate is positive. A zero rate
                        // leaves the rounded discounted amount as it is.
                        if (importTaxRate > decimal.Zero)
                        {
                            lineAmount -= taxAmount;
                        }
                    }
                }
                // The final rounding uses AwayFromZero, so with two decimals a value of 12.345
                // becomes 12.35 rather than the banker's 12.34.
                lineAmount = Math.Round(lineAmount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
                this.entryCounter++;

                this.documentBuilder.WriteDetailLinesA(lineAccount, lineAmount, journalCode, this.entryCounter, documentCode, StringTable.ains(1114674994), postDate, StringTable.ains(1114679482), userCode, Convert.ToString(this.currencyBox.EditValue), Convert.ToString(this.taxCombo.EditValue), Convert.ToDecimal(this.netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            }
        }
    }

    /// <summary>
    /// Fills the four discount amounts for every slot whose selector field equals 5 and updates
    /// them on the document's row in one command. Slots whose selector differs keep the values
    /// already in their fields, such as those LoadRecord read.
    /// </summary>
    private void SaveTotals(ref RecordWriter3 writer)
    {
        // For a percentage slot the base is the gross amount minus openingBalance. With a rate of
        // 10, a gross amount of 1000 and an opening balance of 200, the amount is 80. A negative
        // base gives a negative result, which is clamped to zero.
        if (this.firstDiscountType == 5)
        {
            if (this.firstDiscountIsPercent == 1)
            {
                firstDiscountAmount = (firstDiscountRate / 100) * (Convert.ToDecimal(this.grossAmountEdit.EditValue) - this.openingBalance);
                if (firstDiscountAmount < decimal.Zero)
                {
                    firstDiscountAmount = decimal.Zero;
                }
            }
            else
            {
                // For a fixed slot the configured rate is stored directly as the amount.
                firstDiscountAmount = firstDiscountRate;
            }
        }
        // The second slot follows the same rule, with maxTotal as its rate and lastIndex as its
        // percentage flag.
        if (this.pageSize == 5)
        {
            if (this.lastIndex == 1)
            {
                secondDiscountAmount = (maxTotal / 100) * (Convert.ToDecimal(this.grossAmountEdit.EditValue) - this.openingBalance);
                if (secondDiscountAmount < decimal.Zero)
                {
                    secondDiscountAmount = decimal.Zero;
                }
            }
            else
            {
                secondDiscountAmount = maxTotal;
            }
        }
        // The third slot uses averageTotal as its rate and keeps its result in grossAmount, the
        // field written as the third value below.
        if (this.rowCount == 5)
        {
            if (this.thirdDiscountIsPercent == 1)
            {
                grossAmount = (averageTotal / 100) * (Convert.ToDecimal(this.grossAmountEdit.EditValue) - this.openingBalance);
                if (grossAmount < decimal.Zero)
                {
                    grossAmount = decimal.Zero;
                }
            }
            else
            {
                grossAmount = averageTotal;
            }
        }
        // The fourth slot follows the same rule with its own rate and flag.
        if (this.filterCount == 5)
        {
            if (this.fourthDiscountIsPercent == 1)
            {
                fourthDiscountAmount = (fourthDiscountRate / 100) * (Convert.ToDecimal(this.grossAmountEdit.EditValue) - this.openingBalance);
                if (fourthDiscountAmount < decimal.Zero)
                {
                    fourthDiscountAmount = decimal.Zero;
                }
            }
            else
            {
                fourthDiscountAmount = fourthDiscountRate;
            }
        }

        string documentCode;

        documentCode = this.searchBox.Text.Trim();

        // All four amounts are written together, including slots whose selector is not 5, so their
        // earlier values are written back unchanged.
        writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114743747));
        writer.SetValue(StringTable.ains(1115418104), this.firstDiscountAmount);
        writer.SetValue(StringTable.ains(1115418102), this.secondDiscountAmount);
        writer.SetValue(StringTable.ains(1115418084), this.grossAmount);
        writer.SetValue(StringTable.ains(1115418002), this.fourthDiscountAmount);
        // The row is matched on one column compared with the trimmed search box text.
        writer.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), documentCode, string.Empty);
        writer.EndCommand();
    }

    /// <summary>
    /// Reverses the stored detail amounts for a document. Each row's amount is passed negated to
    /// both report writers, and one statement per row is added to the batch.
    /// </summary>
    private void PostDetails(string documentCode, ref RecordWriter3 writer)
    {

        string lineAccount = string.Empty;

        decimal amount;

        string query = string.Empty;

        amount = decimal.Zero;


        // This read goes through dataAccess rather than the writer, so it does not run inside the
        // writer's batch.
        this.dataAccess.SetSql(StringTable.ains(1115439601));

        this.dataAccess.AddParameter(StringTable.ains(1115474940), documentCode);


        DataTable table = null;
        // A nonzero result returns before the loop, so neither reports nor statements are added.
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }


        foreach (DataRow row in table.Rows)
        {
            lineAccount = ValueConverter.ToText(row[StringTable.ains(1115303027)]);
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1115303243)]);

            // The amount is multiplied by -1. PostAllocations passes the same report methods
            // positive amounts, so the two methods move balances in opposite directions.
            this.calculator.WriteStatusReport(lineAccount, currencyCode, amount * -1, decimal.Zero, ref writer);
            this.calculator.WriteBalanceReport(lineAccount, currencyCode, amount * -1, decimal.Zero, ref writer);


            // Each row's account and amount are passed to this statement; when the read returns
            // no rows it is not queued.
            query = StringTable.ains(1115439545);

            writer.Begin(RecordWriter3.BatchAction.Execute, StringTable.ains(1114685032));
            writer.SetSql(query);
            writer.SetValue(StringTable.ains(1115378521), this.searchBox.EditValue.ToString());
            writer.SetValue(StringTable.ains(1115326819), lineAccount);
            writer.SetValue(StringTable.ains(1115378519), amount);
            writer.EndCommand();
        }
    }

    /// <summary>
    /// Rebuilds the tax allocation rows for a document and merges them into stored entries. A
    /// missing account and document pair is inserted; an existing pair is updated to the old amount
    /// plus the new one. Finally, every entry whose amount equals zero is deleted.
    /// </summary>
    private void PostAllocations(ref RecordWriter3 writer, string documentCode)
    {

        string lineAccount, entryCode;
        decimal amount;
        string query;
        decimal existingAmount;

        string code = string.Empty;

        lineAccount = string.Empty;
        entryCode = string.Empty;

        query = string.Empty;

        amount = decimal.Zero;
        existingAmount = decimal.Zero;


        code = documentCode;
        query = StringTable.ains(1115439681);
        DataTable table = null;



        // The select runs at once through the writer. Its nonzero result is the only thing that
        // stops the allocation below.
        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1115378521), code);


        if (writer.Run(ref table) > 0)
        {
            return;
        }



        // The tax table is built before ApplyTaxAllocationAlt fills detailTable2. The field is
        // passed by reference, so it may be replaced and not just filled.
        BuildTaxTable();


        // The allocation is computed from the grid's current DataTable, the discount percentage,
        // the amount box, the mode and currencyCode2.
        AppDataService.ApplyTaxAllocationAlt((DataTable)this.dataGrid.DataSource, ref this.detailTable2, this.detailTable2, Convert.ToDecimal(this.discountPercentEdit.EditValue), Convert.ToDecimal(this.amountBox.EditValue), this.dataAccess, this.modeCombo.EditValue.ToString(), this.currencyCode2, false);



        foreach (DataRow row in detailTable2.Rows)
        {
            lineAccount = ValueConverter.ToText(row[StringTable.ains(1115326819)]);
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1115326738)]);

            entryCode = code;

            // existingAmount is set only when an entry is found and is not cleared between rows.
            // It is read only in the found branch, where it has just been set.
            bool exists = this.HasExistingEntry(entryCode, lineAccount, ref existingAmount);
            // Rounding happens after the lookup and before both branches, so inserts and updates
            // use the same rounded value.
            amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);


            // Both branches send the positive amount to the reports. They differ only in whether a
            // row is inserted or added to.
            if (exists.Equals(false))
            {
                this.calculator.WriteStatusReport(lineAccount, currencyCode, amount, decimal.Zero, ref writer);
                this.calculator.WriteBalanceReport(lineAccount, currencyCode, amount, decimal.Zero, ref writer);

                writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1115401695));
                writer.SetValue(StringTable.ains(1115378521), entryCode);
                writer.SetValue(StringTable.ains(1115326819), lineAccount);
                writer.SetValue(StringTable.ains(1115378519), amount);
                writer.EndCommand();
            }
            else
            {
                this.calculator.WriteStatusReport(lineAccount, currencyCode, amount, decimal.Zero, ref writer);
                this.calculator.WriteBalanceReport(lineAccount, currencyCode, amount, decimal.Zero, ref writer);

                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1115401695));
                // The stored amount grows by the new amount. With an existing 50 and a new 25.01,
                // the row becomes 75.01. Running the method twice for the same document adds the
                // amounts twice.
                writer.SetValue(StringTable.ains(1115378519), (existingAmount + amount));
                writer.AddWhere(StringTable.ains(1115378521), StringTable.ains(1114673589), entryCode, StringTable.ains(1114745452));
                writer.AddWhere(StringTable.ains(1115326819), StringTable.ains(1114673589), lineAccount, string.Empty);
                writer.EndCommand();
            }
        }

        // Entries whose amount equals zero are removed, including those an update has brought to
        // zero.
        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115401695));
        writer.AddWhere(StringTable.ains(1115378519), StringTable.ains(1114673589), 0, string.Empty);
        writer.EndCommand();
    }

    /// <summary>
    /// Checks each line whose type column matches one value: its quantity times its unit conversion
    /// must equal the number of entry rows with the same code. Returns 0 to go on or 1 to stop, and
    /// shows a message only when at least one line differs.
    /// </summary>
    private int ValidateLines(bool askToContinue)
    {

        string message;
        int mismatchCount;

        string itemName = string.Empty, itemCode = string.Empty;

        message = string.Empty;

        int stockCount;
        decimal quantity;
        int result;
        decimal conversion;


        conversion = decimal.Zero;

        stockCount = 0;
        mismatchCount = 0;

        quantity = 0;
        result = 0;


        // With no line table there is nothing to check, and 0 lets the caller go on.
        if (this.lineTable == null)
        {
            return 0;
        }

        // The message starts with a fixed header, and each mismatched line appends its name and a
        // second column's text.
        message = StringTable.ains(1115371967);

        foreach (DataRow row in this.lineTable.Rows)
        {
            quantity = 0;
            itemCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            // quantity is reset and then read through ToInt before it is scaled by the decimal
            // conversion factor.
            quantity = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
            itemName = ValueConverter.ToText(row[StringTable.ains(1114663675)]);


            conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
            // The quantity is scaled by the unit conversion factor, so 2 at 2.5 becomes 5. The
            // product is compared with a count of entry rows.
            quantity *= conversion;


            // Only lines whose type column equals one value are counted; all other lines never
            // cause a mismatch.
            if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                // CountRowsByCode walks entryTable once per checked line, so the check grows with
                // lines times entry rows.
                stockCount = this.CountRowsByCode(itemCode);


                // With quantity 3, conversion 1 and two matching entry rows, 3 differs from 2, so
                // the line is reported and counted.
                if (quantity != stockCount)
                {
                    message +=
                    StringTable.ains(1114928185) +
                        itemName +
                        StringTable.ains(1114670877) +
                        ValueConverter.ToText(row[StringTable.ains(1114645252)]) +
                        StringTable.ains(1115375216);
                    mismatchCount++;
                }
            }
        }

        // The footer and, when asking, the question text are appended even when no line differs,
        // but the message is shown only when mismatchCount is positive.
        message += StringTable.ains(1115375209);

        if (askToContinue == true)
        {
            message += StringTable.ains(1115473080);
        }

        if (mismatchCount > 0)
        {
            // Without a question the result is 1 whenever lines differ. The warning is skipped
            // while browsing, but the result still stops the caller.
            if (askToContinue == false)
            {
                if (this.isBrowsing == false)
                {
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                result = 1;
            }
            else
            {
                // With a question the user decides: Yes returns 0 and No returns 1.
                if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Counts entryTable rows whose code column equals the given code exactly, using a
    /// case-sensitive ordinal comparison. An empty table gives 0.
    /// </summary>
    private int CountRowsByCode(string code)
    {
        int count = 0;
        foreach (DataRow row in this.entryTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1114679833)]).Equals(code))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Counts entryTable rows by a second column in the same way as CountRowsByCode.
    /// </summary>
    private int CountRowsByAccount(string code)
    {
        int count = 0;
        foreach (DataRow row in this.entryTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1115393228)]).Equals(code))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Reads the document's records through the writer and passes each row's code and three other
    /// columns to balanceCalculator.urd.
    /// </summary>
    private void PostRecords(string documentCode, ref RecordWriter3 writer)
    {

        string query = string.Empty;
        query = StringTable.ains(1115378221);

        DataTable table = null;

        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1115378400), documentCode);

        // A nonzero result returns without calling urd for any row.
        if (writer.Run(ref table) > 0)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            string itemCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);

            this.balanceCalculator.urd(itemCode, ValueConverter.ToText(row[StringTable.ains(1114679816)]), ValueConverter.ToText(row[StringTable.ains(1115346733)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// Re-posts every entry row through balanceCalculator.ure and, in posting mode 0, urd. How each
    /// row is posted depends on its status column. In edit mode the stored document's records are
    /// processed first. With forceReload, every row is marked with the status that deletes its
    /// stored data before it is posted again.
    /// </summary>
    private void PostPendingChanges(ref RecordWriter3 writer)
    {
        // While browsing, nothing is posted unless forceReload is set.
        if (this.isBrowsing && !this.forceReload)
        {
            return;
        }
        string documentCode = string.Empty;
        string lineCode;
        string serialCode = string.Empty;
        lineCode = string.Empty;

        // In edit mode the document code comes from defaultUnit for these first calls only. The
        // loop below replaces it with the search box text.
        if (this.editMode == ValueConverter.EditMode.Edit)
        {
            documentCode = this.defaultUnit.Trim();

            // PostRecords runs only in posting mode 0, but the ure call that follows runs in every
            // mode.
            if ((int)AppSettings.DocumentPostingMode == 0)
            {
                this.PostRecords(documentCode, ref writer);
            }
            this.balanceCalculator.ure(documentCode, this.branchCode, ref writer);
        }
        // Every row is marked with the status the second branch checks, so with forceReload no row
        // takes the first or third branch.
        if (this.forceReload)
        {
            foreach (DataRow row in this.entryTable.Rows)
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1115299487);
            }
        }

        foreach (DataRow entry in this.entryTable.Rows)
        {
            // The document code and serial are read again for each row from the search box and the
            // row's serial column.
            documentCode = this.searchBox.Text.Trim();
            serialCode = ValueConverter.ToText(entry[StringTable.ains(1115342924)]);

            // Rows with this status get a line code that joins the document code and the row code.
            // With document D1 and row code 7 it becomes D17. The other branches use the row code
            // alone.
            if (ValueConverter.ToText(entry[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                lineCode = documentCode + ValueConverter.ToText(entry[StringTable.ains(1114679833)]);
                this.balanceCalculator.ure(ValueConverter.ToText(entry[StringTable.ains(1115342924)]), ValueConverter.ToText(entry[StringTable.ains(1114663675)]), lineCode, ValueConverter.ToText(entry[StringTable.ains(1115346733)]), documentCode, this.branchCode, Convert.ToString(this.currencyCombo.EditValue), ValueConverter.ToDecimal(entry[StringTable.ains(1114663786)]), ref writer);

                if ((int)AppSettings.DocumentPostingMode == 0)
                {
                    this.balanceCalculator.urd(lineCode, documentCode, ValueConverter.ToText(entry[StringTable.ains(1115346733)]), branchCode, this.currencyCombo.EditValue.ToString(), ValueConverter.ToText(entry[StringTable.ains(1114663675)]), serialCode, ref writer);
                }
            }
            else if (ValueConverter.ToText(entry[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115299487)))
            {
                // This branch's line code is the row code alone.
                lineCode = ValueConverter.ToText(entry[StringTable.ains(1114679833)]);

                // The deletes run only under forceReload. They clear the serial's rows in one
                // table, then the serial and line pair in a second table, before ure and urd add
                // the row again.
                if (forceReload)
                {
                    serialCode = ValueConverter.ToText(entry[StringTable.ains(1115342924)]);

                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
                    writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), serialCode, StringTable.ains(1114674021));
                    writer.EndCommand();

                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115007464));
                    writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), serialCode, StringTable.ains(1114745452));
                    writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), lineCode, StringTable.ains(1114674021));
                    writer.EndCommand();
                }

                this.balanceCalculator.ure(ValueConverter.ToText(entry[StringTable.ains(1115342924)]), ValueConverter.ToText(entry[StringTable.ains(1114663675)]), lineCode, ValueConverter.ToText(entry[StringTable.ains(1115346733)]), documentCode, this.branchCode, Convert.ToString(this.currencyCombo.EditValue), ValueConverter.ToDecimal(entry[StringTable.ains(1114663786)]), ref writer);

                if ((int)AppSettings.DocumentPostingMode == 0)
                {
                    this.balanceCalculator.urd(lineCode, documentCode, ValueConverter.ToText(entry[StringTable.ains(1115346733)]), branchCode, this.currencyCombo.EditValue.ToString(), ValueConverter.ToText(entry[StringTable.ains(1114663675)]), serialCode, ref writer);
                }
            }
            else
            {
                // Rows with any other status are posted with the row code as line code and nothing
                // deleted.
                lineCode = ValueConverter.ToText(entry[StringTable.ains(1114679833)]);
                this.balanceCalculator.ure(ValueConverter.ToText(entry[StringTable.ains(1115342924)]), ValueConverter.ToText(entry[StringTable.ains(1114663675)]), lineCode, ValueConverter.ToText(entry[StringTable.ains(1115346733)]), documentCode, this.branchCode, Convert.ToString(this.currencyCombo.EditValue), ValueConverter.ToDecimal(entry[StringTable.ains(1114663786)]), ref writer);

                if ((int)AppSettings.DocumentPostingMode == 0)
                {
                    this.balanceCalculator.urd(lineCode, documentCode, ValueConverter.ToText(entry[StringTable.ains(1115346733)]), branchCode, this.currencyCombo.EditValue.ToString(), ValueConverter.ToText(entry[StringTable.ains(1114663675)]), serialCode, ref writer);
                }
            }
        }
    }


    /// <summary>
    /// Looks up one entry by document and account. Returns true and puts the first row's amount
    /// into amount when a row exists. On a failed query, a null table or no rows it returns false
    /// and leaves amount as it was.
    /// </summary>
    private bool HasExistingEntry(string documentCode, string accountCode, ref decimal amount)
    {

        bool found = false;


        this.dataAccess.SetSql(StringTable.ains(1115442697));
        this.dataAccess.AddParameter(StringTable.ains(1115378653), documentCode);
        this.dataAccess.AddParameter(StringTable.ains(1115378636), accountCode);


        DataTable table = null;
        // A nonzero query result counts as not found, so PostAllocations then inserts a row
        // instead of updating one.
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return found;
        }

        if (table == null)
        {
            return found;
        }


        // Only the first row's amount is used when several rows match.
        if (table.Rows.Count > 0)
        {
            found = true;


            amount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115378519)]);
        }

        return found;
    }


    /// <summary>
    /// Adds up one amount column of detailTable2, the table PostAllocations fills through
    /// ApplyTaxAllocationAlt. An empty table gives zero.
    /// </summary>
    private decimal SumNetAmounts()
    {
        decimal total = decimal.Zero;

        foreach (DataRow row in detailTable2.Rows)
        {
            total += ValueConverter.ToDecimal(row[StringTable.ains(1115326738)]);
        }

        return total;
    }

    /// <summary>
    /// Loads one stored document into the form: its header fields, controls and captions, then its
    /// line, grid and summary rows, and finally switches to view mode. A failed query leaves the
    /// form untouched. A query that finds no row still resets the fields, but loads nothing and
    /// leaves the mode as it was.
    /// </summary>
    private void LoadRecord(string documentCode)
    {

        this.dataAccess.SetSql(StringTable.ains(1115386249));
        this.dataAccess.AddParameter(StringTable.ains(1114698231), documentCode);

        DataTable table = null;
        // Returning before ResetFields keeps the previous document on screen when the query fails.
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        this.ResetFields();

        // History is saved after the reset and before the row count is checked, so it is recorded
        // even when no row is found.
        if (skipSave.Equals(false))
        {
            this.allocationService.SaveHistory(documentCode, this.companyCode, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        }

        if ((table != null) && (table.Rows.Count > 0))
        {
            this.searchBox.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114679816)]);
            this.currencyBox.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698511)]);
            lastCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115362039)]);
            this.currencyCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115362039)]);
            this.documentDate.EditValue = ValueConverter.FromDbNull(table.Rows[0][StringTable.ains(1114686090)]);
            this.accountLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114698741)]);

            // The same four columns fill both the customer fields and the pending fields, so both
            // sets start out equal after a load.
            customerCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386425)]);
            customerName = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386409)]);
            pendingVendor = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386586)]);
            pendingBatch = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386571)]);

            this.customerLookup.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386425)]);

            pendingCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386425)]);
            pendingName = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386409)]);
            pendingType = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386586)]);
            pendingNote = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386571)]);


            this.taxCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114681173)]);
            this.netAmountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114698528)]);
            this.noteEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114686122)]);
            this.grossAmountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114645807)]);
            this.discountPercentEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115417659)]);
            this.modeCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114887335)]);
            this.taxBox.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114760759)]);
            this.balanceEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372470)]);
            this.balanceEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372470)]);
            this.adjustmentEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115372422)]);
            firstDiscountAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386729)]);
            secondDiscountAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386727)]);
            grossAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386645)]);
            fourthDiscountAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115386627)]);
            captionDate = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115473676)]);
            captionCode = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115372455)]);
            captionName = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386620)]);
            captionType = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115461971)]);
            captionQty = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115473727)]);
            captionUnit = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114914816)]);
            captionPrice = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115461955)]);
            captionTotal = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115434017)]);
            captionTax = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115386592)]);
            // When the flag column holds a boolean, messageKey becomes its lowercase text, true or
            // false. Otherwise it takes the text of another column.
            if (ValueConverter.ToNullableBool(table.Rows[0][StringTable.ains(1115417916)]).HasValue)
            {
                string flag = ValueConverter.ToBool(table.Rows[0][StringTable.ains(1115417916)]).ToString();
                messageKey = flag.ToLower();
            }
            else
            {
                messageKey = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115417890)]);
            }

            this.cardBox.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115418057)]);
            this.bankEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115473697)]);
            this.cashBox.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1114914940)]);

            currencyCode2 = ValueConverter.ToText(table.Rows[0][StringTable.ains(1114773093)]);

            // amountBox and closingBalance read the same column, so the stored amount is kept in a
            // field apart from the editable box.
            this.amountBox.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);
            closingBalance = ValueConverter.ToDecimal(table.Rows[0][StringTable.ains(1115149258)]);

            this.codeBox.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.ains(1115378684)]);

            // accountCode and entryDate are taken from the controls just filled, so they reflect
            // the loaded values.
            accountCode = this.accountLookup.EditValue.ToString();
            entryDate = this.documentDate.DateTime;

            // The line, grid and summary rows have to be loaded before the mode is switched to
            // View and the buttons are set.
            this.ApplyCodeState();
            this.LoadItemRows(documentCode);
            this.LoadGridRows(documentCode);
            this.LoadSummaryRows(documentCode);
            this.editMode = ValueConverter.EditMode.View;
            this.ApplyModeButtons();

            // Once any amount is posted, adding lines and editing the account, net amount and tax
            // are locked.
            if (amountPosted > decimal.Zero)
            {
                this.addLineButton.Enabled = false;
                this.accountLookup.Properties.ReadOnly = true;
                this.netAmountEdit.Properties.ReadOnly = true;
                this.taxCombo.Properties.ReadOnly = true;
            }

            // The selection handler is called directly with null sender and arguments, so it must
            // not rely on either.
            this.OnSelectionChanged(null, null);


            UpdateRateState();
        }
    }

    /// <summary>
    /// Rebuilds lineTable from the stored lines of a document, binds it to the grid and
    /// recalculates the document. Each line also gets a price, unit and rate looked up by its item
    /// code, and maxLineNumber is raised to the highest line number seen.
    /// </summary>
    private void LoadGridRows(string documentCode)
    {
        DataTable table;
        int index;

        System.Data.DataRow row;

        int lineNumber = 0;
        string unitName;
        decimal unitPrice;
        decimal unitRate;

        unitPrice = decimal.Zero;
        unitName = string.Empty;
        unitRate = decimal.Zero;

        this.dataAccess.SetSql(StringTable.ains(1115442943));
        this.dataAccess.AddParameter(StringTable.ains(1114698231), documentCode);

        table = null;
        // A nonzero result returns before BuildLineTable, so the grid keeps its previous rows.
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }


        // BuildLineTable runs before the null check, so a null result still leaves the grid bound
        // to the table it builds.
        this.BuildLineTable();

        if (table != null)
        {
            for (index = 0; index < table.Rows.Count; index++)
            {
                row = lineTable.NewRow();

                // The line number comes from the digits of the row's code through Convert.ToInt32.
                // Digits 0012 give 12.
                lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(table.Rows[index][StringTable.ains(1114679833)])));

                row[StringTable.ains(1114679833)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114679833)]);
                // Loaded rows get one status, or a different one under forceReload, and
                // PostPendingChanges later chooses its branch by that status.
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);

                if (this.forceReload)
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                }

                row[StringTable.ains(1114769599)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114769599)]);
                row[StringTable.ains(1114682231)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114682231)]);
                row[StringTable.ains(1114698683)] = ValueConverter.ToInt(table.Rows[index][StringTable.ains(1114698683)]);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114663675)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114645252)]);
                row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114698715)]);
                row[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1115372148)]);

                row[StringTable.ains(1114663655)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114663786)]);
                row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114760780)]);
                row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114637804)]);
                row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114760759)]);
                row[StringTable.ains(1115372050)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1115372050)]);
                row[StringTable.ains(1115346733)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1115346733)]);
                row[StringTable.ains(1115415788)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1115415788)]);
                row[StringTable.ains(1114663320)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114663320)]);
                row[StringTable.ains(1114676363)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114676363)]);
                row[StringTable.ains(1115303027)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1115303027)]);

                // This runs one lookup per line; if the lookup fails or finds nothing, unitPrice,
                // unitName and unitRate stay at the empty values set here.
                unitPrice = decimal.Zero;
                unitName = string.Empty;
                unitRate = decimal.Zero;
                this.ReadRecordValues(ValueConverter.ToText(table.Rows[index][StringTable.ains(1115346733)]), ref unitPrice, ref unitName, ref unitRate);
                row[StringTable.ains(1114882093)] = unitPrice;
                row[StringTable.ains(1114882108)] = unitName;
                row[StringTable.ains(1114737381)] = unitRate;

                // Two target columns take the same stored amount, so both hold equal values right
                // after loading.
                row[StringTable.ains(1115303243)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1115303243)]);
                row[StringTable.ains(1115303292)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1115303243)]);
                // The rate amount is recomputed from the row's stored base amount, rate and tax
                // code rather than read from a column.
                row[StringTable.ains(1114833634)] = this.balanceCalculator.CalculateRateAmount(ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114637804)]), ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114760759)]), ValueConverter.ToText(table.Rows[index][StringTable.ains(1114773093)]));
                row[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1115372093)]);
                row[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(table.Rows[index][StringTable.ains(1114887458)]);

                row[StringTable.ains(1114771203)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114771203)]);
                row[StringTable.ains(1114887174)] = ValueConverter.ToText(table.Rows[index][StringTable.ains(1114773093)]);
                row[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(table.Rows[index][StringTable.ains(1114760759)]);

                this.lineTable.Rows.Add(row);

                // maxLineNumber only grows here and is not reset by this method, so it keeps the
                // highest number seen so far.
                if (lineNumber > this.maxLineNumber)
                {
                    this.maxLineNumber = lineNumber;
                }
            }
        }

        // The grid is bound and the document recalculated after all rows are added.
        this.dataGrid.DataSource = this.lineTable;
        this.RecalculateDocument();
        table = null;
    }

    /// <summary>
    /// Reads the price, unit and rate for one item code from the first row found. On a failed
    /// query, a null table or no rows the three ref values are left as they were, so callers set
    /// their defaults first.
    /// </summary>
    private void ReadRecordValues(string itemCode, ref decimal price, ref string unit, ref decimal rate)
    {
        this.dataAccess.SetSql(StringTable.ains(1115460697));
        this.dataAccess.AddParameter(StringTable.ains(1115344292), itemCode);

        DataTable table = null;
        if (this.dataAccess.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        if (table == null || table.Rows.Count == 0)
        {
            return;
        }

        DataRow row = table.Rows[0];

        price = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
        unit = ValueConverter.ToText(row[StringTable.ains(1114663403)]);
        rate = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]);
    }

}
