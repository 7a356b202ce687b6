/*
 * Saves the voucher shown in the form by validating its header and detail grid, then queuing
 * header, detail-line, stock and ledger commands on one RecordWriter3 batch that runs in a single
 * Execute call. In New mode it inserts the header and every grid row. In Open mode it updates the
 * header, deletes saved lines that are missing from the grid and rewrites the rest. Validation
 * failures return -1 before any batch runs. Success returns 0 and stores the number in
 * documentNumber and the category text in paymentMode, which the next save in Open mode compares
 * and reverses against.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class EntryEditorForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns -1 when a check stops the save or when Execute fails in Open mode, 0 after a
    /// successful Execute, and 1 only when Execute fails in New mode. message stays empty on most
    /// early returns. It is set by ValidateStartDate, by the Open-mode placeholder and
    /// earlier-record checks, and on Execute with either the success text or the error text.
    /// showMessage governs only some message boxes; most field checks show their box regardless.
    /// </summary>
    private int SaveEntry(bool showMessage, out string message)
    {
        message = string.Empty;
        RecordWriter3 editQuery;
        string mSg;
        RecordWriter3 query;
        string entryNumber;
        // result keeps -1 until a batch executes, and every early return below hands it back
        // unchanged.
        int result = -1;
        // The edit permission is asked only for an existing voucher (Open), outside silent mode,
        // and when the voucher is not a credit note. On this path CheckPermission assigns
        // authorizationCode through its out parameter. On every other path the field keeps its
        // earlier value, which later goes into the header only when it is non-empty.
        if (editState == ValueConverter.EditMode.Open && !isSilent && !isCreditNote && !accessChecker.CheckPermission(StringTable.ains(1115470293), PermissionChecker.AccessLevel.Edit, true, out authorizationCode))
        {
            return result;
        }

        // The module-open check runs in every mode, silent saves included, and is built from the
        // session and the initialized flag; a closed module stops the save with -1.
        AccessChecker4 periodGuard = new AccessChecker4(ConfigValues.Session, initialized);
        if (!periodGuard.IsModuleOpen(formTitle, StringTable.ains(1114684745), StringTable.ains(1114687429), currentMode))
        {
            return result;
        }

        // ResetLayout runs before any validation, so it happens even when a later check rejects
        // the save.
        ResetLayout();

        mSg = string.Empty;

        int status = -1;
        string errorText = string.Empty;
        // entryNumber is the trimmed code text. In New mode it may be replaced after
        // LoadRecordNumber, and after a successful save it becomes documentNumber.
        entryNumber = codeEdit.Text.Trim();
        // The date check is the only field check that receives showMessage and returns its text
        // through message; the field checks right after it always show a box and leave message
        // empty.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, showMessage, out message))
        {
            return result;
        }

        // An empty or all-whitespace code is refused here. The placeholder code passes this check
        // and is handled separately by each mode further down.
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            mSg = StringTable.ains(1114699216);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            codeEdit.EditValue = entryNumber;
            return result;
        }

        if (dateEdit.EditValue == null)
        {
            mSg = StringTable.ains(1114699253);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEdit.Focus();
            return result;
        }

        // Convert.ToString turns a null EditValue into an empty string, so a missing account and a
        // blank one are both refused.
        if (Convert.ToString(accountLookup.EditValue).Trim().Equals(string.Empty))
        {
            mSg = StringTable.ains(1115387316);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            accountLookup.Focus();
            return result;
        }

        if (categoryCombo.EditValue == null)
        {
            mSg = StringTable.ains(1114698445);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            categoryCombo.Focus();
            return result;
        }

        // Both totals come from the editors through Convert.ToDecimal, which yields 0 for a null
        // value, so an empty quantity editor fails the first check. The quantity total must be
        // above zero and may not exceed the value total: 10 against a value total of 8 is refused,
        // while 8 against 10 passes.
        decimal quantityTotal = Convert.ToDecimal(totalQuantityEdit.EditValue);
        decimal valueTotal = Convert.ToDecimal(totalValueEdit.EditValue);
        if (quantityTotal <= decimal.Zero)
        {
            mSg = StringTable.ains(1115524550);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        if (quantityTotal > valueTotal)
        {
            mSg = StringTable.ains(1115524491);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // The grid's DataSource is cast directly, so a source of any other type raises
        // InvalidCastException here. A null source and a table without rows show the same message.
        DataTable detailTable = (DataTable)detailGrid.DataSource;
        if (detailTable == null)
        {
            mSg = StringTable.ains(1114645555);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            detailGrid.Focus();
            return result;
        }

        if (detailTable.Rows.Count == 0)
        {
            mSg = StringTable.ains(1114645555);
            MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            detailGrid.Focus();
            return result;
        }

        // Category rights are not checked in silent mode. In Open (edit) mode they are checked only when
        // the category differs from the one saved last; a new voucher is always checked.
        if (!isSilent)
        {
            // paymentMode holds the category text stored at the last successful save, so an empty
            // paymentMode skips the rights check.
            if (editState == ValueConverter.EditMode.Open)
            {
                // Here EditValue is read with ToString, so it must not be null on this path; the
                // New branch reads it through Convert.ToString instead.
                if (paymentMode != string.Empty && categoryComboEdit.EditValue.ToString() != paymentMode)
                {
                    // IsStatusPositiveAlt decides whether the chosen category may be used. The
                    // refusal text wraps the category value between two table strings.
                    bool allowed = comboBinder.IsStatusPositiveAlt(categoryComboEdit.EditValue.ToString());
                    mSg = string.Empty;
                    if (!allowed)
                    {
                        mSg = StringTable.ains(1115372171) + categoryComboEdit.EditValue.ToString() + StringTable.ains(1115372361);
                        MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
            }
            else
            {
                bool allowed = comboBinder.IsStatusPositiveAlt(Convert.ToString(categoryComboEdit.EditValue));
                mSg = string.Empty;
                if (!allowed)
                {
                    mSg = StringTable.ains(1115372171) + Convert.ToString(categoryComboEdit.EditValue) + StringTable.ains(1115372361);
                    MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return result;
                }
            }
        }

        // totalAmount collects the rounded line totals of the grid rows and later overwrites the
        // header amount columns. Both branches replace the DateTime.Now default of entryDate
        // before using it. processed counts rows for the progress bar.
        decimal totalAmount = default(decimal);
        DateTime entryDate = DateTime.Now;
        int processed = 0;

        // New voucher: the number is resolved and checked for duplicates, then the header insert,
        // one insert plus postings per grid row, the header total update and the ledger lines are
        // queued, followed by one Execute.
        if (editState == ValueConverter.EditMode.New)
        {
            // When the code equals the placeholder string, LoadRecordNumber fills codeEdit with a
            // number and entryNumber is re-read from it. Any other typed number is used as it is.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                LoadRecordNumber();
                entryNumber = codeEdit.Text.Trim();
            }

            // The number must be free in both the formTitle table and the headerText table.
            // RecordExists returning 1 for either one stops the save and names the number; any
            // other status lets the save go on.
            status = database.RecordExists(formTitle, StringTable.ains(1114679816), entryNumber);
            if (status == 1)
            {
                mSg = string.Format(StringTable.ains(1114698582), entryNumber);
                MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return result;
            }

            status = database.RecordExists(headerText, StringTable.ains(1114679816), entryNumber);
            if (status == 1)
            {
                mSg = string.Format(StringTable.ains(1114698582), entryNumber);
                MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return result;
            }

            // With an editable picker, the stored time is the picked calendar day combined with
            // the current clock time, so a picked day saved at 14:05:09 is stored as that day at
            // 14:05:09. A read-only picker takes GetDatabaseTime as a whole.
            if (!dateEdit.Properties.ReadOnly)
            {
                int years = dateEdit.DateTime.Year;
                int month = dateEdit.DateTime.Month;
                int days = dateEdit.DateTime.Day;
                int hours = DateTime.Now.Hour;
                int minutes = DateTime.Now.Minute;
                int seconds = DateTime.Now.Second;
                entryDate = new DateTime(years, month, days, hours, minutes, seconds);
            }
            else
            {
                entryDate = amountCalculator.GetDatabaseTime();
            }

            // Commands are queued on one RecordWriter3. Each starts with Begin, takes SetValue
            // pairs and ends with EndCommand, and nothing reaches the database until Execute. The
            // header insert is queued first, and every detail and posting command after it joins
            // the same batch.
            query = new RecordWriter3();
            query.Reset();
            query.Begin(RecordWriter3.BatchAction.Insert, formTitle);
            query.SetValue(StringTable.ains(1114679816), entryNumber);
            query.SetValue(StringTable.ains(1114698511), codeBox.EditValue);
            query.SetValue(StringTable.ains(1115361941), categoryComboEdit.EditValue);
            query.SetValue(StringTable.ains(1114686090), entryDate);
            query.SetValue(StringTable.ains(1114682231), currentMode);
            query.SetValue(StringTable.ains(1114698741), accountLookup.EditValue);
            query.SetValue(StringTable.ains(1115372528), descriptionEdit.EditValue);
            query.SetValue(StringTable.ains(1114641069), categoryCombo.EditValue);
            query.SetValue(StringTable.ains(1114698528), factorBox.EditValue);
            // noteEdit.EditValue is read with ToString, so the note editor must hold a non-null
            // value.
            query.SetValue(StringTable.ains(1114686122), noteEdit.EditValue.ToString());
            // totalQuantity and totalValue are fields; they are not the quantityTotal and
            // valueTotal locals checked above.
            query.SetValue(StringTable.ains(1115372513), totalQuantity);
            query.SetValue(StringTable.ains(1115372433), totalValue);
            // Both amount columns first take the editor's amount. The Update queued after the line
            // loop replaces them with totalAmount.
            query.SetValue(StringTable.ains(1114645807), amountEdit.EditValue);
            query.SetValue(StringTable.ains(1115372470), amountEdit.EditValue);
            query.SetValue(StringTable.ains(1114698696), categoryEdit.EditValue);
            query.SetValue(StringTable.ains(1114681700), DateTime.Now);
            query.SetValue(StringTable.ains(1115372455), companySettingTwo);
            query.SetValue(StringTable.ains(1115417890), filterCriteria);
            query.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            query.SetValue(StringTable.ains(1114928486), ValueConverter.GetMachineName());
            query.SetValue(StringTable.ains(1114887335), distributionModeBox.EditValue);
            // The authorization column is set only when a code exists, so an empty code leaves
            // that column out of the insert.
            if (!string.IsNullOrEmpty(authorizationCode))
            {
                query.SetValue(StringTable.ains(1114698643), authorizationCode);
            }

            query.EndCommand();
            if (!isSilent)
            {
                // Outside silent mode the progress bar moves to 20 after the header, and the line
                // loop then reports between 20 and 80.
                ValueConverter.SetProgress(20);
            }

            // Each grid row, taken in table order, becomes one detail insert plus its posting
            // commands.
            foreach (DataRow row in detailTable.Rows)
            {
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                string unitCode = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                string lineMode = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                // lineKey joins the voucher number with the row's own key text, so number A1 and
                // row key 3 give A13. The same string serves as this row's posting key.
                string lineKey = entryNumber + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                decimal lineFactor = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
                decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]);
                decimal lineAmount = default(decimal);
                decimal lineTotal = default(decimal);
                decimal unitPrice = default(decimal);
                // LoadAmountByCodes receives the batch by ref. It takes the row's two code columns
                // and the trimmed description, returns the amount, and may add commands to the
                // batch.
                lineAmount = LoadAmountByCodes(ref query, ValueConverter.ToText(row[StringTable.ains(1115372050)]), descriptionEdit.Text.Trim(), ValueConverter.ToText(row[StringTable.ains(1114663214)]));
                decimal firstExtra = default(decimal);
                decimal secondExtra = default(decimal);
                string postingKey = lineKey;
                // Lines with a quantity of zero or less keep a price and total of zero and add
                // nothing to totalAmount. For example, an amount of 120, a conversion of 12 and a
                // quantity of 5 give a price of 10 and a total of 50, each rounded to MoneyRoundingDecimals places.
                if (quantity > decimal.Zero)
                {
                    // conversion must be non-zero for any row with a positive quantity, because
                    // decimal division by zero throws DivideByZeroException and ends the save
                    // before Execute.
                    unitPrice = lineAmount / conversion;
                    unitPrice = Math.Round(unitPrice, AppSettings.MoneyRoundingDecimals);
                    // On this path the price is rounded before the multiplication. The Open-mode
                    // update paths multiply the unrounded price and round only the total.
                    lineTotal = unitPrice * quantity;
                    lineTotal = Math.Round(lineTotal, AppSettings.MoneyRoundingDecimals);
                }

                // The detail insert goes to detailStatement. Most values are read again from the
                // row rather than from the locals; the price and total come from the calculation
                // above, and two columns are written as zero.
                query.Begin(RecordWriter3.BatchAction.Insert, detailStatement);
                query.SetValue(StringTable.ains(1114679833), lineKey);
                query.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                query.SetValue(StringTable.ains(1114679816), entryNumber);
                query.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                query.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                query.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                query.SetValue(StringTable.ains(1115524478), ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]));
                query.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                query.SetValue(StringTable.ains(1114663786), unitPrice);
                query.SetValue(StringTable.ains(1114760780), 0);
                query.SetValue(StringTable.ains(1114637804), lineTotal);
                query.SetValue(StringTable.ains(1114760759), 0);
                query.SetValue(StringTable.ains(1114681700), DateTime.Now);
                query.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                query.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                query.SetValue(StringTable.ains(1114959212), lineFactor);
                query.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                query.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                query.EndCommand();
                ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]);
                ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]);
                ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]);
                // Rows with a quantity of zero or less add nothing, because lineTotal keeps its
                // default of zero.
                totalAmount += lineTotal;
                // Standard posting queues the urd overload that takes the line factor, plus a
                // stock quantity posting for the category text. Extended queues only the shorter
                // urd overload, and any other mode posts neither. firstExtra and secondExtra are
                // always zero on this path.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    amountCalculator.urd(postingKey, entryNumber, entryDate, currentMode, categoryComboEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), unitPrice, firstExtra, secondExtra, lineFactor, ref query);
                    amountCalculator.PostStockQuantity(itemCode, categoryComboEdit.Text, unitCode, quantity, lineFactor, lineMode, false, ref query);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Extended)
                {
                    amountCalculator.urd(postingKey, entryNumber, entryDate, currentMode, categoryComboEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), unitPrice, firstExtra, secondExtra, ref query);
                }

                // ure runs for every row in any posting mode. It takes zero and the row quantity
                // in the two places where the Open branch passes the old and new quantities.
                amountCalculator.ure(ValueConverter.ToText(row[StringTable.ains(1115372050)]), descriptionEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]), decimal.Zero, ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ref query);
                processed++;
                if (!isSilent)
                {
                    // Progress receives the row count, the rows done so far and the bounds 20 and
                    // 80.
                    ValueConverter.UpdateProgress(detailTable.Rows.Count, processed, 20, 80);
                }
            }

            // This Update replaces both header amount columns with the summed line totals, so rows
            // of 50 and 25.5 give a header amount of 75.5. It is filtered on entryNumber, the
            // number that was just inserted.
            query.Begin(RecordWriter3.BatchAction.Update, formTitle);
            query.SetValue(StringTable.ains(1114645807), totalAmount);
            query.SetValue(StringTable.ains(1115372470), totalAmount);
            query.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), entryNumber, string.Empty);
            // documentNumber still holds the number the form had before this save. When it differs
            // from entryNumber, BuildUpdateCommand queues its commands with the old and the new
            // number.
            if (!documentNumber.Equals(entryNumber))
            {
                inventoryService.BuildUpdateCommand(documentNumber, entryNumber, ref query);
            }

            decimal journalAmount = default(decimal);
            string journalNote = string.Empty;
            journalAmount = totalAmount;
            journalNote = noteEdit.Text;
            // PostLines and WriteEntryLinesByMode add the ledger commands to the same batch.
            // totalAmount is the journal amount and the note text goes with it.
            PostLines(ref query, journalNote, StringTable.ains(1114680627), StringTable.ains(1114675178), entryDate);
            // Most arguments are empty strings and zeros. The filled ones are contactSettingTwo,
            // the journal amount, filterCriteria, the voucher number and date, the note, the three
            // header editor values, a JournalWriter3 setting and the mode. lineCounter is passed
            // by ref.
            ledgerPoster.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref lineCounter, contactSettingTwo, journalAmount, StringTable.ains(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, filterCriteria, string.Empty, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, entryNumber, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), journalNote, Convert.ToString(codeBox.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(factorBox.EditValue), JournalWriter3.SettingKeySeven, currentMode, ref query);

            // lineCounter is reset once the ledger commands are queued, so each save starts
            // counting from zero.
            lineCounter = 0;
            // Execute runs the whole batch and returns a status along with the error text, where 0
            // means success. The writer is then dropped, since every save builds a new one.
            status = query.Execute(out errorText);
            query = null;
            if (status == 0)
            {
                if (!isSilent)
                {
                    // The audit entry is written only after a successful Execute and only outside
                    // silent mode. It is tagged as a new voucher and carries authorizationCode.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.EntryVoucher, currentMode, StringTable.ains(1115523661), string.Empty, entryNumber, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationCode);
                }

                result = 0;
                // The Open branch of the next save compares against these two fields.
                // documentNumber finds the saved header and lines, and paymentMode is the category
                // under which old stock is reversed.
                documentNumber = entryNumber;
                paymentMode = categoryComboEdit.Text;
                if (!isSilent)
                {
                    LoadVoucherHeader(entryNumber);
                }

                // message receives the success text before the year warning is appended. Callers
                // therefore get the plain text, and only the box that is shown carries the
                // warning.
                mSg = string.Format(StringTable.ains(1114697822), entryNumber);
                message = mSg;
                if (showMessage)
                {
                    if (!isSilent)
                    {
                        string periodNote = comboBinder.BuildYearWarning(entryDate);
                        if (periodNote != string.Empty)
                        {
                            mSg += periodNote;
                        }
                    }

                    MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // After a successful insert the form switches to Edit. In this branch
                // CloseOpenDependents runs even in silent mode, unlike in the Open branch.
                editState = ValueConverter.EditMode.Edit;
                ApplyModeState();
                CloseOpenDependents();
                if (!isSilent)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
            }
            else
            {
                // A status of -2 switches the form to Open (edit), so the next save goes through the
                // update branch instead of inserting again.
                if (status == -2)
                {
                    editState = ValueConverter.EditMode.Open;
                }

                // A failed insert returns 1, leaves documentNumber and paymentMode untouched and
                // hands the error text back through message.
                result = 1;
                message = errorText;
                mSg = string.Format(StringTable.ains(1115366870), entryNumber);
                if (showMessage)
                {
                    ErrorReporter.Show(mSg, errorText);
                }
            }
        }
        else if (editState == ValueConverter.EditMode.Open)
        {
            // In Open (edit) mode the unassigned-number placeholder is refused instead of generating a
            // new number.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                // message is set and returned in every case; a silent save returns without a box
                // and without moving focus.
                mSg = string.Format(StringTable.ains(1114697783), entryNumber);
                message = mSg;
                if (!isSilent)
                {
                    MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                }

                return result;
            }

            // A status of 0 means the voucher no longer exists, so the form is cleared (Locked) and
            // nothing is written.
            status = database.RecordExists(formTitle, StringTable.ains(1114679816), documentNumber);
            if (status == 0)
            {
                // Locked is applied through ApplyModeState, and this box is shown even in silent
                // mode.
                mSg = string.Format(StringTable.ains(1114697974), documentNumber);
                MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                editState = ValueConverter.EditMode.Locked;
                ApplyModeState();
                return result;
            }

            // The duplicate checks run only when the number was changed; keeping the same number
            // skips them, since that number belongs to this voucher.
            if (!entryNumber.Equals(documentNumber))
            {
                status = database.RecordExists(formTitle, StringTable.ains(1114679816), entryNumber);
                if (status == 1)
                {
                    mSg = string.Format(StringTable.ains(1114698582), entryNumber);
                    MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                    return result;
                }

                status = database.RecordExists(headerText, StringTable.ains(1114679816), entryNumber);
                if (status == 1)
                {
                    mSg = string.Format(StringTable.ains(1114698582), entryNumber);
                    MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                    return result;
                }
            }

            // Unlike the New branch, the stored date keeps the picker's own time of day instead of
            // the current clock time.
            int editYears = dateEdit.DateTime.Year;
            int editMonth = dateEdit.DateTime.Month;
            int editDays = dateEdit.DateTime.Day;
            int editHours = dateEdit.DateTime.Hour;
            int editMinutes = dateEdit.DateTime.Minute;
            int editSeconds = dateEdit.DateTime.Second;
            entryDate = new DateTime(editYears, editMonth, editDays, editHours, editMinutes, editSeconds);

            // FindEarlierRecord receives the saved number, the new date and the mode. Any
            // non-empty text it returns stops the save before anything is written and is handed
            // back in message.
            mSg = comboBinder.FindEarlierRecord(documentNumber, entryDate, currentMode);
            if (mSg != string.Empty)
            {
                message = mSg;
                if (showMessage)
                {
                    MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                return result;
            }

            // The header update sets the number column to entryNumber but filters on
            // documentNumber, so a renumbered voucher is found by its old number. Every later
            // command that filters on the new number has to stay after this one in the batch.
            editQuery = new RecordWriter3();
            editQuery.Reset();
            editQuery.Begin(RecordWriter3.BatchAction.Update, formTitle);
            editQuery.SetValue(StringTable.ains(1114679816), entryNumber);
            editQuery.SetValue(StringTable.ains(1114686090), entryDate);
            editQuery.SetValue(StringTable.ains(1114682231), currentMode);
            editQuery.SetValue(StringTable.ains(1114698741), accountLookup.EditValue);
            editQuery.SetValue(StringTable.ains(1115372528), descriptionEdit.EditValue);
            editQuery.SetValue(StringTable.ains(1114641069), categoryCombo.EditValue);
            editQuery.SetValue(StringTable.ains(1114698528), factorBox.EditValue);
            editQuery.SetValue(StringTable.ains(1115361941), categoryComboEdit.EditValue);
            editQuery.SetValue(StringTable.ains(1114686122), noteEdit.EditValue.ToString());
            editQuery.SetValue(StringTable.ains(1115372513), totalQuantity);
            editQuery.SetValue(StringTable.ains(1115372433), totalValue);
            editQuery.SetValue(StringTable.ains(1114645807), amountEdit.EditValue);
            editQuery.SetValue(StringTable.ains(1115372470), amountEdit.EditValue);
            // The category and time-stamp columns are written only outside silent mode, so a
            // silent save keeps their stored values.
            if (!isSilent)
            {
                editQuery.SetValue(StringTable.ains(1114698111), categoryEdit.EditValue);
                editQuery.SetValue(StringTable.ains(1114681700), DateTime.Now);
            }

            editQuery.SetValue(StringTable.ains(1115372455), companySettingTwo);
            editQuery.SetValue(StringTable.ains(1115417890), filterCriteria);
            editQuery.SetValue(StringTable.ains(1114887335), distributionModeBox.EditValue);
            if (!string.IsNullOrEmpty(authorizationCode))
            {
                editQuery.SetValue(StringTable.ains(1114698643), authorizationCode);
            }

            editQuery.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNumber, string.Empty);
            editQuery.EndCommand();
            // status is cleared here and set again by Execute.
            status = 0;
            if (!isSilent)
            {
                ValueConverter.SetProgress(20);
            }

            // Run fills savedDetails through the select for documentNumber. A result above zero
            // ends the save with -1, and none of the commands queued so far are executed.
            string detailQuery = StringTable.ains(1115523691);
            DataTable savedDetails = null;
            editQuery.Begin(RecordWriter3.BatchAction.Select);
            editQuery.SetSql(detailQuery);
            editQuery.SetValue(StringTable.ains(1114679816), documentNumber);
            if (editQuery.Run(ref savedDetails) > 0)
            {
                return result;
            }

            processed = 0;
            if (savedDetails != null)
            {
                // Each saved line whose key no longer appears in the grid is reversed and deleted.
                // Lines still in the grid are left for the update loop below.
                foreach (DataRow savedRow in savedDetails.Rows)
                {
                    string savedKey = ValueConverter.ToText(savedRow[StringTable.ains(1114679833)]);
                    if (ValueConverter.FindRowIndex(detailTable, StringTable.ains(1114679833), savedKey) == -1)
                    {
                        // removedRow is looked up in savedDetails by the same key, so with unique
                        // keys it is savedRow itself. The quantity and codes come from it, and the
                        // item and mode from savedRow.
                        DataRow removedRow = ValueConverter.FindRow(savedDetails, StringTable.ains(1114679833), savedKey);
                        decimal removedQuantity = ValueConverter.ToDecimal(removedRow[StringTable.ains(1114698715)]);
                        string removedMode = ValueConverter.ToText(savedRow[StringTable.ains(1114682231)]);
                        // currentMode picks the stock call that reverses the removed line. The two
                        // First modes use ChangeStockQuantity and the two Second modes use ure;
                        // both take the removed quantity as the old amount and zero as the new
                        // one, and other modes call neither.
                        if (currentMode.Equals(DocumentTypes.EntryEditor4First) || currentMode.Equals(DocumentTypes.EntryEditor4FirstAlt))
                        {
                            amountCalculator.ChangeStockQuantity(ValueConverter.ToText(removedRow[StringTable.ains(1115372050)]), descriptionEdit.Text, ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(removedRow[StringTable.ains(1115372148)]), removedQuantity, decimal.Zero, ref editQuery);
                        }
                        else if (currentMode.Equals(DocumentTypes.EntryEditor4Second) || currentMode.Equals(DocumentTypes.EntryEditor4SecondAlt))
                        {
                            amountCalculator.ure(ValueConverter.ToText(removedRow[StringTable.ains(1115372050)]), descriptionEdit.Text, ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(removedRow[StringTable.ains(1115372148)]), removedQuantity, decimal.Zero, ref editQuery);
                        }

                        // urh receives the saved number, item, line key and mode for every removed
                        // line, whatever the posting mode.
                        amountCalculator.urh(ValueConverter.ToText(savedRow[StringTable.ains(1114679816)]), ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), ValueConverter.ToText(savedRow[StringTable.ains(1114679833)]), currentMode, ref editQuery);
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // The stock reversal posts the negated saved quantity under
                            // paymentMode, the category from the last save, so a removed line of 4
                            // posts -4 in that category. QueuePostingByKind then queues a Reverse
                            // posting for the line key.
                            amountCalculator.PostStockQuantity(ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), paymentMode, ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]), decimal.MinusOne * ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]), ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]), removedMode, false, ref editQuery);
                            amountCalculator.QueuePostingByKind(savedKey, entryNumber, currentMode, PriceCalculator3.PostingKind.Reverse, ref editQuery);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Extended)
                        {
                            // In Extended mode the net price is the saved price less
                            // GetDeductionAmount of that price and a second saved value. A price
                            // of 100 with a deduction of 15 gives 85, which urd receives together
                            // with the discount, warehouse, reference and rate.
                            decimal netPrice = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114666594)]) - amountCalculator.GetDeductionAmount(ValueConverter.ToDecimal(savedRow[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(savedRow[StringTable.ains(1114887345)]), (string)null);
                            decimal discount = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114887407)]);
                            string warehouse = ValueConverter.ToText(savedRow[StringTable.ains(1114663403)]);
                            string reference = ValueConverter.ToText(savedRow[StringTable.ains(1114663214)]);
                            decimal rate = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114679962)]);
                            amountCalculator.urd(savedKey, entryNumber, paymentMode, reference, rate, warehouse, netPrice, discount, ref editQuery);
                        }

                        // The detail row is deleted by its line key after its reversing postings
                        // have been queued.
                        editQuery.Begin(RecordWriter3.BatchAction.Delete, detailStatement);
                        editQuery.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), savedKey, string.Empty);
                        editQuery.EndCommand();
                        if (!isSilent)
                        {
                            ValueConverter.UpdateProgress(detailTable.Rows.Count, processed, 20, 20);
                        }
                    }
                }
            }

            // This loop also runs only when savedDetails was filled. Each grid row takes one of
            // three paths, chosen by comparing its state column with two table strings, and every
            // path adds its rounded line total to totalAmount.
            if (savedDetails != null)
            {
                processed = 0;
                foreach (DataRow row in detailTable.Rows)
                {
                    string lineKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                    // On the first marker the row is matched to its saved line by key and
                    // rewritten in full, and its postings reverse the saved values and post the
                    // new ones.
                    if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                    {
                        DataRow previousRow = ValueConverter.FindRow(savedDetails, StringTable.ains(1114679833), lineKey);
                        string sourceCode = ValueConverter.ToText(row[StringTable.ains(1115372050)]);
                        string oldItemCode = ValueConverter.ToText(previousRow[StringTable.ains(1114663675)]);
                        string newItemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string oldUnit = ValueConverter.ToText(previousRow[StringTable.ains(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQuantity = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string lineMode = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                        decimal oldFactor = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114959212)]);
                        decimal lineFactor = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);
                        decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]);
                        decimal lineAmount = default(decimal);
                        decimal lineTotal = default(decimal);
                        decimal unitPrice = default(decimal);
                        lineAmount = LoadAmountByCodes(ref editQuery, ValueConverter.ToText(row[StringTable.ains(1115372050)]), descriptionEdit.Text.Trim(), ValueConverter.ToText(row[StringTable.ains(1114663214)]));
                        decimal firstExtra = default(decimal);
                        decimal secondExtra = default(decimal);
                        // The posting key comes from its own row column here, while the insert
                        // path and the second-marker path use the line key.
                        string postingKey = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
                        // The unit price stays unrounded on this path, and only the total is
                        // rounded to MoneyRoundingDecimals places.
                        if (newQuantity > decimal.Zero)
                        {
                            unitPrice = lineAmount / conversion;
                            lineTotal = unitPrice * newQuantity;
                            lineTotal = Math.Round(lineTotal, AppSettings.MoneyRoundingDecimals);
                        }

                        // The Update writes the key and number columns again as well, so a
                        // renumbered voucher moves its lines to entryNumber, while the filter uses
                        // the unchanged line key.
                        editQuery.Begin(RecordWriter3.BatchAction.Update, detailStatement);
                        editQuery.SetValue(StringTable.ains(1114679833), lineKey);
                        editQuery.SetValue(StringTable.ains(1114679816), entryNumber);
                        editQuery.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        editQuery.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        editQuery.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        editQuery.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        editQuery.SetValue(StringTable.ains(1115524478), ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]));
                        editQuery.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        editQuery.SetValue(StringTable.ains(1114663786), unitPrice);
                        editQuery.SetValue(StringTable.ains(1114760780), 0);
                        editQuery.SetValue(StringTable.ains(1114637804), lineTotal);
                        editQuery.SetValue(StringTable.ains(1114760759), 0);
                        editQuery.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        editQuery.SetValue(StringTable.ains(1115372050), sourceCode);
                        editQuery.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        editQuery.SetValue(StringTable.ains(1114959212), lineFactor);
                        editQuery.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        editQuery.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        editQuery.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
                        editQuery.EndCommand();
                        if (newQuantity > decimal.Zero)
                        {
                            // Recomputes the total from the unrounded price. For example, an
                            // amount of 100, a conversion of 3 and a quantity of 3 give 100.00
                            // after rounding to MoneyRoundingDecimals places.
                            lineTotal = lineAmount / conversion * newQuantity;
                            lineTotal = Math.Round(lineTotal, AppSettings.MoneyRoundingDecimals);
                        }

                        // The lineTotal added here is the recomputed value, which equals the one
                        // written to the row because both take the same unrounded product.
                        totalAmount += lineTotal;
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // In Standard mode ure queues the posting for the new values.
                            // ReverseAndPostMovement receives the old item, old category, old
                            // unit, negated old quantity and old factor, plus the new category,
                            // unit, quantity and factor, so a change from 5 to 7 passes -5 and 7.
                            amountCalculator.ure(postingKey, entryNumber, entryDate, currentMode, categoryComboEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), unitPrice, firstExtra, secondExtra, lineFactor, ref editQuery);
                            amountCalculator.ReverseAndPostMovement(oldItemCode, paymentMode, oldUnit, decimal.MinusOne * oldQuantity, oldFactor, categoryComboEdit.Text, newUnit, newQuantity, lineFactor, lineMode, false, ref editQuery);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Extended)
                        {
                            // Extended mode computes a net price for the saved row and for the
                            // grid row, each being the price less GetDeductionAmount of that price
                            // and its deduction column. Both sets of quantity, unit, net price and
                            // discount go to urd.
                            decimal oldNetPrice = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114663786)]) - amountCalculator.GetDeductionAmount(ValueConverter.ToDecimal(previousRow[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(previousRow[StringTable.ains(1114760759)]), (string)null);
                            decimal oldDiscount = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114887407)]);
                            decimal newNetPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - amountCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), (string)null);
                            decimal newDiscount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            amountCalculator.urd(lineKey, entryNumber, newItemCode, paymentMode, oldQuantity, oldUnit, oldNetPrice, oldDiscount, categoryComboEdit.Text, newQuantity, newUnit, newNetPrice, newDiscount, ref editQuery);
                        }

                        // This ure call runs in every posting mode, with the saved source code and
                        // item and with the old and new quantities.
                        amountCalculator.ure(ValueConverter.ToText(previousRow[StringTable.ains(1115372050)]), descriptionEdit.Text, oldItemCode, ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]), oldQuantity, newQuantity, ref editQuery);
                    }
                    else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115302977)))
                    {
                        string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string unitCode = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                        string rowKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                        decimal itemFactor = amountCalculator.LookupUnitFactor(itemCode, unitCode, decimal.One, ref editQuery);
                        decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]);
                        decimal lineAmount = default(decimal);
                        decimal lineTotal = default(decimal);
                        decimal unitPrice = default(decimal);
                        lineAmount = LoadAmountByCodes(ref editQuery, ValueConverter.ToText(row[StringTable.ains(1115372050)]), descriptionEdit.Text.Trim(), ValueConverter.ToText(row[StringTable.ains(1114663214)]));
                        decimal firstExtra = default(decimal);
                        decimal secondExtra = default(decimal);
                        string postingKey = rowKey;
                        if (quantity > decimal.Zero)
                        {
                            unitPrice = lineAmount / conversion;
                            lineTotal = unitPrice * quantity;
                            lineTotal = Math.Round(lineTotal, AppSettings.MoneyRoundingDecimals);
                        }

                        totalAmount += lineTotal;
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // Standard mode passes the looked-up itemFactor here instead of a
                            // factor column from the row.
                            amountCalculator.urd(rowKey, entryNumber, entryDate, currentMode, categoryComboEdit.Text, itemCode, quantity, unitCode, unitPrice, firstExtra, secondExtra, itemFactor, ref editQuery);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Extended)
                        {
                            amountCalculator.urd(postingKey, entryNumber, entryDate, currentMode, categoryComboEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), unitPrice, firstExtra, secondExtra, ref editQuery);
                        }

                        // The update filters on lineKey, which holds the same key text as rowKey.
                        editQuery.Begin(RecordWriter3.BatchAction.Update, detailStatement);
                        editQuery.SetValue(StringTable.ains(1114663786), unitPrice);
                        editQuery.SetValue(StringTable.ains(1114637804), lineTotal);
                        editQuery.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        editQuery.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
                        editQuery.EndCommand();
                        amountCalculator.ure(ValueConverter.ToText(row[StringTable.ains(1115372050)]), descriptionEdit.Text, itemCode, ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]), decimal.Zero, quantity, ref editQuery);
                    }
                    else
                    {
                        // Any other row is matched to its saved line and has only its price, total
                        // and integer column updated. Its postings still reverse the old item,
                        // unit, quantity and factor and post the new ones.
                        DataRow previousRow = ValueConverter.FindRow(savedDetails, StringTable.ains(1114679833), lineKey);
                        string oldItemCode = ValueConverter.ToText(previousRow[StringTable.ains(1114663675)]);
                        string newItemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string oldUnit = ValueConverter.ToText(previousRow[StringTable.ains(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQuantity = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string lineMode = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        decimal oldFactor = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114959212)]);
                        // newFactor is read from the same column as oldFactor, whereas the
                        // first-marker path reads the line factor from a different column.
                        decimal newFactor = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        decimal conversion = ValueConverter.ToDecimal(row[StringTable.ains(1115524478)]);
                        decimal lineAmount = default(decimal);
                        decimal lineTotal = default(decimal);
                        decimal unitPrice = default(decimal);
                        lineAmount = LoadAmountByCodes(ref editQuery, ValueConverter.ToText(row[StringTable.ains(1115372050)]), descriptionEdit.Text.Trim(), ValueConverter.ToText(row[StringTable.ains(1114663214)]));
                        decimal firstExtra = default(decimal);
                        decimal secondExtra = default(decimal);
                        string postingKey = ValueConverter.ToText(row[StringTable.ains(1114644440)]);
                        if (newQuantity > decimal.Zero)
                        {
                            unitPrice = lineAmount / conversion;
                            lineTotal = unitPrice * newQuantity;
                            lineTotal = Math.Round(lineTotal, AppSettings.MoneyRoundingDecimals);
                        }

                        totalAmount += lineTotal;
                        editQuery.Begin(RecordWriter3.BatchAction.Update, detailStatement);
                        editQuery.SetValue(StringTable.ains(1114663786), unitPrice);
                        editQuery.SetValue(StringTable.ains(1114637804), lineTotal);
                        editQuery.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        editQuery.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
                        editQuery.EndCommand();
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            amountCalculator.ure(postingKey, entryNumber, entryDate, currentMode, categoryComboEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), unitPrice, firstExtra, secondExtra, newFactor, ref editQuery);
                            amountCalculator.ReverseAndPostMovement(oldItemCode, paymentMode, oldUnit, decimal.MinusOne * oldQuantity, oldFactor, categoryComboEdit.Text, newUnit, newQuantity, newFactor, lineMode, false, ref editQuery);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Extended)
                        {
                            decimal oldNetPrice = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114663786)]) - amountCalculator.GetDeductionAmount(ValueConverter.ToDecimal(previousRow[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(previousRow[StringTable.ains(1114760759)]), (string)null);
                            decimal oldDiscount = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114887407)]);
                            decimal newNetPrice = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - amountCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), (string)null);
                            decimal newDiscount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            amountCalculator.urd(lineKey, entryNumber, newItemCode, paymentMode, oldQuantity, oldUnit, oldNetPrice, oldDiscount, categoryComboEdit.Text, newQuantity, newUnit, newNetPrice, newDiscount, ref editQuery);
                        }
                    }

                    // processed counts every grid row in this loop, whichever path the row took.
                    processed++;
                    if (!isSilent)
                    {
                        ValueConverter.UpdateProgress(detailTable.Rows.Count, processed, 20, 80);
                    }
                }
            }

            savedDetails = null;
            // As in the New branch, BuildUpdateCommand is queued only when the number changed.
            if (!documentNumber.Equals(entryNumber))
            {
                inventoryService.BuildUpdateCommand(documentNumber, entryNumber, ref editQuery);
            }

            // This total update filters on entryNumber, so it relies on the earlier header update
            // in the same batch having changed the number from documentNumber. totalAmount covers
            // only the lines still in the grid.
            editQuery.Begin(RecordWriter3.BatchAction.Update, formTitle);
            editQuery.SetValue(StringTable.ains(1114645807), totalAmount);
            editQuery.SetValue(StringTable.ains(1115372470), totalAmount);
            editQuery.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), entryNumber, string.Empty);
            // WriteHeader receives documentNumber, the number from before this save, and queues
            // its commands ahead of the new ledger lines.
            ledgerPoster.WriteHeader(documentNumber, ref editQuery);

            decimal journalAmount = default(decimal);
            string journalNote = string.Empty;
            journalAmount = totalAmount;
            journalNote = noteEdit.Text;
            // The ledger lines are built from the same arguments as in the New branch.
            PostLines(ref editQuery, journalNote, StringTable.ains(1114680627), StringTable.ains(1114675178), entryDate);
            ledgerPoster.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref lineCounter, contactSettingTwo, journalAmount, StringTable.ains(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, filterCriteria, string.Empty, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, entryNumber, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), journalNote, Convert.ToString(codeBox.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(factorBox.EditValue), JournalWriter3.SettingKeySeven, currentMode, ref editQuery);
            lineCounter = 0;
            status = editQuery.Execute(out errorText);
            editQuery = null;
            if (status == 0)
            {
                if (!isSilent)
                {
                    // The audit entry is tagged as an edit of the voucher.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.EntryVoucher, currentMode, StringTable.ains(1115523937), string.Empty, entryNumber, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationCode);
                }

                result = 0;
                documentNumber = entryNumber;
                paymentMode = categoryComboEdit.Text;
                if (!isSilent)
                {
                    LoadVoucherHeader(entryNumber);
                }

                mSg = string.Format(StringTable.ains(1114697822), entryNumber);
                message = mSg;
                if (showMessage)
                {
                    if (!isSilent)
                    {
                        string periodNote = comboBinder.BuildYearWarning(entryDate);
                        if (periodNote != string.Empty)
                        {
                            mSg += periodNote;
                        }
                    }

                    MessageBox.Show(mSg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Unlike the New branch, CloseOpenDependents and the final progress step to 100
                // run only outside silent mode.
                editState = ValueConverter.EditMode.Edit;
                ApplyModeState();
                if (!isSilent)
                {
                    CloseOpenDependents();
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                    ValueConverter.SetProgress(100);
                }
            }
            else
            {
                // A failed update leaves result at -1 and returns the error text, while editState,
                // documentNumber and paymentMode keep their values.
                message = errorText;
                mSg = string.Format(StringTable.ains(1115366870), entryNumber);
                if (showMessage)
                {
                    ErrorReporter.Show(mSg, errorText);
                }
            }
        }

        // result is 0 after a successful Execute in either mode, 1 after a failed insert, and -1
        // on every other path.
        return result;
    }
}
