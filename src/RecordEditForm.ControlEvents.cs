public sealed partial class RecordEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Runs when the code combo changes. In FormState_OPEN or FormState_KEY a changed code must pass two checks:
    /// the permission prompt from authorizer.hel, then changeTracker.ure. If either one fails, the
    /// combo goes back to currentCode. In FormState_NEW any value is accepted.
    /// </summary>
    private void ValidateCodeEdit(object sender, System.EventArgs e)
    {
        // The permission and confirmation checks run only in FormState_OPEN or FormState_KEY. In
        // every other mode the new value is kept, but the mirror copy and the mode refresh below
        // still run.
        if (editMode == ValueConverter.EditMode.FormState_OPEN || editMode == ValueConverter.EditMode.FormState_KEY)
        {
            // The check compares the combo value as a string against currentCode. Putting the
            // combo back to currentCode raises this handler again, but the values then match, so
            // no second prompt appears.
            if (categoryCombo.EditValue.ToString() != currentCode)
            {
                // The permission check comes first, so the change-tracker prompt is shown only
                // after permission is granted. The reference returned by the check is stored in
                // categoryChangeRef.
                if (!authorizer.CheckPermission(StringTable.ains(1114774287), PermissionChecker.AccessLevel.Default, true, out categoryChangeRef))
                {
                    categoryCombo.EditValue = currentCode;
                }
                else if (changeTracker.ConfirmCategoryChange(nameEdit.Text.ToString(), currentCode, true) == 0)
                {
                    // A zero result from ConfirmCategoryChange means the change was refused. Any
                    // other result keeps the new code.
                    categoryCombo.EditValue = currentCode;
                }
            }
        }
        // The combo is copied after the accept-or-revert decision, so codeMirrorEdit always shows
        // the final value: either the accepted code or the restored currentCode.
        codeMirrorEdit.EditValue = categoryCombo.EditValue;
        // The mode state is refreshed in every mode, including when the value was reverted.
        RefreshModeState();
    }

    private void IgnoreInvalidRowInMainGrid(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // NoAction makes the grid skip its default response to a row that failed validation. The
        // row is left in place for the user to correct, and only the feedback set by the
        // validation handlers in this class remains.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void DisableKeyPreview(object sender, System.EventArgs e)
    {
        // With KeyPreview off, the form no longer sees keystrokes before the focused control does.
        // Keys typed here go only to the control until the paired handler turns preview back on.
        KeyPreview = false;
    }

    private void EnableKeyPreview(object sender, System.EventArgs e)
    {
        // This turns form-level key handling back on. It undoes the matching handler that set
        // KeyPreview to false.
        KeyPreview = true;
    }

    private void DisableKeyPreviewAndLoadFirstCombo(object sender, System.EventArgs e)
    {
        KeyPreview = false;
        // KeyPreview is turned off before the list is filled. dayRepositoryCombo is refilled from
        // its list each time this event fires, so it reflects the data at that moment rather than
        // at form load.
        comboLoader.FillRepositoryFromList(dayRepositoryCombo);
    }

    private void EnableKeyPreviewAfterFirstCombo(object sender, System.EventArgs e)
    {
        // This restores form-level key handling after dayRepositoryCombo loses the event that
        // disabled it.
        KeyPreview = true;
    }

    private void DisableKeyPreviewAndLoadSecondCombo(object sender, System.EventArgs e)
    {
        KeyPreview = false;
        // Same pattern as the first combo, but the refill targets secondCodeRepositoryCombo.
        comboLoader.FillRepositoryFromList(secondCodeRepositoryCombo);
    }

    private void EnableKeyPreviewAfterSecondCombo(object sender, System.EventArgs e)
    {
        // This re-enables KeyPreview, pairing with the handler that filled
        // secondCodeRepositoryCombo.
        KeyPreview = true;
    }

    private void DisableKeyPreviewOnEnter(object sender, System.EventArgs e)
    {
        // This turns off form-level key preview on enter. The paired leave handler turns it back
        // on.
        KeyPreview = false;
    }

    private void EnableKeyPreviewOnLeave(object sender, System.EventArgs e)
    {
        KeyPreview = true;
    }

    private void IgnoreInvalidRowInSecondGrid(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void IgnoreInvalidRowInThirdGrid(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void ValidateMainGridValue(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        // The locals start empty or zero so that every ref argument below is assigned before the
        // resolver call. extra is never filled by the lookup, so it stays empty.
        string value;
        string code;
        int result;
        string fieldName = string.Empty;
        value = string.Empty;
        string name, unit, category, kind, group, extra;
        decimal price;
        price = default(decimal);
        code = string.Empty;
        name = string.Empty;
        unit = string.Empty;
        category = string.Empty;
        kind = string.Empty;
        group = string.Empty;
        extra = string.Empty;
        try
        {
            // FocusedColumn can be null when no column has focus. The exception is swallowed and
            // fieldName stays empty, so no column matches below and the value passes unchecked.
            fieldName = detailsGridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        // Only one column is validated: the one whose key is used elsewhere to read the row's
        // code. Edits in every other column pass through untouched.
        if (fieldName.Equals(StringTable.ains(1114773296)))
        {
            try
            {
                // A null e.Value throws here and is swallowed, leaving value empty. Clearing the
                // cell then returns early and is accepted without any lookup.
                value = e.Value.ToString().Trim();
            }
            catch (System.Exception)
            {
            }
            if (value.ToString().Equals(string.Empty))
            {
                return;
            }
            // The main grid calls the resolver with the flag pair true, false, while
            // ValidateSecondGridValue passes false, true. The resolver fills code, name, unit,
            // category, price, kind and group through the ref parameters.
            result = codeResolver.LoadItemByBoolFlags(value, true, false, ref code, ref name, ref unit, ref category, ref price, ref kind, ref group);
            // Results 0 and 1 both count as a successful lookup. Any other result, such as a
            // negative number or 2, is treated as not found.
            if (result == 0 || result == 1)
            {
                // currentItem is loaded here, during editor validation, before the cell value is
                // committed. ApplyCellChangeRules reads currentItem when the code cell then
                // changes, so it sees this lookup's data.
                currentItem.eia(code);
                currentItem.eic(name);
                currentItem.eid(unit);
                currentItem.eie(category);
                currentItem.eih(kind);
                currentItem.eib(price);
                currentItem.eil(group);
                currentItem.eig(extra);
                // Both branches assign the same thing. Whatever the user typed is replaced by the
                // code the resolver returned, for either success result.
                if (result == 0)
                {
                    e.Value = code;
                }
                else
                {
                    e.Value = code;
                }
            }
            else
            {
                // The same key sequence from the string table is sent twice before the edit is
                // rejected.
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                // The value is cleared and Valid is set to false, so the editor stays open with
                // LocalizedText02 as the error text.
                e.Value = null;
                e.Valid = false;
            }
            try
            {
                // After a failed lookup e.Value is null, so ToString throws and value keeps the
                // text the user typed. That means the empty check below does not return, and the
                // duplicate check still runs on the rejected text. After a successful lookup,
                // value becomes the resolved code.
                value = e.Value.ToString().Trim();
            }
            catch (System.Exception)
            {
            }
            // This branch is reached only when the resolver returned an empty code for a
            // successful result. One key sequence is sent and the value is left as is.
            if (value.Equals(string.Empty))
            {
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                return;
            }
            // The duplicate check applies only while isDirty is set. The new-row handler sets it
            // when a new row starts, and it is cleared when an existing row is selected or a row
            // passes validation.
            if (!isDirty)
            {
                return;
            }
            // Only a result above zero from FindRowIndex on codeTable is treated as the code
            // already being present. In that case the edit is rejected with LocalizedText06.
            if (ValueConverter.FindRowIndex(codeTable, StringTable.ains(1114773296), value) > 0)
            {
                e.ErrorText = UiHelper.LocalizedText06;
                e.Valid = false;
            }
        }
    }

    private void DisableKeyPreviewOnShown(object sender, System.EventArgs e)
    {
        KeyPreview = false;
    }

    private void EnableKeyPreviewAndRefresh(object sender, System.EventArgs e)
    {
        KeyPreview = true;
        // refreshPending defers RecalculateTotals until focus leaves. The flag is cleared only
        // after the recalculation has run.
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    private void RefreshLookupOnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        string code = string.Empty;
        int rowHandle = -1;
        try
        {
            // With no selected row, indexing the empty array throws. rowHandle then stays -1 and
            // code stays empty. If the row is found but its code cell is null, rowHandle is set
            // while code stays empty.
            rowHandle = detailsGridView.GetSelectedRows()[0];
            code = detailsGridView.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
        }
        catch (System.Exception)
        {
        }
        // Selecting an existing row (handle 0 or more) clears isDirty, so the duplicate check in
        // ValidateMainGridValue does not apply to edits on rows that are already stored.
        if (rowHandle >= 0)
        {
            isDirty = false;
        }
        // The query-based refill runs even when code is empty, for example when nothing is
        // selected.
        comboLoader.FillRepositoryByQuery(firstRepositoryCombo, code);
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    private void TrackNewRowState(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        // A negative handle marks the grid's new-item row. Only the first initialisation sets
        // isDirty, and a second one while it is already set changes nothing.
        if (e.RowHandle < 0)
        {
            if (!isDirty)
            {
                isDirty = true;
                return;
            }
        }
        else
        {
            // Initialising a row with a real, non-negative handle clears the flag, so no duplicate
            // check is made for it.
            isDirty = false;
        }
    }

    private void RefreshOnActivated(object sender, System.EventArgs e)
    {
        // Each activation re-evaluates the mode state. The same call is made by the many
        // RefreshOnEditChange handlers below.
        RefreshModeState();
    }

    private void IgnoreInvalidRowInFourthGrid(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// In FormState_OPEN or FormState_NEW the user is asked whether to save, with Yes, No or Cancel. Yes saves and
    /// still cancels the close, so the form stays open after saving. Cancel keeps the form open.
    /// No, or any other mode, lets the form close.
    /// </summary>
    private void ConfirmSaveOnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (editMode == ValueConverter.EditMode.FormState_OPEN || editMode == ValueConverter.EditMode.FormState_NEW)
        {
            // The prompt text is formatted with the current name field. The answer decides whether
            // the close goes ahead.
            System.Windows.Forms.DialogResult answer = System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1114654661), nameEdit.Text), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes)
            {
                // SaveRecord runs before the close is cancelled. The user must close again, then
                // answer No, to actually leave.
                SaveRecord();
                e.Cancel = true;
                return;
            }
            if (answer == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }
        // The status line is cleared only when the close is allowed: after No, or in any mode
        // other than FormState_OPEN or FormState_NEW.
        ValueConverter.ShowStatus(string.Empty);
    }

    private void RefreshOnEditChangeA(object sender, System.EventArgs e)
    {
        // The RefreshOnEditChange handlers A to V each do exactly this and differ only by name.
        // Each one re-runs RefreshModeState after its control changes.
        RefreshModeState();
    }

    private void RefreshOnEditChangeB(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeC(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeD(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeE(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeF(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeG(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeH(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    /// <summary>
    /// Same rule as for the code combo, applied to the active flag. In FormState_OPEN or FormState_KEY a change
    /// needs permission and a non-zero result from changeTracker.urd; otherwise the checkbox goes
    /// back to isActive. The reverting assignment raises the event again, but it matches isActive,
    /// so no second prompt appears.
    /// </summary>
    private void ValidateCheckBoxChange(object sender, System.EventArgs e)
    {
        if (editMode == ValueConverter.EditMode.FormState_OPEN || editMode == ValueConverter.EditMode.FormState_KEY)
        {
            if (activeCheck.Checked != isActive)
            {
                // activeChangeRef receives the reference from the permission check. If permission
                // is refused, the tracker prompt is never shown.
                if (!authorizer.CheckPermission(StringTable.ains(1114774334), PermissionChecker.AccessLevel.Default, true, out activeChangeRef))
                {
                    activeCheck.Checked = isActive;
                }
                else if (changeTracker.ConfirmFlagChange(nameEdit.Text.Trim(), true) == 0)
                {
                    // A zero from ConfirmFlagChange means the change was refused and the checkbox
                    // is put back to isActive. Any other value keeps the new state.
                    activeCheck.Checked = isActive;
                }
            }
        }
        // The refresh runs in every mode, whether the change was kept or reverted.
        RefreshModeState();
    }

    private void RefreshOnEditChangeI(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeJ(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeK(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void OpenDetailDialog(object sender, System.EventArgs e)
    {
        // This handler uses a new PermissionChecker of its own rather than the authorizer field.
        // The reference it returns is handed to the dialog through pmj.
        PermissionChecker checker = new PermissionChecker();
        string reference;
        if (!checker.CheckPermission(StringTable.ains(1114774317), PermissionChecker.AccessLevel.Default, true, out reference))
        {
            // When permission is refused, nothing opens and no reload or refresh happens.
            return;
        }
        // ShowDialog blocks until the dialog closes. Its result is not checked, so LoadTypeItems
        // and the refresh run after every close.
        new DetailForm4() { pmj = reference }.ShowDialog();
        LoadTypeItems();
        RefreshModeState();
    }

    private void AbsoluteAmountOnEditLeave(object sender, System.EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0. A value that is not numeric throws
        // here.
        decimal amount = System.Convert.ToDecimal(amountEdit.EditValue);
        // Negative input is flipped to positive, for example -12.50 becomes 12.50. Zero and
        // positive values are unchanged.
        amount = System.Math.Abs(amount);
        amountEdit.EditValue = amount;
        RefreshModeState();
    }

    private void RefreshOnEditChangeL(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeM(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeN(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeO(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeP(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeQ(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeR(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeS(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeT(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void RefreshOnEditChangeU(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void LoadThirdComboOnClick(object sender, System.EventArgs e)
    {
        // categoryCombo2 is refilled each time this event fires, so its items reflect the data at
        // that moment.
        comboLoader.FillLfrCombo(categoryCombo2);
    }

    private void LoadSecondComboOnClick(object sender, System.EventArgs e)
    {
        // secondComboEdit is refilled on each click, in the same way as the third combo.
        comboLoader.FillLfnCombo(secondComboEdit);
    }

    private void DisableKeyPreviewOnDeactivate(object sender, System.EventArgs e)
    {
        // Key preview is off while the form is deactivated and is turned back on by the activate
        // handler.
        KeyPreview = false;
    }

    private void EnableKeyPreviewOnActivate(object sender, System.EventArgs e)
    {
        KeyPreview = true;
    }

    private void ShowUiMessage(object sender, System.EventArgs e)
    {
        // This shows LocalizedText59 in the status area and changes nothing else.
        ValueConverter.ShowStatus(UiHelper.LocalizedText59);
    }

    /// <summary>
    /// Every lookup is rebuilt through ajzj, which can reset its EditValue. Each current value is
    /// saved first and put back afterwards so the selections survive the rebuild. A null EditValue
    /// is saved and put back as null.
    /// </summary>
    private void ResetLookupEdits(object sender, System.EventArgs e)
    {
        // Each value is captured as a string through ToString, so the value restored later is a
        // string even if the lookup held another type.
        string firstValue = stationLookup.EditValue == null ? null : stationLookup.EditValue.ToString();
        string cityValue = cityLookup.EditValue == null ? null : cityLookup.EditValue.ToString();
        string districtValue = districtLookup.EditValue == null ? null : districtLookup.EditValue.ToString();
        string areaValue = areaLookup.EditValue == null ? null : areaLookup.EditValue.ToString();
        string departmentValue = departmentLookUp.EditValue == null ? null : departmentLookUp.EditValue.ToString();
        string regionValue = regionLookup.EditValue == null ? null : regionLookup.EditValue.ToString();
        string secondValue = modifiedBranchLookup.EditValue == null ? null : modifiedBranchLookup.EditValue.ToString();
        string branchValue = branchLookup.EditValue == null ? null : branchLookup.EditValue.ToString();
        // cityLookup and areaLookup are populated with the same string-table key. The last four
        // lookups are populated with an empty key.
        editChecker.PopulateLookUp(stationLookup, StringTable.ains(1114675114), true);
        editChecker.PopulateLookUp(cityLookup, StringTable.ains(1114674290), true);
        editChecker.PopulateLookUp(districtLookup, StringTable.ains(1114680445), true);
        editChecker.PopulateLookUp(areaLookup, StringTable.ains(1114674290), true);
        editChecker.PopulateLookUp(departmentLookUp, string.Empty, true);
        editChecker.PopulateLookUp(regionLookup, string.Empty, true);
        editChecker.PopulateLookUp(modifiedBranchLookup, string.Empty, true);
        editChecker.PopulateLookUp(branchLookup, string.Empty, true);
        // The values are restored only after every lookup has been rebuilt. This way a rebuild
        // cannot wipe a value that was already put back.
        stationLookup.EditValue = firstValue;
        cityLookup.EditValue = cityValue;
        districtLookup.EditValue = districtValue;
        areaLookup.EditValue = areaValue;
        departmentLookUp.EditValue = departmentValue;
        regionLookup.EditValue = regionValue;
        modifiedBranchLookup.EditValue = secondValue;
        branchLookup.EditValue = branchValue;
    }

    private void LoadCodeCombo(object sender, System.EventArgs e)
    {
        // categoryCombo, the code combo checked in ValidateCodeEdit, is refilled whenever this
        // event fires.
        comboLoader.FillLfeCombo(categoryCombo);
    }

    private void CheckFocusedFieldName(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
    }

    private void LoadFirstComboOnFocusChange(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
        // When focus moves onto the unit column, the column whose key supplies the unit elsewhere,
        // dayRepositoryCombo is refilled before the user opens it.
        if (e.FocusedColumn.FieldName.Equals(StringTable.ains(1114663655)))
        {
            comboLoader.FillRepositoryFromList(dayRepositoryCombo);
        }
    }

    private void CheckFocusedFieldNameAgain(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
    }

    private void LoadSecondComboOnFocusChange(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
        if (e.FocusedColumn.FieldName.Equals(StringTable.ains(1114663655)))
        {
            // Same rule as the first grid, but the refill targets secondCodeRepositoryCombo.
            comboLoader.FillRepositoryFromList(secondCodeRepositoryCombo);
        }
    }

    private void BlockPopupMenuA(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Setting Allow to false suppresses the grid's built-in context menu. BlockPopupMenu A to
        // H all do the same for their grids.
        e.Allow = false;
    }

    private void BlockPopupMenuB(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuC(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuD(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuE(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuF(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void AbsoluteTotalOnEditLeave(object sender, System.EventArgs e)
    {
        // As with the amount field, a null value becomes 0, and a negative total such as -80 is
        // stored as 80 before the refresh.
        decimal total = System.Convert.ToDecimal(totalEdit.EditValue);
        total = System.Math.Abs(total);
        totalEdit.EditValue = total;
        RefreshModeState();
    }

    private void RefreshOnEditChangeV(object sender, System.EventArgs e)
    {
        RefreshModeState();
    }

    private void HandleNoOpEvent(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Stops with a notice when the setting DefaultItemCode is blank, or contains only whitespace.
    /// </summary>
    private void ValidateRequiredCodeOnClick(object sender, System.EventArgs e)
    {
        if (AppSettings.DefaultItemCode.Trim().Equals(string.Empty))
        {
            // The notice uses an OK button only, and the handler stops after it is dismissed. When
            // the setting holds text, the handler does nothing further.
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1114773514), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
    }

    private void DisableKeyPreviewOnEnterPanel(object sender, System.EventArgs e)
    {
        KeyPreview = false;
    }

    private void EnableKeyPreviewAndRefreshOnLeave(object sender, System.EventArgs e)
    {
        // Same deferred recalculation as EnableKeyPreviewAndRefresh: totals are recalculated once
        // and refreshPending is cleared.
        KeyPreview = true;
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    private void EnableKeyPreviewAndRefreshOnEnter(object sender, System.EventArgs e)
    {
        // The pending recalculation also runs on enter, so totals catch up whichever of enter or
        // leave fires first.
        KeyPreview = true;
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    private void DisableKeyPreviewOnLeavePanel(object sender, System.EventArgs e)
    {
        // Key preview is turned off when the panel is left, the opposite of the usual enter and
        // leave pairing.
        KeyPreview = false;
    }

    private void ValidateSecondGridValue(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string value;
        string code;
        int result;
        string fieldName = string.Empty;
        value = string.Empty;
        string name, unit, category, kind, group, extra;
        decimal price;
        price = default(decimal);
        code = string.Empty;
        name = string.Empty;
        unit = string.Empty;
        category = string.Empty;
        kind = string.Empty;
        group = string.Empty;
        extra = string.Empty;
        try
        {
            // This mirrors ValidateMainGridValue but reads the focused column of logGridView. A
            // missing column leaves fieldName empty, so the value is not validated.
            fieldName = logGridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        if (fieldName.Equals(StringTable.ains(1114773296)))
        {
            try
            {
                value = e.Value.ToString().Trim();
            }
            catch (System.Exception)
            {
            }
            if (value.ToString().Equals(string.Empty))
            {
                return;
            }
            // The flag pair false, true is the reverse of the main grid's pair. A success here
            // feeds the same currentItem fields that ApplyCellChangeRules then reads for
            // logGridView.
            result = codeResolver.LoadItemByBoolFlags(value, false, true, ref code, ref name, ref unit, ref category, ref price, ref kind, ref group);
            if (result == 0 || result == 1)
            {
                currentItem.eia(code);
                currentItem.eic(name);
                currentItem.eid(unit);
                currentItem.eie(category);
                currentItem.eih(kind);
                currentItem.eib(price);
                currentItem.eil(group);
                currentItem.eig(extra);
                if (result == 0)
                {
                    e.Value = code;
                }
                else
                {
                    e.Value = code;
                }
            }
            else
            {
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
            try
            {
                // As in the main grid, a failed lookup leaves e.Value null, so value keeps the
                // typed text and the duplicate check still runs on it.
                value = e.Value.ToString().Trim();
            }
            catch (System.Exception)
            {
            }
            if (value.Equals(string.Empty))
            {
                System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
                return;
            }
            if (!isDirty)
            {
                return;
            }
            // The duplicate check here runs against historyTable rather than codeTable, using the
            // same above-zero rule.
            if (ValueConverter.FindRowIndex(historyTable, StringTable.ains(1114773296), value) > 0)
            {
                e.ErrorText = UiHelper.LocalizedText06;
                e.Valid = false;
            }
        }
    }

    private void RefreshSecondLookupOnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        string code = string.Empty;
        int rowHandle = -1;
        try
        {
            // With no selection the index throws, leaving rowHandle at -1, so isDirty is left
            // unchanged.
            rowHandle = logGridView.GetSelectedRows()[0];
            code = logGridView.GetRowCellValue(rowHandle, StringTable.ains(1114773296)).ToString();
        }
        catch (System.Exception)
        {
        }
        if (rowHandle >= 0)
        {
            isDirty = false;
        }
        // colorEditor is refilled for the selected row's code, or with an empty code when nothing
        // is selected.
        comboLoader.FillRepositoryByQuery(colorEditor, code);
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    /// <summary>
    /// Fires when a cell changes while focus is on the unit column. The unit price is reloaded for
    /// the row's code and new unit, using the LocalCurrency setting and a factor of one. It does not set the
    /// line total; that is recalculated when quantity or price changes.
    /// </summary>
    private void RecalculateAmountOnCellChange(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string fieldName = string.Empty;
        decimal price;
        price = default(decimal);
        try
        {
            // Convert.ToString returns an empty string for a null cell, so a row without a code
            // returns below rather than throwing.
            code = System.Convert.ToString(logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            // The converted quantity is discarded. An empty quantity reads as 0, so focus is still read.
            ValueConverter.ToDecimal(logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            // The branch below keys on the focused column, not e.Column. A value set in code while
            // focus sits on the unit column also triggers the price reload.
            fieldName = logGridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        if (code.Equals(string.Empty))
        {
            return;
        }
        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            // The unit comes from the new cell value. For code A and a new unit, the price is
            // looked up in AppSettings.LocalCurrency with a factor of one.
            price = changeTracker.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
            // Writing the price raises the cell-changed event again. ApplyCellChangeRules then
            // handles the price column, which recomputes the line total from price times quantity.
            logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            RecalculateTotals();
        }
    }

    private void ApplyCellChangeRules(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        decimal price, quantity;
        string unit, code, status;
        decimal total;
        string description;
        object newValue = e.Value;
        quantity = default(decimal);
        price = default(decimal);
        total = default(decimal);
        description = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        status = string.Empty;
        try
        {
            // If the status cell is null, the read throws and status stays empty. The code branch
            // treats that empty status as a fresh row.
            status = logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (System.Exception)
        {
        }
        // Only three columns get special handling: code, quantity and price. A change in any other
        // column falls through to the totals recalculation alone.
        if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))
        {
            code = e.Value.ToString();
            description = currentItem.eid();
            unit = currentItem.eie();
            price = currentItem.auml();
            quantity = decimal.One;
            // quantity keeps its default of one only when the read or conversion throws. A null
            // cell converts to zero.
            try
            {
                quantity = System.Convert.ToDecimal(logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            }
            catch (System.Exception)
            {
            }
            price = changeTracker.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
            string note = string.Empty;
            // The first status marker is written only when the row has no status yet, so an
            // existing status is never overwritten by a code change.
            if (status.Equals(string.Empty))
            {
                logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            // Each SetRowCellValue raises the cell-changed event again. The quantity and price
            // writes re-enter this handler and compute the total. Those nested calls read the
            // status the row now holds, so a row given the first marker keeps it.
            logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), note);
            logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), description);
            logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
            logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
            logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            comboLoader.FillRepositoryByQuery(colorEditor, code);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                code = logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
                unit = logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                // Quantity is made positive for the calculation only; the cell itself keeps any
                // minus sign. For example, -3 at 2.50 gives a total of 7.50.
                quantity = System.Math.Abs(System.Convert.ToDecimal(newValue));
                price = changeTracker.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
                total = price * quantity;
                // The unit price is reloaded from the row's code and unit whenever the quantity
                // changes. A price typed by hand is therefore replaced.
                logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), total);
                // Any row not holding the first marker is set to the second marker after a
                // quantity or price edit.
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (System.Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                // The typed price is used as its absolute value and is not reloaded. For example,
                // a price of -4 with a quantity of 2 gives a total of 8.
                price = System.Math.Abs(System.Convert.ToDecimal(newValue));
                quantity = System.Math.Abs(System.Convert.ToDecimal(logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                total = price * quantity;
                logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), total);
                if (!status.Equals(StringTable.ains(1114642196)))
                {
                    logGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (System.Exception)
            {
            }
        }
        // Totals are recalculated after every cell change, including columns with no branch above.
        RecalculateTotals();
    }

    private void TrackSecondNewRowState(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        if (e.RowHandle < 0)
        {
            if (!isDirty)
            {
                isDirty = true;
                // This applies the same new-row rule as TrackNewRowState: only the first
                // initialisation of the new-item row sets isDirty.
                return;
            }
        }
        else
        {
            isDirty = false;
        }
    }

    private void BlockPopupMenuG(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// A row cannot be committed without both a code and a unit. If the cells cannot be read, the
    /// row is accepted unchanged. isDirty is cleared only when the row is accepted.
    /// </summary>
    private void ValidateFirstGridRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        try
        {
            // A null code or unit cell makes ToString throw. The row is then accepted without
            // either check.
            code = logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
            unit = logGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
        }
        catch (System.Exception)
        {
            return;
        }
        // Both checks always run. A row missing both code and unit is rejected once, but the key
        // sequence is sent twice.
        if (code.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        if (unit.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        // The flag is cleared only when the row is committed, so a rejected row keeps the
        // duplicate check active for its code.
        if (e.Valid) isDirty = false;
    }

    private void RefreshOnRowObjectEvent(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        // The totals are recalculated whenever this row event fires. The B variant does the same
        // for its grid.
        RecalculateTotals();
    }

    private void IgnoreInvalidRowInFifthGrid(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void IgnoreInvalidRowInSixthGrid(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void RefreshOnRowObjectEventB(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotals();
    }

    /// <summary>
    /// Same rule as ValidateFirstGridRow, applied to the linkGridView view.
    /// </summary>
    private void ValidateSecondGridRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        try
        {
            // The same checks run on linkGridView cells. As in the first grid, a read failure
            // accepts the row unchanged.
            code = linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
            unit = linkGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
        }
        catch (System.Exception)
        {
            return;
        }
        if (code.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        if (unit.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        // Accepting a linkGridView row clears the same isDirty flag shared with the other grids.
        if (e.Valid) isDirty = false;
    }

    private void BlockPopupMenuH(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void TrackThirdNewRowState(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        // This applies the same new-row rule again. All three trackers and both selection handlers
        // share the single isDirty flag.
        if (e.RowHandle < 0)
        {
            if (!isDirty)
            {
                isDirty = true;
                return;
            }
        }
        else
        {
            isDirty = false;
        }
    }
}
