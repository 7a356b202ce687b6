/*
 * Validates the editor's header fields, detail grid and money totals, then queues the document's
 * commands on one RecordWriter3 and runs them with a single writer.Execute. It has two branches.
 * Insert mode writes a new header, every grid line and their postings. Update mode rewrites the
 * header, reads the saved lines, deletes the lines no longer in the grid and handles each
 * remaining grid row by its state column. Any exit during validation returns -1 with nothing
 * executed, a failed batch returns 1 and a successful one returns 0. On success the form remembers
 * the saved number, date and account in documentId, documentDate and defaultCode, and both
 * branches later compare against them. The auditSuppressed flag turns off most prompts, progress
 * updates, audit writes and reloads, so the method can run without interaction.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;

public sealed partial class DocumentEditorForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// 전표를 저장한다. 성공하면 0을 반환한다.
    /// </summary>
    private int TrySaveRecord(bool showMessage, out string resultMessage)
    {
        // Every validation exit returns this initial -1. Only a failed batch sets 1 and only a
        // successful Execute sets 0, so callers can tell a save refused before writing from one
        // that failed while writing.
        int result = -1;
        // Several validation exits only show a message box and leave this empty. Callers reading
        // resultMessage may therefore get an empty string on a -1 return.
        resultMessage = string.Empty;

        // The modify-permission check runs only in Update mode, and only when the save is neither
        // audit-suppressed nor an adjustment. The same call fills licenseToken through its out
        // parameter. Later that token is written to the header when non-empty and passed to the
        // audit record, so in Insert mode it keeps whatever value the field already held.
        if (accessLevel == ValueConverter.EditMode.Update && !auditSuppressed && !isAdjustment && !featureGate.CheckPermission(StringTable.ains(1115474719), PermissionChecker.AccessLevel.Modify, true, out licenseToken))
        {
            return result;
        }

        // The module-open test uses finalizeKey and categoryCode from the form. A false result
        // stops the save with -1 and sets no message.
        AccessChecker4 checker = new AccessChecker4(ConfigValues.Session, showGrid);
        if (!checker.IsModuleOpen(finalizeKey, StringTable.ains(1114684745), StringTable.ains(1114687429), categoryCode))
        {
            return result;
        }

        #region ...Validate
        // strMsg is reused for every message below, and rtCd first holds the ValidateRows result
        // and later the Execute result.
        string strMsg = string.Empty;
        string errorText = string.Empty;
        int rtCd = -1;
        // docNo is the trimmed reference text. It is the number written to the header and used to
        // build each line number, and it may differ from documentId, the number the record was
        // loaded or last saved under.
        string docNo = referenceEdit.Text.Trim();

        // ValidateStartDate receives showMessage and fills resultMessage itself, so this exit can
        // carry a message to the caller.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, showMessage, out resultMessage)) return result;

        // A blank reference is refused. Writing the trimmed value back replaces whitespace-only
        // input such as three spaces with an empty editor.
        if (docNo.Equals(string.Empty))
        {
            strMsg = StringTable.ains(1114699216);
            MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            referenceEdit.Focus();
            referenceEdit.EditValue = docNo;
            return result;
        }

        // A cleared date editor has a null EditValue and is refused before dateEdit.DateTime is
        // used to build saveDate.
        if (dateEdit.EditValue == null)
        {
            strMsg = StringTable.ains(1114699253);
            MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEdit.Focus();
            return result;
        }

        // Convert.ToString returns an empty string for null, so an unselected lookup and a
        // whitespace-only value are both refused.
        if (Convert.ToString(accountLookUp.EditValue).Trim().Equals(string.Empty))
        {
            strMsg = StringTable.ains(1115366436);
            MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            accountLookUp.Focus();
            return result;
        }

        // Only a null combo value is refused here. An empty-string value passes this check.
        if (typeCombo.EditValue == null)
        {
            strMsg = StringTable.ains(1114698445);
            MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            typeCombo.Focus();
            return result;
        }

        // The grid's data source is cast straight to DataTable. A missing table or a table with
        // zero rows stops the save, so both branches below can assume at least one detail row.
        DataTable dtDetail = (DataTable)entryGrid.DataSource;
        if (dtDetail == null || dtDetail.Rows.Count == 0)
        {
            strMsg = StringTable.ains(1114645555);
            MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // This check applies only when enableCheck is ticked: the paid amount may not exceed the
        // allocation sum once both are rounded to MoneyRoundingDecimals places. With 2 places,
        // paid 150 against allocations of 149.996 rounds to 150.00 and 150.00 and passes, but
        // against 149.99 it is refused. The message goes into resultMessage in every case. The box
        // and the focus move happen only when the save is not audit-suppressed.
        if (enableCheck.Checked && Math.Round(Convert.ToDecimal(paidEdit.EditValue), AppSettings.MoneyRoundingDecimals) > Math.Round(SumAllocations(), AppSettings.MoneyRoundingDecimals))
        {
            strMsg = StringTable.ains(1115474118);
            resultMessage = strMsg;
            if (!auditSuppressed)
            {
                MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                toggleButton.Focus();
            }
            return result;
        }

        // The document total must equal change plus credit plus paid once both sides are rounded
        // to AppSettings.MoneyRoundingDecimals places. For example, with 2 places, 100.004 and 60 + 40 both round
        // to 100.00 and pass. A 0.01 gap is rejected.
        if (Math.Round(Convert.ToDecimal(discountEdit.EditValue), AppSettings.MoneyRoundingDecimals) != Math.Round(Convert.ToDecimal(changeEdit.EditValue) + Convert.ToDecimal(creditEdit.EditValue) + Convert.ToDecimal(paidEdit.EditValue), AppSettings.MoneyRoundingDecimals))
        {
            // Unlike the paid-amount check above, this failure always shows a box and leaves
            // resultMessage empty, even when audit-suppressed.
            strMsg = StringTable.ains(1115474042);
            MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            toggleButton.Focus();
            return result;
        }

        // The account status check is skipped when audit-suppressed. needsCheck is true in every
        // mode except Update. In Update it is true only when defaultCode is non-empty and the
        // account differs from it. Editing a document saved under account A with A still selected
        // skips the check, while switching to B runs IsStatusPositiveAlt on B.
        if (!auditSuppressed)
        {
            string accountCode = Convert.ToString(accountEdit.EditValue);
            bool needsCheck = accessLevel != ValueConverter.EditMode.Update || (defaultCode != string.Empty && accountCode != defaultCode);
            if (needsCheck && !allocator.IsStatusPositiveAlt(accountCode))
            {
                // The rejected account code is placed between two fixed message parts.
                strMsg = StringTable.ains(1115372171) + accountCode + StringTable.ains(1115372361);
                MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
        }

        // These amounts are read once here and reused unchanged for the ledger lines near the end
        // of each branch. Only discountAmount can still change, when it is zeroed under the
        // direction and posting-mode condition.
        decimal changeAmount = Convert.ToDecimal(changeEdit.EditValue);
        decimal creditAmount = Convert.ToDecimal(creditEdit.EditValue);
        decimal roundingAmount = Convert.ToDecimal(roundingEdit.EditValue);
        decimal discountAmount = Convert.ToDecimal(discountEdit2.EditValue);
        decimal paidAmount = Convert.ToDecimal(paidEdit.EditValue);
        decimal advanceAmount = Convert.ToDecimal(advanceEdit.EditValue);

        // This runs after the balance check, so a negative total is refused even when change,
        // credit and paid sum to the same negative value.
        if (Convert.ToDecimal(discountEdit.EditValue) < decimal.Zero)
        {
            strMsg = StringTable.ains(1115372402);
            MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // ValidateRows is called with false, and only a return of 1 stops the save. When
        // audit-suppressed, the only output is a message in resultMessage. Any other return value
        // lets the save continue.
        rtCd = ValidateRows(false);
        if (rtCd == 1)
        {
            if (auditSuppressed)
            {
                strMsg = StringTable.ains(1115372339);
                resultMessage = strMsg;
            }
            return result;
        }

        // ValidateRowsAlt looks through allocationTable. A non-empty return names the repeated
        // value and is placed inside the message. An empty or null return passes.
        if (!auditSuppressed)
        {
            string duplicate = balanceUpdater.ValidateRowsAlt(allocationTable, StringTable.ains(1114913686));
            if (!string.IsNullOrEmpty(duplicate))
            {
                strMsg = StringTable.ains(1115474245) + duplicate + StringTable.ains(1115474294);
                MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
        }
        #endregion

        // saveDate starts at the local clock, but each branch replaces it before use. rowIndex
        // counts processed rows for the progress bar.
        DateTime saveDate = DateTime.Now;
        int rowIndex = 0;

        if (!auditSuppressed)
        {
            // Progress is set to 10 once validation passes. Header writing then moves it to 20,
            // and the row loops advance it from there.
            ValueConverter.SetProgress(10);
        }

        #region ...신규
        // New document: the number must be free, then the header, all lines and their postings go
        // into one batch.
        if (accessLevel == ValueConverter.EditMode.Insert)
        {
            // When the upper-cased reference equals this fixed value, LoadReferenceFromStore
            // replaces the editor text and docNo is read again. The duplicate check below
            // therefore tests the replaced number. The Update branch refuses this same value
            // instead.
            if (referenceEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                LoadReferenceFromStore();
                docNo = referenceEdit.Text.Trim();
            }

            // A number taken in either the live table (finalizeKey) or the table named by
            // connectionKey is refused. A document could otherwise reuse a number that only exists
            // in that table.
            if (dataGateway.RecordExists(finalizeKey, StringTable.ains(1114679816), docNo) == 1 || dataGateway.RecordExists(connectionKey, StringTable.ains(1114679816), docNo) == 1)
            {
                // The rejected number is formatted into the message so the user sees which number
                // is already taken.
                strMsg = string.Format(StringTable.ains(1114698582), docNo);
                MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                referenceEdit.Focus();
                return result;
            }

            // With an editable date, the day comes from the picker and the time from the local
            // clock. A picked day at 00:00 with the clock at 14:05:09 saves that day at 14:05:09.
            // With a read-only date, the whole value comes from amountCalculator.GetDatabaseTime,
            // so the date part is not taken from the picker.
            if (!dateEdit.Properties.ReadOnly)
            {
                DateTime picked = dateEdit.DateTime;
                DateTime now = DateTime.Now;
                saveDate = new DateTime(picked.Year, picked.Month, picked.Day, now.Hour, now.Minute, now.Second);
            }
            else
            {
                saveDate = amountCalculator.GetDatabaseTime();
            }

            // FindLaterRecord checks changesTable against saveDate. A non-empty result stops the
            // save and is returned in resultMessage. The information-icon box appears only when
            // showMessage is true.
            if (ValueConverter.HasRows(dtDetail))
            {
                strMsg = allocator.FindLaterRecord(changesTable, saveDate);
                if (strMsg != string.Empty)
                {
                    resultMessage = strMsg;
                    if (showMessage)
                    {
                        MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return result;
                }
            }

            // BuildRateMessageByType checks the detail rows at saveDate. Any non-empty text stops
            // the save before anything is queued.
            strMsg = allocator.BuildRateMessageByType(dtDetail, saveDate, StringTable.ains(1114680292));
            if (strMsg != string.Empty)
            {
                resultMessage = strMsg;
                if (showMessage)
                {
                    MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return result;
            }

            // Reset clears the writer before the header insert is begun on finalizeKey. Each
            // Begin/EndCommand pair adds one command, and every command in this branch is run
            // together by writer.Execute near the end.
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();
            writer.Begin(RecordWriter3.BatchAction.Insert, finalizeKey);
            writer.SetValue(StringTable.ains(1114679816), docNo);
            writer.SetValue(StringTable.ains(1114698511), codeEdit.EditValue);
            writer.SetValue(StringTable.ains(1115361941), accountEdit.EditValue);
            // saveDate, the date and time resolved above, is stored here, while the column set a
            // few lines below gets the raw current clock time.
            writer.SetValue(StringTable.ains(1114686090), saveDate);
            writer.SetValue(StringTable.ains(1114682231), categoryCode);
            writer.SetValue(StringTable.ains(1114698741), accountLookUp.EditValue);
            writer.SetValue(StringTable.ains(1114681173), typeCombo.EditValue);
            writer.SetValue(StringTable.ains(1114698528), amountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115474394), enableCheck.EditValue);
            writer.SetValue(StringTable.ains(1114686122), descriptionText.EditValue.ToString());
            writer.SetValue(StringTable.ains(1115372513), totalTax);
            writer.SetValue(StringTable.ains(1115372433), runningTotal);
            writer.SetValue(StringTable.ains(1114645807), grossTotalEdit.EditValue);
            writer.SetValue(StringTable.ains(1115417659), baseAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115077453), roundingEdit.EditValue);
            writer.SetValue(StringTable.ains(1114760759), discountEdit2.EditValue);
            writer.SetValue(StringTable.ains(1115372422), advanceEdit.EditValue);
            writer.SetValue(StringTable.ains(1115372470), discountEdit.EditValue);
            writer.SetValue(StringTable.ains(1114698696), typeEdit.EditValue);
            // This column always receives DateTime.Now at queue time, independent of saveDate.
            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            writer.SetValue(StringTable.ains(1115473676), dateFilter);
            writer.SetValue(StringTable.ains(1115372455), fromFilter);
            writer.SetValue(StringTable.ains(1115386620), memoThree);
            writer.SetValue(StringTable.ains(1115461971), departmentFilter);
            writer.SetValue(StringTable.ains(1115473727), memoFive);
            writer.SetValue(StringTable.ains(1114914816), memoSix);
            writer.SetValue(StringTable.ains(1115386592), sortOrder);
            writer.SetValue(StringTable.ains(1115418057), changeEdit.EditValue);
            writer.SetValue(StringTable.ains(1115473697), creditEdit.EditValue);
            writer.SetValue(StringTable.ains(1114914940), paidEdit.EditValue);
            writer.SetValue(StringTable.ains(1115417890), paymentMode);
            // The logged-in user id is written only when a document is inserted. The Update branch
            // does not set this column.
            writer.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            writer.SetValue(StringTable.ains(1115149258), maxEdit.EditValue);
            writer.SetValue(StringTable.ains(1114887335), directionEdit.EditValue);
            // This optional column is set only when descriptionEdit has non-blank text. Otherwise
            // the insert leaves it out entirely.
            if (!descriptionEdit.Text.Trim().Equals(string.Empty))
            {
                writer.SetValue(StringTable.ains(1115378684), descriptionEdit.Text);
            }
            writer.SetValue(StringTable.ains(1115303207), branch);
            // An empty currencyCode is stored as null rather than as an empty string.
            writer.SetValue(StringTable.ains(1114773093), string.IsNullOrEmpty(currencyCode) ? null : currencyCode);
            // licenseToken is written only when the permission check or an earlier call left it
            // non-empty.
            if (!string.IsNullOrEmpty(licenseToken))
            {
                writer.SetValue(StringTable.ains(1114698643), licenseToken);
            }
            writer.EndCommand();

            if (!auditSuppressed)
            {
                // Progress moves to 20 once the header is queued. The row loop then reports within
                // the 20 to 80 range.
                ValueConverter.SetProgress(20);
            }

            // Each grid row yields one line insert on prepareKey, an optional ledger adjustment,
            // and stock or itemized postings chosen by DocumentPostingMode.
            foreach (DataRow row in dtDetail.Rows)
            {
                string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                string unitCode = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                string rowCategory = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                string rowType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                decimal lineAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                // Line numbers are the document number followed by the row's own line value. For
                // example, docNo "D100" and a row value "001" give "D100001", which is then used
                // for the insert and the postings.
                string lineNo = docNo + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                string allocationKey = ValueConverter.ToText(row[StringTable.ains(1115303027)]);
                string rowCurrency = ValueConverter.ToText(row[StringTable.ains(1114887174)]);

                writer.Begin(RecordWriter3.BatchAction.Insert, prepareKey);
                writer.SetValue(StringTable.ains(1114679833), lineNo);
                writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                writer.SetValue(StringTable.ains(1114679816), docNo);
                writer.SetValue(StringTable.ains(1114663675), itemCode);
                writer.SetValue(StringTable.ains(1114698715), quantity);
                writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                writer.SetValue(StringTable.ains(1114663655), unitCode);
                writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                writer.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                writer.SetValue(StringTable.ains(1115303027), allocationKey);
                writer.SetValue(StringTable.ains(1114959212), lineAmount);
                writer.SetValue(StringTable.ains(1115302968), ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]));
                writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                // The row's own currency column is used here, and an empty value becomes null.
                writer.SetValue(StringTable.ains(1114773093), string.IsNullOrEmpty(rowCurrency) ? null : rowCurrency);
                writer.EndCommand();

                // AdjustLedgerAmounts runs only when enableCheck is clear. The third argument is
                // zero because a new line has no earlier value, whereas the changed-row branch of
                // Update passes a value read from the row.
                if (!enableCheck.Checked)
                {
                    AdjustLedgerAmounts(allocationKey, ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]), decimal.Zero);
                }

                // Standard mode posts the quantity negated, so a row with quantity 5 posts -5 for
                // the current account. Rows whose type matches the fixed value also get a urd
                // call. Itemized mode calls urf instead. Any other mode queues no per-line
                // posting.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    amountCalculator.PostStockQuantity(itemCode, accountEdit.Text, unitCode, decimal.MinusOne * quantity, lineAmount, rowCategory, true, ref writer);
                    if (rowType.Equals(StringTable.ains(1114674954)))
                    {
                        amountCalculator.urd(lineNo, docNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), categoryCode, accountEdit.EditValue.ToString(), itemCode, quantity, unitCode, lineAmount, ref writer);
                    }
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Itemized)
                {
                    amountCalculator.urf(lineNo, docNo, allocationKey, accountEdit.Text, itemCode, quantity, unitCode, ref writer);
                }

                rowIndex++;
                if (!auditSuppressed)
                {
                    // UpdateProgress receives the row count, the rows done so far, and 20 and 80
                    // as its last two arguments.
                    ValueConverter.UpdateProgress((decimal)dtDetail.Rows.Count, rowIndex, 20, 80);
                }
            }

            // BuildUpdateCommand is queued only when the number being saved differs from
            // documentId, and it receives both numbers.
            if (!documentId.Equals(docNo))
            {
                settingsProvider.BuildUpdateCommand(documentId, docNo, ref writer);
            }

            // PostRecords always runs. Then, with enableCheck clear, PostAllocations queues
            // allocation postings. With it ticked, PostAdjustments runs only when total minus
            // change minus credit is positive. For example, a total of 100 with credit 100 leaves
            // 0 and skips it, while credit 60 leaves 40 and posts it. Because of the balance
            // check, this remainder equals the paid amount after rounding.
            PostRecords(ref writer);

            if (!enableCheck.Checked)
            {
                PostAllocations(ref writer, docNo);
            }
            else
            {
                decimal totalAmount = Convert.ToDecimal(discountEdit.EditValue);
                decimal changeTotal = Convert.ToDecimal(changeEdit.EditValue);
                decimal creditTotal = Convert.ToDecimal(creditEdit.EditValue);
                if (totalAmount - changeTotal - creditTotal > decimal.Zero)
                {
                    PostAdjustments(ref writer, docNo);
                }
            }
            // writer is passed by ref to the posting helpers, so any of them can replace it. A
            // null here is treated as a failed save and returns 1 with a generic message and empty
            // detail.
            if (writer == null)
            {
                result = 1;
                strMsg = string.Format(StringTable.ains(1115366870), docNo);
                resultMessage = strMsg;
                if (showMessage)
                {
                    ErrorReporter.Show(strMsg, string.Empty);
                }
                return result;
            }

            // The credit posting is queued only when reportChanged is set and the credit is not
            // zero. The flag is cleared only once the batch succeeds, so a retry after a failed
            // save queues the posting again.
            if (reportChanged)
            {
                if (Convert.ToDecimal(creditEdit.EditValue) != decimal.Zero)
                {
                    amountCalculator.PostPaymentEntry(docNo, memoFive, saveDate, categoryCode, Convert.ToDecimal(creditEdit.EditValue), accountLookUp.EditValue.ToString(), codeEdit.EditValue.ToString(), StringTable.ains(1115474379), ref writer);
                }
            }

            // When both the direction text and PostingDiscountMode match their fixed values, the
            // discount amount handed to the ledger lines becomes zero.
            if (directionEdit.Text.Equals(StringTable.ains(1115022791)) && AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114669486)))
            {
                discountAmount = decimal.Zero;
            }

            // The display mode chooses which pair of fixed arguments the first PostEntry call
            // gets. The second PostEntry call is the same in both modes.
            string description = descriptionText.Text;
            if (AppSettings.aooo == AppSettings.DisplayMode.Detailed)
            {
                PostEntry(ref writer, description, StringTable.ains(1115371640), StringTable.ains(1114675178), saveDate);
            }
            else
            {
                PostEntry(ref writer, description, StringTable.ains(1114680627), StringTable.ains(1114675130), saveDate);
            }
            PostEntry(ref writer, description, StringTable.ains(1114927652), StringTable.ains(1114675130), saveDate);

            // WriteEntryLinesByMode takes ten groups of code, amount, side value and 0. Seven
            // groups pair a form field with an amount captured before posting began, and three are
            // empty. postingSequence is passed by ref, and the document number, saveDate,
            // description, code, type and amount follow the groups.
            ledgerWriter.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref postingSequence,
                fromFilter, discountAmount, StringTable.ains(1114675130), 0,
                memoThree, advanceAmount, StringTable.ains(1114675178), 0,
                paymentMode, sortOrder, StringTable.ains(1114675130), 0,
                dateFilter, roundingAmount, StringTable.ains(1114675178), 0,
                departmentFilter, changeAmount, StringTable.ains(1114675178), 0,
                memoSix, paidAmount, StringTable.ains(1114675178), 0,
                memoFive, creditAmount, StringTable.ains(1114675178), 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                docNo, StringTable.ains(1114674994), saveDate, StringTable.ains(1114679482), description,
                Convert.ToString(codeEdit.EditValue), Convert.ToString(typeCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue),
                JournalWriter3.SettingKeyOne, categoryCode, ref writer);
            // postingSequence is reset right after the lines are queued, whatever Execute later
            // returns, so the next save starts from zero.
            postingSequence = 0;

            // Execute runs every queued command and returns 0 on success, filling errorText
            // otherwise.
            rtCd = writer.Execute(out errorText);
            if (rtCd == 0)
            {
                // reportChanged is cleared only here, so a failed save leaves it set and the next
                // attempt queues the credit posting again.
                reportChanged = false;
                if (!auditSuppressed)
                {
                    // The audit entry for a new document is written only after the batch succeeds
                    // and only when not audit-suppressed.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, categoryCode, StringTable.ains(1115474374), string.Empty, docNo, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, licenseToken);
                }

                // These three fields become the baseline for later edits. defaultCode feeds the
                // account check and the stock reversals for old lines. documentId selects the
                // header row and saved lines. documentDate and documentId decide whether unchanged
                // lines are posted again.
                defaultCode = accountEdit.Text;
                documentDate = dateEdit.DateTime;
                documentId = docNo;

                if (!auditSuppressed)
                {
                    // The saved record is reloaded into the form unless audit-suppressed, so the
                    // grid shows stored line numbers and states.
                    LoadRecord(docNo);
                }

                strMsg = string.Format(StringTable.ains(1114697822), docNo);
                resultMessage = strMsg;
                if (showMessage)
                {
                    if (!auditSuppressed)
                    {
                        // The year warning from BuildYearWarning is appended only when a box is
                        // shown and the save is not audit-suppressed.
                        string notice = allocator.BuildYearWarning(saveDate);
                        if (notice != string.Empty)
                        {
                            strMsg += notice;
                        }
                    }
                    MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // After a successful insert, the form switches to Approve and ConfigureButtons
                // refreshes the buttons. RefreshOpenViews runs here even when audit-suppressed,
                // unlike the Update branch.
                accessLevel = ValueConverter.EditMode.Approve;
                ConfigureButtons();
                RefreshOpenViews();
                if (!auditSuppressed)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                result = 0;
            }
            else
            {
                // An Execute result of -2 switches the form to Update, so the next call takes the
                // Update branch. Any other failure leaves the mode as it was.
                if (rtCd == -2)
                {
                    accessLevel = ValueConverter.EditMode.Update;
                }
                result = 1;
                resultMessage = errorText;
                strMsg = string.Format(StringTable.ains(1115366870), docNo);
                if (showMessage)
                {
                    ErrorReporter.Show(strMsg, errorText);
                }
            }
        }
        #endregion

        #region ...수정
        else if (accessLevel == ValueConverter.EditMode.Update)
        {
            // In Update mode the fixed reference value is refused instead of being replaced, and
            // the message goes into resultMessage. The box and focus appear only when not
            // audit-suppressed.
            if (referenceEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                strMsg = string.Format(StringTable.ains(1114697783), docNo);
                resultMessage = strMsg;
                if (!auditSuppressed)
                {
                    MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    referenceEdit.Focus();
                }
                return result;
            }

            // If the document no longer exists under its loaded number, the form switches to
            // deleted mode and disables its buttons through ConfigureButtons.
            if (dataGateway.RecordExists(finalizeKey, StringTable.ains(1114679816), documentId) == 0)
            {
                // The existence check uses documentId, the stored number, not the edited docNo.
                strMsg = string.Format(StringTable.ains(1114697974), documentId);
                MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // ViewOnly is set before ConfigureButtons so that the button state reflects it,
                // and the save returns -1.
                accessLevel = ValueConverter.EditMode.ViewOnly;
                ConfigureButtons();
                return result;
            }

            // Renumbering is allowed only when the new number is free in both finalizeKey and
            // connectionKey, as for a new document. When the grid has rows, the change is refused
            // and the editor text is reset to documentId.
            if (!docNo.Equals(documentId))
            {
                if (dataGateway.RecordExists(finalizeKey, StringTable.ains(1114679816), docNo) == 1 || dataGateway.RecordExists(connectionKey, StringTable.ains(1114679816), docNo) == 1)
                {
                    strMsg = string.Format(StringTable.ains(1114698582), docNo);
                    MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    referenceEdit.Focus();
                    return result;
                }

                if (ValueConverter.HasRows(dtDetail))
                {
                    strMsg = string.Format(StringTable.ains(1115378914), docNo);
                    MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    referenceEdit.Focus();
                    referenceEdit.Text = documentId;
                    return result;
                }
            }

            // Update keeps the picker's own time to the second and drops milliseconds. A picker
            // value of 09:30:15.250 saves as 09:30:15.000, while Insert takes the time from the
            // clock.
            DateTime picked = dateEdit.DateTime;
            saveDate = new DateTime(picked.Year, picked.Month, picked.Day, picked.Hour, picked.Minute, picked.Second);

            // The same later-record and rate checks as for new documents run against the Update
            // saveDate before anything is queued.
            if (ValueConverter.HasRows(dtDetail))
            {
                strMsg = allocator.FindLaterRecord(changesTable, saveDate);
                if (strMsg != string.Empty)
                {
                    resultMessage = strMsg;
                    if (showMessage)
                    {
                        MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return result;
                }
            }

            strMsg = allocator.BuildRateMessageByType(dtDetail, saveDate, StringTable.ains(1114680292));
            if (strMsg != string.Empty)
            {
                resultMessage = strMsg;
                if (showMessage)
                {
                    MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                return result;
            }

            // The header update is found by documentId through AddWhere below, so the key column
            // can be set to a new docNo in the same command.
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();
            writer.Begin(RecordWriter3.BatchAction.Update, finalizeKey);
            writer.SetValue(StringTable.ains(1114679816), docNo);
            writer.SetValue(StringTable.ains(1114686090), saveDate);
            writer.SetValue(StringTable.ains(1114682231), categoryCode);
            writer.SetValue(StringTable.ains(1115361941), accountEdit.EditValue);
            writer.SetValue(StringTable.ains(1114698741), accountLookUp.EditValue);
            writer.SetValue(StringTable.ains(1114681173), typeCombo.EditValue);
            writer.SetValue(StringTable.ains(1114698528), amountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115474394), enableCheck.EditValue);
            writer.SetValue(StringTable.ains(1114686122), descriptionText.EditValue.ToString());
            writer.SetValue(StringTable.ains(1115372513), totalTax);
            writer.SetValue(StringTable.ains(1115372433), runningTotal);
            writer.SetValue(StringTable.ains(1114645807), grossTotalEdit.EditValue);
            writer.SetValue(StringTable.ains(1115417659), baseAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115077453), roundingEdit.EditValue);
            writer.SetValue(StringTable.ains(1114760759), discountEdit2.EditValue);
            writer.SetValue(StringTable.ains(1115372422), advanceEdit.EditValue);
            writer.SetValue(StringTable.ains(1115372470), discountEdit.EditValue);
            // Two columns are written only when the save is not audit-suppressed. typeEdit goes to
            // a different column key here than in the insert.
            if (!auditSuppressed)
            {
                writer.SetValue(StringTable.ains(1114698111), typeEdit.EditValue);
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            }
            writer.SetValue(StringTable.ains(1115473676), dateFilter);
            writer.SetValue(StringTable.ains(1115372455), fromFilter);
            writer.SetValue(StringTable.ains(1115386620), memoThree);
            writer.SetValue(StringTable.ains(1115461971), departmentFilter);
            writer.SetValue(StringTable.ains(1115473727), memoFive);
            writer.SetValue(StringTable.ains(1114914816), memoSix);
            writer.SetValue(StringTable.ains(1115386592), sortOrder);
            writer.SetValue(StringTable.ains(1115418057), changeEdit.EditValue);
            writer.SetValue(StringTable.ains(1115473697), creditEdit.EditValue);
            writer.SetValue(StringTable.ains(1114914940), paidEdit.EditValue);
            writer.SetValue(StringTable.ains(1115149258), maxEdit.EditValue);
            writer.SetValue(StringTable.ains(1114887335), directionEdit.EditValue);
            writer.SetValue(StringTable.ains(1115417890), paymentMode);
            if (!descriptionEdit.Text.Trim().Equals(string.Empty))
            {
                writer.SetValue(StringTable.ains(1115378684), descriptionEdit.Text);
            }
            writer.SetValue(StringTable.ains(1115303207), branch);
            writer.SetValue(StringTable.ains(1114773093), string.IsNullOrEmpty(currencyCode) ? null : currencyCode);
            if (!string.IsNullOrEmpty(licenseToken))
            {
                writer.SetValue(StringTable.ains(1114698643), licenseToken);
            }
            // The WHERE uses the stored documentId and a fixed comparison operator, so a
            // renumbered document still updates its original header row.
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentId, string.Empty);
            writer.EndCommand();

            if (!auditSuppressed)
            {
                ValueConverter.SetProgress(20);
            }

            // 저장된 품목 조회
            string selectKey = StringTable.ains(1115474328);
            // The saved lines are read through the same writer with a select keyed on documentId.
            // Run returning more than 0 stops the save with -1 before Execute.
            DataTable savedRows = null;
            writer.Begin(RecordWriter3.BatchAction.Select);
            writer.SetSql(selectKey);
            writer.SetValue(StringTable.ains(1114679816), documentId);
            if (writer.Run(ref savedRows) > 0)
            {
                return result;
            }

            // A saved line whose line number no longer appears in the grid is treated as deleted.
            // Its stock is reversed and its line row is deleted.
            rowIndex = 0;
            if (savedRows != null)
            {
                // 삭제된 품목
                foreach (DataRow saved in savedRows.Rows)
                {
                    string lineNo = ValueConverter.ToText(saved[StringTable.ains(1114679833)]);
                    if (ValueConverter.FindRowIndex(dtDetail, StringTable.ains(1114679833), lineNo) == -1)
                    {
                        // savedRow is looked up again by the same line number. The quantity, item
                        // and unit for the itemized call come from it, and the other values come
                        // from saved.
                        DataRow savedRow = ValueConverter.FindRow(savedRows, StringTable.ains(1114679833), lineNo);
                        decimal savedQty = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]);
                        string savedCategory = ValueConverter.ToText(saved[StringTable.ains(1114682231)]);
                        string savedAllocation = ValueConverter.ToText(saved[StringTable.ains(1115303027)]);

                        // BuildReceiptReport runs for a deleted line only when enableCheck is
                        // clear.
                        if (!enableCheck.Checked)
                        {
                            BuildReceiptReport(lineNo, ref writer);
                        }

                        // Standard mode posts the saved quantity with a positive sign against
                        // defaultCode, the account the document was stored under. This is the
                        // opposite sign of the insert posting, so a saved 5 posts +5. ure is then
                        // called with the saved values. Itemized mode calls urg with defaultCode
                        // instead.
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            amountCalculator.PostStockQuantity(ValueConverter.ToText(saved[StringTable.ains(1114663675)]), defaultCode, ValueConverter.ToText(saved[StringTable.ains(1114663655)]), ValueConverter.ToDecimal(saved[StringTable.ains(1114698715)]), ValueConverter.ToDecimal(saved[StringTable.ains(1114959212)]), savedCategory, true, ref writer);
                            amountCalculator.ure(lineNo, ValueConverter.ToText(saved[StringTable.ains(1114679816)]), ValueConverter.ToText(saved[StringTable.ains(1115346733)]), ValueConverter.ToText(saved[StringTable.ains(1114663675)]), ref writer);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Itemized)
                        {
                            string savedItem = ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]);
                            string savedUnit = ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]);
                            amountCalculator.urg(lineNo, docNo, savedAllocation, defaultCode, savedItem, savedQty, savedUnit, ref writer);
                        }

                        // The line row is deleted by its line number once its postings are queued.
                        writer.Begin(RecordWriter3.BatchAction.Delete, prepareKey);
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineNo, string.Empty);
                        writer.EndCommand();

                        rowIndex++;
                        if (!auditSuppressed)
                        {
                            // For deleted lines, progress is reported with 20 and 20 as the range
                            // arguments.
                            ValueConverter.UpdateProgress((decimal)dtDetail.Rows.Count, rowIndex, 20, 20);
                        }
                    }
                }
            }

            // The grid rows are processed only when the select returned a table. Each row is
            // handled by comparing its state column with three fixed values, and any other value
            // falls into the unchanged branch.
            if (savedRows != null)
            {
                rowIndex = 0;
                foreach (DataRow row in dtDetail.Rows)
                {
                    string lineNo = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                    string rowState = ValueConverter.ToText(row[StringTable.ains(1114638846)]);

                    if (rowState.Equals(StringTable.ains(1114642200)))
                    {
                        // 변경된 품목
                        DataRow savedRow = ValueConverter.FindRow(savedRows, StringTable.ains(1114679833), lineNo);
                        // Old values come from the saved line and new values from the grid row, so
                        // both the stored and the current state go to the movement call.
                        string oldItem = ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]);
                        string newItem = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string oldUnit = ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowCategory = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string rowType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        decimal oldAmount = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]);
                        decimal newAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);

                        // The changed line is updated in place by its line number. docNo is set on
                        // it, so the line follows a renumbered header.
                        writer.Begin(RecordWriter3.BatchAction.Update, prepareKey);
                        writer.SetValue(StringTable.ains(1114679833), lineNo);
                        writer.SetValue(StringTable.ains(1114679816), docNo);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        writer.SetValue(StringTable.ains(1114663675), newItem);
                        writer.SetValue(StringTable.ains(1114698715), newQty);
                        writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        writer.SetValue(StringTable.ains(1114663655), newUnit);
                        writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        writer.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                        writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));
                        writer.SetValue(StringTable.ains(1114959212), newAmount);
                        writer.SetValue(StringTable.ains(1115302968), ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]));
                        writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        // Changed lines take currency from the form-level currencyCode, whereas
                        // inserted lines use the row's own currency column.
                        writer.SetValue(StringTable.ains(1114773093), string.IsNullOrEmpty(currencyCode) ? null : currencyCode);
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineNo, string.Empty);
                        writer.EndCommand();

                        if (!enableCheck.Checked)
                        {
                            // Unlike inserts, which pass zero, the third argument here is read
                            // from a column of the row.
                            AdjustLedgerAmounts(ValueConverter.ToText(row[StringTable.ains(1115303027)]), ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]), ValueConverter.ToDecimal(row[StringTable.ains(1115302952)]));
                        }

                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // ReverseAndPostMovement receives the old item, unit, quantity and
                            // amount under defaultCode, and the new unit, negated new quantity and
                            // amount under the current account. An old 5 and a new 3 pass 5 on the
                            // old side and -3 on the new side.
                            amountCalculator.ReverseAndPostMovement(oldItem, defaultCode, oldUnit, oldQty, oldAmount, accountEdit.Text, newUnit, decimal.MinusOne * newQty, newAmount, rowCategory, true, ref writer);
                            if (rowType.Equals(StringTable.ains(1114674954)))
                            {
                                amountCalculator.urd(lineNo, docNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), categoryCode, accountEdit.EditValue.ToString(), newItem, newQty, newUnit, newAmount, ref writer);
                            }
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Itemized)
                        {
                            // Itemized mode uses a urd overload that takes both the old and the
                            // new quantity and unit.
                            amountCalculator.urd(lineNo, docNo, ValueConverter.ToText(row[StringTable.ains(1115303027)]), newItem, defaultCode, oldQty, oldUnit, accountEdit.EditValue.ToString(), newQty, newUnit, ref writer);
                        }
                    }
                    else if (rowState.Equals(StringTable.ains(1114642196)))
                    {
                        // 추가된 품목
                        string itemCode = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        // Added rows get the document-number prefix, like every line of a new
                        // document. For example, docNo "D100" and row value "002" give "D100002".
                        string unitCode = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        decimal lineAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        string newLineNo = docNo + lineNo;
                        string rowCurrency = ValueConverter.ToText(row[StringTable.ains(1114887174)]);

                        writer.Begin(RecordWriter3.BatchAction.Insert, prepareKey);
                        writer.SetValue(StringTable.ains(1114679833), newLineNo);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        writer.SetValue(StringTable.ains(1114679816), docNo);
                        writer.SetValue(StringTable.ains(1114663675), itemCode);
                        writer.SetValue(StringTable.ains(1114698715), quantity);
                        writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        writer.SetValue(StringTable.ains(1114663655), unitCode);
                        writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        writer.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                        writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));
                        writer.SetValue(StringTable.ains(1114959212), lineAmount);
                        writer.SetValue(StringTable.ains(1115302968), ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]));
                        writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        writer.SetValue(StringTable.ains(1114773093), string.IsNullOrEmpty(rowCurrency) ? null : rowCurrency);
                        writer.EndCommand();

                        // The category and type are read after the insert is queued, for the
                        // postings that follow.
                        string rowCategory = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string rowType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);

                        // As for new documents, the ledger adjustment for an added row passes zero
                        // as its third argument.
                        if (!enableCheck.Checked)
                        {
                            AdjustLedgerAmounts(ValueConverter.ToText(row[StringTable.ains(1115303027)]), ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]), decimal.Zero);
                        }

                        // Added rows post stock the same way as lines of a new document, with the
                        // quantity negated and urd or urf chosen by posting mode.
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            amountCalculator.PostStockQuantity(itemCode, accountEdit.Text, unitCode, decimal.MinusOne * quantity, lineAmount, rowCategory, true, ref writer);
                            if (rowType.Equals(StringTable.ains(1114674954)))
                            {
                                amountCalculator.urd(newLineNo, docNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), categoryCode, accountEdit.EditValue.ToString(), itemCode, quantity, unitCode, lineAmount, ref writer);
                            }
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Itemized)
                        {
                            amountCalculator.urf(newLineNo, docNo, ValueConverter.ToText(row[StringTable.ains(1115303027)]), accountEdit.Text, itemCode, quantity, unitCode, ref writer);
                        }
                    }
                    else if (rowState.Equals(StringTable.ains(1115302977)))
                    {
                        // Rows in this state get no line command and no stock posting. Only the
                        // ledger adjustment and, for the matching type, a urd call are queued.
                        decimal lineAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        string rowType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);

                        if (!enableCheck.Checked)
                        {
                            AdjustLedgerAmounts(ValueConverter.ToText(row[StringTable.ains(1115303027)]), ValueConverter.ToDecimal(row[StringTable.ains(1115302968)]), decimal.Zero);
                        }

                        if (rowType.Equals(StringTable.ains(1114674954)))
                        {
                            amountCalculator.urd(lineNo, docNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), categoryCode, accountEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), lineAmount, ref writer);
                        }
                    }
                    else
                    {
                        // 변경 없는 품목
                        DataRow savedRow = ValueConverter.FindRow(savedRows, StringTable.ains(1114679833), lineNo);
                        // Rows that are not flagged still get their stock reversed and posted
                        // again in Standard mode. Because the old side uses defaultCode and the
                        // new side the current account, the amounts move to the new account even
                        // when no line field changed.
                        string oldItem = ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]);
                        string oldUnit = ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]);
                        string newUnit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowCategory = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string rowType = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        decimal oldAmount = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]);
                        decimal newAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);

                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            amountCalculator.ReverseAndPostMovement(oldItem, defaultCode, oldUnit, oldQty, oldAmount, accountEdit.Text, newUnit, decimal.MinusOne * newQty, newAmount, rowCategory, true, ref writer);
                        }

                        // For an unchanged row, only the line number and the integer column read
                        // from the row are written back.
                        writer.Begin(RecordWriter3.BatchAction.Update, prepareKey);
                        writer.SetValue(StringTable.ains(1114679833), lineNo);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineNo, string.Empty);
                        writer.EndCommand();

                        // urd is called again for a matching row type only when the date or the
                        // reference text differs from the remembered documentDate or documentId.
                        if (!documentDate.Equals(dateEdit.DateTime) || !documentId.Equals(referenceEdit.Text))
                        {
                            if (rowType.Equals(StringTable.ains(1114674954)))
                            {
                                amountCalculator.urd(lineNo, docNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), categoryCode, accountEdit.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), newQty, newUnit, newAmount, ref writer);
                            }
                        }
                    }

                    rowIndex++;
                    if (!auditSuppressed)
                    {
                        // Progress for the grid rows runs in the 20 to 80 range, as for a new
                        // document.
                        ValueConverter.UpdateProgress((decimal)dtDetail.Rows.Count, rowIndex, 20, 80);
                    }
                }
            }

            // As for a new document, BuildUpdateCommand is queued only when the number changed,
            // with the old and the new number.
            if (!documentId.Equals(docNo))
            {
                settingsProvider.BuildUpdateCommand(documentId, docNo, ref writer);
            }

            // Posting of records, allocations or adjustments follows the same rules as for a new
            // document, including the positive-remainder check when enableCheck is ticked.
            PostRecords(ref writer);

            if (!enableCheck.Checked)
            {
                PostAllocations(ref writer, docNo);
            }
            else
            {
                decimal totalAmount = Convert.ToDecimal(discountEdit.EditValue);
                decimal changeTotal = Convert.ToDecimal(changeEdit.EditValue);
                decimal creditTotal = Convert.ToDecimal(creditEdit.EditValue);
                if (totalAmount - changeTotal - creditTotal > decimal.Zero)
                {
                    PostAdjustments(ref writer, docNo);
                }
            }
            // A null writer after the ref calls ends the save with 1 and a generic message.
            if (writer == null)
            {
                result = 1;
                strMsg = string.Format(StringTable.ains(1115366870), docNo);
                resultMessage = strMsg;
                if (showMessage)
                {
                    ErrorReporter.Show(strMsg, string.Empty);
                }
                return result;
            }

            // When reportChanged is set, the payment entries stored under documentId are removed
            // first. A new entry is then queued only for a non-zero credit, so a credit changed to
            // zero leaves none.
            if (reportChanged)
            {
                amountCalculator.RemovePaymentEntries(documentId, categoryCode, ref writer);
                if (Convert.ToDecimal(creditEdit.EditValue) != decimal.Zero)
                {
                    amountCalculator.PostPaymentEntry(docNo, memoFive, saveDate, categoryCode, Convert.ToDecimal(creditEdit.EditValue), accountLookUp.EditValue.ToString(), codeEdit.EditValue.ToString(), StringTable.ains(1115474379), ref writer);
                }
            }

            // WriteHeader is queued with documentId before the new entry lines. Only the Update
            // branch does this.
            ledgerWriter.WriteHeader(documentId, ref writer);

            // The same direction and posting-mode condition as for a new document zeroes the
            // discount amount sent to the ledger lines.
            if (directionEdit.Text.Equals(StringTable.ains(1115022791)) && AppSettings.PostingDiscountMode.Equals(StringTable.ains(1114669486)))
            {
                discountAmount = decimal.Zero;
            }

            string description = descriptionText.Text;
            if (AppSettings.aooo == AppSettings.DisplayMode.Detailed)
            {
                PostEntry(ref writer, description, StringTable.ains(1115371640), StringTable.ains(1114675178), saveDate);
            }
            else
            {
                PostEntry(ref writer, description, StringTable.ains(1114680627), StringTable.ains(1114675130), saveDate);
            }
            PostEntry(ref writer, description, StringTable.ains(1114927652), StringTable.ains(1114675130), saveDate);

            // The ledger line groups are the same as for a new document, with docNo as the number
            // and saveDate taken from the picker.
            ledgerWriter.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref postingSequence,
                fromFilter, discountAmount, StringTable.ains(1114675130), 0,
                memoThree, advanceAmount, StringTable.ains(1114675178), 0,
                paymentMode, sortOrder, StringTable.ains(1114675130), 0,
                dateFilter, roundingAmount, StringTable.ains(1114675178), 0,
                departmentFilter, changeAmount, StringTable.ains(1114675178), 0,
                memoSix, paidAmount, StringTable.ains(1114675178), 0,
                memoFive, creditAmount, StringTable.ains(1114675178), 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                docNo, StringTable.ains(1114674994), saveDate, StringTable.ains(1114679482), description,
                Convert.ToString(codeEdit.EditValue), Convert.ToString(typeCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue),
                JournalWriter3.SettingKeyOne, categoryCode, ref writer);
            // postingSequence is reset as soon as the lines are queued, before Execute runs.
            postingSequence = 0;

            // A result of 0 commits every header, line, posting and ledger change queued above.
            rtCd = writer.Execute(out errorText);
            if (rtCd == 0)
            {
                reportChanged = false;
                if (!auditSuppressed)
                {
                    // The audit entry is marked as an edit. Apart from that and the audit text
                    // key, the success steps follow the insert path.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, categoryCode, StringTable.ains(1115477734), string.Empty, docNo, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, licenseToken);
                }

                // Refreshing these three fields means a second save compares against what was just
                // stored, not against the values first loaded.
                defaultCode = accountEdit.Text;
                documentDate = dateEdit.DateTime;
                documentId = docNo;

                if (!auditSuppressed)
                {
                    LoadRecord(docNo);
                }

                strMsg = string.Format(StringTable.ains(1114697822), docNo);
                resultMessage = strMsg;
                if (showMessage)
                {
                    if (!auditSuppressed)
                    {
                        string notice = allocator.BuildYearWarning(saveDate);
                        if (notice != string.Empty)
                        {
                            strMsg += notice;
                        }
                    }
                    MessageBox.Show(strMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Unlike the insert path, RefreshOpenViews, the status text and progress 100 all
                // run only when not audit-suppressed.
                accessLevel = ValueConverter.EditMode.Approve;
                ConfigureButtons();
                if (!auditSuppressed)
                {
                    RefreshOpenViews();
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                    ValueConverter.SetProgress(100);
                }
                result = 0;
            }
            else
            {
                // Any failure, including -2, keeps the form in Update mode and returns 1 with the
                // batch's error text.
                resultMessage = errorText;
                strMsg = string.Format(StringTable.ains(1115366870), docNo);
                if (showMessage)
                {
                    ErrorReporter.Show(strMsg, errorText);
                }
                result = 1;
            }
        }
        #endregion

        // Modes other than Insert and Update reach this point with nothing queued and return -1.
        return result;
    }
}
