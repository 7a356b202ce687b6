/*
 * Checks a document's entry lines against its item rows, then queues the database writes for
 * saving the document on a RecordWriter3 batch. ValidateAllocations works out how many entry lines
 * each item row needs (quantity times conversion). It compares that with the lines in
 * entryRowsTable that share the row's code, and it warns or asks before the save goes on.
 * PostEntries, PostJournalLines, PostDistribution, WriteAllocationTotals and WriteHeaderRecord
 * each add commands to a batch passed by reference. A failed read sets that batch to null so the
 * caller can drop it. PostDistribution adds to openingBalance, which WriteAllocationTotals
 * subtracts from its base, so PostDistribution must run first. LoadHeader fills the header fields
 * and headerNumber that WriteHeaderRecord later writes back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{
    #region fills
    /// <summary>
    /// Returns 0 when saving may go on and 1 when it should stop. A null primaryTable counts as nothing to
    /// check and returns 0.
    /// </summary>
    private int ValidateAllocations(bool askToContinue)
    {

        string message = "";
        int result, mismatchCount;
        string itemName = string.Empty;

        string itemCode = string.Empty;
        int lineCount;
        decimal conversion, quantity;
        conversion = 0;
        mismatchCount = result = 0;
        lineCount = 0;
        quantity = 0;
        mismatchCount = 0;
        if (primaryTable == null)
            return 0;
        // The warning text is built in parts: a leading text, one segment for each mismatched row,
        // a closing text, and a trailing prompt when askToContinue is true.
        message = StringTable.ains(1115371967);

        // Every row of primaryTable is read, but only rows whose status column equals the value
        // tested below are compared with the entry lines.
        foreach (DataRow row in primaryTable.Rows)
        {
            quantity = 0;
            itemCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            // The quantity is read as an integer and then multiplied by a decimal conversion, so
            // the expected count can be fractional. A fractional count such as 5.5 can never equal
            // an integer line count, so that row is always reported.
            quantity = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
            itemName = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
            // 3 units with a conversion of 12 expect 36 entry lines, and 2 units with a conversion
            // of 2.5 expect 5.
            quantity = quantity * conversion;
            if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                // CountLinesByCode scans the whole of entryRowsTable for each checked row, so the
                // work grows with the size of both tables.
                lineCount = CountLinesByCode(itemCode);
                if (quantity != lineCount)
                {
                    // The segment names the item and adds one more column from the same row, so
                    // the user can tell apart rows with the same name.
                    message = message + StringTable.ains(1114928185) + itemName + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                    mismatchCount++;
                }
            }
        }
        message = message + StringTable.ains(1115375209);

        if (askToContinue)
        {
            message = message + StringTable.ains(1115473080);
        }

        // With no mismatch, result stays 0 and no message is shown, even when askToContinue would
        // have asked.
        if (mismatchCount > 0)
        {
            // Without a prompt, a mismatch always stops the save. When isEditing is set the warning is
            // not shown, but the result is still 1.
            if (!askToContinue)
            {
                if (!isEditing)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                result = 1;
            }
            else
            {
                // Only a Yes answer lets the save go on. Any other answer returns 1.
                if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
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
    /// Counts the entryRowsTable rows whose code column, read as text, equals itemCode exactly,
    /// using string.Equals, which is case-sensitive. An empty table gives 0.
    /// </summary>
    private int CountLinesByCode(string itemCode)
    {
        int count = 0;

        foreach (object row in entryRowsTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1114679833)]).Equals(itemCode))
            {
                count++;
            }
        }

        return count;
    }


    /// <summary>
    /// Uses the same scan as CountLinesByCode, but matches on the column that PostEntries reads as
    /// the paired account.
    /// </summary>
    private int CountLinesByAccount(string account)
    {
        int count = 0;

        foreach (object row in entryRowsTable.Rows)
        {
            if (ValueConverter.ToText(((DataRow)row)[StringTable.ains(1115393228)]).Equals(account))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Returns 0 when done or skipped, and -1 when a new document holds a line with an unexpected
    /// status or the stored journal lines cannot be read (batch is then null). Everything is queued
    /// on the batch passed in.
    /// </summary>
    private int PostEntries(ref RecordWriter3 batch)
    {
        // When isEditing is set and the document is not being amended, nothing is posted.
        if (isEditing && (!isAmending))
        {
            return 0;
        }

        string reference, entryId, entryAccount;
        string pairedAccount = string.Empty;
        // When amending, a delete keyed on each entry row's id is queued first. This puts every
        // delete in the batch ahead of the writes queued further down for the same ids.
        if (isAmending)
        {
            foreach (object row in entryRowsTable.Rows)
            {
                entryId = ValueConverter.ToText(((DataRow)row)[StringTable.ains(1115342924)]);
                batch.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
                batch.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)entryId, StringTable.ains(1114674021));
                batch.EndCommand();
            }
        }

        // In Edit mode the journalWriter lines for this document number are posted before the entry
        // lines. This only happens when DocumentPostingMode is 0.
        if (customerType == ValueConverter.EditMode.Edit)
        {
            // Here reference is the document number. Inside the row loop it is replaced by the
            // trimmed text of descriptionEdit.
            reference = documentNumber;
            if ((int)AppSettings.DocumentPostingMode == 0)
            {
                PostJournalLines(reference, ref batch);
                // PostJournalLines sets batch to null when its read fails. This check returns
                // before uri is called on a null batch.
                if (batch == null)
                {
                    return -1;
                }
            }
            // In Edit mode uri is called whatever the value of DocumentPostingMode.
            priceCalculator.uri(reference, userName, StringTable.ains(1114675194), ref batch);
        }

        // pairedAccount is set only when a row has a paired account, and it is reset for each
        // row.
        foreach (DataRow row in entryRowsTable.Rows)
        {
            // reference is read again from descriptionEdit for each row and trimmed.
            reference = descriptionEdit.Text.Trim();
            entryId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
            entryAccount = string.Empty;
            pairedAccount = string.Empty;
            // For rows with this status, both accounts are built by prefixing reference. For
            // example, a reference of D1 and a code of A7 give D1A7.
            if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                entryAccount = reference + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                // pairedAccount stays empty when the row's paired column is empty, so the second
                // urd call receives an empty string.
                if (!ValueConverter.ToText(row[StringTable.ains(1115393228)]).Equals(string.Empty))
                {
                    pairedAccount = reference + ValueConverter.ToText(row[StringTable.ains(1115393228)]);
                }

                // When DocumentPostingMode is not 0, nothing is queued for the row, but the loop
                // still runs the status check below for later rows.
                if ((int)AppSettings.DocumentPostingMode == 0)
                {
                    // Both urd calls get the same entryId. The first call also takes the date,
                    // payment method, item and amount, and the second takes the item, both
                    // accounts and a fixed status text.
                    priceCalculator.urd(entryId, entryAccount, reference, documentDate.DateTime,
                        userName, paymentMethodEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref batch);

                    priceCalculator.urd(entryId, ValueConverter.ToText(row[StringTable.ains(1114663675)]), entryAccount, pairedAccount, null, reference, userName, StringTable.ains(1114674978), ref batch);
                }
            }
            else
            {
                // A new document may only hold lines with the status above. Any other status shows
                // the line's status next to the item's status from primaryTable and ends with -1.
                if (customerType == ValueConverter.EditMode.New)
                {
                    string itemStatus = string.Empty;

                    // Without primaryTable, the item status shown in the warning stays empty.
                    if (primaryTable != null)
                    {
                        // FindRow looks up primaryTable by the line's item value, and the status
                        // is read from the row it returns.
                        itemStatus = ValueConverter.ToText(ValueConverter.FindRow(primaryTable, StringTable.ains(1115433692), ValueConverter.ToText(row[StringTable.ains(1114663675)]))[StringTable.ains(1114638846)]);
                    }

                    MessageBox.Show(StringTable.ains(1115433675) + ValueConverter.ToText(row[StringTable.ains(1114638846)]) + StringTable.ains(1115433634) + itemStatus, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Returning -1 leaves the commands already queued for earlier rows on the
                    // batch. Whether they are used is up to the caller.
                    return -1;
                }

                // In this branch the account is the raw code with no reference prefix, and
                // pairedAccount stays empty.
                entryAccount = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                if ((int)AppSettings.DocumentPostingMode == 0)
                {
                    priceCalculator.urd(entryId, entryAccount, reference, documentDate.DateTime,
                         userName, paymentMethodEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref batch);

                    priceCalculator.urd(entryId, ValueConverter.ToText(row[StringTable.ains(1114663675)]), entryAccount, pairedAccount, null, reference, userName, StringTable.ains(1114674978), ref batch);
                }
            }
        }


        // A normal finish returns 0 even when DocumentPostingMode kept every urd call from
        // running.
        return 0;

    }

    /// <summary>
    /// Runs a query through the batch with reference bound to the same parameter name that
    /// PostJournalLines uses. The rows read stay in the local table.
    /// </summary>
    private void ReportBatchLines(string reference, ref RecordWriter3 batch)
    {
        string query = string.Empty;
        query = StringTable.ains(1115433804);
        DataTable rows = null;

        batch.Begin(RecordWriter3.BatchAction.Query);
        batch.SetSql(query);
        batch.SetValue(StringTable.ains(1115386032), reference);
        batch.Run(ref rows);
    }

    /// <summary>
    /// For each journalWriter row, urf is called twice: once keyed on the entry id joined to the item
    /// account, and once joined to the paired account. A failed read sets batch to null, so the
    /// caller drops the whole batch.
    /// </summary>
    private void PostJournalLines(string reference, ref RecordWriter3 batch)
    {
        string entryId;
        string query = string.Empty;
        entryId = string.Empty;
        query = StringTable.ains(1115386109);
        DataTable rows = null;

        // A query is not closed with EndCommand like the write commands. Run ends it and fills
        // rows, and a result above zero counts as a failure.
        batch.Begin(RecordWriter3.BatchAction.Query);
        batch.SetSql(query);
        batch.SetValue(StringTable.ains(1115386032), reference);
        if (batch.Run(ref rows) > 0)
        {
            // Setting the ref argument to null is how the failure reaches PostEntries, which
            // checks for null and returns -1.
            batch = null;
            return;
        }

        foreach (DataRow row in rows.Rows)
        {
            entryId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
            string itemAccount = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            string pairedAccount = ValueConverter.ToText(row[StringTable.ains(1115393228)]);
            // The two calls share the same item value and the same column value and differ only in
            // the account joined to the key. An empty paired account still makes the second call,
            // with a key that ends at the joining text.
            priceCalculator.ReverseLineEntry(entryId + StringTable.ains(1114678098) + itemAccount, ValueConverter.ToText(row[StringTable.ains(1114679816)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref batch);
            priceCalculator.ReverseLineEntry(entryId + StringTable.ains(1114678098) + pairedAccount, ValueConverter.ToText(row[StringTable.ains(1114679816)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref batch);
        }
    }

    /// <summary>
    /// Each distribution type selects its own amount and account columns. The first two types take
    /// their amount from priceCalculator.urd instead of the row. A failed read sets batch to null,
    /// and a null batch is passed through untouched, so the caller drops the whole batch.
    /// </summary>
    private void PostDistribution(ref RecordWriter3 batch, string reference, string distributionType, string remark, DateTime entryDate)
    {
        if (batch == null)
        {
            return;
        }
        decimal amount, discountRate, deduction, limitRate, allocated;
        amount = discountRate = deduction = limitRate = 0;


        string documentCode;
        string query;
        string account, amountColumn, accountColumn, limitType;
        account = amountColumn = accountColumn = documentCode = query = limitType = string.Empty;

        // A type that matches none of the five values leaves both column names empty. The query is
        // then built and run with those empty names.
        if (distributionType.Equals(StringTable.ains(1114689329)))
        {
            amountColumn = StringTable.ains(1114928521);
            // The first two types read different amount columns but share the same account column.
            accountColumn = StringTable.ains(1114928560);

        }
        else if (distributionType.Equals(StringTable.ains(1114680627)))
        {
            amountColumn = StringTable.ains(1114928558);
            accountColumn = StringTable.ains(1114928560);

        }
        else if (distributionType.Equals(StringTable.ains(1114927692)))
        {
            amountColumn = StringTable.ains(1114927687);
            accountColumn = StringTable.ains(1114927717);

        }
        else if (distributionType.Equals(StringTable.ains(1114927639)))
        {
            amountColumn = StringTable.ains(1114927618);
            accountColumn = StringTable.ains(1114927658);

        }
        else if (distributionType.Equals(StringTable.ains(1114927652)))
        {
            amountColumn = StringTable.ains(1114927825);
            accountColumn = StringTable.ains(1114927857);
        }

        documentCode = descriptionEdit.Text.Trim();
        // The third and fourth types use a different head and tail for the query. Both forms put
        // amountColumn in twice and accountColumn in once.
        if (distributionType.Equals(StringTable.ains(1114927692)) || distributionType.Equals(StringTable.ains(1114927639)))
        {
            // Column names are joined into the SQL text, while documentCode is sent separately as
            // a parameter value.
            query = StringTable.ains(1115433738) + amountColumn + StringTable.ains(1115420474) + accountColumn + StringTable.ains(1115433861) + amountColumn;
        }
        else
        {
            query = StringTable.ains(1115419865) + amountColumn + StringTable.ains(1115420474) + accountColumn + StringTable.ains(1115420145) + amountColumn;
        }

        allocated = 0;
        DataTable rows = null;

        batch.Begin(RecordWriter3.BatchAction.Query);
        batch.SetSql(query);
        // The parameter name bound here is the same column name whose value PostJournalLines
        // passes to ReverseLineEntry.
        batch.SetValue(StringTable.ains(1114679816), documentCode);
        if (batch.Run(ref rows) > 0)
        {
            batch = null;
            return;
        }

        foreach (DataRow row in rows.Rows)
        {
            // Each result row is read through fixed column names, whatever amountColumn and
            // accountColumn were set to above.
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]);
            account = ValueConverter.ToText(row[StringTable.ains(1114927217)]);
            if (distributionType.Equals(StringTable.ains(1114689329)) || distributionType.Equals(StringTable.ains(1114680627)))
            {
                // For the first two types the row's own amount is not used. The posted value comes
                // from CalculateAccountPostingAmount for the row's account, and Convert.ToDecimal
                // turns a null extra amount into 0.
                allocated = priceCalculator.CalculateAccountPostingAmount(documentCode, accountTypeEdit.Text, Convert.ToDecimal(extraAmountEdit.EditValue), account, distributionType, ref batch);
                if (distributionType.Equals(StringTable.ains(1114689329)))
                {
                    // Only the first type adds to openingBalance. WriteAllocationTotals takes openingBalance off the
                    // base for its percentage charges, so this method has to run first.
                    openingBalance += allocated;
                }

                if (allocated > decimal.Zero)
                {
                    // The && operators bind tighter than ||, so this reads as
                    // (UseRelatedPostingAccount and the second type) or (userName is DateFilterB
                    // and the second type). The account is only swapped for the second type.
                    if (AppSettings.UseRelatedPostingAccount && distributionType.Equals(StringTable.ains(1114680627)) || userName.Equals(DocumentTypes.DateFilterB) && distributionType.Equals(StringTable.ains(1114680627)))
                    {
                        account = journalWriter.QueryRelatedString(paymentMethodEdit.EditValue.ToString());
                    }

                    // entrySequence is a form field raised before each line is written. Numbers
                    // therefore keep counting across calls for different distribution types rather
                    // than starting again.
                    entrySequence++;

                    journalWriter.WriteDetailLinesA(account, allocated, remark, entrySequence, documentCode, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), reference, Convert.ToString(userEdit.EditValue), Convert.ToString(accountTypeEdit.EditValue), Convert.ToDecimal(extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref batch);
                }

                // An allocated value of zero or less writes nothing. The continue also keeps the
                // rate and limit logic below away from the first two types.
                continue;
            }

            // A row with an amount of zero or less is skipped and gets no sequence number.
            if (amount > decimal.Zero)
            {
                // The rate and limit deductions apply only when actionBox shows this exact text.
                // Otherwise the amount is only rounded.
                if (actionBox.Text.Equals(StringTable.ains(1115022791)))
                {
                    discountRate = Convert.ToDecimal(ratePercentEdit.EditValue);
                    if (discountRate > decimal.Zero)
                    {
                        // For example, a rate of 10 on 250 gives a deduction of 25, which leaves
                        // 225 after rounding to MoneyRoundingDecimals decimals.
                        deduction = (discountRate / new decimal(100)) * amount;
                        // Math.Round without a mode rounds half to even. For example, a deduction
                        // of 2.125 at two decimals becomes 2.12, not 2.13.
                        amount -= Math.Round(deduction, AppSettings.MoneyRoundingDecimals);
                    }
                    // For the third and fourth types, the limit deduction is worked out on the
                    // amount already reduced by the rate. For example, it is based on 225, not on
                    // 250.
                    if (distributionType.Equals(StringTable.ains(1114927692)) || distributionType.Equals(StringTable.ains(1114927639)))
                    {
                        limitRate = ValueConverter.ToDecimal(row[StringTable.ains(1114887345)]);
                        limitType = ValueConverter.ToText(row[StringTable.ains(1114773093)]);
                        deduction = priceCalculator.CalculateRateAmount(amount, limitRate, limitType);
                        // This rounding also uses half to even, so at two decimals 2.345 becomes
                        // 2.34 here, before the deduction is taken off.
                        amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals);
                        if (limitRate > Decimal.Zero)
                        {
                            amount -= deduction;
                        }
                    }
                }

                // The last rounding is away from zero. For example, 12.345 at two decimals becomes
                // 12.35, and that value is the one written.
                amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
                entrySequence++;

                journalWriter.WriteDetailLinesA(account, amount, remark, entrySequence, documentCode, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), reference, Convert.ToString(userEdit.EditValue), Convert.ToString(accountTypeEdit.EditValue), Convert.ToDecimal(extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref batch);
                continue;
            }
        }
    }


    /// <summary>
    /// When a mode is 5 and its flag is 1, the charge is a percentage of subtotalEdit minus openingBalance, floored
    /// at zero. For example, 5 percent of (1000 − 200) gives 40. Any other flag takes the fixed
    /// value. When the mode is not 5, the field keeps its earlier value.
    /// </summary>
    private void WriteAllocationTotals(ref RecordWriter3 batch)
    {
        if (discountMode == 5)
        {
            if (discountIsPercent == 1)
            {
                // Convert.ToDecimal turns a null subtotal into 0. The base is then minus
                // openingBalance, and the floor below turns that into 0 when openingBalance is
                // positive.
                discountAmount = (discountBase / new decimal(100)) * ((Convert.ToDecimal(subtotalEdit.EditValue) - openingBalance));
                // The base goes negative when openingBalance is larger than subtotalEdit. The floor keeps the charge
                // at zero in that case.
                if (discountAmount < decimal.Zero)
                {
                    discountAmount = (decimal)0;
                }
            }
            else
            {
                discountAmount = discountBase;
            }
        }

        // The tax, fee and charge fields follow the same rule as the discount, each with its own
        // mode, flag and base. They all share one subtotal and openingBalance.
        if (taxMode == 5)
        {
            if (taxIsPercent == 1)
            {
                taxAmount = (taxBase / new decimal(100)) * ((Convert.ToDecimal(subtotalEdit.EditValue) - openingBalance));
                if (taxAmount < decimal.Zero)
                {
                    taxAmount = (decimal)0;
                }
            }
            else
            {
                taxAmount = taxBase;
            }
        }

        if (feeMode == 5)
        {
            if (feeIsPercent == 1)
            {
                feeAmount = (feeBase / new decimal(100)) * ((Convert.ToDecimal(subtotalEdit.EditValue) - openingBalance));
                if (feeAmount < decimal.Zero)
                {

                    feeAmount = (decimal)0;
                }
            }
            else
            {
                feeAmount = feeBase;
            }
        }

        if (chargeMode == 5)
        {
            if (chargeIsPercent == 1)
            {
                chargeAmount = (chargeBase / new decimal(100)) * ((Convert.ToDecimal(subtotalEdit.EditValue) - openingBalance));
                if (chargeAmount < decimal.Zero)
                {
                    chargeAmount = (decimal)0;
                }
            }
            else
            {
                chargeAmount = chargeBase;
            }
        }

        // The update is queued whatever the modes are. A field whose mode is not 5 writes whatever
        // value it already held, keyed on the trimmed description text.
        string documentCode = descriptionEdit.Text.Trim();
        batch.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114743747));
        batch.SetValue(StringTable.ains(1115418104), discountAmount);
        batch.SetValue(StringTable.ains(1115418102), taxAmount);
        batch.SetValue(StringTable.ains(1115418084), feeAmount);
        batch.SetValue(StringTable.ains(1115418002), chargeAmount);
        batch.AddWhere(StringTable.ains(1114684745), StringTable.ains(1114673589), (object)documentCode, string.Empty);
        batch.EndCommand();

    }

    /// <summary>
    /// Queues two pairs of writes: one for the header row, keyed on headerNumber, and then one for
    /// the document's own record, which points back to that header.
    /// </summary>
    private void WriteHeaderRecord(string source, string documentNo, ref RecordWriter3 batch)
    {
        // An empty headerNumber means no header exists yet. A new key is generated and the row is
        // inserted. Otherwise the row with that key is updated.
        if (headerNumber.Trim().Equals(string.Empty))
        {
            // GetNextNumber runs when the command is queued, so headerNumber is set on the form
            // before the batch runs. A later call takes the update branch for that number.
            headerNumber = appDataService.GetNextNumber(StringTable.ains(1114742951), StringTable.ains(1114655535));
            batch.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114742951));
            batch.SetValue(StringTable.ains(1114655535), headerNumber);
            batch.SetValue(StringTable.ains(1115433076), sourceLookup.EditValue);
            batch.SetValue(StringTable.ains(1114769323), firstName);
            batch.SetValue(StringTable.ains(1114768472), itemBarcode);
            batch.SetValue(StringTable.ains(1114768469), headerItemName);
            batch.SetValue(StringTable.ains(1114768125), city);
            batch.SetValue(StringTable.ains(1114768224), headerBatchCode);
            batch.SetValue(StringTable.ains(1114768145), country);
            batch.SetValue(StringTable.ains(1114769311), itemCost);


            // The office code is written only on insert. The update branch leaves the stored value
            // as it is.
            batch.SetValue(StringTable.ains(1114749296), AppSettings.OfficeCode);

            // Optional fields are written only when they are not empty. On an update, clearing one
            // of them on the form leaves the stored column unchanged.
            if (!string.IsNullOrEmpty(itemSerial))
            {
                batch.SetValue(StringTable.ains(1114768110), itemSerial);
            }

            if (!string.IsNullOrEmpty(comment))
            {
                batch.SetValue(StringTable.ains(1114768018), comment);
            }

            if (!string.IsNullOrEmpty(headerBarcode))
            {
                batch.SetValue(StringTable.ains(1114768208), headerBarcode);
            }

            if (!string.IsNullOrEmpty(extraField4))
            {
                batch.SetValue(StringTable.ains(1114768199), extraField4);
            }

            if (!string.IsNullOrEmpty(batchNumber))
            {
                batch.SetValue(StringTable.ains(1114768056), batchNumber);
            }

            if (!string.IsNullOrEmpty(extraField6))
            {
                batch.SetValue(StringTable.ains(1114768043), extraField6);
            }

            if (!string.IsNullOrEmpty(extraField7))
            {
                batch.SetValue(StringTable.ains(1114768132), extraField7);
            }

            if (!string.IsNullOrEmpty(barcodeText))
            {
                batch.SetValue(StringTable.ains(1114768172), barcodeText);
            }
            batch.EndCommand();
        }
        else
        {
            // The update covers the same fixed fields as the insert, and the same non-empty rule
            // applies to the optional ones.
            batch.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114742951));
            batch.SetValue(StringTable.ains(1115433076), sourceLookup.EditValue);
            batch.SetValue(StringTable.ains(1114769323), firstName);
            batch.SetValue(StringTable.ains(1114768472), itemBarcode);
            batch.SetValue(StringTable.ains(1114768469), headerItemName);
            batch.SetValue(StringTable.ains(1114768125), city);
            batch.SetValue(StringTable.ains(1114768224), headerBatchCode);
            batch.SetValue(StringTable.ains(1114768145), country);
            batch.SetValue(StringTable.ains(1114769311), itemCost);

            if (!string.IsNullOrEmpty(itemSerial))
            {
                batch.SetValue(StringTable.ains(1114768110), itemSerial);
            }

            if (!string.IsNullOrEmpty(comment))
            {
                batch.SetValue(StringTable.ains(1114768018), comment);
            }

            if (!string.IsNullOrEmpty(headerBarcode))
            {
                batch.SetValue(StringTable.ains(1114768208), headerBarcode);
            }

            if (!string.IsNullOrEmpty(extraField4))
            {
                batch.SetValue(StringTable.ains(1114768199), extraField4);
            }

            if (!string.IsNullOrEmpty(batchNumber))
            {
                batch.SetValue(StringTable.ains(1114768056), batchNumber);
            }

            if (!string.IsNullOrEmpty(extraField6))
            {
                batch.SetValue(StringTable.ains(1114768043), extraField6);
            }

            if (!string.IsNullOrEmpty(extraField7))
            {
                batch.SetValue(StringTable.ains(1114768132), extraField7);
            }

            if (!string.IsNullOrEmpty(barcodeText))
            {
                batch.SetValue(StringTable.ains(1114768172), barcodeText);
            }
            batch.AddWhere(StringTable.ains(1114655535), StringTable.ains(1114673589), (object)headerNumber, StringTable.ains(1114674021));
            batch.EndCommand();
        }

        // A new document always inserts this record, even if HasRecordsFor finds records for
        // documentNo. Other modes insert only when none exist.
        if ((!appDataService.HasRecordsFor(documentNo)) || customerType == ValueConverter.EditMode.New)
        {
            batch.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114743478));
            batch.SetValue(StringTable.ains(1114743482), documentNo);
            // headerNumber is set by now in both branches above, so the record always points to
            // the header written in this call.
            batch.SetValue(StringTable.ains(1114743258), headerNumber);
            batch.SetValue(StringTable.ains(1115065736), documentReference);
            batch.SetValue(StringTable.ains(1115065793), itemPosition);
            batch.SetValue(StringTable.ains(1115065832), lineFilterText);
            batch.SetValue(StringTable.ains(1115065852), commissionRate);
            batch.SetValue(StringTable.ains(1115433061), lineBaseAmount);
            batch.SetValue(StringTable.ains(1114745477), amountOutstanding);
            batch.SetValue(StringTable.ains(1115065830), isActive);
            // The insert sets one column to a fixed text and two to empty. The update branch does
            // not touch these three, so they keep their stored values.
            batch.SetValue(StringTable.ains(1115423101), StringTable.ains(1115135530));
            batch.SetValue(StringTable.ains(1115423087), string.Empty);
            batch.SetValue(StringTable.ains(1115423004), string.Empty);
            batch.SetValue(StringTable.ains(1115426685), itemPackNote);
            batch.EndCommand();
        }
        else
        {
            batch.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114743478));
            batch.SetValue(StringTable.ains(1114743482), documentNo);
            batch.SetValue(StringTable.ains(1114743258), headerNumber);
            batch.SetValue(StringTable.ains(1115065736), documentReference);
            // In Edit mode a negative itemPosition is replaced by loadedItemPosition. LoadHeader sets loadedItemPosition from the same
            // column as itemPosition, so it keeps the value that was loaded.
            if (customerType == ValueConverter.EditMode.Edit && itemPosition < 0)
            {
                batch.SetValue(StringTable.ains(1115065793), loadedItemPosition);
            }
            else
            {
                batch.SetValue(StringTable.ains(1115065793), itemPosition);
            }
            batch.SetValue(StringTable.ains(1115065832), lineFilterText);
            batch.SetValue(StringTable.ains(1115065852), commissionRate);
            batch.SetValue(StringTable.ains(1115433061), lineBaseAmount);
            batch.SetValue(StringTable.ains(1114745477), amountOutstanding);
            batch.SetValue(StringTable.ains(1115065830), isActive);
            batch.SetValue(StringTable.ains(1115426685), itemPackNote);
            // The values written use the documentNo argument, while the row is found through the
            // documentNumber field.
            batch.AddWhere(StringTable.ains(1114743482), StringTable.ains(1114673589), (object)documentNumber, string.Empty);
            batch.EndCommand();
        }
    }

    /// <summary>
    /// Fills the header fields from the first row of one query. If the query fails or returns no
    /// rows, every field and headerLoaded keep their earlier values.
    /// </summary>
    private void LoadHeader(string documentNo, bool markLoaded)
    {
        // queryRunner runs at once, apart from any batch, so the fields hold the stored values
        // before WriteHeaderRecord reads them.
        queryRunner.SetSql(StringTable.ains(1115432977));
        queryRunner.AddParameter(StringTable.ains(1114698231), documentNo);
        DataTable header = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref header, true) > 0)
        {
            return;
        }

        if (header != null && header.Rows.Count > 0)
        {
            // headerNumber is read from a column name other than the key column WriteHeaderRecord
            // writes it to, so the query must return the key under this name.
            headerNumber = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115433345)]);

            firstName = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114769323)]);
            itemBarcode = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768472)]);
            headerItemName = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768469)]);
            city = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768125)]);
            headerBatchCode = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768224)]);
            country = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768145)]);
            itemCost = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114769311)]);

            commissionRate = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115065852)]);
            lineBaseAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115433061)]);

            documentReference = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115065736)]);
            // itemPosition and loadedItemPosition are loaded from the same column. loadedItemPosition keeps the loaded value for
            // WriteHeaderRecord to fall back on.
            itemPosition = ValueConverter.ToInt(header.Rows[0][StringTable.ains(1115065793)]);
            loadedItemPosition = ValueConverter.ToInt(header.Rows[0][StringTable.ains(1115065793)]);
            lineFilterText = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115065832)]);
            amountOutstanding = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1114745477)]);
            isActive = ValueConverter.ToBool(header.Rows[0][StringTable.ains(1115065830)]);
            headerBarcode = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768208)]);
            extraField4 = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768199)]);
            batchNumber = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768056)]);
            extraField6 = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768043)]);
            extraField7 = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768132)]);
            barcodeText = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768172)]);
            itemSerial = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768110)]);
            comment = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114768018)]);
            itemPackNote = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115426685)]);
            // When markLoaded is false the fields are still filled, but headerLoaded is left as it
            // was.
            if (markLoaded)
            {
                headerLoaded = true;
            }
        }
    }
    #endregion

}
