/*
 * Saves the record on the form as one RecordWriter3 batch. SaveRecord checks add or edit
 * permission and then validates the required fields, stopping at the first empty one. It then
 * queues an insert or update command for the main record, the grid line commands from
 * WriteGridRows and three SaveGridTable calls, and runs SubmitBatch. The batch is executed only
 * when the grid saves return zero. After a successful save it writes audit entries and either asks
 * the user what to do next (new record) or reloads the record (edit). The form fields editMode,
 * lastSavedName, originalKey and rowCounter connect these steps to the rest of the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm4 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// editMode chooses the path: New builds an insert, Edit builds an update. Any other mode still
    /// goes through the permission check (as Edit) and all validation, then returns without writing
    /// anything.
    /// </summary>
    private void SaveRecord() {
        RecordWriter3 insertBatch;
        RecordWriter3 updateBatch;
        string message = string.Empty;
        string updateStatus;
        int choice;
        string errorText = string.Empty;
        if (editMode == ValueConverter.EditMode.New) {
            // A denied check returns at once, before any validation. The out parameter fills
            // AuthorizationToken, which the audit entries written after a successful save receive.
            if (!lookupService2.CheckAccess(StringTable.Get(1114772830), PermissionChecker.AccessLevel.Add, true, out AuthorizationToken)) {
                return;
            }
        } else {
            if (!lookupService2.CheckAccess(StringTable.Get(1114772830), PermissionChecker.AccessLevel.Edit, true, out AuthorizationToken)) {
                return;
            }
        }
        // Each check returns on its first failure, so one save attempt shows at most one message.
        // Text is trimmed, so a field holding only spaces counts as empty. Before focusing the
        // control, the check switches to the tab page that holds it.
        if (codeEdit2.Text.Trim().Equals(string.Empty)) {
            message = StringTable.Get(1114772810);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = fieldsTab;
            codeEdit2.Focus();
            return;
        }
        if (titleEdit.Text.Trim().Equals(string.Empty)) {
            message = StringTable.Get(1114772852);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = fieldsTab;
            titleEdit.Focus();
            return;
        }
        if (secondaryComboEdit.Text.Trim().Equals(string.Empty)) {
            message = StringTable.Get(1114772766);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = fieldsTab;
            secondaryComboEdit.Focus();
            return;
        }
        // Here EditValue itself is compared with the empty string, not its text. A non-string
        // value, such as a boxed number, never equals "" and passes this check.
        if (filterLookup5.EditValue.Equals(string.Empty)) {
            message = StringTable.Get(1114772798);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = detailsTab;
            filterLookup5.Focus();
            return;
        }
        // From here on, the lookups are tested through ToString, so any value whose text form is
        // empty fails the check.
        if (filterLookup8.EditValue.ToString().Equals(string.Empty)) {
            message = StringTable.Get(1114772956);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = detailsTab;
            filterLookup8.Focus();
            return;
        }
        if (filterLookup7.EditValue.ToString().Equals(string.Empty)) {
            message = StringTable.Get(1114772977);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = detailsTab;
            filterLookup7.Focus();
            return;
        }
        if (cityLookup.EditValue.ToString().Equals(string.Empty)) {
            message = StringTable.Get(1114772886);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = detailsTab;
            cityLookup.Focus();
            return;
        }
        if (filterLookup2.EditValue.ToString().Equals(string.Empty)) {
            message = StringTable.Get(1114772896);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = detailsTab;
            filterLookup2.Focus();
            return;
        }
        if (countryLookup.EditValue.ToString().Equals(string.Empty)) {
            message = StringTable.Get(1114772093);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = detailsTab;
            countryLookup.Focus();
            return;
        }
        if (categoryLookup.EditValue.ToString().Equals(string.Empty)) {
            message = StringTable.Get(1114771978);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            mainTabControl.SelectedTabPage = detailsTab;
            categoryLookup.Focus();
            return;
        }
        // Unlike the checks above, this one does not switch tab pages, so focus moves to roleCombo
        // on whichever page it sits.
        if (roleCombo.Text.Trim().Equals(string.Empty)) {
            message = StringTable.Get(1114772003);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            roleCombo.Focus();
            return;
        }
        // When modeGroup holds this StringTable value, categoryComboBox, codeEdit and amountEdit3
        // are first overwritten from defaultOwnerCombo, defaultCodeEdit and discountEdit. The
        // category check below then tests the copied default, and the batch later saves the copied
        // values.
        if (modeGroup.EditValue.ToString().Equals(StringTable.Get(1114675114))) {
            categoryComboBox.EditValue = defaultOwnerCombo.EditValue;
            codeEdit.EditValue = defaultCodeEdit.EditValue;
            if (modeGroup.EditValue.ToString().Equals(StringTable.Get(1114675114))) {
                amountEdit3.EditValue = discountEdit.EditValue;
            }
        }
        // In the mode that copies defaults, an empty category comes from defaultOwnerCombo. Focus
        // therefore goes to that control on fieldsTab; in other modes it goes to categoryComboBox.
        if (categoryComboBox.Text.Trim().Equals(string.Empty)) {
            message = StringTable.Get(1114772162);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (modeGroup.EditValue.ToString().Equals(StringTable.Get(1114675114))) {
                mainTabControl.SelectedTabPage = fieldsTab;
                defaultOwnerCombo.Focus();
                return;
            }
            categoryComboBox.Focus();
            return;
        }
        // The quantity check on gridTable is skipped only when modeRadioGroup holds this
        // StringTable value. Otherwise every row whose quantity converts to zero or less is
        // counted, and its name plus a separator is appended to the list.
        if (!modeRadioGroup.EditValue.ToString().Equals(StringTable.Get(1114666542))) {
            int invalidCount = 0;
            string invalidNames = string.Empty;
            foreach (DataRow row in gridTable.Rows) {
                decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114772204)]);
                string itemName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
                if (quantity <= 0) {
                    invalidCount = invalidCount + 1;
                    invalidNames = invalidNames + itemName + StringTable.Get(1114670877);
                }
            }
            if (invalidCount > 0) {
                // This step runs only after at least one name and separator were appended.
                // Substring cuts the last two characters off the joined list before it is
                // formatted into the message. The user is then sent to gridTab without saving.
                invalidNames = invalidNames.Substring(0, invalidNames.Length - 2);
                message = string.Format(StringTable.Get(1114772125), invalidNames);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                mainTabControl.SelectedTabPage = gridTab;
                return;
            }
        }
        if (editMode == ValueConverter.EditMode.New) {
            // A code already taken by any stored record blocks the save. On edit the same check
            // runs when the code is changed.
            if (recordRepository.CheckExists(originalKey, StringTable.Get(1114663675), codeEdit2.Text.Trim()) >= 1) {
                message = string.Format(StringTable.Get(1114772318), codeEdit2.Text);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The main record command is opened against originalKey and filled with name/value
            // pairs. EndCommand must close it before WriteGridRows opens its own commands on the
            // same batch.
            insertBatch = new RecordWriter3();
            insertBatch.StartCommand(RecordWriter3.BatchAction.Insert, originalKey);
            insertBatch.AddField(StringTable.Get(1114682231), modeGroup.EditValue.ToString());
            insertBatch.AddField(StringTable.Get(1114663675), codeEdit2.Text.Trim());
            insertBatch.AddField(StringTable.Get(1114645252), titleEdit.Text.Trim());
            insertBatch.AddField(StringTable.Get(1114700248), secondaryComboEdit.Text);
            insertBatch.AddField(StringTable.Get(1114663552), middleNameEdit.Text);
            insertBatch.AddField(StringTable.Get(1114769756), levelCombo.Text);
            insertBatch.AddField(StringTable.Get(1114681173), roleCombo.Text);
            insertBatch.AddField(StringTable.Get(1114769553), genderGroup.EditValue.ToString());
            insertBatch.AddField(StringTable.Get(1114769538), UiHelper.MapChoiceToCodeAlt(departmentCombo.Text));
            // Optional text fields that are blank are stored as DBNull instead of an empty string.
            // The same pattern is used below for groupLookup, the mapped status, phoneEdit and
            // currencyCombo.
            if (!secondaryCombo.Text.Trim().Equals(string.Empty)) {
                insertBatch.AddField(StringTable.Get(1114663572), secondaryCombo.Text);
            } else {
                insertBatch.AddField(StringTable.Get(1114663572), DBNull.Value);
            }
            // These three check boxes are stored as one of two StringTable values. activeCheck and
            // the flag check boxes further down are passed as plain bool.
            if (allowNewItemsCheck.Checked == true) {
                insertBatch.AddField(StringTable.Get(1114769599), StringTable.Get(1114675194));
            } else {
                insertBatch.AddField(StringTable.Get(1114769599), StringTable.Get(1114674954));
            }
            if (notifyCheck.Checked == true) {
                insertBatch.AddField(StringTable.Get(1114694629), StringTable.Get(1114675194));
            } else {
                insertBatch.AddField(StringTable.Get(1114694629), StringTable.Get(1114674954));
            }
            if (reviewedCheck.Checked == true) {
                insertBatch.AddField(StringTable.Get(1114769580), StringTable.Get(1114675194));
            } else {
                insertBatch.AddField(StringTable.Get(1114769580), StringTable.Get(1114674954));
            }
            insertBatch.AddField(StringTable.Get(1114663655), categoryComboBox.EditValue);
            insertBatch.AddField(StringTable.Get(1114772240), amountEdit.EditValue);
            insertBatch.AddField(StringTable.Get(1114686122), commentsMemo.Text);
            // The picture in photoEdit is converted to a byte array by ValueConverter.ImageToBytes
            // before being added as a field value.
            insertBatch.AddField(StringTable.Get(1114824817), ValueConverter.ImageToBytes(photoEdit.Image));
            insertBatch.AddField(StringTable.Get(1114770309), amountEdit3.EditValue);
            insertBatch.AddField(StringTable.Get(1114773196), endAmountEdit.EditValue);
            insertBatch.AddField(StringTable.Get(1114773209), rangeTextEdit.EditValue);
            insertBatch.AddField(StringTable.Get(1114769751), modeRadioGroup.EditValue);
            insertBatch.AddField(StringTable.Get(1114769789), activeCheck.Checked);
            insertBatch.AddField(StringTable.Get(1114769765), flagThreeCheck.Checked);
            insertBatch.AddField(StringTable.Get(1114769677), flagOneCheck.Checked);
            insertBatch.AddField(StringTable.Get(1114772287), flagTwoCheck.Checked);
            insertBatch.AddField(StringTable.Get(1114769701), filterLookup5.EditValue);
            insertBatch.AddField(StringTable.Get(1114769875), filterLookup8.EditValue);
            insertBatch.AddField(StringTable.Get(1114769912), filterLookup7.EditValue);
            insertBatch.AddField(StringTable.Get(1114769901), cityLookup.EditValue);
            insertBatch.AddField(StringTable.Get(1114769820), filterLookup4.EditValue);
            insertBatch.AddField(StringTable.Get(1114769795), filterLookup2.EditValue);
            insertBatch.AddField(StringTable.Get(1114773087), countryLookup.EditValue);
            insertBatch.AddField(StringTable.Get(1114769834), categoryLookup.EditValue);
            if (!groupLookup.EditValue.ToString().Equals(string.Empty)) {
                insertBatch.AddField(StringTable.Get(1114773109), groupLookup.EditValue);
            } else {
                insertBatch.AddField(StringTable.Get(1114773109), DBNull.Value);
            }
            // A null amount is replaced on the control itself, so the form shows 0 after the save
            // as well as storing it.
            if (amountEdit4.EditValue == null) {
                amountEdit4.EditValue = 0m;
            }
            insertBatch.AddField(StringTable.Get(1114773015), amountEdit4.EditValue);
            // On insert both timestamp fields get the current time, from two separate DateTime.Now
            // reads. The update path sets only the first of the two.
            insertBatch.AddField(StringTable.Get(1114681700), DateTime.Now);
            insertBatch.AddField(StringTable.Get(1114772256), DateTime.Now);
            // MapStatusCode turns the dateCombo text into a stored code. A null or empty result is
            // written as DBNull.
            string insertStatus = UiHelper.MapStatusCode(dateCombo.Text);
            if (!string.IsNullOrEmpty(insertStatus)) {
                insertBatch.AddField(StringTable.Get(1114773093), insertStatus);
            } else {
                insertBatch.AddField(StringTable.Get(1114773093), DBNull.Value);
            }
            if (!phoneEdit.Text.Trim().Equals(string.Empty)) {
                insertBatch.AddField(StringTable.Get(1114773049), phoneEdit.Text.Trim());
            } else {
                insertBatch.AddField(StringTable.Get(1114773049), DBNull.Value);
            }
            // Like filterLookup5, currencyCombo is compared as an object, so only an EditValue
            // that is the empty string itself is stored as DBNull.
            if (!currencyCombo.EditValue.Equals(string.Empty)) {
                insertBatch.AddField(StringTable.Get(1114773039), currencyCombo.EditValue);
            } else {
                insertBatch.AddField(StringTable.Get(1114773039), DBNull.Value);
            }
            insertBatch.EndCommand();
            // Grid line commands are appended to the same batch after the main record command; the
            // value WriteGridRows returns is not used here.
            WriteGridRows(ref insertBatch);
            // The three SaveGridTable results are summed. With results 0, 0 and 0 the sum is 0 and
            // the batch is executed below. With 0, 1 and 0 the sum is 1.
            int gridResult = SaveGridTable(ref insertBatch, StringTable.Get(1114684731));
            gridResult += SaveGridTable(ref insertBatch, StringTable.Get(1114770109));
            gridResult += SaveGridTable(ref insertBatch, StringTable.Get(1114770103));
            SubmitBatch(ref insertBatch);
            // A nonzero grid sum becomes the result and Execute is not called, so errorText keeps
            // its initial empty value. For example, a sum of 1 leads to the failure branch, where
            // ErrorReporter shows the message with empty error text. A sum of 0 lets Execute run
            // the batch and fill errorText.
            int insertResult = gridResult != 0 ? gridResult : insertBatch.Execute(out errorText);
            insertBatch = null;
            // A zero result counts as success. Only then is the insert audit entry written with
            // the token from the permission check.
            if (insertResult == 0) {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Record, codeEdit2.Text, StringTable.Get(1114772434), NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.BranchCode,
                    DateTime.Now, AppInfo.ModuleName, System.Windows.Forms.Application.ProductVersion, AuthorizationToken);
                message = string.Format(StringTable.Get(1114772420), codeEdit2.Text);
                ConfirmDialog dialog = new ConfirmDialog();
                // Choice 1 clears the form for a new entry. Choice 2 reloads the saved record.
                // Choice 3 closes the form. Any other value returns with the form unchanged and
                // editMode still New.
                choice = dialog.ShowChoice(message);
                if (choice == 1) {
                    // Choice 1 keeps editMode at New and clears the form, leaving it ready for
                    // another new record.
                    editMode = ValueConverter.EditMode.New;
                    ResetForm();
                    SetFormTitle(1, string.Empty);
                    CloseOpenDetailForm();
                    return;
                }
                if (choice == 2) {
                    editMode = ValueConverter.EditMode.New;
                    // The code is read before ClearForm runs, and LoadRecord then uses that saved
                    // copy. editMode is set back to New after LoadRecord, so it stays New whatever
                    // the load leaves behind.
                    lastSavedName = codeEdit2.Text.Trim();
                    ResetForm();
                    LoadRecord(lastSavedName);
                    editMode = ValueConverter.EditMode.New;
                    // isSaved is set only on this reload path, after LoadRecord has filled the
                    // form from the stored record.
                    isSaved = true;
                    SetFormTitle(3, lastSavedName);
                    CloseOpenDetailForm();
                    return;
                }
                if (choice == 3) {
                    editMode = ValueConverter.EditMode.Closed;
                    ResetForm();
                    CloseOpenDetailForm();
                    // editMode is set to Closed before Close, so that the form is no longer in New
                    // or Edit mode while it shuts.
                    this.Close();
                    return;
                }
            } else {
                message = string.Format(StringTable.Get(1114771549), codeEdit2.Text);
                ErrorReporter.Show(message, errorText);
                return;
            }
        } else if (editMode == ValueConverter.EditMode.Edit) {
            // On edit, the duplicate lookup runs only when the trimmed code differs from
            // lastSavedName. That way the record's own stored code is not reported as taken when
            // the code is left unchanged.
            if (!lastSavedName.Equals(codeEdit2.Text.Trim()) && recordRepository.CheckExists(originalKey, StringTable.Get(1114663675), codeEdit2.Text.Trim()) >= 1) {
                message = string.Format(StringTable.Get(1114772318), codeEdit2.Text);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The update carries the same fields as the insert, in a slightly different order. It
            // sets only the first timestamp field, so the second one keeps the value written at
            // insert.
            updateBatch = new RecordWriter3();
            updateBatch.StartCommand(RecordWriter3.BatchAction.Update, originalKey);
            updateBatch.AddField(StringTable.Get(1114682231), modeGroup.EditValue.ToString());
            updateBatch.AddField(StringTable.Get(1114663675), codeEdit2.Text.Trim());
            updateBatch.AddField(StringTable.Get(1114645252), titleEdit.Text.Trim());
            updateBatch.AddField(StringTable.Get(1114700248), secondaryComboEdit.Text);
            updateBatch.AddField(StringTable.Get(1114681173), roleCombo.Text);
            updateBatch.AddField(StringTable.Get(1114663552), middleNameEdit.Text);
            updateBatch.AddField(StringTable.Get(1114769756), levelCombo.Text);
            updateBatch.AddField(StringTable.Get(1114769553), genderGroup.EditValue.ToString());
            updateBatch.AddField(StringTable.Get(1114769538), UiHelper.MapChoiceToCodeAlt(departmentCombo.Text));
            if (!secondaryCombo.Text.Trim().Equals(string.Empty)) {
                updateBatch.AddField(StringTable.Get(1114663572), secondaryCombo.Text);
            } else {
                updateBatch.AddField(StringTable.Get(1114663572), DBNull.Value);
            }
            if (allowNewItemsCheck.Checked == true) {
                updateBatch.AddField(StringTable.Get(1114769599), StringTable.Get(1114675194));
            } else {
                updateBatch.AddField(StringTable.Get(1114769599), StringTable.Get(1114674954));
            }
            if (notifyCheck.Checked == true) {
                updateBatch.AddField(StringTable.Get(1114694629), StringTable.Get(1114675194));
            } else {
                updateBatch.AddField(StringTable.Get(1114694629), StringTable.Get(1114674954));
            }
            if (reviewedCheck.Checked == true) {
                updateBatch.AddField(StringTable.Get(1114769580), StringTable.Get(1114675194));
            } else {
                updateBatch.AddField(StringTable.Get(1114769580), StringTable.Get(1114674954));
            }
            updateBatch.AddField(StringTable.Get(1114663655), categoryComboBox.EditValue);
            updateBatch.AddField(StringTable.Get(1114772240), amountEdit.EditValue);
            updateBatch.AddField(StringTable.Get(1114686122), commentsMemo.Text);
            updateBatch.AddField(StringTable.Get(1114824817), ValueConverter.ImageToBytes(photoEdit.Image));
            updateBatch.AddField(StringTable.Get(1114770309), amountEdit3.EditValue);
            updateBatch.AddField(StringTable.Get(1114773196), endAmountEdit.EditValue);
            updateBatch.AddField(StringTable.Get(1114773209), rangeTextEdit.EditValue);
            updateBatch.AddField(StringTable.Get(1114769751), modeRadioGroup.EditValue);
            updateBatch.AddField(StringTable.Get(1114769789), activeCheck.Checked);
            updateBatch.AddField(StringTable.Get(1114769765), flagThreeCheck.Checked);
            updateBatch.AddField(StringTable.Get(1114769677), flagOneCheck.Checked);
            updateBatch.AddField(StringTable.Get(1114772287), flagTwoCheck.Checked);
            updateBatch.AddField(StringTable.Get(1114769701), filterLookup5.EditValue);
            updateBatch.AddField(StringTable.Get(1114769875), filterLookup8.EditValue);
            updateBatch.AddField(StringTable.Get(1114769912), filterLookup7.EditValue);
            updateBatch.AddField(StringTable.Get(1114769901), cityLookup.EditValue);
            updateBatch.AddField(StringTable.Get(1114769820), filterLookup4.EditValue);
            updateBatch.AddField(StringTable.Get(1114769795), filterLookup2.EditValue);
            updateBatch.AddField(StringTable.Get(1114773087), countryLookup.EditValue);
            updateBatch.AddField(StringTable.Get(1114769834), categoryLookup.EditValue);
            if (!groupLookup.EditValue.ToString().Equals(string.Empty)) {
                updateBatch.AddField(StringTable.Get(1114773109), groupLookup.EditValue);
            } else {
                updateBatch.AddField(StringTable.Get(1114773109), DBNull.Value);
            }
            updateBatch.AddField(StringTable.Get(1114773015), amountEdit4.EditValue);
            updateBatch.AddField(StringTable.Get(1114681700), DateTime.Now);
            updateStatus = UiHelper.MapStatusCode(dateCombo.Text);
            if (!string.IsNullOrEmpty(updateStatus)) {
                updateBatch.AddField(StringTable.Get(1114773093), updateStatus);
            } else {
                updateBatch.AddField(StringTable.Get(1114773093), DBNull.Value);
            }
            if (!phoneEdit.Text.Trim().Equals(string.Empty)) {
                updateBatch.AddField(StringTable.Get(1114773049), phoneEdit.Text.Trim());
            } else {
                updateBatch.AddField(StringTable.Get(1114773049), DBNull.Value);
            }
            if (!currencyCombo.EditValue.Equals(string.Empty)) {
                updateBatch.AddField(StringTable.Get(1114773039), currencyCombo.EditValue);
            } else {
                updateBatch.AddField(StringTable.Get(1114773039), DBNull.Value);
            }
            // The row is matched on lastSavedName, the code as last loaded or saved, not on the
            // edited text. This lets a changed code overwrite the old code in the same row.
            updateBatch.AddCondition(StringTable.Get(1114663675), StringTable.Get(1114673589), lastSavedName, string.Empty);
            updateBatch.EndCommand();
            WriteGridRows(ref updateBatch);
            int gridResult = SaveGridTable(ref updateBatch, StringTable.Get(1114684731));
            gridResult += SaveGridTable(ref updateBatch, StringTable.Get(1114770109));
            gridResult += SaveGridTable(ref updateBatch, StringTable.Get(1114770103));
            SubmitBatch(ref updateBatch);
            // As on insert, a nonzero grid sum replaces the result and Execute is skipped.
            // Otherwise Execute runs the whole batch and fills errorText.
            int updateResult = gridResult != 0 ? gridResult : updateBatch.Execute(out errorText);
            updateBatch = null;
            if (updateResult == 0) {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Record, codeEdit2.Text, StringTable.Get(1114688675), NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(), AppSettings.BranchCode,
                    DateTime.Now, AppInfo.ModuleName, System.Windows.Forms.Application.ProductVersion, AuthorizationToken);
                // The && only calls LogCategoryChange when the saved category differs from
                // originalCode. An extra audit entry is written only when that call returns 1, and
                // it carries lookupMessage instead of AuthorizationToken.
                if (categoryComboBox.EditValue.ToString() != originalCode
                    && changeTracker.LogCategoryChange(codeEdit2.Text.ToString(), originalCode, false) == 1) {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Record, codeEdit2.Text, StringTable.Get(1114771562), NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(),
                        AppSettings.BranchCode, DateTime.Now, AppInfo.ModuleName, System.Windows.Forms.Application.ProductVersion,
                        lookupMessage);
                }
                // The same pattern applies to allowNewItemsCheck: compare it with
                // lastNewItemsChecked, log through changeTracker, and audit with previousFlagNote
                // only on a result of 1.
                if (allowNewItemsCheck.Checked != lastNewItemsChecked
                    && changeTracker.LogFlagChange(codeEdit2.Text.ToString(), false) == 1) {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Record, codeEdit2.Text, StringTable.Get(1114771473), NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetMachineName(),
                        AppSettings.BranchCode, DateTime.Now, AppInfo.ModuleName, System.Windows.Forms.Application.ProductVersion,
                        previousFlagNote);
                }
                // lastSavedName is updated to the saved code before LoadRecord. The reload and the
                // condition of any later update then use the new code instead of the one just
                // replaced.
                lastSavedName = codeEdit2.Text.Trim();
                message = string.Format(StringTable.Get(1114771512), codeEdit2.Text);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LoadRecord(lastSavedName);
                CloseOpenDetailForm();
                return;
            }
            // This failure message is reached when the update result is nonzero. errorText comes
            // from Execute, or is empty when a grid save stopped the batch.
            message = string.Format(StringTable.Get(1114771549), codeEdit2.Text);
            ErrorReporter.Show(message, errorText);
            return;
        }
    }
    /// <summary>
    /// Appends one command per grid line to the caller's batch, choosing insert or update from a
    /// state column in each row. Rows with any other state add nothing. When recordGrid has no
    /// DataTable it returns at once with nothing added. Both exits return 0.
    /// </summary>
    private int WriteGridRows(ref RecordWriter3 batch) {
        string lineKey, rowState;
        DataTable table = (DataTable)recordGrid.DataSource;
        rowState = string.Empty;
        lineKey = string.Empty;
        if (table == null) {
            return 0;
        }
        // rowCounter is a form field reset here and raised for every row, including rows that add
        // no command. The number in a generated key is therefore the row's 1-based position in the
        // table; the third row, for example, ends its key with "3".
        rowCounter = 0;
        foreach (DataRow row in table.Rows) {
            rowState = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
            rowCounter = rowCounter + 1;
            if (rowState.Equals(StringTable.Get(1114642196))) {
                // The new line key joins the branch code, the trimmed record code, the current
                // tick count and rowCounter with a StringTable separator. Rows that read the same
                // tick value during one save are still told apart by the row counter.
                lineKey = AppSettings.BranchCode + StringTable.Get(1114678098) + codeEdit2.Text.Trim() + StringTable.Get(1114678098)
                    + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + rowCounter.ToString();
                // Line commands go to a table named by a StringTable value. Each one is opened,
                // filled and closed with EndCommand before the next row starts its own.
                batch.StartCommand(RecordWriter3.BatchAction.Insert, StringTable.Get(1114747656));
                batch.AddField(StringTable.Get(1114679833), lineKey);
                batch.AddField(StringTable.Get(1114663675), codeEdit2.Text.Trim());
                batch.AddField(StringTable.Get(1114770223), ValueConverter.ToText(row[StringTable.Get(1114770223)]));
                batch.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                batch.AddField(StringTable.Get(1114770398), ValueConverter.ToDecimal(row[StringTable.Get(1114770398)]));
                batch.AddField(StringTable.Get(1114770377), ValueConverter.ToDecimal(row[StringTable.Get(1114770377)]));
                batch.AddField(StringTable.Get(1114770372), ValueConverter.ToDecimal(row[StringTable.Get(1114770372)]));
                batch.AddField(StringTable.Get(1114770431), ValueConverter.ToDecimal(row[StringTable.Get(1114770431)]));
                batch.AddField(StringTable.Get(1114681700), DateTime.Now);
                batch.EndCommand();
            } else if (rowState.Equals(StringTable.Get(1114642200))) {
                // For an existing line, the key stored in the row is read first and used in the
                // condition below. The row then gets the current record code and a freshly
                // generated key, so a change of record code carries over to its lines.
                lineKey = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                string newKey = AppSettings.BranchCode + StringTable.Get(1114678098) + codeEdit2.Text.Trim() + StringTable.Get(1114678098)
                    + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + rowCounter.ToString();
                batch.StartCommand(RecordWriter3.BatchAction.Update, StringTable.Get(1114747656));
                batch.AddField(StringTable.Get(1114663675), codeEdit2.Text.Trim());
                batch.AddField(StringTable.Get(1114679833), newKey);
                batch.AddField(StringTable.Get(1114770223), ValueConverter.ToText(row[StringTable.Get(1114770223)]));
                batch.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                batch.AddField(StringTable.Get(1114770398), ValueConverter.ToDecimal(row[StringTable.Get(1114770398)]));
                batch.AddField(StringTable.Get(1114770377), ValueConverter.ToDecimal(row[StringTable.Get(1114770377)]));
                batch.AddField(StringTable.Get(1114770372), ValueConverter.ToDecimal(row[StringTable.Get(1114770372)]));
                batch.AddField(StringTable.Get(1114770431), ValueConverter.ToDecimal(row[StringTable.Get(1114770431)]));
                batch.AddField(StringTable.Get(1114681700), DateTime.Now);
                batch.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                batch.EndCommand();
            } else if (rowState.Equals(StringTable.Get(1114641560))) {
                // This state produces the same update as the branch above: it is matched on the
                // stored key and given a new key, the current code and the current time.
                lineKey = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                string newKey = AppSettings.BranchCode + StringTable.Get(1114678098) + codeEdit2.Text.Trim() + StringTable.Get(1114678098)
                    + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + rowCounter.ToString();
                batch.StartCommand(RecordWriter3.BatchAction.Update, StringTable.Get(1114747656));
                batch.AddField(StringTable.Get(1114663675), codeEdit2.Text.Trim());
                batch.AddField(StringTable.Get(1114679833), newKey);
                batch.AddField(StringTable.Get(1114770223), ValueConverter.ToText(row[StringTable.Get(1114770223)]));
                batch.AddField(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                batch.AddField(StringTable.Get(1114770398), ValueConverter.ToDecimal(row[StringTable.Get(1114770398)]));
                batch.AddField(StringTable.Get(1114770377), ValueConverter.ToDecimal(row[StringTable.Get(1114770377)]));
                batch.AddField(StringTable.Get(1114770372), ValueConverter.ToDecimal(row[StringTable.Get(1114770372)]));
                batch.AddField(StringTable.Get(1114770431), ValueConverter.ToDecimal(row[StringTable.Get(1114770431)]));
                batch.AddField(StringTable.Get(1114681700), DateTime.Now);
                batch.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), lineKey, string.Empty);
                batch.EndCommand();
            }
        }
        // The result does not depend on how many commands were added.
        return 0;
    }
}
