/*
 * Validates the document header and its detail grid, then saves the whole document as one batch of
 * commands on a RecordWriter3 that is run once with Execute. A new record is checked for a unique
 * code, inserted with its detail rows, amount and stock postings, payment lines and journal lines.
 * An update rewrites the header, deletes stored detail rows that are gone from the grid, and
 * handles each grid row by its state column. Helper methods and services receive the same writer
 * by reference. The method shares form state with the rest of the class: editMode, recordId,
 * sourceKey, silentMode and currentRowIndex.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DocumentEditForm7 : XtraForm
{

    /// <summary>
    /// Returns -1 when a check stops the save, 0 when the batch runs with status 0, and 1 when
    /// Execute reports any other status. Validation messages appear whether or not showMessages is
    /// set; only the start-date check receives the flag. On success resultMessage gets the
    /// formatted success text, on batch failure it gets the raw error text, and after an early stop
    /// it is usually left empty.
    /// </summary>
    private int SaveDocument(bool showMessages, out string resultMessage)
    {
        // An out parameter must be assigned before any return, and several returns follow
        // immediately.
        resultMessage = string.Empty;
        // The value stays -1 until the batch runs, so every early return reports the same "not
        // saved" code.
        int result = -1;

        // The permission check applies only to updates made interactively on an editable form. As
        // a side effect it fills authorizationNote, which is later written as a header column and
        // passed to the audit entry.
        if (editMode == ValueConverter.EditMode.UpdateRecord && !silentMode && !readOnlyMode && !permissionChecker.CheckPermission(StringTable.ains(1115459159), PermissionChecker.AccessLevel.Modify, true, out authorizationNote))
        {
            return result;
        }

        // The module-open check runs for both new and updated documents, after the permission
        // check.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, isStandalone);
        if (!accessChecker.IsModuleOpen(defaultStatus, StringTable.ains(1114684745), StringTable.ains(1114687429), sourceKey))
        {
            return result;
        }

        string message = string.Empty;
        int status = -1;
        // The code is trimmed once here. In the new-record path it is read again after
        // LoadDocumentNumber may have replaced the text in the box.
        string code = codeEdit.Text.Trim();
        // Placeholder value; each save branch assigns its own document timestamp further down.
        DateTime documentDate = new DateTime();
        DateTime picked = new DateTime();
        int counter;
        DataTable details;
        RecordWriter3 writer;
        DataTable existing;
        string errorText = string.Empty;

        // This check gets showMessages and may write its own text into resultMessage before the
        // method returns.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, showMessages, out resultMessage))
        {
            return result;
        }

        // A code made only of spaces counts as empty.
        if (codeEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            // Writes the trimmed, empty code back into the box, so leftover spaces are cleared
            // before the user types again.
            codeEdit.EditValue = code;
            return result;
        }

        if (dateEdit.EditValue == null)
        {
            message = StringTable.ains(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEdit.Focus();
            return result;
        }

        // Convert.ToString turns a null EditValue into an empty string, so an unset lookup and a
        // blank one fail in the same way.
        if (Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1115387316);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            customerLookup.Focus();
            return result;
        }

        if (rateCombo.EditValue == null)
        {
            message = StringTable.ains(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            rateCombo.Focus();
            return result;
        }

        // The grid must be bound to a DataTable. A null source and an empty table stop the save
        // with the same message.
        details = (DataTable)itemGrid.DataSource;

        if (details == null)
        {
            message = StringTable.ains(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        else
        {
            if (details.Rows.Count == 0)
            {
                message = StringTable.ains(1114645555);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return result;
            }
        }

        // An empty category combo reads as an empty string and fails the check.
        bool categoryValid = appDataService.IsStatusPositiveAlt(Convert.ToString(categoryCombo.EditValue));
        // Cleared so the category message below starts from nothing.
        message = string.Empty;
        if (!categoryValid)
        {
            // The rejected category value is placed between two fixed texts, so the user can see
            // which value failed.
            message = string.Concat(StringTable.ains(1115372171), Convert.ToString(categoryCombo.EditValue), StringTable.ains(1115372361));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // Progress updates are skipped in silent mode here and at every later progress call.
        if (silentMode == false)
        {
            ValueConverter.SetProgress(10);
        }

        decimal handlingAmount, paidAmount;
        handlingAmount = 0;
        paidAmount = 0;

        // Convert.ToDecimal returns 0 for a null EditValue, so empty amount editors count as zero
        // in the checks below.
        handlingAmount = Convert.ToDecimal(handlingEdit.EditValue);
        paidAmount = Convert.ToDecimal(depositEdit.EditValue);
        decimal discountAmount = Convert.ToDecimal(discountEdit.EditValue);

        decimal discountBoxAmount = Convert.ToDecimal(discountBox.EditValue);
        Convert.ToDecimal(discountAmountEdit.EditValue);
        decimal costAmount = Convert.ToDecimal(netAmountEdit.EditValue);
        decimal deductionAmount = Convert.ToDecimal(balanceDueEdit.EditValue);
        decimal secondAmount = Convert.ToDecimal(amountEdit2.EditValue);

        decimal feeTotal = Convert.ToDecimal(feeTotalEdit.EditValue);
        decimal totalAmount = Convert.ToDecimal(feeEdit.EditValue);

        // The handling, paid, credit, reserve and discount-box amounts together must cover the
        // discount amount. For example, 10 + 20 + 0 + 0 + 5 = 35 is less than a discount of 40, so
        // the save stops.
        if (handlingAmount + paidAmount + creditAmount + reserveAmount + discountBoxAmount < discountAmount)
        {
            message = StringTable.ains(1115461887);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // Both totals are rounded to the configured number of decimals before they are compared,
        // so sub-rounding noise cannot fail the check. With 2 decimals, 100.004 and 100.001 both
        // become 100.00 and pass.
        feeTotal = Math.Round(feeTotal, AppSettings.AmountRoundingDecimals);
        totalAmount = Math.Round(totalAmount, AppSettings.AmountRoundingDecimals);

        // The rounded fee total must be at least the rounded total amount.
        if (feeTotal < totalAmount)
        {

            message = StringTable.ains(1115461763);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;

        }

        // The amount paid must reach the threshold the report service returns for this code. A
        // threshold of 50 with 40 paid stops the save.
        if (reportService.GetThreshold(code) > paidAmount)
        {
            message = StringTable.ains(1115380276);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }

        // Reads the unrounded editor value again. A fee of zero or less is rejected, and focus
        // moves to the code box.
        if (Convert.ToDecimal(feeEdit.EditValue) <= 0)
        {
            message = string.Format(StringTable.ains(1115380253), code);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            codeEdit.Focus();
            return result;
        }

        // A return value of 1 from ValidateQuantities stops the save. Any other value lets it
        // continue.
        status = ValidateQuantities();

        if (status == 1)
        {
            return result;
        }
        // Default timestamp. Both branches overwrite it before anything is written.
        documentDate = DateTime.Now;
        counter = 0;

        ArrayList summaryLines = new ArrayList();
        foreach (DataRow summaryRow in details.Rows)
        {
            summaryLines.Add(ValueConverter.ToText(summaryRow[StringTable.ains(1114663675)]) + StringTable.ains(1114675228) + ValueConverter.ToText(summaryRow[StringTable.ains(1114663403)]) + StringTable.ains(1114675228) + ValueConverter.ToDecimal(summaryRow[StringTable.ains(1114679962)]).ToString());
        }

        // Only NewRecord and UpdateRecord write anything. In any other mode the method falls
        // through and returns -1 without a message.
        if (editMode == ValueConverter.EditMode.NewRecord)
        {
            // When the code box holds this fixed placeholder text, LoadDocumentNumber supplies a
            // real code, and the local copy is refreshed from the box.
            if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
            {
                LoadDocumentNumber();
                code = codeEdit.Text.Trim();
            }

            // The code must be unused in both the defaultStatus table and the defaultFlag table. A
            // status of 1 means a row with that code already exists.
            status = DataAccess2.RecordExists(defaultStatus, StringTable.ains(1114679816), code);
            if (status == 1)
            {
                message = string.Format(StringTable.ains(1114698582), code);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return result;
            }

            status = DataAccess2.RecordExists(defaultFlag, StringTable.ains(1114679816), code);
            if (status == 1)
            {
                message = string.Format(StringTable.ains(1114698582), code);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeEdit.Focus();
                return result;
            }

            // An editable date field keeps the chosen day and adds the current clock time. A
            // read-only field takes the whole timestamp from the database clock.
            if (dateEdit.Properties.ReadOnly == false)
            {
                picked = dateEdit.DateTime;
                documentDate = new DateTime(picked.Year, picked.Month, picked.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                documentDate = priceCalculator.GetDatabaseTime();
            }

            writer = new RecordWriter3();

            writer.Reset();

            // Queues the header insert into the defaultStatus table. Every value that follows
            // belongs to this command until EndCommand.
            writer.Begin(RecordWriter3.BatchAction.Insert, defaultStatus);
            writer.SetValue(StringTable.ains(1114679816), code);
            writer.SetValue(StringTable.ains(1114698511), statusEdit.EditValue);
            writer.SetValue(StringTable.ains(1115362039), categoryCombo.EditValue);

            writer.SetValue(StringTable.ains(1114686090), documentDate);
            writer.SetValue(StringTable.ains(1114682231), sourceKey);
            writer.SetValue(StringTable.ains(1114698741), customerLookup.EditValue);
            writer.SetValue(StringTable.ains(1114681173), rateCombo.EditValue);
            writer.SetValue(StringTable.ains(1114698528), amountEdit.EditValue);
            writer.SetValue(StringTable.ains(1114686122), accountEdit.EditValue.ToString());
            writer.SetValue(StringTable.ains(1115372513), extraAmountOne);
            writer.SetValue(StringTable.ains(1115372433), extraAmountTwo);
            writer.SetValue(StringTable.ains(1114645807), baseAmountEdit2.EditValue);
            writer.SetValue(StringTable.ains(1115417659), baseAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115077453), discountAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1114760759), netAmountEdit.EditValue);
            writer.SetValue(StringTable.ains(1115372422), amountEdit2.EditValue);
            writer.SetValue(StringTable.ains(1115372470), discountEdit.EditValue);
            writer.SetValue(StringTable.ains(1114698696), typeEdit.EditValue);

            // This column gets the client's current time, not documentDate.
            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            writer.SetValue(StringTable.ains(1115372455), accountTwo);
            writer.SetValue(StringTable.ains(1115386620), accountThree);
            writer.SetValue(StringTable.ains(1115461971), accountFour);
            writer.SetValue(StringTable.ains(1114914816), accountFive);
            writer.SetValue(StringTable.ains(1115461955), accountSix);
            writer.SetValue(StringTable.ains(1115386592), accountSeven);
            writer.SetValue(StringTable.ains(1115462003), accountEight);
            writer.SetValue(StringTable.ains(1115461987), extraReference);
            writer.SetValue(StringTable.ains(1115418057), handlingEdit.EditValue);
            writer.SetValue(StringTable.ains(1114914940), depositEdit.EditValue);

            writer.SetValue(StringTable.ains(1115371607), interestEdit.EditValue);

            // When no due date is set, today's date is stored.
            if (dueDateEdit.EditValue == null)
                writer.SetValue(StringTable.ains(1115367395), DateTime.Today);
            else
                writer.SetValue(StringTable.ains(1115367395), dueDateEdit.DateTime.Date);
            writer.SetValue(StringTable.ains(1115386516), creditAmount);
            writer.SetValue(StringTable.ains(1115386499), reserveAmount);

            // Blank group values are written as null instead of an empty or whitespace string. The
            // same applies to the next group value.
            if (!firstGroup.Trim().Equals(string.Empty))
                writer.SetValue(StringTable.ains(1115386559), firstGroup);
            else
                writer.SetValue(StringTable.ains(1115386559), null);

            if (!otherGroup.Trim().Equals(string.Empty))
                writer.SetValue(StringTable.ains(1115386532), otherGroup);
            else
                writer.SetValue(StringTable.ains(1115386532), null);

            writer.SetValue(StringTable.ains(1115386710), secondGroup);
            writer.SetValue(StringTable.ains(1115386745), thirdGroup);
            writer.SetValue(StringTable.ains(1115417890), statusText);

            // Only the insert writes the user id and machine name. The update path leaves these
            // columns as they are stored.
            writer.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            writer.SetValue(StringTable.ains(1114928486), ValueConverter.GetMachineName());

            writer.SetValue(StringTable.ains(1114858985), 0m);
            writer.SetValue(StringTable.ains(1115149258), adjustmentBox.EditValue);
            writer.SetValue(StringTable.ains(1114887335), methodCombo.EditValue);
            writer.SetValue(StringTable.ains(1115303301), headerTextOne);
            // An empty adjustment note is stored as null.
            if (!string.IsNullOrEmpty(adjustmentNote))
                writer.SetValue(StringTable.ains(1114773093), adjustmentNote);
            else
                writer.SetValue(StringTable.ains(1114773093), null);
            // Unlike the adjustment note, an empty authorization note is not written at all, so
            // the column keeps its default.
            if (!string.IsNullOrEmpty(authorizationNote))
                writer.SetValue(StringTable.ains(1114698643), authorizationNote);
            // Closes the header command so the detail inserts below start new commands on the same
            // batch.
            writer.EndCommand();

            if (silentMode == false)
            {
                ValueConverter.SetProgress(20);
            }

            // Each grid row becomes one detail insert into the defaultType table, followed by its
            // amount record and, for stock rows, a stock journal entry.
            foreach (DataRow detailRow in details.Rows)
            {
                decimal quantity = ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]);

                string rowType = ValueConverter.ToText(detailRow[StringTable.ains(1114682231)]);
                // The stored detail key is the document code followed by the row's own key. Code
                // "A1" with row key "3" gives "A13".
                string detailKey = code + ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]);
                string stockFlag = ValueConverter.ToText(detailRow[StringTable.ains(1114769599)]);
                decimal conversion = ValueConverter.ToDecimal(detailRow[StringTable.ains(1115372093)]);

                writer.Begin(RecordWriter3.BatchAction.Insert, defaultType);
                writer.SetValue(StringTable.ains(1114679833), detailKey);
                // Most columns copy the grid column of the same name through ValueConverter, which
                // converts each cell to the needed text, decimal or int value.
                writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(detailRow[StringTable.ains(1114698683)]));
                writer.SetValue(StringTable.ains(1114679816), code);
                writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(detailRow[StringTable.ains(1114663675)]));
                writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115372148)]));
                writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(detailRow[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760780)]));
                writer.SetValue(StringTable.ains(1114760946), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760946)]));
                writer.SetValue(StringTable.ains(1114760883), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760883)]));
                writer.SetValue(StringTable.ains(1114761076), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114761076)]));
                writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760759)]));
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(detailRow[StringTable.ains(1115372050)]));
                writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(detailRow[StringTable.ains(1115415788)]));
                // These four destination columns are filled from differently named grid columns,
                // so a rename on either side must be matched here.
                writer.SetValue(StringTable.ains(1115287750), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115462926)]));
                writer.SetValue(StringTable.ains(1115461893), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115462960)]));
                writer.SetValue(StringTable.ains(1114887430), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114913713)]));
                writer.SetValue(StringTable.ains(1115461942), ValueConverter.ToText(detailRow[StringTable.ains(1115466765)]));
                // The row's key without the code prefix is kept in this column. The update path
                // later reads it back as the row's source value.
                writer.SetValue(StringTable.ains(1114887505), ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]));
                writer.SetValue(StringTable.ains(1114959212), conversion);
                writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(detailRow[StringTable.ains(1114887458)]));
                writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(detailRow[StringTable.ains(1114771203)]));

                if (!string.IsNullOrEmpty(ValueConverter.ToText(detailRow[StringTable.ains(1114887174)])))
                    writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(detailRow[StringTable.ains(1114887174)]));
                else
                    writer.SetValue(StringTable.ains(1114773093), null);

                writer.EndCommand();
                // Adds a positive amount record for the row quantity. Removed or edited rows on
                // the update path post negative counterparts.
                RecordWriter2.WriteAmountRecord(ValueConverter.ToText(detailRow[StringTable.ains(1115466765)]), quantity, ref writer);

                // Only rows whose stock flag equals this marker post a stock journal entry, using
                // the prefixed key and the raw key.
                if (stockFlag.Equals(StringTable.ains(1114674954)))
                {
                    priceCalculator.PostStockJournalEntry(detailKey, code, ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]), sourceKey, rowType, categoryCombo.EditValue.ToString(),
                        ValueConverter.ToText(detailRow[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]),
                        ValueConverter.ToText(detailRow[StringTable.ains(1114663655)]), conversion, ref writer);
                }

                counter++;
                if (silentMode == false)
                {
                    // Row progress is reported after each detail row while not silent.
                    ValueConverter.UpdateProgress(details.Rows.Count, counter, 20, 80);
                }
            }

            // When the id the form loaded differs from the code being saved, primaryCache adds a
            // command keyed on both values to the batch.
            if (!recordId.Equals(code))
            {
                primaryCache.BuildUpdateCommand(recordId, code, ref writer);
            }

            SaveDetailRows(ref writer);
            // this.totalAmount is the form field, not the local totalAmount read from feeEdit. For
            // this payment method the field is taken off the cost amount: 500 − 120 = 380.
            if (methodCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                costAmount -= this.totalAmount;
            }

            // The account's display text, not its EditValue, is passed to the payment and journal
            // lines.
            string accountText = string.Empty;
            accountText = accountEdit.Text;

            // Three payment line groups are posted with the same account and date. The first uses
            // one side marker and the other two use a second marker.
            PostPaymentLines(ref writer, accountText, StringTable.ains(1114689329), StringTable.ains(1114675178), documentDate);
            PostPaymentLines(ref writer, accountText, StringTable.ains(1115338168), StringTable.ains(1114675130), documentDate);
            PostPaymentLines(ref writer, accountText, StringTable.ains(1114927692), StringTable.ains(1114675130), documentDate);

            // Builds the journal lines from the amounts read above. One line gets the handling
            // amount less the balance due, so 50 − 20 = 30. currentRowIndex advances by reference
            // through the writes.
            journalWriter.WriteEntryLinesWithTax(string.Empty, 0, string.Empty, ref currentRowIndex, accountTwo, costAmount, StringTable.ains(1114675130), 0, accountThree, secondAmount, StringTable.ains(1114675178),
                0, statusText, accountSeven, StringTable.ains(1114675130), 0, string.Empty, 0, string.Empty, 0, accountFour, handlingAmount - deductionAmount, StringTable.ains(1114675178),
                0, accountFive, paidAmount, StringTable.ains(1114675178), 0, accountEight, creditAmount, StringTable.ains(1114675178), 0, extraReference, reserveAmount, StringTable.ains(1114675178), 0,
                string.Empty, 0, string.Empty, 0, accountNine, secondAmount, StringTable.ains(1114675130), 0, (string)null, 0, (string)null, 0, code, StringTable.ains(1114674994), documentDate,
                StringTable.ains(1114679482), accountText, Convert.ToString(statusEdit.EditValue),
                Convert.ToString(rateCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, sourceKey, ref writer);
            // Reset after the lines are queued, so the next save starts numbering from zero.
            currentRowIndex = 0;
            // Runs every queued command. A status of 0 means success, and errorText holds the
            // failure text otherwise.
            status = writer.Execute(out errorText);
            writer = null;

            if (status == 0)
            {
                if (silentMode == false)
                {
                    // An audit entry for a new record is written only for interactive saves.
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Operation, string.Empty, StringTable.ains(1115462108), string.Empty, code, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId,
                        ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationNote);
                }

                // recordId now matches the saved code, so a later save compares against it and
                // matches on it.
                recordId = code;
                categoryText = categoryCombo.Text;

                // Reloads the saved document into the form, picking up values that were computed
                // during the save.
                LoadRecord(code);

                // resultMessage gets the success text even when no dialog is shown.
                message = string.Format(StringTable.ains(1114697822), code);
                resultMessage = message;

                if (showMessages)
                {
                    if (!silentMode)
                    {
                        // A note from BuildYearWarning for the document date is appended only when
                        // it is non-empty and the save is not silent.
                        string periodNote = appDataService.BuildYearWarning(documentDate);
                        if (periodNote != string.Empty)
                        {
                            message += periodNote;
                        }
                    }

                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Switching to PostedRecord and then calling ConfigureForMode updates the form's
                // controls for a saved document.
                editMode = ValueConverter.EditMode.PostedRecord;

                ConfigureForMode();
                RefreshOpenForms();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                result = 0;
            }
            else
            {
                // A status of -2 moves the form into update mode, so the next save takes the
                // update branch. Any other failure status keeps the current mode.
                if (status == -2)
                {
                    editMode = ValueConverter.EditMode.UpdateRecord;
                }

                message = string.Format(StringTable.ains(1115366870), code);
                // The caller gets the raw error text, while the dialog shows the formatted message
                // alongside it.
                resultMessage = errorText;

                if (showMessages)
                {
                    // In this branch the error dialog depends on showMessages. The update branch
                    // always shows it.
                    ErrorReporter.Show(message, errorText);
                }

                result = 1;
            }
        }

        else
        {
            if (editMode == ValueConverter.EditMode.UpdateRecord)
            {
                // The placeholder code cannot be used when updating, because numbering happens
                // only for new records.
                if (codeEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
                {
                    message = string.Format(StringTable.ains(1114697783), code);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    codeEdit.Focus();
                    return result;
                }

                // The stored record must still exist. A status of 0 means it does not, and the
                // form becomes read-only instead of saving.
                status = DataAccess2.RecordExists(defaultStatus, StringTable.ains(1114679816), recordId);

                if (status == 0)
                {
                    message = string.Format(StringTable.ains(1114697974), recordId);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    editMode = ValueConverter.EditMode.ReadOnly;
                    ConfigureForMode();
                    return result;
                }

                // A changed code must be free in both tables, just like a new one.
                if (!code.Equals(recordId))
                {

                    status = DataAccess2.RecordExists(defaultStatus, StringTable.ains(1114679816), code);
                    if (status == 1)
                    {
                        message = string.Format(StringTable.ains(1114698582), code);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        codeEdit.Focus();
                        return result;
                    }

                    status = DataAccess2.RecordExists(defaultFlag, StringTable.ains(1114679816), code);

                    if (status == 1)
                    {
                        message = string.Format(StringTable.ains(1114698582), code);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        codeEdit.Focus();
                        return result;
                    }

                    // A rename is also refused when the grid has rows, and the code box is set
                    // back to the stored id.
                    if (ValueConverter.HasRows(details))
                    {
                        message = string.Format(StringTable.ains(1115378914), code);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        codeEdit.Focus();
                        codeEdit.Text = recordId;
                        return result;
                    }
                }

                // Unlike the insert, the update keeps the time of day from the date field itself.
                picked = dateEdit.DateTime;
                documentDate = new DateTime(picked.Year, picked.Month, picked.Day, dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);

                writer = new RecordWriter3();

                writer.Reset();

                // Queues the header update. The field set mostly matches the insert, except that
                // typeEdit goes to a different column and discountBox is written only here.
                writer.Begin(RecordWriter3.BatchAction.Update, defaultStatus);
                writer.SetValue(StringTable.ains(1114679816), code);
                writer.SetValue(StringTable.ains(1114686090), documentDate);
                writer.SetValue(StringTable.ains(1114682231), sourceKey);
                writer.SetValue(StringTable.ains(1114698741), customerLookup.EditValue);
                writer.SetValue(StringTable.ains(1114681173), rateCombo.EditValue);
                writer.SetValue(StringTable.ains(1114698528), amountEdit.EditValue);
                writer.SetValue(StringTable.ains(1115362039), categoryCombo.EditValue);
                writer.SetValue(StringTable.ains(1114686122), accountEdit.EditValue.ToString());
                writer.SetValue(StringTable.ains(1115372513), extraAmountOne);
                writer.SetValue(StringTable.ains(1115372433), extraAmountTwo);
                writer.SetValue(StringTable.ains(1114645807), baseAmountEdit2.EditValue);
                writer.SetValue(StringTable.ains(1115417659), baseAmountEdit.EditValue);
                writer.SetValue(StringTable.ains(1115077453), discountAmountEdit.EditValue);
                writer.SetValue(StringTable.ains(1114760759), netAmountEdit.EditValue);
                writer.SetValue(StringTable.ains(1115372422), amountEdit2.EditValue);
                writer.SetValue(StringTable.ains(1115372470), discountEdit.EditValue);
                writer.SetValue(StringTable.ains(1114698111), typeEdit.EditValue);
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);

                writer.SetValue(StringTable.ains(1115372455), accountTwo);
                writer.SetValue(StringTable.ains(1115386620), accountThree);
                writer.SetValue(StringTable.ains(1115461971), accountFour);
                writer.SetValue(StringTable.ains(1114914816), accountFive);
                writer.SetValue(StringTable.ains(1115461955), accountSix);
                writer.SetValue(StringTable.ains(1115386592), accountSeven);
                writer.SetValue(StringTable.ains(1115462003), accountEight);
                writer.SetValue(StringTable.ains(1115461987), extraReference);
                writer.SetValue(StringTable.ains(1115418057), handlingEdit.EditValue);
                writer.SetValue(StringTable.ains(1114914940), depositEdit.EditValue);
                writer.SetValue(StringTable.ains(1115371607), interestEdit.EditValue);

                if (dueDateEdit.EditValue == null)
                    writer.SetValue(StringTable.ains(1115367395), DateTime.Today);
                else
                    writer.SetValue(StringTable.ains(1115367395), dueDateEdit.DateTime.Date);

                writer.SetValue(StringTable.ains(1115386516), creditAmount);
                writer.SetValue(StringTable.ains(1115386499), reserveAmount);

                if (!firstGroup.Trim().Equals(string.Empty))
                    writer.SetValue(StringTable.ains(1115386559), firstGroup);
                else
                    writer.SetValue(StringTable.ains(1115386559), null);

                if (!otherGroup.Trim().Equals(string.Empty))
                    writer.SetValue(StringTable.ains(1115386532), otherGroup);
                else
                    writer.SetValue(StringTable.ains(1115386532), null);

                writer.SetValue(StringTable.ains(1115386710), secondGroup);
                writer.SetValue(StringTable.ains(1115386745), thirdGroup);
                writer.SetValue(StringTable.ains(1115417890), statusText);
                writer.SetValue(StringTable.ains(1114858985), 0m);
                writer.SetValue(StringTable.ains(1115149258), adjustmentBox.EditValue);
                writer.SetValue(StringTable.ains(1114887335), methodCombo.EditValue);
                writer.SetValue(StringTable.ains(1115346981), discountBox.EditValue);
                writer.SetValue(StringTable.ains(1115303301), headerTextOne);
                if (!string.IsNullOrEmpty(adjustmentNote))
                    writer.SetValue(StringTable.ains(1114773093), adjustmentNote);
                else
                    writer.SetValue(StringTable.ains(1114773093), null);
                if (!string.IsNullOrEmpty(authorizationNote))
                    writer.SetValue(StringTable.ains(1114698643), authorizationNote);

                // The header is matched on recordId, the old id, while the code column receives
                // the possibly new code. This is how a renamed document is updated in place.
                writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), recordId, string.Empty);

                writer.EndCommand();

                if (silentMode == false)
                {
                    ValueConverter.SetProgress(20);
                }

                // Loads the stored detail rows for the old id through the same writer. The rows
                // are compared with the grid below.
                string detailQuery = StringTable.ains(1115466897);
                existing = null;

                writer.Begin(RecordWriter3.BatchAction.Select);
                writer.SetSql(detailQuery);
                writer.SetValue(StringTable.ains(1114679816), recordId);

                // A positive return from Run abandons the save with -1. The header update already
                // queued is never run, because Execute is not reached.
                if (writer.Run(ref existing) > 0)
                {
                    return result;
                }

                counter = 0;

                // Stored rows whose key is no longer in the grid are undone: the stock entry is
                // reversed, a negative amount is posted and the row is deleted. With stored keys
                // K1 and K2 and only K1 in the grid, K2 is removed.
                if (existing != null)
                {
                    foreach (DataRow oldRow in existing.Rows)
                    {
                        string oldKey = ValueConverter.ToText(oldRow[StringTable.ains(1114679833)]);
                        if (ValueConverter.FindRowIndex(details, StringTable.ains(1114679833), oldKey) == -1)
                        {
                            priceCalculator.ReverseStockEntry(oldKey, ValueConverter.ToText(oldRow[StringTable.ains(1114679816)]), ValueConverter.ToText(oldRow[StringTable.ains(1114887505)]),
                                ValueConverter.ToText(oldRow[StringTable.ains(1114663675)]), ref writer);

                            // The stored quantity is negated, so 5 becomes −5.
                            RecordWriter2.WriteAmountRecord(ValueConverter.ToText(oldRow[StringTable.ains(1115466765)]), decimal.MinusOne * ValueConverter.ToDecimal(oldRow[StringTable.ains(1114698715)]), ref writer);

                            writer.Begin(RecordWriter3.BatchAction.Delete, defaultType);
                            writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), oldKey, string.Empty);
                            writer.EndCommand();

                            counter++;
                            if (silentMode == false)
                            {
                                ValueConverter.UpdateProgress(details.Rows.Count, counter, 20, 20);
                            }
                        }
                    }
                }

                // The counter restarts for the pass over the grid rows.
                counter = 0;
                foreach (DataRow detailRow in details.Rows)
                {
                    string lineKey = ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]);

                    // The grid row's state column decides the action. One marker rewrites an
                    // existing row, a second inserts a new one, a third only re-posts stock, and
                    // any other value refreshes a single column.
                    if (ValueConverter.ToText(detailRow[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
                    {
                        // The old quantity comes from the stored row with the same key, so the
                        // change can be posted as a reversal followed by a new amount.
                        DataRow previousRow = ValueConverter.FindRow(existing, StringTable.ains(1114679833), lineKey);
                        decimal oldQuantity = ValueConverter.ToDecimal(previousRow[StringTable.ains(1114698715)]);
                        decimal newQuantity = ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]);
                        string rowType = ValueConverter.ToText(detailRow[StringTable.ains(1114682231)]);
                        string stockFlag = ValueConverter.ToText(detailRow[StringTable.ains(1114769599)]);
                        decimal conversion = ValueConverter.ToDecimal(detailRow[StringTable.ains(1115372093)]);

                        writer.Begin(RecordWriter3.BatchAction.Update, defaultType);
                        writer.SetValue(StringTable.ains(1114679816), code);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(detailRow[StringTable.ains(1114698683)]));
                        writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(detailRow[StringTable.ains(1114663675)]));
                        writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]));
                        writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115372148)]));
                        writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(detailRow[StringTable.ains(1114663655)]));
                        writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114663786)]));
                        writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760780)]));
                        writer.SetValue(StringTable.ains(1114760946), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760946)]));
                        writer.SetValue(StringTable.ains(1114760883), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760883)]));
                        writer.SetValue(StringTable.ains(1114761076), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114761076)]));
                        writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114637804)]));
                        writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760759)]));
                        writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(detailRow[StringTable.ains(1115372050)]));
                        writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(detailRow[StringTable.ains(1115415788)]));
                        writer.SetValue(StringTable.ains(1115287750), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115462926)]));
                        writer.SetValue(StringTable.ains(1115461893), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115462960)]));
                        writer.SetValue(StringTable.ains(1114887430), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114913713)]));
                        writer.SetValue(StringTable.ains(1115461942), ValueConverter.ToText(detailRow[StringTable.ains(1115466765)]));
                        // The source column is copied from the grid's own value here, whereas the
                        // insert fills it from the unprefixed row key.
                        writer.SetValue(StringTable.ains(1114887505), ValueConverter.ToText(detailRow[StringTable.ains(1114887505)]));
                        writer.SetValue(StringTable.ains(1114959212), conversion);
                        writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(detailRow[StringTable.ains(1114887458)]));

                        writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(detailRow[StringTable.ains(1114771203)]));

                        if (!string.IsNullOrEmpty(ValueConverter.ToText(detailRow[StringTable.ains(1114887174)])))
                            writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(detailRow[StringTable.ains(1114887174)]));
                        else
                            writer.SetValue(StringTable.ains(1114773093), null);

                        // The row is matched on its key exactly as the grid holds it, without
                        // adding the code prefix the insert uses.
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
                        writer.EndCommand();

                        // The old quantity is reversed and the new one posted. Old 5 and new 8
                        // give −5 then +8, a net change of +3.
                        RecordWriter2.WriteAmountRecord(ValueConverter.ToText(detailRow[StringTable.ains(1115466765)]), decimal.MinusOne * oldQuantity, ref writer);
                        RecordWriter2.WriteAmountRecord(ValueConverter.ToText(detailRow[StringTable.ains(1115466765)]), newQuantity, ref writer);

                        if (stockFlag.Equals(StringTable.ains(1114674954)))
                        {
                            // The stock entry uses the new quantity and the row's stored source
                            // value.
                            priceCalculator.PostStockJournalEntry(lineKey, code, ValueConverter.ToText(detailRow[StringTable.ains(1114887505)]), sourceKey, rowType, categoryCombo.EditValue.ToString(),
                                ValueConverter.ToText(detailRow[StringTable.ains(1114663675)]), newQuantity, ValueConverter.ToText(detailRow[StringTable.ains(1114663655)]), conversion, ref writer);
                        }
                    }
                    else if (ValueConverter.ToText(detailRow[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        string rowType = ValueConverter.ToText(detailRow[StringTable.ains(1114682231)]);
                        // New rows get the same code-prefixed key as rows inserted on the
                        // new-record path.
                        string newKey = code + ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]);
                        string stockFlag = ValueConverter.ToText(detailRow[StringTable.ains(1114769599)]);
                        decimal conversion = ValueConverter.ToDecimal(detailRow[StringTable.ains(1115372093)]);

                        writer.Begin(RecordWriter3.BatchAction.Insert, defaultType);
                        writer.SetValue(StringTable.ains(1114679833), newKey);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(detailRow[StringTable.ains(1114698683)]));
                        writer.SetValue(StringTable.ains(1114679816), code);
                        writer.SetValue(StringTable.ains(1114663675), ValueConverter.ToText(detailRow[StringTable.ains(1114663675)]));
                        writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]));
                        writer.SetValue(StringTable.ains(1115372148), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115372148)]));
                        writer.SetValue(StringTable.ains(1114663655), ValueConverter.ToText(detailRow[StringTable.ains(1114663655)]));
                        writer.SetValue(StringTable.ains(1114663786), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114663786)]));
                        writer.SetValue(StringTable.ains(1114760780), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760780)]));
                        writer.SetValue(StringTable.ains(1114760946), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760946)]));
                        writer.SetValue(StringTable.ains(1114760883), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760883)]));
                        writer.SetValue(StringTable.ains(1114761076), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114761076)]));
                        writer.SetValue(StringTable.ains(1114637804), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114637804)]));
                        writer.SetValue(StringTable.ains(1114760759), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114760759)]));
                        writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        writer.SetValue(StringTable.ains(1115372050), ValueConverter.ToText(detailRow[StringTable.ains(1115372050)]));
                        writer.SetValue(StringTable.ains(1115415788), ValueConverter.ToText(detailRow[StringTable.ains(1115415788)]));
                        writer.SetValue(StringTable.ains(1115287750), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115462926)]));
                        writer.SetValue(StringTable.ains(1115461893), ValueConverter.ToDecimal(detailRow[StringTable.ains(1115462960)]));
                        writer.SetValue(StringTable.ains(1114887430), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114913713)]));
                        writer.SetValue(StringTable.ains(1115461942), ValueConverter.ToText(detailRow[StringTable.ains(1115466765)]));
                        writer.SetValue(StringTable.ains(1114887505), ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]));
                        writer.SetValue(StringTable.ains(1114959212), conversion);
                        writer.SetValue(StringTable.ains(1114887458), ValueConverter.FromDbNull(detailRow[StringTable.ains(1114887458)]));
                        writer.SetValue(StringTable.ains(1114771203), ValueConverter.ToText(detailRow[StringTable.ains(1114771203)]));

                        if (!string.IsNullOrEmpty(ValueConverter.ToText(detailRow[StringTable.ains(1114887174)])))
                            writer.SetValue(StringTable.ains(1114773093), ValueConverter.ToText(detailRow[StringTable.ains(1114887174)]));
                        else
                            writer.SetValue(StringTable.ains(1114773093), null);
                        writer.EndCommand();

                        // A new row posts its full quantity as a positive amount record.
                        RecordWriter2.WriteAmountRecord(ValueConverter.ToText(detailRow[StringTable.ains(1115466765)]), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]), ref writer);

                        if (stockFlag.Equals(StringTable.ains(1114674954)))
                        {
                            priceCalculator.PostStockJournalEntry(newKey, code, ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]), sourceKey, rowType, categoryCombo.EditValue.ToString(),
                                ValueConverter.ToText(detailRow[StringTable.ains(1114663675)]), ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]), ValueConverter.ToText(detailRow[StringTable.ains(1114663655)]), conversion, ref writer);
                        }
                    }

                    else if (ValueConverter.ToText(detailRow[StringTable.ains(1114638846)]).Equals(StringTable.ains(1115302977)))
                    {
                        // Rows with this state write no detail command. They only post a stock
                        // entry again when their source matches either stock repost type and the
                        // stock flag matches.
                        string productCode = ValueConverter.ToText(detailRow[StringTable.ains(1114663675)]);
                        string unitCode = ValueConverter.ToText(detailRow[StringTable.ains(1114663655)]);
                        decimal quantity = ValueConverter.ToDecimal(detailRow[StringTable.ains(1114698715)]);
                        string rowType = ValueConverter.ToText(detailRow[StringTable.ains(1114682231)]);
                        string stockFlag = ValueConverter.ToText(detailRow[StringTable.ains(1114769599)]);
                        string rowKey = ValueConverter.ToText(detailRow[StringTable.ains(1114679833)]);
                        // This local shadows the sourceKey field, which is why the call below
                        // passes this.sourceKey for the form's own value.
                        string sourceKey = ValueConverter.ToText(detailRow[StringTable.ains(1114887505)]);
                        decimal conversion = ValueConverter.ToDecimal(detailRow[StringTable.ains(1115372093)]);

                        if ((sourceKey.Equals(DocumentTypes.StockRepostSourceA) || sourceKey.Equals(DocumentTypes.StockRepostSourceB)) && stockFlag.Equals(StringTable.ains(1114674954)))
                        {
                            priceCalculator.PostStockJournalEntry(rowKey, code, sourceKey, this.sourceKey, rowType, categoryCombo.EditValue.ToString(), productCode,
                                quantity, unitCode, conversion, ref writer);
                        }
                    }

                    else
                    {
                        // Rows in any other state only have their integer column refreshed,
                        // matched on the grid key.
                        writer.Begin(RecordWriter3.BatchAction.Update, defaultType);
                        writer.SetValue(StringTable.ains(1114679833), lineKey);
                        writer.SetValue(StringTable.ains(1114698683), ValueConverter.ToInt(detailRow[StringTable.ains(1114698683)]));

                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), lineKey, string.Empty);
                        writer.EndCommand();
                    }
                    counter++;
                    if (silentMode == false)
                    {
                        ValueConverter.UpdateProgress(details.Rows.Count, counter, 20, 80);
                    }
                }

                // The stored rows are no longer needed once both passes are done.
                existing = null;
                if (silentMode == false)
                {
                    ValueConverter.SetProgress(100);
                }

                // Same command as in the new-record path, for a document whose code changed.
                if (!recordId.Equals(code))
                {
                    primaryCache.BuildUpdateCommand(recordId, code, ref writer);
                }

                // The detail section and journal header calls are keyed on recordId, the id as
                // stored before this save, not on the new code.
                SaveDetailRows(ref writer);
                reportService.WriteDetailSection(recordId, ref writer);

                journalWriter.WriteHeader(recordId, ref writer);

                // Uses the same payment-method adjustment as the new-record path.
                if (methodCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    costAmount -= this.totalAmount;
                }

                string accountText = string.Empty;
                accountText = accountEdit.Text;
                PostPaymentLines(ref writer, accountText, StringTable.ains(1114689329), StringTable.ains(1114675178), documentDate);
                PostPaymentLines(ref writer, accountText, StringTable.ains(1115338168), StringTable.ains(1114675130), documentDate);
                PostPaymentLines(ref writer, accountText, StringTable.ains(1114927692), StringTable.ains(1114675130), documentDate);
                // Same journal line layout as the new-record path.
                journalWriter.WriteEntryLinesWithTax(string.Empty, 0, string.Empty, ref currentRowIndex, accountTwo, costAmount, StringTable.ains(1114675130), 0, accountThree, secondAmount, StringTable.ains(1114675178),
                    0, statusText, accountSeven, StringTable.ains(1114675130), 0, string.Empty, 0, string.Empty, 0, accountFour, handlingAmount - deductionAmount, StringTable.ains(1114675178),
                    0, accountFive, paidAmount, StringTable.ains(1114675178), 0, accountEight, creditAmount, StringTable.ains(1114675178), 0, extraReference, reserveAmount, StringTable.ains(1114675178), 0,
                    string.Empty, 0, string.Empty, 0, accountNine, secondAmount, StringTable.ains(1114675130), 0, (string)null, 0, (string)null, 0, code, StringTable.ains(1114674994), documentDate,
                    StringTable.ains(1114679482), accountText, Convert.ToString(statusEdit.EditValue),
                    Convert.ToString(rateCombo.EditValue), Convert.ToDecimal(amountEdit.EditValue), JournalWriter3.SettingKeyFour, sourceKey, ref writer);
                // Reset so the next save numbers its lines from zero.
                currentRowIndex = 0;

                // Runs the whole update batch, including the deletes, stock reversals and journal
                // lines queued above.
                status = writer.Execute(out errorText);

                writer = null;
                if (status == 0)
                {
                    if (silentMode == false)
                    {
                        // The audit entry is tagged as an edit rather than a new record, and is
                        // written only when not silent.
                        NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Operation, string.Empty, StringTable.ains(1115465410), string.Empty,
                             code, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title,
                             Application.ProductVersion, authorizationNote);
                    }

                    // After a rename, later saves must match the new code, so recordId is updated
                    // to it.
                    recordId = code;
                    categoryText = categoryCombo.Text;

                    LoadRecord(code);

                    message = string.Format(StringTable.ains(1114697822), code);
                    resultMessage = message;

                    if (showMessages)
                    {

                        if (!silentMode)
                        {
                            string periodNote = appDataService.BuildYearWarning(documentDate);

                            if (periodNote != string.Empty)
                            {
                                message += periodNote;
                            }
                        }


                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    editMode = ValueConverter.EditMode.PostedRecord;

                    ConfigureForMode();
                    RefreshOpenForms();
                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);

                    // Progress is set to 100 again after the form has been refreshed.
                    if (silentMode == false)
                    {
                        ValueConverter.SetProgress(100);
                    }

                    result = 0;
                }
                else
                {
                    // Unlike the new-record branch, this failure path always shows the error
                    // dialog and never changes editMode.
                    message = string.Format(StringTable.ains(1115366870), code);
                    resultMessage = errorText;
                    ErrorReporter.Show(message, errorText);

                    result = 1;
                }
            }
        }

        // Only the two paths that reach Execute set a value other than -1.
        return result;
    }
}
