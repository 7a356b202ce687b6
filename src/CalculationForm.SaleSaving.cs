/*
 * Validates the sale document on this form and, if every check passes, saves it in one batch on a
 * single RecordWriter3. It first runs the permission checks. Then it checks the required fields,
 * the status of referenced codes and the amount rules. New mode inserts the header and one row per
 * grid line. Edit mode updates the header and reconciles the stored lines against the grid,
 * removing, updating or inserting rows as needed. Both modes then post stock, deposit, payment and
 * journal lines, and call Commit once. After a successful commit the form stores the saved code,
 * category and date as the baseline for the next edit, and switches to Posted mode.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns -1 when any check stops the save before Commit is reached, 0 when Commit succeeds,
    /// and 1 when Commit reports an error. pvShowErrors controls only some of the error boxes; most
    /// validation failures show a box in any case. pvShowSuccess controls only the final success
    /// box. On success pvErrMsg receives the success text; on a commit failure it receives the
    /// writer's raw error text.
    /// </summary>
    private int SaveRecord(bool pvShowErrors, bool pvShowSuccess, out string pvErrMsg)
    {
        pvErrMsg = string.Empty;
        string vwMsg, vwCode, vwError;
        // vwResult is set to 0 or 1 only after Commit. Every earlier return therefore hands back
        // -1.
        int vwResult = -1;
        int vwCheck;
        int vwCount;
        DateTime vwDocTime;
        DataTable vwItems;
        string vwDescription;
        string vwNote;
        decimal vwGross, vwAmount2, vwCommission, vwAdjustment, vwAmount3;
        decimal vwVoucherUsed;
        decimal vwDebit, vwCredit;
        ArrayList vwRates;

        // pendingAmount is reset before any check runs, so even a save that stops early leaves it
        // at zero.
        pendingAmount = decimal.Zero;
        // In Edit mode the permission check is skipped when the current code matches a fixed
        // string table entry, or when the form is exempt or preferred. Because && short-circuits,
        // HasPermission runs, and refreshes auditDetail through its out parameter, only when all
        // the earlier conditions hold. auditDetail is written into the header later when it is not
        // empty.
        if (dateMode == ValueConverter.EditMode.Edit && !currentCode.Equals(StringTable.Get(1115437075)) && !isExempt && !isPreferred
            && !accessChecker.HasPermission(StringTable.Get(1115425486), PermissionChecker.AccessLevel.Save, true, out auditDetail))
        {
            return vwResult;
        }

        // A second access check runs in every mode. A refusal returns -1 without a message from
        // this method.
        AccessChecker4 vwAccess = new AccessChecker4(ConfigValues.Session, isFirstLoad);
        if (!vwAccess.CanSave(createLogTitle, StringTable.Get(1114684745), StringTable.Get(1114687429), auditModule))
        {
            return vwResult;
        }

        // ClearState is called only once both access checks have passed, so a denied save never
        // reaches it.
        ClearState();
        vwMsg = string.Empty;
        vwError = string.Empty;
        // vwCode is the trimmed code text and becomes the key of every header, line and entry
        // written below. In New mode it can be replaced after automatic numbering.
        vwCode = codeEdit.Text.Trim();

        // ValidateStartDate fills pvErrMsg itself and receives pvShowErrors, so it decides whether
        // its own message is shown.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, pvShowErrors, out pvErrMsg))
        {
            return vwResult;
        }

        // The required-field checks run in a fixed order: code, date, customer, category and then
        // the item grid. The first one that fails shows a warning, focuses its control where there
        // is one, and returns -1.
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            vwMsg = StringTable.Get(1114699216);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            codeEdit.EditValue = vwCode;
            return vwResult;
        }
        if (dateEdit.EditValue == null)
        {
            vwMsg = StringTable.Get(1114699253);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEdit.Focus();
            return vwResult;
        }
        // Exempt saves test the customer's EditValue, which is the selected key, while the other
        // saves test the displayed Text. Convert.ToString turns a null EditValue into an empty
        // string, so null counts as blank here.
        if (isExempt)
        {
            if (Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
            {
                vwMsg = StringTable.Get(1115444687);
                MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                customerLookup.Focus();
                return vwResult;
            }
        }
        else if (customerLookup.Text.Trim().Equals(string.Empty))
        {
            vwMsg = StringTable.Get(1115444687);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            customerLookup.Focus();
            return vwResult;
        }
        if (categoryCombo.EditValue == null)
        {
            vwMsg = StringTable.Get(1114698445);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            categoryCombo.Focus();
            return vwResult;
        }

        // The grid's DataSource is read as a DataTable. A null table or one with zero rows stops
        // the save, so the loops below always have at least one row to process.
        vwItems = (DataTable)itemGrid.DataSource;
        if (vwItems == null || vwItems.Rows.Count == 0)
        {
            vwMsg = StringTable.Get(1114645555);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return vwResult;
        }

        // The status of the referenced codes is checked only for saves that are not exempt. In
        // Edit mode each reference is checked only if it differs from the value recorded at load,
        // so an unchanged reference passes even when its status would now fail. New mode checks
        // every non-empty reference.
        if (!isExempt)
        {
            if (dateMode == ValueConverter.EditMode.Edit)
            {
                // sourceCode holds the category text from the last successful save. The status
                // check runs only when the category has been changed since then.
                if (sourceCode != string.Empty && categoryCombo2.EditValue.ToString() != sourceCode)
                {
                    if (!binder.IsStatusPositiveAlt(categoryCombo2.EditValue.ToString()))
                    {
                        // The warning is built from two string table pieces with the offending
                        // code placed between them.
                        vwMsg = StringTable.Get(1115372171) + categoryCombo2.EditValue.ToString() + StringTable.Get(1115372361);
                        MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return vwResult;
                    }
                }
                // The saved and lookup values are compared as plain strings. The value named in
                // the message and passed to IsStatusPositive is the saved one, not the lookup one.
                if (savedKey != string.Empty && lookupKey != savedKey && !binder.IsStatusPositive(savedKey))
                {
                    vwMsg = StringTable.Get(1115386492) + savedKey + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
                if (savedName != string.Empty && lookupName != savedName && !binder.IsStatusPositive(savedName))
                {
                    vwMsg = StringTable.Get(1115386492) + savedName + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
                if (savedGroup != string.Empty && lookupGroup != savedGroup && !binder.IsStatusPositive(savedGroup))
                {
                    vwMsg = StringTable.Get(1115386492) + savedGroup + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
                if (savedRegion != string.Empty && lookupRegion != savedRegion && !binder.IsStatusPositive(savedRegion))
                {
                    vwMsg = StringTable.Get(1115386492) + savedRegion + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
            }
            else
            {
                // New mode always checks the category, using Convert.ToString so that a null
                // EditValue becomes an empty string before IsStatusPositiveAlt sees it.
                if (!binder.IsStatusPositiveAlt(Convert.ToString(categoryCombo2.EditValue)))
                {
                    vwMsg = StringTable.Get(1115372171) + Convert.ToString(categoryCombo2.EditValue) + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
                // In New mode the four saved references are each checked whenever they are not
                // empty, with no comparison to a lookup value.
                if (savedKey != string.Empty && !binder.IsStatusPositive(savedKey))
                {
                    vwMsg = StringTable.Get(1115386492) + savedKey + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
                if (savedName != string.Empty && !binder.IsStatusPositive(savedName))
                {
                    vwMsg = StringTable.Get(1115386492) + savedName + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
                if (savedGroup != string.Empty && !binder.IsStatusPositive(savedGroup))
                {
                    vwMsg = StringTable.Get(1115386492) + savedGroup + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
                if (savedRegion != string.Empty && !binder.IsStatusPositive(savedRegion))
                {
                    vwMsg = StringTable.Get(1115386492) + savedRegion + StringTable.Get(1115372361);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return vwResult;
                }
            }
        }

        // Each progress update in this method is guarded by !isExempt, so exempt saves never move
        // the progress indicator.
        if (!isExempt)
        {
            ValueConverter.SetProgress(10);
        }

        // The five editor values are read once as decimals, and Convert.ToDecimal maps a null
        // EditValue to 0. vwGross comes from percentEdit and is the figure that all the amount
        // rules below compare against.
        vwGross = Convert.ToDecimal(percentEdit.EditValue);
        vwAmount2 = Convert.ToDecimal(amountEdit2.EditValue);
        vwCommission = Convert.ToDecimal(commissionEdit.EditValue);
        vwAdjustment = Convert.ToDecimal(adjustmentEdit.EditValue);
        vwAmount3 = Convert.ToDecimal(amountEdit3.EditValue);

        // A negative vwGross is rejected here; the check further down also rejects zero.
        if (vwGross < decimal.Zero)
        {
            vwMsg = StringTable.Get(1115372402);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return vwResult;
        }

        // The amounts paid (chargeAmount2 through chargeAmount6) may not exceed vwGross.
        // chargeAmount1 is left out of the sum. For example, with a gross of 100 and paid amounts
        // of 40 and 61 the total is 101, and the save is refused.
        decimal vwPaidTotal = chargeAmount2 + chargeAmount3 + chargeAmount4 + chargeAmount5 + chargeAmount6;
        if (vwPaidTotal > vwGross)
        {
            vwMsg = StringTable.Get(1115434994);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return vwResult;
        }
        // When the paid amounts exactly equal the gross, nothing is left for chargeAmount1, so any
        // positive chargeAmount1 is refused with the same message. For example, a gross of 100
        // with paid amounts of 40 and 60 and a chargeAmount1 of 5 stops here.
        if (vwPaidTotal == vwGross && chargeAmount1 > decimal.Zero)
        {
            vwMsg = StringTable.Get(1115434994);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return vwResult;
        }

        // GetAmountByCode supplies the customer's limit for chargeAmount3, and a limit of zero
        // disables this check. For example, a limit of 500 with a chargeAmount3 of 600 is refused,
        // while a limit of 0 lets any chargeAmount3 through.
        if (!isExempt)
        {
            decimal vwCreditLimit = binder.GetAmountByCode(customerLookup.EditValue.ToString());
            if (chargeAmount3 > vwCreditLimit && vwCreditLimit != decimal.Zero)
            {
                vwMsg = StringTable.Get(1115434914);
                MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return vwResult;
            }
            if (chargeAmount3 > decimal.Zero)
            {
                // Only the increase over originalChargeAmount is checked against the customer. A result
                // of 0 or more aborts without a message here.
                if (validator.ValidateAmount(customerLookup.EditValue.ToString(), chargeAmount3 - originalChargeAmount) >= 0)
                {
                    return vwResult;
                }
            }
        }

        if (vwGross <= decimal.Zero)
        {
            vwMsg = StringTable.Get(1115444710);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return vwResult;
        }
        // The upper bound uses totalAmount. The zero check just before it repeats the earlier
        // negative check but also rejects zero.
        if (vwGross > totalAmount)
        {
            vwMsg = StringTable.Get(1115461887);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return vwResult;
        }
        // For saves that are not exempt, GetThreshold for the document code must not exceed
        // chargeAmount3. For example, a threshold of 50 with a chargeAmount3 of 30 is refused,
        // while a chargeAmount3 of 50 passes.
        if (!isExempt && validator.GetThreshold(vwCode) > chargeAmount3)
        {
            vwMsg = StringTable.Get(1115380276);
            MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return vwResult;
        }

        // A result of 1 from ValidateLineCounts blocks the save. Only exempt callers receive the reason
        // in pvErrMsg.
        vwCheck = ValidateLineCounts(false);
        if (vwCheck == 1)
        {
            if (isExempt)
            {
                vwMsg = StringTable.Get(1115372339);
                pvErrMsg = vwMsg;
            }
            return vwResult;
        }

        // Both mode branches assign vwDocTime again before any write uses it. vwCount counts the
        // processed rows for progress reporting.
        vwDocTime = DateTime.Now;
        vwCount = 0;
        // vwRates gets one RateTier per grid row, holding code, unit and quantity. It is used only
        // as input to CalculateFee, in both branches.
        vwRates = new ArrayList();

        foreach (DataRow vwRow in vwItems.Rows)
        {
            FeeCalculator.RateTier vwTier = new FeeCalculator.RateTier();
            vwTier.Code = ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]);
            vwTier.Unit = ValueConverter.ToStr(vwRow[StringTable.Get(1114663403)]);
            vwTier.Quantity = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114679962)]);
            vwRates.Add(vwTier);
        }

        // Only New and Edit mode write anything. In any other dateMode neither branch runs and the
        // method returns -1.
        if (dateMode == ValueConverter.EditMode.New)
        {
            // When the upper-cased code matches a fixed string table entry, LoadDocumentNumber is
            // called and vwCode is read again from the editor, so the key then takes whatever
            // value that method put there.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                LoadDocumentNumber();
                vwCode = codeEdit.Text.Trim();
            }
            // A new code must be free in both of these tables. CheckExists returning 1 means the
            // code is taken. The code is checked against both tables, so it cannot clash with a
            // code stored in either one.
            vwCheck = dataClient.CheckExists(createLogTitle, StringTable.Get(1114679816), vwCode);
            if (vwCheck == 1)
            {
                vwMsg = string.Format(StringTable.Get(1114698582), vwCode);
                MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return vwResult;
            }
            vwCheck = dataClient.CheckExists(errorMessage, StringTable.Get(1114679816), vwCode);
            if (vwCheck == 1)
            {
                vwMsg = string.Format(StringTable.Get(1114698582), vwCode);
                MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return vwResult;
            }

            // An editable date keeps the chosen day and takes the time from the local clock. For
            // example, a picked day saved at 14:05:09 becomes that day at 14:05:09. A read-only
            // date uses the server time instead.
            if (!dateEdit.Properties.ReadOnly)
            {
                vwDocTime = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
                    DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                vwDocTime = priceCalculator.GetServerTime();
            }

            // Only when the grid has posted rows is detailTable checked against the document time.
            // A non-empty message from FindEarlierAmount stops the save. The message always goes
            // to pvErrMsg, and the box is shown only when pvShowErrors is set.
            if (ValueConverter.HasPostedRows(vwItems))
            {
                string vwClosedMsg = binder.FindEarlierAmount(detailTable, vwDocTime);
                if (vwClosedMsg != string.Empty)
                {
                    vwMsg = vwClosedMsg;
                    pvErrMsg = vwMsg;
                    if (pvShowErrors)
                    {
                        MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return vwResult;
                }
            }

            // One writer collects every statement of this save. Each statement is a Start,
            // AddValue calls and a Finish, and the writer is passed by ref to each helper so that
            // their statements join the same batch. Commit is called once, near the end of the
            // branch.
            RecordWriter3 vwInsert = new RecordWriter3();
            vwInsert.Reset();
            vwInsert.Start(RecordWriter3.BatchAction.Insert, createLogTitle);
            vwInsert.AddValue(StringTable.Get(1114679816), vwCode);
            vwInsert.AddValue(StringTable.Get(1114698511), codeEdit2.EditValue);
            vwInsert.AddValue(StringTable.Get(1115362039), categoryCombo2.EditValue);
            vwInsert.AddValue(StringTable.Get(1114686090), vwDocTime);
            vwInsert.AddValue(StringTable.Get(1114682231), auditModule);
            // On insert the customer, owner, name, group and region columns are left out entirely
            // when they are blank, whereas the update branch writes an explicit null for them.
            if (!Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1114698741), customerLookup.EditValue);
            }
            if (!Convert.ToString(ownerLookup.EditValue).Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1115386425), ownerLookup.EditValue);
            }
            if (!savedName.Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1115386409), savedName);
            }
            if (!savedGroup.Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1115386586), savedGroup);
            }
            if (!savedRegion.Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1115386571), savedRegion);
            }
            vwInsert.AddValue(StringTable.Get(1114681173), categoryCombo.EditValue);
            vwInsert.AddValue(StringTable.Get(1114698528), rateEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
            vwInsert.AddValue(StringTable.Get(1115372513), totalAmount);
            vwInsert.AddValue(StringTable.Get(1115372433), totalAmount2);
            vwInsert.AddValue(StringTable.Get(1114645807), baseEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1115417659), amountEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1115077453), amountEdit2.EditValue);
            vwInsert.AddValue(StringTable.Get(1114760759), commissionEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1115372422), adjustmentEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1115372470), percentEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1114698696), codeTextBox.EditValue);
            // The column given DateTime.Now receives the local clock time at the moment of
            // writing. It is kept separate from vwDocTime, which may be the server time or a time
            // built from the editor.
            vwInsert.AddValue(StringTable.Get(1114681700), DateTime.Now);
            vwInsert.AddValue(StringTable.Get(1115473676), headerField1);
            vwInsert.AddValue(StringTable.Get(1115372455), headerField2);
            vwInsert.AddValue(StringTable.Get(1115386620), headerField3);
            vwInsert.AddValue(StringTable.Get(1115461971), periodCode);
            vwInsert.AddValue(StringTable.Get(1115473727), headerField4);
            vwInsert.AddValue(StringTable.Get(1114914816), ratePeriod);
            vwInsert.AddValue(StringTable.Get(1115461955), headerField5);
            vwInsert.AddValue(StringTable.Get(1115434017), headerField6);
            vwInsert.AddValue(StringTable.Get(1115462003), headerField7);
            vwInsert.AddValue(StringTable.Get(1115461987), headerField8);
            vwInsert.AddValue(StringTable.Get(1115434197), headerField9);
            vwInsert.AddValue(StringTable.Get(1115386592), headerField10);
            vwInsert.AddValue(StringTable.Get(1115434182), descriptionText);
            vwInsert.AddValue(StringTable.Get(1115418057), chargeAmount1);
            vwInsert.AddValue(StringTable.Get(1115473697), chargeAmount2);
            vwInsert.AddValue(StringTable.Get(1114914940), chargeAmount3);
            vwInsert.AddValue(StringTable.Get(1115386516), chargeAmount4);
            vwInsert.AddValue(StringTable.Get(1115386499), chargeAmount5);
            vwInsert.AddValue(StringTable.Get(1115434208), chargeAmount6);
            // dueDate.Date drops the time of day, so only the calendar day is stored.
            vwInsert.AddValue(StringTable.Get(1115367395), dueDate.Date);
            // Charge codes 1, 3 and 5 are stored as null when they are blank after trimming.
            // Charge codes 2, 4 and 6 are written exactly as they are.
            if (!chargeCode1.Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1115386559), chargeCode1);
            }
            else
            {
                vwInsert.AddValue(StringTable.Get(1115386559), null);
            }
            if (!chargeCode3.Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1115386532), chargeCode3);
            }
            else
            {
                vwInsert.AddValue(StringTable.Get(1115386532), null);
            }
            if (!chargeCode5.Trim().Equals(string.Empty))
            {
                vwInsert.AddValue(StringTable.Get(1115434128), chargeCode5);
            }
            else
            {
                vwInsert.AddValue(StringTable.Get(1115434128), null);
            }
            vwInsert.AddValue(StringTable.Get(1115386710), chargeCode2);
            vwInsert.AddValue(StringTable.Get(1115386745), chargeCode4);
            vwInsert.AddValue(StringTable.Get(1115434118), chargeCode6);
            vwInsert.AddValue(StringTable.Get(1115386729), unitCost);
            vwInsert.AddValue(StringTable.Get(1115386727), unitPrice);
            vwInsert.AddValue(StringTable.Get(1115386645), markupValue);
            vwInsert.AddValue(StringTable.Get(1115386627), taxValue);
            vwInsert.AddValue(StringTable.Get(1115417890), regimeCode);
            vwInsert.AddValue(StringTable.Get(1114698692), AppSettings.CurrentUser);
            vwInsert.AddValue(StringTable.Get(1114928486), ValueConverter.GetMachineName());
            // The fee is calculated from the document time, the customer key, the gross value read
            // again from percentEdit, and the rate tiers collected above.
            vwInsert.AddValue(StringTable.Get(1114858985), accessRights.CalculateFee(vwDocTime, customerLookup.EditValue.ToString(),
                Convert.ToDecimal(percentEdit.EditValue), vwRates));
            vwInsert.AddValue(StringTable.Get(1115149258), commissionPercentEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1114887335), typeCombo.EditValue);
            vwInsert.AddValue(StringTable.Get(1115062668), recordName);
            vwInsert.AddValue(StringTable.Get(1115434154), batchId);
            vwInsert.AddValue(StringTable.Get(1115077472), amountEdit3.EditValue);
            vwInsert.AddValue(StringTable.Get(1114852293), modeEdit.EditValue);
            vwInsert.AddValue(StringTable.Get(1115077543), linkedCode);
            vwInsert.AddValue(StringTable.Get(1115077556), linkedAmount);
            vwInsert.AddValue(StringTable.Get(1115417975), linkedType);
            // The basis code and the status text are written as null when they are empty, so the
            // column is written either way.
            if (!string.IsNullOrEmpty(basisCode))
            {
                vwInsert.AddValue(StringTable.Get(1114773093), basisCode);
            }
            else
            {
                vwInsert.AddValue(StringTable.Get(1114773093), null);
            }
            if (!string.IsNullOrEmpty(statusComboBox.Text))
            {
                vwInsert.AddValue(StringTable.Get(1115430712), statusComboBox.Text);
            }
            else
            {
                vwInsert.AddValue(StringTable.Get(1115430712), null);
            }
            if (!string.IsNullOrEmpty(auditDetail))
            {
                vwInsert.AddValue(StringTable.Get(1114698643), auditDetail);
            }
            // Finish closes the header statement, and later Start calls open new statements on the
            // same writer.
            vwInsert.Finish();

            // SaveRecordHeader runs only when hasLoadedRecord is set. It receives the same writer,
            // so its statements are committed or dropped together with the header.
            if (hasLoadedRecord.Equals(true))
            {
                SaveRecordHeader(customerLookup.EditValue.ToString(), vwCode, ref vwInsert);
            }

            if (!isExempt)
            {
                ValueConverter.SetProgress(20);
            }

            // Each grid row becomes one inserted line. Its key is vwCode followed by the row's own
            // key value, so "S100" and "001" give "S100001". Most columns are copied from the row
            // through the ValueConverter helpers, which return typed values.
            foreach (DataRow vwRow in vwItems.Rows)
            {
                string vwItem = ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]);
                string vwUnit = ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]);
                decimal vwQty = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]);
                string vwUser = ValueConverter.ToStr(vwRow[StringTable.Get(1114682231)]);
                string vwKind = ValueConverter.ToStr(vwRow[StringTable.Get(1114769599)]);
                string vwLineKey = vwCode + ValueConverter.ToStr(vwRow[StringTable.Get(1114679833)]);
                decimal vwLineAmount = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114959212)]);

                vwInsert.Start(RecordWriter3.BatchAction.Insert, updateLogTitle);
                vwInsert.AddValue(StringTable.Get(1114679833), vwLineKey);
                // The sequence column is stored as a 16-bit integer, so ToInt16 must be able to
                // convert the row value.
                vwInsert.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt16(vwRow[StringTable.Get(1114698683)]));
                vwInsert.AddValue(StringTable.Get(1114679816), vwCode);
                vwInsert.AddValue(StringTable.Get(1114663675), ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]));
                vwInsert.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]));
                vwInsert.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115372148)]));
                vwInsert.AddValue(StringTable.Get(1114663655), ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]));
                vwInsert.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114663786)]));
                vwInsert.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760780)]));
                vwInsert.AddValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760946)]));
                vwInsert.AddValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760883)]));
                vwInsert.AddValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114761076)]));
                vwInsert.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114637804)]));
                vwInsert.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760759)]));
                vwInsert.AddValue(StringTable.Get(1114681700), DateTime.Now);
                vwInsert.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(vwRow[StringTable.Get(1115372050)]));
                vwInsert.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(vwRow[StringTable.Get(1115415788)]));
                vwInsert.AddValue(StringTable.Get(1114769751), ValueConverter.ToStr(vwRow[StringTable.Get(1114769751)]));
                vwInsert.AddValue(StringTable.Get(1115444413), ValueConverter.ToStr(vwRow[StringTable.Get(1115444413)]));
                vwInsert.AddValue(StringTable.Get(1115444397), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115444397)]));
                vwInsert.AddValue(StringTable.Get(1115444573), ValueConverter.ToStr(vwRow[StringTable.Get(1115444573)]));
                vwInsert.AddValue(StringTable.Get(1114882231), ValueConverter.ToDate(vwRow[StringTable.Get(1114882231)]));
                vwInsert.AddValue(StringTable.Get(1115444557), ValueConverter.ToStr(vwRow[StringTable.Get(1115444557)]));
                vwInsert.AddValue(StringTable.Get(1114959212), vwLineAmount);
                vwInsert.AddValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(vwRow[StringTable.Get(1114887458)]));
                vwInsert.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(vwRow[StringTable.Get(1114771203)]));
                // An empty value in the row's basis column is stored as null, the same rule the
                // header uses for basisCode.
                if (!string.IsNullOrEmpty(ValueConverter.ToStr(vwRow[StringTable.Get(1114887174)])))
                {
                    vwInsert.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(vwRow[StringTable.Get(1114887174)]));
                }
                else
                {
                    vwInsert.AddValue(StringTable.Get(1114773093), null);
                }
                vwInsert.AddValue(StringTable.Get(1115434836), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115434836)]));
                vwInsert.Finish();

                // In Standard posting, UpdateStock receives the quantity negated, so a quantity of
                // 5 is sent as -5. Rows whose kind matches a fixed entry also get a movement
                // record. Alternate posting passes the quantity unchanged to WriteAltStock. Any
                // other posting mode writes no stock.
                if (AppSettings.Posting == AppSettings.PostingMode.Standard)
                {
                    priceCalculator.UpdateStock(vwItem, categoryCombo2.Text, vwUnit, decimal.MinusOne * vwQty, vwLineAmount, vwUser, true, ref vwInsert);
                    if (vwKind.Equals(StringTable.Get(1114674954)))
                    {
                        priceCalculator.WriteMovement(vwLineKey, vwCode, vwDocTime, auditModule, vwUser, categoryCombo2.EditValue.ToString(),
                            ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]),
                            ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]), vwLineAmount, ref vwInsert);
                    }
                }
                else if (AppSettings.Posting == AppSettings.PostingMode.Alternate)
                {
                    priceCalculator.WriteAltStock(vwLineKey, vwCode, categoryCombo2.Text, vwUser, vwItem, vwQty, vwUnit, ref vwInsert);
                }

                vwCount++;
                if (!isExempt)
                {
                    // Progress is reported after each line using the total row count and the
                    // running count, with fixed values for the remaining arguments.
                    ValueConverter.ReportProgress(vwItems.Rows.Count, vwCount, 20, 80);
                }
            }

            // codeValue is the code held from the last load or save. When it differs from vwCode,
            // the history logger adds an update command that links the old code to the new one.
            if (!codeValue.Equals(vwCode))
            {
                historyLogger.BuildUpdateCommand(codeValue, vwCode, ref vwInsert);
            }

            // When SaveDetailRows returns -1 the method returns before Commit, and the local
            // writer with every statement queued so far is discarded.
            if (SaveDetailRows(ref vwInsert) == -1)
            {
                return vwResult;
            }

            // The deposit entry is written only when the deposit was changed on the form. A zero
            // deposit writes nothing; the pending flag is cleared only once the commit succeeds.
            if (depositPending.Equals(true))
            {
                if (chargeAmount2 != decimal.Zero)
                {
                    priceCalculator.WriteEntry(vwCode, headerField4, vwDocTime, auditModule, chargeAmount2, customerLookup.EditValue.ToString(),
                        codeEdit2.EditValue.ToString(), StringTable.Get(1115443795), ref vwInsert);
                }
            }

            // When the linked amount is positive and the linked code matches one fixed entry, a
            // payment entry is written under vwCode plus a fixed suffix. The Edit branch deletes
            // the entry under that same key before writing it again.
            if (linkedAmount > decimal.Zero && linkedCode.Equals(StringTable.Get(1114680445)))
            {
                string vwPaymentKey = vwCode + StringTable.Get(1115434326);
                priceCalculator.WriteEntry(vwPaymentKey, headerField4, vwDocTime, auditModule, linkedAmount, customerLookup.EditValue.ToString(),
                    codeEdit2.EditValue.ToString(), StringTable.Get(1115437157), ref vwInsert);
            }

            // When the type matches a fixed entry, vwAmount2 is zeroed only for the entry lines
            // below. The header has already stored the editor's own value.
            if (typeCombo.Text.Equals(StringTable.Get(1115022791)))
            {
                vwAmount2 = decimal.Zero;
            }

            // The voucher amount used is the smaller of chargeAmount1 and what is left of the
            // gross after chargeAmount2. For example, a gross of 100 with a deposit of 30 uses a
            // voucher of 50 in full, while a voucher of 80 is capped at 70.
            vwVoucherUsed = decimal.Zero;
            if (chargeAmount1 > decimal.Zero)
            {
                if (vwGross - chargeAmount2 >= chargeAmount1)
                {
                    vwVoucherUsed = chargeAmount1;
                }
                if (vwGross - chargeAmount2 < chargeAmount1)
                {
                    vwVoucherUsed = vwGross - chargeAmount2;
                }
            }

            // Four fixed pairs of accounts and sides are journaled with the same description and
            // document time. The second value of each pair is one of the two side values used
            // throughout the entry lines below.
            vwDescription = descriptionEdit.Text;
            WriteJournalEntries(ref vwInsert, vwDescription, StringTable.Get(1114680627), StringTable.Get(1114675130), vwDocTime);
            WriteJournalEntries(ref vwInsert, vwDescription, StringTable.Get(1114689329), StringTable.Get(1114675178), vwDocTime);
            WriteJournalEntries(ref vwInsert, vwDescription, StringTable.Get(1114927639), StringTable.Get(1114675130), vwDocTime);
            WriteJournalEntries(ref vwInsert, vwDescription, StringTable.Get(1114927692), StringTable.Get(1114675130), vwDocTime);

            // UpdateChargeValues adds its statements only for saves that are not exempt.
            if (!isExempt)
            {
                UpdateChargeValues(ref vwInsert);
            }

            // Eleven groups of account, amount, side and zero are passed in a fixed order,
            // followed by the document fields. vwAdjustment appears in three groups, and the last
            // group has an empty side. lineCounter is passed by ref so that the numbering carries
            // on into the detail lines that follow.
            recordLoader.WriteEntryLinesWithTax(string.Empty, decimal.Zero, string.Empty, ref lineCounter,
                headerField2, vwCommission, StringTable.Get(1114675130), 0,
                headerField3, vwAdjustment, StringTable.Get(1114675178), 0,
                regimeCode, headerField10, StringTable.Get(1114675130), 0,
                headerField1, vwAmount2, StringTable.Get(1114675178), 0,
                periodCode, vwVoucherUsed, StringTable.Get(1114675178), 0,
                ratePeriod, chargeAmount3, StringTable.Get(1114675178), 0,
                headerField7, chargeAmount4, StringTable.Get(1114675178), 0,
                headerField8, chargeAmount5, StringTable.Get(1114675178), 0,
                headerField4, chargeAmount2, StringTable.Get(1114675178), 0,
                offsetAccount, vwAdjustment, StringTable.Get(1114675130), 0,
                memoAccount, vwAdjustment, string.Empty, 0,
                vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                JournalWriter3.SettingKeyTwo, auditModule, ref vwInsert);

            vwNote = string.Empty;
            // Each detail line first advances lineCounter, so the four lines take the next four
            // numbers after those used by WriteEntryLinesWithTax.
            lineCounter++;
            recordLoader.WriteDetailLinesA(headerField9, chargeAmount6, StringTable.Get(1114675178), lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime,
                StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue),
                Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwInsert);
            lineCounter++;
            recordLoader.WriteDetailLinesA(descriptionText, vwAmount3, StringTable.Get(1114675130), lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime,
                StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue),
                Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwInsert);
            lineCounter++;
            // The same sum of unitCost, unitPrice, markupValue and taxValue goes to headerField5
            // on one side and to headerField6 on the other, which keeps the pair balanced. For
            // example, 10 + 20 + 5 + 2 gives 37 on each line.
            recordLoader.WriteDetailLinesA(headerField5, unitCost + unitPrice + markupValue + taxValue, StringTable.Get(1114675178), lineCounter, vwCode,
                StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue),
                Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwInsert);
            lineCounter++;
            recordLoader.WriteDetailLinesA(headerField6, unitCost + unitPrice + markupValue + taxValue, StringTable.Get(1114675130), lineCounter, vwCode,
                StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue),
                Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwInsert);

            // A positive linked amount is posted as a debit to periodCode and a credit of the same
            // size. For one linked code the credit goes to headerField4, and for the other to
            // linkedType. Any other linked code writes no lines here. A note is attached only when
            // ContainsIiwKey accepts the account.
            if (linkedAmount > decimal.Zero)
            {
                if (linkedCode.Equals(StringTable.Get(1114680445)))
                {
                    vwDebit = linkedAmount;
                    vwCredit = decimal.Zero;
                    vwNote = string.Empty;
                    if (recordLoader.ContainsIiwKey(periodCode))
                    {
                        vwNote = creditNote;
                    }
                    lineCounter++;
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        periodCode, StringTable.Get(1114675178), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, vwNote, ref vwInsert);

                    vwDebit = decimal.Zero;
                    vwCredit = linkedAmount;
                    lineCounter++;
                    vwNote = string.Empty;
                    if (recordLoader.ContainsIiwKey(headerField4))
                    {
                        vwNote = creditNote;
                    }
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        headerField4, StringTable.Get(1114675130), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, vwNote, ref vwInsert);
                }
                else if (linkedCode.Equals(StringTable.Get(1114674242)))
                {
                    vwDebit = linkedAmount;
                    vwCredit = decimal.Zero;
                    vwNote = string.Empty;
                    if (recordLoader.ContainsIiwKey(periodCode))
                    {
                        vwNote = debitNote;
                    }
                    lineCounter++;
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        periodCode, StringTable.Get(1114675178), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, vwNote, ref vwInsert);

                    vwDebit = decimal.Zero;
                    vwCredit = linkedAmount;
                    lineCounter++;
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        linkedType, StringTable.Get(1114675130), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, string.Empty, ref vwInsert);
                }
            }

            // lineCounter is reset before Commit, so the next save starts numbering from zero
            // whether or not this commit succeeds.
            lineCounter = 0;
            // Commit returns 0 on success and reports failures through vwError. The writer
            // reference is cleared right after, whatever the outcome.
            vwCheck = vwInsert.Commit(out vwError);
            vwInsert = null;

            if (vwCheck == 0)
            {
                // The audit record and the status text are written only for saves that are not
                // exempt.
                if (!isExempt)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, auditModule, StringTable.Get(1115443791), string.Empty, vwCode,
                        NoOpHelper.AuditSource.Create, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(),
                        AppSettings.BranchCode, DateTime.Now, AppInfo.ProductName, Application.ProductVersion, auditDetail);
                }

                // Only supervisors record the change. In New mode the old and new codes passed are
                // both vwCode.
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor)
                {
                    SessionStateHolder vwStateHolder = new SessionStateHolder(ConfigValues.Session);
                    vwStateHolder.RecordChange(auditModule, dateMode, vwCode, vwCode);
                }

                // After a successful commit, codeValue, sourceCode and savedDate become the
                // baseline that Edit mode compares against. sourceCode is used for the category
                // check and stock moves, codeValue for renames, and savedDate for rewriting
                // movements.
                depositPending = false;
                codeValue = vwCode;
                sourceCode = categoryCombo2.Text;
                savedDate = dateEdit.DateTime;
                historyLogger.WriteValue(vwCode);

                // vwMsg is still empty on this path, so the box shows only the year notice, and
                // only when there is one.
                if (pvShowErrors && !isExempt)
                {
                    string vwNotice = binder.BuildYearWarning(vwDocTime);
                    if (vwNotice != string.Empty)
                    {
                        vwMsg += vwNotice;
                        MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                // The success text is stored in pvErrMsg as well, so a caller that hides boxes can
                // still read it.
                vwMsg = string.Format(StringTable.Get(1114697822), vwCode);
                pvErrMsg = vwMsg;
                if (pvShowSuccess)
                {
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // The form moves to Posted mode. In New mode open previews are closed even for
                // exempt saves, while Edit mode closes them only for saves that are not exempt.
                dateMode = ValueConverter.EditMode.Posted;
                ApplyModeState();
                CloseOpenPreviews();
                if (!isExempt)
                {
                    ValueConverter.SetStatus(UiHelper.LocalizedText19);
                }
                vwResult = 0;
            }
            else
            {
                // A commit result of -2 switches the form to Edit mode, so the next save takes the
                // update branch. Any other failure leaves the mode as it is. The box shows a
                // formatted message, while pvErrMsg gets the writer's raw error text.
                if (vwCheck == -2)
                {
                    dateMode = ValueConverter.EditMode.Edit;
                }
                vwMsg = string.Format(StringTable.Get(1115366870), vwCode);
                pvErrMsg = vwError;
                if (pvShowErrors)
                {
                    ErrorReporter.Show(vwMsg, vwError);
                }
                vwResult = 1;
            }
        }
        else if (dateMode == ValueConverter.EditMode.Edit)
        {
            // This starts true and can only be turned off by an unchanged row with no earlier
            // removal, change, addition or pending edit.
            bool vwNeedsExtra = true;
            // These three flags record whether an earlier grid row removed, changed or added a
            // line. The final branch of the row loop reads them.
            bool vwRemovedLines = false;
            bool vwChangedLines = false;
            bool vwAddedLines = false;
            // The state holder is created before the approval request and used again after commit
            // to record the change.
            SessionStateHolder vwStateHolder = new SessionStateHolder(ConfigValues.Session);

            // A denied approval returns -1 without a message.
            if (vwStateHolder.RequestApproval(this, auditModule, dateMode, codeValue) == SessionStateHolder.ApprovalResult.Denied)
            {
                return vwResult;
            }

            // The fixed code that triggers automatic numbering in New mode is refused in Edit
            // mode. The box and the focus change happen only for saves that are not exempt, but
            // pvErrMsg is always set.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                vwMsg = string.Format(StringTable.Get(1114697783), vwCode);
                pvErrMsg = vwMsg;
                if (!isExempt)
                {
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                }
                return vwResult;
            }

            // If the record was deleted elsewhere, the form drops to ReadOnly mode instead of
            // saving.
            vwCheck = dataClient.CheckExists(createLogTitle, StringTable.Get(1114679816), codeValue);
            if (vwCheck == 0)
            {
                vwMsg = string.Format(StringTable.Get(1114697974), codeValue);
                MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dateMode = ValueConverter.EditMode.ReadOnly;
                ApplyModeState();
                return vwResult;
            }

            // A rename requires the new code to be free in both tables. A rename is also refused
            // when the grid has posted rows, and in that case the editor is reset to the stored
            // code.
            if (!vwCode.Equals(codeValue))
            {
                vwCheck = dataClient.CheckExists(createLogTitle, StringTable.Get(1114679816), vwCode);
                if (vwCheck == 1)
                {
                    vwMsg = string.Format(StringTable.Get(1114698582), vwCode);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                    return vwResult;
                }
                vwCheck = dataClient.CheckExists(errorMessage, StringTable.Get(1114679816), vwCode);
                if (vwCheck == 1)
                {
                    vwMsg = string.Format(StringTable.Get(1114698582), vwCode);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                    return vwResult;
                }
                if (ValueConverter.HasPostedRows(vwItems))
                {
                    vwMsg = string.Format(StringTable.Get(1115378914), vwCode);
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                    codeEdit.Text = codeValue;
                    return vwResult;
                }
            }

            // When currentCode equals originalCode the time is built as in New mode. Otherwise the
            // editor's date and time are both kept exactly, so 09:30:00 in the editor is stored as
            // 09:30:00.
            if (currentCode.Equals(originalCode))
            {
                if (!dateEdit.Properties.ReadOnly)
                {
                    vwDocTime = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
                        DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                }
                else
                {
                    vwDocTime = priceCalculator.GetServerTime();
                }
            }
            else
            {
                vwDocTime = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
                    dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);
            }

            if (ValueConverter.HasPostedRows(vwItems))
            {
                string vwClosedMsg = binder.FindEarlierAmount(detailTable, vwDocTime);
                if (vwClosedMsg != string.Empty)
                {
                    vwMsg = vwClosedMsg;
                    pvErrMsg = vwMsg;
                    if (pvShowErrors)
                    {
                        MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    return vwResult;
                }
            }

            // The header update is matched on codeValue, the code before any rename, and sets the
            // key column to vwCode. A renamed document is therefore updated in place under its new
            // code.
            RecordWriter3 vwUpdate = new RecordWriter3();
            vwUpdate.Reset();
            vwUpdate.Start(RecordWriter3.BatchAction.Update, createLogTitle);
            vwUpdate.AddValue(StringTable.Get(1114679816), vwCode);
            vwUpdate.AddValue(StringTable.Get(1114686090), vwDocTime);
            vwUpdate.AddValue(StringTable.Get(1114682231), auditModule);
            // Blank optional fields are written as explicit nulls here, so clearing one on the
            // form also clears the stored value. The insert branch simply leaves these columns
            // out.
            if (!Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1114698741), customerLookup.EditValue);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1114698741), null);
            }
            if (!Convert.ToString(ownerLookup.EditValue).Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115386425), ownerLookup.EditValue);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115386425), null);
            }
            if (!savedName.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115386409), savedName);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115386409), null);
            }
            if (!savedGroup.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115386586), savedGroup);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115386586), null);
            }
            if (!savedRegion.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115386571), savedRegion);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115386571), null);
            }
            vwUpdate.AddValue(StringTable.Get(1114681173), categoryCombo.EditValue);
            vwUpdate.AddValue(StringTable.Get(1114698528), rateEdit.EditValue);
            vwUpdate.AddValue(StringTable.Get(1115362039), categoryCombo2.EditValue);
            vwUpdate.AddValue(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
            vwUpdate.AddValue(StringTable.Get(1115372513), totalAmount);
            vwUpdate.AddValue(StringTable.Get(1115372433), totalAmount2);
            vwUpdate.AddValue(StringTable.Get(1114645807), baseEdit.EditValue);
            vwUpdate.AddValue(StringTable.Get(1115417659), amountEdit.EditValue);
            vwUpdate.AddValue(StringTable.Get(1115077453), amountEdit2.EditValue);
            vwUpdate.AddValue(StringTable.Get(1114760759), commissionEdit.EditValue);
            vwUpdate.AddValue(StringTable.Get(1115372422), adjustmentEdit.EditValue);
            vwUpdate.AddValue(StringTable.Get(1115372470), percentEdit.EditValue);
            // The code field and the time stamp are written only for saves that are not exempt, so
            // exempt saves leave the stored values untouched.
            if (!isExempt)
            {
                vwUpdate.AddValue(StringTable.Get(1114698111), codeTextBox.EditValue);
                vwUpdate.AddValue(StringTable.Get(1114681700), DateTime.Now);
            }
            vwUpdate.AddValue(StringTable.Get(1115473676), headerField1);
            vwUpdate.AddValue(StringTable.Get(1115372455), headerField2);
            vwUpdate.AddValue(StringTable.Get(1115386620), headerField3);
            vwUpdate.AddValue(StringTable.Get(1115461971), periodCode);
            vwUpdate.AddValue(StringTable.Get(1115473727), headerField4);
            vwUpdate.AddValue(StringTable.Get(1114914816), ratePeriod);
            vwUpdate.AddValue(StringTable.Get(1115461955), headerField5);
            vwUpdate.AddValue(StringTable.Get(1115434017), headerField6);
            vwUpdate.AddValue(StringTable.Get(1115462003), headerField7);
            vwUpdate.AddValue(StringTable.Get(1115461987), headerField8);
            // Unlike the insert, headerField9 and descriptionText are nulled when they are blank.
            if (!headerField9.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115434197), headerField9);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115434197), null);
            }
            if (!descriptionText.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115434182), descriptionText);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115434182), null);
            }
            vwUpdate.AddValue(StringTable.Get(1115386592), headerField10);
            vwUpdate.AddValue(StringTable.Get(1115418057), chargeAmount1);
            vwUpdate.AddValue(StringTable.Get(1115473697), chargeAmount2);
            vwUpdate.AddValue(StringTable.Get(1114914940), chargeAmount3);
            vwUpdate.AddValue(StringTable.Get(1115386516), chargeAmount4);
            vwUpdate.AddValue(StringTable.Get(1115386499), chargeAmount5);
            vwUpdate.AddValue(StringTable.Get(1115434208), chargeAmount6);
            vwUpdate.AddValue(StringTable.Get(1115367395), dueDate.Date);
            if (!chargeCode1.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115386559), chargeCode1);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115386559), null);
            }
            if (!chargeCode3.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115386532), chargeCode3);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115386532), null);
            }
            if (!chargeCode5.Trim().Equals(string.Empty))
            {
                vwUpdate.AddValue(StringTable.Get(1115434128), chargeCode5);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115434128), null);
            }
            vwUpdate.AddValue(StringTable.Get(1115386710), chargeCode2);
            vwUpdate.AddValue(StringTable.Get(1115386745), chargeCode4);
            vwUpdate.AddValue(StringTable.Get(1115434118), chargeCode6);
            vwUpdate.AddValue(StringTable.Get(1115386729), unitCost);
            vwUpdate.AddValue(StringTable.Get(1115386727), unitPrice);
            vwUpdate.AddValue(StringTable.Get(1115386645), markupValue);
            vwUpdate.AddValue(StringTable.Get(1115386627), taxValue);
            vwUpdate.AddValue(StringTable.Get(1115417890), regimeCode);
            // The fee is calculated again only when the save is neither preferred nor exempt.
            // Otherwise the stored fee is left as it is.
            if (!isPreferred && !isExempt)
            {
                vwUpdate.AddValue(StringTable.Get(1114858985), accessRights.CalculateFee(vwDocTime, customerLookup.EditValue.ToString(),
                    Convert.ToDecimal(percentEdit.EditValue), vwRates));
            }
            vwUpdate.AddValue(StringTable.Get(1115149258), commissionPercentEdit.EditValue);
            vwUpdate.AddValue(StringTable.Get(1114887335), typeCombo.EditValue);
            vwUpdate.AddValue(StringTable.Get(1115062668), recordName);
            vwUpdate.AddValue(StringTable.Get(1115434154), batchId);
            vwUpdate.AddValue(StringTable.Get(1115077472), amountEdit3.EditValue);
            vwUpdate.AddValue(StringTable.Get(1114852293), modeEdit.EditValue);
            vwUpdate.AddValue(StringTable.Get(1115077543), linkedCode);
            vwUpdate.AddValue(StringTable.Get(1115077556), linkedAmount);
            vwUpdate.AddValue(StringTable.Get(1115417975), linkedType);
            if (!string.IsNullOrEmpty(basisCode))
            {
                vwUpdate.AddValue(StringTable.Get(1114773093), basisCode);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1114773093), null);
            }
            if (!string.IsNullOrEmpty(statusComboBox.Text))
            {
                vwUpdate.AddValue(StringTable.Get(1115430712), statusComboBox.Text);
            }
            else
            {
                vwUpdate.AddValue(StringTable.Get(1115430712), null);
            }
            if (!string.IsNullOrEmpty(auditDetail))
            {
                vwUpdate.AddValue(StringTable.Get(1114698643), auditDetail);
            }
            vwUpdate.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), codeValue, string.Empty);
            vwUpdate.Finish();

            if (hasLoadedRecord.Equals(true))
            {
                SaveRecordHeader(customerLookup.EditValue.ToString(), vwCode, ref vwUpdate);
            }

            if (!isExempt)
            {
                ValueConverter.SetProgress(20);
            }

            // The stored lines are read through the same writer, filtered by codeValue, before any
            // line is changed. A Fill result above zero stops the save with -1 and no message.
            string vwQuery = StringTable.Get(1115443809);
            DataTable vwOldLines = null;
            vwUpdate.Start(RecordWriter3.BatchAction.Select);
            vwUpdate.SetQuery(vwQuery);
            vwUpdate.AddValue(StringTable.Get(1114679816), codeValue);
            if (vwUpdate.Fill(ref vwOldLines) > 0)
            {
                return vwResult;
            }

            vwCount = 0;
            // The first pass finds stored lines whose key no longer appears in the grid. In
            // Standard posting the stored, positive quantity goes back to stock under sourceCode,
            // the category at load, and the movement is deleted. Alternate posting calls
            // RemoveAltStock with the stored factor. The line row is then deleted.
            if (vwOldLines != null)
            {
                foreach (DataRow vwOldRow in vwOldLines.Rows)
                {
                    string vwLineKey = ValueConverter.ToStr(vwOldRow[StringTable.Get(1114679833)]);
                    string vwOldUser = ValueConverter.ToStr(vwOldRow[StringTable.Get(1114682231)]);

                    if (ValueConverter.FindRowIndex(vwItems, StringTable.Get(1114679833), vwLineKey) == -1)
                    {
                        DataRow vwMatch = ValueConverter.FindRow(vwOldLines, StringTable.Get(1114679833), vwLineKey);
                        decimal vwOldQty = ValueConverter.ToDecimal(vwMatch[StringTable.Get(1114698715)]);

                        if (AppSettings.Posting == AppSettings.PostingMode.Standard)
                        {
                            priceCalculator.UpdateStock(ValueConverter.ToStr(vwOldRow[StringTable.Get(1114663675)]), sourceCode,
                                ValueConverter.ToStr(vwOldRow[StringTable.Get(1114663655)]), ValueConverter.ToDecimal(vwOldRow[StringTable.Get(1114698715)]),
                                ValueConverter.ToDecimal(vwOldRow[StringTable.Get(1114959212)]), vwOldUser, false, ref vwUpdate);
                            priceCalculator.DeleteMovement(vwLineKey, ValueConverter.ToStr(vwOldRow[StringTable.Get(1114679816)]),
                                ValueConverter.ToStr(vwOldRow[StringTable.Get(1114663675)]), ref vwUpdate);
                        }
                        else if (AppSettings.Posting == AppSettings.PostingMode.Alternate)
                        {
                            string vwOldItem = ValueConverter.ToStr(vwMatch[StringTable.Get(1114663675)]);
                            string vwOldUnit = ValueConverter.ToStr(vwMatch[StringTable.Get(1114663655)]);
                            decimal vwFactor = ValueConverter.ToDecimal(vwMatch[StringTable.Get(1115288874)]);
                            priceCalculator.RemoveAltStock(vwLineKey, vwCode, sourceCode, vwOldItem, vwOldQty, vwOldUnit, vwFactor, ref vwUpdate);
                        }

                        vwUpdate.Start(RecordWriter3.BatchAction.Delete, updateLogTitle);
                        vwUpdate.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), vwLineKey, string.Empty);
                        vwUpdate.Finish();

                        vwCount++;
                        if (!isExempt)
                        {
                            ValueConverter.ReportProgress(vwItems.Rows.Count, vwCount, 20, 20);
                        }
                        vwRemovedLines = true;
                        vwNeedsExtra = true;
                    }
                }
            }

            // The second pass dispatches each grid row on its state column, comparing it against
            // three fixed entries in turn. The first entry means an updated line, the second a new
            // line, and the third a rewrite of the movement only. Any other value counts as an
            // unchanged line.
            if (vwOldLines != null)
            {
                vwCount = 0;
                foreach (DataRow vwRow in vwItems.Rows)
                {
                    string vwLineKey = ValueConverter.ToStr(vwRow[StringTable.Get(1114679833)]);
                    string vwRowState = ValueConverter.ToStr(vwRow[StringTable.Get(1114638846)]);

                    // The updated row is looked up among the stored lines by its key, so that the
                    // old item, unit, quantity and amount can be compared with the new ones.
                    if (vwRowState.Equals(StringTable.Get(1114642200)))
                    {
                        DataRow vwOldRow = ValueConverter.FindRow(vwOldLines, StringTable.Get(1114679833), vwLineKey);
                        string vwOldItem = ValueConverter.ToStr(vwOldRow[StringTable.Get(1114663675)]);
                        string vwNewItem = ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]);
                        string vwOldUnit = ValueConverter.ToStr(vwOldRow[StringTable.Get(1114663655)]);
                        string vwNewUnit = ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]);
                        decimal vwOldQty = ValueConverter.ToDecimal(vwOldRow[StringTable.Get(1114698715)]);
                        decimal vwNewQty = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]);
                        decimal vwOldAmount = ValueConverter.ToDecimal(vwOldRow[StringTable.Get(1114959212)]);
                        string vwUser = ValueConverter.ToStr(vwRow[StringTable.Get(1114682231)]);
                        string vwKind = ValueConverter.ToStr(vwRow[StringTable.Get(1114769599)]);
                        decimal vwNewAmount = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114959212)]);

                        // The update rewrites every column of the line, matched on its key. The
                        // key is not rebuilt from vwCode here, unlike for new lines.
                        vwUpdate.Start(RecordWriter3.BatchAction.Update, updateLogTitle);
                        vwUpdate.AddValue(StringTable.Get(1114679833), vwLineKey);
                        vwUpdate.AddValue(StringTable.Get(1114679816), vwCode);
                        vwUpdate.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt16(vwRow[StringTable.Get(1114698683)]));
                        vwUpdate.AddValue(StringTable.Get(1114663675), ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]));
                        vwUpdate.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]));
                        vwUpdate.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115372148)]));
                        vwUpdate.AddValue(StringTable.Get(1114663655), ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]));
                        vwUpdate.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114663786)]));
                        vwUpdate.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760780)]));
                        vwUpdate.AddValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760946)]));
                        vwUpdate.AddValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760883)]));
                        vwUpdate.AddValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114761076)]));
                        vwUpdate.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114637804)]));
                        vwUpdate.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760759)]));
                        vwUpdate.AddValue(StringTable.Get(1114681700), DateTime.Now);
                        vwUpdate.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(vwRow[StringTable.Get(1115372050)]));
                        vwUpdate.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(vwRow[StringTable.Get(1115415788)]));
                        vwUpdate.AddValue(StringTable.Get(1114769751), ValueConverter.ToStr(vwRow[StringTable.Get(1114769751)]));
                        vwUpdate.AddValue(StringTable.Get(1115444413), ValueConverter.ToStr(vwRow[StringTable.Get(1115444413)]));
                        vwUpdate.AddValue(StringTable.Get(1115444397), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115444397)]));
                        vwUpdate.AddValue(StringTable.Get(1115444573), ValueConverter.ToStr(vwRow[StringTable.Get(1115444573)]));
                        vwUpdate.AddValue(StringTable.Get(1114882231), ValueConverter.ToDate(vwRow[StringTable.Get(1114882231)]));
                        vwUpdate.AddValue(StringTable.Get(1115444557), ValueConverter.ToStr(vwRow[StringTable.Get(1115444557)]));
                        vwUpdate.AddValue(StringTable.Get(1114959212), vwNewAmount);
                        vwUpdate.AddValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(vwRow[StringTable.Get(1114887458)]));
                        vwUpdate.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(vwRow[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToStr(vwRow[StringTable.Get(1114887174)])))
                        {
                            vwUpdate.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(vwRow[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            vwUpdate.AddValue(StringTable.Get(1114773093), null);
                        }
                        vwUpdate.AddValue(StringTable.Get(1115434836), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115434836)]));
                        vwUpdate.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), vwLineKey, string.Empty);
                        vwUpdate.Finish();

                        // Stock is adjusted only when the quantity, the unit or the amount
                        // changed. For example, a stored quantity of 5 becoming 3 sends the old 5
                        // together with the new value -3 to UpdateStockChange. vwChangedLines is
                        // set in either case.
                        if (vwOldQty != vwNewQty || vwOldUnit != vwNewUnit || vwOldAmount != vwNewAmount)
                        {
                            if (AppSettings.Posting == AppSettings.PostingMode.Standard)
                            {
                                priceCalculator.UpdateStockChange(vwOldItem, sourceCode, vwOldUnit, vwOldQty, vwOldAmount, categoryCombo2.Text,
                                    vwNewUnit, decimal.MinusOne * vwNewQty, vwNewAmount, vwUser, true, ref vwUpdate);
                                if (vwKind.Equals(StringTable.Get(1114674954)))
                                {
                                    priceCalculator.WriteMovement(ValueConverter.ToStr(vwRow[StringTable.Get(1114679833)]), vwCode, vwDocTime, auditModule, vwUser,
                                        categoryCombo2.EditValue.ToString(), ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]),
                                        ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]), ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]),
                                        vwNewAmount, ref vwUpdate);
                                }
                            }
                            else if (AppSettings.Posting == AppSettings.PostingMode.Alternate)
                            {
                                decimal vwFactor = ValueConverter.ToDecimal(vwOldRow[StringTable.Get(1115288874)]);
                                priceCalculator.UpdateAltStockChange(vwLineKey, vwCode, vwNewItem, vwUser, sourceCode, vwOldQty, vwOldUnit, vwFactor,
                                    categoryCombo2.EditValue.ToString(), vwNewQty, vwNewUnit, ref vwUpdate);
                            }
                            vwNeedsExtra = true;
                        }
                        vwChangedLines = true;
                    }
                    else if (vwRowState.Equals(StringTable.Get(1114642196)))
                    {
                        string vwItem = ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]);
                        string vwUnit = ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]);
                        decimal vwQty = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]);
                        string vwUser = ValueConverter.ToStr(vwRow[StringTable.Get(1114682231)]);
                        string vwKind = ValueConverter.ToStr(vwRow[StringTable.Get(1114769599)]);
                        string vwNewLineKey = vwCode + ValueConverter.ToStr(vwRow[StringTable.Get(1114679833)]);
                        decimal vwLineAmount = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114959212)]);

                        vwUpdate.Start(RecordWriter3.BatchAction.Insert, updateLogTitle);
                        vwUpdate.AddValue(StringTable.Get(1114679833), vwNewLineKey);
                        vwUpdate.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt16(vwRow[StringTable.Get(1114698683)]));
                        vwUpdate.AddValue(StringTable.Get(1114679816), vwCode);
                        vwUpdate.AddValue(StringTable.Get(1114663675), ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]));
                        vwUpdate.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]));
                        vwUpdate.AddValue(StringTable.Get(1115372148), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115372148)]));
                        vwUpdate.AddValue(StringTable.Get(1114663655), ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]));
                        vwUpdate.AddValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114663786)]));
                        vwUpdate.AddValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760780)]));
                        vwUpdate.AddValue(StringTable.Get(1114760946), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760946)]));
                        vwUpdate.AddValue(StringTable.Get(1114760883), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760883)]));
                        vwUpdate.AddValue(StringTable.Get(1114761076), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114761076)]));
                        vwUpdate.AddValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114637804)]));
                        vwUpdate.AddValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114760759)]));
                        vwUpdate.AddValue(StringTable.Get(1114681700), DateTime.Now);
                        vwUpdate.AddValue(StringTable.Get(1115372050), ValueConverter.ToStr(vwRow[StringTable.Get(1115372050)]));
                        vwUpdate.AddValue(StringTable.Get(1115415788), ValueConverter.ToStr(vwRow[StringTable.Get(1115415788)]));
                        vwUpdate.AddValue(StringTable.Get(1114769751), ValueConverter.ToStr(vwRow[StringTable.Get(1114769751)]));
                        vwUpdate.AddValue(StringTable.Get(1115444413), ValueConverter.ToStr(vwRow[StringTable.Get(1115444413)]));
                        vwUpdate.AddValue(StringTable.Get(1115444397), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115444397)]));
                        vwUpdate.AddValue(StringTable.Get(1115444573), ValueConverter.ToStr(vwRow[StringTable.Get(1115444573)]));
                        vwUpdate.AddValue(StringTable.Get(1114882231), ValueConverter.ToDate(vwRow[StringTable.Get(1114882231)]));
                        vwUpdate.AddValue(StringTable.Get(1115444557), ValueConverter.ToStr(vwRow[StringTable.Get(1115444557)]));
                        vwUpdate.AddValue(StringTable.Get(1114959212), vwLineAmount);
                        vwUpdate.AddValue(StringTable.Get(1114887458), ValueConverter.ToDbValue(vwRow[StringTable.Get(1114887458)]));
                        vwUpdate.AddValue(StringTable.Get(1114771203), ValueConverter.ToStr(vwRow[StringTable.Get(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToStr(vwRow[StringTable.Get(1114887174)])))
                        {
                            vwUpdate.AddValue(StringTable.Get(1114773093), ValueConverter.ToStr(vwRow[StringTable.Get(1114887174)]));
                        }
                        else
                        {
                            vwUpdate.AddValue(StringTable.Get(1114773093), null);
                        }
                        vwUpdate.AddValue(StringTable.Get(1115434836), ValueConverter.ToDecimal(vwRow[StringTable.Get(1115434836)]));
                        vwUpdate.Finish();

                        if (AppSettings.Posting == AppSettings.PostingMode.Standard)
                        {
                            priceCalculator.UpdateStock(vwItem, categoryCombo2.Text, vwUnit, decimal.MinusOne * vwQty, vwLineAmount, vwUser, true, ref vwUpdate);
                            if (vwKind.Equals(StringTable.Get(1114674954)))
                            {
                                priceCalculator.WriteMovement(vwNewLineKey, vwCode, vwDocTime, auditModule, vwUser, categoryCombo2.EditValue.ToString(),
                                    ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]),
                                    ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]), vwLineAmount, ref vwUpdate);
                            }
                        }
                        else if (AppSettings.Posting == AppSettings.PostingMode.Alternate)
                        {
                            priceCalculator.WriteAltStock(vwNewLineKey, vwCode, categoryCombo2.Text, vwUser, vwItem, vwQty, vwUnit, ref vwUpdate);
                        }
                        vwNeedsExtra = true;
                        vwAddedLines = true;
                    }
                    else if (vwRowState.Equals(StringTable.Get(1115302977)))
                    {
                        vwNeedsExtra = true;
                        string vwItem = ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]);
                        string vwUnit = ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]);
                        decimal vwQty = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]);
                        string vwUser = ValueConverter.ToStr(vwRow[StringTable.Get(1114682231)]);
                        string vwKind = ValueConverter.ToStr(vwRow[StringTable.Get(1114769599)]);
                        string vwRowKey = ValueConverter.ToStr(vwRow[StringTable.Get(1114679833)]);
                        decimal vwLineAmount = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114959212)]);

                        if (vwKind.Equals(StringTable.Get(1114674954)))
                        {
                            priceCalculator.WriteMovement(vwRowKey, vwCode, vwDocTime, auditModule, vwUser, categoryCombo2.EditValue.ToString(),
                                vwItem, vwQty, vwUnit, vwLineAmount, ref vwUpdate);
                        }
                    }
                    else
                    {
                        DataRow vwOldRow = ValueConverter.FindRow(vwOldLines, StringTable.Get(1114679833), vwLineKey);
                        string vwOldItem = ValueConverter.ToStr(vwOldRow[StringTable.Get(1114663675)]);
                        string vwOldUnit = ValueConverter.ToStr(vwOldRow[StringTable.Get(1114663655)]);
                        string vwNewUnit = ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]);
                        decimal vwOldQty = ValueConverter.ToDecimal(vwOldRow[StringTable.Get(1114698715)]);
                        decimal vwNewQty = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]);
                        string vwUser = ValueConverter.ToStr(vwRow[StringTable.Get(1114682231)]);
                        string vwKind = ValueConverter.ToStr(vwRow[StringTable.Get(1114769599)]);
                        decimal vwOldAmount = ValueConverter.ToDecimal(vwOldRow[StringTable.Get(1114959212)]);
                        decimal vwNewAmount = ValueConverter.ToDecimal(vwRow[StringTable.Get(1114959212)]);

                        vwUpdate.Start(RecordWriter3.BatchAction.Update, updateLogTitle);
                        vwUpdate.AddValue(StringTable.Get(1114679833), vwLineKey);
                        vwUpdate.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt16(vwRow[StringTable.Get(1114698683)]));
                        vwUpdate.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), vwLineKey, string.Empty);
                        vwUpdate.Finish();

                        // This is the only branch that turns vwNeedsExtra off, and it happens only
                        // when no earlier row removed, changed or added a line and the form has no
                        // pending change. A later row in the loop can turn it back on.
                        if (!vwRemovedLines && !vwChangedLines && !vwAddedLines && !changed)
                        {
                            vwNeedsExtra = false;
                        }

                        // If the category changed since load, Standard posting moves the line's
                        // stock from sourceCode to the category now selected.
                        if (!sourceCode.Equals(categoryCombo2.Text) && AppSettings.Posting == AppSettings.PostingMode.Standard)
                        {
                            priceCalculator.UpdateStockChange(vwOldItem, sourceCode, vwOldUnit, vwOldQty, vwOldAmount, categoryCombo2.Text,
                                vwNewUnit, decimal.MinusOne * vwNewQty, vwNewAmount, vwUser, true, ref vwUpdate);
                        }

                        // A changed date or code makes the movement be written again for Standard
                        // posting and the fixed kind. It also forces the detail rows to be
                        // written.
                        if (!savedDate.Equals(dateEdit.DateTime) || !codeValue.Equals(codeEdit.Text))
                        {
                            if (vwKind.Equals(StringTable.Get(1114674954)) && AppSettings.Posting == AppSettings.PostingMode.Standard)
                            {
                                priceCalculator.WriteMovement(ValueConverter.ToStr(vwRow[StringTable.Get(1114679833)]), vwCode, vwDocTime, auditModule, vwUser,
                                    categoryCombo2.EditValue.ToString(), ValueConverter.ToStr(vwRow[StringTable.Get(1114663675)]),
                                    ValueConverter.ToDecimal(vwRow[StringTable.Get(1114698715)]), ValueConverter.ToStr(vwRow[StringTable.Get(1114663655)]),
                                    vwNewAmount, ref vwUpdate);
                            }
                            vwNeedsExtra = true;
                        }
                    }

                    vwCount++;
                    if (!isExempt)
                    {
                        ValueConverter.ReportProgress(vwItems.Rows.Count, vwCount, 20, 80);
                    }
                }
            }

            if (!codeValue.Equals(vwCode))
            {
                historyLogger.BuildUpdateCommand(codeValue, vwCode, ref vwUpdate);
            }

            // SaveDetailRows runs only when vwNeedsExtra is still set after the loop. A result of
            // -1 stops the save before Commit.
            if (vwNeedsExtra && SaveDetailRows(ref vwUpdate) == -1)
            {
                return vwResult;
            }
            // The old deposit entry is deleted under codeValue before the new one is written under
            // vwCode, so a rename moves the entry. A zero deposit leaves no entry at all.
            if (depositPending.Equals(true))
            {
                priceCalculator.DeleteEntry(codeValue, auditModule, StringTable.Get(1115443795), ref vwUpdate);
                if (chargeAmount2 != decimal.Zero)
                {
                    priceCalculator.WriteEntry(vwCode, headerField4, vwDocTime, auditModule, chargeAmount2, customerLookup.EditValue.ToString(),
                        codeEdit2.EditValue.ToString(), StringTable.Get(1115443795), ref vwUpdate);
                }
            }

            // The old payment entry is always deleted. The entry is written again only when the
            // linked conditions still hold, so setting the linked amount to zero removes it.
            string vwOldPaymentKey = codeValue + StringTable.Get(1115434326);
            priceCalculator.DeleteEntry(vwOldPaymentKey, auditModule, StringTable.Get(1115437157), ref vwUpdate);
            if (linkedAmount > decimal.Zero && linkedCode.Equals(StringTable.Get(1114680445)))
            {
                string vwPaymentKey = vwCode + StringTable.Get(1115434326);
                priceCalculator.WriteEntry(vwPaymentKey, headerField4, vwDocTime, auditModule, linkedAmount, customerLookup.EditValue.ToString(),
                    codeEdit2.EditValue.ToString(), StringTable.Get(1115437157), ref vwUpdate);
            }

            // Both validator calls and WriteHeader below receive codeValue, the code before any
            // rename, while the lines written afterwards use vwCode.
            validator.WriteDetailSection(codeValue, ref vwUpdate);
            validator.RemoveAllocations(codeValue, ref vwUpdate);

            if (!isExempt)
            {
                // Progress is set to 100 before the entries are rebuilt and committed.
                ValueConverter.SetProgress(100);
            }

            recordLoader.WriteHeader(codeValue, ref vwUpdate);

            // From here the entry lines are built exactly as in New mode, including the voucher
            // cap and the eleven account groups.
            if (typeCombo.Text.Equals(StringTable.Get(1115022791)))
            {
                vwAmount2 = decimal.Zero;
            }

            vwVoucherUsed = decimal.Zero;
            if (chargeAmount1 > decimal.Zero)
            {
                if (vwGross - chargeAmount2 >= chargeAmount1)
                {
                    vwVoucherUsed = chargeAmount1;
                }
                if (vwGross - chargeAmount2 < chargeAmount1)
                {
                    vwVoucherUsed = vwGross - chargeAmount2;
                }
            }

            vwDescription = descriptionEdit.Text;
            WriteJournalEntries(ref vwUpdate, vwDescription, StringTable.Get(1114680627), StringTable.Get(1114675130), vwDocTime);
            WriteJournalEntries(ref vwUpdate, vwDescription, StringTable.Get(1114689329), StringTable.Get(1114675178), vwDocTime);
            WriteJournalEntries(ref vwUpdate, vwDescription, StringTable.Get(1114927639), StringTable.Get(1114675130), vwDocTime);
            WriteJournalEntries(ref vwUpdate, vwDescription, StringTable.Get(1114927692), StringTable.Get(1114675130), vwDocTime);

            if (!isExempt)
            {
                UpdateChargeValues(ref vwUpdate);
            }

            recordLoader.WriteEntryLinesWithTax(string.Empty, decimal.Zero, string.Empty, ref lineCounter,
                headerField2, vwCommission, StringTable.Get(1114675130), 0,
                headerField3, vwAdjustment, StringTable.Get(1114675178), 0,
                regimeCode, headerField10, StringTable.Get(1114675130), 0,
                headerField1, vwAmount2, StringTable.Get(1114675178), 0,
                periodCode, vwVoucherUsed, StringTable.Get(1114675178), 0,
                ratePeriod, chargeAmount3, StringTable.Get(1114675178), 0,
                headerField7, chargeAmount4, StringTable.Get(1114675178), 0,
                headerField8, chargeAmount5, StringTable.Get(1114675178), 0,
                headerField4, chargeAmount2, StringTable.Get(1114675178), 0,
                offsetAccount, vwAdjustment, StringTable.Get(1114675130), 0,
                memoAccount, vwAdjustment, string.Empty, 0,
                vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue),
                JournalWriter3.SettingKeyTwo, auditModule, ref vwUpdate);

            vwNote = string.Empty;
            lineCounter++;
            recordLoader.WriteDetailLinesA(headerField9, chargeAmount6, StringTable.Get(1114675178), lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime,
                StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue),
                Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwUpdate);
            lineCounter++;
            recordLoader.WriteDetailLinesA(descriptionText, vwAmount3, StringTable.Get(1114675130), lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime,
                StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue), Convert.ToString(categoryCombo.EditValue),
                Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwUpdate);
            lineCounter++;
            recordLoader.WriteDetailLinesA(headerField5, unitCost + unitPrice + markupValue + taxValue, StringTable.Get(1114675178), lineCounter, vwCode,
                StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue),
                Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwUpdate);
            lineCounter++;
            recordLoader.WriteDetailLinesA(headerField6, unitCost + unitPrice + markupValue + taxValue, StringTable.Get(1114675130), lineCounter, vwCode,
                StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription, Convert.ToString(codeEdit2.EditValue),
                Convert.ToString(categoryCombo.EditValue), Convert.ToDecimal(rateEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref vwUpdate);

            if (linkedAmount > decimal.Zero)
            {
                if (linkedCode.Equals(StringTable.Get(1114680445)))
                {
                    vwDebit = linkedAmount;
                    vwCredit = decimal.Zero;
                    vwNote = string.Empty;
                    if (recordLoader.ContainsIiwKey(periodCode))
                    {
                        vwNote = creditNote;
                    }
                    lineCounter++;
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        periodCode, StringTable.Get(1114675178), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, vwNote, ref vwUpdate);

                    vwDebit = decimal.Zero;
                    vwCredit = linkedAmount;
                    vwNote = string.Empty;
                    if (recordLoader.ContainsIiwKey(headerField4))
                    {
                        vwNote = creditNote;
                    }
                    lineCounter++;
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        headerField4, StringTable.Get(1114675130), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, vwNote, ref vwUpdate);
                }
                else if (linkedCode.Equals(StringTable.Get(1114674242)))
                {
                    vwDebit = linkedAmount;
                    vwCredit = decimal.Zero;
                    vwNote = string.Empty;
                    if (recordLoader.ContainsIiwKey(periodCode))
                    {
                        vwNote = debitNote;
                    }
                    lineCounter++;
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        periodCode, StringTable.Get(1114675178), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, vwNote, ref vwUpdate);

                    vwDebit = decimal.Zero;
                    vwCredit = linkedAmount;
                    lineCounter++;
                    recordLoader.WriteRecord(lineCounter, vwCode, StringTable.Get(1114674994), vwDocTime, StringTable.Get(1114679482), vwDescription,
                        linkedType, StringTable.Get(1114675130), vwDebit, vwCredit, Convert.ToString(codeEdit2.EditValue), StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyTwo, string.Empty, ref vwUpdate);
                }
            }

            // As in New mode, the line counter is reset before the single Commit.
            lineCounter = 0;
            vwCheck = vwUpdate.Commit(out vwError);
            vwUpdate = null;

            if (vwCheck == 0)
            {
                if (!isExempt)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, auditModule, StringTable.Get(1115444073), string.Empty, vwCode,
                        NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(),
                        AppSettings.BranchCode, DateTime.Now, AppInfo.ProductName, Application.ProductVersion, auditDetail);
                }

                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor)
                {
                    // RecordChange receives vwCode and the old codeValue. The order matters,
                    // because codeValue takes the new code only a few lines below.
                    vwStateHolder.RecordChange(auditModule, dateMode, vwCode, codeValue);
                }

                // The change flags are cleared only once the commit succeeds, so a retry after a
                // failed commit writes the detail rows and the deposit again.
                changed = false;
                depositPending = false;
                codeValue = vwCode;
                sourceCode = categoryCombo2.Text;
                savedDate = dateEdit.DateTime;

                if (pvShowErrors && !isExempt)
                {
                    string vwNotice = binder.BuildYearWarning(vwDocTime);
                    if (vwNotice != string.Empty)
                    {
                        vwMsg += vwNotice;
                        MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

                vwMsg = string.Format(StringTable.Get(1114697822), vwCode);
                pvErrMsg = vwMsg;
                if (pvShowSuccess)
                {
                    MessageBox.Show(vwMsg, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                dateMode = ValueConverter.EditMode.Posted;
                ApplyModeState();
                // Open previews are closed, and the status and progress are updated, only for
                // saves that are not exempt.
                if (!isExempt)
                {
                    CloseOpenPreviews();
                    ValueConverter.SetStatus(UiHelper.LocalizedText19);
                    ValueConverter.SetProgress(100);
                }
                vwResult = 0;
            }
            else
            {
                // A failed commit in Edit mode leaves the mode as it is, whatever the result code.
                // pvErrMsg receives the writer's raw error.
                pvErrMsg = vwError;
                vwMsg = string.Format(StringTable.Get(1115366870), vwCode);
                if (pvShowErrors)
                {
                    ErrorReporter.Show(vwMsg, vwError);
                }
                vwResult = 1;
            }
        }

        // Reached with 0 or 1 after a commit in either branch. It returns -1 when dateMode was
        // neither New nor Edit.
        return vwResult;
    }
}
