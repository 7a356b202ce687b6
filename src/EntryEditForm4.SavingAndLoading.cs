/*
 * Saves and reloads a document made of one header row and a grid of line rows. SaveRecord runs a
 * chain of checks, then puts an insert (New) or an update (Open) of the header, the related line
 * and entry statements, and an optional renumbering command into one RecordWriter3 batch, which it
 * runs once. When the batch succeeds it writes an audit entry, stores the saved number in
 * documentNumber and the payment text in originalPaymentMethod, and calls LoadRecord to refill the
 * form from storage. LoadRecord copies the stored header into the editors and into fields that
 * SaveRecord writes back later (batchCode, approver, captionOne, captionThree, attachmentPath),
 * loads the lines and locks some editors when stored totals are positive.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System.Web;
using Ionic.Zip;
using Npgsql;
using DevExpress.Utils;
using iResLib;

public sealed partial class EntryEditForm4 :  DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Saves the form as a new document (New) or over the loaded one (Open). Every check below
    /// returns early and writes nothing. Only a batch whose Execute returns 0 is followed by the
    /// audit entry, the reload and the switch to the saved view (Edit).
    /// </summary>
    private void SaveRecord()
    {
        // Only Open mode asks for edit permission here. HasAccess fills authorizationCode through
        // its out parameter, and the header statement writes it when it is not empty. In New mode
        // the field keeps whatever value it already had.
        if (editMode == ValueConverter.EditMode.Open && !accessChecker.HasAccess(StringTable.Get(1115380303), PermissionChecker.AccessLevel.Edit, true, out authorizationCode))
        {
            return;
        }

        // This second check covers both modes and uses primaryTable with branchCode. On refusal
        // the method returns without showing any message of its own.
        AccessChecker4 checker = new AccessChecker4(ConfigValues.Session, true);
        if (!checker.CanModify(primaryTable, StringTable.Get(1114684745), StringTable.Get(1114687429), branchCode))
        {
            return;
        }

        string message = string.Empty;
        string errorText = string.Empty;
        RecordWriter3 writer = null;
        string number = string.Empty;
        int result;
        DateTime saveTime;
        decimal amount, vatAmount;
        System.Data.DataTable items = null;
        int rowCount = 0;

        // Starts as a failure value, so result reads as unsuccessful until a count or Execute
        // replaces it.
        result = -1;

        // The trimmed number is the key for the uniqueness checks, the header row, the prefix of
        // each line key and the text of the messages.
        number = numberEdit.Text.Trim();
        // The date rule runs before any field check. A refusal returns without showing errorText
        // from this method.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, true, out errorText))
        {
            return;
        }

        // The warning path writes the trimmed text back into the editor. Here that text is empty,
        // so any whitespace the user typed is cleared.
        if (numberEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.Get(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            numberEdit.Focus();
            numberEdit.EditValue = number;
            return;
        }

        if (dateEdit.EditValue == null)
        {
            message = StringTable.Get(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            dateEdit.Focus();
            return;
        }


        if (accountLookUp.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.Get(1115366436);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            accountLookUp.Focus();
            return;
        }

        if (categoryEdit.EditValue == null)
        {
            message = StringTable.Get(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            categoryEdit.Focus();
            return;
        }

        // The explicit cast throws InvalidCastException if the grid is bound to something other
        // than a DataTable. A null table and a table with no rows show the same message.
        items = (System.Data.DataTable)gridControl.DataSource;

        if (items == null)
        {
            message = StringTable.Get(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            gridControl.Focus();
            return;
        }

        if (items.Rows.Count == 0)
        {
            message = StringTable.Get(1114645555);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            gridControl.Focus();
            return;
        }

        // In Open (edit) mode the payment method is rechecked only when it differs from the value stored
        // at load. In New mode it is always checked. An empty originalPaymentMethod skips the
        // check in Edit mode.
        if (editMode == ValueConverter.EditMode.Open)
        {
            if (originalPaymentMethod != string.Empty && paymentComboBox.EditValue.ToString() != originalPaymentMethod)
            {
                // IsStatusPositiveAlt decides whether the chosen payment method may be used. On
                // refusal the message places the value between two table texts.
                bool verifikasi = comboFiller.IsStatusPositiveAlt(paymentComboBox.EditValue.ToString());

                message = string.Empty;
                if (!verifikasi)
                {
                    message = StringTable.Get(1115372171) + paymentComboBox.EditValue.ToString() + StringTable.Get(1115372361);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

        }
        else
        {
            // New mode has no stored value to compare with, so the chosen method is checked on
            // every save.
            bool verifikasi = comboFiller.IsStatusPositiveAlt(paymentComboBox.EditValue.ToString());

            message = string.Empty;
            if (!verifikasi)
            {
                message = StringTable.Get(1115372171) + paymentComboBox.EditValue.ToString() + StringTable.Get(1115372361);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        // Convert.ToDecimal turns a null EditValue into 0. The amount read here feeds the
        // threshold check and the entry lines, and the discount feeds the entry lines.
        amount = decimal.Zero;
        decimal discount = 0;
        vatAmount = decimal.Zero;
        amount = Convert.ToDecimal(amountEdit.EditValue);
        vatAmount = Convert.ToDecimal(vatAmountEdit.EditValue);
        discount = Convert.ToDecimal(discountEdit.EditValue);

        // The taxable value must be strictly positive. For example, 0 or -5 is rejected and the
        // document number is formatted into the warning.
        if (Convert.ToDecimal(taxableEdit.EditValue) <= decimal.Zero)
        {
            message = string.Format(StringTable.Get(1115380253), number);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            numberEdit.Focus();
            return;
        }


        // This default is replaced in both save branches. New mode uses the entered day with the
        // current time of day, or the server time. Edit mode uses the full value of dateEdit.
        saveTime = System.DateTime.Now;


        // Progress runs on a 0–100 scale: 10 after validation, 20 after the header statement,
        // 20–80 while New-mode lines are added, and 100 only at the end of a successful Open save.
        ValueConverter.SetProgress(10);

        // The threshold for this number must not exceed the amount. With a threshold of 500, an
        // amount of 400 is rejected, while 500 or more passes.
        if (balanceCalculator.GetThreshold(number) > amount)
        {
            message = StringTable.Get(1115380276);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                // The typed number is compared in upper case with the placeholder text. On a
                // match, LoadGeneratedNumber puts a generated number into numberEdit, and number
                // is read again from it so every later step uses the new value.
                if (numberEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
                {
                    LoadGeneratedNumber();
                    number = numberEdit.Text.Trim();
                }

                // The number is looked up in both primaryTable and headingText. A result equal to
                // 1 counts as a duplicate and stops the save before anything is queued.
                result = database.CountWhere(primaryTable, StringTable.Get(1114679816), number);
                if (result == 1)
                {
                    message = string.Format(StringTable.Get(1114698582), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numberEdit.Focus();
                    return;
                }

                result = database.CountWhere(headingText, StringTable.Get(1114679816), number);
                if (result == 1)
                {
                    message = string.Format(StringTable.Get(1114698582), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numberEdit.Focus();
                    return;
                }

                // An editable date keeps the chosen day and takes the time of day from the local
                // clock. When the date editor is read-only, the whole timestamp comes from the
                // server instead.
                if (dateEdit.Properties.ReadOnly == false)
                {
                    saveTime = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
                }
                else
                {
                    saveTime = serverClock.GetServerTime();
                }

                // One RecordWriter3 collects every statement. Begin opens a statement on a table,
                // SetValue adds columns, and EndStatement closes it. Nothing reaches the database
                // until Execute at the end of the branch, so a failed batch leaves no partial
                // save.
                writer = new RecordWriter3();
                writer.Begin(RecordWriter3.BatchAction.Insert, primaryTable);
                writer.SetValue(StringTable.Get(1114679816), number);
                writer.SetValue(StringTable.Get(1114698511), branchEdit.EditValue);
                writer.SetValue(StringTable.Get(1115361941), paymentComboBox.EditValue);
                writer.SetValue(StringTable.Get(1114686090), saveTime);
                writer.SetValue(StringTable.Get(1114682231), branchCode);
                writer.SetValue(StringTable.Get(1114698741), accountLookUp.EditValue);
                writer.SetValue(StringTable.Get(1115372528), customerEdit.EditValue );
                writer.SetValue(StringTable.Get(1114681173), categoryEdit.EditValue);
                writer.SetValue(StringTable.Get(1114698528), quantityEdit.EditValue);
                writer.SetValue(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
                // taxAmount and netAmount are form fields, not editor values, so they are written
                // as they stand at the moment of saving.
                writer.SetValue(StringTable.Get(1115372513), taxAmount);
                writer.SetValue(StringTable.Get(1115372433), netAmount);
                writer.SetValue(StringTable.Get(1114645807), priceEdit.EditValue);
                writer.SetValue(StringTable.Get(1114760759), vatAmountEdit.EditValue);
                writer.SetValue(StringTable.Get(1115372422), discountEdit.EditValue);
                writer.SetValue(StringTable.Get(1115372470), amountEdit.EditValue);
                writer.SetValue(StringTable.Get(1114698696), remarksEdit.EditValue);
                writer.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
                writer.SetValue(StringTable.Get(1115417890), batchCode);
                writer.SetValue(StringTable.Get(1114914816), captionOne);
                writer.SetValue(StringTable.Get(1115372455), approver);
                writer.SetValue(StringTable.Get(1114919451), captionThree);
                writer.SetValue(StringTable.Get(1114914940), amountEdit.EditValue);
                writer.SetValue(StringTable.Get(1115371607), noteEdit.EditValue);

                // A missing due date falls back to today's date, with no time part.
                if (dueDateEdit.EditValue == null)
                {
                    writer.SetValue(StringTable.Get(1115367395), System.DateTime.Today);
                }
                else
                {
                    writer.SetValue(StringTable.Get(1115367395), dueDateEdit.DateTime.Date);
                }
                writer.SetValue(StringTable.Get(1114698692), AppSettings.UserId);
                writer.SetValue(StringTable.Get(1114928486), ValueConverter.GetUserName());
                writer.SetValue(StringTable.Get(1115149258), amountEdit2.EditValue);
                writer.SetValue(StringTable.Get(1114887335), actionComboBox.EditValue);
                // An empty attachment path is stored as null, not as an empty string.
                if (!string.IsNullOrEmpty(attachmentPath))
                {
                    writer.SetValue(StringTable.Get(1114773093), attachmentPath);
                }
                else
                {
                    writer.SetValue(StringTable.Get(1114773093), null);
                }

                if (!string.IsNullOrEmpty(authorizationCode)) writer.SetValue(StringTable.Get(1114698643), authorizationCode);

                writer.EndStatement();
                ValueConverter.SetProgress(20);

                // Each grid row becomes one insert into detailTable, followed by whatever
                // statements WriteCounterRecord adds to the same batch.
                foreach (System.Data.DataRow row in items.Rows)
                {
                    ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                    ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                    ValueConverter.ToDecimal(row[StringTable.Get(1115381227)]);
                    ValueConverter.ToText(row[StringTable.Get(1114682231)]);
                    ValueConverter.ToText(row[StringTable.Get(1115372032)]);
                    // The line key is the document number with the row's own key appended and no
                    // separator. For example, number "A1" and row key "01" give "A101".
                    string lineKey = number + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                    decimal lineValue = 0;
                    lineValue = ValueConverter.ToDecimal(row[StringTable.Get(1115372093)]);

                    writer.Begin(RecordWriter3.BatchAction.Insert, detailTable);
                    writer.SetValue(StringTable.Get(1114679833), lineKey);
                    // Each row value goes through a ValueConverter conversion (integer, text,
                    // decimal or date object) before it is queued.
                    writer.SetValue(StringTable.Get(1114698683), ValueConverter.ToInteger(row[StringTable.Get(1114698683)]));
                    writer.SetValue(StringTable.Get(1114679816), number);

                    writer.SetValue(StringTable.Get(1114663675), ValueConverter.ToText(row[StringTable.Get(1114663675)]));
                    writer.SetValue(StringTable.Get(1115381208), ValueConverter.ToDecimal(row[StringTable.Get(1115381208)]));
                    writer.SetValue(StringTable.Get(1115381207), ValueConverter.ToDecimal(row[StringTable.Get(1115381207)]));
                    writer.SetValue(StringTable.Get(1115381227), ValueConverter.ToDecimal(row[StringTable.Get(1115381227)]));
                    writer.SetValue(StringTable.Get(1115381145), ValueConverter.ToDecimal(row[StringTable.Get(1115381145)]));
                    writer.SetValue(StringTable.Get(1115381132), ValueConverter.ToDecimal(row[StringTable.Get(1115381132)]));
                    writer.SetValue(StringTable.Get(1114663655), ValueConverter.ToText(row[StringTable.Get(1114663655)]));
                    writer.SetValue(StringTable.Get(1114663786), ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]));
                    writer.SetValue(StringTable.Get(1114760780), ValueConverter.ToDecimal(row[StringTable.Get(1114760780)]));
                    writer.SetValue(StringTable.Get(1114637804), ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]));
                    writer.SetValue(StringTable.Get(1114760759), ValueConverter.ToDecimal(row[StringTable.Get(1114760759)]));
                    writer.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
                    writer.SetValue(StringTable.Get(1115372050), ValueConverter.ToText(row[StringTable.Get(1115372050)]));
                    writer.SetValue(StringTable.Get(1115415788), ValueConverter.ToText(row[StringTable.Get(1115415788)]));
                    writer.SetValue(StringTable.Get(1114959212), lineValue);
                    writer.SetValue(StringTable.Get(1114887458), ValueConverter.ToDateObject(row[StringTable.Get(1114887458)]));
                    writer.SetValue(StringTable.Get(1114771203), ValueConverter.ToText(row[StringTable.Get(1114771203)]));

                    // The row's attachment column is stored as null when its text is empty, in the
                    // same way as the header attachment.
                    if (!string.IsNullOrEmpty(ValueConverter.ToText(row[StringTable.Get(1114887174)])))
                    {
                        writer.SetValue(StringTable.Get(1114773093), ValueConverter.ToText(row[StringTable.Get(1114887174)]));
                    }
                    else
                    {
                        writer.SetValue(StringTable.Get(1114773093), null);
                    }

                    writer.EndStatement();

                    // The writer is passed by ref, so the counter statement joins the same batch
                    // and succeeds or fails with it.
                    RecordWriter2.WriteCounterRecord(ValueConverter.ToText(row[StringTable.Get(1115372050)]), ValueConverter.ToDecimal(row[StringTable.Get(1115380407)]), ref writer);
                    rowCount++;
                    // Row progress is mapped onto the 20–80 part of the scale using the running
                    // rowCount out of the total row count.
                    ValueConverter.UpdateProgress(items.Rows.Count, rowCount, 20, 80);
                }

                int cetak_voucher = 0;
                // WriteEntryLinesByMode adds the entry lines to the batch. Among its arguments,
                // amount is passed with both captionThree and captionOne and discount with
                // firstNote, along with the document number, saveTime, the description, branch,
                // category and quantity, and branchCode.
                documentLoader.WriteEntryLinesByMode(captionThree, amount, StringTable.Get(1114675178), ref cetak_voucher, string.Empty, 0, string.Empty, 0, firstNote, discount, StringTable.Get(1114675178), 0, batchCode, location, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, captionOne, amount, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, number, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), descriptionEdit.Text, Convert.ToString(branchEdit.EditValue), Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(quantityEdit.EditValue), JournalWriter3.DefaultJournal, branchCode, ref writer);

                // When documentNumber differs from the number being saved, a renumbering command
                // keyed on both numbers is added to the same batch.
                if (!documentNumber.Equals(number))
                    historyLogger.BuildUpdateCommand(documentNumber, number, ref writer);

                // Execute runs the whole batch and reports the failure text through errorText. The
                // writer is dropped afterwards, so a later save builds a new one.
                result = writer.Execute(out errorText);
                writer = null;

                if (result == 0)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, string.Empty, StringTable.Get(1115380389), string.Empty, number, NoOpHelper.AuditSource.New, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetUserName(), AppSettings.ComputerName, DateTime.Now, AppInfo.ModuleName, Application.ProductVersion, authorizationCode);

                    // documentNumber and originalPaymentMethod are set before the reload.
                    // LoadRecord then sets originalPaymentMethod again from the stored column when
                    // it finds the row.
                    documentNumber = number;
                    originalPaymentMethod = paymentComboBox.Text;

                    LoadRecord(number);

                    message = string.Format(StringTable.Get(1114697822), number);
                    // BuildYearWarning uses saveTime, and its text is appended to the success
                    // message only when it is not empty.
                    string note = comboFiller.BuildYearWarning(saveTime);

                    if (note != string.Empty)
                    {
                        message += note;
                    }

                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Edit mode is set here even though LoadRecord also sets it, so the form ends
                    // in Edit mode even if the reload finds no row.
                    editMode = ValueConverter.EditMode.Edit;
                    ApplyModeState();
                    CloseMatchingForms();

                    ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                }
                else if (result == -2)
                {
                    // On result -2 the mode becomes Open, so the next SaveRecord call takes the
                    // update branch instead of inserting again.
                    editMode = ValueConverter.EditMode.Open;
                    message = string.Format(StringTable.Get(1115366870), number);
                    ErrorReporter.Show(message, errorText);
                }
                else
                {
                    message = string.Format(StringTable.Get(1115366870), number);
                    ErrorReporter.Show(message, errorText);
                }

                break;
            case ValueConverter.EditMode.Open:
                // In Open (edit) mode the placeholder number is rejected instead of being replaced by a
                // generated number.
                if (numberEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587))
                {
                    message = string.Format(StringTable.Get(1114697783), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    numberEdit.Focus();
                    return;
                }
                else
                {
                    // The document must still exist under its loaded number. If it is gone, the
                    // form is cleared to Locked mode and nothing is written.
                    result = database.CountWhere(primaryTable, StringTable.Get(1114679816), documentNumber);
                    if (result == 0)
                    {
                        message = string.Format(StringTable.Get(1114697974), documentNumber);
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        editMode = ValueConverter.EditMode.Locked;
                        ApplyModeState();
                        return;
                    }
                    // Uniqueness is checked only when the number has been changed, using the same
                    // two tables as in New mode.
                    if (!number.Equals(documentNumber))
                    {
                        result = database.CountWhere(primaryTable, StringTable.Get(1114679816), number);
                        if (result == 1)
                        {
                            message = string.Format(StringTable.Get(1114698582), number);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            numberEdit.Focus();
                            return;
                        }

                        result = database.CountWhere(headingText, StringTable.Get(1114679816), number);
                        if (result == 1)
                        {
                            message = string.Format(StringTable.Get(1114698582), number);
                            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            numberEdit.Focus();
                            return;
                        }
                    }

                    // This rebuilds the editor value from its parts down to whole seconds, so any
                    // milliseconds are dropped.
                    saveTime = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);
                    writer = new RecordWriter3();
                    // The update writes most of the insert's columns. It leaves out the branch
                    // editor, the user id and the user name, and it writes remarks under a
                    // different column key from the insert.
                    writer.Begin(RecordWriter3.BatchAction.Update, primaryTable);
                    writer.SetValue(StringTable.Get(1114679816), number);
                    writer.SetValue(StringTable.Get(1114686090), saveTime);
                    writer.SetValue(StringTable.Get(1114682231), branchCode);
                    writer.SetValue(StringTable.Get(1114698741), accountLookUp.EditValue);
                    writer.SetValue(StringTable.Get(1115372528), customerEdit.EditValue);
                    writer.SetValue(StringTable.Get(1114681173), categoryEdit.EditValue);
                    writer.SetValue(StringTable.Get(1114698528), quantityEdit.EditValue);
                    writer.SetValue(StringTable.Get(1115361941), paymentComboBox.EditValue);
                    writer.SetValue(StringTable.Get(1114686122), descriptionEdit.EditValue.ToString());
                    writer.SetValue(StringTable.Get(1115372513), taxAmount);
                    writer.SetValue(StringTable.Get(1115372433), netAmount);
                    writer.SetValue(StringTable.Get(1114645807), priceEdit.EditValue);
                    writer.SetValue(StringTable.Get(1114760759), vatAmountEdit.EditValue);
                    writer.SetValue(StringTable.Get(1115372422), discountEdit.EditValue);
                    writer.SetValue(StringTable.Get(1115372470), amountEdit.EditValue);
                    writer.SetValue(StringTable.Get(1114698111), remarksEdit.EditValue);
                    writer.SetValue(StringTable.Get(1114681700), System.DateTime.Now);
                    writer.SetValue(StringTable.Get(1115417890), batchCode);
                    writer.SetValue(StringTable.Get(1115372455), approver);
                    writer.SetValue(StringTable.Get(1114914816), captionOne);
                    writer.SetValue(StringTable.Get(1114919451), captionThree);
                    writer.SetValue(StringTable.Get(1114914940), amountEdit.EditValue);
                    writer.SetValue(StringTable.Get(1115371607), noteEdit.EditValue);
                    if (dueDateEdit.EditValue == null)
                    {
                        writer.SetValue(StringTable.Get(1115367395), System.DateTime.Today);
                    }
                    else
                    {
                        writer.SetValue(StringTable.Get(1115367395), dueDateEdit.DateTime.Date);
                    }
                    writer.SetValue(StringTable.Get(1115149258), amountEdit2.EditValue);
                    writer.SetValue(StringTable.Get(1114887335), actionComboBox.EditValue);
                    if (!string.IsNullOrEmpty(attachmentPath))
                    {
                        writer.SetValue(StringTable.Get(1114773093), attachmentPath);
                    }
                    else
                    {
                        writer.SetValue(StringTable.Get(1114773093), null);
                    }

                    if (!string.IsNullOrEmpty(authorizationCode)) writer.SetValue(StringTable.Get(1114698643), authorizationCode);

                    string bbb = StringTable.Get(1114673589);
                    // The condition matches on documentNumber, the number loaded with the form,
                    // not the edited number. This lets a renumbered document update its existing
                    // row and take on the new number.
                    writer.AddCondition(StringTable.Get(1114679816), bbb, documentNumber, string.Empty);
                    writer.EndStatement();
                    ValueConverter.SetProgress(20);

                    // WriteHeader adds statements for the loaded number to the same batch, after
                    // the header update and before the entry lines.
                    documentLoader.WriteHeader(documentNumber, ref writer);

                    int cetak_voucher_edit = 0;

                    documentLoader.WriteEntryLinesByMode(captionThree, amount, StringTable.Get(1114675178), ref cetak_voucher_edit, string.Empty, 0, string.Empty, 0, firstNote, discount, StringTable.Get(1114675178), 0, batchCode, location, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, captionOne, amount, StringTable.Get(1114675130), 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, string.Empty, 0, number, StringTable.Get(1114674994), saveTime, StringTable.Get(1114679482), descriptionEdit.Text, Convert.ToString(branchEdit.EditValue), Convert.ToString(categoryEdit.EditValue), Convert.ToDecimal(quantityEdit.EditValue), JournalWriter3.DefaultJournal, branchCode, ref writer);

                    if (!documentNumber.Equals(number))
                        historyLogger.BuildUpdateCommand(documentNumber, number, ref writer);

                    // This section is also keyed on the loaded number and is queued last, before
                    // the single Execute.
                    balanceCalculator.WriteDetailSection(documentNumber, ref writer);

                    result = writer.Execute(out errorText);
                    writer = null;

                    // Success in Open mode follows the same path as in New mode, with progress set
                    // to 100 at the end. Any non-zero result, including -2, only shows the error
                    // and leaves the mode unchanged.
                    if (result == 0)
                    {
                        NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Save, string.Empty, StringTable.Get(1115380606), string.Empty, number, NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.UserId, ValueConverter.GetUserName(), AppSettings.ComputerName, DateTime.Now, AppInfo.ModuleName, Application.ProductVersion, authorizationCode);

                        documentNumber = number;
                        originalPaymentMethod = paymentComboBox.Text;

                        LoadRecord(number);

                        message = string.Format(StringTable.Get(1114697822), number);
                        string editNote = comboFiller.BuildYearWarning(saveTime);

                        if (editNote != string.Empty)
                        {
                            message += editNote;
                        }

                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        editMode = ValueConverter.EditMode.Edit;
                        ApplyModeState();
                        CloseMatchingForms();

                        ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                        ValueConverter.SetProgress(100);
                    }
                    else
                    {
                        message = string.Format(StringTable.Get(1115366870), number);
                        ErrorReporter.Show(message, errorText);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Counts the rows of reminderItems whose key column text equals number exactly, using
    /// string.Equals, so the match is case-sensitive. It returns 0 when no row matches.
    /// </summary>
    private int CountRowsWithNumber(string number)
    {
        int count = 0;

        foreach (System.Data.DataRow row in reminderItems.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.Get(1114679833)]).Equals(number)) { count += 1; }
        }
        return count;
    }

    /// <summary>
    /// Fills the form from the stored header and its lines, then switches to the view (Edit). Nothing
    /// changes when the query returns no row.
    /// </summary>
    private void LoadRecord(string number)
    {
        // The number is passed as a query parameter, not put into the query text.
        database.SetQuery(StringTable.Get(1115380501));
        database.AddParameter(StringTable.Get(1114698231), number);
        System.Data.DataTable record = null;

        // Fill's return value is read as a status: any positive value ends the load before the
        // form is touched, and only zero goes on to the row checks.
        if (database.Fill(StringTable.Get(1114678444), ref record, true) > 0)
        {
            return;
        }

        if (record != null && record.Rows.Count > 0)
        {
            // Only the first returned row is used.
            numberEdit.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114679816)]);
            branchEdit.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114698511)]);
            // The stored payment method becomes the baseline that SaveRecord compares against in
            // Open mode to decide whether to check the method again.
            originalPaymentMethod = ValueConverter.ToText(record.Rows[0][StringTable.Get(1115361941)]);
            paymentComboBox.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1115361941)]);
            dateEdit.EditValue = ValueConverter.ToDateObject(record.Rows[0][StringTable.Get(1114686090)]);
            accountLookUp.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114698741)]);
            customerEdit.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1115372528)]);
            categoryEdit.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114681173)]);
            quantityEdit.EditValue = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1114698528)]);
            descriptionEdit.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114686122)]);
            priceEdit.EditValue = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1114645807)]);
            vatAmountEdit.EditValue = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1114760759)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1115372470)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1115372470)]);
            discountEdit.EditValue = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1115372422)]);

            // When the id column is null, batchCode comes from the text column. Otherwise it is
            // the id's text in lower case, so "AB12" would become "ab12".
            if (ValueConverter.ToNullableId(record.Rows[0][StringTable.Get(1115417916)]) == null)
            {
                batchCode = ValueConverter.ToText(record.Rows[0][StringTable.Get(1115417890)]);
            }
            else
            {
                string value = ValueConverter.ToId(record.Rows[0][StringTable.Get(1115417916)]).ToString();
                batchCode = value.ToLower();
            }

            actionComboBox.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114887335)]);
            approver = ValueConverter.ToText(record.Rows[0][StringTable.Get(1115372455)]);
            captionOne = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114914816)]);
            captionThree = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114919451)]);
            noteEdit.EditValue = ValueConverter.ToText(record.Rows[0][StringTable.Get(1115371607)]);
            amountEdit2.EditValue = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1115149258)]);
            attachmentPath = ValueConverter.ToText(record.Rows[0][StringTable.Get(1114773093)]);
            // paidAmount is read from the same column as amountEdit2.
            paidAmount = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1115149258)]);

            // The day span is the due date minus the document date, both without time, in whole
            // days. For example, the 1st to the 31st of the same month gives 30. A conversion
            // error is swallowed: if it happens after the due date is set, daysSpinEdit keeps its
            // old value.
            try
            {
                dueDateEdit.EditValue = ValueConverter.ToDateTime(record.Rows[0][StringTable.Get(1115367395)]).Date;
                TimeSpan span = (ValueConverter.ToDateTime(record.Rows[0][StringTable.Get(1115367395)])).Date - (ValueConverter.ToDateTime(record.Rows[0][StringTable.Get(1114686090)])).Date;
                daysSpinEdit.Value = span.Days;
            }
            catch (System.Exception)
            {

            }

            // The lines are loaded before the view (Edit) is applied, so ApplyModeState sees the grid
            // already filled.
            LoadLines(number);
            editMode = ValueConverter.EditMode.Edit;
            ApplyModeState();

            // These two stored totals are read after ApplyModeState, so the locks below override
            // the states it set.
            decimal firstTotal = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1114914924)]);
            decimal secondTotal = ValueConverter.ToDecimal(record.Rows[0][StringTable.Get(1114914846)]);

            // A positive sum, such as 100 plus 0, makes the account, category and quantity
            // read-only and disables adding. A sum of 0 leaves them as ApplyModeState left them.
            if ((firstTotal + secondTotal) > 0)
            {
                accountLookUp.Properties.ReadOnly = true;
                addButton.Enabled = false;
                categoryEdit.Properties.ReadOnly = true;
                quantityEdit.Properties.ReadOnly = true;
            }

            // The selection handler is called directly with null arguments to refresh state that
            // depends on it, so it must accept null sender and event arguments.
            OnSelectionChanged(null, null);

            // A positive amount disables actionComboBox, and this also takes effect after
            // ApplyModeState.
            if (Convert.ToDecimal(amountEdit.EditValue) > 0)
            {
                actionComboBox.Enabled = false;
            }


            // Quantity state is updated last so that it sees the locks and values set above.
            UpdateQuantityState();
        }
    }

}
