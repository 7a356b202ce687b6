/*
 * Validates the entry form and saves one entry with its item lines, rateCalculator postings and
 * journal lines, staging every statement on one RecordWriter3 and submitting it with a single Run
 * call. SaveEntry first runs access checks, then a chain of input, quantity and account checks;
 * each one that fails returns -1, most with a warning dialog. A new entry inserts its header and
 * every grid line. An edit updates the header through the previous reference accountCode, deletes
 * the lines no longer on the grid, and rewrites or re-posts the rest according to each row's
 * status column. Both paths then queue the same journal and margin lines, run the batch, and on
 * success store the reference, method and date that the next edit compares against.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    #region ALL METHODS.
    /// Method      : int SaveEntry(bool showMessage, out string ErrorMessage)
    /// Purpose     : This method will be used to save/update an entry.
    /// Return value: -1 - Not saved.
    ///                0 - Success.
    ///                1 - Failed.
    /// Params      : 1) bool showMessage
    ///                  Show the result in a pop-up when set.
    private int SaveEntry(bool showMessage, out string ErrorMessage)
    {
        // Initialise the variables.
        ErrorMessage = string.Empty;

        // EditEntryLogger and NewEntryLogger each serve only one of the two branches below: each
        // gets a fresh RecordWriter3 just before its branch starts staging statements and is set
        // to null once its batch has run.
        RecordWriter3 EditEntryLogger;
        RecordWriter3 NewEntryLogger;
        string st;
        string reference;
        // inRecordsAffected is the value returned. It stays -1 on every early return, becomes 0
        // when the final batch reports 0, and becomes 1 for any other batch result, including -2.
        int inRecordsAffected = -1;
        // carriedAmount is a form field that is cleared at the top of every call, so even a save
        // that stops during validation leaves it at zero.
        carriedAmount = decimal.Zero;

        // The permission check applies only to interactive edits of an existing entry: new
        // entries, silent saves and rewrite runs skip it. CheckAccess also fills approvalNote,
        // which the header insert or update stores later when it is not empty.
        if (editMode == ValueConverter.EditMode.Edit && !silentMode && !rewriteMode
            && !permissions.CheckAccess(StringTable.Get(1115452076), PermissionChecker.AccessLevel.Edit, true, out approvalNote))
        {
            return inRecordsAffected;
        }

        // The document-level access check runs in every mode, including silent saves. A refusal
        // ends the save with -1, and this method shows no dialog of its own for it.
        AccessChecker4 checker = new AccessChecker4(ConfigValues.Session, isEditable);
        if (!checker.IsAllowed(documentCode, StringTable.Get(1114684745), StringTable.Get(1114687429), documentName))
        {
            return inRecordsAffected;
        }

        // UpdateStatusText runs before any input is validated, so it also runs for saves that are
        // then refused.
        UpdateStatusText();

        // Validate all the inputs
        st = string.Empty;
        // result is reused for each helper's status code below and finally for the batch result.
        // detailMessage first receives the text from ValidateStartDate and later the batch's
        // failure text.
        int result = -1;
        string detailMessage = string.Empty;
        // reference is the trimmed reference text. Uniqueness checks, keys and postings use this
        // copy; only a few checks re-read referenceEdit directly.
        reference = referenceEdit.Text.Trim();

        // ValidateStartDate receives showMessage. When it fails, its detailMessage is not copied
        // into ErrorMessage, so the caller gets -1 with an empty message.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, showMessage, out detailMessage))
        {
            return inRecordsAffected;
        }

        if (referenceEdit.Text.Trim().Equals(string.Empty))
        {
            st = StringTable.Get(1114699216);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            referenceEdit.Focus();
            // Writing the trimmed value back clears an editor that held only spaces, e.g. "   "
            // becomes "". This warning and the others down to the item-table checks are shown even
            // when silentMode is set or showMessage is false.
            referenceEdit.EditValue = reference;
            return inRecordsAffected;
        }

        if (dateEdit.EditValue == null)
        {
            st = StringTable.Get(1114699253);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateEdit.Focus();
            return inRecordsAffected;
        }

        // Convert.ToString turns a null EditValue into an empty string, so a lookup with no
        // selection fails in the same way as one that holds only blanks.
        if (Convert.ToString(customerLookUp.EditValue).Trim().Equals(string.Empty))
        {
            st = StringTable.Get(1115387316);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            customerLookUp.Focus();
            return inRecordsAffected;
        }

        if (categoryCombo.EditValue == null)
        {
            st = StringTable.Get(1114698445);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            categoryCombo.Focus();
            return inRecordsAffected;
        }

        // The grid's DataSource is cast directly, so it must be a DataTable or null. A null table
        // and a table with zero rows both produce the same warning and return -1.
        DataTable dtItems = (DataTable)itemGrid.DataSource;

        if (dtItems == null)
        {
            st = StringTable.Get(1114645555);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return inRecordsAffected;
        }

        if (dtItems.Rows.Count == 0)
        {
            st = StringTable.Get(1114645555);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return inRecordsAffected;
        }

        // Check whether the method and the linked reference are still valid.
        if (!silentMode)
        {
            // In Edit mode the method is checked again only when a previous method is recorded and
            // the user has changed it; the linked tier code is checked only when it differs from
            // tierCode. A new entry always checks the method, and checks tierCodeOne whenever it
            // is set. Silent saves skip this whole block.
            if (editMode == ValueConverter.EditMode.Edit)
            {
                if (previousMethod != string.Empty && methodEdit.EditValue.ToString() != previousMethod)
                {
                    // IsStatusPositiveAlt is asked about the newly chosen method. A false result
                    // builds the warning from two table strings placed around the method value and
                    // stops the save with -1.
                    bool isValid = dataService.IsStatusPositiveAlt(methodEdit.EditValue.ToString());
                    st = string.Empty;
                    if (!isValid)
                    {
                        st = StringTable.Get(1115372171) + methodEdit.EditValue.ToString() + StringTable.Get(1115372361);
                        MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return inRecordsAffected;
                    }
                }

                if (tierCodeOne != string.Empty && tierCode != tierCodeOne)
                {
                    // tierCodeOne goes through IsStatusPositive, a different call from the method
                    // check. For example, tierCode "T1" with tierCodeOne "T2" triggers the check,
                    // while equal codes skip it.
                    bool isValid = dataService.IsStatusPositive(tierCodeOne);
                    st = string.Empty;
                    if (!isValid)
                    {
                        st = StringTable.Get(1115386492) + tierCodeOne + StringTable.Get(1115372361);
                        MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return inRecordsAffected;
                    }
                }
            }
            else
            {
                // In New mode Convert.ToString is used, so a null method value is checked as an
                // empty string.
                bool isValid = dataService.IsStatusPositiveAlt(Convert.ToString(methodEdit.EditValue));
                st = string.Empty;
                if (!isValid)
                {
                    st = StringTable.Get(1115372171) + Convert.ToString(methodEdit.EditValue) + StringTable.Get(1115372361);
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return inRecordsAffected;
                }

                if (tierCodeOne != string.Empty)
                {
                    bool isLinkValid = dataService.IsStatusPositive(tierCodeOne);
                    st = string.Empty;
                    if (!isLinkValid)
                    {
                        st = StringTable.Get(1115386492) + tierCodeOne + StringTable.Get(1115372361);
                        MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return inRecordsAffected;
                    }
                }
            }
        }

        // Start the progress panel
        if (!silentMode)
        {
            // The progress panel is set to 10 only after the permission and input checks have
            // passed. Silent saves never update it.
            ValueConverter.SetProgress(10);
        }

        // Convert.ToDecimal turns a null EditValue into zero. rate is read from discountAmountEdit
        // and may be forced to zero later, after validation has used it and before the journal is
        // written.
        decimal quantity = Convert.ToDecimal(quantityEdit.EditValue);
        decimal amount = Convert.ToDecimal(amountEdit.EditValue);
        decimal rate = Convert.ToDecimal(discountAmountEdit.EditValue);
        decimal offset = Convert.ToDecimal(offsetEdit.EditValue);
        decimal deduction = Convert.ToDecimal(deductionEdit.EditValue);

        // Negative quantities are refused outright. Because of this, the zero-quantity prompt
        // further down is the only case left for quantity <= 0.
        if (quantity < decimal.Zero)
        {
            st = StringTable.Get(1115372402);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return inRecordsAffected;
        }

        // For this pricing type the quantity must cover the offset, and a positive rate needs a
        // positive offset. For example, quantity 50 with offset 80 is refused, and rate 12 with
        // offset 0 is refused with focus moved to feeEdit2.
        if (pricingTypeCombo.Text.Equals(StringTable.Get(1114841010)))
        {
            if (quantity < offset)
            {
                st = StringTable.Get(1115452280);
                MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return inRecordsAffected;
            }
            if (rate > decimal.Zero && offset <= decimal.Zero)
            {
                st = StringTable.Get(1115452382);
                MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                feeEdit2.Focus();
                return inRecordsAffected;
            }
        }

        // The second pricing type enforces the same quantity >= offset rule, but only on
        // interactive saves. Silent and rewrite saves accept a quantity below the offset.
        if (pricingTypeCombo.Text.Equals(StringTable.Get(1115022791)) && quantity < offset && !silentMode && !rewriteMode)
        {
            st = StringTable.Get(1115452280);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return inRecordsAffected;
        }

        // CheckRequiredRows reports failure by returning 1. Any other value lets the save
        // continue, and it shows no dialog from this method.
        result = CheckRequiredRows();
        if (result == 1)
        {
            return inRecordsAffected;
        }

        // Negative quantities were rejected above, so this Yes/No prompt appears only for a
        // quantity of exactly zero, and only outside silent mode. Answering No returns -1.
        if (quantity <= decimal.Zero && !silentMode)
        {
            // Query for proceed.
            st = StringTable.Get(1115452403);
            if (MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return inRecordsAffected;
            }
        }

        // totalAmount is a form field compared with the entered quantity in every mode. For
        // example, quantity 120 against a totalAmount of 100 is refused.
        if (quantity > totalAmount)
        {
            st = StringTable.Get(1115461887);
            MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return inRecordsAffected;
        }

        // Validate the limits of the account.
        if (!silentMode)
        {
            // Account limits are checked only interactively. A maximum of zero from
            // GetAmountByCode means no cap is applied: with dcMaxAmount 0 any overheadCost passes,
            // while with dcMaxAmount 500 an overheadCost of 600 is refused.
            decimal dcMaxAmount = dataService.GetAmountByCode(customerLookUp.EditValue.ToString());

            if (overheadCost > dcMaxAmount && dcMaxAmount != decimal.Zero)
            {
                st = StringTable.Get(1115434914);
                MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return inRecordsAffected;
            }

            if (overheadCost > decimal.Zero)
            {
                // dcRemaining is the part of overheadCost not covered by balanceDue, e.g. 600 -
                // 450 = 150. When ValidateAmount returns zero or more for it, the save stops with
                // -1 and this method shows no message.
                decimal dcRemaining = overheadCost - balanceDue;
                if (calculator.ValidateAmount(customerLookUp.EditValue.ToString(), dcRemaining) >= 0)
                {
                    return inRecordsAffected;
                }
            }

            // GetThreshold is looked up by the reference text. A threshold above overheadCost
            // refuses the save, e.g. a threshold of 200 against an overheadCost of 150.
            if (calculator.GetThreshold(reference) > overheadCost)
            {
                st = StringTable.Get(1115380276);
                MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return inRecordsAffected;
            }
        }

        // ConfirmMismatches(false) returning 1 stops the save in every mode. Only silent callers
        // also get a reason, through ErrorMessage.
        result = ConfirmMismatches(false);
        if (result == 1)
        {
            if (silentMode)
            {
                st = StringTable.Get(1115372339);
                ErrorMessage = st;
            }
            return inRecordsAffected;
        }

        // entryDate starts at the client clock, and each branch below replaces it. rowCount counts
        // the processed rows for the progress calls.
        DateTime entryDate = DateTime.Now;
        int rowCount = 0;

        if (editMode == ValueConverter.EditMode.New)
        {
            // When the upper-cased reference equals a fixed table string, LoadDefaultText refills
            // the editor. reference is then re-read, so the uniqueness checks and every key use
            // the refilled value.
            if (referenceEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                LoadDefaultText();
                reference = referenceEdit.Text.Trim();
            }

            // Check whether the reference is unique.
            result = dataAccessor.CountByKey(documentCode, StringTable.Get(1114679816), reference);
            // The reference is looked up in both documentCode and tertiaryLabel. A count of 1 from
            // either lookup refuses it and returns focus to the editor.
            if (result == 1)
            {
                st = string.Format(StringTable.Get(1114698582), reference);
                MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                referenceEdit.Focus();
                return inRecordsAffected;
            }

            result = dataAccessor.CountByKey(tertiaryLabel, StringTable.Get(1114679816), reference);
            if (result == 1)
            {
                st = string.Format(StringTable.Get(1114698582), reference);
                MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                referenceEdit.Focus();
                return inRecordsAffected;
            }

            // Get the custom date.
            if (!dateEdit.Properties.ReadOnly)
            {
                // An editable date keeps the picked day but takes the current time of day, e.g.
                // the picked day combined with 14:05:09 from the clock. A read-only picker uses
                // rateCalculator.GetServerTime instead.
                entryDate = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                entryDate = rateCalculator.GetServerTime();
            }

            // The date check runs only once a grid row is already posted. FindGreaterDateRecord
            // compares allocationTable with entryDate, and any non-empty text it returns becomes
            // ErrorMessage and ends the save; a dialog appears only when showMessage is set.
            if (ValueConverter.HasPostedRows(dtItems))
            {
                st = dataService.FindGreaterDateRecord(allocationTable, entryDate);
                if (st != string.Empty)
                {
                    ErrorMessage = st;
                    if (showMessage)
                    {
                        MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return inRecordsAffected;
                }
            }

            // BEGIN THE TRANSACTION.
            NewEntryLogger = new RecordWriter3();
            // The parameterless Add is called once on the fresh writer. After that, each statement
            // follows the same order: Run with an action and a table, then Add(key, value) pairs,
            // then Queue.
            NewEntryLogger.Add();
            NewEntryLogger.Run(RecordWriter3.BatchAction.Insert, documentCode);
            NewEntryLogger.Add(StringTable.Get(1114679816), reference);
            NewEntryLogger.Add(StringTable.Get(1114698511), descriptionEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115362039), methodEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1114686090), entryDate);
            NewEntryLogger.Add(StringTable.Get(1114682231), documentName);
            // In the insert, the customer, contact and tier codes two to four are left out when
            // blank. Sales region, category, project, tax mode and lead time are instead sent as
            // explicit nulls.
            if (!Convert.ToString(customerLookUp.EditValue).Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1114698741), customerLookUp.EditValue);
            }
            if (!Convert.ToString(contactEdit.EditValue).Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1115386425), contactEdit.EditValue);
            }
            if (!tierCodeTwo.Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1115386409), tierCodeTwo);
            }
            if (!tierCodeThree.Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1115386586), tierCodeThree);
            }
            if (!tierCodeFour.Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1115386571), tierCodeFour);
            }
            NewEntryLogger.Add(StringTable.Get(1114681173), categoryCombo.EditValue);
            NewEntryLogger.Add(StringTable.Get(1114698528), unitPriceEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1114686122), memoEdit.EditValue.ToString());
            // The three quantity totals and the cost and code values further down are form fields
            // filled elsewhere. They are written alongside the editor values.
            NewEntryLogger.Add(StringTable.Get(1115451480), firstQuantityTotal);
            NewEntryLogger.Add(StringTable.Get(1115451466), secondQuantityTotal);
            NewEntryLogger.Add(StringTable.Get(1115372433), netQuantityTotal);
            NewEntryLogger.Add(StringTable.Get(1114645807), totalAmountEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115076976), discountEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115076893), baseAmountEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115417659), feeEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115077453), amountEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115451517), discountAmountEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115451499), offsetEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115451418), discountEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115451402), feeEdit2.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115372422), deductionEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1115372470), quantityEdit.EditValue);
            NewEntryLogger.Add(StringTable.Get(1114698696), codeTextEdit.EditValue);
            // The creation stamp uses the client DateTime.Now, even when entryDate came from
            // GetServerTime.
            NewEntryLogger.Add(StringTable.Get(1114681700), DateTime.Now);
            NewEntryLogger.Add(StringTable.Get(1115473676), regionName);
            NewEntryLogger.Add(StringTable.Get(1115451451), rateAccount);
            NewEntryLogger.Add(StringTable.Get(1115372455), groupCode);
            NewEntryLogger.Add(StringTable.Get(1115386620), typeCode);
            NewEntryLogger.Add(StringTable.Get(1115461971), customerName);
            NewEntryLogger.Add(StringTable.Get(1115473727), revisionCode);
            NewEntryLogger.Add(StringTable.Get(1114914816), unitCode);
            NewEntryLogger.Add(StringTable.Get(1115461955), stationCode);
            NewEntryLogger.Add(StringTable.Get(1115462003), warehouseCode);
            NewEntryLogger.Add(StringTable.Get(1115461987), locationCode);
            NewEntryLogger.Add(StringTable.Get(1115434197), lotCode);
            NewEntryLogger.Add(StringTable.Get(1115386592), routeCode);
            NewEntryLogger.Add(StringTable.Get(1115434017), sectionCode);
            NewEntryLogger.Add(StringTable.Get(1115418057), materialCost);
            NewEntryLogger.Add(StringTable.Get(1115473697), laborCost);
            NewEntryLogger.Add(StringTable.Get(1114914940), overheadCost);
            NewEntryLogger.Add(StringTable.Get(1115386516), marginCost);
            NewEntryLogger.Add(StringTable.Get(1115386499), shippingCost);
            NewEntryLogger.Add(StringTable.Get(1115434208), surchargeCost);
            // Only the date part of deliveryDate is stored.
            NewEntryLogger.Add(StringTable.Get(1115367395), deliveryDate.Date);
            if (!salesRegion.Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1115386559), salesRegion);
            }
            else
            {
                NewEntryLogger.Add(StringTable.Get(1115386559), (object)null);
            }
            if (!categoryCode.Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1115386532), categoryCode);
            }
            else
            {
                NewEntryLogger.Add(StringTable.Get(1115386532), (object)null);
            }
            if (!projectCode.Trim().Equals(string.Empty))
            {
                NewEntryLogger.Add(StringTable.Get(1115434128), projectCode);
            }
            else
            {
                NewEntryLogger.Add(StringTable.Get(1115434128), (object)null);
            }
            NewEntryLogger.Add(StringTable.Get(1115386710), priceListCode);
            NewEntryLogger.Add(StringTable.Get(1115386745), taxCode);
            NewEntryLogger.Add(StringTable.Get(1115434118), shipVia);
            NewEntryLogger.Add(StringTable.Get(1115386729), payoutTierOne);
            NewEntryLogger.Add(StringTable.Get(1115386727), payoutTierTwo);
            NewEntryLogger.Add(StringTable.Get(1115386645), payoutTierThree);
            NewEntryLogger.Add(StringTable.Get(1115386627), payoutTierFour);
            NewEntryLogger.Add(StringTable.Get(1115417890), scenarioText);
            // The user name and machine name come from the running session, not from the form.
            NewEntryLogger.Add(StringTable.Get(1114698692), AppSettings.UserName);
            NewEntryLogger.Add(StringTable.Get(1114928486), ValueConverter.GetMachineName());
            NewEntryLogger.Add(StringTable.Get(1115077543), remarks);
            NewEntryLogger.Add(StringTable.Get(1115077556), minimumMargin);
            NewEntryLogger.Add(StringTable.Get(1115417975), internalNotes);
            NewEntryLogger.Add(StringTable.Get(1114887335), pricingTypeCombo.EditValue);
            if (!string.IsNullOrEmpty(firstTaxMode))
            {
                NewEntryLogger.Add(StringTable.Get(1115451438), firstTaxMode);
            }
            else
            {
                NewEntryLogger.Add(StringTable.Get(1115451438), (object)null);
            }
            if (!string.IsNullOrEmpty(lastLeadTimeValue))
            {
                NewEntryLogger.Add(StringTable.Get(1115451603), lastLeadTimeValue);
            }
            else
            {
                NewEntryLogger.Add(StringTable.Get(1115451603), (object)null);
            }
            // approvalNote is added only when it is not empty, so this column is never written as
            // null.
            if (!string.IsNullOrEmpty(approvalNote))
            {
                NewEntryLogger.Add(StringTable.Get(1114698643), approvalNote);
            }
            NewEntryLogger.Queue();

            if (!silentMode)
            {
                // Progress moves to 20 once the header is queued. The line loop then calls
                // UpdateProgress with 20 and 80 for each row.
                ValueConverter.SetProgress(20);
            }

            // Each grid row becomes one line insert into secondaryLabel, followed by the postings
            // chosen by the row's kind column and AppSettings.Posting. A row whose kind matches
            // neither value is inserted with no postings.
            foreach (DataRow dw in dtItems.Rows)
            {
                string itemCode = ValueConverter.ToText(dw[StringTable.Get(1114663675)]);
                string unit = ValueConverter.ToText(dw[StringTable.Get(1114663655)]);
                decimal itemQty = ValueConverter.ToDecimal(dw[StringTable.Get(1114698715)]);
                string lineDocument = ValueConverter.ToText(dw[StringTable.Get(1114682231)]);
                string lineKind = ValueConverter.ToText(dw[StringTable.Get(1114769599)]);
                // The stored line key is the entry reference with the row's own key appended, e.g.
                // reference "R100" with row key "-2" gives "R100-2". The same string serves as the
                // line key and as the posting reference.
                string lineReference = reference + ValueConverter.ToText(dw[StringTable.Get(1114679833)]);
                decimal lineCost = ValueConverter.ToDecimal(dw[StringTable.Get(1114959212)]);

                NewEntryLogger.Run(RecordWriter3.BatchAction.Insert, secondaryLabel);
                NewEntryLogger.Add(StringTable.Get(1114679833), lineReference);
                NewEntryLogger.Add(StringTable.Get(1114698683), ValueConverter.ToInt(dw[StringTable.Get(1114698683)]));
                NewEntryLogger.Add(StringTable.Get(1114679816), reference);
                NewEntryLogger.Add(StringTable.Get(1114663675), ValueConverter.ToText(dw[StringTable.Get(1114663675)]));
                NewEntryLogger.Add(StringTable.Get(1114698715), ValueConverter.ToDecimal(dw[StringTable.Get(1114698715)]));
                NewEntryLogger.Add(StringTable.Get(1115372148), ValueConverter.ToDecimal(dw[StringTable.Get(1115372148)]));
                NewEntryLogger.Add(StringTable.Get(1114663655), ValueConverter.ToText(dw[StringTable.Get(1114663655)]));
                NewEntryLogger.Add(StringTable.Get(1114663786), ValueConverter.ToDecimal(dw[StringTable.Get(1114663786)]));
                NewEntryLogger.Add(StringTable.Get(1114760780), ValueConverter.ToDecimal(dw[StringTable.Get(1114760780)]));
                NewEntryLogger.Add(StringTable.Get(1114760946), ValueConverter.ToDecimal(dw[StringTable.Get(1114760946)]));
                NewEntryLogger.Add(StringTable.Get(1114760883), ValueConverter.ToDecimal(dw[StringTable.Get(1114760883)]));
                NewEntryLogger.Add(StringTable.Get(1114761076), ValueConverter.ToDecimal(dw[StringTable.Get(1114761076)]));
                NewEntryLogger.Add(StringTable.Get(1114637804), ValueConverter.ToDecimal(dw[StringTable.Get(1114637804)]));
                NewEntryLogger.Add(StringTable.Get(1114760759), ValueConverter.ToDecimal(dw[StringTable.Get(1114760759)]));
                NewEntryLogger.Add(StringTable.Get(1114681700), DateTime.Now);
                NewEntryLogger.Add(StringTable.Get(1115372050), ValueConverter.ToText(dw[StringTable.Get(1115372050)]));
                NewEntryLogger.Add(StringTable.Get(1115415788), ValueConverter.ToText(dw[StringTable.Get(1115415788)]));
                NewEntryLogger.Add(StringTable.Get(1114676363), ValueConverter.ToText(dw[StringTable.Get(1114676363)]));
                NewEntryLogger.Add(StringTable.Get(1114769751), ValueConverter.ToText(dw[StringTable.Get(1114769751)]));
                NewEntryLogger.Add(StringTable.Get(1114959212), lineCost);
                NewEntryLogger.Add(StringTable.Get(1114887458), ValueConverter.ToDbValue(dw[StringTable.Get(1114887458)]));
                NewEntryLogger.Add(StringTable.Get(1114771203), ValueConverter.ToText(dw[StringTable.Get(1114771203)]));
                // The text read from one column is stored under a different key, and a blank value
                // is stored as null.
                if (!string.IsNullOrEmpty(ValueConverter.ToText(dw[StringTable.Get(1114887174)])))
                {
                    NewEntryLogger.Add(StringTable.Get(1114773093), ValueConverter.ToText(dw[StringTable.Get(1114887174)]));
                }
                else
                {
                    NewEntryLogger.Add(StringTable.Get(1114773093), (object)null);
                }
                NewEntryLogger.Queue();

                if (ValueConverter.ToText(dw[StringTable.Get(1114676363)]).Equals(StringTable.Get(1114640298)))
                {
                    // For rows of the first kind, the net price is the row price minus
                    // CalculateDiscount of that price, a second numeric column and a text column;
                    // a price of 100 with a discount of 15 gives 85. Detailed posting adds the
                    // issue posting and a movement with the positive quantity and flag false.
                    // Summary posting sends only the issue call, without lineCost.
                    decimal netPrice = ValueConverter.ToDecimal(dw[StringTable.Get(1114663786)]) - rateCalculator.CalculateDiscount(ValueConverter.ToDecimal(dw[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(dw[StringTable.Get(1114760759)]), ValueConverter.ToText(dw[StringTable.Get(1114887174)]));
                    decimal taxRate = ValueConverter.ToDecimal(dw[StringTable.Get(1114887407)]);
                    decimal fee = Convert.ToDecimal(feeEdit.EditValue);
                    string issueReference = lineReference;
                    if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                    {
                        rateCalculator.Post(issueReference, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(dw[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(dw[StringTable.Get(1114698715)]), ValueConverter.ToText(dw[StringTable.Get(1114663655)]), netPrice, taxRate, fee, lineCost, ref NewEntryLogger);
                        rateCalculator.Post(itemCode, methodEdit.Text, unit, itemQty, lineCost, lineDocument, false, ref NewEntryLogger);
                    }
                    else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                    {
                        rateCalculator.Post(issueReference, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(dw[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(dw[StringTable.Get(1114698715)]), ValueConverter.ToText(dw[StringTable.Get(1114663655)]), netPrice, taxRate, fee, ref NewEntryLogger);
                    }
                }
                else if (ValueConverter.ToText(dw[StringTable.Get(1114676363)]).Equals(StringTable.Get(1114639730)))
                {
                    if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                    {
                        // Rows of the second kind post the quantity negated, e.g. 5 becomes -5,
                        // with the flag true. In Detailed mode an extra posting follows when
                        // lineKind matches a fixed string. Summary mode sends one call with the
                        // positive quantity.
                        rateCalculator.Post(itemCode, methodEdit.Text, unit, decimal.MinusOne * itemQty, lineCost, lineDocument, true, ref NewEntryLogger);
                        if (lineKind.Equals(StringTable.Get(1114674954)))
                        {
                            rateCalculator.Post(lineReference, reference, dateEdit.DateTime, documentName, lineDocument, methodEdit.EditValue.ToString(), ValueConverter.ToText(dw[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(dw[StringTable.Get(1114698715)]), ValueConverter.ToText(dw[StringTable.Get(1114663655)]), lineCost, ref NewEntryLogger);
                        }
                    }
                    else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                    {
                        rateCalculator.Post(lineReference, reference, methodEdit.Text, lineDocument, itemCode, itemQty, unit, ref NewEntryLogger);
                    }
                }

                // rowCount counts every row, posted or not, so the progress calls receive 1, 2 and
                // so on up to Rows.Count.
                rowCount++;
                // Change progress bar count.
                if (!silentMode)
                {
                    ValueConverter.UpdateProgress((decimal)dtItems.Rows.Count, rowCount, 20, 80);
                }
            }

            if (!accountCode.Equals(reference))
            {
                // When reference differs from accountCode, BuildUpdateCommand adds a statement
                // carrying both codes to the same batch.
                userContext.BuildUpdateCommand(accountCode, reference, ref NewEntryLogger);
            }

            // PostRevisedEntries and PostPendingEntries stage their statements on the same writer,
            // so they are submitted by the same final Run call as the entry.
            PostRevisedEntries(ref NewEntryLogger);

            PostPendingEntries(ref NewEntryLogger);

            // The recalculation flag is cleared only once the batch succeeds, so a retry after a
            // failed save queues its posting again.
            if (isRecalculating.Equals(true))
            {
                // On a new entry the recalculation posting is added only when laborCost is
                // non-zero. Unlike the edit branch, nothing is reversed first.
                if (laborCost != decimal.Zero)
                {
                    rateCalculator.Post(reference, revisionCode, entryDate, documentName, laborCost, customerLookUp.EditValue.ToString(), descriptionEdit.EditValue.ToString(), StringTable.Get(1115451641), ref NewEntryLogger);
                }
            }

            if (minimumMargin > decimal.Zero && remarks.Equals(StringTable.Get(1114680445)))
            {
                // The margin posting goes under the reference plus a fixed suffix, and only when
                // minimumMargin is positive and remarks equals the first remarks value. The edit
                // branch reverses this same suffixed key before posting again.
                string marginReference = reference + StringTable.Get(1115434326);
                rateCalculator.Post(marginReference, revisionCode, entryDate, documentName, minimumMargin, customerLookUp.EditValue.ToString(), descriptionEdit.EditValue.ToString(), StringTable.Get(1115451637), ref NewEntryLogger);
            }

            if (pricingTypeCombo.Text.Equals(StringTable.Get(1115022791)) && AppSettings.BusinessType.Equals(StringTable.Get(1114669486)))
            {
                // For this pricing type under this business type, rate is zeroed here, after the
                // validation above has used it, so the rateAccount journal line carries zero.
                rate = decimal.Zero;
            }

            // appliedCost limits materialCost to what quantity leaves after laborCost. Quantity
            // 100, laborCost 30 and materialCost 50 give 50; materialCost 90 gives 70. If
            // laborCost is larger than quantity the result is negative, e.g. 20 - 30 = -10. A
            // materialCost of zero or less leaves it at 0.
            decimal appliedCost = decimal.Zero;
            if (materialCost > decimal.Zero)
            {
                if ((quantity - laborCost) >= materialCost)
                {
                    appliedCost = materialCost;
                }
                if ((quantity - laborCost) < materialCost)
                {
                    appliedCost = quantity - laborCost;
                }
            }

            // memoEdit.Text is passed as the cost centre argument to every journal call that
            // follows.
            string costCenter = memoEdit.Text;
            decimal postedAmount;
            PostAmountEntries(ref NewEntryLogger, costCenter, StringTable.Get(1114680627), StringTable.Get(1114675178), entryDate, out postedAmount);
            // The three adjustment calls run in this order, each with its own pair of table
            // strings; only the last one receives quantity, and the others pass zero.
            PostAdjustmentEntries(ref NewEntryLogger, costCenter, StringTable.Get(1114680627), StringTable.Get(1114675130), entryDate, decimal.Zero);
            PostAdjustmentEntries(ref NewEntryLogger, costCenter, StringTable.Get(1114689329), StringTable.Get(1114675178), entryDate, decimal.Zero);
            PostAdjustmentEntries(ref NewEntryLogger, costCenter, StringTable.Get(1114927692), StringTable.Get(1114675130), entryDate, quantity);
            if (!silentMode)
            {
                // SaveAmounts is queued only on interactive saves, so a silent save stages none of
                // its statements.
                SaveAmounts(ref NewEntryLogger);
            }

            // Each group of four arguments pairs an account with an amount, one of two side
            // strings and a zero. deduction appears twice: against typeCode, and against
            // deductionContraAccount with no side string. entrySequence goes in by ref, so
            // whatever the writer leaves in it carries into the increments below.
            journalWriter.WriteOtherEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref entrySequence,
                rateAccount, rate, StringTable.Get(1114675178), 0,
                groupCode, offset, StringTable.Get(1114675130), 0,
                typeCode, deduction, StringTable.Get(1114675178), 0,
                scenarioText, routeCode, StringTable.Get(1114675130), 0,
                regionName, amount, StringTable.Get(1114675178), 0,
                customerName, appliedCost, StringTable.Get(1114675178), 0,
                unitCode, overheadCost, StringTable.Get(1114675178), 0,
                warehouseCode, marginCost, StringTable.Get(1114675178), 0,
                locationCode, shippingCost, StringTable.Get(1114675178), 0,
                revisionCode, laborCost, StringTable.Get(1114675178), 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                deductionContraAccount, deduction, string.Empty, 0,
                reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter,
                Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue),
                JournalWriter3.SettingKeyTwo, ref NewEntryLogger);

            string linkNote = string.Empty;
            entrySequence++;
            // Three more detail lines follow, each with entrySequence incremented first.
            // surchargeCost goes to lotCode, and the sum of the four payout tiers goes to both
            // stationCode and sectionCode on opposite side strings; tiers of 10, 20, 0 and 5 put
            // 35 on both lines.
            journalWriter.WriteDetailLinesA(lotCode, surchargeCost, StringTable.Get(1114675178), entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref NewEntryLogger);
            entrySequence++;
            journalWriter.WriteDetailLinesA(stationCode, payoutTierOne + payoutTierTwo + payoutTierThree + payoutTierFour, StringTable.Get(1114675178), entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref NewEntryLogger);
            entrySequence++;
            journalWriter.WriteDetailLinesA(sectionCode, payoutTierOne + payoutTierTwo + payoutTierThree + payoutTierFour, StringTable.Get(1114675130), entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref NewEntryLogger);

            // Margin lines are written only for a positive minimumMargin and one of two remarks
            // values, and each case writes a balanced pair. For example, a minimumMargin of 40
            // gives a 40 debit on customerName and a 40 credit on revisionCode or internalNotes.
            // Any other remarks value writes no margin lines.
            if (minimumMargin > decimal.Zero)
            {
                if (remarks.Equals(StringTable.Get(1114680445)))
                {
                    decimal debit = minimumMargin;
                    decimal credit = decimal.Zero;
                    linkNote = string.Empty;
                    // linkNote is attached only when ContainsIiwKey reports the account. It is
                    // reset before each check so one record's note never carries over to the next.
                    if (journalWriter.ContainsIiwKey(customerName))
                    {
                        linkNote = titleText;
                    }
                    entrySequence++;
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, customerName, StringTable.Get(1114675178), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, linkNote, ref NewEntryLogger);

                    debit = decimal.Zero;
                    credit = minimumMargin;
                    linkNote = string.Empty;
                    if (journalWriter.ContainsIiwKey(revisionCode))
                    {
                        linkNote = titleText;
                    }
                    entrySequence++;
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, revisionCode, StringTable.Get(1114675130), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, linkNote, ref NewEntryLogger);
                }
                else if (remarks.Equals(StringTable.Get(1114674242)))
                {
                    decimal debit = minimumMargin;
                    decimal credit = decimal.Zero;
                    linkNote = string.Empty;
                    if (journalWriter.ContainsIiwKey(customerName))
                    {
                        linkNote = subtitleText;
                    }
                    entrySequence++;
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, customerName, StringTable.Get(1114675178), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, linkNote, ref NewEntryLogger);

                    debit = decimal.Zero;
                    credit = minimumMargin;
                    entrySequence++;
                    // The credit line to internalNotes always passes an empty link note.
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, internalNotes, StringTable.Get(1114675130), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, string.Empty, ref NewEntryLogger);
                }
            }

            // entrySequence is a field. It is reset to 0 before the batch runs, so the next save
            // numbers its journal lines from the start again, whether or not this batch succeeds.
            entrySequence = 0;
            // This single Run call submits everything staged since the fresh writer was created. A
            // result of 0 leads to the success path, and detailMessage carries the failure text
            // otherwise.
            result = NewEntryLogger.Run(out detailMessage);

            // END TRANSACTION.
            NewEntryLogger = null;

            if (result == 0)
            {
                // isRecalculating is cleared here on success, so a later save posts the
                // recalculation again only if the flag is set anew.
                isRecalculating = false;
                if (!silentMode)
                {
                    // The audit entry is written only interactively and carries approvalNote from
                    // the permission check.
                    NoOpHelper.LogAudit(NoOpHelper.AuditAction.JournalEntry, documentName, StringTable.Get(1115451619), string.Empty, reference, NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.CompanyCode, DateTime.Now, AppInfo.ClientName, Application.ProductVersion, approvalNote);
                }

                // The saved reference, method and date become the values the next Edit save
                // compares against: accountCode keys the header update and the rename checks,
                // while previousMethod and previousDate decide which lines are posted again.
                accountCode = reference;
                previousMethod = methodEdit.Text;
                previousDate = dateEdit.DateTime;
                if (!silentMode)
                {
                    // The form is reloaded from the saved record, but only outside silent mode.
                    LoadRecord(reference);
                }

                // Provide the success message
                st = string.Format(StringTable.Get(1114697822), reference);
                // ErrorMessage receives the success text before any period warning is appended, so
                // callers get the plain message while the dialog may show the longer one.
                ErrorMessage = st;
                if (showMessage)
                {
                    if (!silentMode)
                    {
                        // BuildYearWarning is consulted only when a dialog will be shown and the
                        // save is interactive.
                        string periodNote = dataService.BuildYearWarning(entryDate);
                        if (periodNote != string.Empty)
                        {
                            st += periodNote;
                        }
                    }
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // After a successful save the form drops to Review (view) mode, so a second save needs Edit
                // mode set again.
                editMode = ValueConverter.EditMode.Review;
                // ApplyModeState and RefreshOpenWindows run after every successful new save,
                // silent ones included.
                ApplyModeState();
                RefreshOpenWindows();
                if (!silentMode)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                inRecordsAffected = 0;
            }
            else
            {
                // A batch result of -2 puts the form into Edit mode before the failure is
                // reported. The error dialog is shown regardless of showMessage and silentMode,
                // and ErrorMessage stays empty on this path.
                if (result == -2)
                {
                    editMode = ValueConverter.EditMode.Edit;
                }
                st = string.Format(StringTable.Get(1115366870), reference);
                ErrorReporter.Show(st, detailMessage);
                inRecordsAffected = 1;
            }
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            // In Edit mode, a reference equal to the fixed string that triggers LoadDefaultText
            // for new entries is refused instead. ErrorMessage is always set, and the dialog and
            // focus change are skipped in silent mode.
            if (referenceEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                st = string.Format(StringTable.Get(1114697783), reference);
                ErrorMessage = st;
                if (!silentMode)
                {
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    referenceEdit.Focus();
                }
                return inRecordsAffected;
            }

            // Check whether the reference is unique.
            if (!reference.Equals(accountCode))
            {
                // These checks run only when the trimmed reference differs from the stored
                // accountCode. An unchanged reference skips all three.
                result = dataAccessor.CountByKey(documentCode, StringTable.Get(1114679816), reference);
                if (result == 1)
                {
                    st = string.Format(StringTable.Get(1114698582), reference);
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    referenceEdit.Focus();
                    return inRecordsAffected;
                }

                result = dataAccessor.CountByKey(tertiaryLabel, StringTable.Get(1114679816), reference);
                if (result == 1)
                {
                    st = string.Format(StringTable.Get(1114698582), reference);
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    referenceEdit.Focus();
                    return inRecordsAffected;
                }

                // Once any line is posted, the reference cannot be changed: the editor text is put
                // back to accountCode and the save stops.
                if (ValueConverter.HasPostedRows(dtItems))
                {
                    st = string.Format(StringTable.Get(1115378914), reference);
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    referenceEdit.Focus();
                    referenceEdit.Text = accountCode;
                    return inRecordsAffected;
                }
            }

            // Get the custom date.
            entryDate = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);

            // Here entryDate keeps the picker's own time of day to the second, unlike the
            // new-entry path, which takes the current clock time. With posted lines,
            // FindEarlierAmount against previousRows and then FindGreaterDateRecord against
            // allocationTable both run; the first non-empty text is returned in ErrorMessage and
            // shown only when showMessage is set.
            if (ValueConverter.HasPostedRows(dtItems))
            {
                st = dataService.FindEarlierAmount(previousRows, entryDate);
                if (st != string.Empty)
                {
                    ErrorMessage = st;
                    if (showMessage)
                    {
                        MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return inRecordsAffected;
                }

                st = dataService.FindGreaterDateRecord(allocationTable, entryDate);
                if (st != string.Empty)
                {
                    ErrorMessage = st;
                    if (showMessage)
                    {
                        MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return inRecordsAffected;
                }
            }

            // FindEarlierRecord runs whether or not lines are posted. It uses accountCode, the
            // reference as last saved, rather than the new text.
            st = dataService.FindEarlierRecord(accountCode, entryDate, documentName);
            if (st != string.Empty)
            {
                ErrorMessage = st;
                if (showMessage)
                {
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return inRecordsAffected;
            }

            // BEGIN THE TRANSACTION.
            EditEntryLogger = new RecordWriter3();
            // The header update sets every column, including the key itself to the new reference.
            // The condition added just before Queue selects the row by accountCode, so a renamed
            // entry is updated through its previous key.
            EditEntryLogger.Add();
            EditEntryLogger.Run(RecordWriter3.BatchAction.Update, documentCode);
            EditEntryLogger.Add(StringTable.Get(1114679816), reference);
            EditEntryLogger.Add(StringTable.Get(1114698511), descriptionEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1114686090), entryDate);
            EditEntryLogger.Add(StringTable.Get(1114682231), documentName);
            // Unlike the insert, the update writes an explicit null for each blank customer,
            // contact and tier code, so a cleared field is overwritten with null.
            if (!Convert.ToString(customerLookUp.EditValue).Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1114698741), customerLookUp.EditValue);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1114698741), (object)null);
            }
            if (!Convert.ToString(contactEdit.EditValue).Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115386425), contactEdit.EditValue);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115386425), (object)null);
            }
            if (!tierCodeTwo.Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115386409), tierCodeTwo);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115386409), (object)null);
            }
            if (!tierCodeThree.Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115386586), tierCodeThree);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115386586), (object)null);
            }
            if (!tierCodeFour.Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115386571), tierCodeFour);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115386571), (object)null);
            }
            EditEntryLogger.Add(StringTable.Get(1114681173), categoryCombo.EditValue);
            EditEntryLogger.Add(StringTable.Get(1114698528), unitPriceEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115362039), methodEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1114686122), memoEdit.EditValue.ToString());
            EditEntryLogger.Add(StringTable.Get(1115451480), firstQuantityTotal);
            EditEntryLogger.Add(StringTable.Get(1115451466), secondQuantityTotal);
            EditEntryLogger.Add(StringTable.Get(1115372433), netQuantityTotal);
            EditEntryLogger.Add(StringTable.Get(1114645807), totalAmountEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115076976), discountEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115076893), baseAmountEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115417659), feeEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115077453), amountEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115451517), discountAmountEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115451499), offsetEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115451418), discountEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115451402), feeEdit2.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115372422), deductionEdit.EditValue);
            EditEntryLogger.Add(StringTable.Get(1115372470), quantityEdit.EditValue);
            // Silent saves leave the codeTextEdit value and the modification time out of the
            // update. The code is also stored under a different key than in the insert.
            if (!silentMode)
            {
                EditEntryLogger.Add(StringTable.Get(1114698111), codeTextEdit.EditValue);
                EditEntryLogger.Add(StringTable.Get(1114681700), DateTime.Now);
            }
            EditEntryLogger.Add(StringTable.Get(1115473676), regionName);
            EditEntryLogger.Add(StringTable.Get(1115451451), rateAccount);
            EditEntryLogger.Add(StringTable.Get(1115372455), groupCode);
            EditEntryLogger.Add(StringTable.Get(1115386620), typeCode);
            EditEntryLogger.Add(StringTable.Get(1115461971), customerName);
            EditEntryLogger.Add(StringTable.Get(1115473727), revisionCode);
            EditEntryLogger.Add(StringTable.Get(1114914816), unitCode);
            EditEntryLogger.Add(StringTable.Get(1115461955), stationCode);
            EditEntryLogger.Add(StringTable.Get(1115462003), warehouseCode);
            EditEntryLogger.Add(StringTable.Get(1115461987), locationCode);
            // lotCode is written as null when blank here, while the insert always sends it
            // unchanged.
            if (!lotCode.Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115434197), lotCode);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115434197), (object)null);
            }
            EditEntryLogger.Add(StringTable.Get(1115386592), routeCode);
            EditEntryLogger.Add(StringTable.Get(1115434017), sectionCode);
            EditEntryLogger.Add(StringTable.Get(1115418057), materialCost);
            EditEntryLogger.Add(StringTable.Get(1115473697), laborCost);
            EditEntryLogger.Add(StringTable.Get(1114914940), overheadCost);
            EditEntryLogger.Add(StringTable.Get(1115386516), marginCost);
            EditEntryLogger.Add(StringTable.Get(1115386499), shippingCost);
            EditEntryLogger.Add(StringTable.Get(1115434208), surchargeCost);
            EditEntryLogger.Add(StringTable.Get(1115367395), deliveryDate.Date);
            if (!salesRegion.Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115386559), salesRegion);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115386559), (object)null);
            }
            if (!categoryCode.Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115386532), categoryCode);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115386532), (object)null);
            }
            if (!projectCode.Trim().Equals(string.Empty))
            {
                EditEntryLogger.Add(StringTable.Get(1115434128), projectCode);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115434128), (object)null);
            }
            EditEntryLogger.Add(StringTable.Get(1115386710), priceListCode);
            EditEntryLogger.Add(StringTable.Get(1115386745), taxCode);
            EditEntryLogger.Add(StringTable.Get(1115434118), shipVia);
            EditEntryLogger.Add(StringTable.Get(1115386729), payoutTierOne);
            EditEntryLogger.Add(StringTable.Get(1115386727), payoutTierTwo);
            EditEntryLogger.Add(StringTable.Get(1115386645), payoutTierThree);
            EditEntryLogger.Add(StringTable.Get(1115386627), payoutTierFour);
            EditEntryLogger.Add(StringTable.Get(1115417890), scenarioText);
            EditEntryLogger.Add(StringTable.Get(1115077543), remarks);
            EditEntryLogger.Add(StringTable.Get(1115077556), minimumMargin);
            EditEntryLogger.Add(StringTable.Get(1115417975), internalNotes);
            EditEntryLogger.Add(StringTable.Get(1114887335), pricingTypeCombo.EditValue);
            if (!string.IsNullOrEmpty(firstTaxMode))
            {
                EditEntryLogger.Add(StringTable.Get(1115451438), firstTaxMode);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115451438), (object)null);
            }
            if (!string.IsNullOrEmpty(lastLeadTimeValue))
            {
                EditEntryLogger.Add(StringTable.Get(1115451603), lastLeadTimeValue);
            }
            else
            {
                EditEntryLogger.Add(StringTable.Get(1115451603), (object)null);
            }
            if (!string.IsNullOrEmpty(approvalNote))
            {
                EditEntryLogger.Add(StringTable.Get(1114698643), approvalNote);
            }
            EditEntryLogger.Run(StringTable.Get(1114679816), StringTable.Get(1114673589), accountCode, string.Empty);
            EditEntryLogger.Queue();

            if (!silentMode)
            {
                // Progress is set to 20 once the header update is queued, and it reaches 100
                // before the journal lines are staged.
                ValueConverter.SetProgress(20);
            }

            string selectQuery = StringTable.Get(1115451522);
            DataTable dtSaved = null;

            // The saved lines are read through the same writer with selectQuery, filtered by
            // accountCode, so the lines under the old reference are found even during a rename. A
            // positive return ends the save with -1 before the final Run call, so this method
            // submits nothing it staged above.
            EditEntryLogger.Run(RecordWriter3.BatchAction.Select);
            EditEntryLogger.Run(selectQuery);
            EditEntryLogger.Add(StringTable.Get(1114679816), accountCode);
            if (EditEntryLogger.Run(ref dtSaved) > 0)
            {
                return inRecordsAffected;
            }

            // Remove the lines that are no longer on the grid.
            rowCount = 0;
            if (dtSaved != null)
            {
                // Each saved line whose key is absent from the grid (FindRowIndex returns -1) has
                // its postings undone and is then deleted by key. A null dtSaved skips both this
                // loop and the save loop.
                foreach (DataRow dg in dtSaved.Rows)
                {
                    string lineKey = ValueConverter.ToText(dg[StringTable.Get(1114679833)]);
                    string savedDocument = ValueConverter.ToText(dg[StringTable.Get(1114682231)]);
                    if (ValueConverter.FindRowIndex(dtItems, StringTable.Get(1114679833), lineKey) == -1)
                    {
                        DataRow savedRow = ValueConverter.FindRow(dtSaved, StringTable.Get(1114679833), lineKey);
                        // savedRow is looked up by the same key as dg, so it is the same saved
                        // row. savedQty is used only by the Summary branch of the second kind.
                        decimal savedQty = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                        // The undo reverses the insert's sign. A first-kind line posted with +5 is
                        // posted with -5 here, and a second-kind line posted with -5 is posted
                        // with +5. previousMethod is passed because the original postings were
                        // made under the stored method.
                        if (ValueConverter.ToText(dg[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114640298)))
                        {
                            rateCalculator.Reverse(ValueConverter.ToText(dg[StringTable.Get(1114679816)]), ValueConverter.ToText(dg[StringTable.Get(1114663675)]), ValueConverter.ToText(dg[StringTable.Get(1114679833)]), documentName, ref EditEntryLogger);
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                rateCalculator.Post(ValueConverter.ToText(dg[StringTable.Get(1114663675)]), previousMethod, ValueConverter.ToText(dg[StringTable.Get(1114663655)]), decimal.MinusOne * ValueConverter.ToDecimal(dg[StringTable.Get(1114698715)]), ValueConverter.ToDecimal(dg[StringTable.Get(1114959212)]), savedDocument, false, ref EditEntryLogger);
                                rateCalculator.Post(lineKey, reference, documentName, PriceCalculator3.PostingKind.Reversal, ref EditEntryLogger);
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                // The Summary undo derives the old net price as the saved price
                                // minus CalculateTax on saved values, e.g. 100 - 15 = 85. It
                                // passes the saved source code, target code and line value with
                                // it.
                                decimal oldNetPrice = ValueConverter.ToDecimal(dg[StringTable.Get(1114666594)]) - rateCalculator.CalculateTax(ValueConverter.ToDecimal(dg[StringTable.Get(1114666594)]), ValueConverter.ToDecimal(dg[StringTable.Get(1114887345)]), ValueConverter.ToText(dg[StringTable.Get(1114773093)]));
                                decimal oldTaxRate = ValueConverter.ToDecimal(dg[StringTable.Get(1114887407)]);
                                string oldSourceCode = ValueConverter.ToText(dg[StringTable.Get(1114663403)]);
                                string oldTargetCode = ValueConverter.ToText(dg[StringTable.Get(1114663214)]);
                                decimal oldLineValue = ValueConverter.ToDecimal(dg[StringTable.Get(1114679962)]);
                                rateCalculator.Post(lineKey, reference, previousMethod, oldTargetCode, oldLineValue, oldSourceCode, oldNetPrice, oldTaxRate, ref EditEntryLogger);
                            }
                        }
                        else if (ValueConverter.ToText(dg[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114639730)))
                        {
                            rateCalculator.ReverseReceipt(ValueConverter.ToText(dg[StringTable.Get(1114679816)]), ValueConverter.ToText(dg[StringTable.Get(1114679833)]), documentName, StringTable.Get(1114675194), ref EditEntryLogger);
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                rateCalculator.Post(ValueConverter.ToText(dg[StringTable.Get(1114663675)]), previousMethod, ValueConverter.ToText(dg[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(dg[StringTable.Get(1114698715)]), ValueConverter.ToDecimal(dg[StringTable.Get(1114959212)]), savedDocument, false, ref EditEntryLogger);
                                rateCalculator.Post(lineKey, ValueConverter.ToText(dg[StringTable.Get(1114679816)]), ValueConverter.ToText(dg[StringTable.Get(1114663675)]), ref EditEntryLogger);
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                string oldItem = ValueConverter.ToText(savedRow[StringTable.Get(1114663675)]);
                                string oldUnit = ValueConverter.ToText(savedRow[StringTable.Get(1114663655)]);
                                decimal oldCostPrice = ValueConverter.ToDecimal(savedRow[StringTable.Get(1115288874)]);
                                rateCalculator.Post(lineKey, reference, previousMethod, oldItem, savedQty, oldUnit, oldCostPrice, ref EditEntryLogger);
                            }
                        }

                        // The delete for secondaryLabel is queued after the reversing postings and
                        // is filtered by the line key.
                        EditEntryLogger.Run(RecordWriter3.BatchAction.Delete, secondaryLabel);
                        EditEntryLogger.Run(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        EditEntryLogger.Queue();

                        rowCount++;
                        // Change progress bar count.
                        if (!silentMode)
                        {
                            // The delete loop reports progress with the grid row count as its
                            // total and 20 for both bounds. rowCount is reset again before the
                            // save loop.
                            ValueConverter.UpdateProgress((decimal)dtItems.Rows.Count, rowCount, 20, 20);
                        }
                    }
                }
            }

            // Save the lines on the grid.
            if (dtSaved != null)
            {
                rowCount = 0;
                // Each grid row is handled according to its status column. The first status value
                // rewrites the line and posts with old and new values; the second inserts it as a
                // new line; the third only posts again without writing the line. Any other status
                // rewrites only the integer column and posts again when the method, date or
                // reference changed.
                foreach (DataRow ai in dtItems.Rows)
                {
                    string lineKey = ValueConverter.ToText(ai[StringTable.Get(1114679833)]);
                    if (ValueConverter.ToText(ai[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
                    {
                        // The saved counterpart is found by line key in dtSaved. The old item,
                        // unit, quantity and cost come from it, and the new ones come from the
                        // grid row.
                        DataRow savedRow = ValueConverter.FindRow(dtSaved, StringTable.Get(1114679833), lineKey);
                        string oldItem = ValueConverter.ToText(savedRow[StringTable.Get(1114663675)]);
                        string newItem = ValueConverter.ToText(ai[StringTable.Get(1114663675)]);
                        string oldUnit = ValueConverter.ToText(savedRow[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToText(ai[StringTable.Get(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]);
                        string lineDocument = ValueConverter.ToText(ai[StringTable.Get(1114682231)]);
                        string lineKind = ValueConverter.ToText(ai[StringTable.Get(1114769599)]);
                        decimal lineCost = ValueConverter.ToDecimal(ai[StringTable.Get(1114959212)]);
                        decimal oldCost = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]);

                        // Both the key field and the condition use lineKey, so the key stays
                        // unchanged. The reference column is set to the current reference, so the
                        // lines follow a renamed entry.
                        EditEntryLogger.Run(RecordWriter3.BatchAction.Update, secondaryLabel);
                        EditEntryLogger.Add(StringTable.Get(1114679833), lineKey);
                        EditEntryLogger.Add(StringTable.Get(1114679816), reference);
                        EditEntryLogger.Add(StringTable.Get(1114698683), ValueConverter.ToInt(ai[StringTable.Get(1114698683)]));
                        EditEntryLogger.Add(StringTable.Get(1114663675), ValueConverter.ToText(ai[StringTable.Get(1114663675)]));
                        EditEntryLogger.Add(StringTable.Get(1114698715), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]));
                        EditEntryLogger.Add(StringTable.Get(1115372148), ValueConverter.ToDecimal(ai[StringTable.Get(1115372148)]));
                        EditEntryLogger.Add(StringTable.Get(1114663655), ValueConverter.ToText(ai[StringTable.Get(1114663655)]));
                        EditEntryLogger.Add(StringTable.Get(1114663786), ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]));
                        EditEntryLogger.Add(StringTable.Get(1114760780), ValueConverter.ToDecimal(ai[StringTable.Get(1114760780)]));
                        EditEntryLogger.Add(StringTable.Get(1114760946), ValueConverter.ToDecimal(ai[StringTable.Get(1114760946)]));
                        EditEntryLogger.Add(StringTable.Get(1114760883), ValueConverter.ToDecimal(ai[StringTable.Get(1114760883)]));
                        EditEntryLogger.Add(StringTable.Get(1114761076), ValueConverter.ToDecimal(ai[StringTable.Get(1114761076)]));
                        EditEntryLogger.Add(StringTable.Get(1114637804), ValueConverter.ToDecimal(ai[StringTable.Get(1114637804)]));
                        EditEntryLogger.Add(StringTable.Get(1114760759), ValueConverter.ToDecimal(ai[StringTable.Get(1114760759)]));
                        EditEntryLogger.Add(StringTable.Get(1114681700), DateTime.Now);
                        EditEntryLogger.Add(StringTable.Get(1115372050), ValueConverter.ToText(ai[StringTable.Get(1115372050)]));
                        EditEntryLogger.Add(StringTable.Get(1115415788), ValueConverter.ToText(ai[StringTable.Get(1115415788)]));
                        EditEntryLogger.Add(StringTable.Get(1114676363), ValueConverter.ToText(ai[StringTable.Get(1114676363)]));
                        EditEntryLogger.Add(StringTable.Get(1114769751), ValueConverter.ToText(ai[StringTable.Get(1114769751)]));
                        EditEntryLogger.Add(StringTable.Get(1114959212), lineCost);
                        EditEntryLogger.Add(StringTable.Get(1114887458), ValueConverter.ToDbValue(ai[StringTable.Get(1114887458)]));
                        EditEntryLogger.Add(StringTable.Get(1114771203), ValueConverter.ToText(ai[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(ai[StringTable.Get(1114887174)])))
                        {
                            EditEntryLogger.Add(StringTable.Get(1114773093), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            EditEntryLogger.Add(StringTable.Get(1114773093), (object)null);
                        }
                        EditEntryLogger.Run(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        EditEntryLogger.Queue();

                        // Detailed mode sends old and new values to a single movement call. For
                        // the first kind the old quantity is negated, so an old 5 and a new 8 are
                        // sent as -5 and 8. PostRevision is keyed by the row's issue column rather
                        // than by the line key.
                        if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114640298)))
                        {
                            decimal netPrice = ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]) - rateCalculator.CalculateDiscount(ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114760759)]), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                            decimal taxRate = ValueConverter.ToDecimal(ai[StringTable.Get(1114887407)]);
                            decimal fee = Convert.ToDecimal(feeEdit.EditValue);
                            string issueKey = ValueConverter.ToText(ai[StringTable.Get(1114644440)]);
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                rateCalculator.PostRevision(issueKey, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(ai[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), netPrice, taxRate, fee, lineCost, ref EditEntryLogger);
                                rateCalculator.Post(oldItem, previousMethod, oldUnit, decimal.MinusOne * oldQty, oldCost, methodEdit.Text, newUnit, newQty, lineCost, lineDocument, false, ref EditEntryLogger);
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                // Summary mode derives the old and new net prices as price minus
                                // CalculateTax, one from the saved row and one from the grid row.
                                // It sends both sets, with the previous and the current method, in
                                // one call.
                                decimal oldNetPrice = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114663786)]) - rateCalculator.CalculateTax(ValueConverter.ToDecimal(savedRow[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(savedRow[StringTable.Get(1114760759)]), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                                decimal oldTaxRate = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114887407)]);
                                decimal newNetPrice = ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]) - rateCalculator.CalculateTax(ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114760759)]), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                                decimal newTaxRate = ValueConverter.ToDecimal(ai[StringTable.Get(1114887407)]);
                                rateCalculator.Post(lineKey, reference, newItem, previousMethod, oldQty, oldUnit, oldNetPrice, oldTaxRate, methodEdit.Text, newQty, newUnit, newNetPrice, newTaxRate, ref EditEntryLogger);
                            }
                        }
                        else if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114639730)))
                        {
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                // The second kind reverses those signs: an old 5 and a new 8 are
                                // sent as 5 and -8. The extra posting for a matching lineKind
                                // follows in Detailed mode.
                                rateCalculator.Post(oldItem, previousMethod, oldUnit, oldQty, oldCost, methodEdit.Text, newUnit, decimal.MinusOne * newQty, lineCost, lineDocument, true, ref EditEntryLogger);
                                if (lineKind.Equals(StringTable.Get(1114674954)))
                                {
                                    rateCalculator.Post(ValueConverter.ToText(ai[StringTable.Get(1114679833)]), reference, dateEdit.DateTime, documentName, lineDocument, methodEdit.EditValue.ToString(), ValueConverter.ToText(ai[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), lineCost, ref EditEntryLogger);
                                }
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                // Summary mode takes the old cost price from the saved row and
                                // sends the old and new quantity and unit together.
                                decimal oldCostPrice = ValueConverter.ToDecimal(savedRow[StringTable.Get(1115288874)]);
                                rateCalculator.Post(lineKey, reference, newItem, lineDocument, previousMethod, oldQty, oldUnit, oldCostPrice, methodEdit.EditValue.ToString(), newQty, newUnit, ref EditEntryLogger);
                            }
                        }
                    }
                    else if (ValueConverter.ToText(ai[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                    {
                        // A row with the second status is handled as in the new-entry loop: its
                        // key is prefixed with the reference, it is inserted, and it is then
                        // posted according to its kind.
                        string itemCode = ValueConverter.ToText(ai[StringTable.Get(1114663675)]);
                        string unit = ValueConverter.ToText(ai[StringTable.Get(1114663655)]);
                        decimal itemQty = ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]);
                        string lineDocument = ValueConverter.ToText(ai[StringTable.Get(1114682231)]);
                        string lineKind = ValueConverter.ToText(ai[StringTable.Get(1114769599)]);
                        string lineReference = reference + ValueConverter.ToText(ai[StringTable.Get(1114679833)]);
                        decimal lineCost = ValueConverter.ToDecimal(ai[StringTable.Get(1114959212)]);

                        EditEntryLogger.Run(RecordWriter3.BatchAction.Insert, secondaryLabel);
                        EditEntryLogger.Add(StringTable.Get(1114679833), lineReference);
                        EditEntryLogger.Add(StringTable.Get(1114698683), ValueConverter.ToInt(ai[StringTable.Get(1114698683)]));
                        EditEntryLogger.Add(StringTable.Get(1114679816), reference);
                        EditEntryLogger.Add(StringTable.Get(1114663675), ValueConverter.ToText(ai[StringTable.Get(1114663675)]));
                        EditEntryLogger.Add(StringTable.Get(1114698715), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]));
                        EditEntryLogger.Add(StringTable.Get(1115372148), ValueConverter.ToDecimal(ai[StringTable.Get(1115372148)]));
                        EditEntryLogger.Add(StringTable.Get(1114663655), ValueConverter.ToText(ai[StringTable.Get(1114663655)]));
                        EditEntryLogger.Add(StringTable.Get(1114663786), ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]));
                        EditEntryLogger.Add(StringTable.Get(1114760780), ValueConverter.ToDecimal(ai[StringTable.Get(1114760780)]));
                        EditEntryLogger.Add(StringTable.Get(1114760946), ValueConverter.ToDecimal(ai[StringTable.Get(1114760946)]));
                        EditEntryLogger.Add(StringTable.Get(1114760883), ValueConverter.ToDecimal(ai[StringTable.Get(1114760883)]));
                        EditEntryLogger.Add(StringTable.Get(1114761076), ValueConverter.ToDecimal(ai[StringTable.Get(1114761076)]));
                        EditEntryLogger.Add(StringTable.Get(1114637804), ValueConverter.ToDecimal(ai[StringTable.Get(1114637804)]));
                        EditEntryLogger.Add(StringTable.Get(1114760759), ValueConverter.ToDecimal(ai[StringTable.Get(1114760759)]));
                        EditEntryLogger.Add(StringTable.Get(1114681700), DateTime.Now);
                        EditEntryLogger.Add(StringTable.Get(1115372050), ValueConverter.ToText(ai[StringTable.Get(1115372050)]));
                        EditEntryLogger.Add(StringTable.Get(1115415788), ValueConverter.ToText(ai[StringTable.Get(1115415788)]));
                        EditEntryLogger.Add(StringTable.Get(1114676363), ValueConverter.ToText(ai[StringTable.Get(1114676363)]));
                        EditEntryLogger.Add(StringTable.Get(1114769751), ValueConverter.ToText(ai[StringTable.Get(1114769751)]));
                        EditEntryLogger.Add(StringTable.Get(1114959212), lineCost);
                        EditEntryLogger.Add(StringTable.Get(1114887458), ValueConverter.ToDbValue(ai[StringTable.Get(1114887458)]));
                        EditEntryLogger.Add(StringTable.Get(1114771203), ValueConverter.ToText(ai[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(ai[StringTable.Get(1114887174)])))
                        {
                            EditEntryLogger.Add(StringTable.Get(1114773093), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            EditEntryLogger.Add(StringTable.Get(1114773093), (object)null);
                        }
                        EditEntryLogger.Queue();

                        if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114640298)))
                        {
                            decimal netPrice = ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]) - rateCalculator.CalculateDiscount(ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114760759)]), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                            decimal taxRate = ValueConverter.ToDecimal(ai[StringTable.Get(1114887407)]);
                            decimal fee = Convert.ToDecimal(feeEdit.EditValue);
                            string issueReference = lineReference;
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                rateCalculator.Post(issueReference, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(ai[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), netPrice, taxRate, fee, lineCost, ref EditEntryLogger);
                                rateCalculator.Post(itemCode, methodEdit.Text, unit, itemQty, lineCost, lineDocument, false, ref EditEntryLogger);
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                rateCalculator.Post(issueReference, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(ai[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), netPrice, taxRate, fee, ref EditEntryLogger);
                            }
                        }
                        else if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114639730)))
                        {
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                rateCalculator.Post(itemCode, methodEdit.Text, unit, decimal.MinusOne * itemQty, lineCost, lineDocument, true, ref EditEntryLogger);
                                if (lineKind.Equals(StringTable.Get(1114674954)))
                                {
                                    rateCalculator.Post(lineReference, reference, dateEdit.DateTime, documentName, lineDocument, methodEdit.EditValue.ToString(), ValueConverter.ToText(ai[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), lineCost, ref EditEntryLogger);
                                }
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                rateCalculator.Post(lineReference, reference, methodEdit.Text, lineDocument, itemCode, itemQty, unit, ref EditEntryLogger);
                            }
                        }
                    }
                    else if (ValueConverter.ToText(ai[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115302977)))
                    {
                        // The third status writes no line statement; only the postings are
                        // repeated. Here the raw line key is the posting reference, without the
                        // reference prefix. First-kind rows post with lineCost in either posting
                        // mode, and second-kind rows post only when lineKind matches.
                        string lineDocument = ValueConverter.ToText(ai[StringTable.Get(1114682231)]);
                        string lineKind = ValueConverter.ToText(ai[StringTable.Get(1114769599)]);
                        string lineReference = ValueConverter.ToText(ai[StringTable.Get(1114679833)]);
                        decimal lineCost = ValueConverter.ToDecimal(ai[StringTable.Get(1114959212)]);
                        if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114640298)))
                        {
                            decimal netPrice = ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]) - rateCalculator.CalculateDiscount(ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114760759)]), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                            decimal taxRate = ValueConverter.ToDecimal(ai[StringTable.Get(1114887407)]);
                            decimal fee = Convert.ToDecimal(feeEdit.EditValue);
                            string issueReference = lineReference;
                            rateCalculator.Post(issueReference, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(ai[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), netPrice, taxRate, fee, lineCost, ref EditEntryLogger);
                        }
                        else if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114639730)) && lineKind.Equals(StringTable.Get(1114674954)))
                        {
                            rateCalculator.Post(lineReference, reference, dateEdit.DateTime, documentName, lineDocument, methodEdit.EditValue.ToString(), ValueConverter.ToText(ai[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), lineCost, ref EditEntryLogger);
                        }
                    }
                    else
                    {
                        DataRow savedRow = ValueConverter.FindRow(dtSaved, StringTable.Get(1114679833), lineKey);
                        string oldItem = ValueConverter.ToText(savedRow[StringTable.Get(1114663675)]);
                        string newItem = ValueConverter.ToText(ai[StringTable.Get(1114663675)]);
                        string oldUnit = ValueConverter.ToText(savedRow[StringTable.Get(1114663655)]);
                        string newUnit = ValueConverter.ToText(ai[StringTable.Get(1114663655)]);
                        decimal oldQty = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114698715)]);
                        decimal newQty = ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]);
                        string lineDocument = ValueConverter.ToText(ai[StringTable.Get(1114682231)]);
                        string lineKind = ValueConverter.ToText(ai[StringTable.Get(1114769599)]);
                        decimal oldCost = ValueConverter.ToDecimal(savedRow[StringTable.Get(1114959212)]);
                        decimal lineCost = ValueConverter.ToDecimal(ai[StringTable.Get(1114959212)]);

                        // Any other status rewrites only the integer column and leaves the rest of
                        // the stored line unchanged.
                        EditEntryLogger.Run(RecordWriter3.BatchAction.Update, secondaryLabel);
                        EditEntryLogger.Add(StringTable.Get(1114679833), lineKey);
                        EditEntryLogger.Add(StringTable.Get(1114698683), ValueConverter.ToInt(ai[StringTable.Get(1114698683)]));
                        EditEntryLogger.Run(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                        EditEntryLogger.Queue();

                        if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114640298)))
                        {
                            decimal netPrice = ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]) - rateCalculator.CalculateDiscount(ValueConverter.ToDecimal(ai[StringTable.Get(1114663786)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114760759)]), ValueConverter.ToText(ai[StringTable.Get(1114887174)]));
                            decimal taxRate = ValueConverter.ToDecimal(ai[StringTable.Get(1114887407)]);
                            decimal fee = Convert.ToDecimal(feeEdit.EditValue);
                            string issueKey = ValueConverter.ToText(ai[StringTable.Get(1114644440)]);
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                rateCalculator.PostRevision(issueKey, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(ai[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), netPrice, taxRate, fee, lineCost, ref EditEntryLogger);
                                // In Detailed mode the first-kind movement is posted again only
                                // when the method changed, e.g. from "M1" to "M2". With the same
                                // method only PostRevision runs.
                                if (!previousMethod.Equals(methodEdit.Text))
                                {
                                    rateCalculator.Post(oldItem, previousMethod, oldUnit, decimal.MinusOne * oldQty, oldCost, methodEdit.Text, newUnit, newQty, lineCost, lineDocument, true, ref EditEntryLogger);
                                }
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                rateCalculator.Post(issueKey, reference, dateEdit.DateTime, documentName, methodEdit.Text, ValueConverter.ToText(ai[StringTable.Get(1114663214)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), netPrice, taxRate, fee, ref EditEntryLogger);
                            }
                        }
                        else if (ValueConverter.ToText(ai[StringTable.Get(1114700248)]).Equals(StringTable.Get(1114639730)))
                        {
                            if (AppSettings.Posting == AppSettings.PostingMode.Detailed)
                            {
                                // The second kind posts its movement again on a method change. It
                                // posts its extra line when the date or the reference text changed
                                // and lineKind matches. In Summary mode both kinds always post
                                // again.
                                if (!previousMethod.Equals(methodEdit.Text))
                                {
                                    rateCalculator.Post(oldItem, previousMethod, oldUnit, oldQty, oldCost, methodEdit.Text, newUnit, decimal.MinusOne * newQty, lineCost, lineDocument, true, ref EditEntryLogger);
                                }
                                if ((!previousDate.Equals(dateEdit.DateTime) || !accountCode.Equals(referenceEdit.Text)) && lineKind.Equals(StringTable.Get(1114674954)))
                                {
                                    rateCalculator.Post(ValueConverter.ToText(ai[StringTable.Get(1114679833)]), reference, dateEdit.DateTime, documentName, lineDocument, methodEdit.EditValue.ToString(), ValueConverter.ToText(ai[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(ai[StringTable.Get(1114698715)]), ValueConverter.ToText(ai[StringTable.Get(1114663655)]), lineCost, ref EditEntryLogger);
                                }
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Summary)
                            {
                                rateCalculator.Post(ValueConverter.ToText(ai[StringTable.Get(1114679833)]), reference, methodEdit.Text, lineDocument, newItem, newQty, newUnit, ref EditEntryLogger);
                            }
                        }
                    }

                    rowCount++;
                    // Change progress bar count.
                    if (!silentMode)
                    {
                        ValueConverter.UpdateProgress((decimal)dtItems.Rows.Count, rowCount, 20, 80);
                    }
                }
            }

            // dtSaved is released once both loops are done.
            dtSaved = null;

            if (!accountCode.Equals(reference))
            {
                userContext.BuildUpdateCommand(accountCode, reference, ref EditEntryLogger);
            }

            PostRevisedEntries(ref EditEntryLogger);

            PostPendingEntries(ref EditEntryLogger);

            if (isRecalculating.Equals(true))
            {
                // When recalculation is set, the postings stored under accountCode are reversed
                // first and then posted again under reference, but only for a non-zero laborCost.
                // A zero laborCost leaves the old posting reversed and no new one in its place.
                rateCalculator.Reverse(accountCode, documentName, StringTable.Get(1115451641), ref EditEntryLogger);
                if (laborCost != decimal.Zero)
                {
                    rateCalculator.Post(reference, revisionCode, entryDate, documentName, laborCost, customerLookUp.EditValue.ToString(), descriptionEdit.EditValue.ToString(), StringTable.Get(1115451641), ref EditEntryLogger);
                }
            }

            string oldMarginReference = accountCode + StringTable.Get(1115434326);
            // The old margin posting is always reversed under accountCode plus the suffix,
            // whatever minimumMargin and remarks now hold. A new one is posted under the current
            // reference when they qualify; renaming "R100" to "R101" reverses the "R100" margin
            // key and posts the "R101" one.
            rateCalculator.Reverse(oldMarginReference, documentName, StringTable.Get(1115451637), ref EditEntryLogger);
            if (minimumMargin > decimal.Zero && remarks.Equals(StringTable.Get(1114680445)))
            {
                string marginReference = reference + StringTable.Get(1115434326);
                rateCalculator.Post(marginReference, revisionCode, entryDate, documentName, minimumMargin, customerLookUp.EditValue.ToString(), descriptionEdit.EditValue.ToString(), StringTable.Get(1115451637), ref EditEntryLogger);
            }

            if (!silentMode)
            {
                ValueConverter.SetProgress(100);
            }

            // WriteHeader receives the previous reference accountCode and is staged before the
            // journal lines are written again under reference.
            journalWriter.WriteHeader(accountCode, ref EditEntryLogger);

            // rate is zeroed under the same pricing and business type rule as for a new entry.
            if (pricingTypeCombo.Text.Equals(StringTable.Get(1115022791)) && AppSettings.BusinessType.Equals(StringTable.Get(1114669486)))
            {
                rate = decimal.Zero;
            }

            // appliedCost uses the same limit as for a new entry: materialCost, capped at quantity
            // minus laborCost.
            decimal appliedCost = decimal.Zero;
            if (materialCost > decimal.Zero)
            {
                if ((quantity - laborCost) >= materialCost)
                {
                    appliedCost = materialCost;
                }
                if ((quantity - laborCost) < materialCost)
                {
                    appliedCost = quantity - laborCost;
                }
            }

            string costCenter = memoEdit.Text;
            decimal postedAmount;
            // The amount and adjustment calls repeat the new-entry sequence with the same table
            // strings and order, so the two paths stage matching journal statements.
            PostAmountEntries(ref EditEntryLogger, costCenter, StringTable.Get(1114680627), StringTable.Get(1114675178), entryDate, out postedAmount);
            PostAdjustmentEntries(ref EditEntryLogger, costCenter, StringTable.Get(1114680627), StringTable.Get(1114675130), entryDate, decimal.Zero);
            PostAdjustmentEntries(ref EditEntryLogger, costCenter, StringTable.Get(1114689329), StringTable.Get(1114675178), entryDate, decimal.Zero);
            PostAdjustmentEntries(ref EditEntryLogger, costCenter, StringTable.Get(1114927692), StringTable.Get(1114675130), entryDate, quantity);
            if (!silentMode)
            {
                SaveAmounts(ref EditEntryLogger);
            }

            // The arguments match the new-entry call group for group, so a change to one of the
            // two calls has to be made to both for new and edited entries to post the same
            // journal.
            journalWriter.WriteOtherEntryLinesByMode(string.Empty, decimal.Zero, string.Empty, ref entrySequence,
                rateAccount, rate, StringTable.Get(1114675178), 0,
                groupCode, offset, StringTable.Get(1114675130), 0,
                typeCode, deduction, StringTable.Get(1114675178), 0,
                scenarioText, routeCode, StringTable.Get(1114675130), 0,
                regionName, amount, StringTable.Get(1114675178), 0,
                customerName, appliedCost, StringTable.Get(1114675178), 0,
                unitCode, overheadCost, StringTable.Get(1114675178), 0,
                warehouseCode, marginCost, StringTable.Get(1114675178), 0,
                locationCode, shippingCost, StringTable.Get(1114675178), 0,
                revisionCode, laborCost, StringTable.Get(1114675178), 0,
                string.Empty, decimal.Zero, string.Empty, 0,
                deductionContraAccount, deduction, string.Empty, 0,
                reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter,
                Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue),
                JournalWriter3.SettingKeyTwo, ref EditEntryLogger);

            string linkNote = string.Empty;
            entrySequence++;
            journalWriter.WriteDetailLinesA(lotCode, surchargeCost, StringTable.Get(1114675178), entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref EditEntryLogger);
            entrySequence++;
            journalWriter.WriteDetailLinesA(stationCode, payoutTierOne + payoutTierTwo + payoutTierThree + payoutTierFour, StringTable.Get(1114675178), entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref EditEntryLogger);
            entrySequence++;
            journalWriter.WriteDetailLinesA(sectionCode, payoutTierOne + payoutTierTwo + payoutTierThree + payoutTierFour, StringTable.Get(1114675130), entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, Convert.ToString(descriptionEdit.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(unitPriceEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref EditEntryLogger);

            // Margin lines follow the same two remarks values as for a new entry. Only the second
            // value attaches a link note here.
            if (minimumMargin > decimal.Zero)
            {
                if (remarks.Equals(StringTable.Get(1114680445)))
                {
                    decimal debit = minimumMargin;
                    decimal credit = decimal.Zero;
                    entrySequence++;
                    // On the edit path no link note is attached for this remarks value, whereas
                    // the new-entry path attaches titleText when the account is linked.
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, customerName, StringTable.Get(1114675178), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, string.Empty, ref EditEntryLogger);

                    debit = decimal.Zero;
                    credit = minimumMargin;
                    entrySequence++;
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, revisionCode, StringTable.Get(1114675130), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, string.Empty, ref EditEntryLogger);
                }
                else if (remarks.Equals(StringTable.Get(1114674242)))
                {
                    decimal debit = minimumMargin;
                    decimal credit = decimal.Zero;
                    linkNote = string.Empty;
                    // linkNote is reset before the check, so it holds subtitleText only when
                    // ContainsIiwKey reports customerName.
                    if (journalWriter.ContainsIiwKey(customerName))
                    {
                        linkNote = subtitleText;
                    }
                    entrySequence++;
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, customerName, StringTable.Get(1114675178), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, linkNote, ref EditEntryLogger);

                    debit = decimal.Zero;
                    credit = minimumMargin;
                    entrySequence++;
                    journalWriter.WriteRecord(entrySequence, reference, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), costCenter, internalNotes, StringTable.Get(1114675130), debit, credit, Convert.ToString(descriptionEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyTwo, string.Empty, ref EditEntryLogger);
                }
            }

            // entrySequence is reset before the batch runs, whether or not it succeeds.
            entrySequence = 0;
            // The whole edit, from the header update through the line deletes, updates, postings
            // and journal lines, is submitted by this one Run call.
            result = EditEntryLogger.Run(out detailMessage);

            // END TRANSACTION.
            EditEntryLogger = null;

            if (result == 0)
            {
                // Clearing the flag only on success means a failed edit reverses and posts the
                // recalculation again on the next attempt.
                isRecalculating = false;
                if (!silentMode)
                {
                    // The audit entry uses the update source and an update-specific table string,
                    // and is skipped in silent mode.
                    NoOpHelper.LogAudit(NoOpHelper.AuditAction.JournalEntry, documentName, StringTable.Get(1115451824), string.Empty, reference, NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.CompanyCode, DateTime.Now, AppInfo.ClientName, Application.ProductVersion, approvalNote);
                }

                // As for a new entry, these three fields become the values the next edit compares
                // against.
                accountCode = reference;
                previousMethod = methodEdit.Text;
                previousDate = dateEdit.DateTime;
                if (!silentMode)
                {
                    LoadRecord(reference);
                }

                // Provide the success message
                st = string.Format(StringTable.Get(1114697822), reference);
                // The success text goes to ErrorMessage before any period warning is appended.
                ErrorMessage = st;
                if (showMessage)
                {
                    if (!silentMode)
                    {
                        string periodNote = dataService.BuildYearWarning(entryDate);
                        if (periodNote != string.Empty)
                        {
                            st += periodNote;
                        }
                    }
                    MessageBox.Show(st, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // After the mode switch, RefreshOpenWindows and the status text are skipped in
                // silent mode, unlike the new-entry path, which always refreshes open windows.
                editMode = ValueConverter.EditMode.Review;
                ApplyModeState();
                if (!silentMode)
                {
                    RefreshOpenWindows();
                }
                if (!silentMode)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                inRecordsAffected = 0;
            }
            else
            {
                // On a failed edit, ErrorMessage gets the batch's raw detailMessage, and the error
                // dialog appears only when showMessage is set. editMode is left unchanged, so the
                // form stays in Edit mode.
                st = string.Format(StringTable.Get(1115366870), reference);
                ErrorMessage = detailMessage;
                if (showMessage)
                {
                    ErrorReporter.Show(st, detailMessage);
                }
                inRecordsAffected = 1;
            }
        }

        // A mode other than New or Edit passes all the validation, skips both branches and returns
        // -1.
        return inRecordsAffected;
    }

    #endregion
}
