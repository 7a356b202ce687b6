/*
 * Validates an entry's header fields, payment amounts and line grid, then queues every database
 * change for the save on one RecordWriter3 and commits them with a single Execute call. Along the
 * way it refuses the save, returning -1, on the first failed check. New entries insert a header,
 * one row per grid line, stock postings, payment and journal entries. Edits update the header
 * under the number it was loaded with. They then reconcile the stored lines against the grid:
 * deleting, updating, inserting or only re-posting each line. After a successful commit, the
 * fields defaultUnit, lastCode, entryDate and hasChanges are reset. The next Edit save compares
 * against these values to decide what changed.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Returns -1 when a check refuses the save or when editMode is neither New nor Edit, 0 after a
    /// successful commit and 1 when Execute reports a failure. errorMessage is filled only on some
    /// paths: over-payment, period and rate messages, some browsing cases, success and commit
    /// failure. Other refusals leave it empty and rely on their message box.
    /// </summary>
    private Int32 SaveEntry(Boolean showMessages, out string errorMessage)
    {
        errorMessage = String.Empty;
        // Starting at -1 lets every early return report a refusal without setting result; only the
        // two commit outcomes change it.
        Int32 result = -1;
        openingBalance = 0;
        DateTime saveTime;
        string message = String.Empty;
        // Edit permission is asked only for an interactive edit that is not a forced reload.
        // CheckPermission also fills ErrorDetail through its out parameter. The header stores
        // ErrorDetail later when it is non-empty.
        if ((editMode == ValueConverter.EditMode.Edit) && (!isBrowsing) && (!forceReload))
        {
            if (!accessChecker.CheckPermission(StringTable.ains(1115440990), PermissionChecker.AccessLevel.Edit, true, out ErrorDetail)) return result;
        }
        // AccessChecker4 is built from the session and isNew. When IsModuleOpen fails, the save
        // stops with -1 and this method shows no message of its own.
        AccessChecker4 checker = new AccessChecker4(ConfigValues.Session, isNew);
        if (!checker.IsModuleOpen(companyCode, StringTable.ains(1114684745), StringTable.ains(1114687429), branchCode))
        {
            return result;
        }
        message = String.Empty;
        Int32 status = -1;
        // entryNo is the trimmed text of searchBox. The New path may replace it after LoadCode.
        // The Edit path compares it with defaultUnit, the number the record was loaded or last
        // saved under.
        String entryNo = ((DevExpress.XtraEditors.BaseEdit)searchBox).Text.Trim();
        string detail = string.Empty;
        // showMessages is passed on, so whether a date message appears is up to ValidateStartDate;
        // a failure returns -1 and leaves errorMessage empty.
        if (!UiHelper.ValidateStartDate(documentDate.DateTime, showMessages, out detail))
        {
            return result;
        }
        // The header checks run in a fixed order: number, date, account, tax. Each stops at the
        // first blank, shows a warning whatever showMessages says, and moves focus to that
        // control.
        if (((DevExpress.XtraEditors.BaseEdit)searchBox).Text.Trim().Equals(String.Empty))
        {
            message = StringTable.ains(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)searchBox).Focus();
            searchBox.EditValue = entryNo;
            return result;
        }
        if (documentDate.EditValue == null)
        {
            message = StringTable.ains(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)documentDate).Focus();
            return result;
        }
        if (System.Convert.ToString(accountLookup.EditValue).Trim().Equals(String.Empty))
        {
            message = StringTable.ains(1115387316);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)accountLookup).Focus();
            return result;
        }
        if (taxCombo.EditValue == null)
        {
            message = StringTable.ains(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            ((System.Windows.Forms.Control)taxCombo).Focus();
            return result;
        }
        DataTable lines;
        // The grid's DataSource is cast straight to DataTable. A null table and an empty one
        // refuse the save with the same message, so the loops below always see at least one row.
        lines = (DataTable)dataGrid.DataSource;
        if (lines == null)
        {
            message = StringTable.ains(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }
        else if (lines.Rows.Count == 0)
        {
            message = StringTable.ains(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }
        // Status checks on changed codes run only for an interactive save; a browsing save skips
        // every one of them.
        if (!isBrowsing)
        {
            if (editMode == ValueConverter.EditMode.Edit)
            {
                // In Edit mode each value is checked only when it differs from its stored partner,
                // so an unchanged value is never re-checked here. An empty lastCode skips the
                // currency check entirely.
                if (!lastCode.Equals(String.Empty))
                {
                    // Example: if lastCode is X and the combo now holds Y, IsStatusPositiveAlt is
                    // asked about Y. A refusal focuses the combo, puts X back and returns -1.
                    if (!currencyCombo.EditValue.ToString().Equals(lastCode))
                    {
                        if (!allocationService.IsStatusPositiveAlt(currencyCombo.EditValue.ToString()))
                        {
                            message = StringTable.ains(1115471605);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ((System.Windows.Forms.Control)currencyCombo).Focus();
                            currencyCombo.EditValue = lastCode;
                            return result;
                        }
                    }
                }
                // pendingCode is checked only when it is non-empty and differs from customerCode.
                // The message wraps the code between two StringTable pieces, and the same pattern
                // repeats for the three checks below.
                if (!pendingCode.Equals(String.Empty))
                {
                    if (!customerCode.Equals(pendingCode))
                    {
                        if (!allocationService.IsStatusPositive(pendingCode))
                        {
                            message = StringTable.ains(1115386492) + pendingCode + StringTable.ains(1115372361);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return result;
                        }
                    }
                }
                if (!pendingName.Equals(String.Empty))
                {
                    if (!customerName.Equals(pendingName))
                    {
                        if (!allocationService.IsStatusPositive(pendingName))
                        {
                            message = StringTable.ains(1115386492) + pendingName + StringTable.ains(1115372361);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return result;
                        }
                    }
                }
                if (!pendingType.Equals(String.Empty))
                {
                    // For pendingType and pendingNote the comparison partners are pendingVendor
                    // and pendingBatch rather than the customer fields.
                    if (!pendingVendor.Equals(pendingType))
                    {
                        if (!allocationService.IsStatusPositive(pendingType))
                        {
                            message = StringTable.ains(1115386492) + pendingType + StringTable.ains(1115372361);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return result;
                        }
                    }
                }
                if (!pendingNote.Equals(String.Empty))
                {
                    if (!pendingBatch.Equals(pendingNote))
                    {
                        if (!allocationService.IsStatusPositive(pendingNote))
                        {
                            message = StringTable.ains(1115386492) + pendingNote + StringTable.ains(1115372361);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return result;
                        }
                    }
                }
            }
            else
            {
                // In every mode other than Edit the currency is checked even when unchanged. A
                // refusal still restores lastCode into the combo before returning.
                if (!allocationService.IsStatusPositiveAlt(Convert.ToString(currencyCombo.EditValue)))
                {
                    message = StringTable.ains(1115471605);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.Control)currencyCombo).Focus();
                    currencyCombo.EditValue = lastCode;
                    return result;
                }

                if (!pendingCode.Equals(String.Empty))
                {
                    if (!customerCode.Equals(pendingCode))
                    {
                        if (!allocationService.IsStatusPositive(pendingCode))
                        {
                            message = StringTable.ains(1115386492) + pendingCode + StringTable.ains(1115372361);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return result;
                        }
                    }
                }
                if (!pendingName.Equals(String.Empty))
                {
                    if (!customerName.Equals(pendingName))
                    {
                        if (!allocationService.IsStatusPositive(pendingName))
                        {
                            message = StringTable.ains(1115386492) + pendingName + StringTable.ains(1115372361);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return result;
                        }
                    }
                }
                // Unlike the Edit path, pendingType and pendingNote are checked whenever
                // non-empty, with no comparison against a stored partner.
                if (!pendingType.Equals(String.Empty))
                {
                    if (!allocationService.IsStatusPositive(pendingType))
                    {
                        message = StringTable.ains(1115386492) + pendingType + StringTable.ains(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return result;
                    }
                }
                if (!pendingNote.Equals(String.Empty))
                {
                    if (!allocationService.IsStatusPositive(pendingNote))
                    {
                        message = StringTable.ains(1115386492) + pendingNote + StringTable.ains(1115372361);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return result;
                    }
                }
            }
        }
        // The payments together may not exceed the balance once both sides are rounded to
        // AppSettings.MoneyRoundingDecimals places. For example, with 2 places, a balance of 100.004 becomes 100.00
        // and cash 60 + card 40.001 becomes 100.00, so it passes. Cash 60 + card 40.01 gives
        // 100.01 and is refused.
        if (Math.Round(Convert.ToDecimal(balanceEdit.EditValue), AppSettings.MoneyRoundingDecimals) < Math.Round(Convert.ToDecimal(cashBox.EditValue) + Convert.ToDecimal(cardBox.EditValue) + Convert.ToDecimal(bankEdit.EditValue), AppSettings.MoneyRoundingDecimals))
        {
            // This is the only refusal here that feeds errorMessage before the box; while browsing
            // the box and focus change are skipped and only the text is returned.
            message = StringTable.ains(1115439749);
            errorMessage = message;
            if (!isBrowsing)
            {
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((System.Windows.Forms.Control)clearButton).Focus();
            }
            return result;
        }
        if (!isBrowsing)
        {
            // Progress starts at 10 once validation passes. It reaches 20 when the header is
            // queued and moves through 20 to 80 over the lines.
            ValueConverter.SetProgress(10);
        }
        Decimal cardAmount;
        Decimal bankAmount;
        Decimal cashAmount;
        Decimal balanceAmount;
        Decimal freightAmount;
        Decimal taxAmount;
        Decimal adjustmentAmount;
        // Convert.ToDecimal turns a null editor value into 0. These locals feed the journal call
        // near the end, while the header command reads the same editors' EditValue directly.
        cardAmount = System.Convert.ToDecimal(cardBox.EditValue);
        bankAmount = System.Convert.ToDecimal(bankEdit.EditValue);
        cashAmount = System.Convert.ToDecimal(cashBox.EditValue);
        balanceAmount = System.Convert.ToDecimal(balanceEdit.EditValue);
        freightAmount = System.Convert.ToDecimal(freightBox.EditValue);
        taxAmount = System.Convert.ToDecimal(taxBox.EditValue);
        adjustmentAmount = System.Convert.ToDecimal(adjustmentEdit.EditValue);
        balanceAmount = System.Convert.ToDecimal(balanceEdit.EditValue);
        // A negative balance is refused outright, before the payment comparison below.
        if (balanceAmount < 0)
        {
            message = StringTable.ains(1115372402);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }
        // Combined with the rounded check above, the unrounded payments must reach the balance and
        // the rounded payments must not exceed the rounded balance. Example: balance 100 with cash
        // 60 and card 39.99 gives 99.99 and is refused here. Card 40 passes both checks.
        if ((cardAmount + bankAmount + cashAmount) < balanceAmount)
        {
            message = StringTable.ains(1115461887);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return result;
        }

        // ValidateLines runs only in Standard posting mode, and a status of 1 stops the save. Only
        // a browsing save gets the message text back; an interactive one relies on whatever
        // ValidateLines showed.
        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
        {
            status = ValidateLines(false);
            if (status == 1)
            {
                if (isBrowsing)
                {
                    message = StringTable.ains(1115372339);
                    errorMessage = message;
                }
                return result;
            }
        }
        String duplicateCode;
        if (!isBrowsing)
        {
            // ValidateRowsAlt scans detailTable2 for the given column key. A non-empty return is
            // the offending value, which is placed between two message pieces. The check is
            // skipped while browsing.
            duplicateCode = calculator.ValidateRowsAlt(detailTable2, StringTable.ains(1114913729));
            if (!string.IsNullOrEmpty(duplicateCode))
            {
                message = StringTable.ains(1115474245) + duplicateCode + StringTable.ains(1115439878);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return result;
            }
        }
        // saveTime starts at the clock time, but both branches replace it before it is written
        // anywhere.
        saveTime = DateTime.Now;
        Int32 counter;
        counter = 0;
        ArrayList rateTiers;
        rateTiers = new ArrayList();

        // One RateTier is built per grid row from three columns: Code, altr and alts. The list
        // goes to validator.CalculateFee together with the balance when the header is written.
        foreach (DataRow tierRow in lines.Rows)
        {
            FeeCalculator.RateTier tier = new FeeCalculator.RateTier();
            tier.Code = ValueConverter.ToText(tierRow[StringTable.ains(1114663675)]);
            tier.altr = ValueConverter.ToText(tierRow[StringTable.ains(1114663403)]);
            tier.alts = ValueConverter.ToDecimal(tierRow[StringTable.ains(1114679962)]);
            rateTiers.Add(tier);
        }

        if (editMode == ValueConverter.EditMode.New)
        {
            // When the number box, upper-cased, equals a fixed StringTable value, LoadCode refills
            // it and entryNo is read again. The duplicate checks below then test the newly loaded
            // number; in Edit mode the same value refuses the save instead.
            if (((DevExpress.XtraEditors.BaseEdit)searchBox).Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                LoadCode();
                entryNo = ((DevExpress.XtraEditors.BaseEdit)searchBox).Text.Trim();
            }
            // The number must be free under both companyCode and headerKey; status 1 from either
            // one refuses the save with the same message.
            status = dataAccess.RecordExists(companyCode, StringTable.ains(1114679816), entryNo);
            if (status == 1)
            {
                message = string.Format(StringTable.ains(1114698582), entryNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((System.Windows.Forms.Control)searchBox).Focus();
                return result;
            }
            status = dataAccess.RecordExists(headerKey, StringTable.ains(1114679816), entryNo);
            if (status == 1)
            {
                message = string.Format(StringTable.ains(1114698582), entryNo);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((System.Windows.Forms.Control)searchBox).Focus();
                return result;
            }
            // With an editable date picker, saveTime keeps the picker's day and takes hours,
            // minutes and seconds from the local clock. A read-only picker uses GetDatabaseTime
            // instead.
            if (!documentDate.Properties.ReadOnly)
            {
                saveTime = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, documentDate.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                saveTime = balanceCalculator.GetDatabaseTime();
            }

            // FindLaterDate checks entryTable against saveTime. A non-empty text refuses the save:
            // errorMessage always receives it, but the box appears only when showMessages is set.
            if (ValueConverter.HasRows(lines))
            {
                string periodMessage = allocationService.FindLaterDate(entryTable, saveTime);
                if (!periodMessage.Equals(String.Empty))
                {
                    message = periodMessage;
                    errorMessage = message;
                    if (showMessages)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return result;
                }
            }
            // BuildRateMessageByType scans the grid lines at saveTime and is handled the same way:
            // any text refuses, and the box follows showMessages.
            message = allocationService.BuildRateMessageByType(lines, saveTime, StringTable.ains(1114680248));
            if (!message.Equals(String.Empty))
            {
                errorMessage = message;
                if (showMessages)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return result;
            }
            // This single writer collects every command of the save. Reset followed by an Insert
            // on companyCode opens the header command that the SetValue calls fill.
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();
            writer.Begin(RecordWriter3.BatchAction.Insert, companyCode);
            writer.SetValue(StringTable.ains(1114679816), entryNo);
            writer.SetValue(StringTable.ains(1114698511), currencyBox.EditValue);
            writer.SetValue(StringTable.ains(1115362039), currencyCombo.EditValue);
            writer.SetValue(StringTable.ains(1114686090), saveTime);
            writer.SetValue(StringTable.ains(1114682231), branchCode);
            writer.SetValue(StringTable.ains(1114698741), accountLookup.EditValue);
            // The customer and the three pending values are set only when non-blank, so the insert
            // leaves those columns out otherwise.
            if (!System.Convert.ToString(customerLookup.EditValue).Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386425), customerLookup.EditValue);
            }
            if (!pendingName.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386409), pendingName);
            }
            if (!pendingType.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386586), pendingType);
            }
            if (!pendingNote.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386571), pendingNote);
            }
            writer.SetValue(StringTable.ains(1114681173), taxCombo.EditValue);
            writer.SetValue(StringTable.ains(1114698528), netAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1114686122), noteEdit.EditValue.ToString());
            writer.SetValue(StringTable.ains(1115372513), rate);
            writer.SetValue(StringTable.ains(1115372433), quantityTotal);
            writer.SetValue(StringTable.ains(1114645807), grossAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115417659), discountPercentEdit.EditValue);
            writer.SetValue(StringTable.ains(1115077453), freightBox.EditValue);
            writer.SetValue(StringTable.ains(1114760759), taxBox.EditValue);
            writer.SetValue(StringTable.ains(1115372422), adjustmentEdit.EditValue);
            writer.SetValue(StringTable.ains(1115372470), balanceEdit.EditValue);
            writer.SetValue(StringTable.ains(1114698696), statusBox.EditValue);
            // This timestamp is the clock at queue time, separate from saveTime, which may carry
            // the picker's day.
            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            writer.SetValue(StringTable.ains(1115473676), captionDate);
            writer.SetValue(StringTable.ains(1115372455), captionCode);
            writer.SetValue(StringTable.ains(1115386620), captionName);
            writer.SetValue(StringTable.ains(1115461971), captionType);
            writer.SetValue(StringTable.ains(1115473727), captionQty);
            writer.SetValue(StringTable.ains(1114914816), captionUnit);
            writer.SetValue(StringTable.ains(1115461955), captionPrice);
            writer.SetValue(StringTable.ains(1115434017), captionTotal);
            writer.SetValue(StringTable.ains(1115386592), captionTax);
            writer.SetValue(StringTable.ains(1115418057), cardBox.EditValue);
            writer.SetValue(StringTable.ains(1115473697), bankEdit.EditValue);
            writer.SetValue(StringTable.ains(1114914940), cashBox.EditValue);
            // These four amounts are stored individually here. They are summed later for the two
            // detail journal lines written after the tax call.
            writer.SetValue(StringTable.ains(1115386729), firstDiscountAmount);
            writer.SetValue(StringTable.ains(1115386727), secondDiscountAmount);
            writer.SetValue(StringTable.ains(1115386645), grossAmount);
            writer.SetValue(StringTable.ains(1115386627), fourthDiscountAmount);
            writer.SetValue(StringTable.ains(1115417890), messageKey);
            writer.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            writer.SetValue(StringTable.ains(1114928486), ValueConverter.GetMachineName());
            // The fee is negated before storage. If CalculateFee returns 12.5, the column receives
            // -12.5.
            writer.SetValue(StringTable.ains(1114858985), validator.CalculateFee(saveTime, accountLookup.EditValue.ToString(), System.Convert.ToDecimal(balanceEdit.EditValue), rateTiers) * -1);
            writer.SetValue(StringTable.ains(1115149258), amountBox.EditValue);
            writer.SetValue(StringTable.ains(1114887335), modeCombo.EditValue);

            // codeBox text is written only when non-blank; its text is also passed to every
            // warehouse posting below.
            if (!((System.Windows.Forms.Control)codeBox).Text.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115378684), ((System.Windows.Forms.Control)codeBox).Text);
            }
            writer.SetValue(StringTable.ains(1115303207), formatKey);
            // An empty currencyCode2 is written as an explicit null rather than an empty string.
            if (!String.IsNullOrEmpty(currencyCode2))
            {
                writer.SetValue(StringTable.ains(1114773093), currencyCode2);
            }
            else
            {
                writer.SetValue(StringTable.ains(1114773093), null);
            }
            // ErrorDetail was filled by the permission check at the top and is stored only when
            // non-empty.
            if (!string.IsNullOrEmpty(ErrorDetail))
            {
                writer.SetValue(StringTable.ains(1114698643), ErrorDetail);
            }
            // EndCommand closes the header command, and the line inserts and postings follow on
            // the same writer.
            writer.EndCommand();
            if (!isBrowsing)
            {
                ValueConverter.SetProgress(20);
            }
            // Every grid row becomes one insert into lineKey, followed by its postings, so the new
            // entry stores exactly the grid's rows.
            foreach (DataRow line in lines.Rows)
            {
                string commodityNo = ValueConverter.ToText(line[StringTable.ains(1114663675)]);
                string colorNo = ValueConverter.ToText(line[StringTable.ains(1114663655)]);
                decimal qty = ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]);
                string lineBranch = ValueConverter.ToText(line[StringTable.ains(1114682231)]);
                string stockFlag = ValueConverter.ToText(line[StringTable.ains(1114769599)]);
                decimal cost = ValueConverter.ToDecimal(line[StringTable.ains(1114959212)]);
                // The stored line id is the entry number with the row's id text appended. For
                // example, entryNo A10 and row id 3 give A103.
                string lineId = entryNo + ValueConverter.ToText(line[StringTable.ains(1114679833)]);

                writer.Begin(RecordWriter3.BatchAction.Insert, lineKey);
                writer.SetValue(StringTable.ains(1114679833), lineId);
                writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(line[StringTable.ains(1114698683)]));
                writer.SetValue(StringTable.ains(1114679816), entryNo);
                writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(line[StringTable.ains(1114663675)]));
                writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(line[StringTable.ains(1115372148)]));
                writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(line[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(line[StringTable.ains(1114760780)]));
                writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(line[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(line[StringTable.ains(1114760759)]));
                writer.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(line[StringTable.ains(1115372050)]));
                writer.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(line[StringTable.ains(1115346733)]));
                writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(line[StringTable.ains(1115415788)]));
                writer.SetValue(StringTable.ains(1114959212), cost);
                writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(line[StringTable.ains(1115303027)]));
                writer.SetValue(StringTable.ains(1115303243), ValueConverter.ToDecimal(line[StringTable.ains(1115303243)]));
                writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(line[StringTable.ains(1114887458)]));
                writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(line[StringTable.ains(1114771203)]));
                // The code stored under this key is read from a different grid column; an empty
                // value is written as null. The Edit path reads it back from the stored key.
                if (!string.IsNullOrEmpty(ValueConverter.ToText(line[StringTable.ains(1114887174)])))
                {
                    writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(line[StringTable.ains(1114887174)]));
                }
                else
                {
                    writer.SetValue(StringTable.ains(1114773093), null);
                }
                writer.EndCommand();

                // netAmount is the row amount less GetDeductionAmount of that amount, the row's
                // column value and the code. For example, an amount of 200 with a deduction of 30
                // gives 170, and this value is used only by Batch posting.
                decimal netAmount = ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]) - balanceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(line[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(line[StringTable.ains(1114760759)]), ValueConverter.ToText(line[StringTable.ains(1114887174)]));
                decimal pendingQty = ValueConverter.ToDecimal(line[StringTable.ains(1114887407)]);
                // The discount percentage is one header-wide value, read again for every row and
                // passed unchanged to each Batch posting.
                decimal discountPercent = System.Convert.ToDecimal(discountPercentEdit.EditValue);
                // Standard mode posts stock and warehouse quantities per row; Batch mode makes a
                // single urd call with the net amount. Any other posting mode queues no postings
                // for the row.
                if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                {
                    // Only rows whose stockFlag equals the fixed StringTable value get this extra
                    // urd call, which is queued before the quantity postings.
                    if (stockFlag.Equals(StringTable.ains(1114674954)))
                    {
                        balanceCalculator.urd(lineId, entryNo, ValueConverter.ToText(line[StringTable.ains(1115346733)]), branchCode, lineBranch, currencyCombo.EditValue.ToString(), ValueConverter.ToText(line[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]), ValueConverter.ToText(line[StringTable.ains(1114663655)]), cost, ref writer);
                    }
                    // Quantities are posted as positive values here. The Edit path posts the same
                    // calls with negated stored quantities to undo a line.
                    balanceCalculator.PostStockQuantity(commodityNo, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, colorNo, qty, cost, lineBranch, false, ref writer);
                    balanceCalculator.PostWarehouseQuantity(ValueConverter.ToText(line[StringTable.ains(1115346733)]), ((DevExpress.XtraEditors.BaseEdit)codeBox).Text, ValueConverter.ToText(line[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]), ValueConverter.ToText(line[StringTable.ains(1114663655)]), cost, ref writer);
                }
                else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
                {
                    // Batch posting takes its branch value from a row column rather than
                    // branchCode, and passes saveTime, the net amount, the pending quantity and
                    // the discount percentage.
                    string branchNo = ValueConverter.ToText(line[StringTable.ains(1115303027)]);
                    balanceCalculator.urd(lineId, entryNo, branchNo, saveTime, branchCode, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, ValueConverter.ToText(line[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(line[StringTable.ains(1114698715)]), ValueConverter.ToText(line[StringTable.ains(1114663655)]), netAmount, pendingQty, discountPercent, ref writer);
                }
                // counter drives the progress bar; the row count and the 20 to 80 band are passed
                // to UpdateProgress on each row.
                counter = (counter + 1);
                if (!isBrowsing)
                {
                    ValueConverter.UpdateProgress((decimal)lines.Rows.Count, counter, 20, 80);
                }
            }
            // When defaultUnit no longer matches entryNo, BuildUpdateCommand is queued with the
            // old and new numbers on the same writer.
            if (!defaultUnit.Equals(entryNo))
            {
                parameterSource.BuildUpdateCommand(defaultUnit, entryNo, ref writer);
            }

            // Pending changes and allocations are queued after the lines and before the payment
            // and journal commands.
            PostPendingChanges(ref writer);
            PostAllocations(ref writer, entryNo);
            // The bank movement is queued only when hasChanges is set and the bank amount is
            // non-zero. The flag is cleared only after a successful commit, even if no bank amount
            // was posted.
            if (hasChanges.Equals(true))
            {
                // PostPaymentEntry receives the bank amount, the account and currencyBox value,
                // and a fixed StringTable value.
                if (System.Convert.ToDecimal(bankEdit.EditValue) != 0)
                {
                    balanceCalculator.PostPaymentEntry(entryNo, captionQty, saveTime, branchCode, System.Convert.ToDecimal(bankEdit.EditValue), accountLookup.EditValue.ToString(), currencyBox.EditValue.ToString(), StringTable.ains(1115440107), ref writer);
                }
            }
            // When modeCombo shows a fixed StringTable value, freight is zeroed only for the
            // journal call below. The header has already stored freightBox's value.
            if (((System.Windows.Forms.Control)modeCombo).Text.Equals(StringTable.ains(1115022791)))
            {
                freightAmount = 0;
            }
            string noteText = ((DevExpress.XtraEditors.BaseEdit)noteEdit).Text;
            // Three PostEntries calls share the note text and saveTime; each passes its own pair
            // of StringTable values.
            PostEntries(ref writer, noteText, StringTable.ains(1114680627), StringTable.ains(1114675178), saveTime);

            PostEntries(ref writer, noteText, StringTable.ains(1114689329), StringTable.ains(1114675130), saveTime);

            PostEntries(ref writer, noteText, StringTable.ains(1114927692), StringTable.ains(1114675178), saveTime);

            // SaveTotals is queued only for an interactive save.
            if (!isBrowsing)
            {
                SaveTotals(ref writer);
            }
            // Each amount is paired with a caption and a side value, and zero-amount slots pass
            // empty strings or nulls. entryCounter goes by reference, so the call may advance the
            // journal line numbers.
            documentBuilder.WriteEntryLinesWithTax(string.Empty, 0m, string.Empty, ref entryCounter, captionCode, taxAmount, StringTable.ains(1114675178), 0, captionName, adjustmentAmount, StringTable.ains(1114675178), 0, messageKey, captionTax, StringTable.ains(1114675130), 0, captionDate, freightAmount, StringTable.ains(1114675130), 0, captionType, cardAmount, StringTable.ains(1114675130), 0, captionUnit, cashAmount, StringTable.ains(1114675130), 0, captionQty, bankAmount, StringTable.ains(1114675130), 0, string.Empty, 0m, string.Empty, 0, string.Empty, 0m, string.Empty, 0, captionChange, adjustmentAmount, StringTable.ains(1114675178), 0, (string)null, 0m, (string)null, 0, entryNo, StringTable.ains(1114674994), saveTime, StringTable.ains(1114679482), noteText, System.Convert.ToString(currencyBox.EditValue), System.Convert.ToString(taxCombo.EditValue), System.Convert.ToDecimal(netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, branchCode, ref writer);
            // The counter is bumped between the calls so each detail line gets its own number.
            entryCounter += 1;
            // Both detail lines carry the same discount sum under different side values. For
            // example, 2 + 1 + 10 + 0.5 gives 13.5 on each line.
            documentBuilder.WriteDetailLinesA(captionPrice, firstDiscountAmount + secondDiscountAmount + grossAmount + fourthDiscountAmount, StringTable.ains(1114675130), entryCounter, entryNo, StringTable.ains(1114674994), saveTime, StringTable.ains(1114679482), noteText, System.Convert.ToString(currencyBox.EditValue), System.Convert.ToString(taxCombo.EditValue), System.Convert.ToDecimal(netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            entryCounter += 1;
            documentBuilder.WriteDetailLinesA(captionTotal, firstDiscountAmount + secondDiscountAmount + grossAmount + fourthDiscountAmount, StringTable.ains(1114675178), entryCounter, entryNo, StringTable.ains(1114674994), saveTime, StringTable.ains(1114679482), noteText, System.Convert.ToString(currencyBox.EditValue), System.Convert.ToString(taxCombo.EditValue), System.Convert.ToDecimal(netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);

            // entryCounter is reset after queueing but before Execute, so numbering restarts at
            // zero for the next save whether or not this commit succeeds.
            entryCounter = 0;

            // Execute runs the whole queue. Status 0 means success, and detail carries the failure
            // text otherwise.
            status = writer.Execute(out detail);
            writer = null;

            if (status == 0)
            {
                // The audit entry is written only for an interactive save and records ErrorDetail.
                if (!isBrowsing)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, branchCode, StringTable.ains(1115440102), string.Empty, entryNo, NoOpHelper.AuditSource.NewRecord, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, ErrorDetail);
                }

                // Under the Reviewer license level the change is recorded with entryNo as both
                // numbers, since a new entry has no earlier one.
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Reviewer)
                {
                    SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
                    approval.RecordChange(branchCode, editMode, entryNo, entryNo);
                }

                // These fields become the baseline for the next save. Edit checks compare the
                // currency with lastCode, and the number and date with defaultUnit and entryDate.
                hasChanges = false;
                defaultUnit = entryNo;
                lastCode = ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text;
                entryDate = documentDate.DateTime;
                if (!isBrowsing)
                {
                    // The record is reloaded from storage only for an interactive save.
                    LoadRecord(entryNo);
                }
                // The success text always goes to errorMessage. The year warning is appended only
                // to the displayed box, and only when showMessages is set and the save is
                // interactive.
                message = string.Format(StringTable.ains(1114697822), entryNo);
                errorMessage = message;
                if (showMessages)
                {
                    if (!isBrowsing)
                    {
                        string periodNotice = allocationService.BuildYearWarning(saveTime);
                        if (!periodNotice.Equals(String.Empty))
                        {
                            message += periodNotice;
                        }
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // After success the form moves to View mode and the buttons and clock display are
                // refreshed.
                editMode = ValueConverter.EditMode.View;
                ApplyModeButtons();
                ShowCurrentTime(null, null);
                if (!isBrowsing)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                result = 0;
            }
            else
            {
                // A status of -2 switches editMode to Edit, so the next call to SaveEntry takes
                // the Edit branch. Here the failure box is shown whatever showMessages says.
                if (status == -2)
                {
                    editMode = ValueConverter.EditMode.Edit;
                }
                result = 1;
                errorMessage = detail;

                message = string.Format(StringTable.ains(1115366870), entryNo);
                ErrorReporter.Show(message, detail);
            }
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            // Approval is requested for defaultUnit before any other Edit check; a Rejected result
            // returns -1 with no message from this method.
            SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
            if (approval.RequestApproval(this, branchCode, editMode, defaultUnit) == SessionStateHolder.ApprovalResult.Rejected)
            {
                return result;
            }
            // The same fixed value that triggers LoadCode for a new entry refuses an edit, and the
            // box is skipped while browsing.
            if (((DevExpress.XtraEditors.BaseEdit)searchBox).Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                message = string.Format(StringTable.ains(1114697783), entryNo);
                errorMessage = message;
                if (!isBrowsing)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.Control)searchBox).Focus();
                }

                return result;
            }
            // A status of 0 means the stored record no longer exists. The form is cleared (Locked)
            // instead of re-inserting it.
            status = dataAccess.RecordExists(companyCode, StringTable.ains(1114679816), defaultUnit);
            // After switching to Locked the buttons are refreshed and -1 returned, so nothing is
            // queued.
            if (status == 0)
            {
                message = string.Format(StringTable.ains(1114697974), defaultUnit);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                editMode = ValueConverter.EditMode.Locked;
                ApplyModeButtons();
                return result;
            }
            // Renumbering requires the new number to be free under both companyCode and headerKey,
            // exactly as for a new entry.
            if (!entryNo.Equals(defaultUnit))
            {
                status = dataAccess.RecordExists(companyCode, StringTable.ains(1114679816), entryNo);
                if (status == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), entryNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.Control)searchBox).Focus();
                    return result;
                }
                status = dataAccess.RecordExists(headerKey, StringTable.ains(1114679816), entryNo);
                if (status == 1)
                {
                    message = string.Format(StringTable.ains(1114698582), entryNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.Control)searchBox).Focus();
                    return result;
                }
                // When HasRows reports rows, renumbering is refused and searchBox gets defaultUnit
                // back, so the number only changes when HasRows is false.
                if (ValueConverter.HasRows(lines))
                {
                    message = string.Format(StringTable.ains(1115378914), entryNo);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ((System.Windows.Forms.Control)searchBox).Focus();
                    ((System.Windows.Forms.Control)searchBox).Text = defaultUnit;
                    return result;
                }
            }
            // Unlike the New path, an edit keeps the picker's full date and time instead of taking
            // the hour from the clock.
            saveTime = new DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, documentDate.DateTime.Day, documentDate.DateTime.Hour, documentDate.DateTime.Minute, documentDate.DateTime.Second);
            if (ValueConverter.HasRows(lines))
            {
                string periodMessage = allocationService.FindLaterDate(entryTable, saveTime);
                if (!periodMessage.Equals(String.Empty))
                {
                    message = periodMessage;
                    errorMessage = message;
                    if (showMessages)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    return result;
                }
            }
            message = allocationService.BuildRateMessageByType(lines, saveTime, StringTable.ains(1114680248));
            if (!message.Equals(String.Empty))
            {
                errorMessage = message;
                if (showMessages)
                {
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return result;
            }
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();
            // This is an Update on companyCode; the WHERE clause added at the end targets the old
            // number so a renamed entry is changed in place.
            writer.Begin(RecordWriter3.BatchAction.Update, companyCode);
            writer.SetValue(StringTable.ains(1114679816), entryNo);
            writer.SetValue(StringTable.ains(1114686090), saveTime);
            writer.SetValue(StringTable.ains(1114682231), branchCode);
            writer.SetValue(StringTable.ains(1114698741), accountLookup.EditValue);
            // A blank customer is written as null so an update clears it. The three pending values
            // have no null branch, so a blank one is simply not set.
            if (!System.Convert.ToString(customerLookup.EditValue).Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386425), customerLookup.EditValue);
            }
            else
            {
                writer.SetValue(StringTable.ains(1115386425), null);
            }

            if (!pendingName.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386409), pendingName);
            }
            if (!pendingType.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386586), pendingType);
            }
            if (!pendingNote.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115386571), pendingNote);
            }
            writer.SetValue(StringTable.ains(1114681173), taxCombo.EditValue);
            writer.SetValue(StringTable.ains(1114698528), netAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115362039), currencyCombo.EditValue);
            writer.SetValue(StringTable.ains(1114686122), noteEdit.EditValue.ToString());
            writer.SetValue(StringTable.ains(1115372513), rate);
            writer.SetValue(StringTable.ains(1115372433), quantityTotal);
            writer.SetValue(StringTable.ains(1114645807), grossAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115417659), discountPercentEdit.EditValue);
            writer.SetValue(StringTable.ains(1115077453), freightBox.EditValue);
            writer.SetValue(StringTable.ains(1114760759), taxBox.EditValue);
            writer.SetValue(StringTable.ains(1115372422), adjustmentEdit.EditValue);
            writer.SetValue(StringTable.ains(1115372470), balanceEdit.EditValue);
            // Status and the timestamp are set only for an interactive save, and the status uses a
            // different column key from the insert path.
            if (!isBrowsing)
            {
                writer.SetValue(StringTable.ains(1114698111), statusBox.EditValue);
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            }

            writer.SetValue(StringTable.ains(1115473676), captionDate);
            writer.SetValue(StringTable.ains(1115372455), captionCode);
            writer.SetValue(StringTable.ains(1115386620), captionName);
            writer.SetValue(StringTable.ains(1115461971), captionType);
            writer.SetValue(StringTable.ains(1115473727), captionQty);
            writer.SetValue(StringTable.ains(1114914816), captionUnit);
            writer.SetValue(StringTable.ains(1115461955), captionPrice);
            writer.SetValue(StringTable.ains(1115434017), captionTotal);
            writer.SetValue(StringTable.ains(1115386592), captionTax);
            writer.SetValue(StringTable.ains(1115418057), cardBox.EditValue);
            writer.SetValue(StringTable.ains(1115473697), bankEdit.EditValue);
            writer.SetValue(StringTable.ains(1114914940), cashBox.EditValue);
            writer.SetValue(StringTable.ains(1115386729), firstDiscountAmount);
            writer.SetValue(StringTable.ains(1115386727), secondDiscountAmount);
            writer.SetValue(StringTable.ains(1115386645), grossAmount);
            writer.SetValue(StringTable.ains(1115386627), fourthDiscountAmount);
            writer.SetValue(StringTable.ains(1115417890), messageKey);
            // The fee is recomputed only when the save is neither a forced reload nor a browsing
            // save.
            if (!forceReload && !isBrowsing)
            {
                writer.SetValue(StringTable.ains(1114858985), validator.CalculateFee(saveTime, accountLookup.EditValue.ToString(), System.Convert.ToDecimal(balanceEdit.EditValue), rateTiers) * -1);
            }

            writer.SetValue(StringTable.ains(1115149258), amountBox.EditValue);
            writer.SetValue(StringTable.ains(1114887335), modeCombo.EditValue);
            if (!((System.Windows.Forms.Control)codeBox).Text.Trim().Equals(String.Empty))
            {
                writer.SetValue(StringTable.ains(1115378684), ((System.Windows.Forms.Control)codeBox).Text);
            }
            writer.SetValue(StringTable.ains(1115303207), formatKey);
            if (!String.IsNullOrEmpty(currencyCode2))
            {
                writer.SetValue(StringTable.ains(1114773093), currencyCode2);
            }
            else
            {
                writer.SetValue(StringTable.ains(1114773093), null);
            }
            if (!string.IsNullOrEmpty(ErrorDetail))
            {
                writer.SetValue(StringTable.ains(1114698643), ErrorDetail);
            }
            // The header row is found by its old number. For example, renaming A10 to A11 matches
            // A10 and writes A11 into the number column.
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), defaultUnit, String.Empty);
            writer.EndCommand();
            if (!isBrowsing)
            {
                ValueConverter.SetProgress(20);
            }

            string query = StringTable.ains(1115440056);
            DataTable savedLines;
            savedLines = null;
            // The stored lines are read through the same writer, using the old number as the
            // parameter. Any non-zero failure count returns before commit, and the queued header
            // update is discarded with the writer.
            writer.Begin(RecordWriter3.BatchAction.Select);
            writer.SetSql(query);
            writer.SetValue(StringTable.ains(1114679816), defaultUnit);
            if (writer.Run(ref savedLines) > 0)
            {
                return result;
            }

            // The loops below run only when the stored lines were read; a null result skips all
            // line reconciliation.
            counter = 0;
            if (savedLines != null)
            {
                // Each stored line whose id is missing from the grid is undone and deleted, while
                // lines still present are handled in the next loop.
                foreach (DataRow savedRow in savedLines.Rows)
                {
                    string savedId = ValueConverter.ToText(savedRow[StringTable.ains(1114679833)]);
                    string savedBranch = ValueConverter.ToText(savedRow[StringTable.ains(1114682231)]);
                    if (ValueConverter.FindRowIndex(lines, StringTable.ains(1114679833), savedId) == -1)
                    {
                        // savedLine is looked up again in the same stored table by id, so the
                        // quantity, color and cost come from the stored line.
                        DataRow savedLine = ValueConverter.FindRow(savedLines, StringTable.ains(1114679833), savedId);
                        // PostDetails is queued first with the stored line's id, before the
                        // reversals and the delete.
                        PostDetails(ValueConverter.ToText(savedRow[StringTable.ains(1114679833)]), ref writer);
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            // Stored quantities are negated to undo the line. A stored 5 is posted
                            // as -5 to the warehouse and as -5 to stock.
                            balanceCalculator.PostWarehouseQuantity(ValueConverter.ToText(savedRow[StringTable.ains(1115346733)]), ((DevExpress.XtraEditors.BaseEdit)codeBox).Text, ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(savedLine[StringTable.ains(1114698715)]) * -1, ValueConverter.ToText(savedLine[StringTable.ains(1114663655)]), ValueConverter.ToDecimal(savedLine[StringTable.ains(1114959212)]), ref writer);
                            // lastCode, the currency the line was saved with, is used for the
                            // stock reversal rather than the combo's current text.
                            balanceCalculator.PostStockQuantity(ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), lastCode, ValueConverter.ToText(savedRow[StringTable.ains(1114663655)]), decimal.MinusOne * ValueConverter.ToDecimal(savedRow[StringTable.ains(1114698715)]), ValueConverter.ToDecimal(savedRow[StringTable.ains(1114959212)]), savedBranch, false, ref writer);
                            balanceCalculator.urd(savedId, ValueConverter.ToText(savedRow[StringTable.ains(1114679816)]), ValueConverter.ToText(savedRow[StringTable.ains(1115346733)]), ValueConverter.ToText(savedRow[StringTable.ains(1114663675)]), ref writer);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
                        {
                            // The stored net amount takes its deduction inputs from stored
                            // columns, including the code saved with the line.
                            decimal savedNet = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114666594)]) - balanceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(savedRow[StringTable.ains(1114666594)]), ValueConverter.ToDecimal(savedRow[StringTable.ains(1114887345)]), ValueConverter.ToText(savedRow[StringTable.ains(1114773093)]));
                            decimal savedPending = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114887407)]);
                            string savedColor = ValueConverter.ToText(savedRow[StringTable.ains(1114663403)]);
                            string savedStore = ValueConverter.ToText(savedRow[StringTable.ains(1114663214)]);
                            decimal savedQty = ValueConverter.ToDecimal(savedRow[StringTable.ains(1114679962)]);
                            string savedCode = ValueConverter.ToText(savedRow[StringTable.ains(1115378684)]);

                            // Batch reversal passes the stored values together with lastCode as
                            // the old currency.
                            balanceCalculator.urd(savedCode, savedId, entryNo, lastCode, savedStore, savedQty, savedColor, savedNet, savedPending, ref writer);
                        }

                        // The line row is deleted by id after its postings are queued.
                        writer.Begin(RecordWriter3.BatchAction.Delete, lineKey);
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), savedId, String.Empty);
                        writer.EndCommand();
                    }
                }
            }

            // Each grid row is dispatched on a row-state column compared with three fixed
            // StringTable values; any other value falls to the last branch.
            if (savedLines != null)
            {
                counter = 0;
                foreach (DataRow row in lines.Rows)
                {
                    string rowId = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                    if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                    {
                        // The stored copy of the row is found by its id and supplies the old
                        // commodity, color, quantity and cost to reverse.
                        DataRow previous = ValueConverter.FindRow(savedLines, StringTable.ains(1114679833), rowId);
                        string previousCommodity = ValueConverter.ToText(previous[StringTable.ains(1114663675)]);
                        string commodity = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string previousColor = ValueConverter.ToText(previous[StringTable.ains(1114663655)]);
                        string color = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal previousQty = ValueConverter.ToDecimal(previous[StringTable.ains(1114698715)]);
                        decimal qty = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string stockFlag = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        decimal previousCost = ValueConverter.ToDecimal(previous[StringTable.ains(1114959212)]);
                        decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);

                        // This branch rewrites the whole line row, matched by the grid's id as it
                        // stands without adding the entry prefix.
                        writer.Begin(RecordWriter3.BatchAction.Update, lineKey);
                        writer.SetValue(StringTable.ains(1114679833), rowId);
                        writer.SetValue(StringTable.ains(1114679816), entryNo);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        writer.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                        writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        writer.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                        writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        writer.SetValue(StringTable.ains(1114959212), cost);
                        writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));
                        writer.SetValue(StringTable.ains(1115303243), ValueConverter.ToDecimal(row[StringTable.ains(1115303243)]));
                        writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                        {
                            writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            writer.SetValue(StringTable.ains(1114773093), null);
                        }

                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), rowId, String.Empty);
                        writer.EndCommand();
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            if (stockFlag.Equals(StringTable.ains(1114674954)))
                            {
                                balanceCalculator.urd(rowId, entryNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), branchCode, rowBranch, currencyCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), cost, ref writer);
                            }
                            // The old movement is reversed and the new one posted in one call. For
                            // example, previous quantity 5 and new quantity 8 post -5 under
                            // lastCode, then +8 under the current currency.
                            balanceCalculator.ReverseAndPostMovement(previousCommodity, lastCode, previousColor, decimal.MinusOne * previousQty, previousCost, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, color, qty, cost, rowBranch, false, ref writer);
                            // The warehouse is handled in two calls, first the negated stored
                            // quantity and then the new quantity, so a net change of +3 in the
                            // example above results.
                            balanceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), ((DevExpress.XtraEditors.BaseEdit)codeBox).Text, previousCommodity, previousQty * Decimal.MinusOne, previousColor, previousCost, ref writer);
                            balanceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), ((DevExpress.XtraEditors.BaseEdit)codeBox).Text, commodity, qty, color, cost, ref writer);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
                        {
                            // The previous net amount takes the tax code from the stored line, not
                            // from the current row.
                            decimal previousNet = ValueConverter.ToDecimal(previous[StringTable.ains(1114663786)]) - balanceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(previous[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(previous[StringTable.ains(1114760759)]), ValueConverter.ToText(previous[StringTable.ains(1114773093)]));
                            decimal previousPending = ValueConverter.ToDecimal(previous[StringTable.ains(1114887407)]);
                            // The current net amount uses the grid's code column, while the
                            // previous net above uses the stored one.
                            decimal net = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - balanceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                            decimal pending = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            string rowStore = ValueConverter.ToText(row[StringTable.ains(1115346733)]);

                            // Batch posting gets old and new quantity, color, net amount and
                            // pending values in a single call.
                            balanceCalculator.urd(rowId, entryNo, rowStore, commodity, lastCode, previousQty, previousColor, previousNet, previousPending, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, qty, color, net, pending, ref writer);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        // This branch inserts the row as new: same column set and id prefixing as
                        // the New path, followed by its postings.
                        string commodityNo = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                        string colorNo = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal qty = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string stockFlag = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        // A new row's id is the entry number followed by the row's id text,
                        // matching the ids the New path creates.
                        string newId = entryNo + ValueConverter.ToText(row[StringTable.ains(1114679833)]);

                        writer.Begin(RecordWriter3.BatchAction.Insert, lineKey);
                        writer.SetValue(StringTable.ains(1114679833), newId);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        writer.SetValue(StringTable.ains(1114679816), entryNo);
                        writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(row[StringTable.ains(1114663675)]));
                        writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                        writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(row[StringTable.ains(1115372148)]));
                        writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(row[StringTable.ains(1114663655)]));
                        writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]));
                        writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(row[StringTable.ains(1114760780)]));
                        writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]));
                        writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]));
                        writer.SetValue(StringTable.ains(1114681700), System.DateTime.Now);
                        writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(row[StringTable.ains(1115372050)]));
                        writer.SetValue(StringTable.ains(1115346733), ValueConverter.ToText(row[StringTable.ains(1115346733)]));
                        writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(row[StringTable.ains(1115415788)]));
                        writer.SetValue(StringTable.ains(1114959212), cost);
                        writer.SetValue(StringTable.ains(1115303027), ValueConverter.ToText(row[StringTable.ains(1115303027)]));
                        writer.SetValue(StringTable.ains(1115303243), ValueConverter.ToDecimal(row[StringTable.ains(1115303243)]));
                        writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(row[StringTable.ains(1114887458)]));
                        writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(row[StringTable.ains(1114771203)]));
                        if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.ains(1114887174)])))
                        {
                            writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                        }
                        else
                        {
                            writer.SetValue(StringTable.ains(1114773093), null);
                        }
                        writer.EndCommand();
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            if (stockFlag.Equals(StringTable.ains(1114674954)))
                            {
                                balanceCalculator.urd(newId, entryNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), branchCode, rowBranch, currencyCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), cost, ref writer);
                            }
                            balanceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), ((DevExpress.XtraEditors.BaseEdit)codeBox).Text, ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), cost, ref writer);
                            balanceCalculator.PostStockQuantity(commodityNo, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, colorNo, qty, cost, rowBranch, false, ref writer);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
                        {
                            decimal net = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - balanceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                            decimal pending = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            decimal discountPercent = System.Convert.ToDecimal(discountPercentEdit.EditValue);
                            balanceCalculator.urd(newId, entryNo, ValueConverter.ToText(row[StringTable.ains(1115303027)]), saveTime, branchCode, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), net, pending, discountPercent, ref writer);
                        }
                    }
                    else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115302977)))
                    {
                        // This branch queues no line-row command; it only repeats the postings for
                        // the row as it stands.
                        string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string stockFlag = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);
                        if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard)
                        {
                            if (stockFlag.Equals(StringTable.ains(1114674954)))
                            {
                                balanceCalculator.urd(rowId, entryNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), branchCode, rowBranch, currencyCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), cost, ref writer);
                            }
                            balanceCalculator.PostWarehouseQuantity(ValueConverter.ToText(row[StringTable.ains(1115346733)]), ((DevExpress.XtraEditors.BaseEdit)codeBox).Text, ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), cost, ref writer);
                        }
                        else if (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Batch)
                        {
                            decimal net = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]) - balanceCalculator.GetDeductionAmount(ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]), ValueConverter.ToDecimal(row[StringTable.ains(1114760759)]), ValueConverter.ToText(row[StringTable.ains(1114887174)]));
                            decimal pending = ValueConverter.ToDecimal(row[StringTable.ains(1114887407)]);
                            decimal discountPercent = System.Convert.ToDecimal(discountPercentEdit.EditValue);
                            balanceCalculator.urd(rowId, entryNo, ValueConverter.ToText(row[StringTable.ains(1115303027)]), saveTime, branchCode, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, ValueConverter.ToText(row[StringTable.ains(1114663214)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), net, pending, discountPercent, ref writer);
                        }
                    }
                    else
                    {
                        // Every remaining row is treated as existing: it must have a stored copy
                        // under the same id.
                        DataRow previous = ValueConverter.FindRow(savedLines, StringTable.ains(1114679833), rowId);
                        string stockFlag = ValueConverter.ToText(row[StringTable.ains(1114769599)]);
                        string previousCommodity = ValueConverter.ToText(previous[StringTable.ains(1114663675)]);
                        string previousColor = ValueConverter.ToText(previous[StringTable.ains(1114663655)]);
                        string color = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                        decimal previousQty = ValueConverter.ToDecimal(previous[StringTable.ains(1114698715)]);
                        decimal qty = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                        string rowBranch = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        decimal previousCost = ValueConverter.ToDecimal(previous[StringTable.ains(1114959212)]);
                        decimal cost = ValueConverter.ToDecimal(row[StringTable.ains(1114959212)]);

                        // Only the integer column is rewritten for such a row; the other columns
                        // keep their stored values.
                        writer.Begin(RecordWriter3.BatchAction.Update, lineKey);
                        writer.SetValue(StringTable.ains(1114679833), rowId);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(row[StringTable.ains(1114698683)]));
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), rowId, String.Empty);
                        writer.EndCommand();

                        // When the currency changed since the last save, the row's stock is moved
                        // from lastCode to the current currency.
                        if (!lastCode.Equals(((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text))
                        {
                            balanceCalculator.ReverseAndPostMovement(previousCommodity, lastCode, previousColor, decimal.MinusOne * previousQty, previousCost, ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text, color, qty, cost, rowBranch, false, ref writer);
                        }

                        // When the date or the number differs from the saved baseline, flagged
                        // rows get the urd call again, but only in Standard posting mode.
                        if (!entryDate.Equals(documentDate.DateTime) || !defaultUnit.Equals(((DevExpress.XtraEditors.BaseEdit)searchBox).Text))
                        {
                            if (stockFlag.Equals(StringTable.ains(1114674954)) && (AppSettings.DocumentPostingMode == AppSettings.PostingMode.Standard))
                            {
                                balanceCalculator.urd(rowId, entryNo, ValueConverter.ToText(row[StringTable.ains(1115346733)]), branchCode, rowBranch, currencyCombo.EditValue.ToString(), ValueConverter.ToText(row[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]), ValueConverter.ToText(row[StringTable.ains(1114663655)]), cost, ref writer);
                            }
                        }
                    }

                    // Progress uses the grid's row count, so deleted stored lines do not advance
                    // the bar.
                    counter = (counter + 1);
                    if (!isBrowsing)
                    {
                        ValueConverter.UpdateProgress((decimal)lines.Rows.Count, counter, 20, 80);
                    }
                }
            }
            savedLines = null;
            // The renumbering update is queued after the line work, using the old and new numbers.
            if (!defaultUnit.Equals(entryNo))
            {
                parameterSource.BuildUpdateCommand(defaultUnit, entryNo, ref writer);
            }

            PostPendingChanges(ref writer);
            PostAllocations(ref writer, entryNo);

            // With hasChanges set, payment entries under the old number are removed first. A fresh
            // one is then queued under entryNo when the bank amount is non-zero.
            if (hasChanges.Equals(true))
            {
                balanceCalculator.RemovePaymentEntries(defaultUnit, branchCode, ref writer);

                if (System.Convert.ToDecimal(bankEdit.EditValue) != 0)
                {
                    balanceCalculator.PostPaymentEntry(entryNo, captionQty, saveTime, branchCode, System.Convert.ToDecimal(bankEdit.EditValue), accountLookup.EditValue.ToString(), currencyBox.EditValue.ToString(), StringTable.ains(1115440107), ref writer);
                }
            }
            if (!isBrowsing)
            {
                // Progress jumps to 100 before the journal commands are queued and again after a
                // successful commit.
                ValueConverter.SetProgress(100);
            }
            // The header call receives the old number and is queued before the journal lines are
            // rebuilt under entryNo.
            documentBuilder.WriteHeader(defaultUnit, ref writer);

            // As on the New path, the freight is zeroed only for the journal call while the header
            // keeps freightBox's value.
            if (((DevExpress.XtraEditors.BaseEdit)modeCombo).Text.Equals(StringTable.ains(1115022791)))
            {
                freightAmount = 0;
            }

            string noteText = ((DevExpress.XtraEditors.BaseEdit)noteEdit).Text;
            PostEntries(ref writer, noteText, StringTable.ains(1114680627), StringTable.ains(1114675178), saveTime);

            PostEntries(ref writer, noteText, StringTable.ains(1114689329), StringTable.ains(1114675130), saveTime);

            PostEntries(ref writer, noteText, StringTable.ains(1114927692), StringTable.ains(1114675178), saveTime);

            if (!isBrowsing)
            {
                SaveTotals(ref writer);
            }
            // The journal block matches the New path call for call, including the entryCounter
            // steps and the final reset to zero.
            documentBuilder.WriteEntryLinesWithTax(string.Empty, 0m, string.Empty, ref entryCounter, captionCode, taxAmount, StringTable.ains(1114675178), 0, captionName, adjustmentAmount, StringTable.ains(1114675178), 0, messageKey, captionTax, StringTable.ains(1114675130), 0, captionDate, freightAmount, StringTable.ains(1114675130), 0, captionType, cardAmount, StringTable.ains(1114675130), 0, captionUnit, cashAmount, StringTable.ains(1114675130), 0, captionQty, bankAmount, StringTable.ains(1114675130), 0, string.Empty, 0m, string.Empty, 0, string.Empty, 0m, string.Empty, 0, captionChange, adjustmentAmount, StringTable.ains(1114675178), 0, (string)null, 0m, (string)null, 0, entryNo, StringTable.ains(1114674994), saveTime, StringTable.ains(1114679482), noteText, System.Convert.ToString(currencyBox.EditValue), System.Convert.ToString(taxCombo.EditValue), System.Convert.ToDecimal(netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, branchCode, ref writer);
            entryCounter += 1;
            documentBuilder.WriteDetailLinesA(captionPrice, firstDiscountAmount + secondDiscountAmount + grossAmount + fourthDiscountAmount, StringTable.ains(1114675130), entryCounter, entryNo, StringTable.ains(1114674994), saveTime, StringTable.ains(1114679482), noteText, System.Convert.ToString(currencyBox.EditValue), System.Convert.ToString(taxCombo.EditValue), System.Convert.ToDecimal(netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            entryCounter += 1;
            documentBuilder.WriteDetailLinesA(captionTotal, firstDiscountAmount + secondDiscountAmount + grossAmount + fourthDiscountAmount, StringTable.ains(1114675178), entryCounter, entryNo, StringTable.ains(1114674994), saveTime, StringTable.ains(1114679482), noteText, System.Convert.ToString(currencyBox.EditValue), System.Convert.ToString(taxCombo.EditValue), System.Convert.ToDecimal(netAmountEdit.EditValue), JournalWriter3.SettingKeyTwo, string.Empty, ref writer);
            entryCounter = 0;

            // Nothing queued since the writer was created is written until this Execute; status 0
            // means success.
            status = writer.Execute(out detail);
            writer = null;
            if (status == 0)
            {
                if (!isBrowsing)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, branchCode, StringTable.ains(1115439443), string.Empty, entryNo, NoOpHelper.AuditSource.UpdateRecord, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, System.Windows.Forms.Application.ProductVersion, ErrorDetail);
                }

                // Order matters here: defaultUnit still holds the old number and editMode is still
                // Edit, because both are overwritten just below.
                if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Reviewer)
                {
                    approval.RecordChange(branchCode, editMode, entryNo, defaultUnit);
                }

                // The baseline is refreshed so the next edit compares against this save's number,
                // currency and date.
                hasChanges = false;
                defaultUnit = entryNo;
                lastCode = ((DevExpress.XtraEditors.BaseEdit)currencyCombo).Text;
                entryDate = documentDate.DateTime;
                if (!isBrowsing)
                {
                    LoadRecord(entryNo);
                }
                message = string.Format(StringTable.ains(1114697822), entryNo);
                errorMessage = message;
                if (showMessages)
                {
                    if (!isBrowsing)
                    {
                        string periodNotice = allocationService.BuildYearWarning(saveTime);
                        if (!periodNotice.Equals(String.Empty))
                        {
                            message += periodNotice;
                        }
                    }
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                editMode = ValueConverter.EditMode.View;
                ApplyModeButtons();
                // The clock display is refreshed only for an interactive save, unlike the New
                // path, which always refreshes it.
                if (!isBrowsing)
                {
                    ShowCurrentTime(null, null);
                }
                if (!isBrowsing)
                {
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                result = 0;
                if (!isBrowsing)
                {
                    ValueConverter.SetProgress(100);
                }
            }
            else
            {
                // On failure this path keeps editMode unchanged with no -2 case, returns the
                // writer's detail, and shows the error only when showMessages is set.
                result = 1;
                message = string.Format(StringTable.ains(1115366870), entryNo);
                errorMessage = detail;
                if (showMessages)
                {
                    ErrorReporter.Show(message, detail);
                }
            }
        }
        // Reaching this return without entering either branch, for example in View mode, still
        // yields -1.
        return result;
    }
}
