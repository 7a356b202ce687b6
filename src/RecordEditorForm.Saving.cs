/*
 * Saves the record being edited on this form. SaveRecord checks the operator's permission, then
 * the required fields and the grid lines, and stops at the first failure with a message and focus
 * on the offending control. It then builds one RecordWriter3 batch: a master insert in Add mode or
 * a master update in Edit mode, followed by detail rows from SaveDetailRows and further commands
 * from the other helpers that receive the writer by reference. Execute runs the whole batch. Only
 * after it succeeds does the code write audit entries and switch the form's state through
 * editMode, currentCode, ClearForm and LoadRecord. SaveDetailRows reuses the maxItemId field as a
 * per-row counter while it builds detail-row keys.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class RecordEditorForm : XtraForm
{
    /// <summary>
    /// Each early return leaves the database untouched, because no writer exists until all checks
    /// pass. The editMode value chooses both the permission level and which of the two
    /// batch-building branches runs.
    /// </summary>
    private void SaveRecord()
    {
        RecordWriter3 insertWriter;
        RecordWriter3 updateWriter;
        string message = string.Empty;
        int invalidCount;
        int choice;
        string errorText = string.Empty;
        this.kindGroup.EditValue.ToString();
        // Add mode asks for Add access and any other mode asks for Edit access, under the same
        // StringTable key. The out parameter fills operatorName, which the success audit entries
        // record later. If the check is refused, the method returns before any validation.
        if (this.editMode == ValueConverter.EditMode.Add)
        {
            if (!this.permissionChecker.CheckPermission(StringTable.ains(1114772830), PermissionChecker.AccessLevel.Add, true, out this.operatorName))
            {
                return;
            }
        }
        else
        {
            if (!this.permissionChecker.CheckPermission(StringTable.ains(1114772830), PermissionChecker.AccessLevel.Edit, true, out this.operatorName))
            {
                return;
            }
        }
        // Every required-field check uses the same pattern: show the message, bring the right tab
        // forward, focus the control, return. Only the first empty field is reported. Trim makes a
        // whitespace-only entry count as empty.
        if (this.titleEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114772810);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.generalTab;
            this.titleEdit.Focus();
            return;
        }
        if (this.nameEdit.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114772852);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.generalTab;
            this.nameEdit.Focus();
            return;
        }
        if (this.categoryCombo.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114772766);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.generalTab;
            this.categoryCombo.Focus();
            return;
        }
        // The lookups on the settings tab are tested through their EditValue, not their display
        // text. The first lookup compares the object itself with the empty string, and the rest
        // compare its ToString().
        if (this.ProfileLookup.EditValue.Equals(string.Empty))
        {
            message = StringTable.ains(1114772798);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.settingsTab;
            this.ProfileLookup.Focus();
            return;
        }
        if (this.ChannelLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.ains(1114772956);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.settingsTab;
            this.ChannelLookup.Focus();
            return;
        }
        if (this.TargetLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.ains(1114772977);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.settingsTab;
            this.TargetLookup.Focus();
            return;
        }
        if (this.ExtraLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.ains(1114772886);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.settingsTab;
            this.ExtraLookup.Focus();
            return;
        }
        if (this.CategoryLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.ains(1114772896);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.settingsTab;
            this.CategoryLookup.Focus();
            return;
        }
        if (this.TypeLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.ains(1114772093);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.settingsTab;
            this.TypeLookup.Focus();
            return;
        }
        if (this.RegionLookup.EditValue.ToString().Equals(string.Empty))
        {
            message = StringTable.ains(1114771978);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.mainTabControl.SelectedTabPage = this.settingsTab;
            this.RegionLookup.Focus();
            return;
        }
        // This check leaves the selected tab page unchanged and only moves focus to typeCombo.
        if (this.typeCombo.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114772003);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.typeCombo.Focus();
            return;
        }
        // For these three kind values, the copy-section controls are copied into the main mode,
        // detail, quantity and discount editors. The copy happens before the mode check below, so
        // that check and the later SetValue calls both see the copied values.
        if (this.kindGroup.EditValue.ToString().Equals(StringTable.ains(1114674242))
            || this.kindGroup.EditValue.ToString().Equals(StringTable.ains(1114674290))
            || this.kindGroup.EditValue.ToString().Equals(StringTable.ains(1114675114)))
        {
            this.modeCombo.EditValue = this.copyPartCombo.EditValue;
            this.detailEdit.EditValue = this.copyDetailEdit.EditValue;
            this.quantityEdit.EditValue = this.copyQuantityEdit.EditValue;
            this.discountEdit.EditValue = this.copyGrossEdit.EditValue;
            // Only the third of these kinds also copies ValueText into ReferenceText, and
            // ReferenceText is written to the master row later.
            if (this.kindGroup.EditValue.ToString().Equals(StringTable.ains(1114675114)))
            {
                this.ReferenceText.EditValue = this.ValueText.EditValue;
            }
        }
        // The empty-mode message sends focus to where the value came from: copyPartCombo on the
        // general tab for the three copy kinds, and modeCombo on the grid tab for all other kinds.
        if (this.modeCombo.Text.Trim().Equals(string.Empty))
        {
            message = StringTable.ains(1114772162);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            if (this.kindGroup.EditValue.ToString().Equals(StringTable.ains(1114674242))
                || this.kindGroup.EditValue.ToString().Equals(StringTable.ains(1114674290))
                || this.kindGroup.EditValue.ToString().Equals(StringTable.ains(1114675114)))
            {
                this.mainTabControl.SelectedTabPage = this.generalTab;
                this.copyPartCombo.Focus();
            }
            else
            {
                this.mainTabControl.SelectedTabPage = this.GridTab;
                this.modeCombo.Focus();
            }
            return;
        }
        // Every row of lineTable is scanned, and each row whose value column converts to zero or
        // less is counted. Its name is appended with a separator. For example, values 5, 0 and -2
        // for rows A, B and C give a count of 2 and a list of B and C, each followed by the
        // separator.
        invalidCount = 0;
        string invalidList = string.Empty;
        string insertUnitCode;
        string updateUnitCode;
        foreach (DataRow line in this.lineTable.Rows)
        {
            decimal lineValue = ValueConverter.ToDecimal(line[StringTable.ains(1114772204)]);
            string lineName = ValueConverter.ToText(line[StringTable.ains(1114663403)]);
            // The test is on the converted decimal, so a value that ValueConverter.ToDecimal turns
            // into 0 is rejected the same way as an explicit zero.
            if (lineValue <= 0)
            {
                invalidCount++;
                invalidList = invalidList + lineName + StringTable.ains(1114670877);
            }
        }
        // Any flagged row stops the save, so one bad line blocks the whole record, master row
        // included.
        if (invalidCount > 0)
        {
            // The last two characters are cut off the joined list before it is formatted into the
            // message.
            invalidList = invalidList.Substring(0, (invalidList.Length - 2));
            message = (string.Format(StringTable.ains(1114772125), invalidList));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.mainTabControl.SelectedTabPage = this.GridTab;
            return;
        }
        // Add mode builds an insert batch. Edit mode builds an update batch with largely the same
        // master columns, plus a where clause on the stored title. No other editMode value saves
        // anything.
        if (this.editMode == ValueConverter.EditMode.Add)
        {
            // The duplicate check on the trimmed title; a result of 1 means the title is already
            // taken. A rename in edit mode is checked the same way.
            if ((this.dataAccess.RecordExists(this.defaultKey, StringTable.ains(1114663675), this.titleEdit.Text.Trim())) >= 1)
            {
                // duplicate
                message = string.Format(StringTable.ains(1114772318), this.titleEdit.Text);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Each save creates its own writer. All the commands for this save go into it, and it
            // is dropped after Execute.
            insertWriter = new RecordWriter3();
            // The master row is opened as an insert into defaultKey. Every ojd call until EndCommand adds
            // one column to that row.
            insertWriter.Begin(RecordWriter3.BatchAction.Insert, this.defaultKey);
            insertWriter.SetValue(StringTable.ains(1114682231), this.kindGroup.EditValue.ToString());
            insertWriter.SetValue(StringTable.ains(1114663675), this.titleEdit.Text.Trim());
            insertWriter.SetValue(StringTable.ains(1114645252), this.nameEdit.Text.Trim());
            insertWriter.SetValue(StringTable.ains(1114700248), this.categoryCombo.Text);
            insertWriter.SetValue(StringTable.ains(1114663552), this.remarkEdit.Text);
            insertWriter.SetValue(StringTable.ains(1114769756), this.sourceCombo.Text);
            insertWriter.SetValue(StringTable.ains(1114681173), this.typeCombo.Text);
            insertWriter.SetValue(StringTable.ains(1114769553), this.statusGroup.EditValue.ToString());
            // The schedule column stores the result of UiHelper.MapChoiceToCodeAlt on the combo
            // text, not the text itself.
            insertWriter.SetValue(StringTable.ains(1114769538), UiHelper.MapChoiceToCodeAlt(this.ScheduleCombo.Text));
            // A blank grade is stored as DBNull rather than as an empty string.
            if (!this.gradeCombo.Text.Trim().Equals(string.Empty))
            {
                insertWriter.SetValue(StringTable.ains(1114663572), this.gradeCombo.Text);
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114663572), DBNull.Value);
            }
            // These three check boxes are stored as one of two StringTable values. The check boxes
            // written further down pass their Checked bool directly.
            if (this.ExcludeItemsCheck.Checked)
            {
                insertWriter.SetValue(StringTable.ains(1114769599), StringTable.ains(1114675194));
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114769599), StringTable.ains(1114674954));
            }
            if (this.IncludeItemsCheck.Checked)
            {
                insertWriter.SetValue(StringTable.ains(1114694629), StringTable.ains(1114675194));
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114694629), StringTable.ains(1114674954));
            }
            if (this.ActiveCheck.Checked)
            {
                insertWriter.SetValue(StringTable.ains(1114769580), StringTable.ains(1114675194));
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114769580), StringTable.ains(1114674954));
            }
            insertWriter.SetValue(StringTable.ains(1114663655), this.modeCombo.EditValue);
            insertWriter.SetValue(StringTable.ains(1114772240), this.SourceText.EditValue);
            insertWriter.SetValue(StringTable.ains(1114686122), this.notesMemo.Text);
            // The photo goes through ValueConverter.FromDbNull before it is written.
            insertWriter.SetValue(StringTable.ains(1114824817), ValueConverter.FromDbNull(this.photoEdit.Image));
            insertWriter.SetValue(StringTable.ains(1114770309), this.ReferenceText.EditValue);

            insertWriter.SetValue(StringTable.ains(1114772238), this.mirrorBalanceEdit.EditValue);
            // A null markup or balance is replaced with 0m on the control itself. The inserted
            // columns then get zero, and the form shows zero afterwards.
            if (this.markupEdit.EditValue == null)
            {
                this.markupEdit.EditValue = 0m;
            }
            if (this.balanceEdit.EditValue == null)
            {
                this.balanceEdit.EditValue = 0m;
            }
            
            insertWriter.SetValue(StringTable.ains(1114773196), this.balanceEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114773209), this.markupEdit.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769751), this.ActionGroup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769789), this.ShowAllCheck.Checked);
            insertWriter.SetValue(StringTable.ains(1114769765), this.lockCheck.Checked);
            insertWriter.SetValue(StringTable.ains(1114769677), this.taxCheck.Checked);
            insertWriter.SetValue(StringTable.ains(1114772287), this.ConfirmCheck.Checked);
            insertWriter.SetValue(StringTable.ains(1114769701), this.ProfileLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769875), this.ChannelLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769912), this.TargetLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769901), this.ExtraLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769820), this.FilterLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769795), this.CategoryLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114773087), this.TypeLookup.EditValue);
            insertWriter.SetValue(StringTable.ains(1114769834), this.RegionLookup.EditValue);
            // An empty SourceLookup value is written as DBNull. Any other value is written as the
            // lookup's EditValue object.
            if (!this.SourceLookup.EditValue.ToString().Equals(string.Empty))
            {
                insertWriter.SetValue(StringTable.ains(1114773109), this.SourceLookup.EditValue);
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114773109), DBNull.Value);
            }
            // The same null-to-zero step as for balance and markup, applied to AmountText before
            // its column is set.
            if (this.AmountText.EditValue == null)
            {
                this.AmountText.EditValue = 0m;
            }
            insertWriter.SetValue(StringTable.ains(1114773015), this.AmountText.EditValue);
            // On insert, both timestamp columns get the current time. The update branch sets only
            // the first of them.
            insertWriter.SetValue(StringTable.ains(1114681700), DateTime.Now);
            insertWriter.SetValue(StringTable.ains(1114772256), DateTime.Now);

            // The unit column stores the result of UiHelper.MapStatusCode on the combo text. A
            // null or empty result becomes DBNull.
            insertUnitCode = UiHelper.MapStatusCode(this.UnitCombo.Text);
            if (!string.IsNullOrEmpty(insertUnitCode))
            {
                insertWriter.SetValue(StringTable.ains(1114773093), insertUnitCode);
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114773093), System.DBNull.Value);
            }

            // The reference text is stored trimmed, and a blank value becomes DBNull.
            if (!this.referenceEdit.Text.Trim().Equals(string.Empty))
            {
                insertWriter.SetValue(StringTable.ains(1114773049), this.referenceEdit.Text.Trim());
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114773049), System.DBNull.Value);
            }

            // bankCombo.EditValue is compared as an object with the empty string, so only an exact
            // empty-string value is stored as DBNull.
            if (!this.bankCombo.EditValue.Equals(string.Empty))
            {
                insertWriter.SetValue(StringTable.ains(1114773039), this.bankCombo.EditValue);
            }
            else
            {
                insertWriter.SetValue(StringTable.ains(1114773039), System.DBNull.Value);
            }

            // EndCommand closes the master row. The detail rows and other tables below are appended to
            // the same batch, so nothing is written until ojc(out errorText) runs.
            insertWriter.EndCommand();

            // Each helper receives the same writer by reference and can append its own commands.
            // The order here is the order of the calls that add to the batch before Execute.
            SaveDetailRows(ref insertWriter);

            SaveTable(ref insertWriter, StringTable.ains(1114684731));
            SaveTable(ref insertWriter, StringTable.ains(1114770109));
            SaveTable(ref insertWriter, StringTable.ains(1114770103));
            CollectPendingChanges(ref insertWriter);

            SaveRecord(ref insertWriter);

            // A return of 0 is treated as success. Any other value shows the failure message
            // together with the errorText that Execute filled in.
            System.Int32 insertResult = insertWriter.Execute(out errorText);

            // The writer is released right after Execute because nothing below uses it again.
            insertWriter = null;

            if (insertResult == 0)
            {
                // The audit entry is written only after a successful Execute. It uses the
                // operatorName captured by the permission check at the start.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Save, this.titleEdit.Text, StringTable.ains(1114772434), NoOpHelper.AuditSource.Add, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, this.operatorName);
                message = string.Format(StringTable.ains(1114772420), this.titleEdit.Text);
                ConfirmDialog confirmDialog = new ConfirmDialog();
                // The dialog result picks the next state of the form. If it is anything other than
                // 1, 2 or 3, no branch runs and the form stays as it is.
                choice = (confirmDialog.ShowChoice(message));
                // Choice 1 resets the form to an empty new record in Add mode.
                if (choice == 1)
                {
                    this.editMode = ValueConverter.EditMode.Add;
                    ClearForm();
                    SetFormTitle(1, string.Empty);
                    UpdateButtonState();
                }
                else if (choice == 2)
                {
                    // The title is read into currentCode before ClearForm runs, so LoadRecord
                    // below still gets the saved title.
                    this.editMode = ValueConverter.EditMode.Add;
                    this.currentCode = this.titleEdit.Text.Trim();
                    ClearForm();
                    // LoadRecord runs first and the mode is set to Add again afterwards. skipLoad
                    // is then set so the next save keeps the loaded values instead of reloading
                    // them.
                    LoadRecord(this.currentCode);

                    this.editMode = ValueConverter.EditMode.Add;
                    skipLoad = true;
                    SetFormTitle(3, this.currentCode);
                    UpdateButtonState();
                }
                else if (choice == 3)
                {
                    // Choice 3 puts the form in Browse mode, clears it and closes it.
                    this.editMode = ValueConverter.EditMode.Browse;
                    ClearForm();
                    UpdateButtonState();
                    this.Close();
                }

            }
            else
            {
                // On failure, editMode and the form's contents are left unchanged, so the user can
                // correct the entry and save again.
                message = string.Format(StringTable.ains(1114771549), this.titleEdit.Text);
                ErrorReporter.Show(message, errorText);
            }
        }
        else if (this.editMode == ValueConverter.EditMode.Edit)
        {
            // currentCode holds the title the record was loaded under. The duplicate check runs
            // only when the trimmed title differs from it, so saving with an unchanged title never
            // collides with the record itself.
            if (!this.currentCode.Equals(this.titleEdit.Text.Trim()))
            {
                if ((this.dataAccess.RecordExists(this.defaultKey, StringTable.ains(1114663675), this.titleEdit.Text.Trim())) >= 1)
                {
                    message = string.Format(StringTable.ains(1114772318), this.titleEdit.Text);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // UpdateRenamedCode is called only after the new title has passed the duplicate
                // check, and before the update batch is built.
                UpdateRenamedCode();
            }
            updateWriter = new RecordWriter3();
            // The update targets the same table as the insert, defaultKey.
            updateWriter.Begin(RecordWriter3.BatchAction.Update, this.defaultKey);

            updateWriter.SetValue(StringTable.ains(1114682231), this.kindGroup.EditValue.ToString());
            updateWriter.SetValue(StringTable.ains(1114663675), this.titleEdit.Text.Trim());
            updateWriter.SetValue(StringTable.ains(1114645252), this.nameEdit.Text.Trim());
            updateWriter.SetValue(StringTable.ains(1114700248), this.categoryCombo.Text);
            updateWriter.SetValue(StringTable.ains(1114681173), this.typeCombo.Text);
            updateWriter.SetValue(StringTable.ains(1114663552), this.remarkEdit.Text);
            updateWriter.SetValue(StringTable.ains(1114769756), this.sourceCombo.Text);
            updateWriter.SetValue(StringTable.ains(1114769553), this.statusGroup.EditValue.ToString());
            updateWriter.SetValue(StringTable.ains(1114769538), UiHelper.MapChoiceToCodeAlt(this.ScheduleCombo.Text));

            if (!this.gradeCombo.Text.Trim().Equals(string.Empty))
            {
                updateWriter.SetValue(StringTable.ains(1114663572), this.gradeCombo.Text);
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114663572), DBNull.Value);
            }
            if (this.ExcludeItemsCheck.Checked)
            {
                updateWriter.SetValue(StringTable.ains(1114769599), StringTable.ains(1114675194));
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114769599), StringTable.ains(1114674954));
            }
            if (this.IncludeItemsCheck.Checked)
            {
                updateWriter.SetValue(StringTable.ains(1114694629), StringTable.ains(1114675194));
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114694629), StringTable.ains(1114674954));
            }
            if (this.ActiveCheck.Checked)
            {
                updateWriter.SetValue(StringTable.ains(1114769580), StringTable.ains(1114675194));
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114769580), StringTable.ains(1114674954));
            }
            updateWriter.SetValue(StringTable.ains(1114663655), this.modeCombo.EditValue);
            updateWriter.SetValue(StringTable.ains(1114772240), this.SourceText.EditValue);
            updateWriter.SetValue(StringTable.ains(1114686122), this.notesMemo.Text);
            updateWriter.SetValue(StringTable.ains(1114824817), ValueConverter.FromDbNull(this.photoEdit.Image));
            updateWriter.SetValue(StringTable.ains(1114770309), this.ReferenceText.EditValue);

            updateWriter.SetValue(StringTable.ains(1114772238), this.mirrorBalanceEdit.EditValue);
            // Unlike the insert branch, balance, markup and amount are passed exactly as the
            // controls hold them, without the null-to-zero step.
            updateWriter.SetValue(StringTable.ains(1114773196), this.balanceEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1114773209), this.markupEdit.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769751), this.ActionGroup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769789), this.ShowAllCheck.Checked);
            updateWriter.SetValue(StringTable.ains(1114769765), this.lockCheck.Checked);
            updateWriter.SetValue(StringTable.ains(1114769677), this.taxCheck.Checked);
            updateWriter.SetValue(StringTable.ains(1114772287), this.ConfirmCheck.Checked);
            updateWriter.SetValue(StringTable.ains(1114769701), this.ProfileLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769875), this.ChannelLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769912), this.TargetLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769901), this.ExtraLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769820), this.FilterLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769795), this.CategoryLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114773087), this.TypeLookup.EditValue);
            updateWriter.SetValue(StringTable.ains(1114769834), this.RegionLookup.EditValue);
            if (!this.SourceLookup.EditValue.ToString().Equals(string.Empty))
            {
                updateWriter.SetValue(StringTable.ains(1114773109), this.SourceLookup.EditValue);
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114773109), DBNull.Value);
            }
            updateWriter.SetValue(StringTable.ains(1114773015), this.AmountText.EditValue);

            // Only the first timestamp column is refreshed here. The second one, which the insert
            // set, is not included in the update.
            updateWriter.SetValue(StringTable.ains(1114681700), DateTime.Now);

            updateUnitCode = UiHelper.MapStatusCode(this.UnitCombo.Text);
            if (!string.IsNullOrEmpty(updateUnitCode))
            {
                updateWriter.SetValue(StringTable.ains(1114773093), updateUnitCode);
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114773093), System.DBNull.Value);
            }

            if (!this.referenceEdit.Text.Trim().Equals(string.Empty))
            {
                updateWriter.SetValue(StringTable.ains(1114773049), this.referenceEdit.Text.Trim());
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114773049), System.DBNull.Value);
            }

            if (!this.bankCombo.EditValue.Equals(string.Empty))
            {
                updateWriter.SetValue(StringTable.ains(1114773039), this.bankCombo.EditValue);
            }
            else
            {
                updateWriter.SetValue(StringTable.ains(1114773039), System.DBNull.Value);
            }

            // The where clause matches on currentCode, the title before this edit. A rename
            // therefore updates the stored row while writing the new title into it.
            updateWriter.AddWhere(StringTable.ains(1114663675), StringTable.ains(1114673589), this.currentCode, string.Empty);
            updateWriter.EndCommand();

            // The same sequence of helpers as in the insert branch appends to the update batch, so
            // the master update and its related commands go through one Execute.
            SaveDetailRows(ref updateWriter);

            SaveTable(ref updateWriter, StringTable.ains(1114684731));
            SaveTable(ref updateWriter, StringTable.ains(1114770109));
            SaveTable(ref updateWriter, StringTable.ains(1114770103));
            CollectPendingChanges(ref updateWriter);

            SaveRecord(ref updateWriter);

            System.Int32 updateResult = updateWriter.Execute(out errorText);

            updateWriter = null;

            if (updateResult == 0)
            {
                // The main edit audit entry is written first. The two checks below can each add a
                // further entry, recorded under their own code fields rather than operatorName.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Save, this.titleEdit.Text, StringTable.ains(1114688675), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, this.operatorName);
                // lastPartCode holds the mode value the record was loaded with. A changed mode
                // triggers priceCalculator.ure, and a result of 1 writes its own audit entry under
                // approvalCode.
                if (this.modeCombo.EditValue.ToString() != this.lastPartCode)
                {
                    // Both priceCalculator calls receive false as their last argument, and only a
                    // return of exactly 1 leads to an extra audit entry.
                    if (this.priceCalculator.ConfirmCategoryChange(this.titleEdit.Text.ToString(), this.lastPartCode, false) == 1)
                    {
                        NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Save, this.titleEdit.Text, StringTable.ains(1114771562), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, this.approvalCode);
                    }
                }
                // Same pattern for the exclude flag against isFlagged, audited under
                // exclusionApprovalCode.
                if (this.ExcludeItemsCheck.Checked != this.isFlagged)
                {
                    if (this.priceCalculator.ConfirmFlagChange(this.titleEdit.Text.ToString(), false) == 1)
                    {
                        NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Save, this.titleEdit.Text, StringTable.ains(1114771473), NoOpHelper.AuditSource.Edit, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, this.exclusionApprovalCode);
                    }
                }
                // currentCode moves to the new title only after a successful update, so a later
                // rename is checked against, and matched on, the saved title.
                this.currentCode = this.titleEdit.Text.Trim();
                message = string.Format(StringTable.ains(1114771512), this.titleEdit.Text);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The record is reloaded by its new title, so the form shows what was stored. This
                // includes any detail-row keys regenerated by SaveDetailRows.
                LoadRecord(this.currentCode);
                UpdateButtonState();
            }
            else
            {
                message = string.Format(StringTable.ains(1114771549), this.titleEdit.Text);
                ErrorReporter.Show(message, errorText);
            }
        }
    }


    /// <summary>
    /// Appends one command to the writer for each detail-grid row whose state column matches one of
    /// three StringTable values. Rows with any other state add nothing. Commands are only queued
    /// here; the caller's Execute runs them. The return value is 0 on every path.
    /// </summary>
    private int SaveDetailRows(ref RecordWriter3 writer)
    {
        string rowKey, rowState;
        // The grid's DataSource is cast to DataTable. A null source gives null, and the method
        // returns before touching the writer or maxItemId.
        DataTable detailTable = (DataTable)this.itemsGrid.DataSource;
        rowState = string.Empty;
        rowKey = string.Empty;

        if (detailTable == null)
        {
            return 0;
        }
        // maxItemId is reset to zero on each call and incremented for every row before its state
        // is tested, so the counter matches the row's 1-based position. For example, a new row in
        // third place gets counter 3 even if rows 1 and 2 are unchanged.
        this.maxItemId = 0;
        foreach (DataRow row in detailTable.Rows)
        {
            // The state column decides which command, if any, is added for this row.
            rowState = ValueConverter.ToText(row[StringTable.ains(1114638846)]);
            this.maxItemId++;
            if (rowState.Equals(StringTable.ains(1114642196)))
            {
                // Key = AppSettings.OfficeCode, title, current ticks and counter, joined by the
                // separator. Rows in the same loop can share a tick value, so the counter is what
                // keeps their keys apart. For example, rows 3 and 4 built in the same tick differ
                // only in the final 3 and 4.
                rowKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.maxItemId.ToString();
                // The detail insert carries the master's trimmed title as its link column, plus
                // the new key, one text column, five decimal columns and the current time.
                writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747656));
                writer.SetValue(StringTable.ains(1114679833), rowKey);
                writer.SetValue(StringTable.ains(1114663675), this.titleEdit.Text.Trim());
                writer.SetValue(StringTable.ains(1114770223), ValueConverter.ToText(row[StringTable.ains(1114770223)]));
                writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114770398), ValueConverter.ToDecimal(row[StringTable.ains(1114770398)]));
                writer.SetValue(StringTable.ains(1114770377), ValueConverter.ToDecimal(row[StringTable.ains(1114770377)]));
                writer.SetValue(StringTable.ains(1114770372), ValueConverter.ToDecimal(row[StringTable.ains(1114770372)]));
                writer.SetValue(StringTable.ains(1114770431), ValueConverter.ToDecimal(row[StringTable.ains(1114770431)]));
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                writer.EndCommand();
            }
            else if (rowState.Equals(StringTable.ains(1114642200)))
            {
                // For this state, the row's stored key is read first, because the update must find
                // the row by its old key while writing a new one.
                rowKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                // The new key is built the same way as an insert key, so after the save the row's
                // key reflects the current title, time and position.
                string newKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + this.titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.maxItemId.ToString();
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747656));
                // The title column is rewritten too, which keeps the detail row linked to the
                // master after a rename in Edit mode.
                writer.SetValue(StringTable.ains(1114663675), this.titleEdit.Text.Trim());
                writer.SetValue(StringTable.ains(1114679833), newKey);
                writer.SetValue(StringTable.ains(1114770223), ValueConverter.ToText(row[StringTable.ains(1114770223)]));
                writer.SetValue(StringTable.ains(1114698715), ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114770398), ValueConverter.ToDecimal(row[StringTable.ains(1114770398)]));
                writer.SetValue(StringTable.ains(1114770377), ValueConverter.ToDecimal(row[StringTable.ains(1114770377)]));
                writer.SetValue(StringTable.ains(1114770372), ValueConverter.ToDecimal(row[StringTable.ains(1114770372)]));
                writer.SetValue(StringTable.ains(1114770431), ValueConverter.ToDecimal(row[StringTable.ains(1114770431)]));
                writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                // The match uses the old key, read before the new one was built.
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), rowKey, string.Empty);
                writer.EndCommand();
            }
            else if (rowState.Equals(StringTable.ains(1114641560)))
            {
                // For this state, the stored key is the only column changed. It is replaced with a
                // freshly built key and matched on the old one. No other detail values are
                // written.
                rowKey = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                string replacementKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + titleEdit.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.maxItemId.ToString();
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747656));
                writer.SetValue(StringTable.ains(1114679833), replacementKey);
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), rowKey, string.Empty);
                writer.EndCommand();
            }
        }

        // The caller ignores the result, and no path returns anything other than 0, so failures
        // only surface through the batch's Execute.
        return 0;
    }
}
