/*
 * Event handlers for the record edit form, most of which adjust one control and then call
 * ResetModeAndRefresh. RefreshModeLayout uses modeRadioGroup to choose between a placeholder panel
 * and the grid, and picks one of three column sets, always after HideAllColumns has run. editMode
 * controls several handlers: New rebuilds the grid's starter row, Edit and View send category and
 * flag changes through a permission check and then changeTracker, and Edit and New ask before
 * closing. Two flags are shared between handlers. refreshPending holds back a RecalculateTotals
 * call until a selection change or a key-preview re-enable runs it. awaitingNewRow is set while
 * the grid's new-item row is being started, and ValidateEditorValue reads it to decide whether to
 * check for a duplicate code.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

public sealed partial class RecordEditForm4 : DevExpress.XtraEditors.XtraForm
{
    #region Misc Events

    /// <summary>
    /// This is one of the RefreshOnDetails handlers (A to T), whose only step is
    /// ResetModeAndRefresh, so any control whose change should re-run the edit-state refresh can be
    /// wired to one of them.
    /// </summary>
    private void RefreshOnDetailsA(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshAndSync(object fsender, EventArgs fe)
    {
        // The refresh runs before Placeholder, the same pair of calls that OnCodeSelectionChanged,
        // OnDetailsLoaded and the two amount normalizers end with.
        ResetModeAndRefresh();
        Placeholder();
    }

    private void OnSettingsChangedA(object fsender, EventArgs fe)
    {
    }

    private void OnSettingsChangedB(object fsender, EventArgs fe)
    {
    }

    private void OnSettingsChangedC(object fsender, EventArgs fe)
    {
    }

    /// <summary>
    /// Empty, as the matching method of RecordEditForm (the twin window) is.
    /// </summary>
    private void Placeholder()
    {
    }

    /// <summary>
    /// Like HandleReloadClick of RecordEditForm: the page states follow the record kind, then the
    /// edit state is refreshed.
    /// </summary>
    private void OnOwnerModeChanged(object fsender, EventArgs fe)
    {
        // UpdatePageStates runs first, so the refresh that follows works on the page states
        // already switched for the new owner mode.
        this.UpdatePageStates();
        this.ResetModeAndRefresh();
    }

    /// <summary>
    /// The column option changed, so the item columns are shown again for both radio groups.
    /// </summary>
    private void OnModeChanged(object fsender, EventArgs fe)
    {
        // The column visibility is updated before the refresh, so the refresh sees the column set
        // that was just chosen.
        this.UpdateColumnVisibility();
        this.ResetModeAndRefresh();
    }

    #endregion Misc Events

    #region Form Focus / Blur Events (for Function Key Handling)

    /// <summary>
    /// The Disable/Enable pairs A to F only toggle Form.KeyPreview. While it is false, key events
    /// go straight to the focused control and the form's own key handlers do not see them first.
    /// </summary>
    private void DisableKeyPreviewA(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    private void EnableKeyPreviewA(object fsender, EventArgs fe)
    {
        this.KeyPreview = true;
    }

    private void DisableKeyPreviewB(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    private void EnableKeyPreviewB(object fsender, EventArgs fe)
    {
        this.KeyPreview = true;
    }

    private void DisableKeyPreviewC(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    private void EnableKeyPreviewC(object fsender, EventArgs fe)
    {
        this.KeyPreview = true;
    }

    private void DisableKeyPreviewD(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    private void EnableKeyPreviewD(object fsender, EventArgs fe)
    {
        this.KeyPreview = true;
    }

    private void DisableKeyPreviewE(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    /// <summary>
    /// Besides turning KeyPreview back on, this handler runs a postponed RecalculateTotals.
    /// refreshPending is cleared only after the call returns, so if RecalculateTotals throws, the
    /// flag stays set and the next check (here or in OnSelectionChangedLoad) tries again.
    /// </summary>
    private void EnableKeyPreviewAndFlush(object fsender, EventArgs fe)
    {
        this.KeyPreview = true;

        if (this.refreshPending == true)
        {
            this.RecalculateTotals();
            this.refreshPending = false;
        }
    }

    private void DisableKeyPreviewF(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    private void EnableKeyPreviewF(object fsender, EventArgs fe)
    {
        this.KeyPreview = true;
    }

    #endregion Form Focus / Blur Events (for Function Key Handling)

    /// <summary>
    /// A null table is ignored. In every row, the text of one column is compared with a fixed
    /// string, and any row that differs gets a second fixed string.
    /// </summary>
    private void NormalizeRowCodes(System.Data.DataTable fsender)
    {
        if (fsender == null)
        {
            return;
        }

        foreach (DataRow xrow in fsender.Rows)
        {
            // ValueConverter.ToText gives the text to compare, and string.Equals is ordinal and
            // case-sensitive, so a value that differs only in letter case is still overwritten.
            if (ValueConverter.ToText(xrow[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)) == false)
            {
                xrow[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
        }
    }

    #region Grid View Events

    #region General Grid View

    private void OnGridCellChangedA(object fsender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs fe)
    {

    }

    private void RefreshModeLayout()
    {
        // modeRadioGroup.EditValue must not be null, because ToString is called on it before the
        // gridTable null check.
        string xmode = this.modeRadioGroup.EditValue.ToString();

        if (this.gridTable == null)
        {
            return;
        }

        // In New mode the table is emptied and exactly one starter row is added, with two empty
        // text fields, a fixed string in a third field and decimal 1 in a fourth. Each column
        // named here must exist in gridTable, or the DataRow indexer throws ArgumentException.
        if (this.editMode == ValueConverter.EditMode.New)
        {
            this.gridTable.Rows.Clear();

            DataRow xnew_row = this.gridTable.NewRow();
            xnew_row[StringTable.ains(1114644440)] = string.Empty;
            xnew_row[StringTable.ains(1114663403)] = string.Empty;
            xnew_row[StringTable.ains(1114783239)] = StringTable.ains(1114785673);
            xnew_row[StringTable.ains(1114772204)] = 1m;
            this.gridTable.Rows.Add(xnew_row);

            // The loop runs after the row is added, so it only ever touches that single starter
            // row. It blanks six text fields and sets nineteen decimal fields to 0.
            foreach (DataRow xrow in this.gridTable.Rows)
            {
                xrow[StringTable.ains(1114783444)] = string.Empty;
                xrow[StringTable.ains(1114783438)] = string.Empty;
                xrow[StringTable.ains(1114783480)] = string.Empty;
                xrow[StringTable.ains(1114783474)] = string.Empty;
                xrow[StringTable.ains(1114783468)] = string.Empty;
                xrow[StringTable.ains(1114783462)] = string.Empty;
                xrow[StringTable.ains(1114666534)] = 0m;
                xrow[StringTable.ains(1114783376)] = 0m;
                xrow[StringTable.ains(1114783370)] = 0m;
                xrow[StringTable.ains(1114783364)] = 0m;
                xrow[StringTable.ains(1114783422)] = 0m;
                xrow[StringTable.ains(1114783400)] = 0m;
                xrow[StringTable.ains(1114783394)] = 0m;
                xrow[StringTable.ains(1114783580)] = 0m;
                xrow[StringTable.ains(1114783561)] = 0m;
                xrow[StringTable.ains(1114783558)] = 0m;
                xrow[StringTable.ains(1114783603)] = 0m;
                xrow[StringTable.ains(1114783584)] = 0m;
                xrow[StringTable.ains(1114783514)] = 0m;
                xrow[StringTable.ains(1114783508)] = 0m;
                xrow[StringTable.ains(1114783502)] = 0m;
                xrow[StringTable.ains(1114783544)] = 0m;
                xrow[StringTable.ains(1114783538)] = 0m;
                xrow[StringTable.ains(1114783266)] = 0m;
                xrow[StringTable.ains(1114783287)] = 0m;
            }
        }

        // The previous layout's columns are hidden before a new set is shown. Any mode value other
        // than the four compared below leaves only this hiding in effect and does not change which
        // controls are visible.
        this.HideAllColumns();

        // The first mode value shows the placeholder panel instead of the grid and enables the
        // category combo. The three grid modes below do the reverse and also show the two buttons,
        // the check box and the status label.
        if (xmode == StringTable.ains(1114666542))
        {
            this.categoryComboBox.Enabled = true;
            this.placeholderPanel.Visible = true;
            this.gridControl.Visible = false;
            this.secondaryButton.Visible = false;
            this.actionButton.Visible = false;
            this.flagThreeCheck.Visible = false;
            this.statusLabel.Visible = false;
        }
        else if (xmode == StringTable.ains(1114674986) || xmode == StringTable.ains(1114675074) || xmode == StringTable.ains(1114675122))
        {
            this.categoryComboBox.Enabled = false;
            this.gridControl.Visible = true;
            this.placeholderPanel.Visible = false;
            this.secondaryButton.Visible = true;
            this.actionButton.Visible = true;
            this.flagThreeCheck.Visible = true;
            this.statusLabel.Visible = true;

            // The outer test already limits xmode to three values, so the final else covers only
            // the third one and shows the extended column set.
            if (xmode == StringTable.ains(1114674986))
            {
                this.ShowBasicColumns();
            }
            else if (xmode == StringTable.ains(1114675074))
            {
                this.ShowFullColumns();
            }
            else
            {
                this.ShowExtendedColumns();
            }
        }
    }

    #region HandleRows Initial Row of Grid
    /// <summary>
    /// For a saved record (Edit or View) a changed category must pass the permission check and then the change tracker.
    /// If either fails, the combo reverts to the original code. The copy field and the refresh
    /// calls run in every case, including after a revert.
    /// </summary>
    private void OnCodeSelectionChanged(object fsender, EventArgs fe)
    {
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
        {
            if (this.categoryComboBox.EditValue.ToString() != this.originalCode)
            {
                // The permission message is written into the lookupMessage field through the out
                // argument, so it replaces the earlier value whether or not the check passes.
                if (this.lookupService2.CheckPermission(StringTable.ains(1114774287), PermissionChecker.AccessLevel.Access, true, out this.lookupMessage) == false)
                {
                    categoryComboBox.EditValue = this.originalCode;
                }

                else if (this.changeTracker.ConfirmCategoryChange(codeEdit2.Text.ToString(), this.originalCode, true) == 0)
                {
                    // A zero result from ConfirmCategoryChange counts as a refusal; any other
                    // value keeps the newly chosen category.
                    categoryComboBox.EditValue = this.originalCode;
                }
            }
        }

        // The copy is made after a possible revert, so codeCopyEdit ends up with the category that
        // was kept, not the one the user tried to pick.
        codeCopyEdit.EditValue = categoryComboBox.EditValue;
        this.ResetModeAndRefresh();
        this.Placeholder();
    }
    #endregion HandleRows Initial Row of Grid

    private void OnInvalidRowSuppressed(object fsender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs fe)
    {
        // NoAction stops the grid from showing its own error dialog when an existing row fails
        // validation.
        fe.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void OnInvalidNewRowSuppressed(object fsender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs fe)
    {
        // This handler does the same as OnInvalidRowSuppressed and is kept as a separate handler
        // for the second view.
        fe.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void OnRowValidated(object fsender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs fe)
    {

    }

    private void OnGridCellChangedB(object fsender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs fe)
    {

    }

    private void OnFocusedRowChangedAllowEdit(object fsender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs fe)
    {
        // XtraGrid gives the new-item row and group rows negative handles, so dataColumn24 can be
        // edited only there. Focusing any data row (handle 0 or above) locks it.
        if (fe.FocusedRowHandle < 0)
        {
            this.dataColumn24.OptionsColumn.AllowEdit = true;
            return;
        }

        this.dataColumn24.OptionsColumn.AllowEdit = false;
    }

    private void OnSelectionChangedLoad(object fsender, DevExpress.Data.SelectionChangedEventArgs fe)
    {
        string xcode = string.Empty;
        // With no selection, GetSelectedRows()[0] throws. The exception is swallowed, so xcode
        // stays empty and xselected_row stays -1. A selected row whose cell is null also throws,
        // at ToString, and then keeps the row handle but an empty code.
        int xselected_row = -1;

        try
        {
            xselected_row = this.detailGridView.GetSelectedRows()[0];
            xcode = this.detailGridView.GetRowCellValue(xselected_row, StringTable.ains(1114773296)).ToString();
        }
        catch (Exception)
        {
        }

        // Selecting a data row (handle 0 or above) ends the wait for a new row. No selection, or a
        // negative handle, leaves awaitingNewRow as it was.
        if (xselected_row >= 0)
        {
            this.awaitingNewRow = false;
        }

        // The lookup repository is refilled even when xcode is empty, so moving off a row still
        // reloads the combo with an empty query.
        this.comboLoader.FillRepositoryByQuery(this.lookupRepositoryCombo, xcode);

        // A postponed total recalculation is run here as well, and the flag is cleared only after
        // it succeeds.
        if (this.refreshPending == true)
        {
            this.RecalculateTotals();
            this.refreshPending = false;
        }
    }

    private void OnInitNewRow(object fsender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs fe)
    {
        // In XtraGrid, a row started from the new-item row has a negative handle, so the flag
        // becomes true for new rows and false for rows that already have a handle.
        // ValidateEditorValue uses it to check for duplicates only on new rows.
        if (fe.RowHandle < 0)
        {
            if (this.awaitingNewRow == false)
            {
                this.awaitingNewRow = true;
            }
        }
        else
        {
            this.awaitingNewRow = false;
        }
    }

    private void DisablePopupMenuA(object fsender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs fe)
    {
        fe.Allow = false;
    }

    private void DisablePopupMenuB(object fsender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs fe)
    {
        fe.Allow = false;
    }

    private void DisablePopupMenuC(object fsender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs fe)
    {
        fe.Allow = false;
    }

    #endregion General Grid View

    #region Product POS Inventory Control Grid View

    /// <summary>
    /// Sixteen columns are hidden here. Columns 01 to 06, 19 and 24 are not touched, so they keep
    /// whatever state was set before.
    /// </summary>
    private void HideAllColumns()
    {
        dataColumn09.Visible = false;
        dataColumn12.Visible = false;
        dataColumn15.Visible = false;
        dataColumn18.Visible = false;
        dataColumn21.Visible = false;
        dataColumn23.Visible = false;
        dataColumn08.Visible = false;
        dataColumn11.Visible = false;
        dataColumn14.Visible = false;
        dataColumn17.Visible = false;
        dataColumn07.Visible = false;
        dataColumn10.Visible = false;
        dataColumn13.Visible = false;
        dataColumn16.Visible = false;
        dataColumn20.Visible = false;
        dataColumn22.Visible = false;
    }

    /// <summary>
    /// Columns 02, 06 and 19 get a VisibleIndex but no Visible = true. In XtraGrid, a VisibleIndex
    /// of 0 or more makes a column visible, so the basic set is nine columns (01 to 07, 09 and 19)
    /// at indices 0 to 8.
    /// </summary>
    private void ShowBasicColumns()
    {
        dataColumn04.Visible = true;
        dataColumn01.Visible = true;
        dataColumn03.Visible = true;
        dataColumn05.Visible = true;
        dataColumn07.Visible = true;
        dataColumn09.Visible = true;
        dataColumn07.Caption = StringTable.ains(1114785046);
        dataColumn09.Caption = StringTable.ains(1114736399);

        dataColumn01.VisibleIndex = 0;
        dataColumn02.VisibleIndex = 1;
        dataColumn03.VisibleIndex = 2;
        dataColumn04.VisibleIndex = 3;
        dataColumn05.VisibleIndex = 4;
        dataColumn06.VisibleIndex = 5;
        dataColumn07.VisibleIndex = 6;
        dataColumn09.VisibleIndex = 7;
        dataColumn19.VisibleIndex = 8;

        OnReservedHook();
    }

    /// <summary>
    /// The full set places columns 08, 11, 14 and 17 before 07, giving an order such as 08, 11, 14,
    /// 17, 07, 10, 13, 16 at indices 6 to 13. OnReservedHook runs before the captions are set here, while the
    /// basic set runs it after.
    /// </summary>
    private void ShowFullColumns()
    {
        dataColumn04.Visible = true;
        dataColumn01.Visible = true;
        dataColumn03.Visible = true;
        dataColumn05.Visible = true;
        dataColumn07.Visible = true;
        dataColumn09.Visible = true;
        dataColumn10.Visible = true;
        dataColumn12.Visible = true;
        dataColumn13.Visible = true;
        dataColumn15.Visible = true;
        dataColumn16.Visible = true;
        dataColumn18.Visible = true;
        dataColumn08.Visible = true;
        dataColumn11.Visible = true;
        dataColumn14.Visible = true;
        dataColumn17.Visible = true;
        // Indices 0 to 17 are given in one pass, and 02 and 06 become visible through their index.
        // dataColumn19 is touched neither by HideAllColumns nor by this method, so its visibility
        // carries over from whichever layout ran before.
        dataColumn01.VisibleIndex = 0;
        dataColumn02.VisibleIndex = 1;
        dataColumn03.VisibleIndex = 2;
        dataColumn04.VisibleIndex = 3;
        dataColumn05.VisibleIndex = 4;
        dataColumn06.VisibleIndex = 5;
        dataColumn08.VisibleIndex = 6;
        dataColumn11.VisibleIndex = 7;
        dataColumn14.VisibleIndex = 8;
        dataColumn17.VisibleIndex = 9;
        dataColumn07.VisibleIndex = 10;
        dataColumn10.VisibleIndex = 11;
        dataColumn13.VisibleIndex = 12;
        dataColumn16.VisibleIndex = 13;
        dataColumn09.VisibleIndex = 14;
        dataColumn12.VisibleIndex = 15;
        dataColumn15.VisibleIndex = 16;
        dataColumn18.VisibleIndex = 17;

        OnReservedHook();

        dataColumn07.Caption = StringTable.ains(1114785029);
        dataColumn09.Caption = StringTable.ains(1114785078);
    }

    /// <summary>
    /// The extended set keeps the same first six columns, then puts 07, 10, 13, 16, 20 and 22 at
    /// indices 6 to 11, and 09, 12, 15, 18, 21 and 23 at indices 12 to 17.
    /// </summary>
    private void ShowExtendedColumns()
    {
        dataColumn04.Visible = true;
        dataColumn01.Visible = true;
        dataColumn03.Visible = true;
        dataColumn05.Visible = true;
        dataColumn07.Visible = true;
        dataColumn09.Visible = true;
        dataColumn10.Visible = true;
        dataColumn12.Visible = true;
        dataColumn13.Visible = true;
        dataColumn15.Visible = true;
        dataColumn16.Visible = true;
        dataColumn18.Visible = true;
        dataColumn20.Visible = true;
        dataColumn21.Visible = true;
        dataColumn22.Visible = true;
        dataColumn23.Visible = true;
        dataColumn01.VisibleIndex = 0;
        dataColumn02.VisibleIndex = 1;
        dataColumn03.VisibleIndex = 2;
        dataColumn04.VisibleIndex = 3;
        dataColumn05.VisibleIndex = 4;
        dataColumn06.VisibleIndex = 5;
        dataColumn07.VisibleIndex = 6;
        dataColumn10.VisibleIndex = 7;
        dataColumn13.VisibleIndex = 8;
        dataColumn16.VisibleIndex = 9;
        dataColumn20.VisibleIndex = 10;
        dataColumn22.VisibleIndex = 11;
        dataColumn09.VisibleIndex = 12;
        dataColumn12.VisibleIndex = 13;
        dataColumn15.VisibleIndex = 14;
        dataColumn18.VisibleIndex = 15;
        dataColumn21.VisibleIndex = 16;
        dataColumn23.VisibleIndex = 17;

        // The hook runs before the captions are set, as in the full set, and both sets give
        // columns 07 and 09 the same captions.
        OnReservedHook();

        dataColumn07.Caption = StringTable.ains(1114785029);
        dataColumn09.Caption = StringTable.ains(1114785078);
    }

    #endregion

    private void OnFocusedColumnA(object fsender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs fe)
    {
        if (!fe.FocusedColumn.FieldName.Equals(StringTable.ains(1114663655)))
        {
            return;
        }
    }

    private void OnFocusedColumnB(object fsender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs fe)
    {
        if (!fe.FocusedColumn.FieldName.Equals(StringTable.ains(1114663655)))
        {
            return;
        }
    }

    private void OnFocusedColumnC(object fsender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs fe)
    {
        if (!fe.FocusedColumn.FieldName.Equals(StringTable.ains(1114663655)))
        {
            return;
        }
    }

    private void OnFocusedColumnD(object fsender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs fe)
    {
        if (!fe.FocusedColumn.FieldName.Equals(StringTable.ains(1114663655)))
        {
            return;
        }
    }

    #endregion Grid View Events

    #region Column Events for Grid Views

    /// <summary>
    /// This handler works only when the focused column is the item-code field. It looks the typed
    /// code up, fills currentEntry from the result and puts the code returned by the lookup into
    /// the cell. It rejects codes the lookup does not accept, and for new rows it also rejects
    /// codes already in sourceTable.
    /// </summary>
    private void ValidateEditorValue(object fsender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs fe)
    {
        string xfield_name = string.Empty;
        int xselected_row = -1;
        string xvalue = string.Empty;
        string xitem_code = string.Empty;
        string xfield1 = string.Empty;
        string xfield2 = string.Empty;
        string xfield3 = string.Empty;
        string xfield4 = string.Empty;
        string xfield5 = string.Empty;
        string xfield6 = string.Empty;
        decimal xprice = 0m;
        int xresult;

        try
        {
            // If nothing is selected, GetSelectedRows()[0] throws after FocusedColumn has already
            // been read. The exception is swallowed, so the field-name test still works from the
            // name read before it.
            xfield_name = this.detailGridView.FocusedColumn.FieldName;
            xselected_row = this.detailGridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        if (!xfield_name.Equals(StringTable.ains(1114773296)))
        {
            return;
        }

        try
        {
            xvalue = fe.Value.ToString().Trim();
        }
        catch (Exception)
        {
        }

        // An empty or null entry is accepted as it is, without a lookup, so the cell can be
        // cleared.
        if (xvalue.Equals(string.Empty))
        {
            return;
        }

        xresult = this.lookupService.LoadItemByBoolFlags(xvalue, true, false, ref xitem_code, ref xfield1, ref xfield2, ref xfield3, ref xprice, ref xfield4, ref xfield5);

        // Only lookup results 0 and 1 count as a match. On a match, the typed text is replaced by
        // xitem_code, so the cell stores the code returned by the lookup rather than what the user
        // typed.
        if (xresult == 0 || xresult == 1)
        {
            this.currentEntry.eia(xitem_code);
            this.currentEntry.eic(xfield1);
            this.currentEntry.eid(xfield2);
            this.currentEntry.eie(xfield3);
            this.currentEntry.eih(xfield4);
            this.currentEntry.eib(xprice);
            this.currentEntry.eil(xfield5);
            this.currentEntry.eig(xfield6);

            fe.Value = xitem_code;
        }
        else
        {
            // The same key string is sent twice to the focused control, and then the value is
            // cleared and marked invalid with the not-found message.
            SendKeys.Send(StringTable.ains(1114641750));
            SendKeys.Send(StringTable.ains(1114641750));
            fe.ErrorText = UiHelper.LocalizedText02;
            fe.Value = null;
            fe.Valid = false;
        }

        // After a failed lookup, fe.Value is null, so ToString throws and xvalue keeps the trimmed
        // input. The empty branch below is then skipped and the duplicate test may still run,
        // replacing ErrorText with the duplicate message if that code is already in sourceTable.
        try
        {
            xvalue = fe.Value.ToString().Trim();
        }
        catch (Exception)
        {
        }

        // This branch is reached only when the lookup matched but returned an empty code.
        if (xvalue.Equals(string.Empty))
        {
            SendKeys.Send(StringTable.ains(1114641750));
            return;
        }

        // Editing an existing row skips the duplicate test. Only a row started from the new-item
        // row (awaitingNewRow) is checked against sourceTable.
        if (this.awaitingNewRow == false)
        {
            return;
        }

        if (ValueConverter.FindRowIndex(this.sourceTable, StringTable.ains(1114773296), xvalue) > 0)
        {
            fe.ErrorText = UiHelper.LocalizedText06;
            fe.Valid = false;
        }
    }

    #endregion Column Events for Grid Views

    /// <summary>
    /// In Edit and New modes, Yes saves and also cancels the close, so the form stays open after
    /// saving. No closes without saving, and Cancel keeps the form open. aope runs only when the
    /// close goes ahead.
    /// </summary>
    private void OnFormClosingConfirm(object fsender, FormClosingEventArgs fe)
    {
        // View mode skips the prompt and goes straight on to clear the status.
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
        {
            // The question text is formatted with the record code from codeEdit2, so the prompt
            // names the record being closed.
            DialogResult xanswer = MessageBox.Show(string.Format(StringTable.ains(1114654661), this.codeEdit2.Text), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (xanswer == DialogResult.Yes)
            {
                this.SaveRecord();
                fe.Cancel = true;
                return;
            }

            if (xanswer == DialogResult.Cancel)
            {
                fe.Cancel = true;
                return;
            }
        }

        ValueConverter.ShowStatus(string.Empty);
    }

    private void RefreshOnDetailsB(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsC(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsD(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsE(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsF(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsG(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsH(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsI(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void OnNewItemToggled(object fsender, EventArgs fe)
    {
        if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.View)
        {
            // As with the category combo, a changed check state in Edit or View needs both the
            // permission check and ConfirmFlagChange. A zero result from ConfirmFlagChange, or a
            // failed permission check, restores lastNewItemsChecked.
            if (this.allowNewItemsCheck.Checked != this.lastNewItemsChecked)
            {
                // The permission message is written into previousFlagNote through the out
                // argument, whatever the result.
                if (this.lookupService2.CheckPermission(StringTable.ains(1114774334), PermissionChecker.AccessLevel.Access, true, out this.previousFlagNote) == false)
                {
                    this.allowNewItemsCheck.Checked = this.lastNewItemsChecked;
                }
                else if (this.changeTracker.ConfirmFlagChange(this.codeEdit2.Text.Trim(), true) == 0)
                {
                    this.allowNewItemsCheck.Checked = this.lastNewItemsChecked;
                }
            }
        }

        // This block runs in every mode, after any revert. When checked, radio item 1 is disabled
        // and the items grid loses its new-item row; when unchecked, both come back with the row
        // at the bottom. modeRadioGroup must have at least two items, or Items[1] throws.
        if (this.allowNewItemsCheck.Checked)
        {
            this.modeRadioGroup.Properties.Items[1].Enabled = false;
            this.itemsGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
        }
        else
        {
            this.modeRadioGroup.Properties.Items[1].Enabled = true;
            this.itemsGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        }

        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsJ(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsK(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsL(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void OnAddDetailClicked(object fsender, EventArgs fe)
    {
        // A new PermissionChecker is used here instead of lookupService2, and its message is
        // passed on to the dialog through pmj.
        PermissionChecker xchecker = new PermissionChecker();
        string xmessage;

        if (xchecker.CheckPermission(StringTable.ains(1114774317), PermissionChecker.AccessLevel.Access, true, out xmessage) == false)
        {
            return;
        }

        DetailForm4 xform = new DetailForm4();
        xform.pmj = xmessage;
        // ShowDialog blocks until the dialog closes. The combo items are reloaded and the form
        // refreshed afterwards, whatever DialogResult it returned.
        xform.ShowDialog();

        this.LoadComboItems();
        ResetModeAndRefresh();
    }

    private void OnAmountNormalized(object fsender, EventArgs fe)
    {
        // Convert.ToDecimal turns a null EditValue into 0 but throws on text that is not a number.
        // A value of -12.5 is written back as 12.5.
        decimal xamount = Convert.ToDecimal(amountEdit.EditValue);

        xamount = System.Math.Abs(xamount);
        amountEdit.EditValue = xamount;

        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsM(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsN(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsO(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsP(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsQ(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsR(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void OnPickerValueCopied(object fsender, EventArgs fe)
    {
        // The picker's value is copied into the category combo. defaultOwnerCombo and
        // categoryComboBox are both filled by FillLfeCombo, so they offer the same entries.
        categoryComboBox.EditValue = defaultOwnerCombo.EditValue;
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsS(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void RefreshOnDetailsT(object fsender, EventArgs fe)
    {
        ResetModeAndRefresh();
    }

    private void ShowInfoMessage(object fsender, EventArgs fe)
    {
        // The status message is the same on every call and does not depend on the sender.
        ValueConverter.ShowStatus(UiHelper.LocalizedText59);
    }

    private void CopyPickerToCode(object fsender, EventArgs fe)
    {
        codeCopyEdit.EditValue = defaultOwnerCombo.EditValue;
    }

    private void ResetFilterLookups(object fsender, EventArgs fe)
    {
        // Each current value is saved as a string, with null kept as null, before the lookups are
        // repopulated, because repopulating can reset EditValue. Restoring afterwards keeps the
        // filter choices, though a key that was not a string comes back as a string.
        string xmgd_code = filterLookup5.EditValue == null ? null : filterLookup5.EditValue.ToString();
        string xbrand_code = filterLookup8.EditValue == null ? null : filterLookup8.EditValue.ToString();
        string xdepartment_code = filterLookup7.EditValue == null ? null : filterLookup7.EditValue.ToString();
        string xcategory_code = cityLookup.EditValue == null ? null : cityLookup.EditValue.ToString();
        string xsub_category_sdesc = filterLookup4.EditValue == null ? null : filterLookup4.EditValue.ToString();
        string xproduct_group_sdesc = filterLookup2.EditValue == null ? null : filterLookup2.EditValue.ToString();
        string xprod_type_sdesc = countryLookup.EditValue == null ? null : countryLookup.EditValue.ToString();
        string xvendor_sdesc = categoryLookup.EditValue == null ? null : categoryLookup.EditValue.ToString();

        // filterLookup8 and cityLookup are filled with the same argument.
        this.editHelper.PopulateLookUp(filterLookup5, StringTable.ains(1114675114), true);
        this.editHelper.PopulateLookUp(filterLookup8, StringTable.ains(1114674290), true);
        this.editHelper.PopulateLookUp(filterLookup7, StringTable.ains(1114680445), true);
        this.editHelper.PopulateLookUp(cityLookup, StringTable.ains(1114674290), true);
        this.editHelper.PopulateLookUp(filterLookup4, "", true);
        this.editHelper.PopulateLookUp(filterLookup2, "", true);
        this.editHelper.PopulateLookUp(countryLookup, "", true);
        this.editHelper.PopulateLookUp(categoryLookup, "", true);

        filterLookup5.EditValue = xmgd_code;
        filterLookup8.EditValue = xbrand_code;
        filterLookup7.EditValue = xdepartment_code;
        cityLookup.EditValue = xcategory_code;
        filterLookup4.EditValue = xsub_category_sdesc;
        filterLookup2.EditValue = xproduct_group_sdesc;
        countryLookup.EditValue = xprod_type_sdesc;
        categoryLookup.EditValue = xvendor_sdesc;
    }

    private void LoadSourceCombo(object fsender, EventArgs fe)
    {
        // Each of these loaders fills one combo from comboLoader, and the last two share
        // FillLfeCombo.
        this.comboLoader.FillLfrCombo(secondaryCombo);
    }

    private void LoadSecondaryCombo(object fsender, EventArgs fe)
    {
        this.comboLoader.FillLfnCombo(secondaryComboEdit);
    }

    private void LoadPickerCombo(object fsender, EventArgs fe)
    {
        this.comboLoader.FillLfeCombo(defaultOwnerCombo);
    }

    private void LoadCodeCombo(object fsender, EventArgs fe)
    {
        this.comboLoader.FillLfeCombo(categoryComboBox);
    }

    #region Product POS Discount Inclusive Events

    private void OnDetailsLoaded(object fsender, EventArgs fe)
    {
        // ApplyMarkup gets the same three edits in the same order as in NormalizeStartAmount,
        // followed by the same refresh pair.
        this.ApplyMarkup(amountEdit3, rangeTextEdit, endAmountEdit);
        this.ResetModeAndRefresh();
        this.Placeholder();
    }

    private void SuppressSpinA(object fsender, DevExpress.XtraEditors.Controls.SpinEventArgs fe)
    {
        // Setting Handled stops the editor's default spin step, so the spin buttons and mouse
        // wheel cannot change the value.
        fe.Handled = true;
    }

    private void SuppressSpinB(object fsender, DevExpress.XtraEditors.Controls.SpinEventArgs fe)
    {
        fe.Handled = true;
    }

    private void SuppressSpinC(object fsender, DevExpress.XtraEditors.Controls.SpinEventArgs fe)
    {
        fe.Handled = true;
    }

    /// <summary>
    /// The end amount is made non-negative, like the start amount. This handler calls ComputeMarkup on the
    /// three edits, while the start handler calls ApplyMarkup.
    /// </summary>
    private void NormalizeEndAmount(object fsender, EventArgs fe)
    {
        // A null EditValue becomes 0, and a negative value is stored as its absolute value, so -3
        // becomes 3 before ComputeMarkup reads the three edits.
        decimal xmarkup_rate = Convert.ToDecimal(endAmountEdit.EditValue);

        xmarkup_rate = System.Math.Abs(xmarkup_rate);
        endAmountEdit.EditValue = xmarkup_rate;

        this.ComputeMarkup(amountEdit3, rangeTextEdit, endAmountEdit);
        this.ResetModeAndRefresh();
        this.Placeholder();
    }

    private void NormalizeStartAmount(object fsender, EventArgs fe)
    {
        // The same rule applies as for the end amount: null becomes 0 and -3 becomes 3.
        // ApplyMarkup is called with the edits already normalized.
        decimal xmarkup_rate = Convert.ToDecimal(amountEdit3.EditValue);

        xmarkup_rate = System.Math.Abs(xmarkup_rate);
        amountEdit3.EditValue = xmarkup_rate;
        this.ApplyMarkup(amountEdit3, rangeTextEdit, endAmountEdit);
        this.ResetModeAndRefresh();
        this.Placeholder();
    }

    #endregion Product POS Discount Inclusive Events
}
