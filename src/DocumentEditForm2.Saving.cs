/*
 * Saves the document being edited on this form, either as a new record or as changes to an
 * existing one. It first runs a chain of checks on permissions, module state, header fields, the
 * item grid, the payment value and the amounts, and any failed check stops the save with -1. In
 * insert mode it queues the header insert, one detail insert per grid row, the stock and ledger
 * postings and the journal lines into one RecordWriter3 batch, then runs it with a single Execute.
 * In ADDITIONAL mode it updates the header by the stored number, reads the stored lines, queues
 * reversals and deletes for lines no longer in the grid, and queues updates, inserts or postings
 * for grid rows by their status column, before one Execute. After a successful run it refreshes
 * documentNumber, discountTypeText and closeMode, which decide how the next save behaves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DocumentEditForm2 : DevExpress.XtraEditors.XtraForm
{
    #region save entry
    /// <summary>
    /// Returns -1 when a check stops the save and nothing is executed, 0 when the batch ran with a
    /// zero result, and 1 when Execute reported a failure. showMessage gates only some boxes: the
    /// success box, the earlier-record warnings and the ADDITIONAL error report. Most validation
    /// warnings are shown whatever its value. resultMessage carries the text a caller can show when
    /// boxes are suppressed, such as during a reload.
    /// </summary>
    private int SaveEntry(bool showMessage, out string resultMessage)
    {
        // Set first so every early return leaves a defined out value. ValidateStartDate and the
        // later branches may overwrite it.
        resultMessage = String.Empty;
        RecordWriter3 updateQuery;
        string message;
        RecordWriter3 strQuerySer;
        string entryNo;
        // Stays -1 on every validation exit. Only the two Execute outcomes change it to 0 or 1.
        int result = -1;
        // The permission check runs only in ADDITIONAL mode, and only when the form is neither
        // reloading nor in bulk mode. Its out value lands in LastReference, which the header
        // commands below write whenever it is non-empty.
        if (closeMode == ValueConverter.EditMode.ADDITIONAL && !isReloadPending && !isBulkMode && !accessChecker.CheckPermission(StringTable.ains(1115372279), PermissionChecker.AccessLevel.Edit, true, out LastReference))
        {
            return result;
        }

        // IsModuleOpen is asked for dataKey and branchCode. A closed module returns -1 without
        // setting resultMessage or showing anything from this method.
        AccessChecker4 checker = new AccessChecker4(ConfigValues.Session, isFirstRun);
        if (!checker.IsModuleOpen(dataKey, StringTable.ains(1114684745), StringTable.ains(1114687429), branchCode))
            return result;

        message = string.Empty;
        DateTime entryDate;
        int flag;
        int serial;
        DataTable entryRows;
        DataTable oldRows;
        string rowId;
        string detailId;
        string invoiceNo;
        string note;
        string args = string.Empty;

        flag = -1;
        // Captured trimmed so later checks and keys use the same value. In insert mode it can be
        // replaced after LoadTextFromService rewrites the code field.
        entryNo = codeEdit.Text.Trim();

        // ValidateStartDate fills resultMessage itself and gets showMessage, so this method adds
        // no text of its own here.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, showMessage, out resultMessage)) return result;

        #region check all details
        // A blank code stops the save. The trimmed value, which is empty here, is written back
        // into the editor after focusing it.
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            codeEdit.Focus();
            codeEdit.EditValue = entryNo;
            return result;
        }

        // A null date editor value would make the date parts read later meaningless, so the save
        // stops here.
        if (dateEdit.EditValue == null)
        {
            message = StringTable.ains(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateEdit.Focus();
            return result;
        }

        // The customer is required only for interactive saves. A reload can pass with an empty
        // customer.
        if ((!isReloadPending) && (customerLookUp.Text.Trim().Equals(string.Empty)))
        {
            message = StringTable.ains(1115366436);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            customerLookUp.Focus();
            return result;
        }

        // The category value is later converted for the package and journal calls, so a null stops
        // the save here.
        if (categoryEdit.EditValue == null)
        {
            message = StringTable.ains(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            categoryEdit.Focus();
            return result;
        }

        // The direct cast throws if the grid is bound to anything other than a DataTable. An
        // unbound grid gives null, which the next check catches.
        entryRows = (DataTable)itemsGrid.DataSource;

        if (entryRows == null)
        {
            message = StringTable.ains(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            itemsGrid.Focus();
            return result;
        }

        // An empty table and a missing table share one warning, so no document is ever saved
        // without at least one line.
        if (entryRows.Rows.Count == 0)
        {
            message = StringTable.ains(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            itemsGrid.Focus();
            return result;
        }

        // The payment value is checked with IsStatusPositiveAlt only for interactive saves.
        if (!isReloadPending)
        {
            // In ADDITIONAL mode the check runs only when discountTypeText is set and the current
            // combo value differs from it, which means only when the payment value changed since
            // the last load or save. An unchanged value skips the check.
            if (closeMode == ValueConverter.EditMode.ADDITIONAL)
            {
                if ((discountTypeText != string.Empty) && (paymentCombo.EditValue.ToString() != discountTypeText))
                {
                    // The warning built below wraps the rejected value between two table strings.
                    bool valid = catalogService.IsStatusPositiveAlt(paymentCombo.EditValue.ToString());

                    message = string.Empty;

                    if (!valid)
                    {
                        message = StringTable.ains(1115372171) + paymentCombo.EditValue.ToString() + StringTable.ains(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return result;
                    }
                }
            }
            else
            {
                // Outside ADDITIONAL mode the check is unconditional. Convert.ToString turns a
                // null EditValue into an empty string before the call.
                bool valid = catalogService.IsStatusPositiveAlt(Convert.ToString(paymentCombo.EditValue));

                message = string.Empty;

                if (!valid)
                {
                    message = StringTable.ains(1115372171) + Convert.ToString(paymentCombo.EditValue) + StringTable.ains(1115372361);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return result;
                }
            }
        }
        #endregion

        decimal feeValue;
        decimal interestValue, amountValue2;

        interestValue = 0;
        feeValue = 0;
        amountValue2 = 0;

        // Convert.ToDecimal on a null object gives 0, so empty editors count as zero amounts for
        // the checks and journal lines below.
        feeValue = Convert.ToDecimal(feeEdit.EditValue);
        interestValue = Convert.ToDecimal(interestEdit.EditValue);
        amountValue2 = Convert.ToDecimal(amountEdit2.EditValue);

        // Only the fee is rejected when negative. Interest and the second amount pass through
        // unchecked.
        if (feeValue < 0)
        {
            message = StringTable.ains(1115372402);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }

        // A result of 1 from CheckAmountMismatches aborts the save. Only a reload gets a
        // resultMessage, and in interactive mode no message is produced by this method.
        flag = CheckAmountMismatches();

        if (flag == 1)
        {
            if (isReloadPending)
            {
                message = StringTable.ains(1115372339);
                resultMessage = message;
            }

            return result;
        }

        // Default timestamp. The insert branch replaces it with the picked day plus clock time, or
        // with database time, and the ADDITIONAL branch rebuilds it from the date editor.
        entryDate = DateTime.Now;

        serial = 0;

        // Progress milestones for interactive saves are 10 after validation, 20 after the header
        // command, then UpdateProgress over the rows.
        if (!isReloadPending)
            ValueConverter.SetProgress(10);

        // INSERT mode builds a brand-new header and detail set under entryNo.
        if (closeMode == ValueConverter.EditMode.INSERT)
        {
            // When the code field holds a fixed table string, LoadTextFromService is asked to fill
            // the field, and entryNo is read again so every key below uses the new value.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                LoadTextFromService();
                entryNo = codeEdit.Text.Trim();
            }

            //verify that the entry number does not exist yet
            flag = dataAccess.RecordExists(dataKey, StringTable.ains(1114679816), (object)entryNo);

            // RecordExists returns 1 when the number is already in dataKey. The same test is then
            // repeated against sourceKey, so a number cannot be reused in either place.
            if (flag == 1)
            {
                message = string.Format(StringTable.ains(1114698582), entryNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeEdit.Focus();
                return result;
            }

            //check for deleted entries
            flag = dataAccess.RecordExists(sourceKey, StringTable.ains(1114679816), (object)entryNo);

            if (flag == 1)
            {
                message = string.Format(StringTable.ains(1114698582), entryNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                codeEdit.Focus();
                return result;
            }

            // An editable date keeps the picked day but takes hour, minute and second from the
            // local clock, so a picked day with a clock reading of 14:07:09 is saved as that day
            // at 14:07:09. A read-only date uses pricingService.GetDatabaseTime instead.
            if (!dateEdit.Properties.ReadOnly)
            {
                int yr = dateEdit.DateTime.Year;
                int mn = dateEdit.DateTime.Month;
                int dy = dateEdit.DateTime.Day;
                int hr = DateTime.Now.Hour;
                int min = DateTime.Now.Minute;
                int sec = DateTime.Now.Second;
                entryDate = new DateTime(yr, mn, dy, hr, min, sec);
            }
            else
            {
                entryDate = pricingService.GetDatabaseTime();
            }

            //insert header row
            strQuerySer = new RecordWriter3();
            // Reset clears the writer before the first command. Each Begin/SetValue/EndCommand
            // group becomes one queued statement, and nothing reaches the database until Execute.
            strQuerySer.Reset();
            strQuerySer.Begin(RecordWriter3.BatchAction.Insert, dataKey);
            strQuerySer.SetValue(StringTable.ains(1114679816), (object)entryNo);
            strQuerySer.SetValue(StringTable.ains(1114698511), descriptionEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1115361941), paymentCombo.EditValue);
            // entryDate goes into the document date column, while the column set a few steps below
            // gets the wall-clock moment of the save.
            strQuerySer.SetValue(StringTable.ains(1114686090), (object)entryDate);
            strQuerySer.SetValue(StringTable.ains(1114682231), (object)branchCode);
            strQuerySer.SetValue(StringTable.ains(1114698741), customerLookUp.EditValue);
            strQuerySer.SetValue(StringTable.ains(1115372528), referenceEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1114681173), categoryEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1114698528), amountEdit.EditValue);
            // The note is written as text via ToString, unlike most header fields, which are
            // passed as raw EditValue objects.
            strQuerySer.SetValue(StringTable.ains(1114686122), (object)noteEdit.EditValue.ToString());
            // netSum and grossSum are form fields computed elsewhere. They are written as they
            // stand, without recalculation here.
            strQuerySer.SetValue(StringTable.ains(1115372513), (object)netSum);
            strQuerySer.SetValue(StringTable.ains(1115372433), (object)grossSum);
            strQuerySer.SetValue(StringTable.ains(1114645807), baseAmountEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1114760759), interestEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1115372422), amountEdit2.EditValue);
            strQuerySer.SetValue(StringTable.ains(1115372470), feeEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1114698696), statusEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1114681700), (object)DateTime.Now);
            strQuerySer.SetValue(StringTable.ains(1115417890), (object)dueDateText);
            strQuerySer.SetValue(StringTable.ains(1115372455), (object)referenceCode);
            strQuerySer.SetValue(StringTable.ains(1114919451), (object)sourceCode);
            // The fee editor value is written into a second column as well as the one set earlier,
            // so both columns hold the same value on insert.
            strQuerySer.SetValue(StringTable.ains(1114914940), feeEdit.EditValue);
            strQuerySer.SetValue(StringTable.ains(1115371607), categoryEdit2.EditValue);

            // A missing due date is stored as today's date. A given one is stored without its time
            // part.
            if (dueDateEdit.EditValue == null)
            {
                strQuerySer.SetValue(StringTable.ains(1115367395), (object)DateTime.Today);
            }
            else
            {
                strQuerySer.SetValue(StringTable.ains(1115367395), (object)dueDateEdit.DateTime.Date);
            }
            strQuerySer.SetValue(StringTable.ains(1114698692), (object)AppSettings.LoggedInUserId);
            strQuerySer.SetValue(StringTable.ains(1114928486), (object)ValueConverter.GetMachineName());

            strQuerySer.SetValue(StringTable.ains(1115149258), amountEdit3.EditValue);
            strQuerySer.SetValue(StringTable.ains(1114887335), actionComboEdit.EditValue);

            // An empty currentLabel is written as an explicit null, so the column is set in every
            // case.
            if (!string.IsNullOrEmpty(currentLabel))
            {
                strQuerySer.SetValue(StringTable.ains(1114773093), (object)currentLabel);
            }
            else
            {
                strQuerySer.SetValue(StringTable.ains(1114773093), (object)null);
            }

            // Unlike the label, LastReference is left out of the command entirely when empty, so
            // that column keeps whatever the table supplies.
            if (!string.IsNullOrEmpty(LastReference))
            {
                strQuerySer.SetValue(StringTable.ains(1114698643), (object)LastReference);
            }

            // Closes the header insert. Everything queued after this goes into the same writer, so
            // detail and posting commands run in the same Execute.
            strQuerySer.EndCommand();

            if (!isReloadPending)
                ValueConverter.SetProgress(20);

            // Each grid row adds one detail insert, its stock and ledger postings and an optional
            // package record, all on the same writer.
            foreach (DataRow row in entryRows.Rows)
            {
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                string itemName = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);

                string itemOption = ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                decimal rowCost = ValueConverter.ToDecimal(row[StringTable.ains(1115372093)]);

                //insert details
                detailId = entryNo + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                // Detail ids are entryNo followed by the grid row's id text, so number A100 with
                // row id 3 gives A1003. The insert targets deleteQuery, the same target used later
                // for detail updates and deletes.
                strQuerySer.Begin(RecordWriter3.BatchAction.Insert, deleteQuery);
                strQuerySer.SetValue(StringTable.ains(1114679833), (object)detailId);
                strQuerySer.SetValue(StringTable.ains(1114698683), (object)ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                strQuerySer.SetValue(StringTable.ains(1114679816), (object)entryNo);
                strQuerySer.SetValue(StringTable.ains(1114663675), (object)ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                strQuerySer.SetValue(StringTable.ains(1114698715), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                strQuerySer.SetValue(StringTable.ains(1115372148), (object)ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                strQuerySer.SetValue(StringTable.ains(1114663655), (object)ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                strQuerySer.SetValue(StringTable.ains(1114663786), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                strQuerySer.SetValue(StringTable.ains(1114760780), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                strQuerySer.SetValue(StringTable.ains(1114637804), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                strQuerySer.SetValue(StringTable.ains(1114760759), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                strQuerySer.SetValue(StringTable.ains(1114681700), (object)DateTime.Now);
                strQuerySer.SetValue(StringTable.ains(1115372050), (object)ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                strQuerySer.SetValue(StringTable.ains(1115415788), (object)ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                strQuerySer.SetValue(StringTable.ains(1114959212), (object)rowCost);
                // FromDbNull is used so a database null in the grid is handed to the writer as a
                // plain value rather than as DBNull.
                strQuerySer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                strQuerySer.SetValue(StringTable.ains(1114771203), (object)ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                // Same label rule as the header: the row's label text, or an explicit null when
                // empty.
                if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                {
                    strQuerySer.SetValue(StringTable.ains(1114773093), (object)ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                }
                else
                {
                    strQuerySer.SetValue(StringTable.ains(1114773093), (object)null);
                }

                strQuerySer.EndCommand();

                // netAmount is the amount column minus GetDeductionAmount of that amount, a second
                // column and the row label, so an amount of 100 with a deduction of 15 gives 85.
                decimal netAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - pricingService.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                decimal totalAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                decimal numRecStatus = 0;
                // For new lines the ledger id equals the detail id, so later updates can locate
                // the posting by the same key.
                string ledgerId = detailId;

                // Standard posting calls the urd overload that takes the row cost, passes the
                // payment as EditValue text, then queues PostStockQuantity. Simple posting calls
                // the shorter urd overload with the combo Text. Any other mode queues neither.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    pricingService.urd(ledgerId, entryNo, entryDate, branchCode, paymentCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netAmount, totalAmount, numRecStatus, rowCost, ref strQuerySer);

                    //insert packages for accountability
                    pricingService.PostStockQuantity(itemCode, paymentCombo.Text, itemName, quantity, rowCost, rowBranch, false, ref strQuerySer);
                }
                else
                {
                    if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Simple)
                    {
                        pricingService.urd(ledgerId, entryNo, entryDate, branchCode, paymentCombo.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netAmount, totalAmount, numRecStatus, ref strQuerySer);
                    }
                }

                // ChangeStockQuantity runs in every posting mode, with an old quantity of 0 and
                // the row quantity as the new one, so a fresh line only adds.
                pricingService.ChangeStockQuantity(ValueConverter.ToText(row[StringTable.ains(1115372050)]), referenceEdit.Text, ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]), 0, ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ref strQuerySer);

                // Package records are queued only for rows whose option column equals a fixed
                // table string.
                if (itemOption.Equals(StringTable.ains(1114675194)))
                {
                    pricingService.PostPackageRecord(itemCode, itemName, ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]), Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue), ref strQuerySer);
                }

                // serial counts processed rows for progress only. The row count and the 20 and 80
                // bounds are passed to UpdateProgress.
                serial += 1;

                if (!isReloadPending)
                    ValueConverter.UpdateProgress((decimal)entryRows.Rows.Count, serial, 20, 80);
            }

            // documentNumber still holds the number the form had before this save. When it differs
            // from entryNo, documentReader queues its update command from the old number to the
            // new one.
            if (!documentNumber.Equals(entryNo))
            {
                documentReader.BuildUpdateCommand(documentNumber, entryNo, ref strQuerySer);
            }

            // SaveDetailRows appends its commands to the same writer before the journal lines.
            SaveDetailRows(ref strQuerySer);

            // Interest is zeroed only when both the action text and the posting discount setting
            // match fixed table strings. This affects only the journal call below, because the
            // header already received the editor value.
            if (actionComboEdit.Text.Equals(StringTable.ains(1115022791)) && AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114669486)))
            {
                interestValue = 0;
            }

            note = noteEdit.Text;
            // The aooo setting only picks which table string is handed to WriteLedgerEntries as
            // its type argument.
            if (AppSettings.aooo == AppSettings.DisplayMode.Detailed)
            {
                WriteLedgerEntries(ref strQuerySer, note, StringTable.ains(1115371640), StringTable.ains(1114675178), entryDate);
            }
            else
            {
                WriteLedgerEntries(ref strQuerySer, note, StringTable.ains(1114680627), StringTable.ains(1114675178), entryDate);
            }

            // The insert path makes a second WriteLedgerEntries call with another type string. The
            // ADDITIONAL path has no such call.
            WriteLedgerEntries(ref strQuerySer, note, StringTable.ains(1114927652), StringTable.ains(1114675178), entryDate);

            // Positional call in repeating groups of text, amount, type string and number. The
            // filled groups carry referenceCode with interestValue, filterText with amountValue2,
            // dueDateText, and sourceCode with feeValue, while the rest pass empty strings and
            // zeros. entrySequence is advanced through ref.
            configReader.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref entrySequence, referenceCode, interestValue, StringTable.ains(1114675178), 0, filterText, amountValue2, StringTable.ains(1114675178), 0, dueDateText, string.Empty, StringTable.ains(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, sourceCode, feeValue, StringTable.ains(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, entryNo, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), note, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, branchCode, ref strQuerySer);

            // Execute runs every queued command. A result of 0 means success, and args carries the
            // writer's message text. The writer is dropped and entrySequence reset to 0 whatever
            // the outcome, so a retry starts numbering afresh.
            flag = strQuerySer.Execute(out args);
            strQuerySer = null;
            entrySequence = 0;

            // Audit entries are written only for interactive saves, tagged as a new record.
            if (flag == 0)
            {
                if (!isReloadPending)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, branchCode, StringTable.ains(1115371636), string.Empty, entryNo, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, LastReference);
                }

                // These two fields become the baseline for the next save: documentNumber is the
                // stored key the ADDITIONAL branch looks up, and discountTypeText is the payment
                // text its checks compare against.
                documentNumber = entryNo;
                discountTypeText = paymentCombo.Text;

                // Reloading the saved record refreshes the grid and its row statuses from the
                // database, and is skipped during a reload.
                if (!isReloadPending)
                    LoadRecord(entryNo);

                message = string.Format(StringTable.ains(1114697822), entryNo);
                resultMessage = message;

                if (showMessage)
                {
                    if (!isReloadPending)
                    {
                        // BuildYearWarning returns extra text for entryDate. Non-empty text is
                        // appended to the success message shown in the box, while resultMessage
                        // keeps the plain success text.
                        invoiceNo = catalogService.BuildYearWarning(entryDate);
                        if (invoiceNo != string.Empty)
                        {
                            message = message + invoiceNo;
                        }
                    }

                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // After a successful insert the form moves to UPDATE mode, and ApplyModeState
                // applies that to the controls. CloseMatchingForms runs in both interactive and
                // reload saves on this path.
                closeMode = ValueConverter.EditMode.UPDATE;

                ApplyModeState();

                CloseMatchingForms();

                if (!isReloadPending)
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);

                // 0 is set only after Execute succeeded and the form state was updated.
                result = 0;
            }
            else
            {
                // An Execute result of -2 moves the form into ADDITIONAL mode, so the next save
                // runs the update branch instead of inserting again.
                if (flag == -2)
                {
                    closeMode = ValueConverter.EditMode.ADDITIONAL;
                }

                // resultMessage gets the writer's args, not the formatted failure text. The error
                // report shows both, but only for interactive saves, regardless of showMessage.
                result = 1;
                message = string.Format(StringTable.ains(1115366870), entryNo);
                resultMessage = args;
                if (!isReloadPending)
                    ErrorReporter.Show(message, args);
            }

        }
        else if (closeMode == ValueConverter.EditMode.ADDITIONAL)
        {
            // ADDITIONAL mode, which rewrites an existing document, refuses the fixed code string.
            // Reload saves return with only resultMessage set.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                message = string.Format(StringTable.ains(1114697783), entryNo);
                resultMessage = message;

                if (!isReloadPending)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                }
                return result;
            }

            //verify if the entry has already been removed
            flag = dataAccess.RecordExists(dataKey, StringTable.ains(1114679816), (object)documentNumber);
            // The lookup uses documentNumber, the stored key, not the edited code. A result of 0
            // means the record is gone, so the form switches to DELETE mode and refreshes its
            // controls instead of saving.
            if (flag == 0)
            {
                message = string.Format(StringTable.ains(1114697974), documentNumber);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                closeMode = ValueConverter.EditMode.DELETE;
                ApplyModeState();
                return result;
            }

            //if the edited entry number already exists
            if (!entryNo.Equals(documentNumber))
            {
                // Renumbering: the new number must be free in both dataKey and sourceKey, with the
                // same warning as on insert.
                flag = dataAccess.RecordExists(dataKey, StringTable.ains(1114679816), (object)entryNo);
                if (flag == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), entryNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return result;
                }

                //check for deleted entries
                flag = dataAccess.RecordExists(sourceKey, StringTable.ains(1114679816), (object)entryNo);
                if (flag == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), entryNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    return result;
                }

                // When HasRows reports lines in the grid, renumbering is refused and the code
                // field is restored to documentNumber, so the number only changes on documents
                // without lines.
                if (ValueConverter.HasRows(entryRows))
                {
                    message = string.Format(StringTable.ains(1115371543), entryNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    codeEdit.Focus();
                    codeEdit.Text = documentNumber;
                    return result;
                }
            }

            // Unlike the insert path, the full time of the date editor is kept, only dropping
            // fractions of a second.
            int yr = dateEdit.DateTime.Year;
            int mn = dateEdit.DateTime.Month;
            int dy = dateEdit.DateTime.Day;
            int hr = dateEdit.DateTime.Hour;
            int min = dateEdit.DateTime.Minute;
            int sec = dateEdit.DateTime.Second;
            entryDate = new DateTime(yr, mn, dy, hr, min, sec);

            // FindEarlierAmount is given the detailTable field, not the grid table, along with the
            // new date. Any non-empty text stops the save, and the box appears only with
            // showMessage.
            if (ValueConverter.HasRows(entryRows))
            {
                string changedInfo = catalogService.FindEarlierAmount(detailTable, entryDate);
                if (changedInfo != string.Empty)
                {
                    message = changedInfo;
                    resultMessage = message;

                    if (showMessage)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    return result;
                }
            }

            // FindEarlierRecord checks the stored number against the new date and branch.
            // Non-empty text stops the save under the same showMessage rule.
            message = catalogService.FindEarlierRecord(documentNumber, entryDate, branchCode);

            if (message != string.Empty)
            {
                resultMessage = message;

                if (showMessage)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                return result;
            }

            //update old record
            updateQuery = new RecordWriter3();
            // A fresh writer is reset and the header update is queued on dataKey. Its WHERE uses
            // documentNumber, so the number column itself can change to entryNo.
            updateQuery.Reset();
            updateQuery.Begin(RecordWriter3.BatchAction.Update, dataKey);
            updateQuery.SetValue(StringTable.ains(1114679816), (object)entryNo);
            updateQuery.SetValue(StringTable.ains(1114686090), (object)entryDate);
            updateQuery.SetValue(StringTable.ains(1114682231), (object)branchCode);
            updateQuery.SetValue(StringTable.ains(1114698741), customerLookUp.EditValue);
            updateQuery.SetValue(StringTable.ains(1115372528), referenceEdit.EditValue);
            updateQuery.SetValue(StringTable.ains(1114681173), categoryEdit.EditValue);
            updateQuery.SetValue(StringTable.ains(1114698528), amountEdit.EditValue);
            updateQuery.SetValue(StringTable.ains(1115361941), paymentCombo.EditValue);
            updateQuery.SetValue(StringTable.ains(1114686122), (object)noteEdit.EditValue.ToString());
            updateQuery.SetValue(StringTable.ains(1115372513), (object)netSum);
            updateQuery.SetValue(StringTable.ains(1115372433), (object)grossSum);
            updateQuery.SetValue(StringTable.ains(1114645807), baseAmountEdit.EditValue);
            updateQuery.SetValue(StringTable.ains(1114760759), interestEdit.EditValue);
            updateQuery.SetValue(StringTable.ains(1115372422), amountEdit2.EditValue);
            updateQuery.SetValue(StringTable.ains(1115372470), feeEdit.EditValue);

            // Status and timestamp columns are written only for interactive saves, so a reload
            // leaves them as stored.
            if (!isReloadPending)
            {
                updateQuery.SetValue(StringTable.ains(1114698111), statusEdit.EditValue);
                updateQuery.SetValue(StringTable.ains(1114681700), (object)DateTime.Now);
            }
            updateQuery.SetValue(StringTable.ains(1115417890), (object)dueDateText);
            updateQuery.SetValue(StringTable.ains(1115372455), (object)referenceCode);
            updateQuery.SetValue(StringTable.ains(1114919451), (object)sourceCode);
            updateQuery.SetValue(StringTable.ains(1114914940), feeEdit.EditValue);
            updateQuery.SetValue(StringTable.ains(1115371607), categoryEdit2.EditValue);

            // Same due date rule as the insert: null becomes today, otherwise only the date part
            // is kept.
            if (dueDateEdit.EditValue == null)
            {
                updateQuery.SetValue(StringTable.ains(1115367395), (object)DateTime.Today);
            }
            else
            {
                updateQuery.SetValue(StringTable.ains(1115367395), (object)dueDateEdit.DateTime.Date);
            }

            updateQuery.SetValue(StringTable.ains(1115149258), amountEdit3.EditValue);
            updateQuery.SetValue(StringTable.ains(1114887335), actionComboEdit.EditValue);

            // Same label and reference rules as the insert: an explicit null for an empty label,
            // and no reference column at all when LastReference is empty.
            if (!string.IsNullOrEmpty(currentLabel))
            {
                updateQuery.SetValue(StringTable.ains(1114773093), (object)currentLabel);
            }
            else
            {
                updateQuery.SetValue(StringTable.ains(1114773093), (object)null);
            }

            if (!string.IsNullOrEmpty(LastReference))
            {
                updateQuery.SetValue(StringTable.ains(1114698643), (object)LastReference);
            }

            // AddWhere takes the column, an operator string, the value and an empty trailing
            // argument. The value is the stored number, not the edited one.
            updateQuery.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), (object)documentNumber, string.Empty);
            updateQuery.EndCommand();

            if (!isReloadPending)
                ValueConverter.SetProgress(20);

            // Stored lines are read by the old number, documentNumber, before the batch runs. A nonzero
            // return aborts the save with -1 even though the batch has been built.
            string selectKey = StringTable.ains(1115371661);
            oldRows = null;

            // The select runs immediately through Run into oldRows using SQL named by selectKey,
            // while the header update stays queued. The stored lines therefore reflect the
            // database before any of this save's commands.
            updateQuery.Begin(RecordWriter3.BatchAction.Select);
            updateQuery.SetSql(selectKey);
            updateQuery.SetValue(StringTable.ains(1114679816), (object)documentNumber);

            if (updateQuery.Run(ref oldRows) > 0) return result;

            // serial is reused as a counter for removed lines.
            serial = 0;

            //delete removed rows
            if (oldRows != null)
            {
                // A stored line whose id is not found in the grid (FindRowIndex returns -1) was
                // removed by the user. Its stock, ledger and posting effects are reversed and its
                // detail row deleted, all on the same writer.
                foreach (DataRow oldRow in oldRows.Rows)
                {
                    detailId = ValueConverter.ToText(oldRow[StringTable.ains(1114679833)]);

                    if (ValueConverter.FindRowIndex(entryRows, StringTable.ains(1114679833), detailId) == -1)
                    {
                        // The removed line is located again in oldRows by its id, and quantity,
                        // warehouse text and unit figure are read from that found row.
                        DataRow storedRow = ValueConverter.FindRow(oldRows, StringTable.ains(1114679833), detailId);

                        decimal oldQuantity = ValueConverter.ToDecimal(storedRow[StringTable.ains(1114698715)]);
                        string oldBranch = ValueConverter.ToText(oldRow[StringTable.ains(1114682231)]);

                        // Passing the stored quantity as old and zero as new undoes the stock
                        // change, so a line of 5 moves from 5 to 0.
                        pricingService.ChangeStockQuantity(ValueConverter.ToText(storedRow[StringTable.ains(1115372050)]), referenceEdit.Text, ValueConverter.ToText(oldRow[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(storedRow[StringTable.ains(1115372148)]), oldQuantity, decimal.Zero, ref updateQuery);

                        // urh gets the stored document number, item code, detail id and the
                        // current branch.
                        pricingService.urh(ValueConverter.ToText(oldRow[StringTable.ains(1114679816)]), ValueConverter.ToText(oldRow[StringTable.ains(1114663675)]), ValueConverter.ToText(oldRow[StringTable.ains(1114679833)]), branchCode, ref updateQuery);

                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // Standard posting re-posts the stored quantity negated, so 5 becomes
                            // -5, under discountTypeText and the stored cost, then queues a
                            // removal posting for the detail id.
                            pricingService.PostStockQuantity(ValueConverter.ToText(oldRow[StringTable.ains(1114663675)]), discountTypeText, ValueConverter.ToText(oldRow[StringTable.ains(1114663655)]), decimal.MinusOne * ValueConverter.ToDecimal(oldRow[StringTable.ains(1114698715)]), ValueConverter.ToDecimal(oldRow[StringTable.ains(1114959212)]), oldBranch, false, ref updateQuery);
                            pricingService.QueuePostingByKind(detailId, entryNo, branchCode, PriceCalculator3.PostingKind.Removal, ref updateQuery);
                        }
                        else
                        {
                            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Simple)
                            {
                                // Simple posting passes the stored amount as old and 0 as new to
                                // this urd overload.
                                decimal oldAmount = ValueConverter.ToDecimal(oldRow[StringTable.ains(1114666594)]);
                                decimal newAmount = 0;
                                string oldUnit = ValueConverter.ToText(oldRow[StringTable.ains(1114663403)]);
                                string oldAccount = ValueConverter.ToText(oldRow[StringTable.ains(1114663214)]);
                                decimal oldValue = ValueConverter.ToDecimal(oldRow[StringTable.ains(1114679962)]);
                                pricingService.urd(detailId, entryNo, discountTypeText, oldAccount, oldValue, oldUnit, oldAmount, newAmount, ref updateQuery);
                            }
                        }

                        // The detail row is deleted by its id as stored, on the same deleteQuery
                        // target used for inserts.
                        updateQuery.Begin(RecordWriter3.BatchAction.Delete, deleteQuery);
                        updateQuery.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)detailId, string.Empty);
                        updateQuery.EndCommand();

                        serial += 1;

                        // Progress for deletions uses 20 as both bounds, so the bar stays at 20
                        // while removed lines are processed.
                        if (!isReloadPending)
                            ValueConverter.UpdateProgress((decimal)entryRows.Rows.Count, serial, 20, 20);
                    }
                }
            }

            // Grid rows are written only when the select filled oldRows. Otherwise only the
            // header, detail and journal commands below are queued.
            if (oldRows != null)
            {
                serial = 0;

                foreach (DataRow row in entryRows.Rows)
                {
                    // The grid row's status column, compared with fixed table strings, picks one
                    // of four paths: full update with stock and posting changes, insert of a new
                    // line, posting only, or a sequence-only update for every other row.
                    rowId = ValueConverter.ToText(row[StringTable.ains(1114679833)]);

                    //update row
                    if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                    {
                        // The stored copy of the row gives the old item, quantity and cost that
                        // the reversals below need.
                        DataRow storedRow = ValueConverter.FindRow(oldRows, StringTable.ains(1114679833), rowId);

                        string oldItemCode = ValueConverter.ToText(storedRow[StringTable.ains(1114663675)]);
                        string newItemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string oldItemName = ValueConverter.ToText(storedRow[StringTable.ains(1114663655)]);
                        string newItemName = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQuantity = ValueConverter.ToDecimal(storedRow[StringTable.ains(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string itemOption = ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                        decimal oldCost = ValueConverter.ToDecimal(storedRow[StringTable.ains(1114959212)]);
                        decimal newCost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);

                        // The detail update is keyed by the grid row id as it stands, without the
                        // entryNo prefix applied to new lines, and rewrites the line under
                        // entryNo.
                        updateQuery.Begin(RecordWriter3.BatchAction.Update, deleteQuery);
                        updateQuery.SetValue(StringTable.ains(1114679833), (object)rowId);
                        updateQuery.SetValue(StringTable.ains(1114679816), (object)entryNo);
                        updateQuery.SetValue(StringTable.ains(1114698683), (object)ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        updateQuery.SetValue(StringTable.ains(1114663675), (object)ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        updateQuery.SetValue(StringTable.ains(1114698715), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        updateQuery.SetValue(StringTable.ains(1115372148), (object)ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        updateQuery.SetValue(StringTable.ains(1114663655), (object)ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        updateQuery.SetValue(StringTable.ains(1114663786), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        updateQuery.SetValue(StringTable.ains(1114760780), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        updateQuery.SetValue(StringTable.ains(1114637804), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        updateQuery.SetValue(StringTable.ains(1114760759), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        updateQuery.SetValue(StringTable.ains(1114681700), (object)DateTime.Now);
                        updateQuery.SetValue(StringTable.ains(1115372050), (object)ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        updateQuery.SetValue(StringTable.ains(1115415788), (object)ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        updateQuery.SetValue(StringTable.ains(1114959212), (object)newCost);
                        updateQuery.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        updateQuery.SetValue(StringTable.ains(1114771203), (object)ValueConverter.ToText(row[StringTable.ains(1114771203)]));

                        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                        {
                            updateQuery.SetValue(StringTable.ains(1114773093), (object)ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            updateQuery.SetValue(StringTable.ains(1114773093), (object)null);
                        }

                        updateQuery.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)rowId, string.Empty);
                        updateQuery.EndCommand();

                        //update stocks
                        pricingService.ChangeStockQuantity(ValueConverter.ToText(storedRow[StringTable.ains(1115372050)]), referenceEdit.Text, oldItemCode, ValueConverter.ToDecimal(storedRow[StringTable.ains(1115372148)]), oldQuantity, newQuantity, ref updateQuery);

                        // Same net formula as the insert: the amount column minus
                        // GetDeductionAmount of amount, second column and label.
                        decimal netAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - pricingService.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        decimal totalAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                        decimal totalAmountNew = 0;

                        // Updated lines take their ledger id from a separate grid column, not from
                        // the detail id.
                        string ledgerId = ValueConverter.ToText(row[StringTable.ains(1114644440)]);

                        // Standard posting calls ure with the new figures, then
                        // ReverseAndPostMovement removes the stored quantity under
                        // discountTypeText and posts the new one under the current payment text,
                        // so 5 old and 8 new posts -5 then 8.
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            pricingService.ure(ledgerId, entryNo, entryDate, branchCode, paymentCombo.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netAmount, totalAmount, totalAmountNew, newCost, ref updateQuery);

                            pricingService.ReverseAndPostMovement(oldItemCode, discountTypeText, oldItemName, decimal.MinusOne * oldQuantity, oldCost, paymentCombo.Text, newItemName, newQuantity, newCost, rowBranch, false, ref updateQuery);
                        }
                        else
                        {
                            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Simple)
                            {
                                // Simple posting passes stored and grid amounts, with both
                                // received figures fixed at 0, to the long urd overload.
                                decimal oldAmount = ValueConverter.ToDecimal(storedRow[StringTable.ains(1114663786)]);
                                decimal oldReceived = 0;
                                decimal newAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);
                                decimal newReceived = 0;
                                pricingService.urd(rowId, entryNo, newItemCode, discountTypeText, oldQuantity, oldItemName, oldAmount, oldReceived, paymentCombo.Text, newQuantity, newItemName, newAmount, newReceived, ref updateQuery);
                            }
                        }

                        //add to packages for accountability
                        if (itemOption.Equals(StringTable.ains(1114675194)))
                        {
                            // Package records are added for updated lines under the same option
                            // rule as on insert.
                            pricingService.PostPackageRecord(newItemCode, newItemName, ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]), Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue), ref updateQuery);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        //add new row
                        string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        // New lines get the same id rule as on insert, entryNo followed by the
                        // grid id, and the same set of columns.
                        string itemName = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string itemOption = ValueConverter.ToText(row[StringTable.ains(1115372032)]);
                        string newDetailId = entryNo + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                        decimal rowCost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);

                        updateQuery.Begin(RecordWriter3.BatchAction.Insert, deleteQuery);
                        updateQuery.SetValue(StringTable.ains(1114679833), (object)newDetailId);
                        updateQuery.SetValue(StringTable.ains(1114698683), (object)ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        updateQuery.SetValue(StringTable.ains(1114679816), (object)entryNo);
                        updateQuery.SetValue(StringTable.ains(1114663675), (object)ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        updateQuery.SetValue(StringTable.ains(1114698715), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        updateQuery.SetValue(StringTable.ains(1115372148), (object)ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        updateQuery.SetValue(StringTable.ains(1114663655), (object)ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        updateQuery.SetValue(StringTable.ains(1114663786), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        updateQuery.SetValue(StringTable.ains(1114760780), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        updateQuery.SetValue(StringTable.ains(1114637804), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        updateQuery.SetValue(StringTable.ains(1114760759), (object)ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        updateQuery.SetValue(StringTable.ains(1114681700), (object)DateTime.Now);
                        updateQuery.SetValue(StringTable.ains(1115372050), (object)ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        updateQuery.SetValue(StringTable.ains(1115415788), (object)ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        updateQuery.SetValue(StringTable.ains(1114959212), (object)rowCost);
                        updateQuery.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        updateQuery.SetValue(StringTable.ains(1114771203), (object)ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                        {
                            updateQuery.SetValue(StringTable.ains(1114773093), (object)ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            updateQuery.SetValue(StringTable.ains(1114773093), (object)null);
                        }
                        updateQuery.EndCommand();

                        // The posting calls for new lines mirror the insert path, except that the
                        // Standard call here passes the combo Text rather than EditValue.
                        decimal netAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - pricingService.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        decimal totalAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                        decimal numRecStatus = 0;
                        string ledgerId = newDetailId;

                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            pricingService.urd(ledgerId, entryNo, entryDate, branchCode, paymentCombo.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netAmount, totalAmount, numRecStatus, rowCost, ref updateQuery);

                            //add packages for accountability
                            pricingService.PostStockQuantity(itemCode, paymentCombo.Text, itemName, quantity, rowCost, rowBranch, false, ref updateQuery);
                        }
                        else
                        {
                            if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Simple)
                            {
                                pricingService.urd(ledgerId, entryNo, entryDate, branchCode, paymentCombo.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netAmount, totalAmount, numRecStatus, ref updateQuery);
                            }
                        }

                        if (itemOption.Equals(StringTable.ains(1114675194)))
                        {
                            pricingService.PostPackageRecord(itemCode, itemName, ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]), Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue), ref updateQuery);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115302977)))
                    {
                        // Lines on this path get no detail write. Only Standard posting queues an
                        // urd call, with the raw grid id as ledger id and the item code in the
                        // slot that other calls fill from another column.
                        string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string itemName = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string ledgerId = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                        decimal rowCost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        decimal netAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - pricingService.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        decimal totalAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                        decimal numRecStatus = 0;

                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            pricingService.urd(ledgerId, entryNo, entryDate, branchCode, paymentCombo.Text, itemCode, quantity, itemName, netAmount, totalAmount, numRecStatus, rowCost, ref updateQuery);
                        }
                    }
                    else
                    {
                        // Every other row status, including rows left untouched, still gets a ure
                        // posting under Standard, so the ledger figures follow the current header
                        // values.
                        DataRow storedRow = ValueConverter.FindRow(oldRows, StringTable.ains(1114679833), rowId);

                        string oldItemCode = ValueConverter.ToText(storedRow[StringTable.ains(1114663675)]);
                        string oldItemName = ValueConverter.ToText(storedRow[StringTable.ains(1114663655)]);
                        string newItemName = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQuantity = ValueConverter.ToDecimal(storedRow[StringTable.ains(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        decimal oldCost = ValueConverter.ToDecimal(storedRow[StringTable.ains(1114959212)]);
                        decimal newCost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        decimal netAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - pricingService.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        decimal totalAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                        decimal totalAmountNew = 0;
                        string ledgerId = ValueConverter.ToText(row[StringTable.ains(1114644440)]);

                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            pricingService.ure(ledgerId, entryNo, entryDate, branchCode, paymentCombo.Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), netAmount, totalAmount, totalAmountNew, newCost, ref updateQuery);

                            // The stock movement is re-posted only when the payment text differs
                            // from discountTypeText, i.e. it changed since the last load or save.
                            if (!discountTypeText.Equals(paymentCombo.Text))
                            {
                                pricingService.ReverseAndPostMovement(oldItemCode, discountTypeText, oldItemName, decimal.MinusOne * oldQuantity, oldCost, paymentCombo.Text, newItemName, newQuantity, newCost, rowBranch, false, ref updateQuery);
                            }
                        }

                        // Only the sequence column is rewritten for these rows, keyed by the grid
                        // id, so reordering the grid persists.
                        updateQuery.Begin(RecordWriter3.BatchAction.Update, deleteQuery);
                        updateQuery.SetValue(StringTable.ains(1114679833), (object)rowId);
                        updateQuery.SetValue(StringTable.ains(1114698683), (object)ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        updateQuery.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)rowId, string.Empty);
                        updateQuery.EndCommand();
                    }
                    // serial counts every grid row whatever its path, matching the row count
                    // passed to UpdateProgress.
                    serial += 1;

                    if (!isReloadPending)
                        ValueConverter.UpdateProgress((decimal)entryRows.Rows.Count, serial, 20, 80);
                }
            }

            // oldRows is released once both passes have queued their commands.
            oldRows = null;

            // Renumbering queues documentReader's update from the stored number to entryNo, as on
            // insert.
            if (!documentNumber.Equals(entryNo))
            {
                documentReader.BuildUpdateCommand(documentNumber, entryNo, ref updateQuery);
            }

            SaveDetailRows(ref updateQuery);

            // WriteHeader is given the stored number, not entryNo. Only the update path calls it
            // before the journal lines are queued again.
            configReader.WriteHeader(documentNumber, ref updateQuery);

            // Same interest rule and WriteLedgerEntries choice as the insert path. Only one
            // WriteLedgerEntries call is made here.
            if (actionComboEdit.Text.Equals(StringTable.ains(1115022791)) && AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114669486)))
            {
                interestValue = 0;
            }

            note = noteEdit.Text;
            if (AppSettings.aooo == AppSettings.DisplayMode.Detailed)
            {
                WriteLedgerEntries(ref updateQuery, note, StringTable.ains(1115371640), StringTable.ains(1114675178), entryDate);
            }
            else
            {
                WriteLedgerEntries(ref updateQuery, note, StringTable.ains(1114680627), StringTable.ains(1114675178), entryDate);
            }

            // Same journal call as the insert path, with entrySequence advanced by ref and reset
            // after Execute.
            configReader.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref entrySequence, referenceCode, interestValue, StringTable.ains(1114675178), 0, filterText, amountValue2, StringTable.ains(1114675178), 0, dueDateText, string.Empty, StringTable.ains(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, sourceCode, feeValue, StringTable.ains(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, string.Empty, decimal.Zero, string.Empty, 0, entryNo, StringTable.ains(1114674994), entryDate, StringTable.ains(1114679482), note, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, branchCode, ref updateQuery);

            // Runs the header update, line changes and journal lines together. The writer is
            // dropped and entrySequence reset whatever the result.
            flag = updateQuery.Execute(out args);
            updateQuery = null;
            entrySequence = 0;

            // Audit entries are written only for interactive saves, tagged as an edit.
            if (flag == 0)
            {
                if (!isReloadPending)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, branchCode, StringTable.ains(1115371934), string.Empty, entryNo, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, LastReference);
                }

                // The baseline fields move to the saved number and payment text before LoadRecord,
                // so the reload and later saves compare against them.
                documentNumber = entryNo;
                discountTypeText = paymentCombo.Text;

                if (!isReloadPending)
                    LoadRecord(entryNo);

                result = 0;

                message = string.Format(StringTable.ains(1114697822), entryNo);
                resultMessage = message;

                if (showMessage)
                {
                    if (!isReloadPending)
                    {
                        // Same year warning rule as the insert path: extra text goes only into the
                        // box, not into resultMessage.
                        invoiceNo = catalogService.BuildYearWarning(entryDate);

                        if (invoiceNo != string.Empty)
                        {
                            message = message + invoiceNo;
                        }
                    }

                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // A background sync for the branch and the current code text starts only for
                // interactive saves under Standard posting. It is given this form.
                if (!isReloadPending && AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    BackgroundSyncRunner runner = new BackgroundSyncRunner(branchCode, codeEdit.Text, this);
                    runner.StartFullSync();
                }

                // UPDATE mode is applied on every success, but closing matching forms, the status
                // text and the final progress of 100 happen only for interactive saves.
                closeMode = ValueConverter.EditMode.UPDATE;

                ApplyModeState();

                if (!isReloadPending)
                    CloseMatchingForms();

                if (!isReloadPending)
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);

                if (!isReloadPending)
                    ValueConverter.SetProgress(100);
            }
            else
            {
                // resultMessage receives the writer's args. No mode change is made on failure
                // here, and the error report appears only when showMessage is true.
                resultMessage = args;
                result = 1;
                message = string.Format(StringTable.ains(1115366870), entryNo);

                if (showMessage)
                {
                    ErrorReporter.Show(message, args);
                }
            }
        }

        // Reached by both Execute outcomes of either branch, returning 0 or 1. Validation stops
        // have already returned -1.
        return result;
    }
    #endregion
}
