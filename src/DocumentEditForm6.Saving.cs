/*
 * Validates the form's document and saves it, with its lines, stock, balances, receivables and
 * journal entries, as one batch on a RecordWriter3 that only Execute applies. Permission, field,
 * account-status and amount checks come first, and each returns -1 before a writer exists. Add
 * mode inserts the header and every grid row. Edit mode updates the header, compares the grid with
 * the saved lines to delete, update or insert them, and clears entries under the stored number
 * before reposting. Journal calls share entrySequence, which is reset to 0 around Execute. A
 * successful save refreshes documentNumber, warehouseCode, documentDateValue and
 * previousPaidAmount, which the next Edit save compares against.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

public sealed partial class DocumentEditForm6 : XtraForm
{
    /// <summary>
    /// Returns -1 when a check stops the save, because result keeps its initial value. Returns 0
    /// after a successful Execute, and 1 when Execute fails or posting leaves the writer null. The
    /// Edit path also returns 0 when the approval request is cancelled. resultMessage carries the
    /// success text, Execute's error text or a period error, but many field checks only show a
    /// MessageBox and leave it empty. showMessages suppresses only some dialogs; most validation
    /// messages appear whatever its value.
    /// </summary>
    private int SaveChildEntries(bool showMessages, out string resultMessage)
    {
        // The out parameter must be assigned on every path. Starting it empty means any early
        // return that never sets it hands back an empty string.
        resultMessage = string.Empty;
        RecordWriter3 writer;
        string documentNo;
        // Every early exit below returns this value unchanged. It only becomes 0 or 1 once a batch
        // has actually been executed, so -1 always means nothing was written.
        int result = -1;
        // Reset at the very start of each call, before any check can return, so even a rejected
        // save leaves it at zero.
        this.pendingTotal = 0M;
        // Authorization is requested only in Edit mode and only when neither isEditing nor
        // isAmending is set. A refusal returns -1 with no message from this method. A grant fills
        // licenseKey through the out argument, and that key is later added to the header row and
        // to the audit entry.
        if ((this.customerType == ValueConverter.EditMode.Edit) && !this.isEditing && !this.isAmending)
        {
            if (!this.licenseChecker.Authorize(StringTable.Get(1115425490), PermissionChecker.AccessLevel.Edit, true, out this.licenseKey))
            {
                return result;
            }
        }
        // The save permission is checked against preferredUomKey, the same key the header insert
        // and update target below. The user name is passed along with two StringTable entries. A
        // refusal returns -1 without any message shown here.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, this.isFirstLoad);
        if (!accessChecker.CanSave(this.preferredUomKey, StringTable.Get(1114684745), StringTable.Get(1114687429), this.userName))
        {
            return result;
        }
        // ClearDetails runs before any field is validated, so it takes effect even when one of the
        // following checks rejects the save.
        this.ClearDetails();
        string message = string.Empty;
        string errorText = string.Empty;
        int status = -1;
        // documentNo is read once, trimmed, and used as the document key for every write below. In
        // Add mode it is re-read only after SetGeneratedText. In Edit mode it may differ from
        // documentNumber, the stored number, and that difference is what drives the rename
        // handling.
        documentNo = this.descriptionEdit.Text.Trim();
        // The start-date rule is delegated to UiHelper together with showMessages. That helper
        // fills resultMessage itself, which is the only early check here whose text reaches the
        // caller.
        if (!UiHelper.ValidateStartDate(this.documentDate.DateTime, showMessages, out resultMessage))
        {
            return result;
        }
        // A description of only spaces trims to empty and is rejected here. Because documentNo is
        // the trimmed text, writing it back replaces, for example, three spaces with an empty
        // editor before focus returns to it.
        if (this.descriptionEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.Get(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.descriptionEdit.Focus();
            this.descriptionEdit.EditValue = documentNo;
            return result;
        }
        if (this.documentDate.EditValue == null)
        {
            message = StringTable.Get(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.documentDate.Focus();
            return result;
        }
        // Convert.ToString turns a null EditValue into an empty string, so an unset lookup and a
        // blank one both fail this check with the same message.
        if (System.Convert.ToString(this.sourceLookup.EditValue).Trim().Equals(string.Empty))
        {
            message = StringTable.Get(1115387316);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.sourceLookup.Focus();
            return result;
        }
        if (this.accountTypeEdit.EditValue == null)
        {
            message = StringTable.Get(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.accountTypeEdit.Focus();
            return result;
        }
        // The grid's data source is treated as a DataTable. Both a missing table and a table with
        // zero rows stop the save with the same StringTable message, so a document is never saved
        // without lines.
        DataTable rows = (DataTable) this.itemGrid.DataSource;
        if (rows == null)
        {
            message = StringTable.Get(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        if (rows.Rows.Count == 0)
        {
            message = StringTable.Get(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // Account-status checks are skipped entirely when isEditing is set. Otherwise they differ
        // by mode: Edit rechecks only values that changed since loading, and every other mode
        // checks all non-empty values.
        if (!this.isEditing)
        {
            if (this.customerType == ValueConverter.EditMode.Edit)
            {
                // In Edit mode the payment method is rechecked only when warehouseCode is
                // non-empty and the editor's text no longer matches it. For example, warehouseCode
                // "W1" with the editor still on "W1" skips the lookup; switching to "W2" makes
                // IsCashAccountActive run on "W2".
                if ((this.warehouseCode != string.Empty) && (this.paymentMethodEdit.EditValue.ToString() != this.warehouseCode))
                {
                    bool cashAccountActive = AccountPosting.IsCashAccountActive(this.paymentMethodEdit.EditValue.ToString());
                    message = string.Empty;
                    if (!cashAccountActive)
                    {
                        message = StringTable.Get(1115372171) + this.paymentMethodEdit.EditValue.ToString() + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
                // The four contact fields follow one pattern: a non-empty value that differs from
                // its original* counterpart must pass IsAccountActive. The message is built by
                // wrapping the offending value between two StringTable entries. The first inactive
                // one stops the save with -1, so later fields are not checked.
                if ((this.contactCode != string.Empty) && (this.originalContactCode != this.contactCode))
                {
                    bool account1Active = AccountPosting.IsAccountActive(this.contactCode);
                    message = string.Empty;
                    if (!account1Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactCode + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
                if ((this.contactName != string.Empty) && (this.originalContactName != this.contactName))
                {
                    bool account2Active = AccountPosting.IsAccountActive(this.contactName);
                    message = string.Empty;
                    if (!account2Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactName + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
                if ((this.contactAddress != string.Empty) && (this.originalContactAddress != this.contactAddress))
                {
                    bool account3Active = AccountPosting.IsAccountActive(this.contactAddress);
                    message = string.Empty;
                    if (!account3Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactAddress + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
                if ((this.contactPhone != string.Empty) && (this.originalContactPhone != this.contactPhone))
                {
                    bool account4Active = AccountPosting.IsAccountActive(this.contactPhone);
                    message = string.Empty;
                    if (!account4Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactPhone + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
            }
            else
            {
                // Outside Edit mode the payment method is checked unconditionally, and each
                // non-empty contact field is checked whether or not it changed. So a new document
                // cannot reference an inactive account even if it was copied unchanged from
                // somewhere else.
                bool cashAccountActive = AccountPosting.IsCashAccountActive(this.paymentMethodEdit.EditValue.ToString());
                message = string.Empty;
                if (!cashAccountActive)
                {
                    message = StringTable.Get(1115372171) + this.paymentMethodEdit.EditValue.ToString() + StringTable.Get(1115372361);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return result;
                }
                if (this.contactCode != string.Empty)
                {
                    bool account1Active = AccountPosting.IsAccountActive(this.contactCode);
                    message = string.Empty;
                    if (!account1Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactCode + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
                if (this.contactName != string.Empty)
                {
                    bool account2Active = AccountPosting.IsAccountActive(this.contactName);
                    message = string.Empty;
                    if (!account2Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactName + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
                if (this.contactAddress != string.Empty)
                {
                    bool account3Active = AccountPosting.IsAccountActive(this.contactAddress);
                    message = string.Empty;
                    if (!account3Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactAddress + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
                if (this.contactPhone != string.Empty)
                {
                    bool account4Active = AccountPosting.IsAccountActive(this.contactPhone);
                    message = string.Empty;
                    if (!account4Active)
                    {
                        message = StringTable.Get(1115386492) + this.contactPhone + StringTable.Get(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return result;
                    }
                }
            }
        }
        // Progress updates throughout the method are issued only when isEditing is false. This is
        // the first step, at 10.
        if (!this.isEditing)
        {
            ValueConverter.SetProgress(10);
        }
        // Convert.ToDecimal returns 0 for a null EditValue, so an empty amount editor counts as
        // zero in every comparison below rather than throwing.
        decimal deposit = System.Convert.ToDecimal(this.depositAmount.EditValue);
        decimal advance = System.Convert.ToDecimal(this.advanceAmount.EditValue);
        decimal change = System.Convert.ToDecimal(this.changeDue.EditValue);
        decimal due = System.Convert.ToDecimal(this.amountDue.EditValue);
        decimal paid = System.Convert.ToDecimal(this.paidAmount.EditValue);
        decimal taxValue = System.Convert.ToDecimal(this.rateAmountEdit.EditValue);
        decimal adjustment = System.Convert.ToDecimal(this.adjustmentAmount.EditValue);
        decimal shortage = System.Convert.ToDecimal(this.shortageAmount.EditValue);
        decimal otherCost = System.Convert.ToDecimal(this.firstAmountEdit.EditValue);
        decimal credit = System.Convert.ToDecimal(this.creditAmountEdit.EditValue);
        // A negative amount due is rejected before the tender checks, which all assume due is zero
        // or more.
        if (due < 0M)
        {
            message = StringTable.Get(1115372402);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // All tenders, deposit included, must together reach the amount due. Note that change is
        // added here as a tender rather than subtracted. Example: due 100, paid 60, change 30,
        // nothing else: 90 < 100, so the save is refused.
        if ((deposit + advance + change + this.voucherAmount + this.discountTotal + this.pointsAmount + paid) < due)
        {
            message = StringTable.Get(1115461887);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // Paid is rounded first, so the comparison below and the journalWriter both use the rounded
        // figure.
        paid = Math.Round(paid, AppSettings.DecimalPlaces);
        // Tenders without the deposit may not exceed the amount due, and both sides are rounded to
        // AppSettings.DecimalPlaces. Example with two places: advance 50 and paid 50.004 give
        // 100.00 against due 100.00, so the check passes. An extra 0.01 of voucherAmount would
        // fail it.
        if (Math.Round(advance + change + this.voucherAmount + this.discountTotal + this.pointsAmount + paid, AppSettings.DecimalPlaces) > Math.Round(due, AppSettings.DecimalPlaces))
        {
            message = StringTable.Get(1115434994);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // When the non-deposit tenders settle the amount due exactly, any positive deposit is
        // refused with the same message. Example: due 100, paid 100, deposit 5 is rejected.
        // Together with the two checks above, a deposit is allowed only when the other tenders
        // fall short of due. This sum is not rounded, apart from paid.
        if (((advance + change + this.voucherAmount + this.discountTotal + this.pointsAmount + paid) == due) && (deposit > 0M))
        {
            message = StringTable.Get(1115434994);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        if (!this.isEditing)
        {
            // The credit limit is looked up for the source lookup's value. A limit of 0 disables
            // the ceiling check, so only a non-zero limit smaller than change rejects. Example:
            // limit 500 with change 600 is refused; limit 0 with change 600 passes.
            decimal creditLimit = AccountPosting.GetCreditLimit(this.sourceLookup.EditValue.ToString());
            if ((change > creditLimit) && (creditLimit != 0M))
            {
                message = StringTable.Get(1115434914);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
            // Only the increase in change since loading is validated. Example: originalChange 100
            // and change 300 pass 200 to ValidateAmount. Any result of 0 or more ends the save
            // with -1 and no message from this method.
            if (change > 0M)
            {
                decimal creditUsed = change - this.originalChange;
                if (this.validationService.ValidateAmount(this.sourceLookup.EditValue.ToString(), creditUsed) >= 0)
                {
                    return result;
                }
            }
        }
        // GetThreshold is looked up by documentNo. When the threshold it returns is greater than
        // change, the save is refused. This is skipped when isEditing is set.
        if (!this.isEditing && (this.validationService.GetThreshold(documentNo) > change))
        {
            message = StringTable.Get(1115380276);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // These checks re-read paidAmount straight from the editor, so the unrounded value decides
        // whether they run at all. The value handed on is also unrounded, unlike the local paid
        // used below.
        if (!this.isEditing && (System.Convert.ToDecimal(this.paidAmount.EditValue) != 0M))
        {
            // Only in Add mode, the deposit account's balance after taking the paid amount must
            // not go below zero. The message names the account by its editor text.
            if ((this.customerType == ValueConverter.EditMode.Add) && (CalculationService.GetBalanceAfter(this.depositAccountEdit.Text, System.Convert.ToDecimal(this.paidAmount.EditValue)) < 0M))
            {
                message = StringTable.Get(1115473470) + this.depositAccountEdit.Text + StringTable.Get(1115473563);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
            // nonCashTotal leaves out deposit and paid. ExceedsCreditLimit receives it together
            // with the rounded paid, and a true result stops the save with a message naming the
            // deposit account.
            decimal nonCashTotal = advance + change + this.voucherAmount + this.discountTotal + this.pointsAmount;
            if (CalculationService.ExceedsCreditLimit(this.depositAccountEdit.Text, nonCashTotal, paid))
            {
                message = StringTable.Get(1115473470) + this.depositAccountEdit.Text + StringTable.Get(1115473755);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
        }
        // ValidateAllocations runs only under average posting. A status of 1 stops the save, and
        // resultMessage is filled only when isEditing is set, because the interactive case leaves
        // the message to that method.
        if (AppSettings.PostingMethod == AppSettings.PostingMode.Average)
        {
            status = this.ValidateAllocations(false);
            if (status == 1)
            {
                if (this.isEditing)
                {
                    message = StringTable.Get(1115372339);
                    resultMessage = message;
                }
                return result;
            }
        }
        // This is just a default value. Both the Add branch and the Edit branch overwrite saveTime
        // before anything is written with it.
        DateTime saveTime = DateTime.Now;
        int progress = 0;
        // Each grid row contributes one RateTier with its code, unit and amount. The list is
        // passed to CalculateFee, which Add always calls and Edit calls only when neither
        // isAmending nor isEditing is set.
        ArrayList tiers = new ArrayList();
        foreach (DataRow row in rows.Rows)
        {
            FeeCalculator.RateTier tier = new FeeCalculator.RateTier {
                Code = ValueConverter.ToStr(row[StringTable.Get(1114663675)]),
                Unit = ValueConverter.ToStr(row[StringTable.Get(1114663403)]),
                Amount = ValueConverter.ToDecimal(row[StringTable.Get(1114679962)])
            };
            tiers.Add(tier);
        }
        if (this.customerType == ValueConverter.EditMode.Add)
        {
            // When the description, upper-cased, equals this StringTable entry, a number is
            // generated into the editor and documentNo is re-read. The uniqueness checks that
            // follow therefore test the generated number, not the entered text.
            if (this.descriptionEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                this.SetGeneratedText();
                documentNo = this.descriptionEdit.Text.Trim();
            }
            // The number must be free in both the preferredUomKey and uomKey tables. A CheckExists
            // status of 1 is treated as already taken: the formatted message names documentNo and
            // focus returns to the description.
            status = DataAccess.CheckExists(this.preferredUomKey, StringTable.Get(1114679816), documentNo);
            if (status == 1)
            {
                message = string.Format(StringTable.Get(1114698582), documentNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.descriptionEdit.Focus();
                return result;
            }
            status = DataAccess.CheckExists(this.uomKey, StringTable.Get(1114679816), documentNo);
            if (status == 1)
            {
                message = string.Format(StringTable.Get(1114698582), documentNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.descriptionEdit.Focus();
                return result;
            }
            // With an editable date, the chosen day is combined with the current local hour,
            // minute and second. With a read-only date, the server's time is used instead, so the
            // stored time never depends on the workstation clock in that case.
            if (!this.documentDate.Properties.ReadOnly)
            {
                saveTime = new DateTime(this.documentDate.DateTime.Year, this.documentDate.DateTime.Month, this.documentDate.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                saveTime = CalculationService.GetServerTime();
            }
            // The posting-period check runs only when the grid has flagged rows, and it validates
            // entryRowsTable, not the grid, against saveTime. Its text always goes to
            // resultMessage, while the dialog appears only with showMessages.
            if (ValueConverter.HasFlaggedRows(rows))
            {
                string periodError = AccountPosting.ValidatePostingDate(this.entryRowsTable, saveTime);
                if (periodError != string.Empty)
                {
                    message = periodError;
                    resultMessage = message;
                    if (showMessages)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return result;
                }
            }
            // Begin opens the batch. From here on, each SetCommand, AddValue calls and Queue form
            // one queued statement, and nothing reaches the database until Execute.
            writer = new RecordWriter3();
            writer.Begin();
            writer.SetCommand(RecordWriter3.BatchAction.Insert, this.preferredUomKey);
            writer.AddValue(StringTable.Get(1114679816), documentNo);
            writer.AddValue(StringTable.Get(1114852293), this.codeEdit.EditValue);
            writer.AddValue(StringTable.Get(1114698511), this.userEdit.EditValue);
            writer.AddValue(StringTable.Get(1115362039), this.paymentMethodEdit.EditValue);
            writer.AddValue(StringTable.Get(1114686090), saveTime);
            writer.AddValue(StringTable.Get(1114682231), this.userName);
            writer.AddValue(StringTable.Get(1114698741), this.sourceLookup.EditValue);
            // Blank optional fields are left out of the insert altogether here. The Edit path
            // writes null for the same columns instead, so that clearing a field there also clears
            // the stored value.
            if (!System.Convert.ToString(this.warehouseLookup.EditValue).Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386425), this.warehouseLookup.EditValue);
            }
            if (!this.contactName.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386409), this.contactName);
            }
            if (!this.contactAddress.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386586), this.contactAddress);
            }
            if (!this.contactPhone.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386571), this.contactPhone);
            }
            writer.AddValue(StringTable.Get(1115372528), this.depositAccountEdit.EditValue);
            writer.AddValue(StringTable.Get(1114681173), this.accountTypeEdit.EditValue);
            writer.AddValue(StringTable.Get(1114698528), this.extraAmountEdit.EditValue);
            // Both the noteMemo value here and the noteMemo text used later for the journal memo
            // come from the same editor.
            writer.AddValue(StringTable.Get(1114686122), this.noteMemo.EditValue.ToString());
            writer.AddValue(StringTable.Get(1115372513), this.shippingName);
            writer.AddValue(StringTable.Get(1115372433), this.shippingAddress);
            writer.AddValue(StringTable.Get(1114645807), this.subtotalEdit.EditValue);
            writer.AddValue(StringTable.Get(1115417659), this.ratePercentEdit.EditValue);
            writer.AddValue(StringTable.Get(1115077453), this.rateAmountEdit.EditValue);
            writer.AddValue(StringTable.Get(1114760759), this.adjustmentAmount.EditValue);
            writer.AddValue(StringTable.Get(1115372422), this.firstAmountEdit.EditValue);
            writer.AddValue(StringTable.Get(1115372470), this.amountDue.EditValue);
            writer.AddValue(StringTable.Get(1114698696), this.customerEdit.EditValue);
            // The row timestamp is the moment of queuing, separate from saveTime, which may carry
            // the user's chosen day or the server time.
            writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
            writer.AddValue(StringTable.Get(1115473676), this.cashAccount);
            writer.AddValue(StringTable.Get(1115372455), this.taxAccount);
            writer.AddValue(StringTable.Get(1115386620), this.thirdCode);
            writer.AddValue(StringTable.Get(1115461971), this.receivableAccount);
            writer.AddValue(StringTable.Get(1115473727), this.customerName);
            writer.AddValue(StringTable.Get(1114914816), this.vendorName);
            writer.AddValue(StringTable.Get(1115461955), this.chargeAccount);
            writer.AddValue(StringTable.Get(1115434017), this.chargeOffsetAccount);
            writer.AddValue(StringTable.Get(1115386592), this.roundingValue);
            writer.AddValue(StringTable.Get(1115462003), this.voucherAccount);
            writer.AddValue(StringTable.Get(1115461987), this.discountAccount);
            writer.AddValue(StringTable.Get(1115434197), this.costCenterName);
            writer.AddValue(StringTable.Get(1115434182), this.creditAccount);
            writer.AddValue(StringTable.Get(1115418057), this.depositAmount.EditValue);
            writer.AddValue(StringTable.Get(1115473697), this.advanceAmount.EditValue);
            writer.AddValue(StringTable.Get(1114914940), this.changeDue.EditValue);
            writer.AddValue(StringTable.Get(1115371607), this.cardNumberEdit.EditValue);
            writer.AddValue(StringTable.Get(1115417643), this.priorityTag);
            writer.AddValue(StringTable.Get(1115346981), this.paidAmount.EditValue);
            // An empty value date defaults to today, and a set one is stored without its time
            // part, so this column always holds a date only.
            if (this.valueDate.EditValue == null)
            {
                writer.AddValue(StringTable.Get(1115367395), DateTime.Today);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115367395), this.valueDate.DateTime.Date);
            }
            writer.AddValue(StringTable.Get(1115386516), this.voucherAmount);
            writer.AddValue(StringTable.Get(1115386499), this.discountTotal);
            writer.AddValue(StringTable.Get(1115434208), this.pointsAmount);
            // These three codes are trimmed only for the emptiness test. A value made only of
            // spaces stores null, while any other value is stored untrimmed.
            if (!this.statusCode.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386559), this.statusCode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386559), null);
            }
            if (!this.categoryCode.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386532), this.categoryCode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386532), null);
            }
            if (!this.groupCode.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115434128), this.groupCode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115434128), null);
            }
            writer.AddValue(StringTable.Get(1115386710), this.typeCode);
            writer.AddValue(StringTable.Get(1115386745), this.classCode);
            writer.AddValue(StringTable.Get(1115434118), this.sourceCode);
            writer.AddValue(StringTable.Get(1115386729), this.discountAmount);
            writer.AddValue(StringTable.Get(1115386727), this.serviceAmount);
            writer.AddValue(StringTable.Get(1115386645), this.feeAmount);
            writer.AddValue(StringTable.Get(1115386627), this.roundingAmount);
            writer.AddValue(StringTable.Get(1115417890), this.roundingKey);
            // The saving user's id and the workstation's computer name are stored with the header.
            writer.AddValue(StringTable.Get(1114698692), AppSettings.UserId);
            writer.AddValue(StringTable.Get(1114928486), ValueConverter.GetComputerName());
            // The fee is computed while queuing, from saveTime, the source lookup's value, the
            // amount due and the tiers gathered from the grid. It is written as a plain value, not
            // recomputed later.
            writer.AddValue(StringTable.Get(1114858985), this.sessionState.CalculateFee(saveTime, this.sourceLookup.EditValue.ToString(), System.Convert.ToDecimal(this.amountDue.EditValue), tiers));
            writer.AddValue(StringTable.Get(1115149258), this.discountPercent.EditValue);
            writer.AddValue(StringTable.Get(1115149279), this.noteEdit.EditValue);
            writer.AddValue(StringTable.Get(1114887335), this.actionBox.EditValue);
            writer.AddValue(StringTable.Get(1115062668), this.salesType);
            writer.AddValue(StringTable.Get(1115434154), this.paymentType);
            writer.AddValue(StringTable.Get(1114700156), false);
            writer.AddValue(StringTable.Get(1115077472), this.creditAmountEdit.EditValue);
            writer.AddValue(StringTable.Get(1115077543), this.lotNumber);
            writer.AddValue(StringTable.Get(1115077556), this.downPayment);
            writer.AddValue(StringTable.Get(1115417975), this.lotReference);
            // These fields use IsNullOrEmpty instead of Trim, so a value made only of spaces is
            // stored as it is, and only an empty or null value becomes database null.
            if (!string.IsNullOrEmpty(this.calcMode))
            {
                writer.AddValue(StringTable.Get(1114773093), this.calcMode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1114773093), null);
            }
            if (!string.IsNullOrEmpty(this.creditStatus.Text))
            {
                writer.AddValue(StringTable.Get(1115430712), this.creditStatus.Text);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430712), null);
            }
            if (!string.IsNullOrEmpty(this.filterFrom))
            {
                writer.AddValue(StringTable.Get(1115430710), this.filterFrom);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430710), null);
            }
            if (!string.IsNullOrEmpty(this.filterTo))
            {
                writer.AddValue(StringTable.Get(1115430692), this.filterTo);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430692), null);
            }
            if (!string.IsNullOrEmpty(this.filterCategory))
            {
                writer.AddValue(StringTable.Get(1115430868), this.filterCategory);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430868), null);
            }
            if (!string.IsNullOrEmpty(this.filterStatus))
            {
                writer.AddValue(StringTable.Get(1115430850), this.filterStatus);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430850), null);
            }
            if (!string.IsNullOrEmpty(this.filterRegion))
            {
                writer.AddValue(StringTable.Get(1115430902), this.filterRegion);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430902), null);
            }
            // The key column is added only when Authorize filled licenseKey earlier in this call
            // or a previous one. Otherwise the column is left out of the insert.
            if (!string.IsNullOrEmpty(this.licenseKey))
            {
                writer.AddValue(StringTable.Get(1114698643), this.licenseKey);
            }
            writer.Queue();
            if (!this.isEditing)
            {
                ValueConverter.SetProgress(20);
            }
            // The extra header record is written only when headerLoaded is set. It uses the same
            // writer, so it commits or fails with the rest.
            if (this.headerLoaded.Equals(true))
            {
                this.WriteHeaderRecord(this.sourceLookup.EditValue.ToString(), documentNo, ref writer);
            }
            if (!this.isEditing)
            {
                ValueConverter.SetProgress(20);
            }
            // Every grid row is inserted. The line key is documentNo followed by the row's own
            // line value, so documentNo "X" with a line value of "7" is stored as "X7". The Edit
            // path reads such prefixed keys back and matches existing rows by them.
            foreach (DataRow line in rows.Rows)
            {
                string itemCode = ValueConverter.ToStr(line[StringTable.Get(1114663675)]);
                string unit = ValueConverter.ToStr(line[StringTable.Get(1114663655)]);
                decimal quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
                string lineType = ValueConverter.ToStr(line[StringTable.Get(1114682231)]);
                string costing = ValueConverter.ToStr(line[StringTable.Get(1114769599)]);
                string lineNo = documentNo + ValueConverter.ToStr(line[StringTable.Get(1114679833)]);
                // cost is read from one grid column but written under the column that the Edit
                // path later reads back as the saved cost and passes to the stock reversal.
                decimal cost = ValueConverter.ToDecimal(line[StringTable.Get(1115372093)]);
                writer.SetCommand(RecordWriter3.BatchAction.Insert, this.preferredUomKey2);
                writer.AddValue(StringTable.Get(1114679833), lineNo);
                writer.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
                writer.AddValue(StringTable.Get(1114679816), documentNo);
                writer.AddValue(StringTable.Get(1114663675), ValueConverter.ToStr(line[StringTable.Get(1114663675)]));
                writer.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]));
                writer.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]));
                writer.AddValue(StringTable.Get(1115434656), ValueConverter.ToDecimal(line[StringTable.Get(1115434656)]));
                writer.AddValue(StringTable.Get(1114663655), ValueConverter.ToStr(line[StringTable.Get(1114663655)]));
                writer.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]));
                writer.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(line[StringTable.Get(1114760780)]));
                writer.AddValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(line[StringTable.Get(1114760946)]));
                writer.AddValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(line[StringTable.Get(1114760883)]));
                writer.AddValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(line[StringTable.Get(1114761076)]));
                writer.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(line[StringTable.Get(1114637804)]));
                writer.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]));
                writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
                writer.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(line[StringTable.Get(1115372050)]));
                writer.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(line[StringTable.Get(1115415788)]));
                writer.AddValue(StringTable.Get(1114769751), ValueConverter.ToStr(line[StringTable.Get(1114769751)]));
                writer.AddValue(StringTable.Get(1114959212), cost);
                writer.AddValue(StringTable.Get(1114887458), ValueConverter.ToBool(line[StringTable.Get(1114887458)]));
                writer.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(line[StringTable.Get(1114771203)]));
                // This line value is stored in the same column the header uses for calcMode, and
                // an empty value becomes null.
                if (!string.IsNullOrEmpty(ValueConverter.ToStr(line[StringTable.Get(1114887174)])))
                {
                    writer.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(line[StringTable.Get(1114887174)]));
                }
                else
                {
                    writer.AddValue(StringTable.Get(1114773093), null);
                }
                writer.AddValue(StringTable.Get(1115434836), ValueConverter.ToDecimal(line[StringTable.Get(1115434836)]));
                writer.Queue();
                // For a new line the stock update gets 0 as the fifth argument and the quantity as
                // the sixth. The delete path in Edit passes them the other way round (saved
                // quantity, then 0), and the update path passes the saved and new quantities.
                CalculationService.UpdateStock(ValueConverter.ToStr(line[StringTable.Get(1115372050)]), this.depositAccountEdit.Text, ValueConverter.ToStr(line[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]), 0M, ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ref writer);
                // Under average posting, stock in the payment-method warehouse is reduced by the
                // quantity: 4 units become -4. A stock card is written only for lines whose
                // costing matches the StringTable entry. Under FIFO an out-movement is queued
                // instead.
                if (AppSettings.PostingMethod == AppSettings.PostingMode.Average)
                {
                    CalculationService.UpdateWarehouseStock(itemCode, this.paymentMethodEdit.Text, unit, -1M * quantity, cost, lineType, true, ref writer);
                    if (costing.Equals(StringTable.Get(1114674954)))
                    {
                        CalculationService.WriteStockCard(lineNo, documentNo, saveTime, this.userName, lineType, this.paymentMethodEdit.EditValue.ToString(), ValueConverter.ToStr(line[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToStr(line[StringTable.Get(1114663655)]), cost, ref writer);
                    }
                }
                else if (AppSettings.PostingMethod == AppSettings.PostingMode.Fifo)
                {
                    CalculationService.WriteFifoOut(lineNo, documentNo, this.paymentMethodEdit.Text, lineType, itemCode, quantity, unit, ref writer);
                }
                // StepProgress spreads the row loop over the 20 to 80 range, based on the count of
                // rows processed so far.
                progress++;
                if (!this.isEditing)
                {
                    ValueConverter.StepProgress(rows.Rows.Count, progress, 20, 80);
                }
            }
            // When the number being saved differs from documentNumber, as after a generated
            // number, userCacheStore queues an update from the old value to the new one in the
            // same batch.
            if (!this.documentNumber.Equals(documentNo))
            {
                this.userCacheStore.BuildUpdateCommand(this.documentNumber, documentNo, ref writer);
            }
            // A PostEntries result of -1 ends the save with -1. The batch built so far is simply
            // abandoned because Execute is never reached.
            if (this.PostEntries(ref writer) == -1)
            {
                return result;
            }
            // The deposit account balance is adjusted by the unrounded paid amount from the
            // editor, and only when that amount is non-zero.
            if (System.Convert.ToDecimal(this.paidAmount.EditValue) != 0M)
            {
                CalculationService.AdjustBalance(this.depositAccountEdit.Text, System.Convert.ToDecimal(this.paidAmount.EditValue), ref writer);
            }
            // The advance receivable is written only when the form is marked dirty. The flag is
            // cleared only once Execute succeeds.
            if (this.isDirty.Equals(true))
            {
                if (System.Convert.ToDecimal(this.advanceAmount.EditValue) != 0M)
                {
                    CalculationService.WriteReceivable(documentNo, this.customerName, saveTime, this.userName, System.Convert.ToDecimal(this.advanceAmount.EditValue), this.sourceLookup.EditValue.ToString(), this.userEdit.EditValue.ToString(), StringTable.Get(1115434331), ref writer);
                }
            }
            // A down-payment receivable is queued only for a positive down payment whose lotNumber
            // matches this StringTable entry. It is numbered documentNo plus a fixed suffix, and
            // Edit deletes it under the old number with the same suffix.
            if ((this.downPayment > 0M) && this.lotNumber.Equals(StringTable.Get(1114680445)))
            {
                string downPaymentNo = documentNo + StringTable.Get(1115434326);
                CalculationService.WriteReceivable(downPaymentNo, this.customerName, saveTime, this.userName, this.downPayment, this.sourceLookup.EditValue.ToString(), this.userEdit.EditValue.ToString(), StringTable.Get(1115434304), ref writer);
            }
            // When this action is chosen, tax is zeroed before the journalWriter lines are built, so no
            // tax line amount is posted.
            if (this.actionBox.Text.Equals(StringTable.Get(1115022791)))
            {
                taxValue = 0M;
            }
            string memo = string.Empty;
            // The memo is the noteMemo text, and every distribution and journal line below
            // receives it.
            memo = this.noteMemo.Text;
            // Four distributions are posted, each with its own StringTable key and one of the two
            // side markers. The writer is passed by ref, because PostDistribution can replace it
            // with null.
            this.PostDistribution(ref writer, memo, StringTable.Get(1114680627), StringTable.Get(1114675130), saveTime);
            this.PostDistribution(ref writer, memo, StringTable.Get(1114689329), StringTable.Get(1114675178), saveTime);
            this.PostDistribution(ref writer, memo, StringTable.Get(1114927639), StringTable.Get(1114675130), saveTime);
            this.PostDistribution(ref writer, memo, StringTable.Get(1114927692), StringTable.Get(1114675130), saveTime);
            // A null writer here means a distribution failed. entrySequence is reset so the next
            // attempt starts numbering from zero, the error is reported with no detail text, and 1
            // is returned even though nothing executed.
            if (writer == null)
            {
                this.entrySequence = 0;
                message = string.Format(StringTable.Get(1115366870), documentNo);
                ErrorReporter.Show(message, string.Empty);
                resultMessage = message;
                return 1;
            }
            // Allocation totals are written only when isEditing is false.
            if (!this.isEditing)
            {
                this.WriteAllocationTotals(ref writer);
            }
            // WriteEntryLinesWithTax takes entrySequence by ref and numbers its own lines. Each
            // group is account, amount, side marker and 0. The receivable line gets deposit minus
            // shortage, so deposit 50 with shortage 5 posts 45. otherCost feeds three groups:
            // thirdCode, taxOffsetAccount and taxPayableAccount.
            this.journalWriter.WriteEntryLinesWithTax(this.priorityTag, paid, StringTable.Get(1114675178), ref this.entrySequence, this.taxAccount, adjustment, StringTable.Get(1114675130), 0, this.thirdCode, otherCost, StringTable.Get(1114675178), 0, this.roundingKey, this.roundingValue, StringTable.Get(1114675130), 0, this.cashAccount, taxValue, StringTable.Get(1114675178), 0, this.receivableAccount, deposit - shortage, StringTable.Get(1114675178), 0, this.vendorName, change, StringTable.Get(1114675178), 0, this.voucherAccount, this.voucherAmount, StringTable.Get(1114675178), 0, this.discountAccount, this.discountTotal, StringTable.Get(1114675178), 0, this.customerName, advance, StringTable.Get(1114675178), 0, this.taxOffsetAccount, otherCost, StringTable.Get(1114675130), 0, this.taxPayableAccount, otherCost, string.Empty, 0, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, this.userName, ref writer);
            string subAccount = string.Empty;
            // WriteDetailLinesA takes the sequence by value, so it is advanced before each call to
            // give every detail line its own number after those used by WriteEntryLinesWithTax.
            this.entrySequence++;
            this.journalWriter.WriteDetailLinesA(this.costCenterName, this.pointsAmount, StringTable.Get(1114675178), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            this.entrySequence++;
            this.journalWriter.WriteDetailLinesA(this.creditAccount, credit, StringTable.Get(1114675130), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            this.entrySequence++;
            // The charge account and its offset both receive the sum of discountAmount,
            // serviceAmount, feeAmount and roundingAmount, under opposite side markers. Example: 2
            // + 3 + 0 + 1 posts 6 on each line.
            this.journalWriter.WriteDetailLinesA(this.chargeAccount, this.discountAmount + this.serviceAmount + this.feeAmount + this.roundingAmount, StringTable.Get(1114675178), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            this.entrySequence++;
            this.journalWriter.WriteDetailLinesA(this.chargeOffsetAccount, this.discountAmount + this.serviceAmount + this.feeAmount + this.roundingAmount, StringTable.Get(1114675130), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            // A positive down payment adds two WriteRecord lines with consecutive sequence
            // numbers: the receivable gets the debit, and the credit goes to customerName or
            // lotReference depending on which StringTable entry lotNumber matches. A lotNumber
            // matching neither entry adds no lines.
            if (this.downPayment > 0M)
            {
                if (this.lotNumber.Equals(StringTable.Get(1114680445)))
                {
                    decimal debit = 0M;
                    decimal creditValue = 0M;
                    debit = this.downPayment;
                    creditValue = 0M;
                    this.entrySequence++;
                    subAccount = string.Empty;
                    // A sub-account is attached only when ContainsIiwKey reports the account.
                    // Otherwise the record is written with an empty sub-account.
                    if (this.journalWriter.ContainsIiwKey(this.receivableAccount))
                    {
                        subAccount = this.creditNote;
                    }
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.receivableAccount, StringTable.Get(1114675178), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, subAccount, ref writer);
                    debit = 0M;
                    creditValue = this.downPayment;
                    this.entrySequence++;
                    subAccount = string.Empty;
                    if (this.journalWriter.ContainsIiwKey(this.customerName))
                    {
                        subAccount = this.creditNote;
                    }
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.customerName, StringTable.Get(1114675130), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, subAccount, ref writer);
                }
                else if (this.lotNumber.Equals(StringTable.Get(1114674242)))
                {
                    decimal debit = 0M;
                    decimal creditValue = 0M;
                    debit = this.downPayment;
                    creditValue = 0M;
                    this.entrySequence++;
                    subAccount = string.Empty;
                    if (this.journalWriter.ContainsIiwKey(this.receivableAccount))
                    {
                        subAccount = this.debitNote;
                    }
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.receivableAccount, StringTable.Get(1114675178), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, subAccount, ref writer);
                    debit = 0M;
                    creditValue = this.downPayment;
                    this.entrySequence++;
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.lotReference, StringTable.Get(1114675130), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
                }
            }
            // Nothing queued above reaches the database before this call. An early return after
            // Begin simply drops the writer, so none of the queued inserts, stock moves or journalWriter
            // lines are applied.
            status = writer.Execute(out errorText);
            // The local reference is dropped after Execute; the branches below perform no further
            // writes through it.
            writer = null;
            // PostJournal and the later lines advance entrySequence through ref. Resetting it here
            // makes the next save number its journalWriter lines from zero again.
            this.entrySequence = 0;
            // Clearing isDirty and storing previousPaidAmount prepare the next Edit save. That
            // save reverses previousPaidAmount on the deposit account before applying the new paid
            // amount.
            if (status == 0)
            {
                this.isDirty = false;
                this.previousPaidAmount = System.Convert.ToDecimal(this.paidAmount.EditValue);
                if (!this.isEditing)
                {
                    // An audit entry for a new record is written only when isEditing is false, and
                    // it includes licenseKey, the station and the product version.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, this.userName, StringTable.Get(1115434365), string.Empty, documentNo, NoOpHelper.AuditSource.NewRecord, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.StationId, DateTime.Now, AppInfo.AppName, Application.ProductVersion, this.licenseKey);
                }
                // At the branch license level, the change is also logged through a new
                // SessionStateHolder, with documentNo given as both the new and the old number.
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Branch)
                {
                    SessionStateHolder sessionState = new SessionStateHolder(ConfigValues.Session);
                    sessionState.LogChange(this.userName, this.customerType, documentNo, documentNo);
                }
                // These three fields become the saved state. The Edit path uses documentNumber as
                // the stored key, warehouseCode as the source warehouse for stock moves, and
                // documentDateValue to detect a date change.
                this.documentNumber = documentNo;
                this.warehouseCode = this.paymentMethodEdit.Text;
                this.documentDateValue = this.documentDate.DateTime;
                if (!this.isEditing)
                {
                    // The saved document is reloaded from the database, so the form shows the
                    // stored state rather than the values just entered.
                    this.LoadDocument(documentNo);
                }
                // resultMessage receives the plain success text. The period notice is appended
                // only to the dialog text, and only when isEditing is false.
                message = string.Format(StringTable.Get(1114697822), documentNo);
                resultMessage = message;
                if (showMessages)
                {
                    if (!this.isEditing)
                    {
                        string notice = AccountPosting.GetPeriodNotice(saveTime);
                        if (notice != string.Empty)
                        {
                            message = message + notice;
                        }
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // After a save the form always drops into View mode, so another save needs a
                // switch back to Add or Edit.
                this.customerType = ValueConverter.EditMode.View;
                this.ApplyModeToControls();
                this.RefreshOpenForms();
                if (!this.isEditing)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                // result is set to 0 before CloseMatchingForms, which runs only when isEditing is
                // false.
                result = 0;
                if (!this.isEditing)
                {
                    this.CloseMatchingForms();
                }
            }
            else
            {
                // Only an Execute status of -2 switches the form to Edit mode. Any other failure
                // leaves Add mode set. The Add path reports the failure regardless of showMessages
                // and returns 1 with Execute's error text.
                if (status == -2)
                {
                    this.customerType = ValueConverter.EditMode.Edit;
                }
                message = string.Format(StringTable.Get(1115366870), documentNo);
                ErrorReporter.Show(message, errorText);
                resultMessage = errorText;
                result = 1;
            }
        }
        else if (this.customerType == ValueConverter.EditMode.Edit)
        {
            // postEntries starts true and is cleared only for an unchanged-looking row met before
            // any removal or edit, while hasChanges is false. A later row can set it back to true.
            bool postEntries = true;
            bool rowsRemoved = false;
            bool rowsEdited = false;
            SessionStateHolder sessionState = new SessionStateHolder(ConfigValues.Session);
            // A Cancelled approval returns 0 at once. That is the same value as a successful save,
            // and resultMessage is left empty.
            if (sessionState.RequestApproval(this, this.userName, this.customerType, this.documentNumber) == SessionStateHolder.ApprovalResult.Cancelled)
            {
                return 0;
            }
            // In Edit mode a description matching this StringTable entry is refused. resultMessage
            // is always set, but the dialog and focus change happen only when isEditing is false.
            if (this.descriptionEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                message = string.Format(StringTable.Get(1114697783), documentNo);
                resultMessage = message;
                if (!this.isEditing)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.descriptionEdit.Focus();
                }
                return result;
            }
            // The stored number must still exist. A CheckExists status of 0 shows a message,
            // switches the form to mode None and returns -1.
            status = DataAccess.CheckExists(this.preferredUomKey, StringTable.Get(1114679816), this.documentNumber);
            if (status == 0)
            {
                message = string.Format(StringTable.Get(1114697974), this.documentNumber);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.customerType = ValueConverter.EditMode.None;
                this.ApplyModeToControls();
                return result;
            }
            // A rename must pass the same two-table uniqueness test as a new document. It is
            // refused outright when the grid has flagged rows, and in that case the description is
            // set back to the stored number.
            if (!documentNo.Equals(this.documentNumber))
            {
                status = DataAccess.CheckExists(this.preferredUomKey, StringTable.Get(1114679816), documentNo);
                if (status == 1)
                {
                    message = string.Format(StringTable.Get(1114698582), documentNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.descriptionEdit.Focus();
                    return result;
                }
                status = DataAccess.CheckExists(this.uomKey, StringTable.Get(1114679816), documentNo);
                if (status == 1)
                {
                    message = string.Format(StringTable.Get(1114698582), documentNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.descriptionEdit.Focus();
                    return result;
                }
                if (ValueConverter.HasFlaggedRows(rows))
                {
                    message = string.Format(StringTable.Get(1115378914), documentNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.descriptionEdit.Focus();
                    this.descriptionEdit.Text = this.documentNumber;
                    return result;
                }
            }
            // saveTime comes from the date editor with its own hour, minute and second. Unlike the
            // Add path, it never uses the current clock or the server time.
            saveTime = new DateTime(this.documentDate.DateTime.Year, this.documentDate.DateTime.Month, this.documentDate.DateTime.Day, this.documentDate.DateTime.Hour, this.documentDate.DateTime.Minute, this.documentDate.DateTime.Second);
            if (ValueConverter.HasFlaggedRows(rows))
            {
                string periodError = AccountPosting.ValidatePostingDate(this.entryRowsTable, saveTime);
                if (periodError != string.Empty)
                {
                    message = periodError;
                    resultMessage = message;
                    if (showMessages)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return result;
                }
            }
            // The header update carries documentNo in the same column that the condition below
            // matches against documentNumber. A rename is therefore applied by this single update.
            writer = new RecordWriter3();
            writer.Begin();
            writer.SetCommand(RecordWriter3.BatchAction.Update, this.preferredUomKey);
            writer.AddValue(StringTable.Get(1114679816), documentNo);
            writer.AddValue(StringTable.Get(1114686090), saveTime);
            writer.AddValue(StringTable.Get(1114852293), this.codeEdit.EditValue);
            writer.AddValue(StringTable.Get(1114682231), this.userName);
            writer.AddValue(StringTable.Get(1114698741), this.sourceLookup.EditValue);
            // In this path a blank optional field is written as null instead of being left out, so
            // clearing it in the form clears the stored value.
            if (!System.Convert.ToString(this.warehouseLookup.EditValue).Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386425), this.warehouseLookup.EditValue);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386425), null);
            }
            if (!this.contactName.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386409), this.contactName);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386409), null);
            }
            if (!this.contactAddress.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386586), this.contactAddress);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386586), null);
            }
            if (!this.contactPhone.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386571), this.contactPhone);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386571), null);
            }
            writer.AddValue(StringTable.Get(1115372528), this.depositAccountEdit.EditValue);
            writer.AddValue(StringTable.Get(1114681173), this.accountTypeEdit.EditValue);
            writer.AddValue(StringTable.Get(1114698528), this.extraAmountEdit.EditValue);
            writer.AddValue(StringTable.Get(1115362039), this.paymentMethodEdit.EditValue);
            writer.AddValue(StringTable.Get(1114686122), this.noteMemo.EditValue.ToString());
            writer.AddValue(StringTable.Get(1115372513), this.shippingName);
            writer.AddValue(StringTable.Get(1115372433), this.shippingAddress);
            writer.AddValue(StringTable.Get(1114645807), this.subtotalEdit.EditValue);
            writer.AddValue(StringTable.Get(1115417659), this.ratePercentEdit.EditValue);
            writer.AddValue(StringTable.Get(1115077453), this.rateAmountEdit.EditValue);
            writer.AddValue(StringTable.Get(1114760759), this.adjustmentAmount.EditValue);
            writer.AddValue(StringTable.Get(1115372422), this.firstAmountEdit.EditValue);
            writer.AddValue(StringTable.Get(1115372470), this.amountDue.EditValue);
            // The customer value goes to a different StringTable column than the Add path uses,
            // and both it and the timestamp are written only when isEditing is false.
            if (!this.isEditing)
            {
                writer.AddValue(StringTable.Get(1114698111), this.customerEdit.EditValue);
                writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
            }
            writer.AddValue(StringTable.Get(1115473676), this.cashAccount);
            writer.AddValue(StringTable.Get(1115372455), this.taxAccount);
            writer.AddValue(StringTable.Get(1115386620), this.thirdCode);
            writer.AddValue(StringTable.Get(1115461971), this.receivableAccount);
            writer.AddValue(StringTable.Get(1115473727), this.customerName);
            writer.AddValue(StringTable.Get(1114914816), this.vendorName);
            writer.AddValue(StringTable.Get(1115461955), this.chargeAccount);
            writer.AddValue(StringTable.Get(1115434017), this.chargeOffsetAccount);
            writer.AddValue(StringTable.Get(1115386592), this.roundingValue);
            writer.AddValue(StringTable.Get(1115462003), this.voucherAccount);
            writer.AddValue(StringTable.Get(1115461987), this.discountAccount);
            // costCenterName and creditAccount become null when blank here, while the Add path
            // stores them as they are.
            if (!this.costCenterName.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115434197), this.costCenterName);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115434197), null);
            }
            if (!this.creditAccount.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115434182), this.creditAccount);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115434182), null);
            }
            writer.AddValue(StringTable.Get(1115418057), this.depositAmount.EditValue);
            writer.AddValue(StringTable.Get(1115473697), this.advanceAmount.EditValue);
            writer.AddValue(StringTable.Get(1114914940), this.changeDue.EditValue);
            writer.AddValue(StringTable.Get(1115371607), this.cardNumberEdit.EditValue);
            if (this.valueDate.EditValue == null)
            {
                writer.AddValue(StringTable.Get(1115367395), DateTime.Today);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115367395), this.valueDate.DateTime.Date);
            }
            writer.AddValue(StringTable.Get(1115386516), this.voucherAmount);
            writer.AddValue(StringTable.Get(1115386499), this.discountTotal);
            writer.AddValue(StringTable.Get(1115434208), this.pointsAmount);
            if (!this.statusCode.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386559), this.statusCode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386559), null);
            }
            if (!this.categoryCode.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115386532), this.categoryCode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115386532), null);
            }
            if (!this.groupCode.Trim().Equals(string.Empty))
            {
                writer.AddValue(StringTable.Get(1115434128), this.groupCode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115434128), null);
            }
            writer.AddValue(StringTable.Get(1115386710), this.typeCode);
            writer.AddValue(StringTable.Get(1115386745), this.classCode);
            writer.AddValue(StringTable.Get(1115434118), this.sourceCode);
            writer.AddValue(StringTable.Get(1115386729), this.discountAmount);
            writer.AddValue(StringTable.Get(1115386727), this.serviceAmount);
            writer.AddValue(StringTable.Get(1115386645), this.feeAmount);
            writer.AddValue(StringTable.Get(1115386627), this.roundingAmount);
            writer.AddValue(StringTable.Get(1115417890), this.roundingKey);
            // The fee is recalculated only when neither isAmending nor isEditing is set. Otherwise
            // the column is left out, and the stored fee stays unchanged.
            if (!this.isAmending && !this.isEditing)
            {
                writer.AddValue(StringTable.Get(1114858985), this.sessionState.CalculateFee(saveTime, this.sourceLookup.EditValue.ToString(), System.Convert.ToDecimal(this.amountDue.EditValue), tiers));
            }
            writer.AddValue(StringTable.Get(1115149258), this.discountPercent.EditValue);
            writer.AddValue(StringTable.Get(1115149279), this.noteEdit.EditValue);
            writer.AddValue(StringTable.Get(1114887335), this.actionBox.EditValue);
            writer.AddValue(StringTable.Get(1115417643), this.priorityTag);
            writer.AddValue(StringTable.Get(1115346981), this.paidAmount.EditValue);
            writer.AddValue(StringTable.Get(1115062668), this.salesType);
            writer.AddValue(StringTable.Get(1115434154), this.paymentType);
            writer.AddValue(StringTable.Get(1115077472), this.creditAmountEdit.EditValue);
            writer.AddValue(StringTable.Get(1115077543), this.lotNumber);
            writer.AddValue(StringTable.Get(1115077556), this.downPayment);
            writer.AddValue(StringTable.Get(1115417975), this.lotReference);
            if (!string.IsNullOrEmpty(this.calcMode))
            {
                writer.AddValue(StringTable.Get(1114773093), this.calcMode);
            }
            else
            {
                writer.AddValue(StringTable.Get(1114773093), null);
            }
            if (!string.IsNullOrEmpty(this.creditStatus.Text))
            {
                writer.AddValue(StringTable.Get(1115430712), this.creditStatus.Text);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430712), null);
            }
            if (!string.IsNullOrEmpty(this.filterFrom))
            {
                writer.AddValue(StringTable.Get(1115430710), this.filterFrom);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430710), null);
            }
            if (!string.IsNullOrEmpty(this.filterTo))
            {
                writer.AddValue(StringTable.Get(1115430692), this.filterTo);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430692), null);
            }
            if (!string.IsNullOrEmpty(this.filterCategory))
            {
                writer.AddValue(StringTable.Get(1115430868), this.filterCategory);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430868), null);
            }
            if (!string.IsNullOrEmpty(this.filterStatus))
            {
                writer.AddValue(StringTable.Get(1115430850), this.filterStatus);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430850), null);
            }
            if (!string.IsNullOrEmpty(this.filterRegion))
            {
                writer.AddValue(StringTable.Get(1115430902), this.filterRegion);
            }
            else
            {
                writer.AddValue(StringTable.Get(1115430902), null);
            }
            if (!string.IsNullOrEmpty(this.licenseKey))
            {
                writer.AddValue(StringTable.Get(1114698643), this.licenseKey);
            }
            // The update is restricted to the row whose key column matches documentNumber, the
            // number as stored before this save.
            writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), this.documentNumber, string.Empty);
            writer.Queue();
            if (!this.isEditing)
            {
                ValueConverter.SetProgress(20);
            }
            if (this.headerLoaded)
            {
                this.WriteHeaderRecord(this.sourceLookup.EditValue.ToString(), documentNo, ref writer);
            }
            // The saved lines for the stored number are loaded through the same writer as a query.
            // A positive return from Fill stops the save with -1 before anything is executed.
            string query = StringTable.Get(1115434265);
            DataTable savedRows = null;
            writer.SetCommand(RecordWriter3.BatchAction.Query);
            writer.SetQuery(query);
            writer.AddValue(StringTable.Get(1114679816), this.documentNumber);
            if (writer.Fill(ref savedRows) > 0)
            {
                return result;
            }
            progress = 0;
            // A saved line whose key no longer appears in the grid has been removed. Its stock is
            // reversed with the saved quantity as the previous amount and 0 as the new one. Under
            // average posting the stored warehouse gets the saved quantity back and the stock card
            // is removed; under FIFO the out-movement is reversed. Then the line row is deleted.
            if (savedRows != null)
            {
                foreach (DataRow saved in savedRows.Rows)
                {
                    string lineNo = ValueConverter.ToStr(saved[StringTable.Get(1114679833)]);
                    string lineType = ValueConverter.ToStr(saved[StringTable.Get(1114682231)]);
                    if (ValueConverter.FindRowIndex(rows, StringTable.Get(1114679833), lineNo) == -1)
                    {
                        DataRow savedRow = ValueConverter.FindRow(savedRows, StringTable.Get(1114679833), lineNo);
                        decimal savedQuantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                        CalculationService.UpdateStock(ValueConverter.ToStr(savedRow[StringTable.Get(1115372050)]), this.depositAccountEdit.Text, ValueConverter.ToStr(saved[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(savedRow[StringTable.Get(1115372148)]), savedQuantity, 0M, ref writer);
                        if (AppSettings.PostingMethod == AppSettings.PostingMode.Average)
                        {
                            // The reversal uses warehouseCode, the warehouse as last saved, not
                            // the current payment-method text. The positive saved quantity undoes
                            // the negative one queued when the line was posted.
                            CalculationService.UpdateWarehouseStock(ValueConverter.ToStr(saved[StringTable.Get(1114663675)]), this.warehouseCode, ValueConverter.ToStr(saved[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(saved[StringTable.Get(1114698715)]), ValueConverter.ToDecimal(saved[StringTable.Get(1114959212)]), lineType, false, ref writer);
                            CalculationService.RemoveStockCard(lineNo, ValueConverter.ToStr(saved[StringTable.Get(1114679816)]), ValueConverter.ToStr(saved[StringTable.Get(1114663675)]), ref writer);
                        }
                        else if (AppSettings.PostingMethod == AppSettings.PostingMode.Fifo)
                        {
                            string savedItem = ValueConverter.ToStr(savedRow[StringTable.Get(1114663675)]);
                            string savedUnit = ValueConverter.ToStr(savedRow[StringTable.Get(1114663655)]);
                            decimal savedFactor = ValueConverter.ToDecimal(savedRow[StringTable.Get(1115288874)]);
                            CalculationService.ReverseFifoOut(lineNo, documentNo, this.warehouseCode, savedItem, savedQuantity, savedUnit, savedFactor, ref writer);
                        }
                        writer.SetCommand(RecordWriter3.BatchAction.Delete, this.preferredUomKey2);
                        writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineNo, string.Empty);
                        writer.Queue();
                        rowsRemoved = true;
                        progress++;
                        if (!this.isEditing)
                        {
                            ValueConverter.StepProgress(rows.Rows.Count, progress, 20, 20);
                        }
                        rowsRemoved = true;
                        postEntries = true;
                    }
                }
            }
            // Each grid row is handled by the value in its state column: the first StringTable
            // value gives a full line update, the second an insert, and the third only a
            // stock-card rewrite. Any other value updates just the sequence column. Rows are
            // processed in grid order.
            if (savedRows != null)
            {
                progress = 0;
                foreach (DataRow line in rows.Rows)
                {
                    string lineNo = ValueConverter.ToStr(line[StringTable.Get(1114679833)]);
                    if (ValueConverter.ToStr(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
                    {
                        // The saved copy of the line is found by its key, which already carries
                        // the document prefix, so the saved and new item, unit, quantity and cost
                        // can be compared.
                        DataRow savedRow = ValueConverter.FindRow(savedRows, StringTable.Get(1114679833), lineNo);
                        string savedItem = ValueConverter.ToStr(savedRow[StringTable.Get(1114663675)]);
                        string newItem = ValueConverter.ToStr(line[StringTable.Get(1114663675)]);
                        string savedUnit = ValueConverter.ToStr(savedRow[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToStr(line[StringTable.Get(1114663655)]);
                        decimal savedQuantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
                        decimal savedCost = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]);
                        string lineType = ValueConverter.ToStr(line[StringTable.Get(1114682231)]);
                        string costing = ValueConverter.ToStr(line[StringTable.Get(1114769599)]);
                        decimal newCost = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);
                        writer.SetCommand(RecordWriter3.BatchAction.Update, this.preferredUomKey2);
                        writer.AddValue(StringTable.Get(1114679833), lineNo);
                        writer.AddValue(StringTable.Get(1114679816), documentNo);
                        writer.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
                        writer.AddValue(StringTable.Get(1114663675), ValueConverter.ToStr(line[StringTable.Get(1114663675)]));
                        writer.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]));
                        writer.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]));
                        writer.AddValue(StringTable.Get(1115434656), ValueConverter.ToDecimal(line[StringTable.Get(1115434656)]));
                        writer.AddValue(StringTable.Get(1114663655), ValueConverter.ToStr(line[StringTable.Get(1114663655)]));
                        writer.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]));
                        writer.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(line[StringTable.Get(1114760780)]));
                        writer.AddValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(line[StringTable.Get(1114760946)]));
                        writer.AddValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(line[StringTable.Get(1114760883)]));
                        writer.AddValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(line[StringTable.Get(1114761076)]));
                        writer.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(line[StringTable.Get(1114637804)]));
                        writer.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]));
                        writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
                        writer.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(line[StringTable.Get(1115372050)]));
                        writer.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(line[StringTable.Get(1115415788)]));
                        writer.AddValue(StringTable.Get(1114769751), ValueConverter.ToStr(line[StringTable.Get(1114769751)]));
                        writer.AddValue(StringTable.Get(1114959212), newCost);
                        writer.AddValue(StringTable.Get(1114887458), ValueConverter.ToBool(line[StringTable.Get(1114887458)]));
                        writer.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(line[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToStr(line[StringTable.Get(1114887174)])))
                        {
                            writer.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(line[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            writer.AddValue(StringTable.Get(1114773093), null);
                        }
                        writer.AddValue(StringTable.Get(1115434836), ValueConverter.ToDecimal(line[StringTable.Get(1115434836)]));
                        writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineNo, string.Empty);
                        writer.Queue();
                        // For an updated line the stock update receives the saved quantity as the
                        // previous amount and the new quantity as the new one. The fourth argument
                        // is also the new quantity here, where the other stock updates pass a grid
                        // column.
                        CalculationService.UpdateStock(ValueConverter.ToStr(savedRow[StringTable.Get(1115372050)]), this.depositAccountEdit.Text, savedItem, newQuantity, savedQuantity, newQuantity, ref writer);
                        // Stock is moved only when userName equals the sale or delivery document
                        // type, and only if quantity, unit or cost changed. Example: quantity 5 to
                        // 5 and unit unchanged, but cost 10 to 12, still moves stock.
                        if (this.userName.Equals(DocumentTypes.Sale) || this.userName.Equals(DocumentTypes.Delivery))
                        {
                            if ((savedQuantity != newQuantity) || (savedUnit != newUnit) || (savedCost != newCost))
                            {
                                if (AppSettings.PostingMethod == AppSettings.PostingMode.Average)
                                {
                                    // Under average posting the saved quantity is moved out of the
                                    // stored warehouse and the new quantity, negated, into the
                                    // current payment-method warehouse in one call. The stock card
                                    // is rewritten only when isEditing is false.
                                    CalculationService.MoveWarehouseStock(savedItem, this.warehouseCode, savedUnit, savedQuantity, savedCost, this.paymentMethodEdit.Text, newUnit, -1M * newQuantity, newCost, lineType, true, ref writer);
                                    if (costing.Equals(StringTable.Get(1114674954)) && !this.isEditing)
                                    {
                                        CalculationService.WriteStockCard(ValueConverter.ToStr(line[StringTable.Get(1114679833)]), documentNo, saveTime, this.userName, lineType, this.paymentMethodEdit.EditValue.ToString(), ValueConverter.ToStr(line[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToStr(line[StringTable.Get(1114663655)]), newCost, ref writer);
                                    }
                                }
                                else if (AppSettings.PostingMethod == AppSettings.PostingMode.Fifo)
                                {
                                    decimal savedFactor = ValueConverter.ToDecimal(savedRow[StringTable.Get(1115288874)]);
                                    // Under FIFO the existing out-movement is updated from the
                                    // saved item, quantity, unit and factor to the new values. The
                                    // warehouse passed is warehouseCode, and the current
                                    // payment-method value is passed separately.
                                    CalculationService.UpdateFifoOut(lineNo, documentNo, newItem, lineType, this.warehouseCode, savedQuantity, savedUnit, savedFactor, this.paymentMethodEdit.EditValue.ToString(), newQuantity, newUnit, ref writer);
                                }
                                postEntries = true;
                            }
                        }
                        // rowsEdited is set for every updated row, even one whose stock did not
                        // change. This stops later unchanged rows from clearing postEntries.
                        rowsEdited = true;
                    }
                    else if (ValueConverter.ToStr(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                    {
                        // An added line is handled like an Add-mode line: its key is documentNo
                        // plus the row's line value, and stock moves only for the sale or delivery
                        // types.
                        postEntries = true;
                        string itemCode = ValueConverter.ToStr(line[StringTable.Get(1114663675)]);
                        string unit = ValueConverter.ToStr(line[StringTable.Get(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
                        string lineType = ValueConverter.ToStr(line[StringTable.Get(1114682231)]);
                        string costing = ValueConverter.ToStr(line[StringTable.Get(1114769599)]);
                        string newLineNo = documentNo + ValueConverter.ToStr(line[StringTable.Get(1114679833)]);
                        decimal cost = ValueConverter.ToDecimal(line[StringTable.Get(1115372093)]);
                        writer.SetCommand(RecordWriter3.BatchAction.Insert, this.preferredUomKey2);
                        writer.AddValue(StringTable.Get(1114679833), newLineNo);
                        writer.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
                        writer.AddValue(StringTable.Get(1114679816), documentNo);
                        writer.AddValue(StringTable.Get(1114663675), ValueConverter.ToStr(line[StringTable.Get(1114663675)]));
                        writer.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]));
                        writer.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(line[StringTable.Get(1115372148)]));
                        writer.AddValue(StringTable.Get(1115434656), ValueConverter.ToDecimal(line[StringTable.Get(1115434656)]));
                        writer.AddValue(StringTable.Get(1114663655), ValueConverter.ToStr(line[StringTable.Get(1114663655)]));
                        writer.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(line[StringTable.Get(1114663786)]));
                        writer.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(line[StringTable.Get(1114760780)]));
                        writer.AddValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(line[StringTable.Get(1114760946)]));
                        writer.AddValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(line[StringTable.Get(1114760883)]));
                        writer.AddValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(line[StringTable.Get(1114761076)]));
                        writer.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(line[StringTable.Get(1114637804)]));
                        writer.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(line[StringTable.Get(1114760759)]));
                        writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
                        writer.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(line[StringTable.Get(1115415788)]));
                        writer.AddValue(StringTable.Get(1114769751), ValueConverter.ToStr(line[StringTable.Get(1114769751)]));
                        writer.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(line[StringTable.Get(1115372050)]));
                        writer.AddValue(StringTable.Get(1114959212), cost);
                        writer.AddValue(StringTable.Get(1114887458), ValueConverter.ToBool(line[StringTable.Get(1114887458)]));
                        writer.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(line[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToStr(line[StringTable.Get(1114887174)])))
                        {
                            writer.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(line[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            writer.AddValue(StringTable.Get(1114773093), null);
                        }
                        writer.AddValue(StringTable.Get(1115434836), ValueConverter.ToDecimal(line[StringTable.Get(1115434836)]));
                        writer.Queue();
                        if (this.userName.Equals(DocumentTypes.Sale) || this.userName.Equals(DocumentTypes.Delivery))
                        {
                            if (AppSettings.PostingMethod == AppSettings.PostingMode.Average)
                            {
                                CalculationService.UpdateWarehouseStock(itemCode, this.paymentMethodEdit.Text, unit, -1M * quantity, cost, lineType, true, ref writer);
                                if (costing.Equals(StringTable.Get(1114674954)))
                                {
                                    CalculationService.WriteStockCard(newLineNo, documentNo, saveTime, this.userName, lineType, this.paymentMethodEdit.EditValue.ToString(), ValueConverter.ToStr(line[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToStr(line[StringTable.Get(1114663655)]), cost, ref writer);
                                }
                            }
                            else if (AppSettings.PostingMethod == AppSettings.PostingMode.Fifo)
                            {
                                CalculationService.WriteFifoOut(newLineNo, documentNo, this.paymentMethodEdit.Text, lineType, itemCode, quantity, unit, ref writer);
                            }
                        }
                    }
                    else if (ValueConverter.ToStr(line[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115302977)))
                    {
                        // For this state no line row is written. Only the stock card is rewritten,
                        // and only for sale or delivery documents whose costing matches the
                        // StringTable entry.
                        postEntries = true;
                        string itemCode = ValueConverter.ToStr(line[StringTable.Get(1114663675)]);
                        string unit = ValueConverter.ToStr(line[StringTable.Get(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
                        string lineType = ValueConverter.ToStr(line[StringTable.Get(1114682231)]);
                        string costing = ValueConverter.ToStr(line[StringTable.Get(1114769599)]);
                        string currentLineNo = ValueConverter.ToStr(line[StringTable.Get(1114679833)]);
                        decimal cost = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);
                        if ((this.userName.Equals(DocumentTypes.Sale) || this.userName.Equals(DocumentTypes.Delivery)) && costing.Equals(StringTable.Get(1114674954)))
                        {
                            CalculationService.WriteStockCard(currentLineNo, documentNo, saveTime, this.userName, lineType, this.paymentMethodEdit.EditValue.ToString(), itemCode, quantity, unit, cost, ref writer);
                        }
                    }
                    else
                    {
                        // Any other row counts as unchanged: only its sequence column is updated,
                        // keyed by its existing line key.
                        DataRow savedRow = ValueConverter.FindRow(savedRows, StringTable.Get(1114679833), lineNo);
                        string savedItem = ValueConverter.ToStr(savedRow[StringTable.Get(1114663675)]);
                        string savedUnit = ValueConverter.ToStr(savedRow[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToStr(line[StringTable.Get(1114663655)]);
                        decimal savedQuantity = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]);
                        string lineType = ValueConverter.ToStr(line[StringTable.Get(1114682231)]);
                        string costing = ValueConverter.ToStr(line[StringTable.Get(1114769599)]);
                        decimal savedCost = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]);
                        decimal newCost = ValueConverter.ToDecimal(line[StringTable.Get(1114959212)]);
                        writer.SetCommand(RecordWriter3.BatchAction.Update, this.preferredUomKey2);
                        writer.AddValue(StringTable.Get(1114679833), lineNo);
                        writer.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(line[StringTable.Get(1114698683)]));
                        writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineNo, string.Empty);
                        writer.Queue();
                        // An unchanged row clears postEntries only while no row has been removed
                        // or edited and hasChanges is false.
                        if (!rowsRemoved && !rowsEdited && !this.hasChanges)
                        {
                            postEntries = false;
                        }
                        if (this.userName.Equals(DocumentTypes.Sale) || this.userName.Equals(DocumentTypes.Delivery))
                        {
                            // Under average posting, an unchanged line is still moved when the
                            // warehouse differs from the one last saved, so all stock follows the
                            // document to its new warehouse.
                            if (!this.warehouseCode.Equals(this.paymentMethodEdit.Text) && (AppSettings.PostingMethod == AppSettings.PostingMode.Average))
                            {
                                CalculationService.MoveWarehouseStock(savedItem, this.warehouseCode, savedUnit, savedQuantity, savedCost, this.paymentMethodEdit.Text, newUnit, -1M * newQuantity, newCost, lineType, true, ref writer);
                            }
                            // A change of date or number forces the stock card to be rewritten and
                            // the journalWriter to be reposted, even when the line itself is unchanged.
                            if (!this.documentDateValue.Equals(this.documentDate.DateTime) || !this.documentNumber.Equals(this.descriptionEdit.Text))
                            {
                                if (costing.Equals(StringTable.Get(1114674954)) && (AppSettings.PostingMethod == AppSettings.PostingMode.Average) && !this.isEditing)
                                {
                                    CalculationService.WriteStockCard(ValueConverter.ToStr(line[StringTable.Get(1114679833)]), documentNo, saveTime, this.userName, lineType, this.paymentMethodEdit.EditValue.ToString(), ValueConverter.ToStr(line[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(line[StringTable.Get(1114698715)]), ValueConverter.ToStr(line[StringTable.Get(1114663655)]), newCost, ref writer);
                                }
                                postEntries = true;
                            }
                        }
                    }
                    progress++;
                    if (!this.isEditing)
                    {
                        ValueConverter.StepProgress(rows.Rows.Count, progress, 20, 80);
                    }
                }
            }
            // The saved-line table is no longer needed once both passes are finished.
            savedRows = null;
            if (!this.isEditing)
            {
                ValueConverter.SetProgress(100);
            }
            // Renaming goes through userCacheStore in the same batch, so the number change commits
            // together with the document or not at all.
            if (!this.documentNumber.Equals(documentNo))
            {
                this.userCacheStore.BuildUpdateCommand(this.documentNumber, documentNo, ref writer);
            }
            // Posting is skipped when postEntries is false. A failure with a null writer returns 1
            // with an error text. A failure with a writer still present returns -1 and abandons
            // the batch.
            if (postEntries && (this.PostEntries(ref writer) == -1))
            {
                if (writer == null)
                {
                    message = string.Format(StringTable.Get(1115366870), documentNo);
                    resultMessage = message;
                    if (showMessages)
                    {
                        ErrorReporter.Show(message, string.Empty);
                    }
                    return 1;
                }
                return result;
            }
            // The paid amount is re-posted by first reversing previousPaidAmount and then applying
            // the current one. Example: previous 80 and current 100 queue -80 then +100, a net
            // change of +20. This runs when either amount is non-zero.
            if ((System.Convert.ToDecimal(this.paidAmount.EditValue) != 0M) || (this.previousPaidAmount != 0M))
            {
                CalculationService.AdjustBalance(this.depositAccountEdit.Text, this.previousPaidAmount * -1M, ref writer);
                CalculationService.AdjustBalance(this.depositAccountEdit.Text, System.Convert.ToDecimal(this.paidAmount.EditValue), ref writer);
            }
            // When isDirty is set, the advance receivable under the stored number is deleted. It
            // is rewritten under documentNo only when the advance is non-zero, so clearing the
            // advance removes it.
            if (this.isDirty.Equals(true))
            {
                CalculationService.DeleteReceivable(this.documentNumber, this.userName, StringTable.Get(1115434331), ref writer);
                if (System.Convert.ToDecimal(this.advanceAmount.EditValue) != 0M)
                {
                    CalculationService.WriteReceivable(documentNo, this.customerName, saveTime, this.userName, System.Convert.ToDecimal(this.advanceAmount.EditValue), this.sourceLookup.EditValue.ToString(), this.userEdit.EditValue.ToString(), StringTable.Get(1115434331), ref writer);
                }
            }
            // The down-payment receivable is always deleted under the old number with its suffix.
            // It is rewritten only when the down payment and lotNumber still qualify, so changing
            // lotNumber drops it.
            string oldDownPaymentNo = this.documentNumber + StringTable.Get(1115434326);
            CalculationService.DeleteReceivable(oldDownPaymentNo, this.userName, StringTable.Get(1115434304), ref writer);
            if ((this.downPayment > 0M) && this.lotNumber.Equals(StringTable.Get(1114680445)))
            {
                string newDownPaymentNo = documentNo + StringTable.Get(1115434326);
                CalculationService.WriteReceivable(newDownPaymentNo, this.customerName, saveTime, this.userName, this.downPayment, this.sourceLookup.EditValue.ToString(), this.userEdit.EditValue.ToString(), StringTable.Get(1115434304), ref writer);
            }
            // Existing entries, links and journalWriter lines are removed under the stored number before
            // everything is reposted under documentNo. This keeps a rename from leaving rows
            // behind under the old number.
            this.validationService.WriteDetailSection(this.documentNumber, ref writer);
            this.validationService.RemoveLinks(this.documentNumber, ref writer);
            this.journalWriter.WriteHeader(this.documentNumber, ref writer);
            if (this.actionBox.Text.Equals(StringTable.Get(1115022791)))
            {
                taxValue = 0M;
            }
            string memo = string.Empty;
            memo = this.noteMemo.Text;
            this.PostDistribution(ref writer, memo, StringTable.Get(1114680627), StringTable.Get(1114675130), saveTime);
            this.PostDistribution(ref writer, memo, StringTable.Get(1114689329), StringTable.Get(1114675178), saveTime);
            this.PostDistribution(ref writer, memo, StringTable.Get(1114927639), StringTable.Get(1114675130), saveTime);
            this.PostDistribution(ref writer, memo, StringTable.Get(1114927692), StringTable.Get(1114675130), saveTime);
            // As in the Add path, a null writer after the distributions means nothing can be
            // executed: the sequence is reset and 1 is returned. Here the error dialog depends on
            // showMessages.
            if (writer == null)
            {
                this.entrySequence = 0;
                message = string.Format(StringTable.Get(1115366870), documentNo);
                resultMessage = message;
                if (showMessages)
                {
                    ErrorReporter.Show(message, string.Empty);
                }
                return 1;
            }
            // Allocation totals are written only when isEditing is false, matching the Add path.
            if (!this.isEditing)
            {
                this.WriteAllocationTotals(ref writer);
            }
            // Same journalWriter layout as the add path, so an edited document ends up with the same set
            // of lines a new one would get.
            this.journalWriter.WriteEntryLinesWithTax(this.priorityTag, paid, StringTable.Get(1114675178), ref this.entrySequence, this.taxAccount, adjustment, StringTable.Get(1114675130), 0, this.thirdCode, otherCost, StringTable.Get(1114675178), 0, this.roundingKey, this.roundingValue, StringTable.Get(1114675130), 0, this.cashAccount, taxValue, StringTable.Get(1114675178), 0, this.receivableAccount, deposit - shortage, StringTable.Get(1114675178), 0, this.vendorName, change, StringTable.Get(1114675178), 0, this.voucherAccount, this.voucherAmount, StringTable.Get(1114675178), 0, this.discountAccount, this.discountTotal, StringTable.Get(1114675178), 0, this.customerName, advance, StringTable.Get(1114675178), 0, this.taxOffsetAccount, otherCost, StringTable.Get(1114675130), 0, this.taxPayableAccount, otherCost, string.Empty, 0, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, this.userName, ref writer);
            string subAccount = string.Empty;
            this.entrySequence++;
            this.journalWriter.WriteDetailLinesA(this.costCenterName, this.pointsAmount, StringTable.Get(1114675178), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            this.entrySequence++;
            this.journalWriter.WriteDetailLinesA(this.creditAccount, credit, StringTable.Get(1114675130), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            this.entrySequence++;
            // Charge and offset lines receive the same four-part sum as in the Add path, under
            // opposite side markers.
            this.journalWriter.WriteDetailLinesA(this.chargeAccount, this.discountAmount + this.serviceAmount + this.feeAmount + this.roundingAmount, StringTable.Get(1114675178), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            this.entrySequence++;
            this.journalWriter.WriteDetailLinesA(this.chargeOffsetAccount, this.discountAmount + this.serviceAmount + this.feeAmount + this.roundingAmount, StringTable.Get(1114675130), this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, System.Convert.ToString(this.userEdit.EditValue), System.Convert.ToString(this.accountTypeEdit.EditValue), System.Convert.ToDecimal(this.extraAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            // The down-payment lines are rebuilt under documentNo, after WriteHeader has cleared
            // the lines under the stored number, so the pair is not duplicated.
            if (this.downPayment > 0M)
            {
                if (this.lotNumber.Equals(StringTable.Get(1114680445)))
                {
                    decimal debit = 0M;
                    decimal creditValue = 0M;
                    debit = this.downPayment;
                    creditValue = 0M;
                    this.entrySequence++;
                    subAccount = string.Empty;
                    if (this.journalWriter.ContainsIiwKey(this.receivableAccount))
                    {
                        subAccount = this.creditNote;
                    }
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.receivableAccount, StringTable.Get(1114675178), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, subAccount, ref writer);
                    debit = 0M;
                    creditValue = this.downPayment;
                    this.entrySequence++;
                    subAccount = string.Empty;
                    // For the customerName credit line this path takes the sub-account from
                    // debitNote when ContainsIiwKey reports the account.
                    if (this.journalWriter.ContainsIiwKey(this.customerName))
                    {
                        subAccount = this.debitNote;
                    }
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.customerName, StringTable.Get(1114675130), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, subAccount, ref writer);
                }
                else if (this.lotNumber.Equals(StringTable.Get(1114674242)))
                {
                    decimal debit = 0M;
                    decimal creditValue = 0M;
                    debit = this.downPayment;
                    creditValue = 0M;
                    this.entrySequence++;
                    subAccount = string.Empty;
                    if (this.journalWriter.ContainsIiwKey(this.receivableAccount))
                    {
                        subAccount = this.debitNote;
                    }
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.receivableAccount, StringTable.Get(1114675178), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, subAccount, ref writer);
                    debit = 0M;
                    creditValue = this.downPayment;
                    this.entrySequence++;
                    // The lotReference credit line passes the subAccount value left over from the
                    // receivable line above.
                    this.journalWriter.WriteRecord(this.entrySequence, documentNo, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), memo, this.lotReference, StringTable.Get(1114675130), debit, creditValue, System.Convert.ToString(this.userEdit.EditValue), StringTable.Get(1114679479), 1M, JournalWriter3.SettingKeyTwo, subAccount, ref writer);
                }
            }
            // In this path the sequence is reset before Execute, because no further journalWriter lines
            // are added after this point.
            this.entrySequence = 0;
            status = writer.Execute(out errorText);
            writer = null;
            // On success hasChanges is also cleared, along with isDirty and previousPaidAmount, so
            // the next Edit save can clear postEntries for rows left unchanged.
            if (status == 0)
            {
                this.hasChanges = false;
                this.isDirty = false;
                this.previousPaidAmount = System.Convert.ToDecimal(this.paidAmount.EditValue);
                if (!this.isEditing)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, this.userName, StringTable.Get(1115433522), string.Empty, documentNo, NoOpHelper.AuditSource.EditedRecord, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetComputerName(), AppSettings.StationId, DateTime.Now, AppInfo.AppName, Application.ProductVersion, this.licenseKey);
                }
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Branch)
                {
                    // The branch log receives the new number and the stored one, so a rename is
                    // recorded with both values.
                    sessionState.LogChange(this.userName, this.customerType, documentNo, this.documentNumber);
                }
                // The stored state now follows the saved document, so a following Edit save treats
                // documentNo as the existing number and the current payment method as the source
                // warehouse.
                this.documentNumber = documentNo;
                this.warehouseCode = this.paymentMethodEdit.Text;
                this.documentDateValue = this.documentDate.DateTime;
                if (!this.isEditing)
                {
                    this.LoadDocument(documentNo);
                }
                message = string.Format(StringTable.Get(1114697822), documentNo);
                resultMessage = message;
                if (showMessages)
                {
                    if (!this.isEditing)
                    {
                        string notice = AccountPosting.GetPeriodNotice(saveTime);
                        if (notice != string.Empty)
                        {
                            message = message + notice;
                        }
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.customerType = ValueConverter.EditMode.View;
                this.ApplyModeToControls();
                // Unlike the Add path, open forms are refreshed only when isEditing is false.
                if (!this.isEditing)
                {
                    this.RefreshOpenForms();
                }
                if (!this.isEditing)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                if (!this.isEditing)
                {
                    ValueConverter.SetProgress(100);
                }
                result = 0;
                if (!this.isEditing)
                {
                    this.CloseMatchingForms();
                }
            }
            else
            {
                // A failed Edit save keeps Edit mode whatever the status. resultMessage gets
                // Execute's error text, the dialog depends on showMessages, and 1 is returned.
                message = string.Format(StringTable.Get(1115366870), documentNo);
                resultMessage = errorText;
                if (showMessages)
                {
                    ErrorReporter.Show(message, errorText);
                }
                result = 1;
            }
        }
        // A customerType other than Add or Edit reaches this point after passing every check and
        // returns -1 without writing anything.
        return result;
    }
}
