/*
 * Loads a stored document into the form's editors and three in-memory tables: lineTable for grid
 * lines, entryTable for detail rows and postingTable for linked entries. It also reprices grid
 * lines, compares line counts against detail rows, and queues save, posting and delete commands on
 * a shared RecordWriter3 batch. Each loader returns early when its query fails and leaves the
 * table it would have rebuilt as it was. The writing methods take the batch by reference and
 * report a failed read by setting it to null, and the callers here test for null at set points and
 * stop. Fields such as editMode, isEmbedded, isInnerForm, itemCount and lineCounter are shared by
 * the loaders and the writers.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class EntryEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns 1 when at least one checked line's expected count differs from its linked detail
    /// rows, and 0 otherwise. It also returns 0 when there is no item table. The warning is built
    /// for every mismatch but shown only when the form is not reloaded in place (isEmbedded).
    /// </summary>
    private int CheckAmountMismatches()
    {
        // mismatchCount decides whether anything is reported, while message only carries the text,
        // so result becomes 1 only after at least one mismatch has been counted.
        int result = 0;
        int mismatchCount = 0;

        // Only lineTable is tested for null here. entryTable is read by CountLinkedRows and must
        // already exist whenever any line passes the flag check below.
        if (lineTable == null)
        {
            return 0;
        }

        // The opening text is started here and the closing text is added after the loop, so the
        // message is assembled even when nothing mismatches. It is shown only when mismatchCount
        // is positive.
        String message = StringTable.ains(1115371967);

        foreach (DataRow row in lineTable.Rows)
        {
            String lineId = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            // The count is read as an integer and held as a decimal so it can be scaled by the
            // unrounded factor on the next step.
            decimal expected = ValueConverter.ToInt(row[StringTable.ains(1114698715)]);
            String itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            decimal factor = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
            // The factor is not rounded, so a quantity of 2 with a factor of 2.5 expects 5.
            expected *= factor;

            // Only lines whose flag column holds this fixed value are compared. Other lines never
            // add to the message or the count, whatever their linked rows are.
            if (ValueConverter.ToText(row[StringTable.ains(1114769599)]).Equals(StringTable.ains(1114675194)))
            {
                // Each compared line triggers a full scan of entryTable, so the cost grows with
                // lines times detail rows. Example: an expected count of 2 against three entry
                // rows carrying this line id gives 2 != 3, so the line is reported.
                int linked = CountLinkedRows(lineId);
                if (expected != linked)
                {
                    // Each mismatch adds one fragment with the item code and a second column of
                    // the line, so two mismatching lines give two fragments in table order.
                    message = message + StringTable.ains(1114928185) + itemCode + StringTable.ains(1114670877) + ValueConverter.ToText(row[StringTable.ains(1114645252)]) + StringTable.ains(1115375216);
                    mismatchCount++;
                }
            }
        }

        message += StringTable.ains(1115375209);

        if (mismatchCount > 0)
        {
            // With isEmbedded set the mismatch still reaches the caller through the return value
            // of 1, just without a message box.
            if (!isEmbedded)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Counts entryTable rows whose line-id column equals lineId, using ordinal, case-sensitive
    /// string equality. It returns 0 when nothing matches or entryTable is empty, and entryTable
    /// itself must not be null.
    /// </summary>
    private int CountLinkedRows(String lineId)
    {
        int count = 0;
        foreach (DataRow row in entryTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.ains(1114679833)]).Equals(lineId))
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Posts one journal line per row returned for this document. The debit and credit column names
    /// are chosen by payment type and spliced into the query text. A payment type matching none of
    /// the branches leaves both names empty in that text. A failed read sets writer to null, and a
    /// null writer is passed through untouched, so the caller drops the whole batch.
    /// </summary>
    private void PostPaymentLines(ref RecordWriter3 writer, String description, String paymentType, String referenceNo, DateTime postingDate)
    {
        // A null writer means an earlier step already failed, so nothing is queued and the null
        // goes back to the caller unchanged.
        if (writer == null)
        {
            return;
        }
        // Both names start empty and are replaced only when paymentType equals one of the five
        // fixed values below, compared ordinally and case-sensitively.
        String debitColumn = String.Empty;
        String creditColumn = String.Empty;

        // The first two payment types pick the same column pair. They are told apart later, in how
        // the posted amount and account are chosen.
        if (paymentType.Equals(StringTable.ains(1115338168)))
        {
            debitColumn = StringTable.ains(1114928558);
            creditColumn = StringTable.ains(1114928560);
        }
        else if (paymentType.Equals(StringTable.ains(1114680627)))
        {
            debitColumn = StringTable.ains(1114928558);
            creditColumn = StringTable.ains(1114928560);
        }
        else if (paymentType.Equals(StringTable.ains(1114927692)))
        {
            debitColumn = StringTable.ains(1114927687);
            creditColumn = StringTable.ains(1114927717);
        }
        else if (paymentType.Equals(StringTable.ains(1114927639)))
        {
            debitColumn = StringTable.ains(1114927618);
            creditColumn = StringTable.ains(1114927658);
        }
        else if (paymentType.Equals(StringTable.ains(1114927652)))
        {
            debitColumn = StringTable.ains(1114927825);
            creditColumn = StringTable.ains(1114927857);
        }

        // The document code comes from the editor, not from recordId. It is both the query
        // parameter and the code written on every journal line below.
        String documentCode = codeEdit.Text.Trim();
        // The query text is built by concatenation, with debitColumn spliced in at two places and
        // creditColumn at one. The document code is bound as a parameter instead.
        String query = StringTable.ains(1115386140) + debitColumn + StringTable.ains(1115419818) + creditColumn + StringTable.ains(1115386353) + debitColumn;

        DataTable table = null;
        // Begin, SetSql, SetValue and Run form the read sequence on the batch writer, and a Run
        // result above zero counts as a failed read.
        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1114679816), (object)documentCode);
        if (writer.Run(ref table) > 0)
        {
            // Nulling the caller's writer tells it to abandon everything queued on this batch so
            // far, not only the lines from this method.
            writer = null;
            return;
        }

        // One pass per returned row. Rows whose resulting amount is zero or negative write nothing
        // and do not advance lineCounter.
        foreach (DataRow row in table.Rows)
        {
            decimal amount = ValueConverter.ToDecimal(row[StringTable.ains(1114927170)]);
            // Rounded away from zero to AppSettings.MoneyRoundingDecimals places, so with 2 places
            // 1.005 becomes 1.01 and -1.005 becomes -1.01.
            amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
            String account = ValueConverter.ToText(row[StringTable.ains(1114927217)]);

            // For these two types the posted amount comes from priceCalculator.uri, not from the
            // row's amount. A line is written only when that result is positive.
            if (paymentType.Equals(StringTable.ains(1115338168)) || paymentType.Equals(StringTable.ains(1114680627)))
            {
                // The rounded row amount is not passed here, only the row's account and the
                // editors' values. The calculator also receives the writer by reference and can
                // queue on it or replace it.
                decimal lineAmount = priceCalculator.CalculatePostedLineAmount(documentCode, statusEdit.Text, Convert.ToDecimal(amountEdit.EditValue), account, paymentType, ref writer);

                if (paymentType.Equals(StringTable.ains(1115338168)))
                {
                    // For this type the account read from the row is overwritten by a value looked
                    // up with a fixed key, so all lines of this type post to that one account.
                    account = JournalWriter3.FindIisValueStatic(StringTable.ains(1114681032));
                }

                if (lineAmount > decimal.Zero)
                {
                    // When AppSettings.UseRelatedPostingAccount is set, this type posts to the account for the
                    // selected category instead.
                    if (AppSettings.UseRelatedPostingAccount && paymentType.Equals(StringTable.ains(1114680627)))
                    {
                        // categoryComboBox.EditValue is converted with ToString directly, so it
                        // must be non-null whenever this branch runs.
                        account = journalWriter.QueryRelatedString(categoryComboBox.EditValue.ToString());
                    }
                    // lineCounter is a field that is incremented before each write, so numbering
                    // continues across rows and across calls that share it. If it starts at 0, the
                    // first line written gets 1.
                    lineCounter++;
                    journalWriter.WriteDetailLinesA(account, lineAmount, referenceNo, lineCounter, documentCode, StringTable.ains(1114674994), postingDate, StringTable.ains(1114679482), description, Convert.ToString(amountEdit2.EditValue), Convert.ToString(statusEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, String.Empty, ref writer);
                }
            }
            else if (amount > decimal.Zero)
            {
                // Other payment types, including one that matched no branch, post the rounded row
                // amount to the row's own account, but only when it is positive.
                lineCounter++;
                journalWriter.WriteDetailLinesA(account, amount, referenceNo, lineCounter, documentCode, StringTable.ains(1114674994), postingDate, StringTable.ains(1114679482), description, Convert.ToString(amountEdit2.EditValue), Convert.ToString(statusEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, String.Empty, ref writer);
            }
        }
    }

    /// <summary>
    /// Reads the linked entries stored for the document and queues a priceCalculator.urd call for each
    /// one on the shared writer. If the read fails it sets writer to null, so the caller drops the
    /// whole batch.
    /// </summary>
    private void SaveLinkedEntries(String documentNumber, ref RecordWriter3 writer)
    {
        // writer is used without a null check, so callers must pass a non-null batch.
        String query = StringTable.ains(1115378221);
        DataTable table = null;
        writer.Begin(RecordWriter3.BatchAction.Query);
        writer.SetSql(query);
        writer.SetValue(StringTable.ains(1115378400), (object)documentNumber);
        // A Run result above zero is treated as a failed read, and nothing is queued for the rows.
        if (writer.Run(ref table) > 0)
        {
            writer = null;
            return;
        }

        // Rows go to priceCalculator.urd in the order the query returns them. An empty result
        // queues nothing and leaves writer non-null.
        foreach (DataRow row in table.Rows)
        {
            String lineId = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            // This is the four-argument urd overload, fed from the row's line id, code column and
            // two further columns. SaveDetailRows uses a longer overload.
            priceCalculator.urd(lineId, ValueConverter.ToText(row[StringTable.ains(1114679816)]), ValueConverter.ToText(row[StringTable.ains(1115346733)]), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ref writer);
        }
    }

    /// <summary>
    /// For an in-place reload (isEmbedded) that is not a reload as new (isInnerForm), nothing is queued.
    /// A failed read of the linked entries leaves writer null.
    /// </summary>
    private void SaveDetailRows(ref RecordWriter3 writer)
    {
        // writer comes back non-null on this early return, so a caller cannot tell this case apart
        // from a successful run.
        if (isEmbedded && !isInnerForm)
        {
            return;
        }

        String documentCode = String.Empty;
        String entryId = String.Empty;
        String lineKey = String.Empty;

        // In edit mode, the stored linked entries and detail rows are first cleared by the calls
        // below, using recordId. Rows are then written again from the grid.
        if (editMode == ValueConverter.EditMode.Edit)
        {
            // Clearing uses the trimmed recordId. The null check follows only SaveLinkedEntries,
            // so the two-argument ure call is queued only after that read succeeded, or when
            // DocumentPostingMode is not 0.
            documentCode = recordId.Trim();
            if (AppSettings.DocumentPostingMode == 0)
            {
                SaveLinkedEntries(documentCode, ref writer);
                if (writer == null)
                {
                    return;
                }
            }
            priceCalculator.ure(documentCode, referenceId, ref writer);
        }

        // A reload as new (isInnerForm) gives every detail row the same state first. The loop below therefore always
        // takes the branch that queues deletes for each entry id before rewriting it.
        if (isInnerForm)
        {
            // Only the state column is overwritten, and every other entry value stays as loaded.
            foreach (DataRow row in entryTable.Rows)
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1115299487);
            }
        }

        // Every entryTable row is written whatever its state, so the batch gets at least one ure
        // call per row.
        foreach (DataRow row in entryTable.Rows)
        {
            // The document code is taken from the editor on every row, replacing the recordId
            // value used above. Written rows therefore carry the code as currently shown.
            documentCode = codeEdit.Text.Trim();
            entryId = ValueConverter.ToText(row[StringTable.ains(1115342924)]);
            String rowState = ValueConverter.ToText(row[StringTable.ains(1114638846)]);

            // Rows in the state that LoadLineItems gives its built lines get a key prefixed with
            // the current document code. For example, code D1 and line id L3 give D1L3.
            if (rowState.Equals(StringTable.ains(1114642196)))
            {
                lineKey = documentCode + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            }
            else if (rowState.Equals(StringTable.ains(1115299487)))
            {
                // The copy state keeps the bare line id as the key.
                lineKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                if (isInnerForm)
                {
                    // Two deletes are queued per copied row: one keyed by entry id, and one keyed
                    // by entry id plus line key. Each is closed with EndCommand before the next one
                    // starts.
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114959092));
                    writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)entryId, StringTable.ains(1114674021));
                    writer.EndCommand();
                    // Both deletes for a row are queued before that row's ure and urd calls, so in
                    // the batch they always run ahead of the rewrite of the same entry.
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1115007464));
                    writer.AddWhere(StringTable.ains(1114958470), StringTable.ains(1114673589), (object)entryId, StringTable.ains(1114745452));
                    writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), (object)lineKey, StringTable.ains(1114674021));
                    writer.EndCommand();
                }
            }
            else
            {
                // Any other state, including an empty one, uses the bare line id and queues no
                // deletes.
                lineKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
            }

            // The category is passed through Convert.ToString, which turns a null EditValue into
            // an empty string, unlike the direct ToString call below.
            priceCalculator.ure(entryId, ValueConverter.ToText(row[StringTable.ains(1114663675)]), lineKey, ValueConverter.ToText(row[StringTable.ains(1115346733)]), documentCode, referenceId, Convert.ToString(categoryComboBox.EditValue), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ref writer);
            // Linked entries are written only when AppSettings.DocumentPostingMode is 0, the same condition used
            // when clearing them.
            if (AppSettings.DocumentPostingMode == 0)
            {
                // categoryComboBox.EditValue.ToString() is called directly here, so a null
                // category throws whenever DocumentPostingMode is 0.
                priceCalculator.urd(lineKey, documentCode, ValueConverter.ToText(row[StringTable.ains(1115346733)]), referenceId, categoryComboBox.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), entryId, ref writer);
            }
        }
    }

    private void LoadRecord(String documentNumber)
    {
        // If the header query fails, the method returns before ResetForm, so the form keeps
        // whatever it showed before.
        queryRunner.SetSql(StringTable.ains(1115386249));
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        DataTable table = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        // ResetForm runs after any successful query, even one returning no rows. In that case the
        // form stays cleared, editMode is not set to Saved, and no rows are loaded.
        ResetForm();

        if (!skipHistory)
        {
            // History is saved for every successful query unless skipHistory is set, including
            // when no document row was found.
            appData.SaveHistory(documentNumber, historyKey, true, ValueConverter.GetMachineName(), PermissionChecker.ChildSettings);
        }

        if (table != null && table.Rows.Count > 0)
        {
            DataRow row = table.Rows[0];

            codeEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114679816)]);
            amountEdit2.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698511)]);
            // lastPartyId and the category editor are filled from the same column, so they start
            // equal after loading.
            lastPartyId = ValueConverter.ToText(row[StringTable.ains(1115362039)]);
            categoryComboBox.EditValue = ValueConverter.ToText(row[StringTable.ains(1115362039)]);
            dateEdit.EditValue = ValueConverter.FromDbNull(row[StringTable.ains(1114686090)]);
            customerLookup.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698741)]);
            statusEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114698528)]);
            noteEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114686122)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114645807)]);
            discountTypeEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114887335)]);
            subtotalEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]);
            netTotalEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372470)]);
            discountAmountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372422)]);

            // When the first column holds a boolean, dateMode becomes the lowercased text of
            // ToBool's result, for example "true". Otherwise the text of a second column is used
            // as it is.
            if (ValueConverter.ToNullableBool(row[StringTable.ains(1115417916)]).HasValue)
            {
                String dateValue = ValueConverter.ToBool(row[StringTable.ains(1115417916)]).ToString();
                dateMode = dateValue.ToLower();
            }
            else
            {
                dateMode = ValueConverter.ToText(row[StringTable.ains(1115417890)]);
            }

            costCode = ValueConverter.ToText(row[StringTable.ains(1115372455)]);
            accountCode = ValueConverter.ToText(row[StringTable.ains(1115386620)]);
            ownerName = ValueConverter.ToText(row[StringTable.ains(1115386592)]);
            branchCode = ValueConverter.ToText(row[StringTable.ains(1114919451)]);
            batchNumber = ValueConverter.ToText(row[StringTable.ains(1114773093)]);
            numericEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);
            // numericEdit and del are read from the same column, so both hold the stored value
            // after loading.
            del = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);
            lastSearch = customerLookup.EditValue.ToString();

            // Detail rows and grid lines are rebuilt before editMode becomes Saved and the editor
            // states are refreshed. If either query fails, its table keeps its previous contents.
            LoadDetailRows(documentNumber);
            LoadGridRows(documentNumber);

            editMode = ValueConverter.EditMode.Saved;
            ApplyEditMode();
            UpdateSelectionState(null, null);
            UpdateEnabledState();
        }
    }

    /// <summary>
    /// Rebuilds the item table from stored lines and marks each line as loaded, or with the copy
    /// state for a reload as new (isInnerForm). itemCount is raised to the highest line number parsed from the line ids.
    /// It is never lowered here.
    /// </summary>
    private void LoadGridRows(String documentNumber)
    {
        // The rate values are declared outside the loop because ReadRateInfo fills them by
        // reference for each row.
        int lineNumber = 0;
        decimal rate = 0;
        String rateUnit = String.Empty;
        decimal rateFactor = 0;

        queryRunner.SetSql(StringTable.ains(1115461446));
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        DataTable table = null;
        // On a failed query CreateLineTable is not called, so lineTable, the grid binding and
        // itemCount are all left as they were.
        if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        // The table is recreated before the null check, so a null result still leaves a fresh,
        // empty lineTable bound to the grid.
        CreateLineTable();

        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow source = table.Rows[i];
                DataRow row = lineTable.NewRow();

                // The line number is Convert.ToInt32 of the text that ValueConverter.DigitsOnly
                // returns for the line id. Convert.ToInt32 throws on text that is not a valid int
                // or is too large.
                lineNumber = Convert.ToInt32(ValueConverter.DigitsOnly(ValueConverter.ToText(source[StringTable.ains(1114679833)])));

                row[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                // Each loaded line first gets the loaded state, and isInnerForm then overrides it
                // with the copy state.
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                if (isInnerForm)
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1115302977);
                }
                row[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
                row[StringTable.ains(1114682231)] = ValueConverter.ToText(source[StringTable.ains(1114682231)]);
                row[StringTable.ains(1114698683)] = ValueConverter.ToInt(source[StringTable.ains(1114698683)]);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
                row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                // Two grid columns are filled from the same stored count, so both start equal. The
                // unit is also copied into two columns just below.
                row[StringTable.ains(1115457860)] = ValueConverter.ToDecimal(source[StringTable.ains(1114698715)]);
                row[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372148)]);
                row[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1115457909)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760780)]);
                row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
                row[StringTable.ains(1115372050)] = ValueConverter.ToText(source[StringTable.ains(1115372050)]);
                row[StringTable.ains(1115415788)] = ValueConverter.ToText(source[StringTable.ains(1115415788)]);
                row[StringTable.ains(1114663320)] = ValueConverter.ToText(source[StringTable.ains(1114663320)]);
                row[StringTable.ains(1114676363)] = ValueConverter.ToText(source[StringTable.ains(1114676363)]);
                // Here the grid column and the stored column it reads have different keys, as on
                // the next line.
                row[StringTable.ains(1115346733)] = ValueConverter.ToText(source[StringTable.ains(1115295113)]);
                row[StringTable.ains(1115303027)] = ValueConverter.ToText(source[StringTable.ains(1115378684)]);
                // This value is computed by priceCalculator.CalculateRateAmount from three stored
                // values rather than read directly.
                row[StringTable.ains(1114833634)] = priceCalculator.CalculateRateAmount(ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]), ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]), ValueConverter.ToText(source[StringTable.ains(1114773093)]));
                row[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372093)]);
                row[StringTable.ains(1114887458)] = ValueConverter.FromDbNull(source[StringTable.ains(1114887458)]);
                row[StringTable.ains(1114771203)] = ValueConverter.ToText(source[StringTable.ains(1114771203)]);
                row[StringTable.ains(1114887174)] = ValueConverter.ToText(source[StringTable.ains(1114773093)]);
                row[StringTable.ains(1115372079)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);

                // The rate values are passed by reference and are reset per row. A code with
                // no rate row gets zero values and an empty unit.
                rate = 0;
                rateUnit = String.Empty;
                rateFactor = 0;
                ReadRateInfo(ValueConverter.ToText(source[StringTable.ains(1115346733)]), ref rate, ref rateUnit, ref rateFactor);
                row[StringTable.ains(1114882093)] = rate;
                row[StringTable.ains(1114882108)] = rateUnit;
                row[StringTable.ains(1114737381)] = rateFactor;
                // LoadLineItems gives this column the same fixed value, so lines from either
                // loader match on it.
                row[StringTable.ains(1115372032)] = StringTable.ains(1114674954);

                lineTable.Rows.Add(row);

                // itemCount keeps the highest line number seen. Loading numbers 3, 7 and 5 with
                // itemCount at 0 leaves it at 7, while an itemCount of 9 stays 9.
                if (lineNumber > itemCount)
                {
                    itemCount = lineNumber;
                }
            }
        }

        // The grid is rebound and totals are recomputed even when the query returned no rows.
        grid.DataSource = lineTable;
        CalculateTotals();
    }

    /// <summary>
    /// Fills rate, unit and factor from the first row returned for code. On a failed query or no
    /// rows it returns without touching them, which is why LoadGridRows resets them before each
    /// call.
    /// </summary>
    private void ReadRateInfo(String code, ref decimal rate, ref String unit, ref decimal factor)
    {
        queryRunner.SetSql(StringTable.ains(1115460697));
        queryRunner.AddParameter(StringTable.ains(1115344292), (object)code);
        DataTable table = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        if (table == null || table.Rows.Count == 0)
        {
            return;
        }

        // Only the first row is used, and any further rows are ignored.
        DataRow row = table.Rows[0];
        rate = ValueConverter.ToDecimal(row[StringTable.ains(1114679962)]);
        unit = ValueConverter.ToText(row[StringTable.ains(1114663403)]);
        factor = ValueConverter.ToDecimal(row[StringTable.ains(1114666594)]);
    }

    /// <summary>
    /// Rebuilds postingTable from the stored linked entries for code, skipping any entry whose id
    /// already appears in entryTable, so postingTable holds only the entries missing there. On a
    /// failed query postingTable is not recreated, and entryTable must already be loaded before
    /// this runs.
    /// </summary>
    private void LoadLinkedEntries(String code)
    {
        queryRunner.SetSql(StringTable.ains(1115460663));
        queryRunner.AddParameter(StringTable.ains(1115344292), (object)code);
        DataTable table = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        CreatePostingTable();

        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow source = table.Rows[i];
                // The lookup returning -1 means entryTable has no row with this entry id, so only
                // those entries are added.
                if (ValueConverter.FindRowIndex(entryTable, StringTable.ains(1115342924), ValueConverter.ToText(source[StringTable.ains(1115342924)])) == -1)
                {
                    DataRow row = postingTable.NewRow();
                    row[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                    row[StringTable.ains(1115379644)] = ValueConverter.ToText(source[StringTable.ains(1114958503)]);
                    row[StringTable.ains(1115379630)] = ValueConverter.ToText(source[StringTable.ains(1114687429)]);
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                    row[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                    row[StringTable.ains(1115342924)] = ValueConverter.ToText(source[StringTable.ains(1115342924)]);
                    row[StringTable.ains(1115378781)] = ValueConverter.ToText(source[StringTable.ains(1114684745)]);
                    row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                    postingTable.Rows.Add(row);
                }
            }
        }
    }

    /// <summary>
    /// Rebuilds entryTable for the document, passing the referenceId field as a second parameter,
    /// so that field must be set before loading. Every row gets the loaded state, and a failed
    /// query leaves entryTable unchanged.
    /// </summary>
    private void LoadDetailRows(String documentNumber)
    {
        queryRunner.SetSql(StringTable.ains(1115460959));
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        queryRunner.AddParameter(StringTable.ains(1114839342), (object)referenceId);
        DataTable table = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        CreateEntryTable();

        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow source = table.Rows[i];
                DataRow row = entryTable.NewRow();
                row[StringTable.ains(1114679833)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                row[StringTable.ains(1115346733)] = ValueConverter.ToText(source[StringTable.ains(1115346733)]);
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                row[StringTable.ains(1115342924)] = ValueConverter.ToText(source[StringTable.ains(1115342924)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                entryTable.Rows.Add(row);
            }
        }
    }

    /// <summary>
    /// Fills part of the header editors from the stored row and then rebuilds the grid lines as new
    /// ones. Unlike LoadRecord it does not reset the form, set codeEdit, save history or change
    /// editMode. With no row returned nothing changes and no lines are loaded.
    /// </summary>
    private void LoadHeaderValues(String documentNumber)
    {
        queryRunner.SetSql(StringTable.ains(1115374323));
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        DataTable table = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        if (table != null && table.Rows.Count > 0)
        {
            DataRow row = table.Rows[0];
            customerLookup.EditValue = ValueConverter.ToText(row[StringTable.ains(1114698741)]);
            statusEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114698528)]);
            categoryComboBox.EditValue = ValueConverter.ToText(row[StringTable.ains(1115362039)]);
            noteEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114686122)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1114645807)]);
            netTotalEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115372470)]);
            discountTypeEdit.EditValue = ValueConverter.ToText(row[StringTable.ains(1114887335)]);
            numericEdit.EditValue = ValueConverter.ToDecimal(row[StringTable.ains(1115149258)]);
            // LoadLineItems builds line ids from amountEdit2.Text, which this method does not set,
            // so the ids use whatever that editor already shows.
            LoadLineItems(documentNumber);
        }
    }

    private void LoadLineItems(String documentNumber)
    {
        queryRunner.SetSql(StringTable.ains(1115374241));
        queryRunner.AddParameter(StringTable.ains(1114698231), (object)documentNumber);
        DataTable table = null;
        if (queryRunner.Query(StringTable.ains(1114678444), ref table, true) > 0)
        {
            return;
        }

        CreateLineTable();

        if (table != null)
        {
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow source = table.Rows[i];
                String itemCode = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                // Line ids are built, not read: a fixed text, the amountEdit2 text, the item code,
                // the fixed text again and the 1-based row position. Two rows with the same item
                // code therefore still get distinct ids, for example positions 2 and 3.
                String lineId = StringTable.ains(1114678098) + amountEdit2.Text + itemCode + StringTable.ains(1114678098) + (i + 1).ToString();

                DataRow row = lineTable.NewRow();
                row[StringTable.ains(1114679833)] = lineId;
                // Lines built here get the state that RecalculateAmounts leaves unchanged and that
                // SaveDetailRows prefixes with the document code.
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                row[StringTable.ains(1114769599)] = ValueConverter.ToText(source[StringTable.ains(1114769599)]);
                row[StringTable.ains(1114682231)] = ValueConverter.ToText(source[StringTable.ains(1114682231)]);
                row[StringTable.ains(1114698683)] = ValueConverter.ToInt(source[StringTable.ains(1114698683)]);
                row[StringTable.ains(1114663675)] = ValueConverter.ToText(source[StringTable.ains(1114663675)]);
                row[StringTable.ains(1114645252)] = ValueConverter.ToText(source[StringTable.ains(1114645252)]);
                // The count and the next column both come from one source column whose key differs
                // from either target.
                row[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(source[StringTable.ains(1115374515)]);
                row[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(source[StringTable.ains(1115374515)]);
                row[StringTable.ains(1114663655)] = ValueConverter.ToText(source[StringTable.ains(1114663655)]);
                row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(source[StringTable.ains(1114663786)]);
                row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760780)]);
                row[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(source[StringTable.ains(1114637804)]);
                row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(source[StringTable.ains(1114760759)]);
                // This column keeps the line id stored in the source row, while the line-id column
                // holds the newly built id.
                row[StringTable.ains(1115372050)] = ValueConverter.ToText(source[StringTable.ains(1114679833)]);
                row[StringTable.ains(1115372093)] = ValueConverter.ToDecimal(source[StringTable.ains(1115372093)]);
                row[StringTable.ains(1115372032)] = StringTable.ains(1114674954);
                lineTable.Rows.Add(row);

                // itemCount is set, not raised. After the loop it equals the number of rows, even
                // when that is lower than before, and with no rows it is not changed.
                itemCount = i + 1;
            }
        }

        grid.DataSource = lineTable;
        CalculateTotals();
    }

    /// <summary>
    /// Reprices every grid line from priceCalculator.urf using the current status and amount, then
    /// marks each line changed unless it carries the new-line status. The enabled state is updated
    /// even when the grid has no table.
    /// </summary>
    private void RecalculateAmounts()
    {
        // A null DataSource gives null here, while a DataSource of another type would make the
        // cast throw.
        DataTable table = (DataTable)grid.DataSource;

        UpdateEnabledState();

        if (table == null)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            // BeginEdit and EndEdit group the row's three column writes into one edit of the row.
            row.BeginEdit();
            String itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
            String unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
            // The price depends on the item code, the unit, the status text and the amount editor
            // value. Convert.ToDecimal turns a null EditValue into 0.
            decimal price = priceCalculator.GetUnitPriceInCurrency(itemCode, unit, statusEdit.Text, Convert.ToDecimal(amountEdit.EditValue));
            // The unit price is rounded to AppSettings.MoneyRoundingDecimals places with the default midpoint rule,
            // which differs from the away-from-zero rounding used when posting.
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            row[StringTable.ains(1114663786)] = price;
            // The line total is (price − percent/100 × price) × count, rounded. For example, price
            // 10, percent 20 and count 3 give (10 − 2) × 3 = 24, because the division applies to
            // the percent only.
            row[StringTable.ains(1114637804)] = Math.Round((price - ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]) / 100m * price) * ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), AppSettings.MoneyRoundingDecimals);
            // Lines in the state LoadLineItems assigns keep it. Every other state, including the
            // loaded state, becomes the changed state.
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
            row.EndEdit();
        }

        // Totals are recomputed once, after all rows have been repriced.
        CalculateTotals();
    }

    /// <summary>
    /// The amount editor is locked only when the status text equals AppSettings.LocalCurrency exactly.
    /// </summary>
    private void UpdateEnabledState()
    {
        // String.Equals here is ordinal and case-sensitive, so a status differing only in case or
        // spacing leaves the editor enabled.
        if (statusEdit.Text.Equals(AppSettings.LocalCurrency))
        {
            amountEdit.Enabled = false;
            return;
        }
        amountEdit.Enabled = true;
    }

    /// <summary>
    /// Edit and Saved need edit permission first. New mode only records the code and clears, queuing
    /// no database writes.
    /// </summary>
    private void DeleteDocument(Boolean showMessage)
    {
        // New and View modes skip the permission check. The check's out value lands in
        // ReferenceCode, which is later passed to the audit entry.
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
        {
            if (!permissionChecker.CheckPermission(StringTable.ains(1115457845), PermissionChecker.AccessLevel.Edit, true, out ReferenceCode))
            {
                return;
            }
        }

        String message = String.Empty;
        // Two codes are kept: documentCode from recordId for matching stored rows, and displayCode
        // from the editor for messages and the cache.
        String documentCode = recordId.Trim();
        String displayCode = codeEdit.Text.Trim();

        // Progress is reported as 0, then 50 or 30, 60, 80 and 100 as steps run. Returns after a
        // failure do not set it back.
        ValueConverter.SetProgress(0);

        // The document-in-use check is skipped for one reserved code. When GetDocumentState returns 2 the save
        // is abandoned, with a message only if showMessage is set.
        if (recordId.Trim().ToUpper() != StringTable.ains(1114698587) && priceCalculator.GetDocumentState(documentCode, referenceId) == 2)
        {
            if (showMessage)
            {
                message = String.Format(StringTable.ains(1115374499), displayCode);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return;
        }

        if (showMessage)
        {
            // In a mode other than New, Edit or Saved no message text is set, and nothing after
            // the prompt acts in that mode.
            if (editMode == ValueConverter.EditMode.New)
            {
                message = String.Format(StringTable.ains(1115369465), displayCode);
            }
            else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
            {
                message = String.Format(StringTable.ains(1114827241), displayCode);
            }

            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
        }

        // New mode has nothing stored, so it only writes displayCode to cacheStore, unless it is
        // the reserved code, and switches to View.
        if (editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.SetProgress(50);
            if (codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
            {
                cacheStore.WriteValue(displayCode);
            }
            editMode = ValueConverter.EditMode.View;
            ApplyEditMode();
            ValueConverter.SetProgress(100);
            return;
        }

        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
        {
            String errorMessage = String.Empty;
            // All commands for the delete are queued on this one fresh writer and run together in
            // Execute below.
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();

            ValueConverter.SetProgress(30);
            // The header command is queued first, ahead of the linked entries, the ure and urh
            // calls and the ledger rows.
            journalWriter.WriteHeader(documentCode, ref writer);
            if (AppSettings.DocumentPostingMode == 0)
            {
                SaveLinkedEntries(documentCode, ref writer);
                if (writer == null)
                {
                    message = String.Format(StringTable.ains(1115244322), displayCode);
                    // errorMessage is still empty here, because the failure came from the read and
                    // not from Execute.
                    ErrorReporter.Show(message, errorMessage);
                    return;
                }
            }
            priceCalculator.ure(documentCode, referenceId, ref writer);
            priceCalculator.urh(documentCode, StringTable.ains(1115457985), ref writer);
            // PostLedgerRows gets the same batch, and a null writer afterwards ends the delete
            // with the error message and no Execute.
            PostLedgerRows(documentCode, ref writer);
            if (writer == null)
            {
                message = String.Format(StringTable.ains(1115244322), displayCode);
                ErrorReporter.Show(message, errorMessage);
                return;
            }

            ValueConverter.SetProgress(60);
            // The last two deletes match rows by the document code in the targets named by
            // ledgerKey and historyKey, each closed with EndCommand before the next Begin.
            writer.Begin(RecordWriter3.BatchAction.Delete, ledgerKey);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)documentCode, String.Empty);
            writer.EndCommand();

            ValueConverter.SetProgress(80);
            writer.Begin(RecordWriter3.BatchAction.Delete, historyKey);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)documentCode, String.Empty);
            writer.EndCommand();

            ValueConverter.SetProgress(100);
            // A result of 0 is success. Otherwise errorMessage carries the failure text that is
            // passed to ErrorReporter below, and the form stays in its current mode.
            int result = writer.Execute(out errorMessage);

            if (result == 0)
            {
                if (!isEmbedded)
                {
                    // The audit entry is written only on success and only when the form is not
                    // reloaded in place (isEmbedded).
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Delete, String.Empty, StringTable.ains(1115460904), String.Empty, documentCode, NoOpHelper.AuditSource.Transaction, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, ReferenceCode);
                }

                // After a successful delete, other open editors are refreshed before the code is
                // cached and the form switches to View.
                RefreshOpenEditors();

                if (codeEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                {
                    cacheStore.WriteValue(displayCode);
                }

                editMode = ValueConverter.EditMode.View;
                ApplyEditMode();
                return;
            }

            message = String.Format(StringTable.ains(1115244322), displayCode);
            ErrorReporter.Show(message, errorMessage);
        }
    }
}
