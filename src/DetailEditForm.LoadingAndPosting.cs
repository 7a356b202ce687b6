/*
 * Loads a stored voucher into the form and writes its lines back into a shared batch writer.
 * LoadVoucher reads the header, then LoadSubLines rebuilds detailTable and LoadLineItems rebuilds
 * itemRows, which becomes the grid's data source. LoadHeaderFields and LoadDerivedLines take a
 * different path: they fill a subset of header fields and build itemRows with every row in the
 * added state. On save, SaveAllLines removes dropped lines and writes each sub row according to
 * its state. PostEntryLines then adds journal lines. Both take the writer by reference and set it
 * to null when a read fails. CountMismatchedLines checks each qualifying item row against the sub
 * rows that share its row id, and autoSave stays false during a load so that RecalculateAmounts
 * does nothing until the load ends.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DetailEditForm : DevExpress.XtraEditors.XtraForm
{
    // Kiểm tra số thẻ đã cấp so với số lượng bán
    private int CountMismatchedLines(bool askToContinue)
    {
        // Returns 0 or 1. It returns 1 when at least one checked line mismatches and either no
        // question was asked or the user did not answer Yes; otherwise it returns 0. Mismatches
        // reach the user only through the message box.
        string message;
        int result, mismatchCount;
        string lineCode = string.Empty;
        message = string.Empty;
        int cardCount;
        decimal conversionRate = 0;
        result = 0;
        cardCount = 0;
        mismatchCount = 0;
        // Without an item table there is nothing to compare, so 0 is returned and no message is
        // built.
        if (itemRows == null)
        {
            return 0;
        }
        // The message starts with a fixed heading, gains one entry per mismatched line and ends
        // with a closing text; the question text is appended only when askToContinue is set.
        message = StringTable.Get(1115371967);
        foreach (System.Data.DataRow row in itemRows.Rows)
        {
            // Only item rows whose column equals this fixed value are checked; all other rows are
            // skipped and never count as mismatched.
            if (ValueConverter.ToText(row[StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194)))
            {
                int quantity = ValueConverter.ToInt(row[StringTable.Get(1114698715)]);
                lineCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                // The card count is the number of detailTable rows carrying this row's id, found
                // by a full scan for each item row, so the work grows with item rows times sub
                // rows.
                cardCount = CountRowsOfKind(ValueConverter.ToText(row[StringTable.Get(1114679833)]));
                conversionRate = ValueConverter.ToDecimal(row[StringTable.Get(1115372093)]);
                // With quantity 3 and rate 2, exactly 6 issued cards are expected; with quantity 2
                // and rate 2.5, exactly 5.
                if (quantity * conversionRate != cardCount)
                {
                    // Each entry places the line code and one more column of the row between fixed
                    // text pieces.
                    message = message + StringTable.Get(1114928185) + lineCode + StringTable.Get(1114670877) + ValueConverter.ToText(row[StringTable.Get(1114645252)]) + StringTable.Get(1115375216);
                    mismatchCount++;
                }
            }
        }
        message += StringTable.Get(1115375209);
        if (askToContinue)
        {
            message += StringTable.Get(1115473080);
        }
        // With no mismatch, result stays 0 whatever askToContinue is, and no box is shown.
        if (mismatchCount > 0)
        {
            if (!askToContinue)
            {
                // forceReload only suppresses the warning box; the result is still 1, so a silent
                // reload is still reported as mismatched.
                if (!forceReload)
                {
                    System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                result = 1;
            }
            else
            {
                // Only a Yes answer lets the caller go on with 0; any other answer gives 1.
                if (System.Windows.Forms.MessageBox.Show(message, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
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
    /// Counts detailTable rows whose column text equals rowId. string.Equals compares ordinally and
    /// case-sensitively, so ids that differ only in case or spacing are counted apart.
    /// </summary>
    private int CountRowsOfKind(string rowId)
    {
        int count = 0;
        foreach (object subRow in detailTable.Rows)
        {
            if (ValueConverter.ToText(((System.Data.DataRow)subRow)[StringTable.Get(1114679833)]).Equals(rowId))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Reads the amount lines of the current voucher from the table that matches documentKind, then
    /// posts one journal line for each positive amount through the shared writer, so the postings
    /// join the same batch as the card lines. A null writer, left by a failed read in an earlier
    /// step, is passed through untouched.
    /// </summary>
    private void PostEntryLines(ref RecordWriter3 writer, string reference, string documentKind, string accountCode, System.DateTime postDate)
    {
        if (writer == null)
        {
            return;
        }
        string tableName, accountColumn;
        decimal amount;
        string account;
        string voucherNo = string.Empty;
        string sql = string.Empty;
        amount = 0;
        account = string.Empty;
        tableName = string.Empty;
        accountColumn = string.Empty;
        // documentKind picks the source table and the account column. The first and last kinds map
        // to the same pair. A kind matching none of the six leaves tableName and accountColumn
        // empty when the SQL text is assembled.
        if (documentKind.Equals(StringTable.Get(1114689329)))
        {
            tableName = StringTable.Get(1114928521);
            accountColumn = StringTable.Get(1114928560);
        }
        else if (documentKind.Equals(StringTable.Get(1114680627)))
        {
            tableName = StringTable.Get(1114928558);
            accountColumn = StringTable.Get(1114928560);
        }
        else if (documentKind.Equals(StringTable.Get(1114927692)))
        {
            tableName = StringTable.Get(1114927687);
            accountColumn = StringTable.Get(1114927717);
        }
        else if (documentKind.Equals(StringTable.Get(1114927639)))
        {
            tableName = StringTable.Get(1114927618);
            accountColumn = StringTable.Get(1114927658);
        }
        else if (documentKind.Equals(StringTable.Get(1114927652)))
        {
            tableName = StringTable.Get(1114927825);
            accountColumn = StringTable.Get(1114927857);
        }
        else if (documentKind.Equals(StringTable.Get(1115371640)))
        {
            tableName = StringTable.Get(1114928521);
            accountColumn = StringTable.Get(1114928560);
        }
        // The voucher number comes from the on-screen field, trimmed, and not from documentNo.
        voucherNo = numberEdit.Text.Trim();
        // The SQL text joins fixed fragments with the table name (used twice), the configured
        // decimal digits and the account column. Only the voucher number is bound as a parameter.
        sql = StringTable.Get(1115375323) + tableName + StringTable.Get(1115375444) + AppSettings.DecimalDigits.ToString() + StringTable.Get(1115375503) + accountColumn + StringTable.Get(1115374798) + tableName;
        System.Data.DataTable lines = null;
        // Here and in SaveAllLines, each read follows the same order: Prepare(Clear), then
        // SetCommand, then AddParameter, then Query.
        writer.Prepare(RecordWriter3.BatchAction.Clear);
        writer.SetCommand(sql);
        writer.AddParameter(StringTable.Get(1114679816), voucherNo);
        // A positive result from Query stops the method here, so no entry lines are posted for
        // this voucher, and sets writer to null, so the caller drops the whole batch.
        if (writer.Query(ref lines) > 0)
        {
            writer = null;
            return;
        }
        // Reached only when Query returned 0 or less, and the loop then relies on lines holding a
        // table.
        foreach (System.Data.DataRow line in lines.Rows)
        {
            amount = ValueConverter.ToDecimal(line[StringTable.Get(1114927170)]);
            account = ValueConverter.ToText(line[StringTable.Get(1114927217)]);
            // For the last document kind, every line's account is replaced by the resolved code of
            // the form's document type, whatever the row held.
            if (documentKind.Equals(StringTable.Get(1115371640)))
            {
                account = JournalWriter3.ResolveCodeName(DocumentTypes.GetAccount(documentType));
            }
            // Lines with zero or negative amounts are skipped entirely: nothing is posted and
            // selectedIndex does not advance.
            if (amount > 0)
            {
                if (typeComboBox.Text.Equals(StringTable.Get(1115022791)) && documentKind.Equals(StringTable.Get(1114680627)))
                {
                    // Tính phần giảm giá
                    decimal discount = System.Math.Round(ValueConverter.ToDecimal(line[StringTable.Get(1114833634)]), AppSettings.DecimalDigits, System.MidpointRounding.AwayFromZero);
                    // The discount is subtracted only when all three hold: the type text matches,
                    // the kind is the second one and the price mode matches. With amount 100 and a
                    // stored discount of 12.345 at 2 digits, the discount rounds to 12.35 and the
                    // amount becomes 87.65. The positive check above ran before this subtraction.
                    if (AppSettings.PriceMode.Equals(StringTable.Get(1114680445)))
                    {
                        amount -= discount;
                    }
                }
                // With the customer-account setting on, for the second kind the account is looked
                // up from the selected account combo value. Calling ToString needs that EditValue
                // to be non-null.
                if (AppSettings.UseCustomerAccount && documentKind.Equals(StringTable.Get(1114680627)))
                {
                    account = rowLoader.QueryRelatedString(accountComboBox.EditValue.ToString());
                }
                // AwayFromZero rounds 2.345 to 2.35 at 2 digits, where the default banker's
                // rounding would give 2.34.
                amount = System.Math.Round(amount, AppSettings.DecimalDigits, System.MidpointRounding.AwayFromZero);
                // selectedIndex is a form field raised before each posting, so numbering carries
                // on from whatever value earlier postings left.
                selectedIndex++;
                // The writer is passed by reference, so each posting goes into the same batch as
                // the card lines.
                rowLoader.WriteDetailLinesA(account, amount, accountCode, selectedIndex, voucherNo, StringTable.Get(1114674994), postDate, StringTable.Get(1114679482), reference, System.Convert.ToString(descriptionEdit.EditValue), System.Convert.ToString(locationComboBox.EditValue), System.Convert.ToDecimal(advanceEdit.EditValue), JournalWriter3.DefaultSource, string.Empty, ref writer);
            }
        }
    }

    /// <summary>
    /// Writes every sub row of detailTable into the batch according to its state column. Added rows
    /// go through SaveCardLine with the voucher number prefixed to the row id. Contract rows go
    /// through SaveCardLine and then LinkContractLine. Every other state goes through
    /// SaveServiceLine.
    /// </summary>
    private void SaveAllLines(ref RecordWriter3 writer)
    {
        string voucherNo = string.Empty;
        string cardCode = string.Empty;
        string lineKey;
        decimal price;
        string sql = string.Empty;
        lineKey = string.Empty;
        // Stored lines that no longer appear among the sub rows are deleted first, but only in
        // EDIT mode.
        if (editMode == ValueConverter.EditMode.EDIT)
        {
            // The stored lines are looked up by documentNo, the loaded key, while the save loop
            // below uses the number typed on screen; the two differ if the number was edited.
            voucherNo = documentNo.Trim();
            sql = StringTable.Get(1115374823);
            System.Data.DataTable savedLines = null;
            writer.Prepare(RecordWriter3.BatchAction.Clear);
            writer.SetCommand(sql);
            writer.AddParameter(StringTable.Get(1115346294), voucherNo);
            // A failed read nulls the writer and ends the method before any row is deleted or
            // saved.
            if (writer.Query(ref savedLines) > 0)
            {
                writer = null;
                return;
            }
            foreach (System.Data.DataRow savedLine in savedLines.Rows)
            {
                lineKey = ValueConverter.ToText(savedLine[StringTable.Get(1115342924)]);
                // A stored line is kept when its key appears anywhere in detailTable; -1 means it
                // is gone. The delete then takes the code and row id from the stored line, not
                // from the grid.
                if (ValueConverter.FindRowIndex(detailTable, StringTable.Get(1115342924), lineKey) == -1)
                {
                    amountCalculator.DeleteLine(lineKey, ValueConverter.ToText(savedLine[StringTable.Get(1114663675)]), ValueConverter.ToText(savedLine[StringTable.Get(1114679833)]), documentType, ref writer);
                }
            }
        }
        // In a bulk refresh (skipStockCheck), every sub row is forced into the contract state, so each one goes
        // through the contract branch below.
        if (skipStockCheck)
        {
            foreach (object subRow in detailTable.Rows)
            {
                ((System.Data.DataRow)subRow)[StringTable.Get(1114638846)] = StringTable.Get(1115299487);
            }
        }
        foreach (System.Data.DataRow row in detailTable.Rows)
        {
            // The voucher number is reread from the screen on each pass, so every row uses the
            // current field text.
            voucherNo = numberEdit.Text.Trim();
            price = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
            if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
            {
                // Added rows get a card code made of voucher number plus row id; voucher "V01" and
                // row id "R3" give "V01R3".
                cardCode = voucherNo + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                amountCalculator.SaveCardLine(ValueConverter.ToText(row[StringTable.Get(1115342924)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), cardCode, voucherNo, documentType, System.Convert.ToString(accountComboBox.EditValue), price, ref writer);
            }
            else if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115299487)))
            {
                cardCode = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                // During a bulk refresh, two statements for this line key are prepared, given
                // their conditions through Append and executed one after the other, before the row
                // is saved again. The second statement also carries the card code.
                if (skipStockCheck)
                {
                    lineKey = ValueConverter.ToText(row[StringTable.Get(1115342924)]);
                    writer.Prepare(RecordWriter3.BatchAction.Statement, StringTable.Get(1114959092));
                    writer.Append(StringTable.Get(1114958470), StringTable.Get(1114673589), lineKey, StringTable.Get(1114674021));
                    writer.Execute();

                    writer.Prepare(RecordWriter3.BatchAction.Statement, StringTable.Get(1115007464));
                    writer.Append(StringTable.Get(1114958470), StringTable.Get(1114673589), lineKey, StringTable.Get(1114745452));
                    writer.Append(StringTable.Get(1114644440), StringTable.Get(1114673589), cardCode, StringTable.Get(1114674021));
                    writer.Execute();
                }
                // Contract rows use the plain row id as card code, with no voucher prefix, and are
                // then linked by code, line key and voucher number.
                amountCalculator.SaveCardLine(ValueConverter.ToText(row[StringTable.Get(1115342924)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), cardCode, voucherNo, documentType, System.Convert.ToString(accountComboBox.EditValue), price, ref writer);
                amountCalculator.LinkContractLine(cardCode, ValueConverter.ToText(row[StringTable.Get(1115342924)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), voucherNo, ref writer);
            }
            else
            {
                // Any other state ends up here, including the state LoadSubLines gives to every
                // loaded sub row.
                cardCode = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                // Service lines receive both documentNo and the voucher number shown on screen.
                amountCalculator.SaveServiceLine(ValueConverter.ToText(row[StringTable.Get(1115342924)]), ValueConverter.ToText(row[StringTable.Get(1114663675)]), cardCode, documentNo, voucherNo, documentType, System.Convert.ToString(accountComboBox.EditValue), price, ref writer);
            }
        }
    }

    /// <summary>
    /// Fills the header fields, sub rows and item rows of a stored voucher, then switches the form
    /// to VIEW mode.
    /// </summary>
    private void LoadVoucher(string voucherKey)
    {
        // The header is read with detailSql and the voucher key. A positive Query result returns
        // at once, leaving the form as it was and autoSave untouched.
        dataAccess.Begin(StringTable.Get(1115374758));
        dataAccess.AddParameter(StringTable.Get(1114698231), voucherKey);
        System.Data.DataTable header = null;
        if (dataAccess.Query(detailSql, ref header, true) > 0)
        {
            return;
        }
        // autoSave stays off while the fields are filled, so RecalculateAmounts does not reprice
        // rows in the middle of the load. It is turned back on at the end even when the header has
        // no rows.
        autoSave = false;
        ReloadRecord();
        // The key is added to the lookup history unless skipHistory is set.
        if (!skipHistory)
        {
            comboLookup.SaveHistory(voucherKey, historyKey, true, ValueConverter.DefaultValue(), PermissionChecker.ChildSettings);
        }
        if (header != null && header.Rows.Count > 0)
        {
            numberEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114679816)]);
            descriptionEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114698511)]);
            // savedAccount keeps its own copy of the loaded account next to the combo's value.
            savedAccount = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115361941)]);
            accountComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115361941)]);
            dateEdit.EditValue = ValueConverter.ToDateValue(header.Rows[0][StringTable.Get(1114686090)]);
            lookupEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114698741)]);
            settlementTypeEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115372528)]);
            locationComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114641069)]);
            advanceEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114698528)]);
            notesEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114686122)]);
            sumEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114645807)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115473690)]);
            adjustEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115417659)]);
            totalEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114760759)]);
            rateEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372470)]);
            averageEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372422)]);
            captionOne = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115473676)]);
            captionTwo = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115372455)]);
            captionThree = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386620)]);
            captionFour = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115461971)]);
            captionFive = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115473727)]);
            captionSix = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114914816)]);
            captionSeven = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386592)]);
            captionEight = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115417643)]);
            paidEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115418057)]);
            adjustmentEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115473697)]);
            changeEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114914940)]);
            extraEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115371607)]);
            // A GUID in the first payment column wins and is stored lowercased; otherwise the text
            // of the second column is used.
            if (ValueConverter.ToNullableGuid(header.Rows[0][StringTable.Get(1115417916)]).HasValue)
            {
                string kind = ValueConverter.ToGuid(header.Rows[0][StringTable.Get(1115417916)]).ToString();
                paymentKind = kind.ToLower();
            }
            else
            {
                paymentKind = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115417890)]);
            }
            codeEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115149279)]);
            itemCode = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115149279)]);
            typeComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114887335)]);
            statusText = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114773093)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115149258)]);
            // usedCardAmount keeps the loaded amount apart from the editable field.
            usedCardAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115149258)]);
            discountTotalEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115346981)]);
            // initialLimit holds the stored limit, and availableLimit adds the deposit for the
            // settlement type set just above. A stored 500 with a deposit of 200 gives
            // initialLimit 500 and availableLimit 700. settlementTypeEdit must therefore be filled
            // before GetDeposit is called.
            availableLimit = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115346981)]);
            initialLimit = availableLimit;
            depositAmount = amountCalculator.GetDeposit(settlementTypeEdit.Text);
            availableLimit = depositAmount + availableLimit;
            discountTotal = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115473697)]);
            if (!itemCode.Trim().Equals(string.Empty))
            {
                generateButton.Enabled = false;
            }
            else
            {
                generateButton.Enabled = false;
            }
            try
            {
                dueDateEdit.EditValue = ValueConverter.ToDate(header.Rows[0][StringTable.Get(1115367395)]).Date;
                // The day count is the whole days from voucher date to due date; dates seven days
                // apart give 7.
                daysSpinEdit.Value = ValueConverter.ToDate(header.Rows[0][StringTable.Get(1115367395)]).Date.Subtract(ValueConverter.ToDate(header.Rows[0][StringTable.Get(1114686090)]).Date).Days;
            }
            catch (System.Exception)
            {
            }
            // lastDate records the loaded voucher date.
            lastDate = dateEdit.DateTime;
            // The loaded number is the baseline the next save and confirmation compare against.
            savedDocNo = voucherKey;
            loadedDocumentNo = voucherKey;
            // Both loaders return quietly on a failed read, leaving their previous table in place.
            LoadSubLines(voucherKey);
            LoadLineItems(voucherKey);
            // The mode is set only after both tables are loaded, and ApplyModeButtons then
            // reflects VIEW.
            editMode = ValueConverter.EditMode.VIEW;
            ApplyModeButtons();
            decimal cardPaid = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114914924)]);
            decimal promotionPaid = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114914846)]);
            // Any card or promotion payment, or any settlement type, locks the customer lookup,
            // search, location, advance and refresh controls for this voucher.
            if (cardPaid + promotionPaid > 0 || !settlementTypeEdit.Text.Trim().Equals(string.Empty))
            {
                lookupEdit.Properties.ReadOnly = true;
                searchButton.Enabled = false;
                locationComboBox.Properties.ReadOnly = true;
                advanceEdit.Properties.ReadOnly = true;
                refreshButton.Enabled = false;
            }
            if (!settlementTypeEdit.Text.Trim().Equals(string.Empty))
            {
                refreshButton.Enabled = false;
                lookupEdit.Properties.ReadOnly = true;
                searchButton.Enabled = false;
            }
            // The selection handler is called directly with null sender and arguments to rerun its
            // logic for the loaded data.
            OnSelectionChanged(null, null);
            UpdateReferenceEnabled();
        }
        autoSave = true;
    }

    /// <summary>
    /// Rebuilds itemRows from the stored lines of the voucher. Most columns are copied across, the
    /// discount is recomputed, and the conversion rate is kept above zero. rowCount is raised to
    /// the highest row number seen. The grid is then bound to the table and totals are
    /// recalculated.
    /// </summary>
    private void LoadLineItems(string voucherKey)
    {
        System.Data.DataTable lines;
        int index;
        System.Data.DataRow newRow;
        decimal conversionRate;
        int rowNumber = 0;
        dataAccess.Begin(StringTable.Get(1115374871));
        dataAccess.AddParameter(StringTable.Get(1114698231), voucherKey);
        lines = null;
        // On a failed read the method returns before CreateMainTable, so the existing table and
        // grid binding stay as they were.
        if (dataAccess.Query(detailSql, ref lines, true) > 0)
        {
            return;
        }
        CreateMainTable();
        if (lines != null)
        {
            for (index = 0; index < lines.Rows.Count; index++)
            {
                newRow = itemRows.NewRow();
                // The row number is taken from the row id through ExtractNumber and is used only
                // to raise rowCount.
                rowNumber = System.Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114679833)])));
                newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114679833)]);
                // Loaded rows get one state normally and another during a bulk refresh.
                if (!skipStockCheck)
                {
                    newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                }
                else
                {
                    newRow[StringTable.Get(1114638846)] = StringTable.Get(1115302977);
                }
                newRow[StringTable.Get(1114769599)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114769599)]);
                newRow[StringTable.Get(1114682231)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114682231)]);
                newRow[StringTable.Get(1114698683)] = ValueConverter.ToInt(lines.Rows[index][StringTable.Get(1114698683)]);
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114645252)]);
                newRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114698715)]);
                // This column is filled from a differently named source column, unlike its
                // neighbours.
                newRow[StringTable.Get(1115372131)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114887408)]);
                newRow[StringTable.Get(1115372148)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1115372148)]);
                newRow[StringTable.Get(1114663655)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663655)]);
                newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114663786)]);
                newRow[StringTable.Get(1114760780)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760780)]);
                newRow[StringTable.Get(1114760946)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760946)]);
                newRow[StringTable.Get(1114760883)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760883)]);
                newRow[StringTable.Get(1114761076)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114761076)]);
                newRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114637804)]);
                newRow[StringTable.Get(1114760759)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760759)]);
                newRow[StringTable.Get(1115372050)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1115372050)]);
                newRow[StringTable.Get(1115415788)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1115415788)]);
                newRow[StringTable.Get(1114663320)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663320)]);
                newRow[StringTable.Get(1114676363)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114676363)]);
                newRow[StringTable.Get(1115372032)] = StringTable.Get(1114674954);
                // The discount is recalculated from the line amount, the total and the status
                // rather than read from storage.
                newRow[StringTable.Get(1114833634)] = amountCalculator.CalculateDiscount(ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114637804)]), ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760759)]), ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114773093)]));
                newRow[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(lines.Rows[index][StringTable.Get(1114887458)]);
                newRow[StringTable.Get(1114771203)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114771203)]);
                newRow[StringTable.Get(1114887174)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114773093)]);
                // This column takes the same stored amount as the total column, so the two match
                // right after loading.
                newRow[StringTable.Get(1115372079)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760759)]);
                conversionRate = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1115372093)]);
                // A stored rate of zero or less is looked up by code and unit with 1 as the
                // default, and forced to 1 if still not positive. For example, stored 0 and lookup
                // 0 give 1, so CountMismatchedLines then expects exactly quantity cards.
                if (conversionRate <= 0)
                {
                    conversionRate = amountCalculator.GetConversionRate(ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663675)]), ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663655)]), 1);
                    if (conversionRate <= 0)
                    {
                        conversionRate = 1;
                    }
                    newRow[StringTable.Get(1115372093)] = conversionRate;
                }
                else
                {
                    newRow[StringTable.Get(1115372093)] = conversionRate;
                }
                itemRows.Rows.Add(newRow);
                // rowCount only ever grows here and is not reset, so rows numbered 3, 7 and 5
                // leave it at 7, or at a larger value kept from before.
                if (rowNumber > rowCount)
                {
                    rowCount = rowNumber;
                }
            }
        }
        // The grid is rebound to the rebuilt table before totals are recomputed.
        gridControl.DataSource = itemRows;
        RecalculateTotals();
        lines = null;
    }

    /// <summary>
    /// Rebuilds detailTable from the sub lines stored for the voucher key and document type. Each
    /// row gets its id, code, line key and price, and every row gets the same fixed state.
    /// </summary>
    private void LoadSubLines(string voucherKey)
    {
        dataAccess.Begin(StringTable.Get(1115473240));
        dataAccess.AddParameter(StringTable.Get(1114698231), voucherKey);
        dataAccess.AddParameter(StringTable.Get(1115374277), documentType);
        System.Data.DataTable lines = null;
        // On a failed read, detailTable is not recreated and keeps its previous rows.
        if (dataAccess.Query(StringTable.Get(1114796805), ref lines, true) > 0)
        {
            return;
        }
        CreateItemTable();
        if (lines != null)
        {
            for (int index = 0; index < lines.Rows.Count; index++)
            {
                System.Data.DataRow newRow = detailTable.NewRow();
                newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114679833)]);
                newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1115342924)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1115342924)]);
                newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114663786)]);
                detailTable.Rows.Add(newRow);
            }
        }
        lines = null;
    }

    /// <summary>
    /// Fills a subset of header fields from a second query on the key, then builds item rows
    /// through LoadDerivedLines and recalculates them. Unlike LoadVoucher, it leaves autoSave,
    /// editMode, the number field and the date untouched.
    /// </summary>
    private void LoadHeaderFields(string voucherKey)
    {
        dataAccess.Begin(StringTable.Get(1115374323));
        dataAccess.AddParameter(StringTable.Get(1114698231), voucherKey);
        System.Data.DataTable header = null;
        if (dataAccess.Query(StringTable.Get(1114670711), ref header, true) > 0)
        {
            return;
        }
        if (header != null && header.Rows.Count > 0)
        {
            decimal totalAmount;
            totalAmount = 0;
            decimal usedAmount;
            usedAmount = 0;
            lookupEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114698741)]);
            locationComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114641069)]);
            advanceEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114698528)]);
            accountComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115361941)]);
            notesEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114686122)]);
            sumEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114645807)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115473690)]);
            adjustEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115417659)]);
            totalEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114760759)]);
            rateEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372470)]);
            averageEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372422)]);
            if (ValueConverter.ToNullableGuid(header.Rows[0][StringTable.Get(1115417916)]).HasValue)
            {
                string kind = ValueConverter.ToGuid(header.Rows[0][StringTable.Get(1115417916)]).ToString();
                paymentKind = kind.ToLower();
            }
            else
            {
                paymentKind = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115417890)]);
            }
            typeComboBox.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114887335)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115149258)]);
            statusText = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114773093)]);
            // captionSeven is overwritten only when the stored text is non-empty; otherwise it
            // keeps its earlier value.
            if (!string.IsNullOrEmpty(ValueConverter.ToText(header.Rows[0][StringTable.Get(1115417843)])))
            {
                captionSeven = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115417843)]);
            }
            totalAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115346981)]);
            usedAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115347157)]);
            // The limit shown is total minus used: 1000 and 350 give 650. That figure also becomes
            // both availableLimit and initialLimit, with no deposit added, unlike LoadVoucher.
            discountTotalEdit.EditValue = totalAmount - usedAmount;
            availableLimit = System.Convert.ToDecimal(discountTotalEdit.EditValue);
            initialLimit = availableLimit;
            // hasChildRows is set before the derived lines load, even if that load then fails.
            hasChildRows = true;
            LoadDerivedLines(voucherKey);
            // RecalculateRows is called directly with null sender and arguments after the rows
            // exist.
            RecalculateRows(null, null);
        }
    }

    /// <summary>
    /// Builds itemRows from the voucher's lines with every row in the added state. Each row gets a
    /// fresh id, quantity copied into two columns, three amount columns zeroed and a computed line
    /// amount. rowCount is set to the number of rows.
    /// </summary>
    private void LoadDerivedLines(string voucherKey)
    {
        dataAccess.Begin(StringTable.Get(1115473204));
        dataAccess.AddParameter(StringTable.Get(1114698231), voucherKey);
        System.Data.DataRow newRow;
        int index;
        System.Data.DataTable lines = null;
        // This uses the same command text as LoadHeaderFields but a different Begin key.
        if (dataAccess.Query(StringTable.Get(1114670711), ref lines, true) > 0)
        {
            return;
        }
        CreateMainTable();
        if (lines != null)
        {
            for (index = 0; index < lines.Rows.Count; index++)
            {
                decimal price, quantity, discountPercent;
                string lineCode = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663675)]);
                // The row id joins a fixed piece, the description currently on screen, the line
                // code, the fixed piece again and the 1-based index; the third line ends with 3.
                // LoadHeaderFields does not set the description first.
                string rowId = StringTable.Get(1114678098) + descriptionEdit.Text + lineCode + StringTable.Get(1114678098) + (index + 1).ToString();
                newRow = itemRows.NewRow();
                price = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114663786)]);
                quantity = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1115374515)]);
                discountPercent = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760780)]);
                newRow[StringTable.Get(1114679833)] = rowId;
                newRow[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                newRow[StringTable.Get(1114769599)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114769599)]);
                newRow[StringTable.Get(1114682231)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114682231)]);
                newRow[StringTable.Get(1114698683)] = ValueConverter.ToInt(lines.Rows[index][StringTable.Get(1114698683)]);
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114645252)]);
                newRow[StringTable.Get(1114698715)] = quantity;
                newRow[StringTable.Get(1115372148)] = quantity;
                newRow[StringTable.Get(1114663655)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663655)]);
                newRow[StringTable.Get(1114663786)] = price;
                newRow[StringTable.Get(1114760780)] = discountPercent;
                newRow[StringTable.Get(1114760946)] = 0m;
                newRow[StringTable.Get(1114760883)] = 0m;
                newRow[StringTable.Get(1114761076)] = 0m;
                // The line amount is (price minus discount percent of price) times quantity: price
                // 200, 10 percent, quantity 3 gives (200 − 20) × 3 = 540. Math.Round here uses
                // banker's rounding, not AwayFromZero.
                newRow[StringTable.Get(1114637804)] = System.Math.Round(((price - ((discountPercent / 100) * price)) * quantity), AppSettings.DecimalDigits);
                newRow[StringTable.Get(1114760759)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760759)]);
                // The source row's own id is kept in a separate column, since this row's id is
                // generated.
                newRow[StringTable.Get(1115372050)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114679833)]);
                newRow[StringTable.Get(1115372032)] = StringTable.Get(1114674954);
                newRow[StringTable.Get(1115415788)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1115415788)]);
                newRow[StringTable.Get(1114663320)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663320)]);
                newRow[StringTable.Get(1114676363)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114676363)]);
                // The discount is computed from the same rounded amount expression as above.
                newRow[StringTable.Get(1114833634)] = amountCalculator.CalculateDiscount(System.Math.Round(((price - ((discountPercent / 100) * price)) * quantity), AppSettings.DecimalDigits), ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1114760759)]), ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114773093)]));
                // The rate is copied as stored, without the fallback to 1 that LoadLineItems
                // applies.
                newRow[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(lines.Rows[index][StringTable.Get(1115372093)]);
                newRow[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(lines.Rows[index][StringTable.Get(1114887458)]);
                newRow[StringTable.Get(1114771203)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114771203)]);
                newRow[StringTable.Get(1114887174)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114773093)]);
                itemRows.Rows.Add(newRow);
                // rowCount is overwritten with the count, not raised to a maximum as in
                // LoadLineItems.
                rowCount = index + 1;
            }
        }
        gridControl.DataSource = itemRows;
        RecalculateTotals();
        lines = null;
    }

    /// <summary>
    /// Reprices every row of the table bound to the grid and recomputes its amount, then
    /// recalculates totals once after the loop.
    /// </summary>
    private void RecalculateAmounts()
    {
        decimal price;
        System.Data.DataTable table = (System.Data.DataTable)gridControl.DataSource;
        string lineCode = string.Empty;
        string unit = string.Empty;
        price = 0;
        // While autoSave is false, as during LoadVoucher, nothing is repriced and
        // UpdateReferenceEnabled is not called.
        if (!autoSave)
        {
            return;
        }
        // The reference state is updated even when the grid has no table bound.
        UpdateReferenceEnabled();
        if (table == null)
        {
            return;
        }
        foreach (System.Data.DataRow row in table.Rows)
        {
            lineCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            // Prices come from code, unit, location text and advance value; Convert.ToDecimal
            // turns a null advance into 0.
            price = amountCalculator.GetPrice(lineCode, unit, locationComboBox.Text, System.Convert.ToDecimal(advanceEdit.EditValue));
            price = System.Math.Round(price, AppSettings.DecimalDigits);
            row[StringTable.Get(1114663786)] = price;
            // Same formula as LoadDerivedLines: price 50, discount 20 percent and quantity 2 give
            // (50 − 10) × 2 = 80.
            row[StringTable.Get(1114637804)] = System.Math.Round((price - ValueConverter.ToDecimal(row[StringTable.Get(1114760780)]) / 100 * price) * ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), AppSettings.DecimalDigits);
            // Rows carrying the added-line state keep it; every other repriced row is put into the
            // changed state.
            if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
            {
                row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
            }
        }
        RecalculateTotals();
    }
}
