/*
 * Saves the voucher shown on the form, either as a new record or as changes to a stored one.
 * SaveVoucher first runs its checks in a fixed order: permission, access, start date, required
 * fields, amount rules and per-row validation. It returns -1 at the first failure, before any
 * writer is created. On success it queues the header, line, quantity, payment and journal
 * statements on one RecordWriter3 and calls Commit once at the end. In the mode_edit path the
 * stored lines are read back first, so that lines missing from the grid can be reversed and
 * deleted before each grid row is handled according to a value in one of its columns. The
 * isClosing flag suppresses progress display, audit logging and the year notice throughout, and a
 * successful commit reloads the record and moves dateMode to mode_hapus.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraLayout;

public sealed partial class DocumentEditForm5 : XtraForm
{
    #region Ghi

    /// <summary>
    /// Returns -1 when a check stops the save or dateMode is neither mode_baru nor mode_edit, 0
    /// when Commit succeeds, and 1 when Commit reports a failure. The message out value starts
    /// empty. It may be filled by the start-date check, by the success text, or by the writer's
    /// error text on failure. Callers that pass showMessage false can read the outcome from message
    /// instead of a dialog, though most validation branches still show a message box.
    /// </summary>
    private int SaveVoucher(bool showMessage, out string message)
    {
        message = string.Empty;
        int result = -1;
        // The permission check runs only when editing, and is skipped while the form is closing or
        // when forceReload is set. It also fills licenseToken, which is later written into the
        // header only when it is not empty.
        if (dateMode == ValueConverter.EditMode.mode_edit && !isClosing && !forceReload && !formatter.CheckPermission(StringTable.Get(1115459159), PermissionChecker.AccessLevel.Sua, true, out licenseToken))
        {
            return result;
        }
        // The AccessChecker4 gate runs in every mode, after the permission check. A false answer
        // from CanSave returns -1 before any field is validated.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, showPrompt);
        if (!accessChecker.CanSave(headerText, StringTable.Get(1114684745), StringTable.Get(1114687429), defaultUnit))
        {
            return result;
        }
        string text = string.Empty;
        string error = string.Empty;
        int status = -1;
        // The trimmed number is captured once here. Later branches compare it with the stored
        // documentNumber field to detect a renumbered voucher, and the mode_baru path may replace
        // it after LoadDocumentNumber.
        string docNo = ((Control)documentNumberEdit).Text.Trim();
        // The date check receives showMessage and writes the message out value itself. On failure
        // the method returns -1 without showing a dialog of its own.
        if (!UiHelper.ValidateStartDate(documentDateEdit.DateTime, showMessage, out message))
        {
            return result;
        }
        // The required-field checks that follow each show a warning, move focus to the offending
        // editor where there is one, and return -1. They run in order, so only the first missing
        // value is reported.
        if (((Control)documentNumberEdit).Text.Trim().Equals(string.Empty))
        {
            text = StringTable.Get(1114699216);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)documentNumberEdit).Focus();
            // docNo is the trimmed text, which is empty in this branch, so the editor is reset to
            // an empty value rather than left holding whitespace.
            documentNumberEdit.EditValue = docNo;
            return result;
        }
        if (documentDateEdit.EditValue == null)
        {
            text = StringTable.Get(1114699253);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)documentDateEdit).Focus();
            return result;
        }
        if (Convert.ToString(customerLookup.EditValue).Trim().Equals(string.Empty))
        {
            text = StringTable.Get(1115387316);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)customerLookup).Focus();
            return result;
        }
        if (statusCombo.EditValue == null)
        {
            text = StringTable.Get(1114698445);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)statusCombo).Focus();
            return result;
        }
        // The grid's data source is cast to a DataTable. Both a null table and a table with zero
        // rows stop the save with the same message.
        DataTable items = (DataTable)itemGrid.DataSource;
        if (items == null)
        {
            text = StringTable.Get(1114645555);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        if (items.Rows.Count == 0)
        {
            text = StringTable.Get(1114645555);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // The type combo value is converted to text and checked through comboBinder. The rejection
        // message places that value between two table strings.
        bool typeValid = comboBinder.IsStatusPositiveAlt(((object)typeCombo.EditValue).ToString());
        text = string.Empty;
        if (!typeValid)
        {
            text = StringTable.Get(1115372171) + ((object)typeCombo.EditValue).ToString() + StringTable.Get(1115372361);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // Progress is shown at 10 only when the form is not closing. The same guard wraps each
        // later progress and audit call.
        if (!isClosing)
        {
            ValueConverter.ShowProgress(10);
        }
        decimal advance = Convert.ToDecimal(advancePaid.EditValue);
        decimal balance = Convert.ToDecimal(balanceDue2.EditValue);
        decimal margin = Convert.ToDecimal(marginEdit.EditValue);
        decimal contact = Convert.ToDecimal(contactEdit.EditValue);
        // The discount editor is converted here and the result is discarded. The discount value is
        // written to the header directly from the editor later on.
        Convert.ToDecimal(discountAmount.EditValue);
        decimal freight = Convert.ToDecimal(freightEdit.EditValue);
        decimal exportValue = Convert.ToDecimal(exportPathEdit.EditValue);
        decimal cost = Convert.ToDecimal(costEdit.EditValue);
        decimal fee = Convert.ToDecimal(feeEdit.EditValue);
        decimal attachmentValue = Convert.ToDecimal(attachmentEdit.EditValue);
        // The margin editor may not exceed the sum of the advance, balance and contact editors
        // plus the extraCharge and otherCharge fields. For example, advance 100, balance 50,
        // charges 0 and contact 0 against a margin of 200 gives 150 < 200, so the save stops.
        if (advance + balance + extraCharge + otherCharge + contact < margin)
        {
            text = StringTable.Get(1115461887);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // Both values are rounded to AppSettings.AmountDecimals before they are compared. With 2
        // decimals, fee 10.001 and attachment 10.004 both become 10.00 and pass, whereas the raw
        // values would fail the check.
        fee = Math.Round(fee, AppSettings.AmountDecimals);
        attachmentValue = Math.Round(attachmentValue, AppSettings.AmountDecimals);
        if (fee < attachmentValue)
        {
            text = StringTable.Get(1115461763);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // The threshold that layoutHelper returns for this voucher number must not exceed the
        // balance editor value, or the save stops.
        if (layoutHelper.GetThreshold(docNo) > balance)
        {
            text = StringTable.Get(1115380276);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return result;
        }
        // This check re-reads the attachment editor unrounded, so any value of zero or below is
        // refused with a message that names the voucher number.
        if (Convert.ToDecimal(attachmentEdit.EditValue) <= decimal.Zero)
        {
            text = string.Format(StringTable.Get(1115380253), docNo);
            MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            ((Control)documentNumberEdit).Focus();
            return result;
        }
        // ValidateRows returning 1 aborts with -1 and no message here. Any other value lets the
        // save continue, and status is reused for later results.
        status = ValidateRows();
        if (status == 1)
        {
            return result;
        }
        // The current time is only a starting value. Each branch replaces it: with the picked date
        // or server time when adding, and with the full editor value when editing.
        DateTime voucherDate = DateTime.Now;
        int counter = 0;
        ArrayList keys = new ArrayList();
        foreach (DataRow dataRow in items.Rows)
        {
            keys.Add(ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]) + StringTable.Get(1114675228) + ValueConverter.ToStr(dataRow[StringTable.Get(1114663403)]) + StringTable.Get(1114675228) + ValueConverter.ToDecimal(dataRow[StringTable.Get(1114679962)]).ToString());
        }
        // The mode_baru path queues a header insert, one insert per grid row, quantity and posting
        // records, payments and journal lines, and then commits them all with a single Commit
        // call.
        if (dateMode == ValueConverter.EditMode.mode_baru)
        {
            // When the upper-cased number text equals this table string, a number is generated
            // through LoadDocumentNumber and docNo is re-read from the editor. The duplicate
            // checks below therefore test the generated number.
            if (((Control)documentNumberEdit).Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                LoadDocumentNumber();
                docNo = ((Control)documentNumberEdit).Text.Trim();
            }
            // The number is looked up in both the headerText and captionText tables. An Exists
            // result of 1 in either table refuses the number and returns focus to the number
            // editor.
            status = catalogService.Exists(headerText, StringTable.Get(1114679816), docNo);
            if (status == 1)
            {
                text = string.Format(StringTable.Get(1114698582), docNo);
                MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((Control)documentNumberEdit).Focus();
                return result;
            }
            status = catalogService.Exists(captionText, StringTable.Get(1114679816), docNo);
            if (status == 1)
            {
                text = string.Format(StringTable.Get(1114698582), docNo);
                MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((Control)documentNumberEdit).Focus();
                return result;
            }
            // When the date editor is writable, the picked calendar day is combined with the local
            // clock's hour, minute and second. A read-only editor takes the time from
            // amountCalculator.GetServerTime instead.
            if (!documentDateEdit.Properties.ReadOnly)
            {
                voucherDate = new DateTime(documentDateEdit.DateTime.Year, documentDateEdit.DateTime.Month, documentDateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            else
            {
                voucherDate = amountCalculator.GetServerTime();
            }
            // Reset clears the new writer. Each Start, Set and Add sequence then queues one
            // statement, and nothing is sent until Commit.
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();
            // On insert the header also records nameEdit, the current user and the machine name.
            // The mode_edit header update does not set these.
            writer.Start(RecordWriter3.BatchAction.them, headerText);
            writer.Set(StringTable.Get(1114679816), docNo);
            writer.Set(StringTable.Get(1114698511), nameEdit.EditValue);
            writer.Set(StringTable.Get(1115362039), typeCombo.EditValue);
            writer.Set(StringTable.Get(1114686090), voucherDate);
            writer.Set(StringTable.Get(1114682231), defaultUnit);
            writer.Set(StringTable.Get(1114698741), customerLookup.EditValue);
            writer.Set(StringTable.Get(1114681173), statusCombo.EditValue);
            writer.Set(StringTable.Get(1114698528), quantityEdit.EditValue);
            writer.Set(StringTable.Get(1114686122), barcodeInput.EditValue.ToString());
            writer.Set(StringTable.Get(1115372513), balanceDue);
            writer.Set(StringTable.Get(1115372433), paidAmount);
            writer.Set(StringTable.Get(1114645807), grossAmount.EditValue);
            writer.Set(StringTable.Get(1115417659), amountEdit.EditValue);
            writer.Set(StringTable.Get(1115077453), discountAmount.EditValue);
            writer.Set(StringTable.Get(1114760759), freightEdit.EditValue);
            writer.Set(StringTable.Get(1115372422), costEdit.EditValue);
            writer.Set(StringTable.Get(1115372470), marginEdit.EditValue);
            writer.Set(StringTable.Get(1114698696), currencyEdit.EditValue);
            writer.Set(StringTable.Get(1114681700), DateTime.Now);
            writer.Set(StringTable.Get(1115372455), customText1);
            writer.Set(StringTable.Get(1115386620), customText2);
            writer.Set(StringTable.Get(1115461971), customText3);
            writer.Set(StringTable.Get(1114914816), customText4);
            writer.Set(StringTable.Get(1115461955), billingAddress);
            writer.Set(StringTable.Get(1115386592), contactName);
            writer.Set(StringTable.Get(1115462003), contactPhone);
            writer.Set(StringTable.Get(1115461987), contactEmail);
            writer.Set(StringTable.Get(1115418057), advancePaid.EditValue);
            writer.Set(StringTable.Get(1114914940), balanceDue2.EditValue);
            writer.Set(StringTable.Get(1115371607), referenceEdit.EditValue);
            // An empty due-date editor stores today's date. Otherwise only the date part of the
            // editor value is stored.
            if (dueDateEdit.EditValue == null)
            {
                writer.Set(StringTable.Get(1115367395), DateTime.Today);
            }
            else
            {
                writer.Set(StringTable.Get(1115367395), dueDateEdit.DateTime.Date);
            }
            writer.Set(StringTable.Get(1115386516), extraCharge);
            writer.Set(StringTable.Get(1115386499), otherCharge);
            // noteOne and noteThree are stored as null when they are empty or whitespace only.
            // pendingNote, below, is tested with IsNullOrEmpty, so a whitespace-only value is
            // written as is.
            if (!noteOne.Trim().Equals(string.Empty))
            {
                writer.Set(StringTable.Get(1115386559), noteOne);
            }
            else
            {
                writer.Set(StringTable.Get(1115386559), null);
            }
            if (!noteThree.Trim().Equals(string.Empty))
            {
                writer.Set(StringTable.Get(1115386532), noteThree);
            }
            else
            {
                writer.Set(StringTable.Get(1115386532), null);
            }
            writer.Set(StringTable.Get(1115386710), noteTwo);
            writer.Set(StringTable.Get(1115386745), noteFour);
            writer.Set(StringTable.Get(1115417890), filterText);
            writer.Set(StringTable.Get(1114698692), AppSettings.CurrentUser);
            writer.Set(StringTable.Get(1114928486), ValueConverter.GetMachineName());
            writer.Set(StringTable.Get(1114858985), decimal.Zero);
            writer.Set(StringTable.Get(1115149258), discountEdit.EditValue);
            writer.Set(StringTable.Get(1114887335), actionCombo.EditValue);
            writer.Set(StringTable.Get(1115303301), titleText);
            writer.Set(StringTable.Get(1115461904), barcodeEdit.EditValue);
            if (!string.IsNullOrEmpty(pendingNote))
            {
                writer.Set(StringTable.Get(1114773093), pendingNote);
            }
            else
            {
                writer.Set(StringTable.Get(1114773093), null);
            }
            // The column for licenseToken is set only when the permission check produced a token.
            // Otherwise that column is left out of the insert.
            if (!(string.IsNullOrEmpty(licenseToken)))
            {
                writer.Set(StringTable.Get(1114698643), licenseToken);
            }
            writer.Add();
            if (!isClosing)
            {
                ValueConverter.ShowProgress(20);
            }
            // Each grid row becomes an insert into footerText. Its key is docNo followed directly
            // by the row's key column, with no separator: for example, docNo PN001 and key 3 give
            // PN0013.
            foreach (DataRow dataRow in items.Rows)
            {
                // These three conversions discard their results, and the values are converted
                // again where they are written below.
                ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]);
                ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]);
                ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]);
                string unitCode = ValueConverter.ToStr(dataRow[StringTable.Get(1114682231)]);
                string lineId = docNo + ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]);
                string lineType = ValueConverter.ToStr(dataRow[StringTable.Get(1114769599)]);
                decimal lineRate = ValueConverter.ToDecimal(dataRow[StringTable.Get(1115372093)]);
                writer.Start(RecordWriter3.BatchAction.them, footerText);
                writer.Set(StringTable.Get(1114679833), lineId);
                writer.Set(StringTable.Get(1114698683), ValueConverter.ToInt(dataRow[StringTable.Get(1114698683)]));
                writer.Set(StringTable.Get(1114679816), docNo);
                writer.Set(StringTable.Get(1114663675), ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]));
                writer.Set(StringTable.Get(1114698715), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]));
                writer.Set(StringTable.Get(1115372148), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115372148)]));
                writer.Set(StringTable.Get(1114663655), ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]));
                writer.Set(StringTable.Get(1114663786), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114663786)]));
                writer.Set(StringTable.Get(1114760780), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760780)]));
                writer.Set(StringTable.Get(1114760946), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760946)]));
                writer.Set(StringTable.Get(1114760883), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760883)]));
                writer.Set(StringTable.Get(1114761076), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114761076)]));
                writer.Set(StringTable.Get(1114637804), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114637804)]));
                writer.Set(StringTable.Get(1114760759), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760759)]));
                writer.Set(StringTable.Get(1114681700), DateTime.Now);
                writer.Set(StringTable.Get(1115372050), ValueConverter.ToStr(dataRow[StringTable.Get(1115372050)]));
                writer.Set(StringTable.Get(1115415788), ValueConverter.ToStr(dataRow[StringTable.Get(1115415788)]));
                // Several target columns are filled from source columns with different keys, so
                // each Set here is not always a one-to-one copy of the same column.
                writer.Set(StringTable.Get(1115287750), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115462926)]));
                writer.Set(StringTable.Get(1115461893), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115462960)]));
                writer.Set(StringTable.Get(1114887430), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114913713)]));
                writer.Set(StringTable.Get(1115461942), barcodeEdit.EditValue);
                writer.Set(StringTable.Get(1114887505), ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]));
                writer.Set(StringTable.Get(1114959212), lineRate);
                writer.Set(StringTable.Get(1114887458), ValueConverter.ToDbValue(dataRow[StringTable.Get(1114887458)]));
                writer.Set(StringTable.Get(1114771203), ValueConverter.ToStr(dataRow[StringTable.Get(1114771203)]));
                if (!string.IsNullOrEmpty(ValueConverter.ToStr(dataRow[StringTable.Get(1114887174)])))
                {
                    writer.Set(StringTable.Get(1114773093), ValueConverter.ToStr(dataRow[StringTable.Get(1114887174)]));
                }
                else
                {
                    writer.Set(StringTable.Get(1114773093), null);
                }
                writer.Add();
                // After each line insert a quantity record is queued through RecordWriter2, using
                // the barcodeEdit text and the row's quantity.
                RecordWriter2.WriteAmountRecord(((Control)barcodeEdit).Text, ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]), ref writer);
                // A posting entry is queued only for rows whose type column equals this table
                // string. It receives the composed line id together with the row's raw key.
                if (lineType.Equals(StringTable.Get(1114674954)))
                {
                    amountCalculator.PostEntry(lineId, docNo, ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]), defaultUnit, unitCode, typeCombo.EditValue.ToString(), ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]), ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]), lineRate, ref writer);
                }
                // The counter feeds UpdateProgress together with the row total and the arguments
                // 20 and 80, following the earlier ShowProgress(20).
                counter += 1;
                if (!isClosing)
                {
                    ValueConverter.UpdateProgress(items.Rows.Count, counter, 20, 80);
                }
            }
            // documentNumber holds the number the form last loaded or saved. When it differs from
            // docNo, documentModel queues its update command from the old number to the new one.
            if (!documentNumber.Equals(docNo))
            {
                documentModel.BuildUpdateCommand(documentNumber, docNo, ref writer);
            }
            ExportRows(ref writer);
            // When the action combo text equals this table string, freight is reduced by
            // deferredAmount. Only the local value passed to the journal lines changes; the header
            // already holds the editor value.
            if (((Control)actionCombo).Text.Equals(StringTable.Get(1115022791)))
            {
                freight = freight - deferredAmount;
            }
            string barcodeText = string.Empty;
            barcodeText = ((Control)barcodeInput).Text;
            // Three payment postings are queued with the barcodeInput text and voucherDate. Each
            // call passes a different first key with one of two second keys.
            PostPayments(ref writer, barcodeText, StringTable.Get(1114689329), StringTable.Get(1114675178), voucherDate);
            PostPayments(ref writer, barcodeText, StringTable.Get(1115338168), StringTable.Get(1114675130), voucherDate);
            PostPayments(ref writer, barcodeText, StringTable.Get(1114927692), StringTable.Get(1114675130), voucherDate);
            // Most of the arguments come in repeated groups of four: a text field, an amount, one
            // of two table strings, and 0. One group's amount is advance minus exportValue, so
            // advance 500 and exportValue 120 give 380. entryCounter is passed by reference and is
            // reset to 0 straight after.
            documentWriter.WriteEntryLinesWithTax(string.Empty, decimal.Zero, string.Empty, ref entryCounter, customText1, freight, StringTable.Get(1114675130), 0, customText2, cost, StringTable.Get(1114675178), 0, filterText, contactName, StringTable.Get(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, customText3, advance - exportValue, StringTable.Get(1114675178), 0, customText4, balance, StringTable.Get(1114675178), 0, contactPhone, extraCharge, StringTable.Get(1114675178), 0, contactEmail, otherCharge, StringTable.Get(1114675178), 0, string.Empty, decimal.Zero, string.Empty, 0, deliveryAddress, cost, StringTable.Get(1114675130), 0, null, decimal.Zero, null, 0, docNo, StringTable.Get(1114674994), voucherDate, StringTable.Get(1114679482), barcodeText, Convert.ToString(nameEdit.EditValue), Convert.ToString(statusCombo.EditValue), Convert.ToDecimal(quantityEdit.EditValue), JournalWriter3.SettingKeyFour, defaultUnit, ref writer);
            entryCounter = 0;
            // Commit sends everything queued since Reset. A status of 0 means success, and error
            // carries the failure text otherwise. The writer reference is dropped in either case.
            status = writer.Commit(out error);
            writer = null;
            if (status == 0)
            {
                if (!isClosing)
                {
                    // The audit entry is written only after a successful commit and only when the
                    // form is not closing. It carries licenseToken and the branch, user and
                    // machine details.
                    NoOpHelper.Log(NoOpHelper.AuditAction.NhapMuaHang, string.Empty, StringTable.Get(1115462108), string.Empty, docNo, NoOpHelper.AuditSource.LanDau, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.ProductCode, Application.ProductVersion, licenseToken);
                }
                // documentNumber is updated before LoadDetailRecord, so a later save compares
                // against the newly saved number.
                documentNumber = docNo;
                statusText = ((Control)typeCombo).Text;
                LoadDetailRecord(docNo);
                text = string.Format(StringTable.Get(1114697822), docNo);
                message = text;
                if (showMessage)
                {
                    if (!isClosing)
                    {
                        // The year notice from comboBinder is appended only when it is not empty,
                        // and only while the form is not closing.
                        string notice = comboBinder.BuildYearWarning(voucherDate);
                        if (notice != string.Empty)
                        {
                            text = text + notice;
                        }
                    }
                    MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // After saving, the form moves to mode_hapus. ApplyModeState then updates the
                // controls, and RefreshOpenForms runs before the status text is shown.
                dateMode = ValueConverter.EditMode.mode_hapus;
                ApplyModeState();
                RefreshOpenForms();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                return 0;
            }
            else
            {
                // A Commit status of -2 switches the form to mode_edit before the failure is
                // reported. Other failure statuses leave dateMode as it was.
                if (status == -2)
                {
                    dateMode = ValueConverter.EditMode.mode_edit;
                }
                text = string.Format(StringTable.Get(1115366870), docNo);
                // On failure, message receives the writer's raw error rather than the formatted
                // text. The error dialog appears only when showMessage is true.
                message = error;
                if (showMessage)
                {
                    ErrorReporter.Show(text, error);
                }
                return 1;
            }
        }
        else if (dateMode == ValueConverter.EditMode.mode_edit)
        {
            // In mode_edit the same table string checked in mode_baru is refused outright, because
            // no number is generated here.
            if (((Control)documentNumberEdit).Text.Trim().ToUpper() == StringTable.Get(1114698587))
            {
                text = string.Format(StringTable.Get(1114697783), docNo);
                MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((Control)documentNumberEdit).Focus();
                return result;
            }
            // The stored record is looked up by documentNumber, not by the edited text. If the
            // record is not found (status 0), the form moves to mode_selesai and the save stops.
            status = catalogService.Exists(headerText, StringTable.Get(1114679816), documentNumber);
            if (status == 0)
            {
                text = string.Format(StringTable.Get(1114697974), documentNumber);
                MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                dateMode = ValueConverter.EditMode.mode_selesai;
                ApplyModeState();
                return result;
            }
            // A renumbered voucher must not clash with either table. It is also refused when
            // ValueConverter.HasLinkedRows reports linked rows in the grid, and in that case the
            // editor is reset to the stored number.
            if (!docNo.Equals(documentNumber))
            {
                status = catalogService.Exists(headerText, StringTable.Get(1114679816), docNo);
                if (status == 1)
                {
                    text = string.Format(StringTable.Get(1114698582), docNo);
                    MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ((Control)documentNumberEdit).Focus();
                    return result;
                }
                status = catalogService.Exists(captionText, StringTable.Get(1114679816), docNo);
                if (status == 1)
                {
                    text = string.Format(StringTable.Get(1114698582), docNo);
                    MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ((Control)documentNumberEdit).Focus();
                    return result;
                }
                if (ValueConverter.HasLinkedRows(items))
                {
                    text = string.Format(StringTable.Get(1115378914), docNo);
                    MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ((Control)documentNumberEdit).Focus();
                    ((Control)documentNumberEdit).Text = documentNumber;
                    return result;
                }
            }
            // Unlike mode_baru, the voucher date here keeps the editor's own hour, minute and
            // second rather than the current time.
            voucherDate = new DateTime(documentDateEdit.DateTime.Year, documentDateEdit.DateTime.Month, documentDateEdit.DateTime.Day, documentDateEdit.DateTime.Hour, documentDateEdit.DateTime.Minute, documentDateEdit.DateTime.Second);
            RecordWriter3 writer = new RecordWriter3();
            writer.Reset();
            // The header update writes docNo, but the Where clause below matches on the stored
            // documentNumber. The row is therefore found even when the number is being changed.
            writer.Start(RecordWriter3.BatchAction.sua, headerText);
            writer.Set(StringTable.Get(1114679816), docNo);
            writer.Set(StringTable.Get(1114686090), voucherDate);
            writer.Set(StringTable.Get(1114682231), defaultUnit);
            writer.Set(StringTable.Get(1114698741), customerLookup.EditValue);
            writer.Set(StringTable.Get(1114681173), statusCombo.EditValue);
            writer.Set(StringTable.Get(1114698528), quantityEdit.EditValue);
            writer.Set(StringTable.Get(1115362039), typeCombo.EditValue);
            writer.Set(StringTable.Get(1114686122), barcodeInput.EditValue.ToString());
            writer.Set(StringTable.Get(1115372513), balanceDue);
            writer.Set(StringTable.Get(1115372433), paidAmount);
            writer.Set(StringTable.Get(1114645807), grossAmount.EditValue);
            writer.Set(StringTable.Get(1115417659), amountEdit.EditValue);
            writer.Set(StringTable.Get(1115077453), discountAmount.EditValue);
            writer.Set(StringTable.Get(1114760759), freightEdit.EditValue);
            writer.Set(StringTable.Get(1115372422), costEdit.EditValue);
            writer.Set(StringTable.Get(1115372470), marginEdit.EditValue);
            // This branch sets the currency editor value under a different table key from the one
            // used by the insert path.
            writer.Set(StringTable.Get(1114698111), currencyEdit.EditValue);
            writer.Set(StringTable.Get(1114681700), DateTime.Now);
            writer.Set(StringTable.Get(1115372455), customText1);
            writer.Set(StringTable.Get(1115386620), customText2);
            writer.Set(StringTable.Get(1115461971), customText3);
            writer.Set(StringTable.Get(1114914816), customText4);
            writer.Set(StringTable.Get(1115461955), billingAddress);
            writer.Set(StringTable.Get(1115386592), contactName);
            writer.Set(StringTable.Get(1115462003), contactPhone);
            writer.Set(StringTable.Get(1115461987), contactEmail);
            writer.Set(StringTable.Get(1115418057), advancePaid.EditValue);
            writer.Set(StringTable.Get(1114914940), balanceDue2.EditValue);
            writer.Set(StringTable.Get(1115371607), referenceEdit.EditValue);
            if (dueDateEdit.EditValue == null)
            {
                writer.Set(StringTable.Get(1115367395), DateTime.Today);
            }
            else
            {
                writer.Set(StringTable.Get(1115367395), dueDateEdit.DateTime.Date);
            }
            writer.Set(StringTable.Get(1115386516), extraCharge);
            writer.Set(StringTable.Get(1115386499), otherCharge);
            if (!noteOne.Trim().Equals(string.Empty))
            {
                writer.Set(StringTable.Get(1115386559), noteOne);
            }
            else
            {
                writer.Set(StringTable.Get(1115386559), null);
            }
            if (!noteThree.Trim().Equals(string.Empty))
            {
                writer.Set(StringTable.Get(1115386532), noteThree);
            }
            else
            {
                writer.Set(StringTable.Get(1115386532), null);
            }
            writer.Set(StringTable.Get(1115386710), noteTwo);
            writer.Set(StringTable.Get(1115386745), noteFour);
            writer.Set(StringTable.Get(1115417890), filterText);
            writer.Set(StringTable.Get(1114858985), decimal.Zero);
            writer.Set(StringTable.Get(1115149258), discountEdit.EditValue);
            writer.Set(StringTable.Get(1114887335), actionCombo.EditValue);
            writer.Set(StringTable.Get(1115461904), barcodeEdit.EditValue);
            // The contact editor is written only by this update. The insert path uses the contact
            // value only in the margin check.
            writer.Set(StringTable.Get(1115346981), contactEdit.EditValue);
            writer.Set(StringTable.Get(1115303301), titleText);
            if (!string.IsNullOrEmpty(pendingNote))
            {
                writer.Set(StringTable.Get(1114773093), pendingNote);
            }
            else
            {
                writer.Set(StringTable.Get(1114773093), null);
            }
            if (!(string.IsNullOrEmpty(licenseToken)))
            {
                writer.Set(StringTable.Get(1114698643), licenseToken);
            }
            writer.Where(StringTable.Get(1114679816), StringTable.Get(1114673589), documentNumber, string.Empty);
            writer.Add();
            if (!isClosing)
            {
                ValueConverter.ShowProgress(20);
            }
            
            // The stored lines of the voucher are loaded with a BatchAction.chay command, using
            // this table string as SQL and documentNumber as its parameter. The save stops with -1
            // when Fill returns a value above zero.
            string sql = StringTable.Get(1115462134);

            DataTable oldRows = null;
            writer.Start(RecordWriter3.BatchAction.chay);
            writer.SetCommand(sql);
            writer.Set(StringTable.Get(1114679816), documentNumber);
            if (writer.Fill(ref oldRows) > 0)
            {
                return result;
            }
            counter = 0;
            if (oldRows != null)
            {
                // A stored line whose key no longer appears in the grid is reversed and deleted.
                // RemoveEntry is queued, then a quantity record with the negated quantity (stored
                // 5 becomes -5), then a BatchAction.xoa on footerText matching that key.
                foreach (DataRow dataRow in oldRows.Rows)
                {
                    string removedKey = ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]);
                    ValueConverter.ToStr(dataRow[StringTable.Get(1114682231)]);
                    if (ValueConverter.FindRowIndex(items, StringTable.Get(1114679833), removedKey) == -1)
                    {
                        ValueConverter.ToDecimal(ValueConverter.FindRow(oldRows, StringTable.Get(1114679833), removedKey)[StringTable.Get(1114698715)]);
                        amountCalculator.RemoveEntry(removedKey, ValueConverter.ToStr(dataRow[StringTable.Get(1114679816)]), ValueConverter.ToStr(dataRow[StringTable.Get(1114887505)]), ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]), ref writer);
                        RecordWriter2.WriteAmountRecord(((Control)barcodeEdit).Text, decimal.MinusOne * ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]), ref writer);
                        writer.Start(RecordWriter3.BatchAction.xoa, footerText);
                        writer.Where(StringTable.Get(1114679833), StringTable.Get(1114673589), removedKey, string.Empty);
                        writer.Add();
                        counter += 1;
                        if (!isClosing)
                        {
                            // The progress call for removed lines passes the grid row count with
                            // 20 as both of its last two arguments.
                            ValueConverter.UpdateProgress(items.Rows.Count, counter, 20, 20);
                        }
                    }
                }
            }
            // The counter is reset so that progress for the grid pass is counted apart from the
            // removed-line pass.
            counter = 0;
            foreach (DataRow dataRow in items.Rows)
            {
                string lineKey = ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]);
                // Each grid row is handled according to one of its columns compared with three
                // table strings. The first match updates an existing line, the second inserts a
                // new one, the third only re-posts, and any other value updates two columns.
                if (ValueConverter.ToStr(dataRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
                {
                    // The stored row with the same key supplies the old quantity. That quantity is
                    // reversed before the new one is recorded.
                    DataRow oldRow = ValueConverter.FindRow(oldRows, StringTable.Get(1114679833), lineKey);
                    ValueConverter.ToStr(dataRow[StringTable.Get(1115372050)]);
                    ValueConverter.ToStr(oldRow[StringTable.Get(1114663675)]);
                    string itemCode = ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]);
                    ValueConverter.ToStr(oldRow[StringTable.Get(1114663655)]);
                    string itemUnit = ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]);
                    decimal oldQuantity = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114698715)]);
                    decimal newQuantity = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]);
                    string unitCode = ValueConverter.ToStr(dataRow[StringTable.Get(1114682231)]);
                    string lineType = ValueConverter.ToStr(dataRow[StringTable.Get(1114769599)]);
                    decimal lineRate = ValueConverter.ToDecimal(dataRow[StringTable.Get(1115372093)]);
                    writer.Start(RecordWriter3.BatchAction.sua, footerText);
                    writer.Set(StringTable.Get(1114679816), docNo);
                    writer.Set(StringTable.Get(1114698683), ValueConverter.ToInt(dataRow[StringTable.Get(1114698683)]));
                    writer.Set(StringTable.Get(1114663675), ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]));
                    writer.Set(StringTable.Get(1114698715), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]));
                    writer.Set(StringTable.Get(1115372148), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115372148)]));
                    writer.Set(StringTable.Get(1114663655), ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]));
                    writer.Set(StringTable.Get(1114663786), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114663786)]));
                    writer.Set(StringTable.Get(1114760780), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760780)]));
                    writer.Set(StringTable.Get(1114760946), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760946)]));
                    writer.Set(StringTable.Get(1114760883), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760883)]));
                    writer.Set(StringTable.Get(1114761076), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114761076)]));
                    writer.Set(StringTable.Get(1114637804), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114637804)]));
                    writer.Set(StringTable.Get(1114760759), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760759)]));
                    writer.Set(StringTable.Get(1114681700), DateTime.Now);
                    writer.Set(StringTable.Get(1115372050), ValueConverter.ToStr(dataRow[StringTable.Get(1115372050)]));
                    writer.Set(StringTable.Get(1115415788), ValueConverter.ToStr(dataRow[StringTable.Get(1115415788)]));
                    writer.Set(StringTable.Get(1115287750), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115462926)]));
                    writer.Set(StringTable.Get(1115461893), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115462960)]));
                    writer.Set(StringTable.Get(1114887430), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114913713)]));
                    writer.Set(StringTable.Get(1114959212), lineRate);
                    writer.Set(StringTable.Get(1114887458), ValueConverter.ToDbValue(dataRow[StringTable.Get(1114887458)]));
                    writer.Set(StringTable.Get(1114771203), ValueConverter.ToStr(dataRow[StringTable.Get(1114771203)]));
                    if (!string.IsNullOrEmpty(ValueConverter.ToStr(dataRow[StringTable.Get(1114887174)])))
                    {
                        writer.Set(StringTable.Get(1114773093), ValueConverter.ToStr(dataRow[StringTable.Get(1114887174)]));
                    }
                    else
                    {
                        writer.Set(StringTable.Get(1114773093), null);
                    }
                    // The update matches on the unchanged line key and does not set the key
                    // column, so the line keeps its identity even if docNo has changed.
                    writer.Where(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                    writer.Add();
                    // Old and new quantities are written as two records. For example, stored 5 and
                    // grid 8 give -5 then +8, a net change of +3.
                    RecordWriter2.WriteAmountRecord(((Control)barcodeEdit).Text, decimal.MinusOne * oldQuantity, ref writer);
                    RecordWriter2.WriteAmountRecord(((Control)barcodeEdit).Text, newQuantity, ref writer);
                    if (lineType.Equals(StringTable.Get(1114674954)))
                    {
                        // Unlike the insert path, the posting entry passes the row's source column
                        // rather than its own key as the third argument.
                        amountCalculator.PostEntry(lineKey, docNo, ValueConverter.ToStr(dataRow[StringTable.Get(1114887505)]), defaultUnit, unitCode, typeCombo.EditValue.ToString(), itemCode, ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]), itemUnit, lineRate, ref writer);
                    }
                }
                else if (ValueConverter.ToStr(dataRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    string itemCode = ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]);
                    string itemUnit = ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]);
                    ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]);
                    string unitCode = ValueConverter.ToStr(dataRow[StringTable.Get(1114682231)]);
                    // A row added during editing gets the same composed key as in mode_baru: docNo
                    // followed directly by the row's key column.
                    string lineId = docNo + ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]);
                    string lineType = ValueConverter.ToStr(dataRow[StringTable.Get(1114769599)]);
                    decimal lineRate = ValueConverter.ToDecimal(dataRow[StringTable.Get(1115372093)]);
                    writer.Start(RecordWriter3.BatchAction.them, footerText);
                    writer.Set(StringTable.Get(1114679833), lineId);
                    writer.Set(StringTable.Get(1114698683), ValueConverter.ToInt(dataRow[StringTable.Get(1114698683)]));
                    writer.Set(StringTable.Get(1114679816), docNo);
                    writer.Set(StringTable.Get(1114663675), ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]));
                    writer.Set(StringTable.Get(1114698715), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]));
                    writer.Set(StringTable.Get(1115372148), ValueConverter.ToDecimal(dataRow[StringTable.Get(1115372148)]));
                    writer.Set(StringTable.Get(1114663655), ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]));
                    writer.Set(StringTable.Get(1114663786), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114663786)]));
                    writer.Set(StringTable.Get(1114760780), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760780)]));
                    writer.Set(StringTable.Get(1114760946), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760946)]));
                    writer.Set(StringTable.Get(1114760883), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760883)]));
                    writer.Set(StringTable.Get(1114761076), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114761076)]));
                    writer.Set(StringTable.Get(1114637804), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114637804)]));
                    writer.Set(StringTable.Get(1114760759), ValueConverter.ToDecimal(dataRow[StringTable.Get(1114760759)]));
                    writer.Set(StringTable.Get(1114681700), DateTime.Now);
                    writer.Set(StringTable.Get(1115415788), ValueConverter.ToStr(dataRow[StringTable.Get(1115415788)]));
                    writer.Set(StringTable.Get(1115372050), ValueConverter.ToStr(dataRow[StringTable.Get(1115372050)]));
                    writer.Set(StringTable.Get(1114959212), lineRate);
                    writer.Set(StringTable.Get(1114887458), ValueConverter.ToDbValue(dataRow[StringTable.Get(1114887458)]));
                    writer.Set(StringTable.Get(1114771203), ValueConverter.ToStr(dataRow[StringTable.Get(1114771203)]));
                    if (!string.IsNullOrEmpty(ValueConverter.ToStr(dataRow[StringTable.Get(1114887174)])))
                    {
                        writer.Set(StringTable.Get(1114773093), ValueConverter.ToStr(dataRow[StringTable.Get(1114887174)]));
                    }
                    else
                    {
                        writer.Set(StringTable.Get(1114773093), null);
                    }
                    writer.Add();
                    RecordWriter2.WriteAmountRecord(((Control)barcodeEdit).Text, ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]), ref writer);
                    if (lineType.Equals(StringTable.Get(1114674954)))
                    {
                        amountCalculator.PostEntry(lineId, docNo, ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]), defaultUnit, unitCode, typeCombo.EditValue.ToString(), itemCode, ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]), itemUnit, lineRate, ref writer);
                    }
                }
                else if (ValueConverter.ToStr(dataRow[StringTable.Get(1114638846)]).Equals(StringTable.Get(1115302977)))
                {
                    string itemCode = ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]);
                    string itemUnit = ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]);
                    decimal quantity = ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]);
                    string unitCode = ValueConverter.ToStr(dataRow[StringTable.Get(1114682231)]);
                    string lineType = ValueConverter.ToStr(dataRow[StringTable.Get(1114769599)]);
                    string detailKey = ValueConverter.ToStr(dataRow[StringTable.Get(1114679833)]);
                    string sourceKey = ValueConverter.ToStr(dataRow[StringTable.Get(1114887505)]);
                    decimal lineRate = ValueConverter.ToDecimal(dataRow[StringTable.Get(1115372093)]);
                    // For this third value, no line statement is written. A posting entry is
                    // queued only when defaultUnit is DocumentTypes.Purchase or
                    // DocumentTypes.PurchaseReturn and the row type matches the table string.
                    if ((defaultUnit.Equals(DocumentTypes.Purchase) || defaultUnit.Equals(DocumentTypes.PurchaseReturn)) && lineType.Equals(StringTable.Get(1114674954)))
                    {
                        amountCalculator.PostEntry(detailKey, docNo, sourceKey, defaultUnit, unitCode, typeCombo.EditValue.ToString(), itemCode, quantity, itemUnit, lineRate, ref writer);
                    }
                }
                else
                {
                    // The remaining rows only have their integer column rewritten, matched on the
                    // unchanged key. The values converted just above are discarded.
                    DataRow oldRow = ValueConverter.FindRow(oldRows, StringTable.Get(1114679833), lineKey);
                    ValueConverter.ToStr(oldRow[StringTable.Get(1114663675)]);
                    ValueConverter.ToStr(dataRow[StringTable.Get(1114663675)]);
                    ValueConverter.ToStr(oldRow[StringTable.Get(1114663655)]);
                    ValueConverter.ToStr(dataRow[StringTable.Get(1114663655)]);
                    ValueConverter.ToDecimal(oldRow[StringTable.Get(1114698715)]);
                    ValueConverter.ToDecimal(dataRow[StringTable.Get(1114698715)]);
                    ValueConverter.ToStr(dataRow[StringTable.Get(1114682231)]);
                    writer.Start(RecordWriter3.BatchAction.sua, footerText);
                    writer.Set(StringTable.Get(1114679833), lineKey);
                    writer.Set(StringTable.Get(1114698683), ValueConverter.ToInt(dataRow[StringTable.Get(1114698683)]));
                    writer.Where(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                    writer.Add();
                }
                counter += 1;
                if (!isClosing)
                {
                    ValueConverter.UpdateProgress(items.Rows.Count, counter, 20, 80);
                }
            }
            oldRows = null;
            if (!isClosing)
            {
                ValueConverter.ShowProgress(100);
            }
            // As in mode_baru, the number rename is queued when the stored and edited numbers
            // differ, ahead of the export rows.
            if (!documentNumber.Equals(docNo))
            {
                documentModel.BuildUpdateCommand(documentNumber, docNo, ref writer);
            }
            ExportRows(ref writer);
            // The detail section and header statements are queued with documentNumber, which still
            // holds the stored number at this point because it is reassigned only after a
            // successful commit.
            layoutHelper.WriteDetailSection(documentNumber, ref writer);
            documentWriter.WriteHeader(documentNumber, ref writer);
            if (((Control)actionCombo).Text.Equals(StringTable.Get(1115022791)))
            {
                freight = freight - deferredAmount;
            }
            string barcodeText = string.Empty;
            barcodeText = ((Control)barcodeInput).Text;
            PostPayments(ref writer, barcodeText, StringTable.Get(1114689329), StringTable.Get(1114675178), voucherDate);
            PostPayments(ref writer, barcodeText, StringTable.Get(1115338168), StringTable.Get(1114675130), voucherDate);
            PostPayments(ref writer, barcodeText, StringTable.Get(1114927692), StringTable.Get(1114675130), voucherDate);
            // The journal lines take the same argument set as the mode_baru call, including the
            // freight value already reduced by deferredAmount when the action combo matched.
            documentWriter.WriteEntryLinesWithTax(string.Empty, decimal.Zero, string.Empty, ref entryCounter, customText1, freight, StringTable.Get(1114675130), 0, customText2, cost, StringTable.Get(1114675178), 0, filterText, contactName, StringTable.Get(1114675130), 0, string.Empty, decimal.Zero, string.Empty, 0, customText3, advance - exportValue, StringTable.Get(1114675178), 0, customText4, balance, StringTable.Get(1114675178), 0, contactPhone, extraCharge, StringTable.Get(1114675178), 0, contactEmail, otherCharge, StringTable.Get(1114675178), 0, string.Empty, decimal.Zero, string.Empty, 0, deliveryAddress, cost, StringTable.Get(1114675130), 0, null, decimal.Zero, null, 0, docNo, StringTable.Get(1114674994), voucherDate, StringTable.Get(1114679482), barcodeText, Convert.ToString(nameEdit.EditValue), Convert.ToString(statusCombo.EditValue), Convert.ToDecimal(quantityEdit.EditValue), JournalWriter3.SettingKeyFour, defaultUnit, ref writer);
            entryCounter = 0;
            status = writer.Commit(out error);
            writer = null;
            // Success handling matches mode_baru, with a different audit source and a final
            // ShowProgress(100) when the form is not closing.
            if (status == 0)
            {
                if (!isClosing)
                {
                    NoOpHelper.Log(NoOpHelper.AuditAction.NhapMuaHang, string.Empty, StringTable.Get(1115465410), string.Empty, docNo, NoOpHelper.AuditSource.SuaDoi, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetMachineName(), AppSettings.BranchCode, DateTime.Now, AppInfo.ProductCode, Application.ProductVersion, licenseToken);
                }
                documentNumber = docNo;
                statusText = ((Control)typeCombo).Text;
                LoadDetailRecord(docNo);
                text = string.Format(StringTable.Get(1114697822), docNo);
                message = text;
                if (showMessage)
                {
                    if (!isClosing)
                    {
                        string notice = comboBinder.BuildYearWarning(voucherDate);
                        if (notice != string.Empty)
                        {
                            text = text + notice;
                        }
                    }
                    MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                dateMode = ValueConverter.EditMode.mode_hapus;
                ApplyModeState();
                RefreshOpenForms();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                if (!isClosing)
                {
                    ValueConverter.ShowProgress(100);
                }
                return 0;
            }
            else
            {
                // This failure path shows the error dialog whatever the value of showMessage is,
                // and it leaves dateMode unchanged for every status.
                text = string.Format(StringTable.Get(1115366870), docNo);
                message = error;
                ErrorReporter.Show(text, error);
                return 1;
            }
        }
        // This is reached only when dateMode is neither mode_baru nor mode_edit; nothing is
        // written in that case.
        return result;
    }

    #endregion
}
