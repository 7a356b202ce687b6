/*
 * Loads a saved stock document into the form, checks serial counts against grid lines, and queues
 * reversing and reposting commands for a delete or edit. Serial rows are kept in detailTable,
 * summary rows in changeTable and grid lines in gridTable. closeMode, documentType, savedDate,
 * savedType and currentCode decide which branch runs. The helpers that queue commands take a
 * RecordWriter3 by ref and set it to null when their select fails, so callers must test for null
 * after each one before queuing more. DeleteDocument checks access, validates, asks for
 * confirmation and then either records the number (Insert) or commits one transaction. The
 * remaining handlers serve the toolbar buttons and the grid's context menu.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using MRG.Controls.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Helpers;
using DevExpress.XtraGrid.Selection;

public sealed partial class EntryEditorForm2 : DevExpress.XtraEditors.XtraForm
{
    // This function checks if input is valid or not
    // Before posting the final message box will display
    // All errors if user still want to post it
    private int CheckAmountMismatches(bool askToContinue)
    {
        // Returns 0 when the caller may go on and 1 when it should stop. No mismatches gives 0
        // without a message box. Mismatches give 1, unless askToContinue is true and the user
        // answers Yes.
        decimal expectedCount = 0;
        int result = 0;
        int mismatchCount = 0;
        string productName = string.Empty;
        string message = string.Empty;
        string rowId = string.Empty;
        int detailCount = 0;
        decimal unitQuantity;
        unitQuantity = 0;

        result = 0;
        detailCount = 0;
        expectedCount = 0;
        mismatchCount = 0;

        // With no grid table there is nothing to compare, so the result is 0 (go on) and no
        // message is built.
        if (gridTable == null)
            return 0;

        // The message is built in three parts: this opening text, one part per mismatched line,
        // and a closing text added after the loop.
        message = StringTable.Get(1115371967);
        foreach (DataRow row in gridTable.Rows)
        {
            expectedCount = 0;
            // rowId is the key that links a grid line to its serial rows in detailTable;
            // CountMatchingRows counts by it.
            rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
            // The quantity is read through ToInt and then multiplied by the decimal unit quantity
            // below, so expectedCount can still end up fractional.
            expectedCount = ValueConverter.ToInt(row[StringTable.Get(1114698715)]);
            productName = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            ValueConverter.ToText(row[StringTable.Get(1114663655)]);

            unitQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1115372093)]);
            // The expected serial count is quantity times units per pack. For example, 3 packs of
            // 12 need 36 serial rows, and 2 packs of 2.5 need 5.
            expectedCount *= unitQuantity;

            // Only grid lines whose column equals this text are checked. Any other line is never
            // counted as a mismatch, whatever its serial rows are.
            if (ValueConverter.ToText(row[StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194)))
            {
                // CountMatchingRows scans the whole of detailTable for each checked line, so the
                // work grows with grid lines times serial rows.
                detailCount = CountMatchingRows(rowId);

                // A decimal is compared with a whole count here. Expected 5 with 4 serial rows is
                // a mismatch. A fractional expected value such as 4.5 can never equal a count, so
                // such a line is reported every time.
                if (expectedCount != detailCount)
                {
                    // Each mismatch adds the product name and another column of that grid line,
                    // between two fixed texts.
                    message += StringTable.Get(1114928185) + productName + StringTable.Get(1114670877) + ValueConverter.ToText(row[StringTable.Get(1114645252)]) + StringTable.Get(1115375216);
                    mismatchCount++;
                }
            }
        }

        // The closing text is added even when there are no mismatches, but in that case the
        // message is never shown.
        message += StringTable.Get(1115375209);
        // The extra question text is added only in ask mode, to match the Yes/No buttons shown
        // below.
        if (askToContinue)
            message += StringTable.Get(1115473080);
        if (mismatchCount > 0)
        {
            if (!askToContinue)
            {
                // When the form was opened by code, the warning is suppressed but the result is
                // still 1, so a code-driven save stops without any message.
                if (!isOpenedByCode)
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                result = 1;
            }
            else
            {
                // Yes means post despite the mismatches (0). No, or closing the box, means stop
                // (1).
                if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    result = 0;
                else
                    result = 1;
            }
        }

        return result;
    }

    /// <summary>
    /// Counts the detailTable rows whose id column equals rowId by exact, case-sensitive string
    /// comparison. An empty table gives 0.
    /// </summary>
    private int CountMatchingRows(string rowId)
    {
        int count = 0;

        foreach (DataRow row in detailTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.Get(1114679833)]).Equals(rowId))
                count++;
        }

        return count;
    }

    /// <summary>
    /// Returns -1 when the grid has no table or no rows, 0 when no row decides, and 1 or 2 from the
    /// first deciding row. The break makes the first match win, and rows with other states are
    /// passed over.
    /// </summary>
    private int FindRowStatus(string key, string prefix)
    {
        int status = -1;
        string rowId;
        string prefixedId;
        string rowState;
        DataTable table = (DataTable)this.entryGrid.DataSource;

        if (table == null)
            return status;
        if (table.Rows.Count == 0)
            return status;

        // With at least one row the default becomes 0, so callers can tell "nothing found" (0)
        // apart from "no data" (-1).
        status = 0;

        foreach (DataRow row in table.Rows)
        {
            rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
            // The prefixed form joins prefix and id with no separator. Prefix "D1" and id "5" give
            // "D15", which the second branch matches.
            prefixedId = prefix + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
            rowState = ValueConverter.ToText(row[StringTable.Get(1114638846)]);

            // The plain-id test is tried first. When key equals a row's own id, the prefixed test
            // is not tried for that row.
            if (key.Equals(rowId))
            {
                if (rowState.Equals(StringTable.Get(1114642200)))
                {
                    status = 1;
                    break;
                }
                else if (rowState.Equals(StringTable.Get(1115302977)))
                {
                    status = 2;
                    break;
                }
            }
            else if (key.Equals(prefixedId))
            {
                // Under the prefixed key only one state counts, and it maps to 2, the same result
                // as the second state under the plain id.
                if (rowState.Equals(StringTable.Get(1114642196)))
                {
                    status = 2;
                    break;
                }
            }
        }

        return status;
    }

    /// <summary>
    /// Selects the saved lines of documentCode and queues a stock movement for each line through
    /// amountCalculator. Insert mode posts every line. Update mode lets FindRowStatus choose for
    /// each line: 1 removes the old posting and reposts, 2 only posts, and -1 or 0 posts nothing.
    /// </summary>
    private void WriteLedgerEntries(string documentCode, string oldCode, string reference, ref RecordWriter3 writer)
    {
        string productCode, unitCode, rowKey, accountFrom, accountTo;
        decimal quantity, unitQuantity, costPrice;
        string sourceAccount, targetAccount, status;
        string query = string.Empty;

        query = StringTable.Get(1115530551);
        DataTable rows = null;
        writer.SetAction(RecordWriter3.BatchAction.Select);
        writer.SetCommand(query);
        // The select is filtered on the document code alone, so every saved line of that document
        // comes back.
        writer.AddFilter(StringTable.Get(1115340558), documentCode);
        // An empty select returns without posting. A failed one sets writer to null, so the caller
        // drops the whole batch.
        if (writer.Fill(ref rows) != 0)
        {
            writer = null;
            return;
        }
        // A null table after a successful fill leaves the batch untouched. No commands are queued
        // and writer stays valid.
        if (rows == null)
            return;

        foreach (DataRow row in rows.Rows)
        {
            accountFrom = ValueConverter.ToText(row[StringTable.Get(1115529765)]);
            accountTo = ValueConverter.ToText(row[StringTable.Get(1115529928)]);
            ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            sourceAccount = ValueConverter.ToText(row[StringTable.Get(1114644440)]);
            targetAccount = ValueConverter.ToText(row[StringTable.Get(1115529927)]);
            productCode = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
            quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114749866)]);
            unitQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114749020)]);
            unitCode = ValueConverter.ToText(row[StringTable.Get(1114749005)]);
            status = ValueConverter.ToText(row[StringTable.Get(1114796805)]);
            rowKey = ValueConverter.ToText(row[StringTable.Get(1114887505)]);
            ValueConverter.ToText(row[StringTable.Get(1114687429)]);
            ValueConverter.ToText(row[StringTable.Get(1114749296)]);
            // The cost price is fetched for a quantity of one in the line's unit and passed to
            // every posting call for this line.
            costPrice = this.amountCalculator.GetCostPrice(productCode, unitCode, decimal.One, ref writer);

            // In each branch the paired calls differ only in the account argument. The status
            // column chooses between the target and the source account.
            if (closeMode == ValueConverter.EditMode.Insert)
            {
                if (status.Equals(StringTable.Get(1114675194)))
                    this.amountCalculator.PostStockMovement(accountFrom, accountTo, targetAccount, documentCode, this.documentDate.DateTime, documentType, this.categoryComboBox.Text, productCode, quantity, unitCode, unitQuantity, decimal.Zero, decimal.Zero, rowKey, costPrice, ref writer);
                else
                    this.amountCalculator.PostStockMovement(accountFrom, accountTo, sourceAccount, documentCode, this.documentDate.DateTime, documentType, this.categoryComboBox.Text, productCode, quantity, unitCode, unitQuantity, decimal.Zero, decimal.Zero, rowKey, costPrice, ref writer);
            }
            else if (closeMode == ValueConverter.EditMode.Update)
            {
                // documentCode is the prefix, so a grid row id is matched either as it is or with
                // the document code in front of it.
                int rowStatus = FindRowStatus(rowKey, documentCode);

                if (rowStatus == 1)
                {
                    if (status.Equals(StringTable.Get(1114675194)))
                    {
                        // The old posting is removed under oldCode and the new one is written
                        // under documentCode, so a renumbered document moves its posting to the
                        // new code.
                        this.amountCalculator.RemovePosting(targetAccount, oldCode, documentType, PriceCalculator3.PostingKind.Item, ref writer);
                        this.amountCalculator.PostStockMovement(accountFrom, accountTo, targetAccount, documentCode, this.documentDate.DateTime, documentType, this.categoryComboBox.Text, productCode, quantity, unitCode, unitQuantity, decimal.Zero, decimal.Zero, rowKey, costPrice, ref writer);
                    }
                    else
                    {
                        this.amountCalculator.RemovePosting(sourceAccount, oldCode, documentType, PriceCalculator3.PostingKind.Item, ref writer);
                        this.amountCalculator.PostStockMovement(accountFrom, accountTo, sourceAccount, documentCode, this.documentDate.DateTime, documentType, this.categoryComboBox.Text, productCode, quantity, unitCode, unitQuantity, decimal.Zero, decimal.Zero, rowKey, costPrice, ref writer);
                    }
                }
                else if (rowStatus == 2)
                {
                    // Status 2 posts without removing anything first.
                    if (status.Equals(StringTable.Get(1114675194)))
                        this.amountCalculator.PostStockMovement(accountFrom, accountTo, targetAccount, documentCode, this.documentDate.DateTime, documentType, this.categoryComboBox.Text, productCode, quantity, unitCode, unitQuantity, decimal.Zero, decimal.Zero, rowKey, costPrice, ref writer);
                    else
                        this.amountCalculator.PostStockMovement(accountFrom, accountTo, sourceAccount, documentCode, this.documentDate.DateTime, documentType, this.categoryComboBox.Text, productCode, quantity, unitCode, unitQuantity, decimal.Zero, decimal.Zero, rowKey, costPrice, ref writer);
                }

                // The check is made for each line and only in Update mode, whatever rowStatus was.
                // A changed date or number therefore queues UpdatePostingDate once per selected
                // line. savedDate comes from LoadDocument.
                if (savedDate.Equals(this.documentDate.DateTime) == false || currentCode.Equals(this.documentNumber.Text) == false)
                {
                    this.amountCalculator.UpdatePostingDate(this.documentDate.DateTime, sourceAccount, this.documentNumber.EditValue.ToString(), ref writer);
                }
            }
        }
    }

    /// <summary>
    /// Clears serial status twice per row: once under the row's own id and once under its linked
    /// id. Both keys are the serial key, a separator and an id. A failed read sets writer to null,
    /// so the caller drops the whole batch.
    /// </summary>
    private void WriteSummaryPostings(string documentCode, ref RecordWriter3 writer)
    {
        string serialKey;
        string query = string.Empty;

        serialKey = string.Empty;
        query = StringTable.Get(1115529964);
        DataTable rows = null;
        writer.SetAction(RecordWriter3.BatchAction.Select);
        writer.SetCommand(query);
        writer.AddFilter(StringTable.Get(1115340558), documentCode);
        // A non-zero Fill result is a failure. Setting writer to null tells DeleteDocument to
        // report the error and skip the commit.
        if (writer.Fill(ref rows) != 0)
        {
            writer = null;
            return;
        }
        if (rows == null)
            return;

        foreach (DataRow row in rows.Rows)
        {
            // serialKey, the separator and the row or linked id make up the key. Both calls take
            // the item code and product from the same row.
            serialKey = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
            string rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
            string linkedId = ValueConverter.ToText(row[StringTable.Get(1115393228)]);

            this.amountCalculator.ClearSerialStatus(serialKey + StringTable.Get(1114678098) + rowId, ValueConverter.ToText(row[StringTable.Get(1114679816)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ref writer);
            this.amountCalculator.ClearSerialStatus(serialKey + StringTable.Get(1114678098) + linkedId, ValueConverter.ToText(row[StringTable.Get(1114679816)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// Brings saved serial rows in line with detailTable. It deletes serials the user removed, then
    /// reposts history and movements for new or cancelled serials. A failed read sets writer to
    /// null, so the caller drops the whole batch.
    /// </summary>
    private void SyncDetailRows(ref RecordWriter3 writer)
    {
        string serialKey;
        // The trimmed document number is used as the select filter and as a parameter of every
        // command queued below.
        string documentNo = this.documentNumber.Text.Trim();

        serialKey = string.Empty;
        string status;
        string movementKey = string.Empty;
        status = string.Empty;
        foreach (DataRow row in detailTable.Rows)
        {
            serialKey = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
            status = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
        }

        {
            string rowId, itemCode;
            DataTable savedRows;
            string query = StringTable.Get(1115529888);

            savedRows = null;
            writer.SetAction(RecordWriter3.BatchAction.Select);
            writer.SetCommand(query);
            writer.AddFilter(StringTable.Get(1114679816), documentNo);
            // On a failed read writer becomes null and no removal or repost commands are queued.
            if (writer.Fill(ref savedRows) != 0)
            {
                writer = null;
                return;
            }
            if (savedRows == null)
                return;

            foreach (DataRow row in savedRows.Rows)
            {
                serialKey = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                string productCode = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
                itemCode = ValueConverter.ToText(row[StringTable.Get(1114684745)]);
                // A saved serial whose key is not found in detailTable is taken as removed by the
                // user. Its delete procedure is queued with the document number, serial key and
                // document type.
                if (ValueConverter.FindRowIndex(detailTable, StringTable.Get(1115342924), serialKey) == -1)
                {
                    writer.BeginCommand(RecordWriter3.BatchAction.StoredProcedure, StringTable.Get(1114959092));
                    writer.AddParameter(StringTable.Get(1114679816), StringTable.Get(1114673589), documentNo, StringTable.Get(1114745452));
                    writer.AddParameter(StringTable.Get(1115342924), StringTable.Get(1114673589), serialKey, StringTable.Get(1114745452));
                    writer.AddParameter(StringTable.Get(1114682231), StringTable.Get(1114673589), documentType, string.Empty);
                    writer.AddCommand();
                    // Status and posting are cleared only in Immediate posting mode. ReleaseSerial
                    // below is queued in every mode.
                    if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
                    {
                        this.amountCalculator.ClearSerialStatus(serialKey + StringTable.Get(1114678098) + rowId, itemCode, productCode, ref writer);
                        this.amountCalculator.RemovePosting(serialKey + StringTable.Get(1114678098) + rowId, itemCode, documentType, PriceCalculator3.PostingKind.Item, ref writer);
                    }
                    this.amountCalculator.ReleaseSerial(itemCode, serialKey, rowId, documentType, string.Empty, ref writer);
                }
            }

            // While cancelling, every serial row is first set to the same state, so the loop below
            // reposts all of them under that state.
            if (isCancelling == true)
            {
                foreach (DataRow row in detailTable.Rows)
                {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1115299487);
                }
            }

            foreach (DataRow row in detailTable.Rows)
            {
                serialKey = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                status = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
                // Only rows in one of these two states are reposted. Rows still in the state set
                // by LoadDetailRows are not reposted unless a cancel has re-marked them.
                if (status.Equals(StringTable.Get(1114642196)) || status.Equals(StringTable.Get(1115299487)))
                {
                    // The first state prefixes the document number to the row id: document "A7"
                    // with row "3" gives movement key "A73". The second state uses the row id
                    // alone.
                    if (status.Equals(StringTable.Get(1114642196)))
                        movementKey = documentNo + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                    else if (status.Equals(StringTable.Get(1115299487)))
                        movementKey = ValueConverter.ToText(row[StringTable.Get(1114679833)]);

                    // Serial cost is posted only in Immediate mode. History and movement below are
                    // queued in every mode.
                    if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
                        this.amountCalculator.PostSerialCost(serialKey, movementKey, documentNo, this.documentDate.DateTime, documentType, this.typeComboBox.EditValue.ToString(), ValueConverter.ToText(row[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ref writer);

                    // A cancel also queues the delete procedure once for each row, this time with
                    // only the serial key as parameter.
                    if (isCancelling == true)
                    {
                        serialKey = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                        writer.BeginCommand(RecordWriter3.BatchAction.StoredProcedure, StringTable.Get(1114959092));
                        writer.AddParameter(StringTable.Get(1114958470), StringTable.Get(1114673589), serialKey, StringTable.Get(1114674021));
                        writer.AddCommand();
                    }

                    this.amountCalculator.WriteSerialHistory(serialKey, ValueConverter.ToText(row[StringTable.Get(1114663675)]), movementKey, null, null, documentNo, documentType, StringTable.Get(1114674978), ref writer);
                    this.amountCalculator.PostSerialMovement(ValueConverter.ToText(row[StringTable.Get(1115342924)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), movementKey, documentNo, documentType, System.Convert.ToString(this.categoryComboBox.EditValue), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]), ref writer);
                    // Only rows in the second state are linked from their movement key back to the
                    // serial.
                    if (status.Equals(StringTable.Get(1115299487)))
                    {
                        this.amountCalculator.LinkSerial(movementKey, ValueConverter.ToText(row[StringTable.Get(1115342924)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), documentNo, ref writer);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Loads the header, serial rows, summary rows and grid lines of a saved document, then puts
    /// the form into Delete (the loaded view) mode.
    /// </summary>
    private void LoadDocument(string documentCode)
    {
        dataGateway.SetCommand(StringTable.Get(1115529994));
        dataGateway.AddParameter(StringTable.Get(1114698231), documentCode);
        DataTable header = null;
        // A Fill result above zero is a failure. Returning before ResetForm leaves the form
        // exactly as it was.
        if (dataGateway.Fill(StringTable.Get(1114678444), ref header, true) > 0)
        {
            return;
        }
        // The form is reset only after the header has been read, so a failed read does not clear
        // what the user sees.
        this.ResetForm();
        // Opening history is recorded under the lock key only when not in the middle of loading.
        if (!isLoading)
            this.auditTrail.SaveHistory(documentCode, this.lockKey, true, ValueConverter.GetClientName(), PermissionChecker.ChildSettings);

        // A header with no rows leaves the form reset but keeps the previous mode and buttons.
        if (header != null)
        {
            if (header.Rows.Count > 0)
            {
                this.documentNumber.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114679816)]);
                this.referenceEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114698511)]);
                this.typeComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115362039)]);
                // channelText and the category combo come from the same column. WriteTypedPostings
                // passes channelText to its ledger postings.
                this.channelText = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115361941)]);
                this.categoryComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115361941)]);
                this.documentDate.EditValue = ValueConverter.ToDateValue(header.Rows[0][StringTable.Get(1114686090)]);
                this.descriptionEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114686122)]);
                this.accountLookUp.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114650956)]);
                // These snapshots keep the values as saved. WriteLedgerEntries compares savedDate
                // with the date control to spot a changed date, and WriteTypedPostings posts under
                // savedType.
                this.savedType = this.typeComboBox.Text;
                this.savedDate = this.documentDate.DateTime;
                // The extra combo is filled only for group D documents; for other types it keeps
                // whatever ResetForm set.
                if (documentType.Equals(DocumentTypes.KeyGroupD))
                {
                    this.extraCombo.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115531206)]);
                }
                // Serial rows load first, then summary rows, then grid lines. LoadSummaryRows
                // filters on typeComboBox.Text, so the header must be applied before it runs.
                this.LoadDetailRows(documentCode);
                this.LoadSummaryRows(documentCode);
                this.LoadGridRows(documentCode);

                // Delete (loaded view) mode is set last so that the event handlers called during loading still
                // see the previous mode.
                this.closeMode = ValueConverter.EditMode.Delete;
                this.ApplyModeButtons();
                // The selection handler is called with null arguments so it runs once for the
                // newly loaded rows.
                this.OnEntrySelectionChanged(null, null);
            }
        }
    }

    private void LoadGridRows(string documentCode)
    {
        DataTable rows;
        int sequence = 0;

        dataGateway.SetCommand(StringTable.Get(1115530238));
        dataGateway.AddParameter(StringTable.Get(1114698231), documentCode);
        rows = null;
        // On a failed read the method returns before CreateMainTable, so the previous gridTable
        // and binding stay in place.
        if (dataGateway.Fill(StringTable.Get(1114678444), ref rows, true) > 0)
            return;

        this.CreateMainTable();
        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                DataRow newRow = gridTable.NewRow();

                // The number inside the row id feeds maxSequence: ids "R3" and "R12" give 12. This
                // method only ever raises maxSequence, never lowers it.
                sequence = Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114679833)])));

                newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114679833)]);

                // Rows loaded by the user get the loaded state. When opened by code while
                // cancelling, they get the state that FindRowStatus maps to 2, so
                // WriteLedgerEntries then posts every line without removing anything.
                if (this.isOpenedByCode == false)
                    newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                else
                {
                    if (this.isCancelling == true)
                        newRow[StringTable.Get(1114638846)] = StringTable.Get(1115302977);
                    else
                        newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                }
                newRow[StringTable.Get(1114769599)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114769599)]);
                newRow[StringTable.Get(1114682231)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114682231)]);
                newRow[StringTable.Get(1114698683)] = ValueConverter.ToInt(rows.Rows[index][StringTable.Get(1114698683)]);
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114645252)]);
                newRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(rows.Rows[index][StringTable.Get(1114698715)]);
                newRow[StringTable.Get(1114663655)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114663655)]);
                newRow[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(rows.Rows[index][StringTable.Get(1115372093)]);
                newRow[StringTable.Get(1115415788)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1115415788)]);
                newRow[StringTable.Get(1114663320)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114663320)]);
                newRow[StringTable.Get(1114676363)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114676363)]);
                newRow[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(rows.Rows[index][StringTable.Get(1114887458)]);
                newRow[StringTable.Get(1114771203)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114771203)]);
                gridTable.Rows.Add(newRow);

                if (sequence > maxSequence)
                    maxSequence = sequence;
            }
        }
        // The table is bound after it is filled, and the total is recalculated from the bound
        // rows.
        this.entryGrid.DataSource = gridTable;
        this.RecalculateTotal();
        rows = null;
    }

    private void LoadDetailRows(string documentCode)
    {
        dataGateway.SetCommand(StringTable.Get(1115377787));
        dataGateway.AddParameter(StringTable.Get(1114698231), documentCode);
        DataTable rows = null;
        // A failed read returns before CreatePendingTable, so detailTable keeps its previous rows.
        if (dataGateway.Fill(StringTable.Get(1114678444), ref rows, true) > 0)
        {
            return;
        }

        this.CreatePendingTable();
        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                DataRow newRow = detailTable.NewRow();
                newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114679833)]);
                // Every loaded serial row starts in the loaded state, so SyncDetailRows reposts
                // only rows whose state changes later or that a cancel re-marks.
                newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1115342924)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1115342924)]);
                newRow[StringTable.Get(1115378765)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1115378765)]);
                newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(rows.Rows[index][StringTable.Get(1114663786)]);
                detailTable.Rows.Add(newRow);
            }
        }
        rows = null;
    }

    private void LoadSummaryRows(string documentCode)
    {
        dataGateway.SetCommand(StringTable.Get(1115529428));
        // The filter is the type combo's text, which LoadDocument sets from the header just before
        // this call.
        dataGateway.AddParameter(StringTable.Get(1114958484), this.typeComboBox.Text);
        DataTable rows = null;
        if (dataGateway.Fill(StringTable.Get(1114678444), ref rows, true) > 0)
        {
            return;
        }

        this.CreateChangeTable();
        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                DataRow newRow = changeTable.NewRow();
                newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114679833)]);
                // Summary rows start in the same loaded state as serial rows.
                newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1115342924)] = ValueConverter.ToText(rows.Rows[index][StringTable.Get(1115342924)]);
                newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(rows.Rows[index][StringTable.Get(1114663786)]);
                changeTable.Rows.Add(newRow);
            }
        }
        rows = null;
    }

    /// <summary>
    /// Deletes the document. New documents only record their number. Edited or loaded ones have
    /// their postings reversed and are deleted in one transaction, which either commits completely or reports an error.
    /// </summary>
    private void DeleteDocument(bool confirm)
    {
        // Access is checked only when a saved document is open. Insert mode skips it. Group A and
        // groups B/C use different permission keys; any other type passes an empty key.
        if (this.closeMode == ValueConverter.EditMode.Update || this.closeMode == ValueConverter.EditMode.Delete)
        {
            string permissionKey = string.Empty;
            if (this.documentType.Equals(DocumentTypes.KeyGroupA))
            {
                permissionKey = StringTable.Get(1115527567);
            }
            else if (this.documentType.Equals(DocumentTypes.KeyGroupB) || this.documentType.Equals(DocumentTypes.KeyGroupC))
            {
                permissionKey = StringTable.Get(1115527603);
            }
            // CheckAccess fills approvalReference, which is later written into the audit record.
            if (this.accessControl.CheckAccess(permissionKey, PermissionChecker.AccessLevel.Modify, true, out this.approvalReference) == false)
            {
                return;
            }
        }

        string message;
        RecordWriter3 writer;
        message = string.Empty;
        string code;
        string documentNo;
        string question;

        #region check input detail data valid

        code = this.currentCode.Trim();
        documentNo = this.documentNumber.Text.Trim();

        // Validation depends on the posting mode, and a non-zero result stops the delete. Deferred
        // mode skips validation when the active profile equals one particular value.
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
        {
            if (this.amountCalculator.ValidateDocument(string.Empty, code, documentType, string.Empty) != 0)
                return;
        }
        else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
        {
            if (!AppSettings.ActiveProfile.Equals(StringTable.Get(1114669486)))
            {
                if (this.amountCalculator.ValidateAmendment(string.Empty, code, documentType, this.categoryComboBox.Text.Trim(), string.Empty) != 0)
                    return;
            }
        }

        #endregion

        ValueConverter.SetProgress(0);
        // Insert mode and saved documents use different confirmation texts. Any other mode shows
        // an empty question, and only Yes goes on.
        if (confirm)
        {
            if (closeMode == ValueConverter.EditMode.Insert)
            {
                question = string.Format(StringTable.Get(1115369465), documentNo);
            }
            else if (closeMode == ValueConverter.EditMode.Update || closeMode == ValueConverter.EditMode.Delete)
            {
                question = string.Format(StringTable.Get(1114827241), documentNo);
            }
            else
                question = string.Empty;

            if (MessageBox.Show(question, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
        }

        // A new, unsaved document queues no commands. Its number is written to the lock store
        // unless it equals one particular text (compared in upper case), and the form returns to
        // View.
        if (closeMode == ValueConverter.EditMode.Insert)
        {
            ValueConverter.SetProgress(50);
            if (this.documentNumber.Text.Trim().ToUpper() != StringTable.Get(1114698587))
                this.documentLock.WriteValue(documentNo);
            this.closeMode = ValueConverter.EditMode.View;
            this.ApplyModeButtons();
            ValueConverter.SetProgress(100);
        }
        else if (closeMode == ValueConverter.EditMode.Update || closeMode == ValueConverter.EditMode.Delete)
        {
            ValueConverter.SetProgress(15);
            // Every delete uses a new writer. Everything queued after BeginTransaction runs only
            // at Commit, so an early return leaves the database as it was.
            writer = new RecordWriter3();
            string error = string.Empty;
            writer.BeginTransaction();
            // The header is written for groups B, C and D every time, and for group A only when
            // general-ledger posting is on.
            if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupD) || documentType.Equals(DocumentTypes.KeyGroupC))
            {
                this.lookupService.WriteHeader(code, ref writer);
            }
            else if (documentType.Equals(DocumentTypes.KeyGroupA) && AppSettings.PostGeneralLedger == true)
            {
                this.lookupService.WriteHeader(code, ref writer);
            }
            this.amountCalculator.DeleteSerialNumbers(code, documentType, ref writer);
            WriteSummaryPostings(code, ref writer);
            // error is still empty here, so this report shows only the formatted message.
            if (writer == null)
            {
                message = string.Format(StringTable.Get(1115244322), documentNo);
                ErrorReporter.Show(message, error);
                return;
            }
            // Tax entries are removed under the document code, using the same separator text as
            // the serial keys.
            this.amountCalculator.DeleteTaxEntries(code, documentType, StringTable.Get(1114678098), ref writer);
            ValueConverter.SetProgress(45);
            WriteTypedPostings(code, ref writer);
            if (writer == null)
            {
                message = string.Format(StringTable.Get(1115244322), documentNo);
                ErrorReporter.Show(message, error);
                return;
            }
            ValueConverter.SetProgress(60);
            // insertProcedure and lockKey are run as stored procedures, each with the document
            // code, after all the reversals.
            writer.BeginCommand(RecordWriter3.BatchAction.StoredProcedure, this.insertProcedure);
            writer.AddParameter(StringTable.Get(1114679816), StringTable.Get(1114673589), code, string.Empty);
            writer.AddCommand();
            ValueConverter.SetProgress(80);
            writer.BeginCommand(RecordWriter3.BatchAction.StoredProcedure, this.lockKey);
            writer.AddParameter(StringTable.Get(1114679816), StringTable.Get(1114673589), code, string.Empty);
            writer.AddCommand();
            // Commit returns 0 on success. The writer is dropped in either case, so the next
            // delete starts a new one.
            int result = writer.Commit(out error);
            writer = null;
            if (result == 0)
            {
                // The audit record is written only when the user opened the form.
                if (this.isOpenedByCode == false)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.ModifyDocument, documentType, StringTable.Get(1115529367), string.Empty, code, NoOpHelper.AuditSource.Form, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetClientName(), AppSettings.CurrentBranch, DateTime.Now, AppInfo.AppName, Application.ProductVersion, this.approvalReference);
                }

                // Related forms are closed and the number is recorded before the form goes back to
                // View.
                this.CloseRelatedForms();
                if (this.documentNumber.Text.Trim().ToUpper() != StringTable.Get(1114698587))
                    this.documentLock.WriteValue(documentNo);
                this.closeMode = ValueConverter.EditMode.View;
                this.ApplyModeButtons();
                ValueConverter.SetProgress(100);
            }
            else
            {
                message = string.Format(StringTable.Get(1115244322), documentNo);
                ErrorReporter.Show(message, error);
            }
        }
    }

    /// <summary>
    /// Reverses each saved line's postings by its posting type. Quantities are negated, so 5 units
    /// are posted as -5. A failed read sets writer to null, so the caller drops the whole batch.
    /// </summary>
    private void WriteTypedPostings(string documentCode, ref RecordWriter3 writer)
    {
        string unitCode;
        decimal quantity;
        string postingType;
        decimal amount;
        string productName, typeCode;
        string query = string.Empty;
        // Group C documents choose between two queries by report scope; every other type uses a
        // third query.
        if (documentType.Equals(DocumentTypes.KeyGroupC))
        {
            if (AppSettings.CurrentReportScope == AppSettings.ReportScope.Detailed)
            {
                query = StringTable.Get(1115529398);
            }
            else
            {
                query = StringTable.Get(1115532888);
            }
        }
        else
            query = StringTable.Get(1115533162);

        DataTable rows = null;
        writer.SetAction(RecordWriter3.BatchAction.Select);
        writer.SetCommand(query);
        writer.AddFilter(StringTable.Get(1114679816), documentCode);
        if (writer.Fill(ref rows) != 0)
        {
            writer = null;
            return;
        }
        if (rows == null)
            return;

        foreach (DataRow row in rows.Rows)
        {
            productName = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            unitCode = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
            typeCode = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
            postingType = ValueConverter.ToText(row[StringTable.Get(1115532413)]);
            amount = default(decimal);
            // Group C lines keep a zero amount. Every other posting type reads its amount from the
            // row.
            if (!postingType.Equals(DocumentTypes.KeyGroupC))
                amount = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);

            // A posting type other than A to D matches no branch, and nothing is queued for that
            // line.
            if (postingType.Equals(DocumentTypes.KeyGroupA))
            {
                if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    this.amountCalculator.RemoveDetailEntry(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ref writer);
                    this.amountCalculator.RemovePosting(string.Empty, documentCode, postingType, PriceCalculator3.PostingKind.Charge, ref writer);
                    // PostLedgerPair gets the quantity both as it is and negated: 5 and -5.
                    this.amountCalculator.PostLedgerPair(productName, savedType, unitCode, quantity, amount, channelText, unitCode, decimal.MinusOne * quantity, amount, typeCode, false, ref writer);
                }
                else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    // In Deferred mode a single account entry with the negated quantity is posted
                    // instead of the removals and the pair.
                    this.amountCalculator.PostAccountEntry(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, savedType, channelText, productName, quantity * decimal.MinusOne, unitCode, ref writer);
                }
            }
            else if (postingType.Equals(DocumentTypes.KeyGroupC))
            {
                if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    this.amountCalculator.RemovePosting(string.Empty, documentCode, postingType, PriceCalculator3.PostingKind.Charge, ref writer);
                    // In Immediate mode, group C with the Restricted license level posts a single
                    // negated entry and removes no detail. Other levels post the pair and remove
                    // the detail under a location column.
                    if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Restricted)
                    {
                        this.amountCalculator.PostLedgerEntry(productName, channelText, unitCode, decimal.MinusOne * quantity, amount, typeCode, false, ref writer);
                    }
                    else
                    {
                        this.amountCalculator.PostLedgerPair(productName, savedType, unitCode, quantity, amount, channelText, unitCode, decimal.MinusOne * quantity, amount, typeCode, false, ref writer);
                        string locationCode = ValueConverter.ToText(row[StringTable.Get(1115532385)]);
                        this.amountCalculator.RemoveDetailEntry(locationCode, documentCode, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ref writer);
                    }
                }
                else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    this.amountCalculator.PostAccountEntry(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, savedType, channelText, productName, quantity * decimal.MinusOne, unitCode, ref writer);
                }
            }
            else if (postingType.Equals(DocumentTypes.KeyGroupB))
            {
                if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
                {
                    this.amountCalculator.RemoveDetailEntry(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ref writer);
                    this.amountCalculator.RemovePosting(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, postingType, PriceCalculator3.PostingKind.Charge, ref writer);
                    this.amountCalculator.PostLedgerPair(productName, savedType, unitCode, quantity, amount, channelText, unitCode, decimal.MinusOne * quantity, amount, typeCode, false, ref writer);
                }
                else if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred)
                {
                    this.amountCalculator.PostAccountEntry(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, savedType, channelText, productName, quantity * decimal.MinusOne, unitCode, ref writer);
                }
            }
            else if (postingType.Equals(DocumentTypes.KeyGroupD))
            {
                // Group D lines are reversed the same way in every posting mode.
                this.amountCalculator.RemoveLinkedEntry(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, ValueConverter.ToText(row[StringTable.Get(1114663214)]), ref writer);
                this.amountCalculator.RemovePosting(ValueConverter.ToText(row[StringTable.Get(1114644440)]), documentCode, postingType, PriceCalculator3.PostingKind.Charge, ref writer);
                this.amountCalculator.PostLedgerPair(productName, savedType, unitCode, quantity, amount, channelText, unitCode, decimal.MinusOne * quantity, amount, typeCode, false, ref writer);
            }
        }
        rows = null;
    }

    /// <summary>
    /// Only queues the procedure with the document code; nothing runs until the caller commits the
    /// writer.
    /// </summary>
    private void WriteStatusRecord(string documentCode, ref RecordWriter3 writer)
    {
        writer.BeginCommand(RecordWriter3.BatchAction.StoredProcedure, StringTable.Get(1115389337));
        writer.AddParameter(StringTable.Get(1114679816), StringTable.Get(1114673589), documentCode, string.Empty);
        writer.AddCommand();
    }

    private void OnPrintClick(object sender, EventArgs e)
    {
        // The wait indicator wraps a TrySave call with true as its first argument. The out message
        // is not shown here.
        ValueConverter.ShowWait();
        string message = string.Empty;
        this.TrySave(true, out message);
        ValueConverter.HideWait();
    }

    private void OnNewClick(object sender, System.EventArgs e)
    {
        string permissionKey = string.Empty;
        if (this.documentType.Equals(DocumentTypes.KeyGroupA))
        {
            permissionKey = StringTable.Get(1115527567);
        }
        else if (this.documentType.Equals(DocumentTypes.KeyGroupB) || this.documentType.Equals(DocumentTypes.KeyGroupC))
        {
            permissionKey = StringTable.Get(1115527603);
        }

        if (this.accessControl.CheckAccess(permissionKey, PermissionChecker.AccessLevel.Create, true, out this.approvalReference) == false)
        {
            return;
        }

        // New is refused while a document is being inserted or edited, and the current number is
        // shown in the message.
        if (this.closeMode == ValueConverter.EditMode.Update || this.closeMode == ValueConverter.EditMode.Insert)
        {
            MessageBox.Show(string.Format(StringTable.Get(1114701672), this.documentNumber.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }

        // Group C switches to the alternate type and a new lock store, only once the new
        // document starts.
        if (documentType.Equals(DocumentTypes.KeyGroupC))
        {
            documentType = ActionKeys.AlternateType;
            documentLock = new CacheEntryStore(documentType);
        }

        // The mode is set before ResetForm and ApplyModeButtons so both see Insert.
        this.closeMode = ValueConverter.EditMode.Insert;
        this.ResetForm();
        this.ApplyModeButtons();
        // The default name is set last, after ResetForm has cleared the fields.
        SetDefaultName();
    }

    private void OnDeleteDocumentClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowWait();
        // true asks DeleteDocument to confirm with the user before deleting.
        this.DeleteDocument(true);
        ValueConverter.HideWait();
    }

    private void OnCloseClick(object sender, System.EventArgs e)
    {
        this.Close();
    }

    #region DataGridControl Context Menu

    private void OnDeleteRowClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string productName = string.Empty;
        string rowId = string.Empty;
        string message = string.Empty;
        string code = this.currentCode.Trim();

        // Reading the selected row can throw, for example when no row is selected. The exception
        // is swallowed, productName stays empty, and the empty check below ends the method.
        try
        {
            rowHandle = this.entryGridView.GetSelectedRows()[0];
            productName = this.entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            rowId = this.entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
            this.entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114682231)).ToString();
        }
        catch (Exception)
        {
        }

        if (productName.Equals(string.Empty))
            return;

        #region valid amendment

        // In Immediate mode a non-zero validation result leaves the row in place.
        if (AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate)
        {
            if (this.amountCalculator.ValidateRowDeletion(rowId, code, documentType, message) != 0)
                return;
        }

        #endregion

        #region delete

        message = string.Format(StringTable.Get(1114641592), productName);
        if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // After the delete, the same handle is selected, which highlights whichever row now
            // has that handle.
            this.entryGridView.DeleteRow(rowHandle);
            this.entryGridView.SelectRow(rowHandle);
            // Serial rows with the deleted line's id are removed as well, so CheckAmountMismatches
            // cannot count them against any line.
            UiHelper.RemoveRowsMatchingCode(detailTable, rowId);
            ValueConverter.RefreshTable((DataTable)this.entryGrid.DataSource);
            // The total is recalculated after the table is refreshed, so it leaves out the deleted
            // line.
            this.RecalculateTotal();
        }

        #endregion
    }

    #endregion
}
