/*
 * Posts a billing document's journal lines, level amounts and pending-account balances into one
 * shared RecordWriter3 batch, and loads a saved document back into the form. Every posting method
 * takes the writer by ref. A read that fails, meaning Fill returns a positive value, sets it to
 * null, and the methods that test for null on entry then pass it through without writing. Reads go
 * either through the writer itself or through queryRunner stored procedures. The methods share
 * form state: lineIndex numbers detail lines across calls, lastAmount collects posted amounts that
 * UpdateLevelAmounts later uses, and scheduleTable, lineTable and itemTable hold the grid rows to
 * be saved. LoadDocument fills the editors from a header row, then loads items and totals and
 * switches the form into its loaded edit mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList.Nodes;

public sealed partial class BillingForm : DevExpress.XtraEditors.XtraForm
{

    /// <summary>
    /// A null writer, left by a failed read in an earlier step, is passed through untouched.
    /// </summary>
    private void PostAccountEntries(ref RecordWriter3 writer, string journalNo, string entryType, string description, DateTime entryDate)
    {
        if (writer == null)
        {
            return;
        }
        string amountField, accountField;
        decimal amount; string documentCode = string.Empty, account; decimal postedAmount; string query = string.Empty;
        amount = default(decimal); account = string.Empty; decimal discountBasis; discountBasis = default(decimal); decimal discount;
        discount = default(decimal);
        string method = string.Empty;
        amountField = string.Empty;
        accountField = string.Empty;
        // Each recognised entry type picks an amount column name and an account column name, which
        // are joined into the query below. The first two types use the same account column. A type
        // that matches none of the five branches leaves both names empty.
        if (entryType.Equals(StringTable.Get(1114689329)))
        {
            amountField = StringTable.Get(1114928521);
            accountField = StringTable.Get(1114928560);
        }
        else if (entryType.Equals(StringTable.Get(1114680627)))
        {
            amountField = StringTable.Get(1114928558);
            accountField = StringTable.Get(1114928560);
        }
        else if (entryType.Equals(StringTable.Get(1114927692)))
        {
            amountField = StringTable.Get(1114927687);
            accountField = StringTable.Get(1114927717);
        }
        else if (entryType.Equals(StringTable.Get(1114927639)))
        {
            amountField = StringTable.Get(1114927618);
            accountField = StringTable.Get(1114927658);
        }
        else if (entryType.Equals(StringTable.Get(1114927652)))
        {
            amountField = StringTable.Get(1114927825);
            accountField = StringTable.Get(1114927857);
        }

        // The trimmed document code is the query parameter here and is also written on every
        // detail line below.
        documentCode = codeEdit.Text.Trim();
        // The third and fourth entry types use a different query head and tail from the others. In
        // both forms, amountField is joined into the text twice.
        if (entryType.Equals(StringTable.Get(1114927692)) || entryType.Equals(StringTable.Get(1114927639)))
        {
            query = StringTable.Get(1115433738) + amountField + StringTable.Get(1115419818) + accountField + StringTable.Get(1115439475) + amountField;
        }
        else
        {
            query = StringTable.Get(1115419865) + amountField + StringTable.Get(1115419818) + accountField + StringTable.Get(1115439397) + amountField;
        }

        postedAmount = default(decimal);
        System.Data.DataTable entries = null;
        // The read is sent on the same writer that later carries the detail-line writes, so the
        // read and its writes go into one batch.
        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetCommandText(query);
        writer.AddParameter(StringTable.Get(1114679816), documentCode);
        // A positive return from Fill stops the method before any entry is written and sets writer
        // to null, so the caller drops the whole batch.
        if (writer.Fill(ref entries) > 0)
        {
            writer = null;
            return;
        }

        // Each row is read by fixed column names, whichever amount and account columns were picked
        // into the query.
        foreach (DataRow entry in entries.Rows)
        {
            amount = ValueConverter.ToDecimal(entry[StringTable.Get(1114927170)]);
            account = ValueConverter.ToText(entry[StringTable.Get(1114927217)]);
            // For the first two types the row's stored amount is not posted. priceCalculator works
            // the amount out again from the document code, status text, rate and the row's
            // account, and gets the writer by ref.
            if (entryType.Equals(StringTable.Get(1114689329)) || entryType.Equals(StringTable.Get(1114680627)))
            {
                postedAmount = priceCalculator.CalculateAccountAmount(documentCode, statusCombo.Text, System.Convert.ToDecimal(rateEdit.EditValue), account, entryType,
                    ref writer);
                postedAmount -= discount;
                // Only a positive result writes a line. lastAmount is still updated below for the
                // first type whatever the sign, so a result of -50 lowers it by 50 with no line
                // written.
                if (postedAmount > decimal.Zero)
                {
                    // For the second type the account is swapped for one looked up from kindEdit's
                    // value. This happens when the kind-account setting is on, or when entryCode
                    // is the default document type.
                    if ((AppSettings.UseKindAccount && entryType.Equals(StringTable.Get(1114680627))) ||
                        (entryCode.Equals(DocumentTypes.Default) && entryType.Equals(StringTable.Get(1114680627))))
                    {
                        account = journalWriter.QueryRelatedString(kindEdit.EditValue.ToString());
                    }

                    // lineIndex is a form field that is not reset here, so line numbers carry on
                    // across entry types and calls within one posting.
                    lineIndex++;
                    journalWriter.WriteDetailLinesA(account, postedAmount, description, lineIndex, documentCode, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), journalNo,
                        System.Convert.ToString(codeEdit2.EditValue), System.Convert.ToString(statusCombo.EditValue),
                        System.Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.DefaultSource, string.Empty, ref writer);
                }

                if (entryType.Equals(StringTable.Get(1114689329)))
                {
                    lastAmount += postedAmount;
                }
            }
            else if (amount > decimal.Zero)
            {
                // The discount applies only to the third entry type, and only when the discount
                // type combo shows one particular value.
                if (entryType.Equals(StringTable.Get(1114927692)) && discountTypeCombo.Text.Equals(StringTable.Get(1115022791)))
                {
                    discountBasis = ValueConverter.ToDecimal(entry[StringTable.Get(1114887345)]);
                    method = ValueConverter.ToText(entry[StringTable.Get(1114773093)]);
                    // The discount is worked out from the unrounded amount. The amount is then
                    // rounded and, when the basis is positive, reduced. With 2 decimal places,
                    // 100.456 and a discount of 10 give 100.46 - 10 = 90.46.
                    discount = priceCalculator.CalculateDiscount(amount, discountBasis, method);
                    amount = System.Math.Round(amount, AppSettings.DecimalPlaces);
                    if (discountBasis > decimal.Zero)
                    {
                        amount -= discount;
                    }
                }

                // Shares the lineIndex counter with the branch above, so numbering stays in one
                // sequence.
                lineIndex++;
                journalWriter.WriteDetailLinesA(account, amount, description, lineIndex, documentCode, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), journalNo,
                    System.Convert.ToString(codeEdit2.EditValue), System.Convert.ToString(statusCombo.EditValue),
                    System.Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.DefaultSource, string.Empty, ref writer);
            }
        }
    }

    /// <summary>
    /// Works out up to four level amounts held in form fields and writes all four onto the
    /// document's header row. A level is worked out only when its mode is 5; the fourth is gated on
    /// errorCount instead. Basis 1 takes a percentage of paid minus lastAmount, floored at zero;
    /// any other basis copies the value as it is. Levels not worked out keep what they held, such
    /// as the values LoadDocument read.
    /// </summary>
    private void UpdateLevelAmounts(ref RecordWriter3 writer)
    {
        if (level1Mode == 5)
        {
            if (level1Basis == 1)
            {
                // For example, a rate of 10 with paid 1500 and lastAmount 1000 gives 10 / 100 *
                // 500 = 50. With paid 800 the result is -20, which is floored to 0.
                baseAmount = level1Rate / new decimal(100) * (System.Convert.ToDecimal(paidEdit.EditValue) - lastAmount);
                if (baseAmount < decimal.Zero)
                {
                    baseAmount = default(decimal);
                }
            }
            else
            {
                baseAmount = level1Rate;
            }
        }

        if (level2Mode == 5)
        {
            if (level2Basis == 1)
            {
                discountAmount = closingBalance / new decimal(100) * (System.Convert.ToDecimal(paidEdit.EditValue) - lastAmount);
                if (discountAmount < decimal.Zero)
                {
                    discountAmount = default(decimal);
                }
            }
            else
            {
                discountAmount = closingBalance;
            }
        }

        if (level3Mode == 5)
        {
            if (level3Basis == 1)
            {
                level3Amount = creditTotal / new decimal(100) * (System.Convert.ToDecimal(paidEdit.EditValue) - lastAmount);
                if (level3Amount < decimal.Zero)
                {
                    level3Amount = default(decimal);
                }
            }
            else
            {
                level3Amount = creditTotal;
            }
        }

        if (errorCount == 5)
        {
            if (level4Basis == 1)
            {
                balanceAmount = debitTotal / new decimal(100) * (System.Convert.ToDecimal(paidEdit.EditValue) - lastAmount);
                if (balanceAmount < decimal.Zero)
                {
                    balanceAmount = default(decimal);
                }
            }
            else
            {
                balanceAmount = debitTotal;
            }
        }

        // The update always sends all four fields, whether or not any were worked out in this
        // call. The rows are chosen by a condition on documentCode.
        string documentCode = codeEdit.Text.Trim();
        writer.Begin(RecordWriter3.BatchAction.Update, StringTable.Get(1114743747));
        writer.AddParameter(StringTable.Get(1115418104), baseAmount);
        writer.AddParameter(StringTable.Get(1115418102), discountAmount);
        writer.AddParameter(StringTable.Get(1115418084), level3Amount);
        writer.AddParameter(StringTable.Get(1115418002), balanceAmount);
        writer.AddCondition(StringTable.Get(1114684745), StringTable.Get(1114673589), documentCode, string.Empty);
        writer.Execute();
    }

    /// <summary>
    /// Reverses a document's earlier pending-account postings. Each stored row's amount is written
    /// negated to the status and balance reports, then a command is sent carrying that account and
    /// amount. For example, a stored 250 is written as -250 to both reports.
    /// </summary>
    private void ReverseEntries(string documentId, ref RecordWriter3 writer)
    {
        string accountCode = string.Empty;
        decimal amount;
        string query = string.Empty;
        amount = default(decimal);
        queryRunner.SetProcedure(StringTable.Get(1115439601));
        queryRunner.AddParameter(StringTable.Get(1115474940), documentId);
        DataTable entries = null;
        // The read goes through queryRunner, not the writer. A failed read nulls the writer and
        // returns before any reversal is written.
        if (queryRunner.Fill(StringTable.Get(1114678444), ref entries, true) > 0)
        {
            writer = null;
            return;
        }

        foreach (DataRow entry in entries.Rows)
        {
            accountCode = ValueConverter.ToText(entry[StringTable.Get(1115303027)]);
            amount = ValueConverter.ToDecimal(entry[StringTable.Get(1115303243)]);
            reportService.WriteStatusReport(accountCode, keyText4, amount * decimal.MinusOne, decimal.Zero, ref writer);
            reportService.WriteBalanceReport(accountCode, keyText4, amount * decimal.MinusOne, decimal.Zero, ref writer);

            // The command below is sent for each row read, with that row's account code and
            // amount. When no rows were read, it is not sent.
            query = StringTable.Get(1115439545);
            writer.Begin(RecordWriter3.BatchAction.Command, StringTable.Get(1114685032));
            writer.SetCommandText(query);
            // The first parameter is taken from the form's current code editor, not from
            // documentId.
            writer.AddParameter(StringTable.Get(1115378521), codeEdit.EditValue.ToString());
            writer.AddParameter(StringTable.Get(1115326819), accountCode);
            writer.AddParameter(StringTable.Get(1115378519), amount);
            writer.Execute();
        }
    }

    /// <summary>
    /// A null writer, left by a failed read in an earlier step, is passed through untouched.
    /// </summary>
    private void SyncPendingEntries(ref RecordWriter3 writer, string documentNo)
    {
        if (writer == null)
        {
            return;
        }
        string accountCode; decimal amount; string key; string number = string.Empty; accountCode = string.Empty;
        key = string.Empty; string query = string.Empty; amount = default(decimal); decimal difference; DataTable entries;
        decimal previousAmount; previousAmount = default(decimal);
        // number is the key for the read below and for every insert, update and delete condition
        // in this method.
        number = documentNo;
        query = StringTable.Get(1115439681);
        entries = null;
        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetCommandText(query);
        writer.AddParameter(StringTable.Get(1115378521), number);
        // A failed read of the saved rows ends the method before either pass writes anything.
        if (writer.Fill(ref entries) > 0)
        {
            writer = null;
            return;
        }

        foreach (DataRow entry in entries.Rows)
        {
            accountCode = ValueConverter.ToText(entry[StringTable.Get(1115326819)]);
            amount = ValueConverter.ToDecimal(entry[StringTable.Get(1115378519)]);
            key = number;
            // A saved pending row whose account no longer appears in scheduleTable has its whole
            // amount taken back out of both balances before the row is deleted. This pass runs
            // before the insert and update pass below, so every saved account is settled once.
            if (ValueConverter.FindRowIndex(scheduleTable, StringTable.Get(1115326819), accountCode) == -1)
            {
                reportService.WriteStatusReport(accountCode, keyText4, amount * decimal.MinusOne, decimal.Zero, ref writer);
                reportService.WriteBalanceReport(accountCode, keyText4, amount * decimal.MinusOne, decimal.Zero, ref writer);
                writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1115401695));
                writer.AddCondition(StringTable.Get(1115378521), StringTable.Get(1114673589), key, StringTable.Get(1114745452));
                writer.AddCondition(StringTable.Get(1115326819), StringTable.Get(1114673589), accountCode, string.Empty);
                writer.Execute();
            }
        }

        // Second pass: each row in the grid's schedule table either becomes a new saved row or is
        // adjusted against the amount already stored for its account.
        foreach (DataRow pending in scheduleTable.Rows)
        {
            accountCode = ValueConverter.ToText(pending[StringTable.Get(1115326819)]);
            amount = ValueConverter.ToDecimal(pending[StringTable.Get(1115326738)]);
            key = number;
            // TryGetPendingAmount runs a separate stored-procedure read for each account, through
            // queryRunner rather than writer. A failed read sets writer to null, so the caller drops
            // the whole batch. Otherwise a false result means no stored row exists, so the full
            // amount is added to the balances and a new row is inserted.
            if (!TryGetPendingAmount(key, accountCode, ref previousAmount, ref writer))
            {
                if (writer == null)
                {
                    return;
                }
                reportService.WriteStatusReport(accountCode, keyText4, amount, decimal.Zero, ref writer);
                reportService.WriteBalanceReport(accountCode, keyText4, amount, decimal.Zero, ref writer);
                writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.Get(1115401695));
                writer.AddParameter(StringTable.Get(1115378521), key);
                writer.AddParameter(StringTable.Get(1115326819), accountCode);
                writer.AddParameter(StringTable.Get(1115378519), amount);
                writer.Execute();
            }
            else
            {
                // Only the change is pushed into the balances. For example, stored 300 and now 450
                // add 150, while now 200 adds -100. The stored row then takes the new amount.
                difference = amount - previousAmount;
                reportService.WriteStatusReport(accountCode, keyText4, difference, decimal.Zero, ref writer);
                reportService.WriteBalanceReport(accountCode, keyText4, difference, decimal.Zero, ref writer);
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.Get(1115401695));
                writer.AddParameter(StringTable.Get(1115378519), amount);
                writer.AddCondition(StringTable.Get(1115378521), StringTable.Get(1114673589), key, StringTable.Get(1114745452));
                writer.AddCondition(StringTable.Get(1115326819), StringTable.Get(1114673589), accountCode, string.Empty);
                writer.Execute();
            }
        }

        // This final delete has one condition only, the amount column against 0. Rows just
        // inserted or updated with a zero amount are therefore removed as well.
        writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1115401695));
        writer.AddCondition(StringTable.Get(1115378519), StringTable.Get(1114673589), 0, string.Empty);
        writer.Execute();
    }

    /// <summary>
    /// Checks that each flagged item's quantity, scaled to base units, equals the number of
    /// lineTable rows carrying its line code. The warning text collects one entry per mismatched
    /// item between a fixed header and a fixed closing; when confirm is set, a question is added so
    /// the user can accept the mismatches. A null itemTable returns 0 at once, with no message
    /// shown.
    /// </summary>
    private int CheckQuantities(bool confirm)
    {
        string message;
        decimal quantity;
        int result;
        string itemCode = string.Empty;
        message = string.Empty;
        int mismatchCount;
        string unit = string.Empty;
        string lineCode = string.Empty;
        int lineCount;
        decimal factor;
        factor = default(decimal);
        result = 0;
        lineCount = 0;
        quantity = 0;
        mismatchCount = 0;
        if (itemTable == null)
        {
            return 0;
        }

        message = StringTable.Get(1115371967);
        foreach (DataRow item in itemTable.Rows)
        {
            quantity = 0;
            lineCode = ValueConverter.ToText(item[StringTable.Get(1114679833)]);
            // The quantity column is read through ToInt and then scaled by the decimal factor
            // below.
            quantity = ValueConverter.ToInt(item[StringTable.Get(1114698715)]);
            itemCode = ValueConverter.ToText(item[StringTable.Get(1114663675)]);
            unit = ValueConverter.ToText(item[StringTable.Get(1114663655)]);
            factor = priceCalculator.GetUnitFactor(itemCode, unit, decimal.One);
            // The line quantity is converted to base units before comparison. For example, 2 units
            // with a factor of 12 must match 24 source lines, and 2 with 2.5 must match 5.
            // GetUnitFactor falls back to 1.
            quantity *= factor;
            // Only items whose flag column equals one fixed value are compared; all others are
            // skipped.
            if (ValueConverter.ToText(item[StringTable.Get(1114769599)]).Equals(StringTable.Get(1114675194)))
            {
                // CountLinesByCode scans the whole of lineTable for each compared item, so the
                // work grows with items times lines.
                lineCount = CountLinesByCode(lineCode);
                if (quantity != lineCount)
                {
                    message = message + StringTable.Get(1114928185) + itemCode + StringTable.Get(1114670877) +
                         ValueConverter.ToText(item[StringTable.Get(1114645252)]) + StringTable.Get(1115375216);
                    mismatchCount++;
                }
            }
        }

        message += StringTable.Get(1115375209);

        if (confirm)
        {
            message += StringTable.Get(1115473080);
        }

        // Returns 0 when there are no mismatches or the user accepts them, and 1 otherwise.
        // Without confirm, the warning is shown only when isSilent is off, and the result is
        // still 1.
        if (mismatchCount > 0)
        {
            if (!confirm)
            {
                if (!isSilent)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                result = 1;
            }
            else
            {
                if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
                    DialogResult.Yes)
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
    /// Counts lineTable rows whose line-code column text equals code. string.Equals here is ordinal
    /// and case-sensitive. An empty table gives 0.
    /// </summary>
    private int CountLinesByCode(string code)
    {
        int count = 0;
        foreach (DataRow line in lineTable.Rows)
        {
            if (ValueConverter.ToText(line[StringTable.Get(1114679833)]).Equals(code))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Same count as CountLinesByCode, but matched on the line-key column instead of the line-code
    /// column.
    /// </summary>
    private int CountLinesByKey(string key)
    {
        int count = 0;
        foreach (DataRow line in lineTable.Rows)
        {
            if (ValueConverter.ToText(line[StringTable.Get(1115393228)]).Equals(key))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Reads a document's saved lines through the writer and hands each one to
    /// priceCalculator.ReverseLine, with its line code, two other code columns and the item code.
    /// On a failed read it returns before reversing anything.
    /// </summary>
    private void ReverseLinesForDocument(string documentNo, ref RecordWriter3 writer)
    {
        string query = string.Empty;
        query = StringTable.Get(1115378221);
        DataTable lines = null;
        writer.Begin(RecordWriter3.BatchAction.Select);
        writer.SetCommandText(query);
        writer.AddParameter(StringTable.Get(1115378400), documentNo);
        if (writer.Fill(ref lines) > 0)
        {
            return;
        }

        foreach (DataRow line in lines.Rows)
        {
            ValueConverter.ToText(line[StringTable.Get(1115342924)]);
            string lineCode = ValueConverter.ToText(line[StringTable.Get(1114679833)]);
            priceCalculator.ReverseLine(lineCode, ValueConverter.ToText(line[StringTable.Get(1114679816)]), ValueConverter.ToText(line[StringTable.Get(1115346733)]),
                ValueConverter.ToText(line[StringTable.Get(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// Writes the grid's lines into the batch. For a saved document, lines that were saved but are
    /// no longer in lineTable are removed first, by looking up the saved lines under documentKey,
    /// the key recorded at load. Each remaining line is then dispatched on its state column: a new
    /// line is posted, a second state posts and links, and any other state is updated under the old
    /// and new document codes.
    /// </summary>
    private void SaveLines(ref RecordWriter3 writer)
    {
        string documentCode = string.Empty;
        string lineCode;
        string lineKey = string.Empty;
        string query = string.Empty;
        lineCode = string.Empty;
        if (editMode == ValueConverter.EditMode.HoaDonDaLuu)
        {
            // documentKey, not the code editor, finds the lines as they were saved, so a changed
            // code still reaches the old rows.
            documentCode = documentKey.Trim();
            query = StringTable.Get(1115374823);
            DataTable savedLines = null;
            writer.Begin(RecordWriter3.BatchAction.Select);
            writer.SetCommandText(query);
            writer.AddParameter(StringTable.Get(1115346294), documentCode);
            if (writer.Fill(ref savedLines) > 0)
            {
                writer = null;
                return;
            }

            foreach (DataRow savedLine in savedLines.Rows)
            {
                lineKey = ValueConverter.ToText(savedLine[StringTable.Get(1115342924)]);
                if (ValueConverter.FindRowIndex(lineTable, StringTable.Get(1115342924), lineKey) == -1)
                {
                    priceCalculator.RemoveLine(lineKey, ValueConverter.ToText(savedLine[StringTable.Get(1114663675)]), ValueConverter.ToText(savedLine[StringTable.Get(1114679833)]), entryCode,
                        ref writer);
                }
            }
        }

        // When forced, every line's state is set to the second value, so each line takes the
        // delete-and-repost branch below.
        if (isForced)
        {
            foreach (DataRow forcedLine in lineTable.Rows)
            {
                forcedLine[StringTable.Get(1114638846)] = StringTable.Get(1115299487);
            }
        }

        foreach (DataRow line in lineTable.Rows)
        {
            // Read again for each row, but the same trimmed editor text is used for every line.
            documentCode = codeEdit.Text.Trim();
            if (ValueConverter.ToText(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
            {
                // New lines are posted with the document code placed in front of the line code.
                // For example, document code A1 and line code 3 give A13.
                lineCode = documentCode + ValueConverter.ToText(line[StringTable.Get(1114679833)]);
                priceCalculator.PostLine(ValueConverter.ToText(line[StringTable.Get(1115342924)]), ValueConverter.ToText(line[StringTable.Get(1114663675)]), lineCode, documentCode, entryCode,
                    System.Convert.ToString(kindEdit.EditValue), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]), ref writer);
            }
            else if (ValueConverter.ToText(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115299487)))
            {
                lineCode = ValueConverter.ToText(line[StringTable.Get(1114679833)]);
                // A forced line first has its rows in two tables deleted by line key, the second
                // table also matching the line code. PostLine then writes it again without finding
                // the earlier copies.
                if (isForced)
                {
                    lineKey = ValueConverter.ToText(line[StringTable.Get(1115342924)]);
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1114959092));
                    writer.AddCondition(StringTable.Get(1114958470), StringTable.Get(1114673589), lineKey, StringTable.Get(1114674021));
                    writer.Execute();
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.Get(1115007464));
                    writer.AddCondition(StringTable.Get(1114958470), StringTable.Get(1114673589), lineKey, StringTable.Get(1114745452));
                    writer.AddCondition(StringTable.Get(1114644440), StringTable.Get(1114673589), lineCode, StringTable.Get(1114674021));
                    writer.Execute();
                }

                priceCalculator.PostLine(ValueConverter.ToText(line[StringTable.Get(1115342924)]), ValueConverter.ToText(line[StringTable.Get(1114663675)]), lineCode, documentCode, entryCode,
                    System.Convert.ToString(kindEdit.EditValue), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]), ref writer);
                priceCalculator.PostLineLink(lineCode, ValueConverter.ToText(line[StringTable.Get(1115342924)]), ValueConverter.ToText(line[StringTable.Get(1114663675)]), documentCode, ref writer);
            }
            else
            {
                // Any state other than the two matched above counts as an existing line. It is
                // updated with documentKey as the old document key and documentCode as the current
                // one.
                lineCode = ValueConverter.ToText(line[StringTable.Get(1114679833)]);
                priceCalculator.UpdateLine(ValueConverter.ToText(line[StringTable.Get(1115342924)]), ValueConverter.ToText(line[StringTable.Get(1114663675)]), lineCode, documentKey, documentCode,
                    entryCode, System.Convert.ToString(kindEdit.EditValue), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]), ref writer);
            }
        }
    }

    /// <summary>
    /// Looks up the stored amount for one document number and account. amount is in and out: it
    /// keeps the caller's value unless a row is found.
    /// </summary>
    private bool TryGetPendingAmount(string documentNo, string accountCode, ref decimal amount, ref RecordWriter3 writer)
    {
        bool found = false;
        queryRunner.SetProcedure(StringTable.Get(1115442697));
        queryRunner.AddParameter(StringTable.Get(1115378653), documentNo);
        queryRunner.AddParameter(StringTable.Get(1115378636), accountCode);
        System.Data.DataTable result = null;
        // A positive Fill result sets writer to null, and it and a null table both report "not
        // found" and leave amount unchanged. Only the first matching row is read.
        if (queryRunner.Fill(StringTable.Get(1114678444), ref result, true) > 0)
        {
            writer = null;
            return found;
        }

        if (result == null)
        {
            return found;
        }

        if (result.Rows.Count > 0)
        {
            found = true;
            amount = ValueConverter.ToDecimal(result.Rows[0][StringTable.Get(1115378519)]);
        }

        return found;
    }

    /// <summary>
    /// Sums the pending amount column over every row in scheduleTable. An empty table gives 0.
    /// </summary>
    private decimal GetPendingTotal()
    {
        decimal total;
        total = default(decimal);
        foreach (DataRow pending in scheduleTable.Rows)
        {
            total += ValueConverter.ToDecimal(pending[StringTable.Get(1115326738)]);
        }

        return total;
    }

    private void LoadDocument(string documentId)
    {
        // A failed header read returns before ResetForm, so the form keeps whatever it showed
        // before.
        queryRunner.SetProcedure(StringTable.Get(1115386249));
        queryRunner.AddParameter(StringTable.Get(1114698231), documentId);
        System.Data.DataTable header = null;
        if (queryRunner.Fill(StringTable.Get(1114678444), ref header, true) > 0)
        {
            return;
        }

        // The form is reset before the header is checked. If the header is null or has no rows,
        // the form stays reset and nothing is loaded, though history is still saved below when
        // enabled.
        ResetForm();
        // Access is registered for the document unless LoadRecords or ForceReload set
        // skipHistory.
        if (!skipHistory)
        {
            appDataService.SaveHistory(documentId, historyKey, true, ValueConverter.GetCurrentUser(), PermissionChecker.ChildSettings);
        }

        if (header != null && header.Rows.Count > 0)
        {
            codeEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114679816)]);
            codeEdit2.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114698511)]);
            locationCode = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115362039)]);
            // The same header column goes both to locationCode and to kindEdit.
            kindEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115362039)]);
            dateEdit.EditValue = ValueConverter.ToDateValue(header.Rows[0][StringTable.Get(1114686090)]);
            categoryLookUp.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114698741)]);
            lastSearch = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386425)]);
            lastFilter = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386409)]);
            lastSort = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386586)]);
            lastGroup = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386571)]);
            // The four columns just stored into lastSearch, lastFilter, lastSort and lastGroup are
            // read again, into categoryLookUp2 and the four contact fields.
            categoryLookUp2.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386425)]);
            customerName = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386425)]);
            contactName = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386409)]);
            contactPhone = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386586)]);
            contactEmail = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386571)]);

            statusCombo.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114681173)]);
            rateEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114698528)]);
            noteEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114686122)]);
            paidEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114645807)]);
            percentEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115417659)]);
            discountTypeCombo.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114887335)]);
            discountAmount2.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114760759)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372470)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372470)]);

            amountEdit3.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115372422)]);

            // These four fields are the level amounts that UpdateLevelAmounts keeps unless their
            // mode asks for them to be worked out again.
            baseAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115386729)]);
            discountAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115386727)]);
            level3Amount = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115386645)]);
            balanceAmount = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115386627)]);

            setting1 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115473676)]);
            setting2 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115372455)]);
            setting3 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386620)]);
            setting4 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115461971)]);
            setting5 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115473727)]);
            setting6 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114914816)]);
            setting7 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115461955)]);
            setting8 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115434017)]);
            setting9 = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115386592)]);

            // When the identifier column holds a GUID, its lower-case text becomes statusText;
            // otherwise a plain text column is used.
            if (ValueConverter.ToNullableGuid(header.Rows[0][StringTable.Get(1115417916)]).HasValue)
            {
                string captionId = ValueConverter.ToGuid(header.Rows[0][StringTable.Get(1115417916)]).ToString();
                statusText = captionId.ToLower();
            }
            else
            {
                statusText = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115417890)]);
            }

            handlingEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115418057)]);
            paidEdit2.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115473697)]);
            balanceEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1114914940)]);
            calculationMethod = ValueConverter.ToText(header.Rows[0][StringTable.Get(1114773093)]);

            amountEdit.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115149258)]);
            // The loaded amount is kept both in the editor and in lastTotal, so later edits can be
            // compared with the value as loaded.
            lastTotal = ValueConverter.ToDecimal(header.Rows[0][StringTable.Get(1115149258)]);

            customerEdit.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.Get(1115378684)]);


            // remarks and recordDate are read back from the editors after they are set, so they
            // match what the form shows.
            remarks = categoryLookUp.EditValue.ToString();
            recordDate = dateEdit.DateTime;
            // The loaded key is the baseline the next save compares against.
            documentKey = documentId;
            // Lines, items and totals load after the header fields are set. The edit mode is then
            // switched, and ApplyEditMode runs after the switch so the editors reflect it.
            RecalculateFromServer();
            LoadLines(documentId);
            LoadItems(documentId);
            LoadTotals(documentId);
            editMode = ValueConverter.EditMode.HoaDonHuy;
            ApplyEditMode();
            // A positive pendingAmount locks adding and three header editors. This runs after
            // ApplyEditMode so these settings are the last ones applied.
            if (pendingAmount > decimal.Zero)
            {
                addButton.Enabled = false;
                categoryLookUp.Properties.ReadOnly = true;
                rateEdit.Properties.ReadOnly = true;
                statusCombo.Properties.ReadOnly = true;
            }

            // Called with null sender and arguments to refresh the selection-dependent state once
            // loading is done.
            OnSelectionChanged(null, null);
            UpdateRateEnabled();
        }
    }

    /// <summary>
    /// Loads a document's item rows from a stored procedure into itemTable and binds it to the
    /// invoice grid. A failed read returns before BuildLinesTable runs, leaving the current table
    /// and grid as they are.
    /// </summary>
    private void LoadItems(string documentId)
    {
        DataTable items; int index; DataRow newRow; int number = 0; string defaultText; decimal defaultAmount; defaultAmount = default(decimal);
        decimal defaultValue; defaultValue = default(decimal); defaultText = string.Empty;
        queryRunner.SetProcedure(StringTable.Get(1115442943));
        queryRunner.AddParameter(StringTable.Get(1114698231), documentId);
        items = null;
        if (queryRunner.Fill(StringTable.Get(1114678444), ref items, true) > 0)
        {
            return;
        }

        BuildLinesTable();
        if (items != null)
        {
            for (index = 0; index < items.Rows.Count; index++)
            {
                newRow = itemTable.NewRow();

                // The number taken from the line code raises mainRowCount when it is larger and
                // never lowers it. For example, codes giving 3, 7 and 5 leave mainRowCount at
                // least 7.
                number = System.Convert.ToInt32(ValueConverter.ExtractNumber(ValueConverter.ToText(items.Rows[index][StringTable.Get(1114679833)])));
                newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114679833)]);
                // Each loaded item gets one state value, or a second one when isForced. SaveLines
                // reads that state later to choose how the line is written.
                newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                if (isForced)
                {
                    newRow[StringTable.Get(1114638846)] = StringTable.Get(1115302977);
                }

                newRow[StringTable.Get(1114769599)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114769599)]);
                newRow[StringTable.Get(1114682231)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114682231)]);
                newRow[StringTable.Get(1114698683)] = ValueConverter.ToInt(items.Rows[index][StringTable.Get(1114698683)]);
                newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114663675)]);
                newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114645252)]);
                newRow[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114698715)]);
                newRow[StringTable.Get(1115372148)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1115372148)]);
                newRow[StringTable.Get(1114663655)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114663655)]);
                newRow[StringTable.Get(1114663786)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114663786)]);
                newRow[StringTable.Get(1114760780)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114760780)]);
                newRow[StringTable.Get(1114637804)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114637804)]);
                newRow[StringTable.Get(1114760759)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114760759)]);
                newRow[StringTable.Get(1115372050)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1115372050)]);
                newRow[StringTable.Get(1115346733)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1115346733)]);
                newRow[StringTable.Get(1115415788)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1115415788)]);
                newRow[StringTable.Get(1114663320)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114663320)]);
                newRow[StringTable.Get(1114676363)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114676363)]);
                newRow[StringTable.Get(1115303027)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1115303027)]);
                // These three columns start from fixed zero and empty defaults rather than from
                // the stored row.
                newRow[StringTable.Get(1114882093)] = defaultAmount;
                newRow[StringTable.Get(1114882108)] = defaultText;
                newRow[StringTable.Get(1114737381)] = defaultValue;
                newRow[StringTable.Get(1115303243)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1115303243)]);
                // The same stored column fills two target columns.
                newRow[StringTable.Get(1115303292)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1115303243)]);
                // The discount is worked out afresh from the stored base, amount and method, not
                // read from storage.
                newRow[StringTable.Get(1114833634)] = priceCalculator.CalculateDiscount(
                    ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114637804)]), ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114760759)]),
                    ValueConverter.ToText(items.Rows[index][StringTable.Get(1114773093)]));
                newRow[StringTable.Get(1115372093)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1115372093)]);
                newRow[StringTable.Get(1114887458)] = ValueConverter.ToDateValue(items.Rows[index][StringTable.Get(1114887458)]);
                newRow[StringTable.Get(1114771203)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114771203)]);
                // The stored method and amount columns are copied again into a second pair of
                // columns.
                newRow[StringTable.Get(1114887174)] = ValueConverter.ToText(items.Rows[index][StringTable.Get(1114773093)]);
                newRow[StringTable.Get(1115372079)] = ValueConverter.ToDecimal(items.Rows[index][StringTable.Get(1114760759)]);

                itemTable.Rows.Add(newRow);

                if (number > mainRowCount)
                {
                    mainRowCount = number;
                }
            }
        }

        // The grid is bound only after all rows are added, and the summary is worked out from the
        // filled table.
        invoiceGrid.DataSource = itemTable;
        UpdateSummary();

        items = null;
    }

    /// <summary>
    /// Fills price, unit and factor for itemId from the first row of a stored-procedure read. A
    /// failed read returns and leaves all three ref values as the caller passed them.
    /// </summary>
    private void GetItemDetails(string itemId, ref decimal price, ref string unit, ref decimal factor)
    {
        queryRunner.SetProcedure(StringTable.Get(1115460697));
        queryRunner.AddParameter(StringTable.Get(1115344292), itemId);
        DataTable details = null;
        if (queryRunner.Fill(StringTable.Get(1114678444), ref details, true) > 0)
        {
            return;
        }

        DataRow detail = details.Rows[0];
        price = ValueConverter.ToDecimal(detail[StringTable.Get(1114679962)]);
        unit = ValueConverter.ToText(detail[StringTable.Get(1114663403)]);
        factor = ValueConverter.ToDecimal(detail[StringTable.Get(1114666594)]);
    }

    /// <summary>
    /// Loads a document's source lines into itemTable2 after BuildSerialDetailTable. Lines whose
    /// key already appears in lineTable are skipped. Several source columns are stored under
    /// different target column names, and every value is written as text.
    /// </summary>
    private void LoadSourceLines(string documentId)
    {
        queryRunner.SetProcedure(StringTable.Get(1115443154));
        queryRunner.AddParameter(StringTable.Get(1115344292), documentId);
        DataTable lines = null;
        if (queryRunner.Fill(StringTable.Get(1114678444), ref lines, true) > 0)
        {
            return;
        }

        BuildSerialDetailTable();
        if (lines != null)
        {
            for (int index = 0; index < lines.Rows.Count; index++)
            {
                string lineKey = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1115342924)]);
                if (ValueConverter.FindRowIndex(lineTable, StringTable.Get(1115342924), lineKey) == -1)
                {
                    DataRow newRow = itemTable2.NewRow();
                    newRow[StringTable.Get(1114679833)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114679833)]);
                    newRow[StringTable.Get(1115379644)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114958503)]);
                    newRow[StringTable.Get(1115379630)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114687429)]);
                    // New rows take the same first state value that LoadItems gives an item when
                    // isForced is off.
                    newRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                    newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663675)]);
                    newRow[StringTable.Get(1115342924)] = lineKey;
                    newRow[StringTable.Get(1114663786)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114663786)]);
                    newRow[StringTable.Get(1115378781)] = ValueConverter.ToText(lines.Rows[index][StringTable.Get(1114684745)]);
                    itemTable2.Rows.Add(newRow);
                }
            }
        }

        lines = null;
    }
}
