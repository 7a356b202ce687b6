/*
 * Validates, posts and loads one document on the commission form, using EntryTable, DetailTable
 * and SummaryTable. ValidateDetailCounts scales each entry row's quantity and compares it with the
 * matching rows counted by CountDetailRows. The posting methods take a RecordWriter3 by ref and
 * queue commands on it. WriteDetails queues the per-detail commands, calling WriteRemovalRows when
 * needed. WriteJournalEntries turns query rows into numbered journal lines and advances the shared
 * SelectedRow field. For loading, LoadRecord and LoadHeader fill the header controls from one row
 * and then rebuild the row tables, setting mode and button state only after those values are in
 * place.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

public sealed partial class CommissionForm : XtraForm
{
    #region "Handler Transaksi"

    /// <summary>
    /// Returns 1 when at least one checked entry row's scaled quantity differs from the count of
    /// DetailTable rows with the same code, and 0 otherwise. A null EntryTable also returns 0. Only
    /// rows whose flag column equals one fixed value are checked, so other rows never cause a
    /// mismatch. The test is exact decimal equality. Quantity 3 with multiplier 2.5 gives 7.5,
    /// which no whole row count can equal, so such a row is reported every time.
    /// </summary>
    private int ValidateDetailCounts()
    {
        string itemName = string.Empty;
        string message = string.Empty;
        string code = string.Empty;
        decimal quantity = 0;
        int detailCount = 0;
        int mismatches = 0;
        decimal multiplier = default(decimal);

        if (EntryTable == null)
        {
            return 0;
        }

        // The message gets a fixed opening here and its closing text only after the loop, so it is
        // complete only once every row has been visited.
        message = StringTable.ains(1115371967);
        foreach (DataRow row in EntryTable.Rows)
        {
            code = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            quantity = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
            itemName = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            multiplier = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
            // The per-unit multiplier scales the quantity before it is compared with the detail
            // count. A quantity of 3 with multiplier 2 therefore expects 6 detail rows, and a
            // quantity of 2 with multiplier 2.5 expects 5.
            quantity *= multiplier;

            // Rows with any other value in this column are skipped entirely and never counted as
            // mismatches.
            if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                detailCount = CountDetailRows(code);
                if (quantity != detailCount)
                {
                    // Each mismatch appends the item name and a second column's text between fixed
                    // separators. A single mismatch is enough to make the method return 1.
                    message = message + StringTable.ains(1114928185) + itemName + StringTable.ains(1114670877) +
                        ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                    mismatches++;
                }
            }
        }
        message += StringTable.ains(1115375209);

        if (mismatches > 0)
        {
            // When IsExternalCall is set, the message is built but never shown. The caller still
            // receives 1 and must react to it on its own.
            if (!IsExternalCall)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Counts DetailTable rows whose code column equals code exactly, with no trimming or case
    /// folding. Returns 0 when no row matches.
    /// </summary>
    private int CountDetailRows(string code)
    {
        int count = 0;
        foreach (DataRow row in DetailTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1114679833)]).Equals(code))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Counts the same way as CountDetailRows but matches on a different DetailTable column, the
    /// one LoadDetailRows fills second on each new row.
    /// </summary>
    private int CountDetailRowsBySource(string code)
    {
        int count = 0;
        foreach (DataRow row in DetailTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1115393228)]).Equals(code))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Queries the rows stored for recordId. For each row it passes ClockService.ReverseLineEntry a
    /// key made of the detail id and the row code joined by a fixed separator, plus two other
    /// columns, all on the same writer. A positive Run result stops the method before any row is
    /// read, so nothing is reversed.
    /// </summary>
    private void WriteRemovalRows(string recordId, ref RecordWriter3 writer)
    {
        string query = StringTable.ains(1115386109);
        string detailId = string.Empty;
        DataTable rows = null;

        writer.Begin(RecordWriter3.BatchAction.Table);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1115386032), recordId);
        if (writer.Run(ref rows) > 0)
        {
            return;
        }

        foreach (DataRow row in rows.Rows)
        {
            detailId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
            string code = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            ClockService.ReverseLineEntry(detailId + StringTable.ains(1114678098) + code,
                ValueConverter.ToText(row[StringTable.ains(1114679816)]),
                ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// Queues detail-level commands on writer and returns 0. It returns -1 when it meets an
    /// unflagged detail row while formMode is None. An external call that is not forced returns 0
    /// before queuing anything. Order matters: forced per-detail commands come first, then the
    /// Tampil-mode removal rows and the ClockService.uri call for RecordId, and last the
    /// ClockService.urd pair for each row.
    /// </summary>
    private int WriteDetails(ref RecordWriter3 writer)
    {
        if (IsExternalCall == true && IsForced == false)
            return 0;

        string code = string.Empty;
        string detailId = string.Empty;
        string itemCode = string.Empty;

        // When forced, one Sql command filtered on each row's detail id is queued. EndCommand
        // closes each one, so every detail id gets its own command.
        if (IsForced == true)
        {
            foreach (DataRow row in DetailTable.Rows)
            {
                detailId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
                writer.Begin(RecordWriter3.BatchAction.Sql, StringTable.ains(1114959092));
                writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), detailId, StringTable.ains(1114674021));
                writer.EndCommand();
            }
        }

        // In Tampil mode, code holds RecordId only for the two calls below. The loop overwrites it
        // with the trimmed nameEdit text on its first pass.
        if (formMode == ValueConverter.EditMode.Tampil)
        {
            code = RecordId;

            // DocumentPostingMode 0 gates WriteRemovalRows here and the urd calls below. With any
            // other value those are skipped, but ClockService.uri still runs.
            if (AppSettings.DocumentPostingMode == 0)
            {
                WriteRemovalRows(code, ref writer);
            }
            ClockService.uri(code, TargetCode, StringTable.ains(1114675194), ref writer);
        }

        // code is re-read from nameEdit on every row, so inside this loop it never holds RecordId.
        foreach (DataRow row in DetailTable.Rows)
        {
            code = nameEdit.Text.Trim();
            detailId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);

            // Rows whose flag column holds the fixed value get an item code prefixed with the
            // document code, so document A and row code 1 give A1. All other rows use the row code
            // alone.
            if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                itemCode = code + ValueConverter.ToText(row[StringTable.ains(1114679833)]);

                if (AppSettings.DocumentPostingMode == 0)
                {
                    // The two urd overloads are called as a pair for each row. The first gets the
                    // document date, the payment value and the amount column; the second gets the
                    // source column and a fixed type value.
                    ClockService.urd(detailId, itemCode, code, DateEditor.DateTime, TargetCode,
                        PaymentCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]),
                        ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);

                    ClockService.urd(detailId, ValueConverter.ToText(row[StringTable.ains(1114663675)]), itemCode,
                        ValueConverter.ToText(row[StringTable.ains(1115393228)]), (string)null, code, TargetCode,
                        StringTable.ains(1114674978), ref writer);
                }
            }
            else
            {
                // An unflagged row in None mode shows a message and ends the method with -1.
                // Commands already queued for earlier rows stay on writer, and the caller sees
                // only the -1.
                if (formMode == ValueConverter.EditMode.None)
                {
                    MessageBox.Show(StringTable.ains(1115386029), AppInfo.Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return -1;
                }
                itemCode = ValueConverter.ToText(row[StringTable.ains(1114679833)]);

                if (AppSettings.DocumentPostingMode == 0)
                {
                    ClockService.urd(detailId, itemCode, code, DateEditor.DateTime, TargetCode,
                        PaymentCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]),
                        ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);

                    ClockService.urd(detailId, ValueConverter.ToText(row[StringTable.ains(1114663675)]), itemCode,
                        ValueConverter.ToText(row[StringTable.ains(1115393228)]), (string)null, code, TargetCode,
                        StringTable.ains(1114674978), ref writer);
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Queues journal lines for the document's account rows. transactionType selects which pair of
    /// account and name columns the query reads. The first two recognised types share one pair, and
    /// an unrecognised type leaves both empty, so the query text is built with empty column names.
    /// Each line written first increments the shared SelectedRow field, so numbering continues from
    /// its current value; for example, 4 becomes 5 for the first line.
    /// </summary>
    private void WriteJournalEntries(ref RecordWriter3 writer, string description, string transactionType, string reference, DateTime date)
    {
        string accountColumn, account, nameColumn;

        string code = string.Empty;
        decimal amount;
        string query = string.Empty;
        amount = default(decimal);
        account = string.Empty;
        accountColumn = string.Empty;
        nameColumn = string.Empty;

        if (transactionType.Equals(StringTable.ains(1115338168)))
        {
            accountColumn = StringTable.ains(1114928558);
            nameColumn = StringTable.ains(1114928560);
        }
        else if (transactionType.Equals(StringTable.ains(1114680627)))
        {
            accountColumn = StringTable.ains(1114928558);
            nameColumn = StringTable.ains(1114928560);
        }
        else if (transactionType.Equals(StringTable.ains(1114927692)))
        {
            accountColumn = StringTable.ains(1114927687);
            nameColumn = StringTable.ains(1114927717);
        }
        else if (transactionType.Equals(StringTable.ains(1114927639)))
        {
            accountColumn = StringTable.ains(1114927618);
            nameColumn = StringTable.ains(1114927658);
        }
        else if (transactionType.Equals(StringTable.ains(1114927652)))
        {
            accountColumn = StringTable.ains(1114927825);
            nameColumn = StringTable.ains(1114927857);
        }

        // The trimmed document code from nameEdit is the query's only parameter and is also passed
        // to every line written.
        code = nameEdit.Text.Trim();
        query = StringTable.ains(1115386140) + accountColumn + StringTable.ains(1115419818) + nameColumn +
            StringTable.ains(1115386353) + accountColumn;
        decimal computed;

        DataTable rows = null;
        writer.Begin(RecordWriter3.BatchAction.Table);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1114679816), code);
        // A positive Run result returns before the loop, so no lines are written and SelectedRow
        // keeps its value.
        if (writer.Run(ref rows) > 0)
        {
            return;
        }
        computed = default(decimal);
        foreach (DataRow row in rows.Rows)
        {
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]);
            // Rounds away from zero to AppSettings.MoneyRoundingDecimals places. With two places,
            // 10.125 becomes 10.13 and -10.125 becomes -10.13.
            amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
            account = ValueConverter.ToText(row[StringTable.ains(1114927217)]);

            // For the first two types, the posted value comes from
            // ClockService.CalculateAccountPostingAmount rather than the row amount.
            if (transactionType.Equals(StringTable.ains(1115338168)) || transactionType.Equals(StringTable.ains(1114680627)))
            {
                computed = ClockService.CalculateAccountPostingAmount(code, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue),
                    account, transactionType, ref writer);
                if (transactionType.Equals(StringTable.ains(1115338168)))
                {
                    // For the first type only, the row's account is replaced by a value from
                    // JournalWriter3.FindIisValueStatic before the line is written.
                    account = JournalWriter3.FindIisValueStatic(StringTable.ains(1114681032));
                }

                // Zero or negative computed values write nothing and use up no line number.
                if (computed > 0)
                {
                    // The related account replaces the row account only for the second type, and
                    // only when UseRelatedPostingAccount is on. It is looked up from the payment
                    // combo's value.
                    if (AppSettings.UseRelatedPostingAccount && transactionType.Equals(StringTable.ains(1114680627)))
                        account = Translator.QueryRelatedString(PaymentCombo.EditValue.ToString());

                    // SelectedRow is incremented before the call, so the number passed to
                    // WriteDetailLinesA is the new line's number.
                    SelectedRow++;
                    Translator.WriteDetailLinesA(account, computed, reference, SelectedRow, code, StringTable.ains(1114674994), date,
                        StringTable.ains(1114679482), description,
                        Convert.ToString(CustomerEditor.EditValue),
                        Convert.ToString(TypeCombo.EditValue),
                        Convert.ToDecimal(rateEdit.EditValue),
                        JournalWriter3.SettingKeyFour, string.Empty, ref writer);
                }
            }
            else
            {
                // Other types post the rounded row amount. Zero and negative amounts are skipped
                // without incrementing SelectedRow.
                if (amount > 0)
                {
                    SelectedRow++;
                    Translator.WriteDetailLinesA(account, amount, reference, SelectedRow, code, StringTable.ains(1114674994), date,
                        StringTable.ains(1114679482), description,
                        Convert.ToString(CustomerEditor.EditValue),
                        Convert.ToString(TypeCombo.EditValue),
                        Convert.ToDecimal(rateEdit.EditValue),
                        JournalWriter3.SettingKeyFour, string.Empty, ref writer);
                }
            }
        }
    }

    /// <summary>
    /// Loads recordId into the form. A positive Query result returns at once, leaving the fields
    /// and IsNew as they were. Otherwise the fields are reset and history is saved unless SkipSave
    /// is set. When a header row exists, the controls and properties are filled, the three row
    /// tables are rebuilt, and mode and buttons are updated. IsNew ends true on every path past the
    /// query, including when no header row came back.
    /// </summary>
    private void LoadRecord(string recordId)
    {
        ClientService.SetSql(StringTable.ains(1115386249));
        ClientService.AddParameter(StringTable.ains(1114698231), recordId);
        DataTable header = null;

        if (ClientService.Query(StringTable.ains(1114678444), ref header, true) > 0)
        {
            return;
        }
        IsNew = false;
        // ResetFields runs before any control is filled from the row.
        ResetFields();
        if (!SkipSave)
        {
            Binder.SaveHistory(recordId, SaveKey, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        }

        if (header != null && header.Rows.Count > 0)
        {
            DataRow row = header.Rows[0];

            nameEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114679816)]);
            CustomerEditor.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698511)]);

            // PaymentType and PaymentCombo take the same column. PaymentCombo must be set before
            // LoadSummaryRows runs, because that query is keyed on the combo's text.
            PaymentType = ValueConverter.ToText(row[StringTable.ains(1115362039)]);
            PaymentCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1115362039)]);

            DateEditor.EditValue = ValueConverter.FromDbNull(row[StringTable.ains(1114686090)]);
            SupplierLookup.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698741)]);
            WarehouseLookup.EditValue = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            Unit = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            Color = ValueConverter.ToText(row[StringTable.ains(1115386409)]);
            Size = ValueConverter.ToText(row[StringTable.ains(1115386586)]);
            Lot = ValueConverter.ToText(row[StringTable.ains(1115386571)]);
            Unit = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            Color = ValueConverter.ToText(row[StringTable.ains(1115386409)]);
            Size = ValueConverter.ToText(row[StringTable.ains(1115386586)]);
            Lot = ValueConverter.ToText(row[StringTable.ains(1115386571)]);
            SearchEditor.EditValue = ValueConverter.ToText(row[StringTable.ains(1115372528)]);
            TypeCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            rateEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114698528)]);
            NoteEditor.EditValue = ValueConverter.ToText(row[StringTable.ains(1114686122)]);
            TotalEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114645807)]);
            DiscountEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115417659)]);
            TaxEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]);
            FreightEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372470)]);
            StatusCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114887335)]);
            TaxRateEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372422)]);
            Quantity = ValueConverter.ToDecimal(row[StringTable.ains(1115386729)]);
            UnitPrice = ValueConverter.ToDecimal(row[StringTable.ains(1115386727)]);
            Discount = ValueConverter.ToDecimal(row[StringTable.ains(1115386645)]);
            TaxAmount = ValueConverter.ToDecimal(row[StringTable.ains(1115386627)]);
            SupplierCode = ValueConverter.ToText(row[StringTable.ains(1115372455)]);
            WarehouseName = ValueConverter.ToText(row[StringTable.ains(1115386620)]);
            WarehouseCode = ValueConverter.ToText(row[StringTable.ains(1115386592)]);
            ShipMode = ValueConverter.ToText(row[StringTable.ains(1114919451)]);
            ReferenceNoEditor.EditValue = ValueConverter.ToText(row[StringTable.ains(1115371607)]);
            DateTime dueDate;
            decimal returnedAmount;
            string modeText;

            // When the flag column holds a boolean, ModeLabel gets its lower-case text, true or
            // false. Otherwise it falls back to a text column.
            if (ValueConverter.ToNullableBool(row[StringTable.ains(1115417916)]).HasValue == true)
            {
                modeText = ValueConverter.ToBool(row[StringTable.ains(1115417916)]).ToString();
                ModeLabel = modeText.ToLower();
            }
            else
            {
                ModeLabel = ValueConverter.ToText(row[StringTable.ains(1115417890)]);
            }

            PackingCharge = ValueConverter.ToDecimal(row[StringTable.ains(1115386516)]);
            HandlingCharge = ValueConverter.ToDecimal(row[StringTable.ains(1115386499)]);
            Owner = ValueConverter.ToText(row[StringTable.ains(1115386559)]);
            Modifier = ValueConverter.ToText(row[StringTable.ains(1115386532)]);
            Creator = ValueConverter.ToText(row[StringTable.ains(1115386710)]);
            Status = ValueConverter.ToText(row[StringTable.ains(1115389562)]);
            // Voucher copies the supplier lookup value assigned from the row above, so it mirrors
            // that column.
            Voucher = SupplierLookup.EditValue.ToString();
            Tag = ValueConverter.ToText(row[StringTable.ains(1114773093)]);
            AmountEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);
            Rounding = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);
            ReceiverEditor.EditValue = ValueConverter.ToText(row[StringTable.ains(1115149279)]);
            Memo = ValueConverter.ToText(row[StringTable.ains(1115149279)]);
            PaidAmount = ValueConverter.ToDecimal(row[StringTable.ains(1115346981)]);
            // DueAmount keeps the stored amount. PaidAmount then adds whatever ClockService.CalculateTotal
            // returns for the search text, so a stored 100 plus 25 gives 125.
            DueAmount = PaidAmount;
            PaidAmount = ClockService.avgc(SearchEditor.Text) + PaidAmount;

            // A non-blank Memo disables ScanButton. Whitespace-only text counts as blank because
            // of Trim.
            if (Memo.Trim().Equals(String.Empty) == false)
            {
                ScanButton.Enabled = false;
            }
            else
            {
                ScanButton.Enabled = true;
            }
            // Any exception while reading the due date or computing the span is caught, so loading
            // goes on. DaysSpin gets the whole days between the date parts, so a due date ten days
            // after the entry date gives 10.
            try
            {
                DueDateEditor.EditValue = ValueConverter.ToDateTime(row[StringTable.ains(1115367395)]).Date;

                dueDate = ValueConverter.ToDateTime(row[StringTable.ains(1115367395)]).Date;
                TimeSpan span = dueDate - ValueConverter.ToDateTime(row[StringTable.ains(1114686090)]).Date;
                DaysSpin.Value = span.Days;
            }
            catch (Exception)
            {
            }

            RecalculateFromCalculator();
            EntryDate = DateEditor.DateTime;

            // The three tables load in this order before formMode switches to Transaksi and
            // ApplyModeButtons runs, so the buttons reflect the loaded record. Each loader returns
            // without rebuilding its table when its own query result is positive.
            LoadDetailRows(recordId);
            LoadSummaryRows(recordId);
            LoadEntryRows(recordId);
            formMode = ValueConverter.EditMode.Transaksi;
            ApplyModeButtons();

            decimal settledAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
            returnedAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);

            // A positive sum of settled and returned amounts makes supplier, type and rate
            // read-only and disables adding. For example, 0 settled and 5 returned sums to 5 and
            // locks them. LoadEntryRows applies the same lock from quantities, so either source is
            // enough.
            if ((settledAmount + returnedAmount) > 0)
            {
                SupplierLookup.Properties.ReadOnly = true;
                AddButton.Enabled = false;
                TypeCombo.Properties.ReadOnly = true;
                rateEdit.Properties.ReadOnly = true;
                ExtraButton.Enabled = false;
            }

            // ExportButton is disabled for every record that reaches this point. A non-blank
            // search value also disables adding, the extra button and the supplier lookup.
            ExportButton.Enabled = false;

            if (Convert.ToString(SearchEditor.EditValue).Equals(String.Empty) == false)
            {
                ExportButton.Enabled = false;
                AddButton.Enabled = false;
                ExtraButton.Enabled = false;
                SupplierLookup.Enabled = false;
            }
            GridSelectionChanged(null, null);

            UpdateDiscountEnabled();
        }
        IsNew = true;
    }

    /// <summary>
    /// Rebuilds EntryTable from the stored entry rows of recordId, binds it to gridControl and
    /// recomputes the summary. It also raises lineCounter to the largest number taken from any row
    /// code. For example, codes yielding 3, 7 and 5 leave it at 7 unless it was already higher.
    /// </summary>
    private void LoadEntryRows(string recordId)
    {
        int lineNo = 0;
        decimal returnedQuantity = default(decimal);
        decimal paidQuantity = default(decimal);

        ClientService.SetSql(StringTable.ains(1115389546));
        ClientService.AddParameter(StringTable.ains(1114698231), recordId);
        DataTable rows = null;
        // A positive Query result returns before BuildEntryTable, so the existing EntryTable and
        // grid binding are kept.
        if (ClientService.Query(StringTable.ains(1114678444), ref rows, true) > 0)
        {
            return;
        }
        BuildEntryTable();
        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                DataRow source = rows.Rows[index];
                DataRow newRow = EntryTable.NewRow();

                lineNo = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(source[StringTable.ains(1114679833)])));

                newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);

                // The flag column gets one value for internal calls and for external calls that
                // are not forced. Only forced external calls get a different value. WriteDetails
                // tests a column of the same name on detail rows.
                if (!IsExternalCall)
                    newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                else if (IsForced)
                    newRow[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                else
                    newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);

                newRow[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
                newRow[StringTable.ains(1114682231)] = ValueConverter.ToText(source[StringTable.ains(1114682231)]);
                newRow[StringTable.ains(1114698683)] = ValueConverter.ToInt(source[StringTable.ains(1114698683)]);
                newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                newRow[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
                // The stored quantity is written into two separate columns of the new row.
                newRow[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                newRow[StringTable.ains(1115387144)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                newRow[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372148)]);
                newRow[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                newRow[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760780)]);
                newRow[StringTable.ains(1114760946)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760946)]);
                newRow[StringTable.ains(1114760883)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760883)]);
                newRow[StringTable.ains(1114761076)] = ValueConverter.ToDecimal(source[StringTable.ains(1114761076)]);
                newRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                newRow[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                newRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
                newRow[StringTable.ains(1115372050)] = ValueConverter.ToText(source[StringTable.ains(1115372050)]);
                newRow[StringTable.ains(1115415788)] = ValueConverter.ToText(source[StringTable.ains(1115415788)]);
                newRow[StringTable.ains(1114663320)] = ValueConverter.ToText(source[StringTable.ains(1114663320)]);
                newRow[StringTable.ains(1114676363)] = ValueConverter.ToText(source[StringTable.ains(1114676363)]);
                newRow[StringTable.ains(1114769580)] = ValueConverter.ToText(source[StringTable.ains(1114769580)]);
                // This value is not read from the source row. ClockService.CalculateRateAmount
                // derives it from two amount columns and a text column of that row.
                newRow[StringTable.ains(1114833634)] = ClockService.CalculateRateAmount(ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]),
                    ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]), ValueConverter.ToText(source[StringTable.ains(1114773093)]));
                newRow[StringTable.ains(1114769751)] = ValueConverter.ToText(source[StringTable.ains(1114769751)]);
                newRow[StringTable.ains(1114769789)] = ValueConverter.ToText(source[StringTable.ains(1114887198)]);
                newRow[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372093)]);
                newRow[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(source[StringTable.ains(1114887458)]);
                newRow[StringTable.ains(1114771203)] = ValueConverter.ToText(source[StringTable.ains(1114771203)]);
                newRow[StringTable.ains(1114887174)] = ValueConverter.ToText(source[StringTable.ains(1114773093)]);
                newRow[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);

                EntryTable.Rows.Add(newRow);
                // Returned and paid quantities are summed over all rows. After the grid is bound,
                // a positive total in either one locks the same controls as LoadRecord's settled
                // check.
                returnedQuantity += ValueConverter.ToDecimal(source[StringTable.ains(1114887408)]);
                paidQuantity += ValueConverter.ToDecimal(source[StringTable.ains(1115389805)]);

                if (lineNo > lineCounter)
                {
                    lineCounter = lineNo;
                }
            }
        }

        // The grid is bound even when the query returned no rows, and then shows the newly built
        // empty table.
        gridControl.DataSource = EntryTable;
        ComputeSummary();

        if (returnedQuantity > 0 || paidQuantity > 0)
        {
            SupplierLookup.Properties.ReadOnly = true;
            AddButton.Enabled = false;
            TypeCombo.Properties.ReadOnly = true;
            rateEdit.Properties.ReadOnly = true;
            ExtraButton.Enabled = false;
        }
    }

    /// <summary>
    /// Rebuilds DetailTable from the stored detail rows of recordId. Unlike LoadEntryRows, every
    /// loaded row gets the same fixed flag value whatever the call mode. A positive Query result
    /// leaves the previous DetailTable untouched.
    /// </summary>
    private void LoadDetailRows(string recordId)
    {
        ClientService.SetSql(StringTable.ains(1115377787));
        ClientService.AddParameter(StringTable.ains(1114698231), recordId);

        DataTable rows = null;
        if (ClientService.Query(StringTable.ains(1114678444), ref rows, true) > 0)
        {
            return;
        }
        BuildDetailTable();
        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                DataRow newRow = DetailTable.NewRow();
                newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1114679833)]);
                newRow[StringTable.ains(1115393228)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1115393228)]);
                newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1114663675)]);
                newRow[StringTable.ains(1115342924)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1115342924)]);
                newRow[StringTable.ains(1115378765)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1115378765)]);
                newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(rows.Rows[index][StringTable.ains(1114663786)]);
                DetailTable.Rows.Add(newRow);
            }
        }
    }

    /// <summary>
    /// Rebuilds SummaryTable, but the query parameter is PaymentCombo's current text, not recordId.
    /// The result therefore depends on the payment value that LoadRecord sets before calling this.
    /// Every row gets the same fixed flag value.
    /// </summary>
    private void LoadSummaryRows(string recordId)
    {
        ClientService.SetSql(StringTable.ains(1115377699));
        ClientService.AddParameter(StringTable.ains(1114958484), PaymentCombo.Text);
        DataTable rows = null;
        if (ClientService.Query(StringTable.ains(1114678444), ref rows, true) > 0)
        {
            return;
        }
        BuildSummaryTable();
        if (rows != null)
        {
            for (int index = 0; index < rows.Rows.Count; index++)
            {
                DataRow newRow = SummaryTable.NewRow();
                newRow[StringTable.ains(1114679833)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1114679833)]);
                newRow[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1114663675)]);
                newRow[StringTable.ains(1115342924)] = ValueConverter.ToText(rows.Rows[index][StringTable.ains(1115342924)]);
                newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(rows.Rows[index][StringTable.ains(1114663786)]);
                SummaryTable.Rows.Add(newRow);
            }
        }
    }

    /// <summary>
    /// Fills the header controls from the row found for recordId and TargetCode, then loads rows
    /// through LoadRows. Unlike LoadRecord, it does not touch IsNew, history or formMode. Nothing
    /// after the query runs when its result is positive or no row comes back.
    /// </summary>
    private void LoadHeader(string recordId)
    {
        ClientService.SetSql(StringTable.ains(1115389713));
        ClientService.AddParameter(StringTable.ains(1114698231), recordId);
        ClientService.AddParameter(StringTable.ains(1114667188), TargetCode);

        DataTable header = null;

        if (ClientService.Query(StringTable.ains(1114678444), ref header, true) > 0)
        {
            return;
        }
        if (header != null && header.Rows.Count > 0)
        {
            DataRow row = header.Rows[0];

            SupplierLookup.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698741)]);
            WarehouseLookup.EditValue = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            TypeCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            rateEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114698528)]);
            PaymentCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1115361941)]);
            NoteEditor.EditValue = ValueConverter.ToText(row[StringTable.ains(1114686122)]);
            TotalEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114645807)]);
            DiscountEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115417659)]);
            TaxEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]);
            FreightEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372470)]);

            if (ValueConverter.ToNullableBool(row[StringTable.ains(1115417916)]).HasValue == true)
            {
                String modeText = ValueConverter.ToBool(row[StringTable.ains(1115417916)]).ToString();
                ModeLabel = modeText.ToLower();
            }
            else
            {
                ModeLabel = ValueConverter.ToText(row[StringTable.ains(1115417890)]);
            }
            Unit = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            Color = ValueConverter.ToText(row[StringTable.ains(1115386409)]);
            Size = ValueConverter.ToText(row[StringTable.ains(1115386586)]);
            Lot = ValueConverter.ToText(row[StringTable.ains(1115386571)]);
            // Grade, Expiry, Batch and Location read the same columns as Unit, Color, Size and Lot
            // just above, so each pair ends with equal values.
            Grade = ValueConverter.ToText(row[StringTable.ains(1115386425)]);
            Expiry = ValueConverter.ToText(row[StringTable.ains(1115386409)]);
            Batch = ValueConverter.ToText(row[StringTable.ains(1115386586)]);
            Location = ValueConverter.ToText(row[StringTable.ains(1115386571)]);
            TaxRateEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372422)]);

            Quantity = ValueConverter.ToDecimal(row[StringTable.ains(1115386729)]);
            UnitPrice = ValueConverter.ToDecimal(row[StringTable.ains(1115386727)]);
            Discount = ValueConverter.ToDecimal(row[StringTable.ains(1115386645)]);
            TaxAmount = ValueConverter.ToDecimal(row[StringTable.ains(1115386627)]);

            StatusCombo.EditValue = ValueConverter.ToText(row[StringTable.ains(1114887335)]);

            Tag = ValueConverter.ToText(row[StringTable.ains(1114773093)]);
            AmountEditor.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);

            // Both amounts start at 0 here, whereas LoadRecord takes them from the stored row plus
            // the avgc result.
            PaidAmount = 0;
            DueAmount = PaidAmount;
            RecalculateFromCalculator();

            LoadRows(recordId);
        }
    }

    #endregion
}
