/*
 * Event handlers for a record-editing form with several DevExpress grid views and editors. The
 * cell-change handlers keep a per-row status column up to date: an empty status gets one value,
 * and any status other than that value gets a second value. Validation handlers reject rows or
 * editor values and set column errors, and the paired invalid-row handlers suppress the default
 * error dialog. The shared fields suppressPriceSync, suppressDetailSync, isRowValidating,
 * refreshPending and matchFound carry state between handlers, so the order in which the grid
 * raises its events decides what they see. Many handlers simply end in OnDataChanged.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Reads the row's status from itemDetailView and then branches on the edited column. Status
    /// rule, with A and B being the two status strings: an empty status becomes A; a status that is
    /// neither empty nor A becomes B; A stays A. Each of the first two branches sets its own flag
    /// only for the duration of that branch. The other branch, or RecalculateRowPercentChange,
    /// reads the flag during a nested cell change made here and skips its own writes.
    /// </summary>
    private void SyncRowStatusOnCellChange(Object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        // If the cell is null, ToString throws and the empty catch leaves this empty, so a null
        // status is treated like an empty one.
        string partStatus  = string.Empty;
        // Nothing assigns this, so the last-edit column is always written with an empty string.
        string userIdLastEditPart = string.Empty;

        //---Part status
        try { partStatus = itemDetailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString(); } catch (Exception) { }

        if (e.Column.FieldName.Equals(StringTable.Get(1114770242)))
        {
            // RecalculateRowPercentChange and the second branch below read this flag and skip
            // their writes while it is true.
            suppressPriceSync = true;
            if (partStatus.Equals(string.Empty))
            {
                // The user column is written only when this change is not nested inside the second
                // branch, which holds suppressDetailSync true.
                if (suppressDetailSync == false)
                {
                    itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                    itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), userIdLastEditPart);
                }}
            else  
            {
                if (!partStatus.Equals(StringTable.Get(1114642196)))
                {
                    itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }}
            suppressPriceSync = false;
        }

        if (e.Column.FieldName.Equals(StringTable.Get(1114770291)))
        {
            // Mirror of the first branch: while this flag is true, a nested change to the first
            // column does not write status or user.
            suppressDetailSync = true;
            if (partStatus.Equals(string.Empty))
            {
                if (suppressPriceSync == false)
                {
                    itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                    itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), userIdLastEditPart);
                }
            }
            else
            {
                if (!partStatus.Equals(StringTable.Get(1114642196)))
                {
                    itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }}
            suppressDetailSync = false;
        }

        // This column updates status by the same A/B rule but with no flag checks and without
        // touching the last-edit column.
        if (e.Column.FieldName.Equals(StringTable.Get(1114663655)))
        {
            if (partStatus.Equals(string.Empty))
            {
                itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
            }
            else
            {
                if (!partStatus.Equals(StringTable.Get(1114642196)))
                {
                    itemDetailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
        }

        // Runs for every edited column, including ones that match no branch.
        OnDataChanged();
    }

    /// <summary>
    /// Each Begin/End pair runs while an in-cell editor is active. Turning KeyPreview off stops
    /// form-level key handling from seeing keystrokes meant for the editor. The editor's item list
    /// is refilled from appDataService every time editing starts, so it reflects current data.
    /// </summary>
    private void BeginPusEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = false;
        appDataService.FillRepositoryFromList(componentComboEditor);
    }

    /// <summary>
    /// Restores form-level key handling once the editor closes; without it, form shortcuts stay
    /// off.
    /// </summary>
    private void EndPusEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = true;
    }

    /// <summary>
    /// Same pattern as BeginPusEntry, for priceComboEditor.
    /// </summary>
    private void BeginPuqEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = false;
        appDataService.FillRepositoryFromList(priceComboEditor);
    }

    private void EndPuqEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = true;
    }

    /// <summary>
    /// Same pattern, for itemComboEditor.
    /// </summary>
    private void BeginPtkEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = false;
        appDataService.FillRepositoryFromList(itemComboEditor);
    }

    private void EndPtkEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = true;
    }

    /// <summary>
    /// Same pattern, for detailComboEditor.
    /// </summary>
    private void BeginPtsEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = false;
        appDataService.FillRepositoryFromList(detailComboEditor);
    }

    private void EndPtsEntry(Object sender, EventArgs e)
    {
        this.KeyPreview = true;
    }

    /// <summary>
    /// When the price column on costGrid changes, this derives the percent change against the base
    /// price in ReferenceText and writes it to the percent column. It then applies the same A/B
    /// status rule as SyncRowStatusOnCellChange.
    /// </summary>
    private void RecalculateRowPercentChange(Object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        object newValue = e.Value;
        // A null EditValue converts to 0, which the guard below turns into a 0 percent result.
        decimal baseOrderPrice = Convert.ToDecimal(ReferenceText.EditValue);
        decimal orderPrice;
        orderPrice = 0;

        //---Part status
        string partStatus  = string.Empty;
        string userIdLastEditPart = string.Empty;

        try { partStatus = costGrid.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString(); } catch (Exception) { }

        if (e.Column.FieldName.Equals(StringTable.Get(1114770291)))
        {
            // Held true only during this branch; it is not read within these handlers.
            suppressMarkupSync = true;

            orderPrice = Convert.ToDecimal(newValue);
            if (baseOrderPrice > 0)
            {
                // Example: new price 150, base 120 gives 150 / 120 * 100 - 100 = 25. A base of
                // zero or less skips the division and yields 0.
                orderPrice = (orderPrice / baseOrderPrice) * 100 - 100;
            }
            else
            {
                orderPrice = 0;
            }
            // Skipped when this change was raised inside the first branch of
            // SyncRowStatusOnCellChange. Writing the percent column back there would re-enter that
            // branch.
            if (suppressPriceSync == false) costGrid.SetRowCellValue(e.RowHandle, StringTable.Get(1114770242), orderPrice);
            if (partStatus.Equals(string.Empty))
            {
                if (suppressPriceSync == false)
                {
                    costGrid.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                    costGrid.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), userIdLastEditPart);
                }
            }
            else
            {
                if (!partStatus.Equals(StringTable.Get(1114642196)))
                {
                    costGrid.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }

            suppressMarkupSync = false;
        }

        // Name-column edits apply the status rule without the percent calculation or the last-edit
        // column.
        if (e.Column.FieldName.Equals(StringTable.Get(1114663655)))
        {
            if (partStatus.Equals(string.Empty))
            {
                costGrid.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
            }
            else
            {
                if (!partStatus.Equals(StringTable.Get(1114642196)))
                {
                    costGrid.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
        }

        OnDataChanged();
    }

    /// <summary>
    /// NoAction stops the grid's built-in error message box; the column errors set by the validator
    /// are the only feedback.
    /// </summary>
    private void SuppressRowErrorDialog(Object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Requires both the name and quantity cells on costGrid. Each check sets e.Valid false
    /// independently, so both column errors can show at once. Both reads share one try, so if the
    /// first read throws, the second is skipped and both fields count as empty.
    /// </summary>
    private void ValidateRequiredFields(Object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string partName  = string.Empty;
        string partNumbers = string.Empty;
        GridColumn colName = costGrid.Columns[StringTable.Get(1114663655)];
        GridColumn colNumbers = costGrid.Columns[StringTable.Get(1114770262)];

        try
        {
            partName = costGrid.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)).ToString();
            partNumbers = costGrid.GetRowCellValue(e.RowHandle, StringTable.Get(1114770262)).ToString();
        }
        catch (Exception) { }

        if (partName.Equals(string.Empty))
        {
            e.Valid = false;
            costGrid.SetColumnError(colName, UiHelper.LocalizedText04);
        }

        if (partNumbers.Equals(string.Empty))
        {
            e.Valid = false;
            costGrid.SetColumnError(colNumbers, UiHelper.QuantityRequiredText);
        }
    }

    /// <summary>
    /// Same two-field check as ValidateRequiredFields, applied to mainView's type and name columns.
    /// </summary>
    private void ValidatePairedFields(Object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string partType  = string.Empty;
        string partName = string.Empty;
        GridColumn colType = mainView.Columns[StringTable.Get(1114770185)];
        GridColumn colName = mainView.Columns[StringTable.Get(1114663655)];
        try
        {
            partType = mainView.GetRowCellValue(e.RowHandle, StringTable.Get(1114770185)).ToString();
            partName = mainView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)).ToString();
        }
        catch (Exception) { }

        if (partType.Equals(string.Empty))
        {
            e.Valid = false;
            mainView.SetColumnError(colType, UiHelper.LocalizedText09);
        }

        if (partName.Equals(string.Empty))
        {
            e.Valid = false;
            mainView.SetColumnError(colName, UiHelper.LocalizedText04);
        }
    }

    /// <summary>
    /// Paired with ValidatePairedFields so its rejection shows only column errors, not a dialog.
    /// </summary>
    private void SuppressPairedRowErrorDialog(Object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Negative handles, which the grid uses for the new-item row and group rows, leave the code
    /// column editable. Any real data row locks it, so a code can be typed only while adding.
    /// </summary>
    private void UpdateEditableOnFocusedRow(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            codeColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            codeColumn.OptionsColumn.AllowEdit = false;
        }
    }

    /// <summary>
    /// Validates a code typed into one column of pendingGridView. Empty input is accepted without a
    /// lookup. Otherwise the code is resolved through itemLookup; a return of 0 or 1 copies the
    /// result into lineItem and replaces the typed text with the canonical code. Any other return
    /// rejects the value with an error. A duplicate check against itemRows follows, but only while
    /// isRowValidating is true.
    /// </summary>
    private void ValidateLookupEditValue(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string fieldName  = string.Empty;
        string newValue = string.Empty;
        string outCode = string.Empty;
        string outName = string.Empty;
        string outChildNodeName = string.Empty;
        string outFullName = string.Empty;
        string outSpecification = string.Empty;
        decimal outCost = 0;
        string outUnit = string.Empty;
        string outBarcode = string.Empty;
        int outReturnValue = 0;

        try
        {
            // A null FocusedColumn throws here and leaves fieldName empty, so nothing is
            // validated.
            fieldName = pendingGridView.FocusedColumn.FieldName;
        }
        catch (Exception) { }

        if (fieldName.Equals(StringTable.Get(1114773296)))
        {
            try { newValue = e.Value.ToString().Trim(); }
            catch (Exception)
            { }
            if (newValue.ToString().Equals(string.Empty)) return;
            // The two bool arguments are passed as they stand; the outputs fill the locals
            // declared above.
            outReturnValue = itemLookup.LoadItemByBoolFlags(newValue, true, false,
               ref outCode, ref outName, ref outChildNodeName, ref outFullName, ref outCost, ref outSpecification,
               ref outUnit);
            if (outReturnValue == 0 || outReturnValue == 1)
            {
                lineItem.SetCode(outCode);
                lineItem.SetName(outName);
                lineItem.SetShortName(outChildNodeName);
                lineItem.SetFullName(outFullName);
                lineItem.SetSpecification(outSpecification);
                lineItem.SetCost(outCost);
                lineItem.SetUnit(outUnit);
                // The lookup has no barcode output, so this always sets an empty barcode.
                lineItem.SetBarcode(outBarcode);
                if (outReturnValue == 0)
                {
                    e.Value = outCode;
                }
                else
                {
                    e.Value = outCode;
                }
            }
            else
            {
                // The key string is sent twice, then the value is cleared and marked invalid.
                System.Windows.Forms.SendKeys.Send(StringTable.Get(1114641750));
                System.Windows.Forms.SendKeys.Send(StringTable.Get(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }

            // After a failed lookup e.Value is null, so ToString throws and newValue keeps the
            // typed text. Execution then falls through to the duplicate check with that text.
            try { newValue = e.Value.ToString().Trim(); }
            catch (Exception)
            { }
            if (newValue.Equals(string.Empty))
            {
                System.Windows.Forms.SendKeys.Send(StringTable.Get(1114641750));
                return;
            }
            // isRowValidating is true only while a new row is being entered (see
            // OnNewRowInitialized). Editing an existing row skips the duplicate search, which
            // would otherwise match the row itself.
            if (isRowValidating == false) return;
            // Any existing row in itemRows with the same code rejects the entry.
            if (ValueConverter.CountMatchingRows(itemRows, StringTable.Get(1114773296), newValue) > 0)
            {
                e.ErrorText = UiHelper.LocalizedText06;
                e.Valid = false;
                return;
            }
        }
    }

    private void DisableKeyPreview(Object sender, EventArgs e)
    {
        this.KeyPreview = false;
    }

    /// <summary>
    /// Flushes a totals recalculation that MarkRowStatusOnCellChange deferred by setting
    /// refreshPending. Doing it once when editing ends avoids recalculating on every cell change.
    /// </summary>
    private void EnableKeyPreviewAndFlush(Object sender, EventArgs e)
    {
        this.KeyPreview = true;
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    /// <summary>
    /// Uses the first selected row of pendingGridView. With no selection, indexing the empty array
    /// throws, selectRow stays -1, and code stays empty. Selecting a real row switches the
    /// duplicate check off. The service list is then refilled by querying with the selected code,
    /// which is empty when nothing is selected.
    /// </summary>
    private void OnGridSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        string code = string.Empty;
        int selectRow = -1;

        try
        {
            selectRow = pendingGridView.GetSelectedRows()[0];
            code = pendingGridView.GetRowCellValue(selectRow, StringTable.Get(1114773296)).ToString();
        }
        catch (Exception) { }

        if (selectRow >= 0)
        {
            isRowValidating = false;
        }
        appDataService.FillRepositoryByQuery(serviceComboEditor, code);
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }

    /// <summary>
    /// On the new-item row (negative handle), this ends with isRowValidating true whether it was
    /// set here or already set. Any real row turns it off. This flag gates the duplicate check in
    /// ValidateLookupEditValue.
    /// </summary>
    private void OnNewRowInitialized(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        if (e.RowHandle < 0)
        {
            if (isRowValidating == false)
            {
                isRowValidating = true;
                return;
            }
        }
        else isRowValidating = false;
    }

    private void RefreshAfterNewRow(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void SuppressNewRowErrorDialog(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    /// <summary>
    /// Status rule for lookupView: a name change turns an empty status into A and any other non-A
    /// status into B. The five other listed columns only set B when status is not A, so an empty
    /// status becomes B there. Example: empty status and a price edit gives B; empty status and a
    /// name edit gives A.
    /// </summary>
    private void MarkRowStatusOnCellChange(Object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string partStatus  = string.Empty;

        try { partStatus = lookupView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString(); }
        catch (Exception) { }

        if (e.Column.FieldName.Equals(StringTable.Get(1114663655)))
        {
            if (partStatus.Equals(string.Empty))
            {
                lookupView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
            }
            else
            {
                if (!partStatus.Equals(StringTable.Get(1114642196)))
                {
                    lookupView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }

            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114770329)))
        {
            if (!partStatus.Equals(StringTable.Get(1114642196)))
            {
                lookupView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114770324)))
        {
            if (!partStatus.Equals(StringTable.Get(1114642196)))
            {
                lookupView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663625)))
        {
            if (!partStatus.Equals(StringTable.Get(1114642196)))
            {
                lookupView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114770309)))
        {
            if (!partStatus.Equals(StringTable.Get(1114642196)))
            {
                lookupView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114770358)))
        {
            if (!partStatus.Equals(StringTable.Get(1114642196)))
            {
                lookupView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
            }
        }

        OnDataChanged();
        // Defers the totals recalculation to EnableKeyPreviewAndFlush or OnGridSelectionChanged.
        refreshPending = true;
    }

    /// <summary>
    /// In Edit or Saved mode, a name edit on lookupView passes only if matchFound was set to true
    /// before validation. The flag is reset on both paths, so each accepted edit needs a fresh
    /// true. Other modes accept without this check.
    /// </summary>
    private void ValidateEditorMatchesRow(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string fieldName  = string.Empty;

        try
        {
            fieldName = lookupView.FocusedColumn.FieldName;
        }
        catch (Exception) { }
        if (fieldName.Equals(StringTable.Get(1114663655)))
        {
            if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
            {
                if (matchFound == true)
                {
                    matchFound = false;
                    return;
                }
                e.Valid = false;
                System.Windows.Forms.SendKeys.Send(StringTable.Get(1114641750));
                matchFound = false;
            }
        }
    }

    /// <summary>
    /// A lookupView row is rejected when its name is empty or equals the current text of modeCombo.
    /// If both hold, both checks fire and the key string is sent twice. If reading the focused
    /// column throws, goodsCard is already set, but currentValue stays empty.
    /// </summary>
    private void ValidateRowTextMatch(Object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string goodsCard  = string.Empty;
        string currentValue = string.Empty;

        try
        {
            goodsCard = lookupView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)).ToString();
            string fieldName;
            fieldName = lookupView.FocusedColumn.FieldName;
            currentValue = modeCombo.Text;
        }
        catch (Exception) { }

        if (goodsCard.Equals(string.Empty))
        {
            System.Windows.Forms.SendKeys.Send(StringTable.Get(1114641750));
            e.Valid = false;
        }

        if (goodsCard.Equals(currentValue))
        {
            System.Windows.Forms.SendKeys.Send(StringTable.Get(1114641750));
            e.Valid = false;
        }
    }

    /// <summary>
    /// Deletes the first selected lookupView row. With no selection, or an empty name, it returns
    /// without doing anything. In Edit or Saved mode the user must pass the permission check (its
    /// code lands in approvalCode), and ApplyItemChange must return non-zero, before the row is
    /// removed. In other modes the row is deleted directly.
    /// </summary>
    private void DeleteSelectedRow(Object sender, EventArgs e)
    {
        int selectRow = -1;
        string goodsCard  = string.Empty;

        try
        {
            selectRow = lookupView.GetSelectedRows()[0];
            goodsCard = lookupView.GetRowCellValue(selectRow, StringTable.Get(1114663655)).ToString();
        }
        catch (Exception) { }

        if (goodsCard.Equals(string.Empty)) return;

        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
        {
            // A denied permission returns before OnDataChanged; a zero from ApplyItemChange still
            // reaches it.
            if (permissionChecker.CheckAccess(StringTable.Get(1114774287), PermissionChecker.AccessLevel.Default, true, out approvalCode) == false) return;

            if (priceCalculator.ApplyItemChange(titleEdit.Text.ToString(), goodsCard, true) != 0)
            {
                lookupView.DeleteRow(selectRow);
            }
        }
        else
        {
            lookupView.DeleteRow(selectRow);
        }

        OnDataChanged();
    }

    /// <summary>
    /// In Edit or Add mode, asks whether to save. Yes saves and cancels the close, leaving the form
    /// open. Cancel keeps the form open. No falls through and the form closes. Other modes close
    /// without asking. The status text is cleared only on paths that close.
    /// </summary>
    private void ConfirmSaveOnClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Add)
        {
            DialogResult rsp = System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1114654661), titleEdit.Text), AppInfo.Title, MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
            if (rsp == DialogResult.Yes)
            {
                //--Save
                SaveRecord();
                e.Cancel = true;
                return;
            }
            else if (rsp == System.Windows.Forms.DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// This and the other RefreshAfterEdit/RefreshAfterUpdate handlers all do the same thing; only
    /// the event each is attached to differs.
    /// </summary>
    private void RefreshAfterEditOne(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditTwo(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditThree(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditFour(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditFive(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditSix(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditSeven(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    /// <summary>
    /// In Edit or Saved mode, changing modeCombo away from lastPartCode needs permission and a
    /// non-zero ApplyItemChange, or the combo is set back to lastPartCode. If setting it back
    /// raises this handler again, the value now equals lastPartCode, so the inner check does
    /// nothing.
    /// </summary>
    private void RevertEditIfRejected(Object sender, EventArgs e)
    {
        OnDataChanged();
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
        {
            if (modeCombo.EditValue.ToString() != lastPartCode)
            {
                if (permissionChecker.CheckAccess(StringTable.Get(1114774287), PermissionChecker.AccessLevel.Default, true, out approvalCode) == false)
                {
                    modeCombo.EditValue = lastPartCode;
                    return;
                }
                if (priceCalculator.ApplyItemChange(titleEdit.Text.ToString(), lastPartCode, true) == 0)
                {
                    modeCombo.EditValue = lastPartCode;
                }
            }
        }
    }

    /// <summary>
    /// Same permission-then-apply guard as RevertEditIfRejected, for the exclusion checkbox against
    /// isFlagged. The approval code is stored in exclusionApprovalCode. In every mode, the checkbox
    /// state then disables or enables the fourth ActionGroup item, ResultsGrid, RunButton and
    /// BrowseButton together.
    /// </summary>
    private void ToggleDependentControls(Object sender, EventArgs e)
    {
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Saved)
        {
            if (ExcludeItemsCheck.Checked != isFlagged)
            {
                if (permissionChecker.CheckAccess(StringTable.Get(1114774334), PermissionChecker.AccessLevel.Default, true, out exclusionApprovalCode) == false)
                {
                    ExcludeItemsCheck.Checked = isFlagged;
                }
                else
                    if (priceCalculator.ApplyExclusion(titleEdit.Text.Trim(), true) == 0)
                {
                    ExcludeItemsCheck.Checked = isFlagged;
                }
            }
        }
        if (ExcludeItemsCheck.Checked == true)
        {
            // Items[3] requires at least four items in ActionGroup.
            ActionGroup.Properties.Items[3].Enabled = false;
            ResultsGrid.Enabled = false; RunButton.Enabled = false; BrowseButton.Enabled = false;
        }
        else
        {
            ActionGroup.Properties.Items[3].Enabled = true;
            ResultsGrid.Enabled = true; RunButton.Enabled = true; BrowseButton.Enabled = true;
        }
        OnDataChanged();
    }

    private void RefreshAfterEditEight(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditNine(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditTen(Object sender, EventArgs e)
    {
        OnDataChanged();
    }

    /// <summary>
    /// Uses its own PermissionChecker, and the code it returns is handed to the dialog as
    /// ApprovalCode. ShowDialog is modal, so RefreshDetails runs only after the dialog closes.
    /// </summary>
    private void OpenDetailForm(Object sender, EventArgs e)
    {
        PermissionChecker accessChecker = new PermissionChecker();
        string partCode;
        if (accessChecker.CheckAccess(StringTable.Get(1114774317), PermissionChecker.AccessLevel.Default, true, out partCode) == false)
        {
            return;
        }
        DetailForm4 xrForm = new DetailForm4();
        xrForm.ApprovalCode = partCode;
        xrForm.ShowDialog();
        RefreshDetails();
        OnDataChanged();
    }

    /// <summary>
    /// Forces SourceText to be non-negative, for example -12.5 becomes 12.5. A null EditValue
    /// converts to 0.
    /// </summary>
    private void NormalizeAmountToAbsolute(object sender, EventArgs e)
    {
        decimal numeric = Convert.ToDecimal(SourceText.EditValue);
        numeric = Math.Abs(numeric);
        SourceText.EditValue = numeric;
        OnDataChanged();
    }

    private void RefreshAfterUpdateOne(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateTwo(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateThree(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateFour(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateFive(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateSix(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateSeven(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateEight(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateNine(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterUpdateTen(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    /// <summary>
    /// Refills the combo each time this is raised, so its list reflects current data.
    /// </summary>
    private void ShowPvcPicker(object sender, EventArgs e)
    {
        appDataService.FillLfrCombo(gradeCombo);
    }

    private void ShowPolPicker(object sender, EventArgs e)
    {
        appDataService.FillLfnCombo(categoryCombo);
    }

    /// <summary>
    /// Same KeyPreview toggle as the Begin/End editor pairs above.
    /// </summary>
    private void DisableKeyPreviewForPicker(Object sender, EventArgs e)
    {
        this.KeyPreview = false;
    }

    private void EnableKeyPreviewAfterPicker(Object sender, EventArgs e)
    {
        this.KeyPreview = true;
    }

    private void ShowStatusMessage(Object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText59);
    }

    /// <summary>
    /// Mirrors copyPartCombo's value into displayEdit on each change.
    /// </summary>
    private void CopyEditValueToTarget(Object sender, EventArgs e)
    {
        displayEdit.EditValue = copyPartCombo.EditValue;
    }

    /// <summary>
    /// Derives a rate from the row with the largest positive amount in the first column, X,
    /// dividing that row's second column, Y, by X. After the user confirms, every row except the
    /// current part's gets Y = X * rate. Example: X values 10, 40, 20 with Y = 100 on the 40 row
    /// give rate 2.5, so the 20 row gets Y = 50.
    /// </summary>
    private void AllocateAmountByWeight(Object sender, EventArgs e)
    {
        decimal orderPrice = 0;
        decimal maxDirectPrice = -1;
        decimal totalExprice = 0;
        decimal rate = 0;
        string partName = string.Empty;
        string currentPartCode = string.Empty;
        // The cast assumes ResultsGrid is bound to a DataTable.
        DataTable dtb = (DataTable)ResultsGrid.DataSource;
        currentPartCode = modeCombo.Text;

        foreach (DataRow row in dtb.Rows)
        {
            orderPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114770324)]);
            partName = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            // Any row with X zero or less aborts the whole allocation before anything is changed.
            if (orderPrice <= 0)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1114772125), partName), AppInfo.Title, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // Strict less-than keeps the first row among ties for the largest X.
            if (maxDirectPrice < orderPrice)
            {
                maxDirectPrice = orderPrice;
                totalExprice = ValueConverter.ToDecimal(row[StringTable.Get(1114770309)]);
            }
        }

        // With no rows, maxDirectPrice stays -1 and totalExprice 0, so the rate is 0.
        rate = totalExprice / maxDirectPrice;
        // partName here holds the last row's name from the loop. The rate is formatted using
        // AppSettings.DecimalDigits.
        if (System.Windows.Forms.MessageBox.Show(StringTable.Get(1114774493) + partName + StringTable.Get(1114774518) + rate.ToString(StringTable.Get(1114674954) + AppSettings.DecimalDigits.ToString()) + StringTable.Get(1114773572), AppInfo.Title, MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.No) return;

        ReferenceText.EditValue = rate;
        foreach (DataRow row in dtb.Rows)
        {
            partName = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            // The row matching modeCombo's text is left unchanged.
            if (!currentPartCode.Equals(partName))
            {
                orderPrice = ValueConverter.ToDecimal(row[StringTable.Get(1114770324)]);
                totalExprice = orderPrice * rate;
                string tempValue = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
                row[StringTable.Get(1114770309)] = totalExprice;
                // Status follows the other-column rule: anything other than A becomes B.
                if (!tempValue.Equals(StringTable.Get(1114642196))) row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
            }
        }
        OnDataChanged();
    }

    /// <summary>
    /// Each lookup's value is captured as a string, including null, before journalWriter
    /// repopulates the lists, and is written back afterwards. This keeps the user's selections
    /// across the refresh.
    /// </summary>
    private void ClearAndRestoreTextFields(Object sender, EventArgs e)
    {
        string profileValue = ProfileLookup.EditValue == null ? null : ProfileLookup.EditValue.ToString();
        string channelValue = ChannelLookup.EditValue == null ? null : ChannelLookup.EditValue.ToString();
        string targetValue = TargetLookup.EditValue == null ? null : TargetLookup.EditValue.ToString();
        string extraValue = ExtraLookup.EditValue == null ? null : ExtraLookup.EditValue.ToString();
        string filterValue = FilterLookup.EditValue == null ? null : FilterLookup.EditValue.ToString();
        string categoryValue = CategoryLookup.EditValue == null ? null : CategoryLookup.EditValue.ToString();
        string typeValue = TypeLookup.EditValue == null ? null : TypeLookup.EditValue.ToString();
        string regionValue = RegionLookup.EditValue == null ? null : RegionLookup.EditValue.ToString();
        journalWriter.PopulateLookUp(ProfileLookup, StringTable.Get(1114675114), true);
        journalWriter.PopulateLookUp(ChannelLookup, StringTable.Get(1114674290), true);
        journalWriter.PopulateLookUp(TargetLookup, StringTable.Get(1114680445), true);
        journalWriter.PopulateLookUp(ExtraLookup, StringTable.Get(1114674290), true);
        journalWriter.PopulateLookUp(FilterLookup, string.Empty, true);
        journalWriter.PopulateLookUp(CategoryLookup, StringTable.Get(1114680445), true);
        journalWriter.PopulateLookUp(TypeLookup, StringTable.Get(1114675106), true);
        journalWriter.PopulateLookUp(RegionLookup, StringTable.Get(1114675106), true);
        ProfileLookup.EditValue = profileValue;
        ChannelLookup.EditValue = channelValue;
        TargetLookup.EditValue = targetValue;
        ExtraLookup.EditValue = extraValue;
        FilterLookup.EditValue = filterValue;
        CategoryLookup.EditValue = categoryValue;
        TypeLookup.EditValue = typeValue;
        RegionLookup.EditValue = regionValue;
    }

    private void ShowPuiEditor(Object sender, EventArgs e)
    {
        appDataService.FillLfeCombo(copyPartCombo);
    }

    private void ShowPrlEditor(Object sender, EventArgs e)
    {
        appDataService.FillLfeCombo(modeCombo);
    }

    /// <summary>
    /// These four handlers refill the same lists as the Begin*Entry handlers, but do so when focus
    /// moves onto the name column rather than when an editor opens.
    /// </summary>
    private void OpenPtsOnFieldFocus(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
        if (e.FocusedColumn.FieldName.Equals(StringTable.Get(1114663655)))
        {
            appDataService.FillRepositoryFromList(detailComboEditor);
        }
    }

    private void OpenPuqOnFieldFocus(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
        if (e.FocusedColumn.FieldName.Equals(StringTable.Get(1114663655)))
        {
            appDataService.FillRepositoryFromList(priceComboEditor);
        }
    }

    private void OpenPusOnFieldFocus(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
        if (e.FocusedColumn.FieldName.Equals(StringTable.Get(1114663655)))
        {
            appDataService.FillRepositoryFromList(componentComboEditor);
        }
    }

    private void OpenPtkOnFieldFocus(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
    {
        if (e.FocusedColumn.FieldName.Equals(StringTable.Get(1114663655)))
        {
            appDataService.FillRepositoryFromList(itemComboEditor);
        }
    }

    /// <summary>
    /// Setting Allow to false suppresses the grid's context menu; the six BlockPopupMenu handlers
    /// are identical.
    /// </summary>
    private void BlockPopupMenuOne(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuTwo(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuThree(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuFour(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuFive(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void BlockPopupMenuSix(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void RefreshAfterEditEleven(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    private void RefreshAfterEditTwelve(object sender, EventArgs e)
    {
        OnDataChanged();
    }

    /// <summary>
    /// Has an empty body, so whatever raises it changes nothing.
    /// </summary>
    private void HandleUnusedEvent(object sender, EventArgs e)
    {
    }
}
