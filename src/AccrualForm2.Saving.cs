/*
 * Validates the accrual form and then saves the document, its detail rows and their postings as
 * one batch of commands on a RecordWriter3 transaction. Validation runs first: permission, lock,
 * start date, header fields, amount balances, the selected code, row totals and row accounts. In
 * Add mode the batch inserts the header and every grid row. In Edit mode it updates the header,
 * deletes saved rows that are gone from the grid, and then updates, inserts or re-posts each grid
 * row according to its state column. Both modes queue the stock, discount and ledger postings
 * before one Execute call. The form fields savedDocumentNumber, initialCountText, savedWorkDate,
 * discountChanged and postingSequence carry state from one save to the next.
 */
using System;
using System.Data;
using System.Windows.Forms;

partial class AccrualForm2
{
    /// <summary>
    /// Returns -1 when any check stops the save before Execute, 0 when Execute succeeds, and 1 when
    /// Execute fails. showMessage governs only the final result message, the earlier-amount notice,
    /// the allocation-total warning and the date validation; most field checks show their message
    /// box whatever it is. errMesg is filled only on some paths: date validation, allocation
    /// mismatch, row totals during a reload, the earlier-amount check, the edit-mode number
    /// refusal, the success text and the Execute error detail.
    /// </summary>
    private int TrySave(bool showMessage, out string errMesg)
    {
        // jh is used only in the Add branch and jhctrl only in the Edit branch. Each is built,
        // executed and set to null within its own branch.
        RecordWriter3 jh;
        RecordWriter3 jhctrl;
        string returnstr;
        string documentNumber;
        // ret stays -1 through every early return. Only the two Execute outcomes change it.
        int ret = -1;

        // Assigned first because the parameter is out. Every early return that does not set a
        // message therefore hands back an empty string.
        errMesg = string.Empty;

        // The edit permission is checked only for interactive edits; batch runs and callers that
        // set skipPrompt bypass it. On refusal the reason is left in StatusMessage, which is
        // later stored on the header and in the audit entry.
        if (editMode == ValueConverter.EditMode.Edit && !reloadRequested && !skipPrompt
            && !permissionChecker.HasAccess(StringTable.Get(1115474719), PermissionChecker.AccessLevel.Edit, true, out StatusMessage)) return ret;

        // The lock is taken before any field validation. If TryLock returns false, the method
        // returns -1 with errMesg still empty and shows no message of its own.
        AccessChecker4 lockChecker = new AccessChecker4(ConfigValues.Session, promptOnReload);
        if (!lockChecker.TryLock(auditUser, StringTable.Get(1114684745), StringTable.Get(1114687429), companyCode)) return ret;

        returnstr = string.Empty;
        string errorDetail = string.Empty;
        // R is reused for several integer results in turn: ValidateRowTotals, the CheckExists
        // lookups and finally Execute.
        int R = -1;

        // The trimmed number is what the checks and writes use. In Add mode it can be re-read
        // after LoadAccountFromSession.
        documentNumber = docNoEdit.Text.Trim();

        // The date check runs before the header checks. Its message, if any, comes back through
        // errMesg from the helper, and showMessage is passed on to it.
        if (!UiHelper.ValidateStartDate(workDateEdit.DateTime, showMessage, out errMesg)) return ret;

        //check Header
        if (documentNumber.Equals(string.Empty))
        {
            // Each header check below shows its message whatever showMessage and reloadRequested
            // are, moves focus to the offending control and returns -1 without setting errMesg.
            returnstr = StringTable.Get(1114699216);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            docNoEdit.Focus();

            docNoEdit.EditValue = documentNumber;  //If not set here, there will be second message box coming up
            return ret;
        }

        // Only a null EditValue counts as missing here. Any non-null value passes, and
        // workDateEdit.DateTime is used from then on.
        if (workDateEdit.EditValue == null)
        {
            returnstr = StringTable.Get(1114699253);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            workDateEdit.Focus();
            return ret;
        }
        // Convert.ToString turns a null EditValue into an empty string, so a null branch and a
        // blank branch both fail this check.
        if (Convert.ToString(branchLookup.EditValue).Trim().Equals(string.Empty))
        {
            returnstr = StringTable.Get(1115366436);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            branchLookup.Focus();
            return ret;
        }
        if (currencyCombo.EditValue == null)
        {
            returnstr = StringTable.Get(1114698445);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            currencyCombo.Focus();
            return ret;
        }

        // The cast expects the grid source to be a DataTable or null. Any other source type would
        // throw InvalidCastException here rather than show a message.
        DataTable details = (DataTable)itemGrid.DataSource;
        if (details == null)
        {
            returnstr = StringTable.Get(1114645555);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return ret;
        }
        // An empty table and a null source produce the same message, so the save needs at least
        // one detail row.
        if (details.Rows.Count == 0)
        {
            returnstr = StringTable.Get(1114645555);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return ret;
        }

        // The total field must equal the sum of the credit, cash-discount and allocated fields,
        // with each side rounded to AppSettings.AmountDecimals. With 2 decimals, 100.004 against
        // 60 + 30 + 10.001 compares 100.00 with 100.00 and passes. Convert.ToDecimal turns a null
        // EditValue into 0, so empty fields count as zero. Math.Round here rounds midpoints to the
        // even digit.
        if (Math.Round(Convert.ToDecimal(recordDate2Edit.EditValue), AppSettings.AmountDecimals)
            != Math.Round(Convert.ToDecimal(creditEdit.EditValue) + Convert.ToDecimal(reopenDateEdit.EditValue) + Convert.ToDecimal(cardDateEdit.EditValue), AppSettings.AmountDecimals))
        {
            returnstr = StringTable.Get(1115474042);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            creditEdit.Focus();
            return ret;
        }

        // The allocated field must match SumSourceAmounts() under the same rounding. Unlike the
        // header checks, this one fills errMesg and hides its box during a reload, so a batch
        // caller still receives the reason.
        if (Math.Round(Convert.ToDecimal(cardDateEdit.EditValue), AppSettings.AmountDecimals) != Math.Round(SumSourceAmounts(), AppSettings.AmountDecimals))
        {
            returnstr = StringTable.Get(1115474118);
            errMesg = returnstr;
            if (!reloadRequested)
            {
                MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                creditEdit.Focus();
            }
            return ret;
        }

        // check if the selected code is known
        if (!reloadRequested)
        {
            // In edit mode the code is looked up again only when the combo differs from the value
            // loaded with the record, so an unchanged code is not re-validated. An empty
            // initialCountText skips the lookup entirely.
            if (editMode == ValueConverter.EditMode.Edit)
            {
                // This branch calls ToString directly on the combo value, so it depends on
                // EditValue being non-null whenever initialCountText is not empty.
                if (initialCountText != string.Empty && itemCountCombo.EditValue.ToString() != initialCountText)
                {
                    bool codeExists = dataService.IsStatusPositiveAlt(itemCountCombo.EditValue.ToString());

                    returnstr = string.Empty;
                    if (codeExists == false)
                    {
                        // The message is built from two table strings with the rejected code
                        // placed between them.
                        returnstr = StringTable.Get(1115372171) + itemCountCombo.EditValue.ToString() + StringTable.Get(1115372361);
                        MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return ret;
                    }
                }
            }
            else      //case for new
            {
                // A new document always has its code looked up. A null EditValue on the combo
                // reads as an empty string and fails the lookup with a message.
                bool codeExists = dataService.IsStatusPositiveAlt(Convert.ToString(itemCountCombo.EditValue));

                returnstr = string.Empty;
                if (codeExists == false)
                {
                    // The same message layout as the edit-mode lookup, but the code is read
                    // through Convert.ToString.
                    returnstr = StringTable.Get(1115372171) + Convert.ToString(itemCountCombo.EditValue) + StringTable.Get(1115372361);
                    MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return ret;
                }
            }
        }

        // These amounts are captured now and passed to the final ledger call. Later steps can
        // still set discountAmt to zero, but the header keeps the field's own value.
        decimal creditAmt = Convert.ToDecimal(creditEdit.EditValue);
        decimal cashDiscAmt = Convert.ToDecimal(reopenDateEdit.EditValue);
        decimal advanceAmt = Convert.ToDecimal(advanceEdit.EditValue);
        decimal discountAmt = Convert.ToDecimal(discountAmountEdit.EditValue);
        decimal allocatedAmt = Convert.ToDecimal(cardDateEdit.EditValue);
        decimal vatAmt = Convert.ToDecimal(recordDate1Edit.EditValue);

        // A negative document total is refused, even though the balance check above has already
        // passed.
        if (Convert.ToDecimal(recordDate2Edit.EditValue) < decimal.Zero)
        {
            returnstr = StringTable.Get(1115372402);
            MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return ret;
        }

        // Only a result of 1 stops the save. During a reload errMesg receives a fixed table
        // message; otherwise errMesg is left as it is.
        R = ValidateRowTotals(false);
        if (R == 1)
        {
            if (reloadRequested)
            {
                returnstr = StringTable.Get(1115372339);
                errMesg = returnstr;
            }
            return ret;
        }

        if (!reloadRequested)
        {
            // Skipped during reloads. A non-empty result names the failing entry, and that name is
            // placed between two table strings in the message.
            string missingAccount = formatter.ValidateRowsAlt(entries, StringTable.Get(1114913686));
            if (!string.IsNullOrEmpty(missingAccount))
            {
                returnstr = StringTable.Get(1115474245) + missingAccount + StringTable.Get(1115474294);
                MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return ret;
            }
        }

        // This default is overwritten in both branches: in Add mode from the editor date or the
        // server date, in Edit mode from the editor value.
        DateTime currDateTime = DateTime.Now;
        // Counts processed rows for ReportProgress. The Edit branch resets it before each of its
        // two loops.
        int linectr = 0;
        string referenceText;
        if (!reloadRequested)
        {
            // Progress updates are made only for interactive saves. Every SetProgress and
            // ReportProgress call below is guarded the same way.
            ValueConverter.SetProgress(10);
        }

        //********** for new mode
        if (editMode == ValueConverter.EditMode.Add)
        {
            // When the upper-cased number equals a table string, LoadAccountFromSession runs and
            // documentNumber is read again from docNoEdit. The duplicate checks and every write
            // then use whatever text that call leaves in the box.
            if (docNoEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                LoadAccountFromSession();
                documentNumber = docNoEdit.Text.Trim();
            }

            // CheckExists is asked about two sources, auditUser and then keyText. A result of 1
            // from either means the number is taken, and both produce the same message.
            R = queryRunner.CheckExists(auditUser, StringTable.Get(1114679816), documentNumber);
            if (R == 1)
            {
                returnstr = string.Format(StringTable.Get(1114698582), documentNumber);
                MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                docNoEdit.Focus();
                return ret;
            }

            R = queryRunner.CheckExists(keyText, StringTable.Get(1114679816), documentNumber);
            if (R == 1)
            {
                returnstr = string.Format(StringTable.Get(1114698582), documentNumber);
                MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                docNoEdit.Focus();
                return ret;
            }

            // When the date is editable, the day comes from the editor and the hour, minute and
            // second come from the local clock now. A chosen day and a clock reading of 14:05:09
            // give that day at 14:05:09. When the editor is read-only, the value comes from
            // GetServerDate instead.
            if (workDateEdit.Properties.ReadOnly == false)
            {
                int vYear = workDateEdit.DateTime.Year;
                int vMonth = workDateEdit.DateTime.Month;
                int vDay = workDateEdit.DateTime.Day;
                int vHour = DateTime.Now.Hour;
                int vMinute = DateTime.Now.Minute;
                int vSec = DateTime.Now.Second;

                currDateTime = new DateTime(vYear, vMonth, vDay, vHour, vMinute, vSec);
            }
            else
            {
                currDateTime = amountCalculator.GetServerDate();
            }

            // The earlier-amount check runs only when the grid has posted rows. A non-empty result
            // stops the save with errMesg set, and its box appears only when showMessage is true,
            // with the Information icon.
            if (ValueConverter.HasPostedRows(details))
            {
                returnstr = dataService.FindEarlierAmount(allocationTable, currDateTime);
                if (returnstr != string.Empty)
                {
                    errMesg = returnstr;
                    if (showMessage)
                    {
                        MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return ret;
                }
            }

            #region save header
            // The transaction begins here. Every command from this point until Execute is queued
            // on jh and sent together.
            jh = new RecordWriter3();
            jh.BeginTransaction();
            // The header insert names auditUser, the same value passed to CheckExists above, as
            // its command target.
            jh.StartCommand(RecordWriter3.BatchAction.Insert, auditUser);
            jh.AddValue(StringTable.Get(1114679816), documentNumber);
            jh.AddValue(StringTable.Get(1114698511), socketEdit.EditValue);
            jh.AddValue(StringTable.Get(1115361941), itemCountCombo.EditValue);
            jh.AddValue(StringTable.Get(1114686090), currDateTime);
            jh.AddValue(StringTable.Get(1114682231), companyCode);
            jh.AddValue(StringTable.Get(1114698741), branchLookup.EditValue);
            jh.AddValue(StringTable.Get(1114681173), currencyCombo.EditValue);
            jh.AddValue(StringTable.Get(1114698528), amountEdit.EditValue);
            // The insert always writes false for this column, whatever the form shows.
            jh.AddValue(StringTable.Get(1115474394), false);
            // ToString is called directly, so the reference editor needs a non-null EditValue at
            // this point.
            jh.AddValue(StringTable.Get(1114686122), referenceEdit.EditValue.ToString());
            jh.AddValue(StringTable.Get(1115372513), acoo);
            jh.AddValue(StringTable.Get(1115372433), acop);
            jh.AddValue(StringTable.Get(1114645807), grossTotalEdit.EditValue);
            jh.AddValue(StringTable.Get(1115417659), amountBox.EditValue);
            jh.AddValue(StringTable.Get(1115077453), advanceEdit.EditValue);
            jh.AddValue(StringTable.Get(1114760759), discountAmountEdit.EditValue);
            jh.AddValue(StringTable.Get(1115372422), recordDate1Edit.EditValue);
            jh.AddValue(StringTable.Get(1115372470), recordDate2Edit.EditValue);
            jh.AddValue(StringTable.Get(1114698696), currencyEdit.EditValue);
            // This is the local clock at queue time and is separate from currDateTime, which
            // carries the document date.
            jh.AddValue(StringTable.Get(1114681700), DateTime.Now);
            jh.AddValue(StringTable.Get(1115473676), accountCode1);
            jh.AddValue(StringTable.Get(1115372455), accountCode2);
            jh.AddValue(StringTable.Get(1115386620), accountCode3);
            jh.AddValue(StringTable.Get(1115461971), accountCode4);
            jh.AddValue(StringTable.Get(1115473727), accountCode5);
            jh.AddValue(StringTable.Get(1114914816), accountCode6);
            jh.AddValue(StringTable.Get(1115386592), accountCode7);
            jh.AddValue(StringTable.Get(1115418057), creditEdit.EditValue);
            jh.AddValue(StringTable.Get(1115473697), reopenDateEdit.EditValue);
            jh.AddValue(StringTable.Get(1114914940), cardDateEdit.EditValue);
            jh.AddValue(StringTable.Get(1115417890), lastError);
            jh.AddValue(StringTable.Get(1114698692), AppSettings.BranchCode);
            jh.AddValue(StringTable.Get(1115149258), balanceBox.EditValue);
            jh.AddValue(StringTable.Get(1114887335), actionCombo.EditValue);
            // The column is added only when the box holds non-blank text. A blank box leaves it
            // out of the insert entirely.
            if (!codeNameBox.Text.Trim().Equals(string.Empty))
            {
                jh.AddValue(StringTable.Get(1115378684), codeNameBox.Text);
            }
            jh.AddValue(StringTable.Get(1115303207), defaultKey);
            // An empty selectedAccount is written as an explicit null, never as an empty string.
            if (!string.IsNullOrEmpty(selectedAccount))
            {
                jh.AddValue(StringTable.Get(1114773093), selectedAccount);
            }
            else
            {
                jh.AddValue(StringTable.Get(1114773093), null);
            }
            if (!string.IsNullOrEmpty(StatusMessage))
            {
                jh.AddValue(StringTable.Get(1114698643), StatusMessage);
            }
            jh.EndCommand();
            #endregion

            if (!reloadRequested)
            {
                ValueConverter.SetProgress(20);
            }

            #region save details
            // For each grid row: queue its insert, adjust entry balances, queue the stock postings
            // that match AppSettings.StockPosting, then report progress.
            foreach (DataRow dr in details.Rows)
            {
                string itemCode = ValueConverter.ToStr(dr[StringTable.Get(1114663675)]);
                string unitCode = ValueConverter.ToStr(dr[StringTable.Get(1114663655)]);
                decimal qty = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
                string rowCompany = ValueConverter.ToStr(dr[StringTable.Get(1114682231)]);
                string itemType = ValueConverter.ToStr(dr[StringTable.Get(1114769599)]);
                decimal cost = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);
                // The stored key is the document number followed by the row's own key, so number
                // A100 and row key 3 give A1003. The same lineKey is passed to the accrual and
                // summary postings.
                string lineKey = documentNumber + ValueConverter.ToStr(dr[StringTable.Get(1114679833)]);
                string sourceDoc = ValueConverter.ToStr(dr[StringTable.Get(1115303027)]);

                // Detail rows name cleanupQuery as their command target, while the header names
                // auditUser.
                jh.StartCommand(RecordWriter3.BatchAction.Insert, cleanupQuery);
                jh.AddValue(StringTable.Get(1114679833), lineKey);
                jh.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(dr[StringTable.Get(1114698683)]));
                jh.AddValue(StringTable.Get(1114679816), documentNumber);
                jh.AddValue(StringTable.Get(1114663675), itemCode);
                jh.AddValue(StringTable.Get(1114698715), qty);
                jh.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(dr[StringTable.Get(1115372148)]));
                jh.AddValue(StringTable.Get(1114663655), unitCode);
                jh.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(dr[StringTable.Get(1114663786)]));
                jh.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(dr[StringTable.Get(1114760780)]));
                jh.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(dr[StringTable.Get(1114637804)]));
                jh.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(dr[StringTable.Get(1114760759)]));
                jh.AddValue(StringTable.Get(1114681700), DateTime.Now);
                jh.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(dr[StringTable.Get(1115372050)]));
                jh.AddValue(StringTable.Get(1115346733), ValueConverter.ToStr(dr[StringTable.Get(1115346733)]));
                jh.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(dr[StringTable.Get(1115415788)]));
                jh.AddValue(StringTable.Get(1115303027), sourceDoc);
                jh.AddValue(StringTable.Get(1114959212), cost);
                jh.AddValue(StringTable.Get(1115302968), ValueConverter.ToDecimal(dr[StringTable.Get(1115302968)]));
                jh.AddValue(StringTable.Get(1114887458), ValueConverter.ToBool(dr[StringTable.Get(1114887458)]));
                jh.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(dr[StringTable.Get(1114771203)]));
                // The empty-to-null rule used for the header's selectedAccount is applied to each
                // row, reading from a different grid column.
                if (!string.IsNullOrEmpty(ValueConverter.ToStr(dr[StringTable.Get(1114887174)])))
                {
                    jh.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(dr[StringTable.Get(1114887174)]));
                }
                else
                {
                    jh.AddValue(StringTable.Get(1114773093), null);
                }
                jh.EndCommand();

                // A row inserted in Add mode passes zero as the third argument. Modified rows in
                // the Edit branch pass another grid column in that position.
                AdjustEntryBalances(sourceDoc, ValueConverter.ToDecimal(dr[StringTable.Get(1115302968)]), decimal.Zero);

                // Standard mode posts a stock movement for every row, plus an accrual item for
                // rows whose type equals a table string. Summary mode posts one summary movement
                // per row. Any other mode posts no stock for the row.
                if (AppSettings.StockPosting == AppSettings.PostingMode.Standard)
                {
                    // The quantity is negated, so a row quantity of 5 is posted as -5. The flag
                    // argument is false here, while the Edit branch passes true.
                    amountCalculator.PostStockMovement(itemCode, itemCountCombo.Text, unitCode, decimal.MinusOne * qty, cost, rowCompany, false, ref jh);
                    if (itemType.Equals(StringTable.Get(1114674954)))
                    {
                        amountCalculator.PostAccrualItem(lineKey, documentNumber, currDateTime, companyCode, rowCompany,
                            itemCountCombo.EditValue.ToString(), itemCode, qty, unitCode, cost, ref jh);
                    }
                }
                else if (AppSettings.StockPosting == AppSettings.PostingMode.Summary)
                {
                    // Unlike the Standard movement, the summary movement receives the row quantity
                    // unnegated.
                    amountCalculator.PostSummaryMovement(lineKey, documentNumber, sourceDoc, itemCountCombo.Text, itemCode, qty, unitCode, ref jh);
                }

                linectr++;
                if (!reloadRequested)
                {
                    // Passes the same range arguments, 20 and 80, as the Edit branch's detail
                    // loop.
                    ValueConverter.ReportProgress((decimal)details.Rows.Count, linectr, 20, 80);
                }
            }
            #endregion

            // The rename is queued whenever savedDocumentNumber differs from the number being
            // inserted. It joins the same transaction.
            if (!savedDocumentNumber.Equals(documentNumber))
            {
                ReferenceUpdater2.RenameReferences(savedDocumentNumber, documentNumber, ref jh);
            }

            // Both calls queue onto jh after the row commands, so they run inside the one Execute.
            WriteEntries(ref jh);
            PostStockDifferences(ref jh, documentNumber);

            // The cash discount posting is queued only when its field changed, and only when it
            // is non-zero. The flag is cleared only once Execute succeeds, so a retry after a
            // failed save queues the posting again.
            if (discountChanged)
            {
                if (Convert.ToDecimal(reopenDateEdit.EditValue) != decimal.Zero)
                {
                    amountCalculator.PostDiscount(documentNumber, accountCode5, currDateTime, companyCode, Convert.ToDecimal(reopenDateEdit.EditValue),
                        branchLookup.EditValue.ToString(), socketEdit.EditValue.ToString(), StringTable.Get(1115474379),
                        ref jh);
                }
            }

            // When the action text and AppSettings.RegionCode both match table strings, the
            // discount amount passed to the ledger call becomes zero. The header has already been
            // queued with the field's value.
            if (actionCombo.Text.Equals(StringTable.Get(1115022791)) && AppSettings.RegionCode.Equals(StringTable.Get(1114669486)))
            {
                discountAmt = decimal.Zero;
            }

            // PostLedgerLines runs twice. The first call takes one of two string pairs chosen by
            // AppSettings.LedgerDisplay; the second always takes a third pair.
            referenceText = referenceEdit.Text;
            if (AppSettings.LedgerDisplay == AppSettings.DisplayMode.Detailed)
            {
                PostLedgerLines(ref jh, referenceText, StringTable.Get(1115371640), StringTable.Get(1114675178), currDateTime);
            }
            else
            {
                PostLedgerLines(ref jh, referenceText, StringTable.Get(1114680627), StringTable.Get(1114675130), currDateTime);
            }
            PostLedgerLines(ref jh, referenceText, StringTable.Get(1114927652), StringTable.Get(1114675130), currDateTime);

            // Entry lines are passed as fixed groups of account, amount, table string and integer.
            // An empty leading group and three empty trailing groups surround the form's accounts.
            // postingSequence is passed by ref and is reset to zero straight after, so each save
            // starts counting again from zero.
            ledgerPoster.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref postingSequence,
                accountCode2, discountAmt, StringTable.Get(1114675130), 0,
                accountCode3, vatAmt, StringTable.Get(1114675178), 0,
                lastError, accountCode7, StringTable.Get(1114675130), 0,
                accountCode1, advanceAmt, StringTable.Get(1114675178), 0,
                accountCode4, creditAmt, StringTable.Get(1114675178), 0,
                accountCode6, allocatedAmt, StringTable.Get(1114675178), 0,
                accountCode5, cashDiscAmt, StringTable.Get(1114675178), 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                documentNumber, StringTable.Get(1114674994), currDateTime, StringTable.Get(1114679482), referenceText,
                Convert.ToString(socketEdit.EditValue), Convert.ToString(currencyCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue),
                JournalWriter3.SettingKeyOne, companyCode, ref jh);
            postingSequence = 0;

            // All queued commands run here and R receives the result. jh is dropped straight
            // after, whatever that result is.
            R = jh.Execute(out errorDetail);
            jh = null;
            if (R == 0)
            {
                discountChanged = false;
                if (!reloadRequested)
                {
                    // The audit entry is written only for interactive saves and is recorded with
                    // the Insert source.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, companyCode, StringTable.Get(1115474374), string.Empty, documentNumber,
                        NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.BranchCode, ValueConverter.GetWorkstation(),
                        AppSettings.DatabaseName, DateTime.Now, AppInfo.HostName, Application.ProductVersion, StatusMessage);
                }

                // These become the baseline that the next Edit-mode save compares against: the
                // code, the work date and the stored document number.
                initialCountText = itemCountCombo.Text;
                savedWorkDate = workDateEdit.DateTime;
                savedDocumentNumber = documentNumber;
                if (!reloadRequested)
                {
                    // The header is reloaded from the stored record only for interactive saves.
                    LoadHeader(documentNumber);
                }

                // errMesg takes the success text before the year warning is appended. Strings are
                // immutable, so the caller receives the text without the warning, while the box
                // shows both.
                returnstr = string.Format(StringTable.Get(1114697822), documentNumber);
                errMesg = returnstr;
                if (showMessage)
                {
                    if (!reloadRequested)
                    {
                        string postingNote = dataService.BuildYearWarning(currDateTime);
                        if (postingNote != string.Empty)
                        {
                            returnstr += postingNote;
                        }
                    }
                    MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // After success the form moves to Modified. A further call while still in Modified
                // passes validation, matches neither branch and returns -1 with nothing written.
                editMode = ValueConverter.EditMode.Modified;
                ApplyModeState();
                // In the Add branch open reports are refreshed even during a reload. The Edit
                // branch skips the refresh then.
                RefreshOpenReports();
                if (!reloadRequested)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                ret = 0;
            }
            else
            {
                // Only a result of -2 switches the form to Edit, so the next attempt takes the
                // update path. Every failure returns 1, places the writer's detail in errMesg and
                // shows the report only when showMessage is true.
                if (R == -2)
                {
                    editMode = ValueConverter.EditMode.Edit;
                }
                ret = 1;
                errMesg = errorDetail;
                returnstr = string.Format(StringTable.Get(1115366870), documentNumber);
                if (showMessage)
                {
                    ErrorReporter.Show(returnstr, errorDetail);
                }
            }
        }
        //********** for edit mode
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            // In Edit mode a number equal to this table string is refused outright rather than
            // replaced. errMesg is set, and the box and focus change are skipped during a reload.
            if (docNoEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                returnstr = string.Format(StringTable.Get(1114697783), documentNumber);
                errMesg = returnstr;
                if (!reloadRequested)
                {
                    MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    docNoEdit.Focus();
                }
                return ret;
            }

            // The stored header is looked up under savedDocumentNumber, not the edited number. A
            // result of 0 means it is gone, so the form switches to View and stops.
            R = queryRunner.CheckExists(auditUser, StringTable.Get(1114679816), savedDocumentNumber);
            if (R == 0)
            {
                returnstr = string.Format(StringTable.Get(1114697974), savedDocumentNumber);
                MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                editMode = ValueConverter.EditMode.View;
                ApplyModeState();
                return ret;
            }

            // A renamed document runs the same two duplicate checks as Add. The rename is also
            // refused when the grid holds posted rows, in which case docNoEdit is restored to the
            // saved number.
            if (!documentNumber.Equals(savedDocumentNumber))
            {
                R = queryRunner.CheckExists(auditUser, StringTable.Get(1114679816), documentNumber);
                if (R == 1)
                {
                    returnstr = string.Format(StringTable.Get(1114698582), documentNumber);
                    MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    docNoEdit.Focus();
                    return ret;
                }

                R = queryRunner.CheckExists(keyText, StringTable.Get(1114679816), documentNumber);
                if (R == 1)
                {
                    returnstr = string.Format(StringTable.Get(1114698582), documentNumber);
                    MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    docNoEdit.Focus();
                    return ret;
                }

                if (ValueConverter.HasPostedRows(details))
                {
                    returnstr = string.Format(StringTable.Get(1115378914), documentNumber);
                    MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    docNoEdit.Focus();
                    docNoEdit.Text = savedDocumentNumber;
                    return ret;
                }
            }

            // The editor's own time of day is kept here. Only the sub-second part is dropped, so
            // 10:15:30.750 becomes 10:15:30.
            DateTime enteredDate = workDateEdit.DateTime;
            currDateTime = new DateTime(enteredDate.Year, enteredDate.Month, enteredDate.Day, enteredDate.Hour, enteredDate.Minute, enteredDate.Second);

            // The same earlier-amount check as in Add mode, using the editor-derived time.
            if (ValueConverter.HasPostedRows(details))
            {
                returnstr = dataService.FindEarlierAmount(allocationTable, currDateTime);
                if (returnstr != string.Empty)
                {
                    errMesg = returnstr;
                    if (showMessage)
                    {
                        MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return ret;
                }
            }

            #region update header
            // The header update queues the new document number as a value and locates the row by
            // savedDocumentNumber through AddCondition, so a rename updates the existing record.
            jhctrl = new RecordWriter3();
            jhctrl.BeginTransaction();
            jhctrl.StartCommand(RecordWriter3.BatchAction.Update, auditUser);
            jhctrl.AddValue(StringTable.Get(1114679816), documentNumber);
            jhctrl.AddValue(StringTable.Get(1114686090), currDateTime);
            jhctrl.AddValue(StringTable.Get(1114682231), companyCode);
            jhctrl.AddValue(StringTable.Get(1115361941), itemCountCombo.EditValue);
            jhctrl.AddValue(StringTable.Get(1114698741), branchLookup.EditValue);
            jhctrl.AddValue(StringTable.Get(1114681173), currencyCombo.EditValue);
            jhctrl.AddValue(StringTable.Get(1114698528), amountEdit.EditValue);
            jhctrl.AddValue(StringTable.Get(1115474394), false);
            jhctrl.AddValue(StringTable.Get(1114686122), referenceEdit.EditValue.ToString());
            jhctrl.AddValue(StringTable.Get(1115372513), acoo);
            jhctrl.AddValue(StringTable.Get(1115372433), acop);
            jhctrl.AddValue(StringTable.Get(1114645807), grossTotalEdit.EditValue);
            jhctrl.AddValue(StringTable.Get(1115417659), amountBox.EditValue);
            jhctrl.AddValue(StringTable.Get(1115077453), advanceEdit.EditValue);
            jhctrl.AddValue(StringTable.Get(1114760759), discountAmountEdit.EditValue);
            jhctrl.AddValue(StringTable.Get(1115372422), recordDate1Edit.EditValue);
            jhctrl.AddValue(StringTable.Get(1115372470), recordDate2Edit.EditValue);
            // During a reload the update leaves out the currency value and the timestamp. The
            // currency goes to a different column id than the insert uses, and the update never
            // carries socketEdit or AppSettings.BranchCode.
            if (!reloadRequested)
            {
                jhctrl.AddValue(StringTable.Get(1114698111), currencyEdit.EditValue);
                jhctrl.AddValue(StringTable.Get(1114681700), DateTime.Now);
            }
            jhctrl.AddValue(StringTable.Get(1115473676), accountCode1);
            jhctrl.AddValue(StringTable.Get(1115372455), accountCode2);
            jhctrl.AddValue(StringTable.Get(1115386620), accountCode3);
            jhctrl.AddValue(StringTable.Get(1115461971), accountCode4);
            jhctrl.AddValue(StringTable.Get(1115473727), accountCode5);
            jhctrl.AddValue(StringTable.Get(1114914816), accountCode6);
            jhctrl.AddValue(StringTable.Get(1115386592), accountCode7);
            jhctrl.AddValue(StringTable.Get(1115418057), creditEdit.EditValue);
            jhctrl.AddValue(StringTable.Get(1115473697), reopenDateEdit.EditValue);
            jhctrl.AddValue(StringTable.Get(1114914940), cardDateEdit.EditValue);
            jhctrl.AddValue(StringTable.Get(1115149258), balanceBox.EditValue);
            jhctrl.AddValue(StringTable.Get(1114887335), actionCombo.EditValue);
            jhctrl.AddValue(StringTable.Get(1115417890), lastError);
            if (!codeNameBox.Text.Trim().Equals(string.Empty))
            {
                jhctrl.AddValue(StringTable.Get(1115378684), codeNameBox.Text);
            }
            jhctrl.AddValue(StringTable.Get(1115303207), defaultKey);
            if (!string.IsNullOrEmpty(selectedAccount))
            {
                jhctrl.AddValue(StringTable.Get(1114773093), selectedAccount);
            }
            else
            {
                jhctrl.AddValue(StringTable.Get(1114773093), null);
            }
            if (!string.IsNullOrEmpty(StatusMessage))
            {
                jhctrl.AddValue(StringTable.Get(1114698643), StatusMessage);
            }
            jhctrl.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), savedDocumentNumber, string.Empty);
            jhctrl.EndCommand();
            #endregion

            if (!reloadRequested)
            {
                ValueConverter.SetProgress(20);
            }

            // The saved rows are read through the same writer, keyed by savedDocumentNumber.
            // savedRows starts as null and is filled by ref.
            string query = StringTable.Get(1115479863);
            DataTable savedRows = null;
            jhctrl.StartCommand(RecordWriter3.BatchAction.Select);
            jhctrl.SetQuery(query);
            jhctrl.AddValue(StringTable.Get(1114679816), savedDocumentNumber);
            if (jhctrl.Fill(ref savedRows) > 0)
            {
                return ret;
            }

            #region remove rows no longer in the grid
            // Each saved row whose key no longer appears in the grid has its postings reversed and
            // is then deleted. Rows still present are left for the next loop.
            linectr = 0;
            if (savedRows != null)
            {
                foreach (DataRow savedRow in savedRows.Rows)
                {
                    string rowKey = ValueConverter.ToStr(savedRow[StringTable.Get(1114679833)]);
                    if (ValueConverter.FindRowIndex(details, StringTable.Get(1114679833), rowKey) == -1)
                    {
                        DataRow original = ValueConverter.FindRow(savedRows, StringTable.Get(1114679833), rowKey);
                        decimal originalQty = ValueConverter.ToDecimal(original[StringTable.Get(1114698715)]);
                        string rowCompany = ValueConverter.ToStr(savedRow[StringTable.Get(1114682231)]);
                        string sourceDoc = ValueConverter.ToStr(savedRow[StringTable.Get(1115303027)]);

                        // Ledger entries for the removed row are queued before its stock reversal
                        // and its delete.
                        PostLedgerEntries(rowKey, ref jhctrl);

                        if (AppSettings.StockPosting == AppSettings.PostingMode.Standard)
                        {
                            // Standard mode reposts the saved quantity with a positive sign, the
                            // opposite of the negated quantity used when posting. It uses
                            // initialCountText, the code from the last load or save, and then
                            // removes the accrual item.
                            amountCalculator.PostStockMovement(ValueConverter.ToStr(savedRow[StringTable.Get(1114663675)]), initialCountText,
                                ValueConverter.ToStr(savedRow[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]),
                                ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]), rowCompany, false, ref jhctrl);
                            amountCalculator.RemoveAccrualItem(rowKey, ValueConverter.ToStr(savedRow[StringTable.Get(1114679816)]),
                                ValueConverter.ToStr(savedRow[StringTable.Get(1114663675)]), ref jhctrl);
                        }
                        else if (AppSettings.StockPosting == AppSettings.PostingMode.Summary)
                        {
                            string originalItemCode = ValueConverter.ToStr(original[StringTable.Get(1114663675)]);
                            string originalUnit = ValueConverter.ToStr(original[StringTable.Get(1114663655)]);
                            // Summary mode reverses the movement with the saved row's item,
                            // quantity and unit, against the code from the last load or save.
                            amountCalculator.ReverseSummaryMovement(rowKey, documentNumber, sourceDoc, initialCountText, originalItemCode, originalQty, originalUnit, ref jhctrl);
                        }

                        // The delete matches on the row key alone, using the same target and
                        // condition form as the row updates.
                        jhctrl.StartCommand(RecordWriter3.BatchAction.Delete, cleanupQuery);
                        jhctrl.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), rowKey, string.Empty);
                        jhctrl.EndCommand();

                        linectr++;
                        if (!reloadRequested)
                        {
                            ValueConverter.ReportProgress((decimal)details.Rows.Count, linectr, 20, 20);
                        }
                    }
                }
            }
            #endregion

            #region save details
            // Grid rows are written only when the saved-rows query returned a table. The action
            // for each row comes from a state column in the grid, compared with table strings, not
            // from DataRow.RowState.
            if (savedRows != null)
            {
                linectr = 0;
                foreach (DataRow dr in details.Rows)
                {
                    string rowKey = ValueConverter.ToStr(dr[StringTable.Get(1114679833)]);
                    string rowState = ValueConverter.ToStr(dr[StringTable.Get(1114638846)]);

                    if (rowState.Equals(StringTable.Get(1114642200)))          // modified row
                    {
                        // The saved row is looked up by key, and its fields are read without a
                        // null check. A row in this state therefore needs a saved counterpart.
                        DataRow original = ValueConverter.FindRow(savedRows, StringTable.Get(1114679833), rowKey);
                        string oldItemCode = ValueConverter.ToStr(original[StringTable.Get(1114663675)]);
                        string newItemCode = ValueConverter.ToStr(dr[StringTable.Get(1114663675)]);
                        string oldUnit = ValueConverter.ToStr(original[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToStr(dr[StringTable.Get(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(original[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
                        string rowCompany = ValueConverter.ToStr(dr[StringTable.Get(1114682231)]);
                        string itemType = ValueConverter.ToStr(dr[StringTable.Get(1114769599)]);
                        decimal newCost = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);
                        decimal oldCost = ValueConverter.ToDecimal(original[StringTable.Get(1114959212)]);

                        // Every grid column is rewritten, including documentNumber, so a renamed
                        // document carries its rows along. The row is located by its key.
                        jhctrl.StartCommand(RecordWriter3.BatchAction.Update, cleanupQuery);
                        jhctrl.AddValue(StringTable.Get(1114679833), rowKey);
                        jhctrl.AddValue(StringTable.Get(1114679816), documentNumber);
                        jhctrl.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(dr[StringTable.Get(1114698683)]));
                        jhctrl.AddValue(StringTable.Get(1114663675), newItemCode);
                        jhctrl.AddValue(StringTable.Get(1114698715), newQty);
                        jhctrl.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(dr[StringTable.Get(1115372148)]));
                        jhctrl.AddValue(StringTable.Get(1114663655), newUnit);
                        jhctrl.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(dr[StringTable.Get(1114663786)]));
                        jhctrl.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(dr[StringTable.Get(1114760780)]));
                        jhctrl.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(dr[StringTable.Get(1114637804)]));
                        jhctrl.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(dr[StringTable.Get(1114760759)]));
                        jhctrl.AddValue(StringTable.Get(1114681700), DateTime.Now);
                        jhctrl.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(dr[StringTable.Get(1115372050)]));
                        jhctrl.AddValue(StringTable.Get(1115346733), ValueConverter.ToStr(dr[StringTable.Get(1115346733)]));
                        jhctrl.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(dr[StringTable.Get(1115415788)]));
                        jhctrl.AddValue(StringTable.Get(1115303027), ValueConverter.ToStr(dr[StringTable.Get(1115303027)]));
                        jhctrl.AddValue(StringTable.Get(1114959212), newCost);
                        jhctrl.AddValue(StringTable.Get(1115302968), ValueConverter.ToDecimal(dr[StringTable.Get(1115302968)]));
                        jhctrl.AddValue(StringTable.Get(1114887458), ValueConverter.ToBool(dr[StringTable.Get(1114887458)]));
                        jhctrl.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(dr[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToStr(dr[StringTable.Get(1114887174)])))
                        {
                            jhctrl.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(dr[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            jhctrl.AddValue(StringTable.Get(1114773093), null);
                        }
                        jhctrl.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), rowKey, string.Empty);
                        jhctrl.EndCommand();

                        // Modified rows pass a further grid column as the third argument, where
                        // inserted rows pass zero.
                        AdjustEntryBalances(ValueConverter.ToStr(dr[StringTable.Get(1115303027)]), ValueConverter.ToDecimal(dr[StringTable.Get(1115302968)]),
                            ValueConverter.ToDecimal(dr[StringTable.Get(1115302952)]));

                        if (AppSettings.StockPosting == AppSettings.PostingMode.Standard)
                        {
                            // The old item, code, unit, quantity and cost are passed together with
                            // the new values, and the new quantity is negated. An old quantity of
                            // 5 and a new one of 8 pass 5 and -8. The accrual item is reposted
                            // only for interactive saves.
                            amountCalculator.AdjustStockMovement(oldItemCode, initialCountText, oldUnit, oldQty, oldCost,
                                itemCountCombo.Text, newUnit, decimal.MinusOne * newQty, newCost, rowCompany, true, ref jhctrl);
                            if (itemType.Equals(StringTable.Get(1114674954)) && !reloadRequested)
                            {
                                amountCalculator.PostAccrualItem(rowKey, documentNumber, currDateTime, companyCode, rowCompany,
                                    itemCountCombo.EditValue.ToString(), newItemCode, newQty, newUnit, newCost, ref jhctrl);
                            }
                        }
                        else if (AppSettings.StockPosting == AppSettings.PostingMode.Summary)
                        {
                            // The summary adjustment receives both the old and the new quantity
                            // and unit unnegated, along with the old code and the current code.
                            amountCalculator.AdjustSummaryMovement(rowKey, documentNumber, ValueConverter.ToStr(dr[StringTable.Get(1115303027)]), newItemCode,
                                initialCountText, oldQty, oldUnit, itemCountCombo.EditValue.ToString(), newQty, newUnit, ref jhctrl);
                        }
                    }
                    else if (rowState.Equals(StringTable.Get(1114642196)))     // new row
                    {
                        string itemCode = ValueConverter.ToStr(dr[StringTable.Get(1114663675)]);
                        string unitCode = ValueConverter.ToStr(dr[StringTable.Get(1114663655)]);
                        decimal cost = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);
                        // A row added during editing gets the document-number prefix on its key,
                        // just as in Add mode.
                        string lineKey = documentNumber + ValueConverter.ToStr(dr[StringTable.Get(1114679833)]);

                        jhctrl.StartCommand(RecordWriter3.BatchAction.Insert, cleanupQuery);
                        jhctrl.AddValue(StringTable.Get(1114679833), lineKey);
                        jhctrl.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(dr[StringTable.Get(1114698683)]));
                        jhctrl.AddValue(StringTable.Get(1114679816), documentNumber);
                        jhctrl.AddValue(StringTable.Get(1114663675), itemCode);
                        jhctrl.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]));
                        jhctrl.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(dr[StringTable.Get(1115372148)]));
                        jhctrl.AddValue(StringTable.Get(1114663655), unitCode);
                        jhctrl.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(dr[StringTable.Get(1114663786)]));
                        jhctrl.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(dr[StringTable.Get(1114760780)]));
                        jhctrl.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(dr[StringTable.Get(1114637804)]));
                        jhctrl.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(dr[StringTable.Get(1114760759)]));
                        jhctrl.AddValue(StringTable.Get(1114681700), DateTime.Now);
                        jhctrl.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(dr[StringTable.Get(1115372050)]));
                        jhctrl.AddValue(StringTable.Get(1115346733), ValueConverter.ToStr(dr[StringTable.Get(1115346733)]));
                        jhctrl.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(dr[StringTable.Get(1115415788)]));
                        jhctrl.AddValue(StringTable.Get(1115303027), ValueConverter.ToStr(dr[StringTable.Get(1115303027)]));
                        jhctrl.AddValue(StringTable.Get(1114959212), cost);
                        jhctrl.AddValue(StringTable.Get(1115302968), ValueConverter.ToDecimal(dr[StringTable.Get(1115302968)]));
                        jhctrl.AddValue(StringTable.Get(1114887458), ValueConverter.ToBool(dr[StringTable.Get(1114887458)]));
                        jhctrl.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(dr[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToStr(dr[StringTable.Get(1114887174)])))
                        {
                            jhctrl.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(dr[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            jhctrl.AddValue(StringTable.Get(1114773093), null);
                        }
                        jhctrl.EndCommand();

                        string rowCompany = ValueConverter.ToStr(dr[StringTable.Get(1114682231)]);
                        string itemType = ValueConverter.ToStr(dr[StringTable.Get(1114769599)]);

                        AdjustEntryBalances(ValueConverter.ToStr(dr[StringTable.Get(1115303027)]), ValueConverter.ToDecimal(dr[StringTable.Get(1115302968)]), decimal.Zero);

                        if (AppSettings.StockPosting == AppSettings.PostingMode.Standard)
                        {
                            // This posts like Add mode with a negated quantity, but passes true as
                            // the flag.
                            amountCalculator.PostStockMovement(itemCode, itemCountCombo.Text, unitCode, decimal.MinusOne * ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]),
                                cost, rowCompany, true, ref jhctrl);
                            if (itemType.Equals(StringTable.Get(1114674954)))
                            {
                                amountCalculator.PostAccrualItem(lineKey, documentNumber, currDateTime, companyCode, rowCompany,
                                    itemCountCombo.EditValue.ToString(), itemCode, ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]), unitCode, cost, ref jhctrl);
                            }
                        }
                        else if (AppSettings.StockPosting == AppSettings.PostingMode.Summary)
                        {
                            amountCalculator.PostSummaryMovement(lineKey, documentNumber, ValueConverter.ToStr(dr[StringTable.Get(1115303027)]), itemCountCombo.Text,
                                itemCode, ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]), unitCode, ref jhctrl);
                        }
                    }
                    else if (rowState.Equals(StringTable.Get(1115302977)))
                    {
                        // For this state no row command is queued. Only the entry balances and,
                        // for the matching item type, the accrual item are posted, and the key is
                        // used without the document-number prefix.
                        string itemCode = ValueConverter.ToStr(dr[StringTable.Get(1114663675)]);
                        string unitCode = ValueConverter.ToStr(dr[StringTable.Get(1114663655)]);
                        decimal cost = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);
                        string lineKey = ValueConverter.ToStr(dr[StringTable.Get(1114679833)]);
                        string rowCompany = ValueConverter.ToStr(dr[StringTable.Get(1114682231)]);
                        string itemType = ValueConverter.ToStr(dr[StringTable.Get(1114769599)]);

                        AdjustEntryBalances(ValueConverter.ToStr(dr[StringTable.Get(1115303027)]), ValueConverter.ToDecimal(dr[StringTable.Get(1115302968)]), decimal.Zero);

                        if (itemType.Equals(StringTable.Get(1114674954)))
                        {
                            amountCalculator.PostAccrualItem(lineKey, documentNumber, currDateTime, companyCode, rowCompany,
                                itemCountCombo.EditValue.ToString(), itemCode, ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]), unitCode, cost, ref jhctrl);
                        }
                    }
                    else                                                          // unchanged row
                    {
                        // A row in no recognised state still has its stock movement re-posted from
                        // old to new values in Standard mode. Only its key and the integer column
                        // read with ToInt are rewritten.
                        DataRow original = ValueConverter.FindRow(savedRows, StringTable.Get(1114679833), rowKey);
                        string oldItemCode = ValueConverter.ToStr(original[StringTable.Get(1114663675)]);
                        string oldUnit = ValueConverter.ToStr(original[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToStr(dr[StringTable.Get(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(original[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(dr[StringTable.Get(1114698715)]);
                        string rowCompany = ValueConverter.ToStr(dr[StringTable.Get(1114682231)]);
                        string itemType = ValueConverter.ToStr(dr[StringTable.Get(1114769599)]);
                        decimal oldCost = ValueConverter.ToDecimal(original[StringTable.Get(1114959212)]);
                        decimal newCost = ValueConverter.ToDecimal(dr[StringTable.Get(1114959212)]);

                        if (AppSettings.StockPosting == AppSettings.PostingMode.Standard)
                        {
                            amountCalculator.AdjustStockMovement(oldItemCode, initialCountText, oldUnit, oldQty, oldCost,
                                itemCountCombo.Text, newUnit, decimal.MinusOne * newQty, newCost, rowCompany, true, ref jhctrl);
                        }

                        jhctrl.StartCommand(RecordWriter3.BatchAction.Update, cleanupQuery);
                        jhctrl.AddValue(StringTable.Get(1114679833), rowKey);
                        jhctrl.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(dr[StringTable.Get(1114698683)]));
                        jhctrl.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), rowKey, string.Empty);
                        jhctrl.EndCommand();

                        // The accrual item is reposted when the work date differs from the saved
                        // one, including its time of day, or when the untrimmed docNoEdit text
                        // differs from the saved number.
                        if (!savedWorkDate.Equals(workDateEdit.DateTime) || !savedDocumentNumber.Equals(docNoEdit.Text))
                        {
                            if (itemType.Equals(StringTable.Get(1114674954)))
                            {
                                amountCalculator.PostAccrualItem(rowKey, documentNumber, currDateTime, companyCode, rowCompany,
                                    itemCountCombo.EditValue.ToString(), ValueConverter.ToStr(dr[StringTable.Get(1114663675)]), newQty, newUnit, newCost, ref jhctrl);
                            }
                        }
                    }

                    linectr++;
                    if (!reloadRequested)
                    {
                        ValueConverter.ReportProgress((decimal)details.Rows.Count, linectr, 20, 80);
                    }
                }
            }
            #endregion

            // The saved-rows table is not used after the loops.
            savedRows = null;

            // The rename and the follow-up postings are queued the same way as in Add mode.
            if (!savedDocumentNumber.Equals(documentNumber))
            {
                ReferenceUpdater2.RenameReferences(savedDocumentNumber, documentNumber, ref jhctrl);
            }

            WriteEntries(ref jhctrl);
            PostStockDifferences(ref jhctrl, documentNumber);

            // The discount posting stored under the saved number is removed first, then reposted
            // under the current number if it is non-zero. Changing the field to zero therefore
            // only removes the old posting.
            if (discountChanged)
            {
                amountCalculator.RemoveDiscount(savedDocumentNumber, companyCode, ref jhctrl);
                if (Convert.ToDecimal(reopenDateEdit.EditValue) != decimal.Zero)
                {
                    amountCalculator.PostDiscount(documentNumber, accountCode5, currDateTime, companyCode, Convert.ToDecimal(reopenDateEdit.EditValue),
                        branchLookup.EditValue.ToString(), socketEdit.EditValue.ToString(), StringTable.Get(1115474379),
                        ref jhctrl);
                }
            }

            // Only the Edit branch queues this header write, keyed by the saved number, ahead of
            // the new ledger lines.
            ledgerPoster.WriteHeader(savedDocumentNumber, ref jhctrl);

            if (actionCombo.Text.Equals(StringTable.Get(1115022791)) && AppSettings.RegionCode.Equals(StringTable.Get(1114669486)))
            {
                discountAmt = decimal.Zero;
            }

            referenceText = referenceEdit.Text;
            if (AppSettings.LedgerDisplay == AppSettings.DisplayMode.Detailed)
            {
                PostLedgerLines(ref jhctrl, referenceText, StringTable.Get(1115371640), StringTable.Get(1114675178), currDateTime);
            }
            else
            {
                PostLedgerLines(ref jhctrl, referenceText, StringTable.Get(1114680627), StringTable.Get(1114675130), currDateTime);
            }
            PostLedgerLines(ref jhctrl, referenceText, StringTable.Get(1114927652), StringTable.Get(1114675130), currDateTime);

            // The same entry-line call as in Add mode, with postingSequence reset to zero
            // afterwards.
            ledgerPoster.WriteEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref postingSequence,
                accountCode2, discountAmt, StringTable.Get(1114675130), 0,
                accountCode3, vatAmt, StringTable.Get(1114675178), 0,
                lastError, accountCode7, StringTable.Get(1114675130), 0,
                accountCode1, advanceAmt, StringTable.Get(1114675178), 0,
                accountCode4, creditAmt, StringTable.Get(1114675178), 0,
                accountCode6, allocatedAmt, StringTable.Get(1114675178), 0,
                accountCode5, cashDiscAmt, StringTable.Get(1114675178), 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                documentNumber, StringTable.Get(1114674994), currDateTime, StringTable.Get(1114679482), referenceText,
                Convert.ToString(socketEdit.EditValue), Convert.ToString(currencyCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue),
                JournalWriter3.SettingKeyOne, companyCode, ref jhctrl);
            postingSequence = 0;

            // On success this follows the Add path, except that refreshing reports and setting
            // progress to 100 happen only for interactive saves. On failure the form stays in Edit
            // mode, since no result code is treated specially here.
            R = jhctrl.Execute(out errorDetail);
            jhctrl = null;
            if (R == 0)
            {
                discountChanged = false;
                if (!reloadRequested)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, companyCode, StringTable.Get(1115477734), string.Empty, documentNumber,
                        NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.BranchCode, ValueConverter.GetWorkstation(),
                        AppSettings.DatabaseName, DateTime.Now, AppInfo.HostName, Application.ProductVersion, StatusMessage);
                }

                initialCountText = itemCountCombo.Text;
                savedWorkDate = workDateEdit.DateTime;
                savedDocumentNumber = documentNumber;
                if (!reloadRequested)
                {
                    LoadHeader(documentNumber);
                }

                returnstr = string.Format(StringTable.Get(1114697822), documentNumber);
                errMesg = returnstr;
                if (showMessage)
                {
                    if (!reloadRequested)
                    {
                        string postingNote = dataService.BuildYearWarning(currDateTime);
                        if (postingNote != string.Empty)
                        {
                            returnstr += postingNote;
                        }
                    }
                    MessageBox.Show(returnstr, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                editMode = ValueConverter.EditMode.Modified;
                ApplyModeState();
                if (!reloadRequested)
                {
                    RefreshOpenReports();
                }
                if (!reloadRequested)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                if (!reloadRequested)
                {
                    ValueConverter.SetProgress(100);
                }
                ret = 0;
            }
            else
            {
                errMesg = errorDetail;
                returnstr = string.Format(StringTable.Get(1115366870), documentNumber);
                if (showMessage)
                {
                    ErrorReporter.Show(returnstr, errorDetail);
                }
                ret = 1;
            }
        }

        // Reached after either branch has finished, or directly when editMode is neither Add nor
        // Edit, in which case ret is still -1.
        return ret;
    }
}
