/*
 * Validates an entry form's header fields and line grid, then turns the whole document into one
 * queued batch on a RecordWriter3 and commits it with a single Execute call. In New mode the batch
 * inserts the header, one ledger row per grid row, and the stock, warehouse, number-registry,
 * detail, payment and journal commands. In Edit mode it queues a header update, reads the stored
 * lines, and then reverses and deletes dropped lines and updates, inserts or reposts the rest
 * according to a per-row marker column before reposting the journal. Fields such as recordId,
 * lastPartyId, lineCounter and editMode are shared across calls: recordId and lastPartyId describe
 * the document as last stored and change only after a successful commit, while lineCounter is
 * reset to zero after each journal write. The isEmbedded flag mutes dialogs, progress updates, the
 * audit entry and the reload for the in-place reload path.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using iResLib;
using MRG.Controls.UI;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class EntryEditForm : XtraForm
{
    /// <summary>
    /// Returns -1 when validation stops the save before anything is written, 0 when the batch
    /// commits, and 1 when a read of the stored rows or the commit fails. resultMessage carries the text
    /// meant for a caller that runs with showMessages off, such as the in-place reload path (isEmbedded).
    /// </summary>
    private int SaveRecord(bool showMessages, out string resultMessage)
    {
        // The out parameter is cleared first so every return, including the early validation
        // exits, leaves it assigned; most validation exits leave it empty, and only the later
        // checks copy their text into it.
        resultMessage = string.Empty;
        RecordWriter3 updateWriter;
        string message;
        RecordWriter3 insertWriter;
        string code;
        // Every early return before the commit hands back this -1 unchanged; result becomes 0 or 1
        // only once a batch has been built or executed.
        int result = -1;
        // In Edit mode, the permission check runs only when the form is not reloaded in place
        // (isEmbedded) nor reloaded as new (isInnerForm). The check also fills ReferenceCode, which the header and the audit entry
        // later write out.
        if (((this.editMode == ValueConverter.EditMode.Edit) && !this.isEmbedded) && (!this.isInnerForm && !this.permissionChecker.CheckPermission(StringTable.ains(1115457845), PermissionChecker.AccessLevel.Edit, true, out this.ReferenceCode)))
        {
            // A refused permission stops the save with -1 and an empty resultMessage, before any
            // access or field checks run.
            return result;
        }
        // The access checker gets the session and the isStandalone flag, which ReloadAsNew clears,
        // so a refusal is shown only for a standalone form.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, this.isStandalone);
        // IsModuleOpen gets historyKey, two fixed table strings and referenceId; a false answer
        // ends the save with -1 and nothing queued.
        if (!accessChecker.IsModuleOpen(this.historyKey, StringTable.ains(1114684745), StringTable.ains(1114687429), this.referenceId))
        {
            return result;
        }
        // code is the trimmed document number used for every header, line, registry and journal
        // command below; in New mode it may be replaced after LoadNextNumber fills the editor.
        message = string.Empty;
        DateTime postingDate;
        int status = -1;
        string errorText = string.Empty;
        code = this.codeEdit.Text.Trim();
        // ValidateStartDate is given showMessages so it decides itself whether to report; the
        // errorText it fills is not copied into resultMessage, so a caller with showMessages off
        // sees only the -1.
        if (!UiHelper.ValidateStartDate(this.dateEdit.DateTime, showMessages, out errorText))
        {
            return result;
        }
        // The editor text is trimmed again here, so a code of only spaces counts as blank and
        // stops the save.
        if (this.codeEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.codeEdit.Focus();
            // On this branch code is already the trimmed blank text, so an editor holding "   " is
            // set back to an empty string.
            this.codeEdit.EditValue = code;
            return result;
        }
        // A null EditValue means no date was chosen; the save stops with the date editor focused.
        if (this.dateEdit.EditValue == null)
        {
            message = StringTable.ains(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.dateEdit.Focus();
            return result;
        }
        // Convert.ToString turns a null EditValue into an empty string, so both no customer and a
        // whitespace-only value stop the save here.
        if (Convert.ToString(this.customerLookup.EditValue).Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1115387316);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.customerLookup.Focus();
            return result;
        }
        // A status editor with no value stops the save before the grid is examined.
        if (this.statusEdit.EditValue == null)
        {
            message = StringTable.ains(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.statusEdit.Focus();
            return result;
        }
        // The grid's DataSource is cast directly, so it must be a DataTable or null; any other
        // object type throws InvalidCastException at this cast.
        DataTable table = (DataTable) this.grid.DataSource;
        // A grid with no table and a grid whose table has zero rows give the same message, so a
        // document cannot be saved without at least one line.
        if (table == null)
        {
            message = StringTable.ains(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.grid.Focus();
            return result;
        }
        // Only the row count is tested; rows marked deleted in the DataTable still count towards
        // it.
        if (table.Rows.Count == 0)
        {
            message = StringTable.ains(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.grid.Focus();
            return result;
        }
        // The party check is skipped when the form is reloaded in place (isEmbedded). In Edit mode it runs only when the
        // party has changed from lastPartyId, so a saved record whose party has since gone
        // inactive can still be saved unchanged.
        if (!this.isEmbedded)
        {
            // In Edit mode the check needs both a stored party (lastPartyId not empty) and a
            // different current value; an empty lastPartyId skips it entirely.
            if (this.editMode == ValueConverter.EditMode.Edit)
            {
                if ((this.lastPartyId != string.Empty) && (this.categoryComboBox.EditValue.ToString() != this.lastPartyId))
                {
                    // IsStatusPositiveAlt is asked about the combo's current EditValue; a false
                    // answer builds a message from two fixed strings around that value and returns
                    // -1.
                    bool partyActive = this.appData.IsStatusPositiveAlt(this.categoryComboBox.EditValue.ToString());
                    message = string.Empty;
                    if (!partyActive)
                    {
                        message = (StringTable.ains(1115372171) + this.categoryComboBox.EditValue.ToString()) + StringTable.ains(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
            }
            else
            {
                // In New mode the check always runs; Convert.ToString passes an empty string when
                // nothing is selected.
                bool partyActive = this.appData.IsStatusPositiveAlt(Convert.ToString(this.categoryComboBox.EditValue));
                message = string.Empty;
                if (!partyActive)
                {
                    message = (StringTable.ains(1115372171) + Convert.ToString(this.categoryComboBox.EditValue)) + StringTable.ains(1115372361);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return result;
                }
            }
        }
        // subtotal and discountAmount are read once here and passed to the journal call near the
        // end; Convert.ToDecimal turns a null EditValue into 0.
        decimal subtotal = new decimal();
        decimal discountAmount = new decimal();
        Convert.ToDecimal(this.netTotalEdit.EditValue);
        subtotal = Convert.ToDecimal(this.subtotalEdit.EditValue);
        discountAmount = Convert.ToDecimal(this.discountAmountEdit.EditValue);
        // A status of 1 means the amounts do not agree and the save stops. On the in-place reload path the
        // message goes back only through resultMessage, because no dialog is shown there.
        status = this.CheckAmountMismatches();
        if (status == 1)
        {
            // Outside the in-place reload path no text is put into resultMessage here, so those
            // callers receive -1 with an empty message.
            if (this.isEmbedded)
            {
                message = StringTable.ains(1115372339);
                resultMessage = message;
            }
            return result;
        }
        // The clock value is a default only; the New branch replaces it from the editor or the
        // database, and the Edit branch replaces it from the editor.
        postingDate = DateTime.Now;
        // processed counts the rows handled so far and feeds the progress bar; it is reset before
        // each loop in the Edit branch.
        int processed = 0;
        if (!this.isEmbedded)
        {
            // Progress moves in stages: 10 after validation, 20 once the header command is queued,
            // then a range across the line rows, and 100 at the end of the Edit branch.
            ValueConverter.SetProgress(10);
        }
        if (this.editMode == ValueConverter.EditMode.New)
        {
            // The editor is upper-cased before comparing with a fixed placeholder string, so the
            // match ignores letter case; on a match LoadNextNumber assigns the next number and
            // code is read again from the editor.
            if (this.codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                this.LoadNextNumber();
                code = this.codeEdit.Text.Trim();
            }
            // The number must be unused both in the main table and in the table named by
            // typeKey. A match in either one stops the save before anything is written.
            status = this.queryRunner.RecordExists(this.historyKey, StringTable.ains(1114679816), code);
            // RecordExists returning 1 means the code is taken in historyKey; the message is
            // formatted with the code and the save stops before any writer is created.
            if (status == 1)
            {
                message = string.Format(StringTable.ains(1114698582), code);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.codeEdit.Focus();
                return result;
            }
            // The same lookup against typeKey; only a result of 1 stops the save, other results
            // let it continue.
            status = this.queryRunner.RecordExists(this.typeKey, StringTable.ains(1114679816), code);
            if (status == 1)
            {
                message = string.Format(StringTable.ains(1114698582), code);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.codeEdit.Focus();
                return result;
            }
            // An editable date keeps the chosen day but takes hours, minutes and seconds from the
            // local clock; with the clock at 14:05:09 the posting date becomes the chosen day at
            // 14:05:09.
            if (!this.dateEdit.Properties.ReadOnly)
            {
                postingDate = new DateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                // A read-only date editor is ignored and the posting date comes from
                // GetDatabaseTime, so the database clock sets both day and time.
                postingDate = this.priceCalculator.GetDatabaseTime();
            }
            // The period check against entryTable runs only when the table test passes. A
            // non-empty message stops the save.
            if (ValueConverter.HasRows(table))
            {
                // FindLaterDate receives entryTable and the posting date just chosen; any
                // non-empty text it returns stops the save and goes into resultMessage.
                string periodMessage = this.appData.FindLaterDate(this.entryTable, postingDate);
                if (periodMessage != string.Empty)
                {
                    message = periodMessage;
                    resultMessage = message;
                    if (showMessages)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return result;
                }
            }
            // A non-empty message from this table check stops the save. On the in-place reload path that
            // message is returned only through resultMessage.
            message = this.appData.BuildRateMessageByType(table, postingDate, StringTable.ains(1114680248));
            // The text built by BuildRateMessageByType from the grid table, the posting date and a
            // fixed string is shown only when showMessages is true.
            if (message != string.Empty)
            {
                resultMessage = message;
                if (showMessages)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return result;
            }
            // All commands for a new document are queued on this one writer; nothing reaches the
            // store until Execute is called after the journal lines.
            insertWriter = new RecordWriter3();
            insertWriter.Reset();
            // The header insert into historyKey is queued first, ahead of every line command that
            // repeats the same code.
            insertWriter.Begin(RecordWriter3.BatchAction.Insert, this.historyKey);
            insertWriter.SetValue(StringTable.ains(1114679816), code);
            insertWriter.SetValue(StringTable.ains(1114698511), this.amountEdit2.EditValue);
            insertWriter.SetValue(StringTable.ains(1115362039), this.categoryComboBox.EditValue);
            insertWriter.SetValue(StringTable.ains(1114686090), postingDate);
            insertWriter.SetValue(StringTable.ains(1114682231), this.referenceId);
            insertWriter.SetValue(StringTable.ains(1114698741), this.customerLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114681173), this.statusEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114698528), this.amountEdit.EditValue);
            // noteEdit.EditValue is converted with ToString, so the note editor is expected to
            // hold a value rather than null.
            insertWriter.SetValue(StringTable.ains(1114686122), this.noteEdit.EditValue.ToString());
            insertWriter.SetValue(StringTable.ains(1115372513), this.discountTotal);
            insertWriter.SetValue(StringTable.ains(1115372433), this.grossTotal);
            insertWriter.SetValue(StringTable.ains(1114645807), this.discountEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114760759), this.subtotalEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1115372422), this.discountAmountEdit.EditValue);
            // The net total editor is written under this column and again further down under a
            // second column, so both hold the same value.
            insertWriter.SetValue(StringTable.ains(1115372470), this.netTotalEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114698696), this.paymentTermEdit.EditValue);
            // This timestamp is the moment of saving, separate from the posting date written
            // above.
            insertWriter.SetValue(StringTable.ains(1114681700), DateTime.Now);
            insertWriter.SetValue(StringTable.ains(1115417890), this.dateMode);
            insertWriter.SetValue(StringTable.ains(1114919451), this.branchCode);
            insertWriter.SetValue(StringTable.ains(1115386620), this.accountCode);
            insertWriter.SetValue(StringTable.ains(1115372455), this.costCode);
            insertWriter.SetValue(StringTable.ains(1114914940), this.netTotalEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1115386592), this.ownerName);
            // The logged-in user id and the machine name are recorded with the header.
            insertWriter.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            insertWriter.SetValue(StringTable.ains(1114928486), ValueConverter.GetMachineName());
            insertWriter.SetValue(StringTable.ains(1115149258), this.numericEdit.EditValue);
            // The reference number column is set only when the editor holds non-blank text;
            // otherwise no value is set for it in this command.
            if (!this.referenceNumberEdit.Text.Trim().Equals(string.Empty))
            {
                insertWriter.SetValue(StringTable.ains(1115378684), this.referenceNumberEdit.Text);
            }
            insertWriter.SetValue(StringTable.ains(1114887335), this.discountTypeEdit.EditValue);
            // An empty or null batchNumber is written as an explicit null rather than an empty
            // string.
            if (!string.IsNullOrEmpty(this.batchNumber))
            {
                insertWriter.SetValue(StringTable.ains(1114773093), this.batchNumber);
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114773093), null);
            }
            // In New mode the permission check at the top does not run, so ReferenceCode carries
            // whatever value the field already holds; an empty one leaves the column unset.
            if (!string.IsNullOrEmpty(this.ReferenceCode))
            {
                insertWriter.SetValue(StringTable.ains(1114698643), this.ReferenceCode);
            }
            // EndCommand closes the header command before the per-row ledger commands are queued
            // on the same writer.
            insertWriter.EndCommand();
            if (!this.isEmbedded)
            {
                // The header command is queued, so progress moves to 20 before the row loop.
                ValueConverter.SetProgress(20);
            }
            // Each grid row becomes one ledger insert followed by a value entry and the stock
            // postings chosen by the posting mode.
            foreach (DataRow row in table.Rows)
            {
                ValueConverter.ToText(row[StringTable.ains(1114644440)]);
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                string unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                string lineUser = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                string lineType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                // The stored line id is the document code followed by the row's id column; code
                // "A100" and a row value "3" give "A1003".
                string lineId = code + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                // rate is reused for the ledger column, the stock posting and the warehouse
                // posting of this row.
                decimal rate = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                // Line rows are inserted through ledgerKey. The same script is used for the
                // deletes and updates in the Edit path.
                insertWriter.Begin(RecordWriter3.BatchAction.Insert, this.ledgerKey);
                insertWriter.SetValue(StringTable.ains(1114679833), lineId);
                // This column is converted with ToInt while the amount columns use ToDecimal.
                insertWriter.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                insertWriter.SetValue(StringTable.ains(1114679816), code);
                insertWriter.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                insertWriter.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                insertWriter.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                insertWriter.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                insertWriter.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                insertWriter.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                insertWriter.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                insertWriter.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                insertWriter.SetValue(StringTable.ains(1114681700), DateTime.Now);
                insertWriter.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                insertWriter.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                insertWriter.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                insertWriter.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));
                insertWriter.SetValue(StringTable.ains(1114959212), rate);
                // This column goes through FromDbNull, unlike the neighbouring columns converted
                // with ToText or ToDecimal.
                insertWriter.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                insertWriter.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                // The value is read from one row column but written under the same batch column
                // the header uses, and becomes null when the row value is empty.
                if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                {
                    insertWriter.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                }
                else
                {
                    insertWriter.SetValue(StringTable.ains(1114773093), null);
                }
                insertWriter.EndCommand();
                // stockLineId is a copy of lineId used by the Detailed posting call.
                string stockLineId = lineId;
                // netPrice is a row price minus what GetDeductionAmount returns for that price, a
                // second numeric column and a text column; a price of 100 with a deduction of 15
                // gives 85.
                decimal netPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - this.priceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                // This urd call runs for every row in both posting modes, with the row quantity,
                // 0, the unit, the customer and a fixed string.
                this.priceCalculator.urd(lineId, itemCode, quantity, 0M, unit, this.customerLookup.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1115346733)]), StringTable.ains(1115457985), ref insertWriter);
                // The posting mode decides which stock commands follow; a mode that is neither
                // Standard nor Detailed queues none for the row.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    // The stock posting uses the category combo's Text, while the header column
                    // above was written from its EditValue.
                    this.priceCalculator.PostStockQuantity(itemCode, this.categoryComboBox.Text, unit, quantity, rate, lineUser, false, ref insertWriter);
                    // Only rows whose type column matches a fixed value get this extra urd call;
                    // the warehouse posting that follows runs for every row in Standard mode.
                    if (lineType.Equals(StringTable.ains(1114674954)))
                    {
                        this.priceCalculator.urd(lineId, code, ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceId, lineUser, this.categoryComboBox.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), rate, ref insertWriter);
                    }
                    this.priceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceNumberEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), rate, ref insertWriter);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                {
                    // In Detailed mode the row's location column, the posting date, netPrice and
                    // cost go into a single urd call keyed by stockLineId.
                    string location = ValueConverter.ToText(row[StringTable.ains(1115303027)]);
                    this.priceCalculator.urd(stockLineId, code, location, postingDate, this.referenceId, this.categoryComboBox.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netPrice, cost, 0M, ref insertWriter);
                }
                processed++;
                if (!this.isEmbedded)
                {
                    // UpdateProgress is given the total row count, the rows done so far and the
                    // bounds 20 and 80.
                    ValueConverter.UpdateProgress((decimal) table.Rows.Count, processed, 20, 80);
                }
            }
            // When the document number no longer matches the code, the number registry moves the
            // number from recordId to code inside the same batch.
            if (!this.recordId.Equals(code))
            {
                this.cacheStore.BuildUpdateCommand(this.recordId, code, ref insertWriter);
            }
            // SaveDetailRows and the payment helpers take the writer by ref; a null writer
            // afterwards is treated as a failed build by the check below.
            this.SaveDetailRows(ref insertWriter);
            // When the discount type text matches a fixed value, subtotal is set to zero, so the
            // journal call receives 0 in both places where subtotal is passed.
            if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
            {
                subtotal = new decimal();
            }
            string note = this.noteEdit.Text;
            // The aooo setting only chooses the first fixed string for the first payment call; the
            // second call always uses the same pair.
            if (AppSettings.aooo == AppSettings.DisplayMode.Split)
            {
                this.PostPaymentLines(ref insertWriter, note, StringTable.ains(1115371640), StringTable.ains(1114675178), postingDate);
            }
            else
            {
                this.PostPaymentLines(ref insertWriter, note, StringTable.ains(1114680627), StringTable.ains(1114675178), postingDate);
            }
            this.PostPaymentLines(ref insertWriter, note, StringTable.ains(1115338168), StringTable.ains(1114675130), postingDate);
            // A writer cleared by the helpers ends the save with 1 before the journal is written;
            // lineCounter is reset so the next attempt starts from zero.
            if (insertWriter == null)
            {
                this.lineCounter = 0;
                result = 1;
                message = string.Format(StringTable.ains(1115366870), code);
                resultMessage = message;
                if (showMessages)
                {
                    ErrorReporter.Show(message, string.Empty);
                }
                return result;
            }
            // The journal call receives lineCounter by ref along with the tax, cost and account
            // codes and amounts, then empty strings and zeros for the later slots, and the code,
            // posting date, note and header values that identify the entry.
            this.journalWriter.WriteEntryLinesByMode(this.taxCode, subtotal, StringTable.ains(1114675130), ref this.lineCounter, this.costCode, subtotal, StringTable.ains(1114675178), 0, this.accountCode, discountAmount, StringTable.ains(1114675178), 0, this.dateMode, this.ownerName, StringTable.ains(1114675130), 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, code, StringTable.ains(1114674994), postingDate, StringTable.ains(1114679482), note, Convert.ToString(this.amountEdit2.EditValue), Convert.ToString(this.statusEdit.EditValue), Convert.ToDecimal(this.amountEdit.EditValue), JournalWriter3.SettingKeyFour, this.referenceId, ref insertWriter);
            // lineCounter goes back to zero after each journal build so line numbering starts
            // fresh on the next save.
            this.lineCounter = 0;
            // Execute sends the whole queued batch; 0 is success, -2 is handled specially below,
            // and any other value is reported as a failure with errorText.
            status = insertWriter.Execute(out errorText);
            // The writer is dropped after Execute whatever the outcome, so a new one is built on
            // the next save.
            insertWriter = null;
            if (status == 0)
            {
                if (!this.isEmbedded)
                {
                    // The audit entry uses the Insert source and is skipped on the in-place reload
                    // path.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Transaction, this.referenceId, StringTable.ains(1115458045), string.Empty, code, NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.ReferenceCode);
                }
                // recordId and lastPartyId are set only after a successful commit, so a failed
                // save keeps comparing against the stored values.
                this.recordId = code;
                this.lastPartyId = this.categoryComboBox.Text;
                // result becomes 0 only here, after the commit succeeded and the stored number and
                // party were updated.
                result = 0;
                if (!this.isEmbedded)
                {
                    // Reloading from the store replaces the grid with saved data, which resets the
                    // row states used by the Edit path. This is skipped for an in-place reload (isEmbedded).
                    this.LoadRecord(code);
                }
                // resultMessage receives the success text before any year warning is appended, so
                // callers that read it never see that warning.
                message = string.Format(StringTable.ains(1114697822), code);
                resultMessage = message;
                if (showMessages)
                {
                    if (!this.isEmbedded)
                    {
                        // The year warning from BuildYearWarning is appended only for the dialog,
                        // and only when dialogs are on and the form is not reloaded in place.
                        string warning = this.appData.BuildYearWarning(postingDate);
                        if (warning != string.Empty)
                        {
                            message = message + warning;
                        }
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // After a successful insert the form switches to Saved; in this branch
                // RefreshOpenEditors runs even on the in-place reload path.
                this.editMode = ValueConverter.EditMode.Saved;
                this.ApplyEditMode();
                this.RefreshOpenEditors();
                if (!this.isEmbedded)
                {
                    // The status bar text is updated only outside the in-place reload path.
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
            }
            else
            {
                // A result of -2 switches the form to Edit mode, so the next call takes the Edit
                // branch and checks the stored record under recordId.
                if (status == -2)
                {
                    this.editMode = ValueConverter.EditMode.Edit;
                }
                result = 1;
                message = string.Format(StringTable.ains(1115366870), code);
                // On failure resultMessage carries the writer's errorText, while the dialog shows
                // the formatted message with errorText as detail.
                resultMessage = errorText;
                if (showMessages)
                {
                    ErrorReporter.Show(message, errorText);
                }
            }
        }
        else if (this.editMode == ValueConverter.EditMode.Edit)
        {
            // A document still showing the placeholder number cannot be updated; the dialog and
            // focus happen only outside the in-place reload path, regardless of showMessages.
            if (this.codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                message = string.Format(StringTable.ains(1114697783), code);
                resultMessage = message;
                if (!this.isEmbedded)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.codeEdit.Focus();
                }
                return result;
            }
            // RecordExists returning 0 means nothing is stored under recordId any more, so the
            // form drops to None mode and the save stops.
            status = this.queryRunner.RecordExists(this.historyKey, StringTable.ains(1114679816), this.recordId);
            if (status == 0)
            {
                message = string.Format(StringTable.ains(1114697974), this.recordId);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.editMode = ValueConverter.EditMode.None;
                this.ApplyEditMode();
                return result;
            }
            // A renamed code must be free in both tables. If the table test passes, the rename is
            // refused and the editor goes back to recordId.
            if (!code.Equals(this.recordId))
            {
                // The new code is checked in historyKey first and then in typeKey, exactly as for
                // a new document.
                status = this.queryRunner.RecordExists(this.historyKey, StringTable.ains(1114679816), code);
                if (status == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), code);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.codeEdit.Focus();
                    return result;
                }
                status = this.queryRunner.RecordExists(this.typeKey, StringTable.ains(1114679816), code);
                if (status == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), code);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.codeEdit.Focus();
                    return result;
                }
                if (ValueConverter.HasRows(table))
                {
                    message = string.Format(StringTable.ains(1115378914), code);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.codeEdit.Focus();
                    // The editor is set back to the stored number so the next attempt saves under
                    // the old code.
                    this.codeEdit.Text = this.recordId;
                    return result;
                }
            }
            // The Edit branch keeps the editor's full date and time; a value of 09:30:00 on the
            // chosen day is posted as is, while the New branch would take the time from the clock.
            postingDate = new DateTime(this.dateEdit.DateTime.Year, this.dateEdit.DateTime.Month, this.dateEdit.DateTime.Day, this.dateEdit.DateTime.Hour, this.dateEdit.DateTime.Minute, this.dateEdit.DateTime.Second);
            if (ValueConverter.HasRows(table))
            {
                // The same period and rate checks as the New branch run against the editor's date
                // before any command is queued.
                string periodMessage = this.appData.FindLaterDate(this.entryTable, postingDate);
                if (periodMessage != string.Empty)
                {
                    message = periodMessage;
                    resultMessage = message;
                    if (showMessages)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return result;
                }
            }
            message = this.appData.BuildRateMessageByType(table, postingDate, StringTable.ains(1114680248));
            if (message != string.Empty)
            {
                resultMessage = message;
                if (showMessages)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return result;
            }
            // The update batch is keyed by recordId, while the code column takes the new code,
            // so a renamed document is updated in place.
            updateWriter = new RecordWriter3();
            updateWriter.Reset();
            // The update writer is built like the insert writer: header command first, then the
            // line commands, all executed together at the end.
            updateWriter.Begin(RecordWriter3.BatchAction.Update, this.historyKey);
            updateWriter.SetValue(StringTable.ains(1114679816), code);
            updateWriter.SetValue(StringTable.ains(1114686090), postingDate);
            updateWriter.SetValue(StringTable.ains(1114682231), this.referenceId);
            updateWriter.SetValue(StringTable.ains(1114698741), this.customerLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114681173), this.statusEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1114698528), this.amountEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1115362039), this.categoryComboBox.EditValue);
            // The note is converted with ToString here as well, so a null editor value is not
            // turned into an empty string.
            updateWriter.SetValue(StringTable.ains(1114686122), this.noteEdit.EditValue.ToString());
            updateWriter.SetValue(StringTable.ains(1115372513), this.discountTotal);
            updateWriter.SetValue(StringTable.ains(1115372433), this.grossTotal);
            updateWriter.SetValue(StringTable.ains(1114645807), this.discountEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1114760759), this.subtotalEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1115372422), this.discountAmountEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1115372470), this.netTotalEdit.EditValue);
            // The payment term and timestamp are written only when not reloaded in place (isEmbedded). The payment term
            // here uses a different column than the one the Add path writes.
            if (!this.isEmbedded)
            {
                updateWriter.SetValue(StringTable.ains(1114698111), this.paymentTermEdit.EditValue);
                updateWriter.SetValue(StringTable.ains(1114681700), DateTime.Now);
            }
            // These header values are written on every update, whether or not the form is reloaded
            // in place.
            updateWriter.SetValue(StringTable.ains(1115417890), this.dateMode);
            updateWriter.SetValue(StringTable.ains(1115372455), this.costCode);
            updateWriter.SetValue(StringTable.ains(1115386620), this.accountCode);
            updateWriter.SetValue(StringTable.ains(1115386592), this.ownerName);
            updateWriter.SetValue(StringTable.ains(1114919451), this.branchCode);
            updateWriter.SetValue(StringTable.ains(1114914940), this.netTotalEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1115149258), this.numericEdit.EditValue);
            // As in the New branch, a blank reference number leaves that column without a new
            // value, so the stored one is not overwritten.
            if (!this.referenceNumberEdit.Text.Trim().Equals(string.Empty))
            {
                updateWriter.SetValue(StringTable.ains(1115378684), this.referenceNumberEdit.Text);
            }
            updateWriter.SetValue(StringTable.ains(1114887335), this.discountTypeEdit.EditValue);
            // A blank batchNumber is written as null, clearing any stored value.
            if (!string.IsNullOrEmpty(this.batchNumber))
            {
                updateWriter.SetValue(StringTable.ains(1114773093), this.batchNumber);
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114773093), null);
            }
            // A ReferenceCode filled by the permission check at the top is written; on the paths
            // where that check is skipped the field's existing value is used.
            if (!string.IsNullOrEmpty(this.ReferenceCode))
            {
                updateWriter.SetValue(StringTable.ains(1114698643), this.ReferenceCode);
            }
            // The filter matches on recordId, which is the number as stored and not the value
            // that may have been renamed.
            updateWriter.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), this.recordId, string.Empty);
            // Closing the header update before the Select begins keeps its filter on recordId
            // apart from the read that follows.
            updateWriter.EndCommand();
            if (!this.isEmbedded)
            {
                // Progress reaches 20 once the header update is queued.
                ValueConverter.SetProgress(20);
            }
            // The saved lines are read through the same writer by recordId, the number they are
            // stored under until the rename commits. A positive return stops the save without
            // committing the queued header update.
            string linesQuery = StringTable.ains(1115457943);
            // savedLines stays null unless Run fills it; both line loops below are skipped when it
            // is null.
            DataTable savedLines = null;
            // The Select is started without a table key and takes its SQL from a fixed string,
            // with the stored number bound as its parameter.
            updateWriter.Begin(RecordWriter3.BatchAction.Select);
            updateWriter.SetSql(linesQuery);
            updateWriter.SetValue(StringTable.ains(1114679816), this.recordId);
            if (updateWriter.Run(ref savedLines) > 0)
            {
                // result still holds -1 here, so a failed read reaches the caller with the same
                // value as a validation stop, and the queued header update is never executed.
                return result;
            }
            // processed is reset so the removal loop counts only the lines it deletes.
            processed = 0;
            if (savedLines != null)
            {
                // Each stored line whose id is missing from the grid is reversed in stock and
                // value and then deleted from ledgerKey.
                foreach (DataRow savedRow in savedLines.Rows)
                {
                    string lineId = ValueConverter.ToText(savedRow[StringTable.ains(1114679833)]);
                    string savedItem = ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]);
                    ValueConverter.ToText(savedRow[StringTable.ains(1115378684)]);
                    string savedUser = ValueConverter.ToText(savedRow[StringTable.ains(1114682231)]);
                    if (ValueConverter.FindRowIndex(table, StringTable.ains(1114679833), lineId) == -1)
                    {
                        // With unique line ids FindRow returns the same stored row the loop is on,
                        // so removedRow and savedRow hold the same values.
                        DataRow removedRow = ValueConverter.FindRow(savedLines, StringTable.ains(1114679833), lineId);
                        decimal removedQuantity = ValueConverter.ToDecimal(removedRow[StringTable.ains(1114698715)]);
                        string removedUnit = ValueConverter.ToText(removedRow[StringTable.ains(1114663403)]);
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // The stored quantity is multiplied by minus one, so a removed line of
                            // 5 posts -5 to the warehouse.
                            this.priceCalculator.PostWarehouseQuantity(ValueConverter.ToText(savedRow[StringTable.ains(1115346733)]), this.referenceNumberEdit.Text, ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(removedRow[StringTable.ains(1114698715)]) * decimal.MinusOne, ValueConverter.ToText(removedRow[StringTable.ains(1114663655)]), ValueConverter.ToDecimal(removedRow[StringTable.ains(1114959212)]), ref updateWriter);
                            // The reversing stock posting uses lastPartyId, the party the line was
                            // stored under, not the combo's current value.
                            this.priceCalculator.PostStockQuantity(ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), this.lastPartyId, ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]), decimal.MinusOne * ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]), ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]), savedUser, false, ref updateWriter);
                            this.priceCalculator.urd(lineId, ValueConverter.ToText(savedRow[StringTable.ains(1114679816)]), ValueConverter.ToText(savedRow[StringTable.ains(1115346733)]), ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), ref updateWriter);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                        {
                            // In Detailed mode the net price is rebuilt from the stored row's own
                            // columns, which are read under different column strings than the grid
                            // rows use.
                            decimal netPrice = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114666594)]) - this.priceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(savedRow[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(savedRow[StringTable.ains(1114887345)]), ValueConverter.ToText(savedRow[StringTable.ains(1114773093)]));
                            decimal cost = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114887407)]);
                            string unitName = ValueConverter.ToText(savedRow[StringTable.ains(1114663403)]);
                            string location = ValueConverter.ToText(savedRow[StringTable.ains(1114663214)]);
                            decimal amount = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114679962)]);
                            string reference = ValueConverter.ToText(savedRow[StringTable.ains(1115378684)]);
                            this.priceCalculator.urd(reference, lineId, code, this.lastPartyId, location, amount, unitName, netPrice, cost, ref updateWriter);
                        }
                        // removedValue is the stored quantity times GetItemUnitValue for the item
                        // and unit; 5 units at 12 give 60.
                        decimal removedValue = removedQuantity * this.priceCalculator.GetItemUnitValue(savedItem, removedUnit, ref updateWriter);
                        // This urd call passes 0 and removedValue where the added-line branch
                        // passes its value and 0 and the changed-line branch passes the new and
                        // old values.
                        this.priceCalculator.urd(lineId, savedItem, 0M, removedValue, removedUnit, this.customerLookup.EditValue.ToString(), ValueConverter.ToText(savedRow[StringTable.ains(1115346733)]), StringTable.ains(1115457985), ref updateWriter);
                        // The delete is filtered by the stored line id alone.
                        updateWriter.Begin(RecordWriter3.BatchAction.Delete, this.ledgerKey);
                        updateWriter.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineId, string.Empty);
                        updateWriter.EndCommand();
                        processed++;
                        if (!this.isEmbedded)
                        {
                            // This loop reports progress with the bounds 20 and 20, against the
                            // grid's row count rather than the number of stored lines.
                            ValueConverter.UpdateProgress((decimal) table.Rows.Count, processed, 20, 20);
                        }
                    }
                }
            }
            // Grid rows are written only when the stored lines were read, because changed and
            // other rows look up their stored counterpart in savedLines.
            if (savedLines != null)
            {
                processed = 0;
                foreach (DataRow row in table.Rows)
                {
                    // Existing rows keep their stored id unchanged; only the added-row branch
                    // builds a new id by putting the code in front.
                    string lineId = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                    // The row's marker column is compared with three fixed values; every other
                    // value falls through to the last branch.
                    if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                    {
                        DataRow savedRow = ValueConverter.FindRow(savedLines, StringTable.ains(1114679833), lineId);
                        ValueConverter.ToText(row[StringTable.ains(1115372050)]);
                        string oldItem = ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]);
                        string newItem = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string oldUnit = ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQuantity = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string lineUser = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string lineType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                        decimal oldRate = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]);
                        decimal newRate = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        // A changed row rewrites all its columns, including the code column, so
                        // lines follow a renamed document.
                        updateWriter.Begin(RecordWriter3.BatchAction.Update, this.ledgerKey);
                        updateWriter.SetValue(StringTable.ains(1114679833), lineId);
                        updateWriter.SetValue(StringTable.ains(1114679816), code);
                        updateWriter.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        updateWriter.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        updateWriter.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        updateWriter.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        updateWriter.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        updateWriter.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        updateWriter.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        updateWriter.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        updateWriter.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        updateWriter.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        updateWriter.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        updateWriter.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        updateWriter.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                        updateWriter.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));
                        updateWriter.SetValue(StringTable.ains(1114959212), newRate);
                        updateWriter.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        updateWriter.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                        {
                            updateWriter.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            updateWriter.SetValue(StringTable.ains(1114773093), null);
                        }
                        updateWriter.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineId, string.Empty);
                        updateWriter.EndCommand();
                        // newValue and oldValue are quantity times rate; 4 at 10 against a stored
                        // 5 at 10 gives 40 and 50.
                        decimal newValue = newQuantity * newRate;
                        decimal oldValue = oldQuantity * oldRate;
                        this.priceCalculator.urd(lineId, newItem, newValue, oldValue, newUnit, this.customerLookup.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1115346733)]), StringTable.ains(1115457985), ref updateWriter);
                        // In Standard mode stock is reposted only for rows whose type matches the
                        // fixed value; other changed rows get the ledger update and value entry
                        // only.
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            if (lineType.Equals(StringTable.ains(1114674954)))
                            {
                                this.priceCalculator.urd(lineId, code, ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceId, lineUser, this.categoryComboBox.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), newRate, ref updateWriter);
                                // ReverseAndPostMovement gets the stored item, party, unit and
                                // negated quantity, and the new unit, quantity and rate under the
                                // combo's current Text.
                                this.priceCalculator.ReverseAndPostMovement(oldItem, this.lastPartyId, oldUnit, decimal.MinusOne * oldQuantity, oldRate, this.categoryComboBox.Text, newUnit, newQuantity, newRate, lineUser, false, ref updateWriter);
                                // The warehouse gets the stored quantity negated and then the new
                                // quantity; a change from 5 to 4 posts -5 and +4, a net -1.
                                this.priceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceNumberEdit.Text, oldItem, oldQuantity * decimal.MinusOne, oldUnit, oldRate, ref updateWriter);
                                this.priceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceNumberEdit.Text, newItem, newQuantity, newUnit, newRate, ref updateWriter);
                            }
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                        {
                            // Detailed mode computes old and new net prices the same way, price
                            // minus GetDeductionAmount, and passes both pairs to one urd call.
                            decimal oldNetPrice = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114663786)]) - this.priceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(savedRow[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(savedRow[StringTable.ains(1114760759)]), ValueConverter.ToText(savedRow[StringTable.ains(1114773093)]));
                            decimal oldCost = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114887407)]);
                            decimal newNetPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - this.priceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                            decimal newCost = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            string warehouse = ValueConverter.ToText(row[StringTable.ains(1115346733)]);
                            this.priceCalculator.urd(lineId, code, warehouse, newItem, this.lastPartyId, oldQuantity, oldUnit, oldNetPrice, oldCost, this.categoryComboBox.Text, newQuantity, newUnit, newNetPrice, newCost, ref updateWriter);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string lineUser = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string lineType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                        ValueConverter.ToText(row[StringTable.ains(1115372050)]);
                        string newLineId = code + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                        decimal rate = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        updateWriter.Begin(RecordWriter3.BatchAction.Insert, this.ledgerKey);
                        updateWriter.SetValue(StringTable.ains(1114679833), newLineId);
                        updateWriter.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        updateWriter.SetValue(StringTable.ains(1114679816), code);
                        updateWriter.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        updateWriter.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        updateWriter.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        updateWriter.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        updateWriter.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        updateWriter.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        updateWriter.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        updateWriter.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        updateWriter.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        updateWriter.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        updateWriter.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        updateWriter.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                        updateWriter.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));
                        updateWriter.SetValue(StringTable.ains(1114959212), rate);
                        updateWriter.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        updateWriter.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                        {
                            updateWriter.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            updateWriter.SetValue(StringTable.ains(1114773093), null);
                        }
                        updateWriter.EndCommand();
                        // value is quantity times rate for the new line; 3 at 20 gives 60, passed
                        // with 0 as the old value.
                        decimal value = quantity * rate;
                        this.priceCalculator.urd(newLineId, itemCode, value, 0M, unit, this.customerLookup.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1115346733)]), StringTable.ains(1115457985), ref updateWriter);
                        // In Standard mode added rows always get warehouse and stock postings, and
                        // the extra urd call only when the type matches.
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            if (lineType.Equals(StringTable.ains(1114674954)))
                            {
                                this.priceCalculator.urd(newLineId, code, ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceId, lineUser, this.categoryComboBox.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), rate, ref updateWriter);
                            }
                            this.priceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceNumberEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), rate, ref updateWriter);
                            this.priceCalculator.PostStockQuantity(itemCode, this.categoryComboBox.Text, unit, quantity, rate, lineUser, false, ref updateWriter);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                        {
                            decimal netPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - this.priceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                            decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            string stockLineId = newLineId;
                            this.priceCalculator.urd(stockLineId, code, ValueConverter.ToText(row[StringTable.ains(1115303027)]), postingDate, this.referenceId, this.categoryComboBox.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netPrice, cost, 0M, ref updateWriter);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115302977)))
                    {
                        string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string lineUser = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string lineType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        decimal rate = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            if (lineType.Equals(StringTable.ains(1114674954)))
                            {
                                this.priceCalculator.urd(lineId, code, ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceId, lineUser, this.categoryComboBox.EditValue.ToString(), itemCode, quantity, unit, rate, ref updateWriter);
                            }
                            this.priceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), this.referenceNumberEdit.Text, itemCode, quantity, unit, rate, ref updateWriter);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Detailed)
                        {
                            decimal netPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - this.priceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                            decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            string stockLineId = lineId;
                            this.priceCalculator.urd(stockLineId, code, ValueConverter.ToText(row[StringTable.ains(1115303027)]), postingDate, this.referenceId, this.categoryComboBox.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netPrice, cost, 0M, ref updateWriter);
                        }
                    }
                    else
                    {
                        // Any row not matched by the three markers updates only its id and one
                        // integer column; its stock moves only when the party differs from
                        // lastPartyId.
                        DataRow savedRow = ValueConverter.FindRow(savedLines, StringTable.ains(1114679833), lineId);
                        string oldItem = ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]);
                        ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string oldUnit = ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQuantity = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string lineUser = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        decimal oldRate = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]);
                        decimal newRate = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        updateWriter.Begin(RecordWriter3.BatchAction.Update, this.ledgerKey);
                        updateWriter.SetValue(StringTable.ains(1114679833), lineId);
                        updateWriter.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        updateWriter.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineId, string.Empty);
                        updateWriter.EndCommand();
                        // lastPartyId is compared with the combo's Text; when they match no stock
                        // command is queued for this row.
                        if (!this.lastPartyId.Equals(this.categoryComboBox.Text))
                        {
                            this.priceCalculator.ReverseAndPostMovement(oldItem, this.lastPartyId, oldUnit, decimal.MinusOne * oldQuantity, oldRate, this.categoryComboBox.Text, newUnit, newQuantity, newRate, lineUser, false, ref updateWriter);
                        }
                    }
                    processed++;
                    if (!this.isEmbedded)
                    {
                        // Progress counts every grid row, whatever branch it took, between the
                        // bounds 20 and 80.
                        ValueConverter.UpdateProgress((decimal) table.Rows.Count, processed, 20, 80);
                    }
                }
            }
            // The stored-line table is released once both loops are done.
            savedLines = null;
            // When the code was renamed the number registry is moved from recordId to the new code
            // in the same batch.
            if (!this.recordId.Equals(code))
            {
                this.cacheStore.BuildUpdateCommand(this.recordId, code, ref updateWriter);
            }
            // SaveDetailRows takes the writer by ref; a null writer afterwards ends the save with
            // 1 before the journal is touched.
            this.SaveDetailRows(ref updateWriter);
            if (updateWriter == null)
            {
                result = 1;
                message = string.Format(StringTable.ains(1115366870), code);
                if (showMessages)
                {
                    ErrorReporter.Show(message, string.Empty);
                }
                return result;
            }
            // The existing journal for recordId is handled in the batch before the journal
            // entries are posted again.
            this.journalWriter.WriteHeader(this.recordId, ref updateWriter);
            // As in the New branch, a matching discount type zeroes subtotal for both subtotal
            // slots of the journal call.
            if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
            {
                subtotal = new decimal();
            }
            string note = this.noteEdit.Text;
            // The payment lines are posted with the same strings as in the New branch, after the
            // header for recordId was written.
            if (AppSettings.aooo == AppSettings.DisplayMode.Split)
            {
                this.PostPaymentLines(ref updateWriter, note, StringTable.ains(1115371640), StringTable.ains(1114675178), postingDate);
            }
            else
            {
                this.PostPaymentLines(ref updateWriter, note, StringTable.ains(1114680627), StringTable.ains(1114675178), postingDate);
            }
            this.PostPaymentLines(ref updateWriter, note, StringTable.ains(1115338168), StringTable.ains(1114675130), postingDate);
            // A writer cleared by the payment helpers ends the save with 1 and resets lineCounter.
            if (updateWriter == null)
            {
                this.lineCounter = 0;
                result = 1;
                message = string.Format(StringTable.ains(1115366870), code);
                resultMessage = message;
                if (showMessages)
                {
                    ErrorReporter.Show(message, string.Empty);
                }
                return result;
            }
            // The journal lines are built with the same arguments as in the New branch, under the
            // new code and the editor's posting date.
            this.journalWriter.WriteEntryLinesByMode(this.taxCode, subtotal, StringTable.ains(1114675130), ref this.lineCounter, this.costCode, subtotal, StringTable.ains(1114675178), 0, this.accountCode, discountAmount, StringTable.ains(1114675178), 0, this.dateMode, this.ownerName, StringTable.ains(1114675130), 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, string.Empty, 0M, string.Empty, 0, code, StringTable.ains(1114674994), postingDate, StringTable.ains(1114679482), note, Convert.ToString(this.amountEdit2.EditValue), Convert.ToString(this.statusEdit.EditValue), Convert.ToDecimal(this.amountEdit.EditValue), JournalWriter3.SettingKeyFour, this.referenceId, ref updateWriter);
            // lineCounter is reset after the journal so numbering restarts on the next save.
            this.lineCounter = 0;
            // The single commit for the update path. recordId and lastPartyId stay unchanged
            // until it succeeds.
            status = updateWriter.Execute(out errorText);
            // The writer is dropped after Execute so a later save builds a fresh batch.
            updateWriter = null;
            if (status == 0)
            {
                if (!this.isEmbedded)
                {
                    // The audit entry uses the Update source and is skipped on the in-place reload
                    // path.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Transaction, this.referenceId, StringTable.ains(1115461294), string.Empty, code, NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, this.ReferenceCode);
                }
                result = 0;
                this.recordId = code;
                this.lastPartyId = this.categoryComboBox.Text;
                if (!this.isEmbedded)
                {
                    // Outside the in-place reload path the record is loaded again under the new
                    // code.
                    this.LoadRecord(code);
                }
                // resultMessage gets the success text without the year warning that may be added
                // for the dialog.
                message = string.Format(StringTable.ains(1114697822), code);
                resultMessage = message;
                if (showMessages)
                {
                    if (!this.isEmbedded)
                    {
                        string warning = this.appData.BuildYearWarning(postingDate);
                        if (warning != string.Empty)
                        {
                            message = message + warning;
                        }
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // In this branch RefreshOpenEditors, the status text and the final progress of 100
                // are all skipped on the in-place reload path.
                this.editMode = ValueConverter.EditMode.Saved;
                this.ApplyEditMode();
                if (!this.isEmbedded)
                {
                    this.RefreshOpenEditors();
                }
                if (!this.isEmbedded)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                if (!this.isEmbedded)
                {
                    ValueConverter.SetProgress(100);
                }
            }
            else
            {
                // In the Edit branch every non-zero Execute result, -2 included, is reported the
                // same way and leaves editMode unchanged.
                result = 1;
                message = string.Format(StringTable.ains(1115366870), code);
                resultMessage = errorText;
                if (showMessages)
                {
                    ErrorReporter.Show(message, errorText);
                }
            }
        }
        // Reached after either branch finishes; when editMode is neither New nor Edit, only the
        // checks run and -1 is returned with nothing written.
        return result;
    }
    /// <summary>
    /// Written to the header and passed to the journal call next to discountAmount.
    /// </summary>
    private string accountCode;
    private string adjustmentMode;
    private decimal baseAmount;
    /// <summary>
    /// Written to the header batch column when set; empty or null is written as null.
    /// </summary>
    private string batchNumber;
    /// <summary>
    /// Written to the header on both insert and update.
    /// </summary>
    private string branchCode;
    /// <summary>
    /// Written to the header and passed to the journal call next to subtotal.
    /// </summary>
    private string costCode;
    /// <summary>
    /// Written to the header and passed to the journal call together with ownerName.
    /// </summary>
    private string dateMode;
    private decimal del;
    private bool gridDirty;
    private bool isReady;
    private int itemCount;
    private string lastDocument;
    /// <summary>
    /// The party as last stored: an empty value skips the Edit-mode party check, reversals post
    /// against it, and after each successful commit it takes the combo's Text.
    /// </summary>
    private string lastPartyId;
    private string lastSearch;
    /// <summary>
    /// Passed by ref to the journal writer and set back to zero after each journal build and when a
    /// payment helper clears the writer.
    /// </summary>
    private int lineCounter;
    /// <summary>
    /// Written to the header and passed to the journal call after dateMode.
    /// </summary>
    private string ownerName;
    /// <summary>
    /// First argument of the journal call, paired with subtotal.
    /// </summary>
    private string taxCode;
}
