/*
 * Saves the record edited on this form: it checks the user's permission, validates the required
 * fields in a fixed order and refuses duplicate names. It then builds one batch on a RecordWriter3
 * and executes it once. The batch has the main insert or update statement followed by the
 * statements the helper methods append, beginning with the item-grid rows written by
 * WriteGridRows. editMode picks between the insert path and the update path. lastNameQuery holds
 * the record's saved name, which the update path matches on and the rename check compares against.
 * After a successful save the form is reset, reloaded or closed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MRG.Controls.UI;
using DevExpress.XtraTab;

public sealed partial class RecordEditForm : XtraForm
{
    #region "Methods"

    /// <summary>
    /// Stops at the first failed check: a denied permission, an empty required field or a duplicate
    /// name. Each check returns before any statement is built, so a failed save leaves the database
    /// untouched. If editMode is neither FormState_NEW nor FormState_OPEN, the validation still
    /// runs but nothing is written.
    /// </summary>
    private void SaveRecord()
    {
        // Only one of the two writers is created, according to editMode. Each is set to null right
        // after Execute.
        RecordWriter3 insertWriter;
        RecordWriter3 updateWriter;

        //System message.
        string message = string.Empty;

        // Holds the button chosen in the post-insert ConfirmDialog. Only the values 1, 2 and 3
        // trigger an action; any other value leaves the form as it is.
        int choice;
        string errorText = string.Empty;

        string customerType = modeRadioGroup.EditValue.ToString();

        //Check function access right.
        if (editMode == ValueConverter.EditMode.FormState_NEW)
        {
            // The permission level follows the mode: Add for a new record, Edit otherwise. On
            // denial, HasPermission fills StatusText and the method returns without a message of
            // its own. StatusText is later passed into the audit log after a successful save.
            if (!authorizer.HasPermission(StringTable.GetString(1114772830), PermissionChecker.AccessLevel.Add, true, out StatusText)) { return; }
        }
        else
        {
            if (!authorizer.HasPermission(StringTable.GetString(1114772830), PermissionChecker.AccessLevel.Edit, true, out StatusText)) { return; }
        }

        //Check input.
        if (((Control)nameEdit).Text.Trim().Equals(string.Empty))
        {
            // Each required-field check follows the same pattern: show a string-table message,
            // switch to the tab page that holds the control, focus it and return. Because the
            // checks run in this order, the user is told about only the first empty field.
            message = StringTable.GetString(1114772810);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = informationTab;
            ((Control)nameEdit).Focus();
            return;
        }

        if (((Control)registerOfficeEdit).Text.Trim().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772852);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = informationTab;
            ((Control)registerOfficeEdit).Focus();
            return;
        }

        if (((Control)secondComboEdit).Text.Trim().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772766);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = informationTab;
            ((Control)secondComboEdit).Focus();
            return;
        }

        // The lookup checks switch to historyTab rather than informationTab, because these editors
        // sit on that page.
        if (stationLookup.EditValue.Equals(string.Empty))
        {
            message = StringTable.GetString(1114772798);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = historyTab;
            ((Control)stationLookup).Focus();
            return;
        }
        
        if (cityLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772956);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = historyTab;
            ((Control)cityLookup).Focus();
            return;
        }
 
        if (districtLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772977);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = historyTab;
            ((Control)districtLookup).Focus();
            return;
        }
        
        if (areaLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772886);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = historyTab;
            ((Control)areaLookup).Focus();
            return;
        }

        if (regionLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772896);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = historyTab;
            ((Control)regionLookup).Focus();
            return;
        }

        if (modifiedBranchLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772093);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = historyTab;
            ((Control)modifiedBranchLookup).Focus();
            return;
        }

        if (branchLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.GetString(1114771978);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = historyTab;
            ((Control)branchLookup).Focus();
            return;
        }

        // Unlike the other checks, this one does not change the selected tab page, so the focus
        // call only lands if the currency editor is already on the visible page.
        if (((Control)currencyCombo).Text.Trim().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772003);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            ((Control)currencyCombo).Focus();
            return;
        }

        // When the mode radio group holds one particular string-table value, the balance editor's
        // value is copied into remarksText. This happens before the category check, so the copy
        // stays on the form even if that check then fails. The copied value is what gets saved to
        // the remarks column in both paths.
        if ((modeRadioGroup.EditValue).ToString().Equals(StringTable.GetString(1114675114)))
        {
            remarksText.EditValue = balanceEdit2.EditValue;
        }

        if (((Control)categoryCombo).Text.Trim().Equals(string.Empty))
        {
            message = StringTable.GetString(1114772162);
            MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainTabControl.SelectedTabPage = informationTab;
            ((Control)categoryCombo).Focus();
            return;
        }

        //Save.
        if (editMode == ValueConverter.EditMode.FormState_NEW)
        {
            // The duplicate check runs here for new records and treats any existing match of the
            // trimmed name as taken. A rename in modify mode is checked in its own branch.
            if (dataAccess.CountByField(recordKey, StringTable.GetString(1114663675), ((Control)nameEdit).Text.Trim()) >= 1)
            {
                //Table customer already has this customer name.
                message = string.Format(StringTable.GetString(1114772318), ((Control)nameEdit).Text);
                // The warning quotes the name as typed, untrimmed, although the duplicate count
                // used the trimmed text.
                MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A fresh writer per save; every statement below and in the helper methods is queued
            // on it until Execute.
            insertWriter = new RecordWriter3();

            insertWriter.BeginTable(RecordWriter3.BatchAction.Insert, recordKey);
            // Name, register office and address are stored trimmed, while the other text fields
            // are stored exactly as the editors show them.
            insertWriter.SetField(StringTable.GetString(1114682231), modeRadioGroup.EditValue.ToString());
            insertWriter.SetField(StringTable.GetString(1114663675), ((Control)nameEdit).Text.Trim());
            insertWriter.SetField(StringTable.GetString(1114645252), ((Control)registerOfficeEdit).Text.Trim());
            insertWriter.SetField(StringTable.GetString(1114700248), ((Control)secondComboEdit).Text);
            insertWriter.SetField(StringTable.GetString(1114663552), ((Control)codeText).Text);
            insertWriter.SetField(StringTable.GetString(1114769756), ((Control)statusCombo).Text);
            insertWriter.SetField(StringTable.GetString(1114681173), ((Control)currencyCombo).Text);
            insertWriter.SetField(StringTable.GetString(1114769553), genderRadio.EditValue.ToString());
            insertWriter.SetField(StringTable.GetString(1114769538), UiHelper.MapChoiceToCodeAlt(((Control)typeCombo).Text));

            // Optional fields follow one rule throughout: blank text is written as DBNull.Value
            // instead of an empty string, so the column stays null.
            if (!((Control)categoryCombo2).Text.Trim().Equals(string.Empty))
            {
                insertWriter.SetField(StringTable.GetString(1114663572), ((Control)categoryCombo2).Text);
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114663572), DBNull.Value);
            }

            // Each check box is written as one of two fixed string-table values, the first when
            // checked and the second when not. The locked and archived boxes further down are
            // written as plain booleans instead.
            if (activeCheck.Checked)
            {
                insertWriter.SetField(StringTable.GetString(1114769599), StringTable.GetString(1114675194));
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114769599), StringTable.GetString(1114674954));
            }

            if (notifyCheck.Checked)
            {
                insertWriter.SetField(StringTable.GetString(1114694629), StringTable.GetString(1114675194));
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114694629), StringTable.GetString(1114674954));
            }

            if (approvedCheck.Checked)
            {
                insertWriter.SetField(StringTable.GetString(1114769580), StringTable.GetString(1114675194));
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114769580), StringTable.GetString(1114674954));
            }

            insertWriter.SetField(StringTable.GetString(1114663655), categoryCombo.EditValue);
            insertWriter.SetField(StringTable.GetString(1114772240), amountEdit.EditValue);
            insertWriter.SetField(StringTable.GetString(1114686122), ((Control)notesMemo).Text);
            // The photo is converted to bytes by ValueConverter.ImageToBytes before it goes into
            // its column.
            insertWriter.SetField(StringTable.GetString(1114824817), ValueConverter.ImageToBytes(photoEdit.Image));

            insertWriter.SetField(StringTable.GetString(1114770309), remarksText.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769789), false);
            insertWriter.SetField(StringTable.GetString(1114769677), lockedCheck.Checked);
            insertWriter.SetField(StringTable.GetString(1114772287), archivedCheck.Checked);
            insertWriter.SetField(StringTable.GetString(1114769751), StringTable.GetString(1114666542));
            
            // Null amounts are replaced with 0m on the editors themselves, not only in the
            // statement. After an insert the form therefore shows zero where it showed nothing.
            // Only the insert path does this.
            if (amountEdit2.EditValue == null)
            {
                amountEdit2.EditValue = 0m;
            }

            if (balanceEdit2.EditValue == null)
            {
                balanceEdit2.EditValue = 0m;
            }

            insertWriter.SetField(StringTable.GetString(1114773196), balanceEdit2.EditValue);
            insertWriter.SetField(StringTable.GetString(1114773209), amountEdit2.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769701), stationLookup.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769875), cityLookup.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769912), districtLookup.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769901), areaLookup.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769820), departmentLookUp.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769795), regionLookup.EditValue);
            insertWriter.SetField(StringTable.GetString(1114773087), modifiedBranchLookup.EditValue);
            insertWriter.SetField(StringTable.GetString(1114769834), branchLookup.EditValue);
            
            // originLookUp.EditValue.ToString() assumes a non-null value. An empty string maps to
            // DBNull.Value, as with the other optional fields.
            if (!originLookUp.EditValue.ToString().Equals(string.Empty))
            {
                insertWriter.SetField(StringTable.GetString(1114773109), originLookUp.EditValue);
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114773109), DBNull.Value);
            }

            if (totalEdit.EditValue == null)
            {
                totalEdit.EditValue = 0m;
            }
            
            insertWriter.SetField(StringTable.GetString(1114773015), totalEdit.EditValue);
            // Both timestamp columns are set on insert from separate DateTime.Now calls, so they
            // can differ by a few ticks.
            insertWriter.SetField(StringTable.GetString(1114681700), DateTime.Now);
            insertWriter.SetField(StringTable.GetString(1114772256), DateTime.Now);

            // MapStatusCode turns the combo text into a code. A null or empty result is stored as
            // DBNull.Value rather than an empty string.
            string statusCode = UiHelper.MapStatusCode(((Control)formulaCombo).Text);
            if (!string.IsNullOrEmpty(statusCode))
            {
                insertWriter.SetField(StringTable.GetString(1114773093), statusCode);
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114773093), DBNull.Value);
            }

            if (!((Control)addressText).Text.Trim().Equals(string.Empty))
            {
                insertWriter.SetField(StringTable.GetString(1114773049), ((Control)addressText).Text.Trim());
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114773049), DBNull.Value);
            }

            // carrierCombo.EditValue is compared to string.Empty as an object, so only a value
            // that is an empty string takes the DBNull branch.
            if (!carrierCombo.EditValue.Equals(string.Empty))
            {
                insertWriter.SetField(StringTable.GetString(1114773039), carrierCombo.EditValue);
            }
            else
            {
                insertWriter.SetField(StringTable.GetString(1114773039), DBNull.Value);
            }

            // EndStatement closes the main statement before the helpers start their own statements
            // on the same writer, so the main row comes first in the batch.
            insertWriter.EndStatement();

            // These calls run in a fixed order: grid rows, then three ApplyRowChanges calls with
            // different string-table keys, then RekeyLinkedRecords, then BuildSaveBatch. All of
            // them append to this one writer, so every change is sent in the single Execute below.
            WriteGridRows(ref insertWriter);
            ApplyRowChanges(ref insertWriter, StringTable.GetString(1114684731));
            ApplyRowChanges(ref insertWriter, StringTable.GetString(1114770109));
            ApplyRowChanges(ref insertWriter, StringTable.GetString(1114770103));
            RekeyLinkedRecords(ref insertWriter);
            BuildSaveBatch(ref insertWriter);

            // Execute returns 0 for success and otherwise reports through errorText. The code
            // treats anything but 0 as a failed save.
            int result = insertWriter.Execute(out errorText);
            insertWriter = null;
            
            // The audit entry is written only after a successful Execute, so failed saves leave no
            // log entry.
            if (result == 0)
            {
                //Add system log.
                NoOpHelper.WriteLog(NoOpHelper.AuditAction2.Save, ((Control)nameEdit).Text, StringTable.GetString(1114772434), NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetLocalAddress(), AppSettings.StationCode, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, StatusText);

                // The confirmation dialog offers three follow-ups. The name is still read from
                // nameEdit here, because ResetForm has not yet run.
                message = string.Format(StringTable.GetString(1114772420), ((Control)nameEdit).Text);
                ConfirmDialog dialog = new ConfirmDialog();
                choice = dialog.ShowChoice(message);
                if (choice == 1)
                {
                    //Add new.
                    editMode = ValueConverter.EditMode.FormState_NEW;
                    // Choice 1 clears the form for another new record and refreshes the other open
                    // forms.
                    ResetForm();
                    ApplyFormCaption(1, string.Empty);
                    RefreshOpenForms();
                }
                else if (choice == 2)
                {
                    // Choice 2 saves the trimmed name in lastNameQuery before ResetForm, because
                    // the reset would clear nameEdit, which the reload needs.
                    editMode = ValueConverter.EditMode.FormState_NEW;
                    lastNameQuery = ((Control)nameEdit).Text.Trim();

                    ResetForm();
                    LoadRecord(lastNameQuery);

                    // The mode is set again after LoadRecord, so the form stays in FormState_NEW
                    // whatever loading sets it to. The read-only flag then keeps it view-only.
                    editMode = ValueConverter.EditMode.FormState_NEW;
                    // With isReadOnly set, the reloaded record is shown but cannot be edited. The
                    // caption uses variant 3 with the saved name.
                    isReadOnly = true;
                    ApplyFormCaption(3, lastNameQuery);
                    RefreshOpenForms();
                }
                else if (choice == 3)
                {
                    // Choice 3 sets editMode to Closed before closing, so further calls to
                    // SaveRecord would skip both save branches.
                    editMode = ValueConverter.EditMode.Closed;
                    ResetForm();
                    RefreshOpenForms();
                    Close();
                }
            }
            else
            {
                // On failure the form keeps its data, so the user can correct it and save again.
                // errorText from Execute is passed on to ErrorReporter.
                message = string.Format(StringTable.GetString(1114771549), ((Control)nameEdit).Text);
                ErrorReporter.Report(message, errorText);
            }
        }
        else if (editMode == ValueConverter.EditMode.FormState_OPEN)
        {
            // lastNameQuery holds the name the record was loaded with. The duplicate check runs
            // only when the trimmed name differs from it, so saving an unchanged name never
            // collides with itself.
            if (lastNameQuery.Equals(((Control)nameEdit).Text.Trim()))
            {
                //Customer name doesn't change.
            }
            else
            {
                //Customer name is changed.
                if (dataAccess.CountByField(recordKey, StringTable.GetString(1114663675), ((Control)nameEdit).Text.Trim()) >= 1)
                {
                    message = string.Format(StringTable.GetString(1114772318), ((Control)nameEdit).Text);
                    MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Called only on a rename, after the duplicate check has passed, and before any
                // statement is built for the update.
                ClearRowStatuses();
            }

            // The update writer repeats the insert's field list, in a slightly different order. A
            // change to one branch's fields usually needs the same change in the other.
            updateWriter = new RecordWriter3();
            updateWriter.BeginTable(RecordWriter3.BatchAction.Update, recordKey);

            updateWriter.SetField(StringTable.GetString(1114682231), modeRadioGroup.EditValue.ToString());
            updateWriter.SetField(StringTable.GetString(1114663675), ((Control)nameEdit).Text.Trim());
            updateWriter.SetField(StringTable.GetString(1114645252), ((Control)registerOfficeEdit).Text.Trim());
            updateWriter.SetField(StringTable.GetString(1114700248), ((Control)secondComboEdit).Text);
            updateWriter.SetField(StringTable.GetString(1114681173), ((Control)currencyCombo).Text);
            updateWriter.SetField(StringTable.GetString(1114663552), ((Control)codeText).Text);
            updateWriter.SetField(StringTable.GetString(1114769756), ((Control)statusCombo).Text);
            updateWriter.SetField(StringTable.GetString(1114769553), genderRadio.EditValue.ToString());
            updateWriter.SetField(StringTable.GetString(1114769538), UiHelper.MapChoiceToCodeAlt(((Control)typeCombo).Text));

            if(!((Control)categoryCombo2).Text.Trim().Equals(string.Empty))
            {
                updateWriter.SetField(StringTable.GetString(1114663572), ((Control)categoryCombo2).Text);
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114663572), DBNull.Value);
            }

            if (activeCheck.Checked)
            {
                updateWriter.SetField(StringTable.GetString(1114769599), StringTable.GetString(1114675194));
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114769599), StringTable.GetString(1114674954));
            }
            
            if (notifyCheck.Checked)
            {
                updateWriter.SetField(StringTable.GetString(1114694629), StringTable.GetString(1114675194));
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114694629), StringTable.GetString(1114674954));
            }
            
            if (approvedCheck.Checked)
            {
                updateWriter.SetField(StringTable.GetString(1114769580), StringTable.GetString(1114675194));
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114769580), StringTable.GetString(1114674954));
            }
            
            updateWriter.SetField(StringTable.GetString(1114663655), categoryCombo.EditValue);
            updateWriter.SetField(StringTable.GetString(1114772240), amountEdit.EditValue);
            updateWriter.SetField(StringTable.GetString(1114686122), ((Control)notesMemo).Text);
            updateWriter.SetField(StringTable.GetString(1114824817), ValueConverter.ImageToBytes(photoEdit.Image));

            updateWriter.SetField(StringTable.GetString(1114770309), remarksText.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769789), false);
            updateWriter.SetField(StringTable.GetString(1114769677), lockedCheck.Checked);
            updateWriter.SetField(StringTable.GetString(1114772287), archivedCheck.Checked);

            // Unlike the insert path, null amount and total values are passed on here as they are,
            // without being replaced by 0m.
            updateWriter.SetField(StringTable.GetString(1114773196), balanceEdit2.EditValue);
            updateWriter.SetField(StringTable.GetString(1114773209), amountEdit2.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769751), StringTable.GetString(1114666542));
            updateWriter.SetField(StringTable.GetString(1114769701), stationLookup.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769875), cityLookup.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769912), districtLookup.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769901), areaLookup.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769820), departmentLookUp.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769795), regionLookup.EditValue);
            updateWriter.SetField(StringTable.GetString(1114773087), modifiedBranchLookup.EditValue);
            updateWriter.SetField(StringTable.GetString(1114769834), branchLookup.EditValue);

            if (!originLookUp.EditValue.ToString().Equals(string.Empty))
            {
                updateWriter.SetField(StringTable.GetString(1114773109), originLookUp.EditValue);
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114773109), DBNull.Value);
            }

            updateWriter.SetField(StringTable.GetString(1114773015), totalEdit.EditValue);
            // Only one timestamp column is set on update. The second one written on insert keeps
            // its original value.
            updateWriter.SetField(StringTable.GetString(1114681700), DateTime.Now);

            string statusCode = UiHelper.MapStatusCode(((Control)formulaCombo).Text);
            if (!string.IsNullOrEmpty(statusCode))
            {
                updateWriter.SetField(StringTable.GetString(1114773093), statusCode);
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114773093), DBNull.Value);
            }

            if (!((Control)addressText).Text.Trim().Equals(string.Empty))
            {
                updateWriter.SetField(StringTable.GetString(1114773049), ((Control)addressText).Text.Trim());
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114773049), DBNull.Value);
            }

            if (!carrierCombo.EditValue.Equals(string.Empty))
            {
                updateWriter.SetField(StringTable.GetString(1114773039), carrierCombo.EditValue);
            }
            else
            {
                updateWriter.SetField(StringTable.GetString(1114773039), DBNull.Value);
            }

            // The statement is matched on the old name in lastNameQuery while the name field is
            // set to the new text. For example, renaming "Alpha" to "Beta" updates the row whose
            // name is "Alpha" and writes "Beta" into it.
            updateWriter.AddCondition(StringTable.GetString(1114663675), StringTable.GetString(1114673589), lastNameQuery, string.Empty);

            updateWriter.EndStatement();

            // The same helper sequence as the insert path runs here, so the grid and related rows
            // are written in the same batch as the main update.
            WriteGridRows(ref updateWriter);
            ApplyRowChanges(ref updateWriter, StringTable.GetString(1114684731));
            ApplyRowChanges(ref updateWriter, StringTable.GetString(1114770109));
            ApplyRowChanges(ref updateWriter, StringTable.GetString(1114770103));
            RekeyLinkedRecords(ref updateWriter);
            BuildSaveBatch(ref updateWriter);

            // A result of 0 means success, as in the insert path.
            int result = updateWriter.Execute(out errorText);
            updateWriter = null;

            if (result == 0)
            {
                //Add system log.
                NoOpHelper.WriteLog(NoOpHelper.AuditAction2.Save, ((Control)nameEdit).Text, StringTable.GetString(1114688675), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetLocalAddress(), AppSettings.StationCode, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, StatusText);

                // Because of the short-circuit &&, TrackCategoryChange is called only when the
                // category really differs from currentCode. The extra log entry is written only
                // when it returns 1.
                if (categoryCombo.EditValue.ToString() != currentCode && changeTracker.TrackCategoryChange(((Control)nameEdit).Text.ToString(), currentCode, false) == 1)
                {
                    NoOpHelper.WriteLog(NoOpHelper.AuditAction2.Save, ((Control)nameEdit).Text, StringTable.GetString(1114771562), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetLocalAddress(), AppSettings.StationCode, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, categoryChangeRef);
                }

                // The same pattern applies to the active flag: the tracker is called only if the
                // check box differs from isActive, and the log entry is written only on a result
                // of 1.
                if (activeCheck.Checked != isActive && changeTracker.TrackStatusChange(((Control)nameEdit).Text.ToString(), false) == 1)
                {
                    NoOpHelper.WriteLog(NoOpHelper.AuditAction2.Save, ((Control)nameEdit).Text, StringTable.GetString(1114771473), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.CurrentUser, ValueConverter.GetLocalAddress(), AppSettings.StationCode, DateTime.Now, AppInfo.ApplicationName, Application.ProductVersion, activeChangeRef);
                }

                // lastNameQuery is updated before the reload, so the next save matches on the new
                // name.
                lastNameQuery = ((Control)nameEdit).Text.Trim();
                message = string.Format(StringTable.GetString(1114771512), ((Control)nameEdit).Text);
                MessageBox.Show(message, AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Reloading brings the form back in line with what was saved, including the grid
                // rows that WriteGridRows has just written.
                LoadRecord(lastNameQuery);
                RefreshOpenForms();
            }
            else
            {
                message = string.Format(StringTable.GetString(1114771549), ((Control)nameEdit).Text);
                ErrorReporter.Report(message, errorText);
            }
        }
    }
    
    /// <summary>
    /// Appends one statement per item-grid row whose status column matches one of three
    /// string-table values. Rows with any other status are skipped. It always returns 0, and 0 also
    /// when the grid has no DataTable.
    /// </summary>
    private int WriteGridRows(ref RecordWriter3 writer)
    {
        string rowStatus, rowId;
        // The cast expects the grid's DataSource to be a DataTable or null.
        DataTable table = (DataTable)itemsGrid.DataSource;
        rowId = string.Empty;
        rowStatus = string.Empty;

        // A null DataSource adds no statements, so the main record is still saved without item
        // rows.
        if (table == null) { return 0; }
        // itemIndex is a field, not a local. It is reset on every call and counts every row,
        // skipped ones included, so it equals the row's 1-based position in the table.
        itemIndex = 0;

        //Modify only when data is changed
        foreach (DataRow row in table.Rows)
        {
            //Row status
            rowStatus = ValueConverter.ToText(row[StringTable.GetString(1114638846)]);

            // The index is incremented before the status check, so it matches the row position
            // even for unchanged rows.
            itemIndex++;

            // A new row gets an id built from the station code, the trimmed name, the current
            // ticks and itemIndex, joined by a string-table separator. For example, station S1,
            // name Acme and the third row give S1 sep Acme sep ticks sep 3. The index suffix keeps
            // ids distinct even when two rows read the same tick count.
            if (rowStatus.Equals(StringTable.GetString(1114642196)))
            {
                //Insert
                rowId = AppSettings.StationCode + StringTable.GetString(1114678098) + ((Control)nameEdit).Text.Trim() + StringTable.GetString(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.GetString(1114678098) + itemIndex.ToString();//Generate a temp rid.

                writer.BeginTable(RecordWriter3.BatchAction.Insert, StringTable.GetString(1114747656));
                writer.SetField(StringTable.GetString(1114679833), rowId);
                writer.SetField(StringTable.GetString(1114663675), ((Control)nameEdit).Text.Trim());
                writer.SetField(StringTable.GetString(1114770223), ValueConverter.ToText(row[StringTable.GetString(1114770223)]));
                writer.SetField(StringTable.GetString(1114698715), ValueConverter.ToDbValue(row[StringTable.GetString(1114698715)]));
                writer.SetField(StringTable.GetString(1114770398), ValueConverter.ToDbValue(row[StringTable.GetString(1114770398)]));
                writer.SetField(StringTable.GetString(1114770377), ValueConverter.ToDbValue(row[StringTable.GetString(1114770377)]));
                writer.SetField(StringTable.GetString(1114770372), ValueConverter.ToDbValue(row[StringTable.GetString(1114770372)]));
                writer.SetField(StringTable.GetString(1114770431), ValueConverter.ToDbValue(row[StringTable.GetString(1114770431)]));
                writer.SetField(StringTable.GetString(1114681700), DateTime.Now);

                writer.EndStatement();
            }
            else if (rowStatus.Equals(StringTable.GetString(1114642200)))
            {
                //Update
                string updatedRowId = AppSettings.StationCode + StringTable.GetString(1114678098) + ((Control)nameEdit).Text.Trim() + StringTable.GetString(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.GetString(1114678098) + itemIndex.ToString();
                // The row's stored id is read so the update can match the existing row before its
                // id is replaced with updatedRowId.
                rowId = ValueConverter.ToText(row[StringTable.GetString(1114679833)]);//Get the old rid.

                // An updated row also gets a new id. Its data columns and the trimmed name are
                // rewritten, so a rename reaches the changed rows as well.
                writer.BeginTable(RecordWriter3.BatchAction.Update, StringTable.GetString(1114747656));
                writer.SetField(StringTable.GetString(1114679833), updatedRowId);//Set a new rid.
                writer.SetField(StringTable.GetString(1114663675), ((Control)nameEdit).Text.Trim());
                writer.SetField(StringTable.GetString(1114770223), ValueConverter.ToText(row[StringTable.GetString(1114770223)]));
                writer.SetField(StringTable.GetString(1114698715), ValueConverter.ToDbValue(row[StringTable.GetString(1114698715)]));
                writer.SetField(StringTable.GetString(1114770398), ValueConverter.ToDbValue(row[StringTable.GetString(1114770398)]));
                writer.SetField(StringTable.GetString(1114770377), ValueConverter.ToDbValue(row[StringTable.GetString(1114770377)]));
                writer.SetField(StringTable.GetString(1114770372), ValueConverter.ToDbValue(row[StringTable.GetString(1114770372)]));
                writer.SetField(StringTable.GetString(1114770431), ValueConverter.ToDbValue(row[StringTable.GetString(1114770431)]));
                writer.SetField(StringTable.GetString(1114681700), DateTime.Now);

                // The condition matches the old id read from the row, while the id field receives
                // the newly built one.
                writer.AddCondition(StringTable.GetString(1114679833), StringTable.GetString(1114673589), rowId, string.Empty);

                writer.EndStatement();
            }
            else if (rowStatus.Equals(StringTable.GetString(1114641560)))
            {
                // Rows with this third status are matched by their old id.
                string removedRowId = AppSettings.StationCode + StringTable.GetString(1114678098) + ((Control)nameEdit).Text.Trim() + StringTable.GetString(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.GetString(1114678098) + itemIndex.ToString();
                rowId = ValueConverter.ToText(row[StringTable.GetString(1114679833)]);//Get the old rid.

                // For this status only the id field is changed. No data columns are set and no
                // delete is issued, so the row stays in the table under a new id.
                writer.BeginTable(RecordWriter3.BatchAction.Update, StringTable.GetString(1114747656));
                writer.SetField(StringTable.GetString(1114679833), removedRowId);//Set a new rid.
                writer.AddCondition(StringTable.GetString(1114679833), StringTable.GetString(1114673589), rowId, string.Empty);

                writer.EndStatement();
            }
        }

        // The result is always 0, whatever was written.
        return 0;
    }

    #endregion
}
