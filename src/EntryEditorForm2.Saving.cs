/*
 * Validates the editor's document and saves its header and line entries as one batched write.
 * TrySave runs permission, lock, date, field, audit-status and per-row checks and returns -1 at
 * the first one that fails. It then hands off by closeMode to SaveNewEntry or SaveEditedEntry.
 * Each of these queues a header statement, line inserts, updates or deletes, and stock, serial or
 * periodic postings chosen by document type and AppSettings.CurrentPostingMode into one
 * RecordWriter3, then commits it once. After a successful commit the fields currentCode,
 * savedType, channelText and savedDate are reset from the controls, and the edit-time checks
 * compare against them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class EntryEditorForm2 : XtraForm
{
    /// <summary>
    /// Returns -1 when a check stops the save, otherwise whatever the chosen save method returns (0
    /// on commit, 1 on write failure). showMessage only governs some messages: every
    /// ShowSaveWarning call below opens a modal box whatever its value.
    /// </summary>
    private int TrySave(bool showMessage, out string message)
    {
        int result = -1;
        message = string.Empty;

        // Only an edit asks for edit permission. Type A and types B/C each use their own
        // permission key, and any other type passes an empty key. The check is skipped when the
        // form was opened by code or is cancelling. A successful check fills approvalReference,
        // which AddAccountAndApproval and WriteSaveAudit later write.
        if (closeMode == ValueConverter.EditMode.Update)
        {
            string permissionKey = string.Empty;
            if (documentType.Equals(DocumentTypes.KeyGroupA))
            {
                permissionKey = StringTable.Get(1115527567);
            }
            else if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupC))
            {
                permissionKey = StringTable.Get(1115527603);
            }
            if (!isOpenedByCode && !isCancelling && !accessControl.Authorize(permissionKey, PermissionChecker.AccessLevel.Edit, true, out approvalReference))
            {
                return result;
            }
        }

        // The lock/session check runs for both insert and edit, after the edit permission check
        // and before any field validation.
        AccessChecker4 saveChecker = new AccessChecker4(ConfigValues.Session, isInitializing);
        if (!saveChecker.CanSave(lockKey, StringTable.Get(1114684745), StringTable.Get(1114687429), documentType))
        {
            return result;
        }

        // The trimmed number is captured once here and passed to the save methods. SaveNewEntry
        // may still replace it.
        string code = documentNumber.Text.Trim();
        if (!UiHelper.ValidateStartDate(documentDate.DateTime, showMessage, out message))
        {
            return result;
        }

        // Writing the trimmed value back clears input that held only whitespace.
        if (documentNumber.Text.Trim().Equals(string.Empty))
        {
            ShowSaveWarning(StringTable.Get(1114699216));
            documentNumber.Focus();
            documentNumber.EditValue = code;
            return result;
        }
        if (documentDate.EditValue == null)
        {
            ShowSaveWarning(StringTable.Get(1114699253));
            documentDate.Focus();
            return result;
        }
        // Only types B and D need an account.
        if ((documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupD))
            && accountLookUp.EditValue.ToString().Equals(string.Empty))
        {
            ShowSaveWarning(StringTable.Get(1115530761));
            accountLookUp.Focus();
            return result;
        }
        if (categoryComboBox.EditValue.ToString().Equals(string.Empty))
        {
            ShowSaveWarning(StringTable.Get(1115530795));
            categoryComboBox.Focus();
            return result;
        }
        // Type and category must be different codes. If both hold the same value, focus goes to
        // the category box.
        if (typeComboBox.EditValue.ToString().Equals(categoryComboBox.EditValue.ToString()))
        {
            ShowSaveWarning(StringTable.Get(1115530956));
            categoryComboBox.Focus();
            return result;
        }
        // With linked accounts, both codes must resolve through QueryRelatedString. The category's
        // result is kept in lastMessage, and for type A it later serves as the account in
        // AddAccountAndApproval and WriteTransferJournal.
        if (AppSettings.LinkAccounts)
        {
            defaultUnit = lookupService.QueryRelatedString(typeComboBox.EditValue.ToString());
            lastMessage = lookupService.QueryRelatedString(categoryComboBox.EditValue.ToString());
            if (defaultUnit.Equals(string.Empty) || lastMessage.Equals(string.Empty))
            {
                ShowSaveWarning(StringTable.Get(1115530991));
                return result;
            }
        }
        // Type D also needs the extra combo filled in.
        if (documentType.Equals(DocumentTypes.KeyGroupD) && extraCombo.Text.Equals(string.Empty))
        {
            ShowSaveWarning(StringTable.Get(1115530926));
            return result;
        }

        // The grid's DataSource must be a DataTable with at least one row. A null source or an
        // empty table stops the save.
        DataTable entries = (DataTable)entryGrid.DataSource;
        if (entries == null || entries.Rows.Count == 0)
        {
            ShowSaveWarning(StringTable.Get(1114645555));
            return result;
        }

        // On a new document both codes must pass auditTrail.IsStatusPositiveAlt. On an edit only a code that
        // differs from the saved one is checked, and an empty saved value skips the check.
        if (!isOpenedByCode)
        {
            string typeCode = typeComboBox.EditValue.ToString();
            string categoryCode = categoryComboBox.EditValue.ToString();
            bool isEditing = closeMode == ValueConverter.EditMode.Update;

            if ((!isEditing || (savedType != string.Empty && typeCode != savedType)) && !auditTrail.IsStatusPositiveAlt(typeCode))
            {
                ShowSaveWarning(StringTable.Get(1115531074) + typeCode + StringTable.Get(1115372361));
                return result;
            }
            if ((!isEditing || (channelText != string.Empty && categoryCode != channelText)) && !auditTrail.IsStatusPositiveAlt(categoryCode))
            {
                ShowSaveWarning(StringTable.Get(1115531013) + categoryCode + StringTable.Get(1115372361));
                return result;
            }

            // Progress only moves when the form is interactive. The save methods continue it from
            // 20.
            ValueConverter.SetProgress(10);
        }

        // Under immediate posting, each grid row with the status string checked here must pass
        // CheckDetailRow (0 means pass). Any nonzero result stops the save silently, with no
        // message set.
        foreach (DataRow row in entries.Rows)
        {
            string rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
            string rowStatus = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
            if (rowStatus.Equals(StringTable.Get(1114642200))
                && AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate
                && amountCalculator.CheckDetailRow(rowId, code, documentType, string.Empty) != 0)
            {
                return result;
            }
        }

        // A result of 1 stops the save. When the form was opened by code, message carries the
        // reason back to the caller, since nothing is shown.
        if (CheckAmountMismatches(false) == 1)
        {
            if (isOpenedByCode)
            {
                message = StringTable.Get(1115372339);
            }
            return result;
        }

        // Insert and Update each have a save method. Any other mode returns -1 with no write.
        if (closeMode == ValueConverter.EditMode.Insert)
        {
            return SaveNewEntry(code, entries, showMessage, ref message);
        }
        if (closeMode == ValueConverter.EditMode.Update)
        {
            return SaveEditedEntry(code, entries, showMessage, ref message);
        }
        return result;
    }

    /// <summary>
    /// Builds an insert batch. The batch holds the header, every grid line under a prefixed id, and
    /// per-line postings for types A and B. Helpers then add the renumber, detail sync, ledger and
    /// journal, and the batch is committed once. On commit success it returns 0 and switches the
    /// form to Delete mode. It returns 1 if a helper nulled the writer or the commit failed, and -1
    /// if a check stops it first.
    /// </summary>
    private int SaveNewEntry(string code, DataTable entries, bool showMessage, ref string message)
    {
        int result = -1;
        string text;
        bool isTypeA = documentType.Equals(DocumentTypes.KeyGroupA);
        bool isTypeB = documentType.Equals(DocumentTypes.KeyGroupB);
        bool isTypeD = documentType.Equals(DocumentTypes.KeyGroupD);
        bool postImmediately = AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate;
        bool postDeferred = AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred;

        // When the number equals this special value, LoadCurrentPath is called and the code is
        // read again from the field, so whatever number it places there is the one saved.
        if (documentNumber.Text.Trim().ToUpper() == StringTable.Get(1114698587))
        {
            LoadCurrentPath();
            code = documentNumber.Text.Trim();
        }

        // The number must be free in both the lockKey table and the baseTitle table. The second
        // table is checked only when the first does not already report 1.
        int existsResult = dataGateway.CheckExists(lockKey, StringTable.Get(1114679816), code);
        if (existsResult != 1)
        {
            existsResult = dataGateway.CheckExists(baseTitle, StringTable.Get(1114679816), code);
        }
        if (existsResult == 1)
        {
            ShowSaveWarning(string.Format(StringTable.Get(1114698582), code));
            documentNumber.Focus();
            return result;
        }

        // An editable date keeps the picked day and takes the time of day from the local clock.
        // For example, a day picked at midnight and saved at 14:05:30 is stored on that day at
        // 14:05:30. A read-only date uses the server time instead.
        DateTime transferDate;
        if (!documentDate.Properties.ReadOnly)
        {
            DateTime picked = documentDate.DateTime;
            DateTime now = DateTime.Now;
            transferDate = new DateTime(picked.Year, picked.Month, picked.Day, now.Hour, now.Minute, now.Second);
        }
        else
        {
            transferDate = amountCalculator.GetServerTime();
        }

        // When the lines hold stock items, FindEarlierAmount returning any text stops the save.
        // The text is always put in message but shown only when showMessage is set.
        if (ValueConverter.HasStockItems(entries))
        {
            text = auditTrail.FindEarlierAmount(detailTable, transferDate);
            if (text != string.Empty)
            {
                message = text;
                if (showMessage)
                {
                    ShowSaveInfo(text);
                }
                return result;
            }
        }

        // All later statements, postings and the final commit go through this one writer, so
        // nothing is written unless the commit succeeds.
        RecordWriter3 writer = new RecordWriter3();
        writer.Begin();
        writer.Start(RecordWriter3.BatchAction.Insert, lockKey);
        writer.Add(StringTable.Get(1114679816), code);
        writer.Add(StringTable.Get(1114698511), referenceEdit.EditValue);
        writer.Add(StringTable.Get(1115362039), typeComboBox.EditValue);
        writer.Add(StringTable.Get(1115361941), categoryComboBox.EditValue);
        writer.Add(StringTable.Get(1114686090), transferDate);
        writer.Add(StringTable.Get(1114682231), documentType);
        writer.Add(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
        writer.Add(StringTable.Get(1115372513), totalAmount);
        writer.Add(StringTable.Get(1114698696), statusText.EditValue);
        writer.Add(StringTable.Get(1114681700), DateTime.Now);
        writer.Add(StringTable.Get(1114698692), AppSettings.UserName);
        writer.Add(StringTable.Get(1115531206), extraCombo.EditValue);
        writer.Add(StringTable.Get(1114700156), false);
        // Type D stores false in this column, and every other type stores null.
        writer.Add(StringTable.Get(1115531241), isTypeD ? (object)false : null);
        // This must run before Queue, because it adds columns to the header statement still open.
        AddAccountAndApproval(writer);
        writer.Queue();

        if (!isOpenedByCode)
        {
            ValueConverter.SetProgress(20);
        }

        // Lines are queued only when the last existence check returned exactly 0.
        if (existsResult == 0)
        {
            int processed = 0;
            foreach (DataRow row in entries.Rows)
            {
                string item = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                string unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                string rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                string serialFlag = ValueConverter.ToText(row[StringTable.Get(1114769599)]);
                // Line ids are prefixed with the document number. For example, number "T1" with
                // grid id "5" gives "T15".
                string rowId = code + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                decimal secondQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);

                QueueEntryInsert(writer, row, rowId, code, secondQuantity);

                // Only types A and B post stock per line here. Immediate posting moves the
                // quantity out of the type side and into the category side: a quantity of 3 posts
                // -3 against typeComboBox.Text and +3 against categoryComboBox.Text. Rows whose
                // serial flag matches also post serials. Deferred posting queues a periodic
                // transfer instead.
                if (isTypeA || isTypeB)
                {
                    if (postImmediately)
                    {
                        amountCalculator.PostStockTransfer(item, typeComboBox.Text, unit, decimal.MinusOne * quantity, secondQuantity, true,
                            categoryComboBox.Text, unit, quantity, secondQuantity, rowType, false, ref writer);
                        if (serialFlag.Equals(StringTable.Get(1114674954)))
                        {
                            PostEntrySerials(false, rowId, code, transferDate, rowType, item, quantity, unit, secondQuantity, ref writer);
                        }
                    }
                    else if (postDeferred)
                    {
                        amountCalculator.PostPeriodicTransfer(rowId, code, typeComboBox.EditValue.ToString(), categoryComboBox.EditValue.ToString(),
                            item, quantity, unit, ref writer);
                    }
                }

                processed++;
                if (!isOpenedByCode)
                {
                    ValueConverter.UpdateProgress(entries.Rows.Count, processed, 20, 80);
                }
            }
        }

        // When the number differs from currentCode, a renumber command is queued into the same
        // batch.
        if (!currentCode.Equals(code))
        {
            documentLock.BuildUpdateCommand(currentCode, code, ref writer);
        }
        // SyncDetailRows and WriteLedgerEntries take the writer by ref. A null writer afterwards
        // is treated as a write failure, and the method returns 1 without committing.
        SyncDetailRows(ref writer);
        if (postImmediately && writer != null)
        {
            WriteLedgerEntries(code, code, string.Empty, ref writer);
        }
        if (writer == null)
        {
            message = string.Format(StringTable.Get(1115366870), code);
            if (showMessage)
            {
                ErrorReporter.Show(message, string.Empty);
            }
            return 1;
        }
        // The journal is queued last, after the ledger, and only just before the commit.
        WriteTransferJournal(code, transferDate, ref writer);

        string commitError;
        int commitResult = writer.Commit(out commitError);
        // The writer is dropped after Commit whatever the outcome. It is not reused.
        writer = null;

        if (commitResult == 0)
        {
            if (!isOpenedByCode)
            {
                // The audit entry is written only for interactive saves, with an activity per
                // type. Types other than A, B and D write none.
                if (isTypeA)
                {
                    WriteSaveAudit(StringTable.Get(1115531163), code);
                }
                else if (isTypeB)
                {
                    WriteSaveAudit(StringTable.Get(1115531195), code);
                }
                else if (isTypeD)
                {
                    WriteSaveAudit(StringTable.Get(1115530322), code);
                }
            }

            // These fields become the baseline that TrySave and SaveEditedEntry compare against on
            // the next save. LoadDocument then reloads the saved number.
            currentCode = code;
            savedType = typeComboBox.Text;
            savedDate = documentDate.DateTime;
            channelText = categoryComboBox.Text;
            LoadDocument(code);

            text = string.Format(StringTable.Get(1114697822), code);
            message = text;
            if (showMessage)
            {
                // The year warning is appended to the success text only for interactive saves, and
                // only when showMessage is set.
                if (!isOpenedByCode)
                {
                    string periodWarning = auditTrail.BuildYearWarning(transferDate);
                    if (periodWarning != string.Empty)
                    {
                        text += periodWarning;
                    }
                }
                ShowSaveInfo(text);
            }

            // After a successful insert the form switches to Delete mode, and printCount is reset,
            // which WriteTransferJournal passes by ref.
            closeMode = ValueConverter.EditMode.Delete;
            ApplyModeButtons();
            CloseRelatedForms();
            if (!isOpenedByCode)
            {
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
            }
            printCount = 0;
            result = 0;
        }
        else
        {
            // -2 from Commit moves the form into Update mode. Any commit failure returns 1 with the
            // commit error in message.
            if (commitResult == -2)
            {
                closeMode = ValueConverter.EditMode.Update;
            }
            result = 1;
            text = string.Format(StringTable.Get(1115366870), code);
            if (showMessage)
            {
                ErrorReporter.Show(text, commitError);
            }
            message = commitError;
        }

        return result;
    }

    /// <summary>
    /// Updates the header in place, keyed by currentCode so a renumbered document still matches its
    /// stored row. It loads the saved lines to reverse and delete any missing from the grid. It
    /// then updates, inserts or reposts grid lines by status and commits everything in one batch.
    /// Returns follow the same 0, 1 and -1 scheme as SaveNewEntry. A failed commit here leaves
    /// closeMode unchanged.
    /// </summary>
    private int SaveEditedEntry(string code, DataTable entries, bool showMessage, ref string message)
    {
        int result = -1;
        string text;
        bool isTypeA = documentType.Equals(DocumentTypes.KeyGroupA);
        bool isTypeB = documentType.Equals(DocumentTypes.KeyGroupB);
        bool isTypeC = documentType.Equals(DocumentTypes.KeyGroupC);
        bool isTypeD = documentType.Equals(DocumentTypes.KeyGroupD);
        bool postImmediately = AppSettings.CurrentPostingMode == AppSettings.PostingMode.Immediate;
        bool postDeferred = AppSettings.CurrentPostingMode == AppSettings.PostingMode.Deferred;

        // The special number that SaveNewEntry regenerates is refused on an edit. The warning
        // appears only on interactive forms, but message is always set.
        if (documentNumber.Text.Trim().ToUpper() == StringTable.Get(1114698587))
        {
            text = string.Format(StringTable.Get(1114697783), code);
            message = text;
            if (!isOpenedByCode)
            {
                ShowSaveWarning(text);
                documentNumber.Focus();
            }
            return result;
        }

        // If the stored document is gone the form moves to View (cleared and locked), so it cannot save again.
        if (dataGateway.CheckExists(lockKey, StringTable.Get(1114679816), currentCode) == 0)
        {
            ShowSaveWarning(string.Format(StringTable.Get(1114697974), currentCode));
            closeMode = ValueConverter.EditMode.View;
            ApplyModeButtons();
            return result;
        }

        // Renumbering needs a number free in both tables. Documents with stock items cannot be
        // renumbered at all, and the field is reset to currentCode.
        if (!code.Equals(currentCode))
        {
            if (dataGateway.CheckExists(lockKey, StringTable.Get(1114679816), code) == 1
                || dataGateway.CheckExists(baseTitle, StringTable.Get(1114679816), code) == 1)
            {
                ShowSaveWarning(string.Format(StringTable.Get(1114698582), code));
                documentNumber.Focus();
                return result;
            }
            if (ValueConverter.HasStockItems(entries))
            {
                ShowSaveWarning(string.Format(StringTable.Get(1115378914), code));
                documentNumber.Focus();
                documentNumber.Text = currentCode;
                return result;
            }
        }

        // Unlike the insert path, this keeps the picked time of day but drops anything below whole
        // seconds.
        DateTime picked = documentDate.DateTime;
        DateTime transferDate = new DateTime(picked.Year, picked.Month, picked.Day, picked.Hour, picked.Minute, picked.Second);

        // For stock lines, FindEarlierAmount is checked first and FindGreaterDateRecord only when
        // that returns nothing. The first non-empty text stops the save.
        if (ValueConverter.HasStockItems(entries))
        {
            text = auditTrail.FindEarlierAmount(detailTable, transferDate);
            if (text == string.Empty)
            {
                text = auditTrail.FindGreaterDateRecord(detailTable, transferDate);
            }
            if (text != string.Empty)
            {
                message = text;
                if (showMessage)
                {
                    ShowSaveInfo(text);
                }
                return result;
            }
        }

        // This date check runs for every edit, with or without stock items, and is keyed on the
        // stored number.
        text = auditTrail.FindEarlierRecord(currentCode, transferDate, documentType);
        if (text != string.Empty)
        {
            message = text;
            if (showMessage)
            {
                ShowSaveWarning(text);
            }
            return result;
        }

        // The year warning is only advisory here. It is shown, but the save continues.
        if (!isOpenedByCode)
        {
            string periodWarning = auditTrail.BuildYearWarning(transferDate);
            if (periodWarning != string.Empty)
            {
                ShowSaveWarning(periodWarning);
            }
        }

        RecordWriter3 writer = new RecordWriter3();
        writer.Begin();
        writer.Start(RecordWriter3.BatchAction.Update, lockKey);
        writer.Add(StringTable.Get(1114679816), code);
        writer.Add(StringTable.Get(1114686090), transferDate);
        writer.Add(StringTable.Get(1114682231), documentType);
        writer.Add(StringTable.Get(1115362039), typeComboBox.EditValue);
        writer.Add(StringTable.Get(1115361941), categoryComboBox.EditValue);
        writer.Add(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
        writer.Add(StringTable.Get(1115372513), totalAmount);
        // Status and edit timestamp are updated only for interactive edits.
        if (!isOpenedByCode)
        {
            writer.Add(StringTable.Get(1114698111), statusText.EditValue);
            writer.Add(StringTable.Get(1114681700), DateTime.Now);
        }
        writer.Add(StringTable.Get(1114698692), AppSettings.UserName);
        // Type D writes its extra fields, and every other type has them set to null.
        if (isTypeD)
        {
            writer.Add(StringTable.Get(1115531206), extraCombo.EditValue);
            writer.Add(StringTable.Get(1115531241), false);
        }
        else
        {
            writer.Add(StringTable.Get(1115531206), null);
            writer.Add(StringTable.Get(1115531241), null);
        }
        AddAccountAndApproval(writer);
        // The update matches on currentCode, not on the new code, so the stored row is found even
        // when the number changes.
        writer.Where(StringTable.Get(1114679816), StringTable.Get(1114673589), currentCode, string.Empty);
        writer.Queue();

        if (!isOpenedByCode)
        {
            ValueConverter.SetProgress(20);
        }

        DataTable savedTable = null;
        // The same writer runs a query that loads the stored lines of currentCode into savedTable.
        // A positive return from Fill stops the save with -1 and no message.
        writer.Start(RecordWriter3.BatchAction.Query);
        writer.SetQuery(StringTable.Get(1115530345));
        writer.Add(StringTable.Get(1114679816), currentCode);
        if (writer.Fill(ref savedTable) > 0)
        {
            return result;
        }

        string typeCode = typeComboBox.EditValue.ToString();
        string categoryCode = categoryComboBox.EditValue.ToString();
        int processed = 0;

        // Stored lines whose id no longer appears in the grid are reversed and then deleted. Lines
        // still present are skipped here and handled in the grid loop below.
        if (savedTable != null)
        {
            foreach (DataRow savedRow in savedTable.Rows)
            {
                string rowId = ValueConverter.ToText(savedRow[StringTable.Get(1114679833)]);
                if (ValueConverter.FindRowIndex(entries, StringTable.Get(1114679833), rowId) != -1)
                {
                    continue;
                }

                string item = ValueConverter.ToText(savedRow[StringTable.Get(1114663675)]);
                string unit = ValueConverter.ToText(savedRow[StringTable.Get(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                string rowType = ValueConverter.ToText(savedRow[StringTable.Get(1114682231)]);
                decimal secondQuantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]);
                string savedCode = ValueConverter.ToText(savedRow[StringTable.Get(1114679816)]);

                if (isTypeA || isTypeB || isTypeC || isTypeD)
                {
                    // Immediate reversal depends on type. A undoes the transfer: a stored quantity
                    // of 4 posts +4 to savedType and -4 to channelText, and it also removes
                    // serials and movement. C removes the movement and posts a negative quantity
                    // to channelText. B removes serials and movement and posts the quantity back
                    // to savedType. D removes serial returns and posts a negative quantity to
                    // savedType.
                    if (postImmediately)
                    {
                        if (isTypeA)
                        {
                            amountCalculator.PostStockTransfer(item, savedType, unit, quantity, secondQuantity, false,
                                channelText, unit, decimal.MinusOne * quantity, secondQuantity, rowType, false, ref writer);
                            amountCalculator.DeleteSerials(rowId, savedCode, item, ref writer);
                            amountCalculator.RemoveMovement(rowId, savedCode, documentType, PriceCalculator3.PostingKind.Reversal, ref writer);
                        }
                        else if (isTypeC)
                        {
                            amountCalculator.RemoveMovement(rowId, savedCode, documentType, PriceCalculator3.PostingKind.Reversal, ref writer);
                            amountCalculator.PostStockMovement(item, channelText, unit, decimal.MinusOne * quantity, secondQuantity, rowType, false, ref writer);
                        }
                        else if (isTypeB)
                        {
                            amountCalculator.DeleteSerials(rowId, savedCode, item, ref writer);
                            amountCalculator.RemoveMovement(rowId, savedCode, documentType, PriceCalculator3.PostingKind.Reversal, ref writer);
                            amountCalculator.PostStockMovement(item, savedType, unit, quantity, secondQuantity, rowType, false, ref writer);
                        }
                        else
                        {
                            amountCalculator.DeleteSerialReturns(rowId, savedCode, item, ref writer);
                            amountCalculator.PostStockMovement(item, savedType, unit, decimal.MinusOne * quantity, secondQuantity, rowType, false, ref writer);
                        }
                    }
                    else if (postDeferred)
                    {
                        // Deferred posting reverses the line with a periodic transfer of the
                        // negated quantity.
                        amountCalculator.PostPeriodicTransfer(rowId, code, typeCode, categoryCode, item, quantity * decimal.MinusOne, unit, ref writer);
                    }
                }

                // The delete is queued after the postings, in the same batch.
                writer.Start(RecordWriter3.BatchAction.Delete, insertProcedure);
                writer.Where(StringTable.Get(1114679833), StringTable.Get(1114673589), rowId, string.Empty);
                writer.Queue();

                processed++;
                if (!isOpenedByCode)
                {
                    ValueConverter.UpdateProgress(entries.Rows.Count, processed, 20, 20);
                }
            }
        }

        // The grid loop runs only when savedTable was filled. The progress counter restarts at 0.
        if (savedTable != null)
        {
            processed = 0;
            foreach (DataRow row in entries.Rows)
            {
                string rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                string rowStatus = ValueConverter.ToText(row[StringTable.Get(1114638846)]);

                // Rows with this status are updated in place. The stored row is looked up by id to
                // get the old item, unit and quantities, and that row is expected to exist.
                if (rowStatus.Equals(StringTable.Get(1114642200)))
                {
                    DataRow savedRow = ValueConverter.FindRow(savedTable, StringTable.Get(1114679833), rowId);
                    string oldItem = ValueConverter.ToText(savedRow[StringTable.Get(1114663675)]);
                    string item = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                    string oldUnit = ValueConverter.ToText(savedRow[StringTable.Get(1114663655)]);
                    string unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                    decimal oldQuantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                    decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                    string rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                    string serialFlag = ValueConverter.ToText(row[StringTable.Get(1114769599)]);
                    decimal oldSecondQuantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]);
                    decimal secondQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);

                    writer.Start(RecordWriter3.BatchAction.Update, insertProcedure);
                    writer.Add(StringTable.Get(1114679833), rowId);
                    writer.Add(StringTable.Get(1114679816), code);
                    writer.Add(StringTable.Get(1114698683), ValueConverter.ToInt32(row[StringTable.Get(1114698683)]));
                    writer.Add(StringTable.Get(1114663675), item);
                    writer.Add(StringTable.Get(1114698715), quantity);
                    writer.Add(StringTable.Get(1114663655), unit);
                    writer.Add(StringTable.Get(1114681700), DateTime.Now);
                    writer.Add(StringTable.Get(1114959212), secondQuantity);
                    writer.Add(StringTable.Get(1115415788), ValueConverter.ToText(row[StringTable.Get(1115415788)]));
                    writer.Add(StringTable.Get(1114887458), ValueConverter.ToDbValue(row[StringTable.Get(1114887458)]));
                    writer.Add(StringTable.Get(1114771203), ValueConverter.ToText(row[StringTable.Get(1114771203)]));
                    writer.Where(StringTable.Get(1114679833), StringTable.Get(1114673589), rowId, string.Empty);
                    writer.Queue();

                    // Immediate posting makes two transfers. The first returns the old quantity to
                    // savedType and takes the new one from the current type. The second takes the
                    // old quantity from channelText and adds the new one to the current category.
                    // For example, old 5 and new 3 post +5 savedType, -3 current type, -5
                    // channelText and +3 current category.
                    if (isTypeA || isTypeB || isTypeD)
                    {
                        if (postImmediately)
                        {
                            amountCalculator.PostStockTransfer(item, savedType, oldUnit, oldQuantity, oldSecondQuantity, false,
                                typeComboBox.Text, unit, decimal.MinusOne * quantity, secondQuantity, rowType, true, ref writer);
                            amountCalculator.PostStockTransfer(item, channelText, oldUnit, decimal.MinusOne * oldQuantity, oldSecondQuantity, false,
                                categoryComboBox.Text, unit, quantity, secondQuantity, rowType, false, ref writer);
                            if (serialFlag.Equals(StringTable.Get(1114674954)))
                            {
                                PostEntrySerials(isTypeD, rowId, code, transferDate, rowType, item, quantity, unit, secondQuantity, ref writer);
                            }
                        }
                        else if (postDeferred)
                        {
                            // Deferred posting reverses the old item, quantity and unit, then
                            // posts the new ones.
                            amountCalculator.PostPeriodicTransfer(rowId, code, typeCode, categoryCode, oldItem, oldQuantity * decimal.MinusOne, oldUnit, ref writer);
                            amountCalculator.PostPeriodicTransfer(rowId, code, typeCode, categoryCode, item, quantity, unit, ref writer);
                        }
                    }
                }
                else if (rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    string item = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                    string unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                    decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                    string rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                    string serialFlag = ValueConverter.ToText(row[StringTable.Get(1114769599)]);
                    decimal secondQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);
                    // A new line gets the number as a prefix, as on the new path. The deferred
                    // call below passes the prefixed row id too.
                    string newRowId = code + rowId;

                    QueueEntryInsert(writer, row, newRowId, code, secondQuantity);

                    if (isTypeA || isTypeB || isTypeD)
                    {
                        if (postImmediately)
                        {
                            amountCalculator.PostStockTransfer(item, typeComboBox.Text, unit, decimal.MinusOne * quantity, secondQuantity, true,
                                categoryComboBox.Text, unit, quantity, secondQuantity, rowType, false, ref writer);
                            if (serialFlag.Equals(StringTable.Get(1114674954)))
                            {
                                PostEntrySerials(isTypeD, newRowId, code, transferDate, rowType, item, quantity, unit, secondQuantity, ref writer);
                            }
                        }
                        else if (postDeferred)
                        {
                            amountCalculator.PostPeriodicTransfer(newRowId, code, typeCode, categoryCode, item, quantity, unit, ref writer);
                        }
                    }
                }
                else if (rowStatus.Equals(StringTable.Get(1115302977)))
                {
                    string item = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                    string unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                    decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                    string rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                    string serialFlag = ValueConverter.ToText(row[StringTable.Get(1114769599)]);
                    decimal serialQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1115372093)]);

                    if ((isTypeA || isTypeB || isTypeC || isTypeD)
                        && postImmediately
                        && serialFlag.Equals(StringTable.Get(1114674954)))
                    {
                        PostEntrySerials(isTypeD, rowId, code, transferDate, rowType, item, quantity, unit, serialQuantity, ref writer);
                    }
                }
                else
                {
                    string rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                    string serialFlag = ValueConverter.ToText(row[StringTable.Get(1114769599)]);
                    decimal secondQuantity = ValueConverter.ToDecimal(row[StringTable.Get(1114959212)]);

                    writer.Start(RecordWriter3.BatchAction.Update, insertProcedure);
                    writer.Add(StringTable.Get(1114679833), rowId);
                    writer.Add(StringTable.Get(1114698683), ValueConverter.ToInt32(row[StringTable.Get(1114698683)]));
                    writer.Where(StringTable.Get(1114679833), StringTable.Get(1114673589), rowId, string.Empty);
                    writer.Queue();

                    if ((!savedDate.Equals(documentDate.DateTime) || !currentCode.Equals(documentNumber.Text))
                        && serialFlag.Equals(StringTable.Get(1114674954))
                        && postImmediately
                        && !isOpenedByCode)
                    {
                        PostEntrySerials(false, rowId, code, transferDate, rowType,
                            ValueConverter.ToText(row[StringTable.Get(1114663675)]),
                            ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]),
                            ValueConverter.ToText(row[StringTable.Get(1114663655)]),
                            secondQuantity, ref writer);
                    }
                }

                processed++;
                if (!isOpenedByCode)
                {
                    ValueConverter.UpdateProgress(entries.Rows.Count, processed, 20, 80);
                }
            }
        }

        if (!isOpenedByCode)
        {
            ValueConverter.SetProgress(100);
        }

        // From here the order matches the insert path: renumber, detail sync and ledger. The
        // ledger gets both the new number and the stored number, and a null writer means failure
        // with 1.
        if (!currentCode.Equals(code))
        {
            documentLock.BuildUpdateCommand(currentCode, code, ref writer);
        }
        SyncDetailRows(ref writer);
        if (postImmediately && writer != null)
        {
            WriteLedgerEntries(code, currentCode, string.Empty, ref writer);
        }
        if (writer == null)
        {
            message = string.Format(StringTable.Get(1115366870), code);
            if (showMessage)
            {
                ErrorReporter.Show(message, string.Empty);
            }
            return 1;
        }
        // Types A, B and D also get their header rewritten under the stored number before the
        // journal.
        if (isTypeA || isTypeB || isTypeD)
        {
            lookupService.WriteHeader(currentCode, ref writer);
        }
        WriteTransferJournal(code, transferDate, ref writer);

        string commitError;
        int commitResult = writer.Commit(out commitError);
        writer = null;

        if (commitResult == 0)
        {
            if (!isOpenedByCode)
            {
                if (isTypeA)
                {
                    WriteSaveAudit(StringTable.Get(1115530591), code);
                }
                else if (isTypeB)
                {
                    WriteSaveAudit(StringTable.Get(1115530621), code);
                }
                else if (isTypeD)
                {
                    WriteSaveAudit(StringTable.Get(1115530514), code);
                }
            }

            currentCode = code;
            savedType = typeComboBox.Text;
            channelText = categoryComboBox.Text;
            savedDate = documentDate.DateTime;
            // Unlike the insert path, reloading and closing related forms happen only for
            // interactive edits.
            if (!isOpenedByCode)
            {
                LoadDocument(code);
            }

            text = string.Format(StringTable.Get(1114697822), code);
            message = text;
            if (showMessage)
            {
                if (!isOpenedByCode)
                {
                    string periodWarning = auditTrail.BuildYearWarning(transferDate);
                    if (periodWarning != string.Empty)
                    {
                        text += periodWarning;
                    }
                }
                ShowSaveInfo(text);
            }

            closeMode = ValueConverter.EditMode.Delete;
            ApplyModeButtons();
            if (!isOpenedByCode)
            {
                CloseRelatedForms();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
            }
            result = 0;
        }
        else
        {
            result = 1;
            text = string.Format(StringTable.Get(1115366870), code);
            message = commitError;
            if (showMessage)
            {
                ErrorReporter.Show(text, commitError);
            }
        }

        return result;
    }

    /// <summary>
    /// Queues one line insert, copying the grid row's columns plus a fresh timestamp. The caller
    /// supplies rowId and secondQuantity, so both save paths can pass the number-prefixed id.
    /// </summary>
    private void QueueEntryInsert(RecordWriter3 writer, DataRow row, string rowId, string code, decimal secondQuantity)
    {
        writer.Start(RecordWriter3.BatchAction.Insert, insertProcedure);
        writer.Add(StringTable.Get(1114679833), rowId);
        writer.Add(StringTable.Get(1114698683), ValueConverter.ToInt32(row[StringTable.Get(1114698683)]));
        writer.Add(StringTable.Get(1114679816), code);
        writer.Add(StringTable.Get(1114663675), ValueConverter.ToText(row[StringTable.Get(1114663675)]));
        writer.Add(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
        writer.Add(StringTable.Get(1114663655), ValueConverter.ToText(row[StringTable.Get(1114663655)]));
        writer.Add(StringTable.Get(1114681700), DateTime.Now);
        writer.Add(StringTable.Get(1114959212), secondQuantity);
        writer.Add(StringTable.Get(1115415788), ValueConverter.ToText(row[StringTable.Get(1115415788)]));
        writer.Add(StringTable.Get(1114887458), ValueConverter.ToDbValue(row[StringTable.Get(1114887458)]));
        writer.Add(StringTable.Get(1114771203), ValueConverter.ToText(row[StringTable.Get(1114771203)]));
        writer.Queue();
    }

    /// <summary>
    /// Adds columns to the header statement still open on the writer, so it must run before that
    /// statement's Queue. Types B and D take the account lookup. Type A with linked accounts takes
    /// lastMessage from TrySave. The approval reference is added only when non-empty.
    /// </summary>
    private void AddAccountAndApproval(RecordWriter3 writer)
    {
        if (documentType.Equals(DocumentTypes.KeyGroupB) || documentType.Equals(DocumentTypes.KeyGroupD))
        {
            writer.Add(StringTable.Get(1114650956), accountLookUp.EditValue);
        }
        else if (documentType.Equals(DocumentTypes.KeyGroupA) && AppSettings.LinkAccounts)
        {
            writer.Add(StringTable.Get(1114650956), lastMessage);
        }
        if (!string.IsNullOrEmpty(approvalReference))
        {
            writer.Add(StringTable.Get(1114698643), approvalReference);
        }
    }

    /// <summary>
    /// asReturn selects serial returns over serials. Both calls use the type code currently in the
    /// combo, not savedType. The insert path always passes false, and the edit path passes isTypeD.
    /// </summary>
    private void PostEntrySerials(bool asReturn, string rowId, string code, DateTime transferDate, string rowType,
        string item, decimal quantity, string unit, decimal secondQuantity, ref RecordWriter3 writer)
    {
        string typeCode = typeComboBox.EditValue.ToString();
        if (asReturn)
        {
            amountCalculator.PostSerialReturns(rowId, code, transferDate, documentType, rowType, typeCode, item, quantity, unit, secondQuantity, ref writer);
        }
        else
        {
            amountCalculator.PostSerials(rowId, code, transferDate, documentType, rowType, typeCode, item, quantity, unit, secondQuantity, ref writer);
        }
    }

    /// <summary>
    /// Writes the journal only for type A with linked accounts, and for types B and D. Nothing is
    /// written when the posted total is zero or negative. The account comes from lastMessage for
    /// type A and from the account lookup otherwise. The total fills the single non-empty amount
    /// slot of WriteEntryLines, and printCount is passed by ref.
    /// </summary>
    private void WriteTransferJournal(string code, DateTime transferDate, ref RecordWriter3 writer)
    {
        bool isTypeA = documentType.Equals(DocumentTypes.KeyGroupA);
        if (isTypeA)
        {
            if (!AppSettings.LinkAccounts)
            {
                return;
            }
        }
        else if (!documentType.Equals(DocumentTypes.KeyGroupB) && !documentType.Equals(DocumentTypes.KeyGroupD))
        {
            return;
        }

        decimal postedTotal = amountCalculator.GetPostedTotal(code, StringTable.Get(1114679479), decimal.One, string.Empty, string.Empty, ref writer);
        if (postedTotal <= decimal.Zero)
        {
            return;
        }

        string description = descriptionEdit.Text;
        string account = isTypeA ? lastMessage : Convert.ToString(accountLookUp.EditValue);
        PostEntryLines(ref writer, description, StringTable.Get(1114680627), StringTable.Get(1114675130), transferDate);
        lookupService.WriteEntryLines(
            string.Empty, decimal.Zero, string.Empty, ref printCount,
            string.Empty, decimal.Zero, string.Empty, 0,
            string.Empty, decimal.Zero, string.Empty, 0,
            false, string.Empty, string.Empty, 0,
            string.Empty, decimal.Zero, string.Empty, 0,
            string.Empty, decimal.Zero, string.Empty, 0,
            string.Empty, decimal.Zero, string.Empty, 0,
            string.Empty, decimal.Zero, string.Empty, 0,
            string.Empty, decimal.Zero, string.Empty, 0,
            account, postedTotal, StringTable.Get(1114675178), 0,
            string.Empty, decimal.Zero, string.Empty, 0,
            code, StringTable.Get(1114674994), transferDate, StringTable.Get(1114679482), description,
            Convert.ToString(referenceEdit.EditValue), StringTable.Get(1114679479), decimal.One,
            JournalWriter3.TransferJournal, documentType, ref writer);
    }

    /// <summary>
    /// Records the save with the activity text, number, user, machine, database, time and approval
    /// reference.
    /// </summary>
    private void WriteSaveAudit(string activity, string code)
    {
        NoOpHelper.Log(NoOpHelper.AuditAction.SaveDocument, documentType, activity, string.Empty, code,
            NoOpHelper.AuditSource.Application, PermissionChecker.ChildSettings, AppSettings.UserName,
            ValueConverter.GetMachineName(), AppSettings.DatabaseName, DateTime.Now, AppInfo.ModuleName,
            Application.ProductVersion, approvalReference);
    }

    /// <summary>
    /// Both message helpers open a modal box titled AppInfo.Title and differ only in icon. They pay
    /// no attention to showMessage.
    /// </summary>
    private static void ShowSaveWarning(string text)
    {
        MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    private static void ShowSaveInfo(string text)
    {
        MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
}
