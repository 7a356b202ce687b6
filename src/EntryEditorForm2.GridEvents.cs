/*
 * Handles the entry grid and form events: reading the selected line, filling a new line after an
 * item lookup, normalizing quantities and amounts, repricing on unit change, prompting on close,
 * mapping shortcut keys and writing entry lines through a RecordWriter3. A line is entered in a
 * fixed order. OnInitNewRow sets isLoaded, and OnValueEditValidating refuses lookups while it is
 * false and stores a found item in changeTracker. OnEntryCellChanged copies those values into the
 * row, and OnEntryRowValidating clears isLoaded. Cell edits set isDirty, which
 * OnEntrySelectionChanged and OnFormActivated consume by recalculating once.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;

public sealed partial class EntryEditorForm2 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Opens DetailForm for the selected line with the line's amount and the form's detailTable and
    /// changeTable, and returns the form to edit mode only when the dialog reports a change.
    /// </summary>
    private void OnEditItemClick(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string itemId = string.Empty;
        string flag = string.Empty;
        string status = string.Empty;
        string itemName = string.Empty;
        decimal quantity = 0m;
        decimal price = 0m;
        // A failed read stops the reads after it, and those values keep their defaults; an empty
        // item id is caught just below. Empty quantity and price cells read as 0, so the status
        // is still read.
        try
        {
            // With no selected row, indexing the empty array throws, so every value keeps its
            // default and the empty item id message is shown.
            rowHandle = entryGridView.GetSelectedRows()[0];
            itemId = entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            itemName = entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
            // The cell's text is discarded, but a null cell here still throws and ends the reads
            // before flag, quantity, status and price.
            entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
            flag = entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
            quantity = ValueConverter.ToDecimal(entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114698715)));
            status = entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            price = ValueConverter.ToDecimal(entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1115372093)));
        }
        catch (Exception) { }

        if (itemId.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377273)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // One flag value refuses the edit with its own message; OnEntrySelectionChanged enables
        // editButton2 only for a different flag value.
        if (flag.Equals(StringTable.Get(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377172)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // The amount is unit price times quantity, e.g. 12.50 × 4 gives 50.00; if the price read
        // failed the price stays 0 and so does the amount.
        decimal total = price * quantity;
        // For a line created in OnEntryCellChanged the name column holds the generated line key,
        // so that key is what DetailForm receives as the name.
        DetailForm form = new DetailForm(itemId, itemName, null, currentCode, total, documentType, status, detailTable, changeTable);
        form.SetTypeText(typeComboBox.Text);
        form.ShowDialog();
        if (form.IsChanged() == true)
        {
            RevertToEditMode();
        }
    }

    private void OnBlankClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Refreshes the form for the newly selected line: locks or unlocks the code column, applies a
    /// pending recalculation, sets editButton2 from the flag and loads the item's picture, caption
    /// and type list.
    /// </summary>
    private void OnEntrySelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
    {
        int rowHandle = -1;
        string itemId = string.Empty;
        string flag = string.Empty;
        try
        {
            rowHandle = entryGridView.GetSelectedRows()[0];
            itemId = entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            flag = entryGridView.GetRowCellValue(rowHandle, StringTable.Get(1114769599)).ToString();
        }
        catch (Exception) { }

        // A negative handle, such as the grid's new-item row or the -1 left by a failed read, lets
        // the user type a code; a real row locks it.
        if (rowHandle < 0)
        {
            codeColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            codeColumn.OptionsColumn.AllowEdit = false;
        }

        // The recalculation is repeated here once and the flag cleared, so it does not run again
        // on every selection.
        if (this.isDirty == true)
        {
            this.RecalculateTotal();
            this.isDirty = false;
        }

        // Returning here skips the picture and type list loads, so those controls are not
        // refreshed for a line without an item.
        if (itemId.Equals(string.Empty))
        {
            editButton2.Enabled = false;
            return;
        }
        if (flag.Equals(StringTable.Get(1114675194)))
        {
            editButton2.Enabled = true;
        }
        else
        {
            editButton2.Enabled = false;
        }
        // A line that has an item always has its code locked, even when the handle was negative
        // above.
        codeColumn.OptionsColumn.AllowEdit = false;
        itemService.LoadPictureAndCaption(itemId, photoBox, productInfoLabel);
        auditTrail.FillRepositoryByQuery(typeEditor, itemId);
    }

    /// <summary>
    /// Acts on a committed cell by column: the item column fills the rest of the line, the quantity
    /// column and three others update the line's status, and any other column only triggers the
    /// recalculation at the end.
    /// </summary>
    private void OnEntryCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string unitId = string.Empty;
        string status = string.Empty;
        string category = string.Empty;
        int sequence = 0;
        decimal quantity = 0m;
        string unitCode = string.Empty;
        string itemId = string.Empty;
        string flag = string.Empty;
        string groupCode = string.Empty;
        string note = string.Empty;
        int existingSequence = -1;
        string lineKey;
        decimal price = 0m;

        try
        {
            // The status is read before any cell is written, so the empty-status test for a new
            // line sees the value from before this change.
            status = entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
        }
        catch (Exception) { }

        if (e.Column.FieldName.Equals(StringTable.Get(1114663675)))
        {
            // These getters return what OnValueEditValidating stored for the same edit, since the
            // validating event runs before the value is committed. The amount and code getters are
            // called but their results are not kept.
            itemId = changeTracker.GetItemId();
            unitCode = changeTracker.GetUnitCode();
            unitId = changeTracker.GetUnitId();
            flag = changeTracker.GetFlag();
            changeTracker.GetAmount();
            category = changeTracker.GetCategory();
            groupCode = changeTracker.GetGroupCode();
            note = changeTracker.GetNote();
            changeTracker.GetCode();

            sequence = ValueConverter.MaxIndex(gridTable);

            // One is the fallback: Convert.ToDecimal throws on a DBNull cell, leaving quantity at
            // 1 and existingSequence at -1, which sends a fresh line into the new-line branch.
            quantity = decimal.One;
            try
            {
                quantity = Convert.ToDecimal(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                existingSequence = Convert.ToInt32(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
            }
            catch (Exception) { }

            // The price is looked up for the unit at a quantity of one instead of using the price
            // stored in changeTracker.
            price = amountCalculator.GetUnitPrice(itemId, unitId, decimal.One);

            lineKey = string.Empty;
            // A sequence of zero or less means the line has no number yet; a numbered line keeps
            // its key, sequence, price and status and only has its item fields rewritten.
            if (existingSequence <= 0)
            {
                // maxSequence is a form counter separate from the grid-based sequence and appears
                // only inside the line key.
                maxSequence += 1;
                sequence += 1;

                // The key joins the reference text, the tick count and maxSequence with one
                // separator, e.g. reference R1 and counter 5 give separator, R1, separator, ticks,
                // separator, 5; ticks and counter keep keys of different lines apart.
                lineKey = StringTable.Get(1114678098) + referenceEdit.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + maxSequence.ToString();

                // Only a line without status gets this status, and it is the value the quantity
                // branch below leaves untouched.
                if (status.Equals(string.Empty))
                {
                    entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }

                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), lineKey);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), sequence);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), unitCode);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unitId);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), flag);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), category);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), price);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), groupCode);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), note);
                // This column is cleared on both branches; it is one of the columns whose edit
                // otherwise changes the status below.
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);

                if (AppSettings.AutoStampDate == true)
                {
                    entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
                }

                // A filled new line can no longer have its code edited in place;
                // OnEntryRowValidating and OnEntrySelectionChanged reopen it for negative handles.
                codeColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), unitCode);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), unitId);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), flag);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), category);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), groupCode);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), note);
                entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
            }
            auditTrail.FillRepositoryByQuery(typeEditor, itemId);
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114698715)))
        {
            try
            {
                // A line still carrying the new-line status keeps it; any other status is replaced
                // by a second fixed value.
                if (status.Equals(StringTable.Get(1114642196)) == false)
                {
                    entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115415788)) || e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203)))
        {
            // Same status rule as the quantity branch, for the cleared column, the date column and
            // one more column.
            try
            {
                if (status.Equals(StringTable.Get(1114642196)) == false)
                {
                    entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }

        RecalculateTotal();              // ต้อง update หน้าด้วย

        // Set after the recalculation so OnEntrySelectionChanged or OnFormActivated repeats it
        // once later and clears the flag.
        isDirty = true;
    }

    /// <summary>
    /// Checks a line before the grid accepts it: rejects a missing item, rounds quantity down for
    /// one flag value and may open DetailForm, then makes the quantity positive and writes it back.
    /// </summary>
    private void OnEntryRowValidating(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal quantity = 0m;
        string itemId = string.Empty;
        string flag = string.Empty;
        string status = string.Empty;
        string itemName = string.Empty;
        decimal price = 0m;

        try
        {
            // Convert.ToString gives an empty string for a null or DBNull cell, so a missing item
            // reaches the empty check instead of throwing; a DBNull price makes Convert.ToDecimal
            // throw, leaving price at 0.
            quantity = ValueConverter.ToDecimal(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
            flag = Convert.ToString(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)));
            itemId = Convert.ToString(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            itemName = Convert.ToString(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
            status = Convert.ToString(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)));
            price = Convert.ToDecimal(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372093)));
        }
        catch (Exception)
        { }

        // The method does not return here, so the quantity below is still normalized and written
        // for an invalid line.
        if (itemId.Equals(string.Empty))
        {
            DevExpress.XtraGrid.Columns.GridColumn column = entryGridView.Columns[StringTable.Get(1114663675)];
            e.Valid = false;
            entryGridView.SetColumnError(column, UiHelper.LocalizedText02);
            SendKeys.Send(StringTable.Get(1114641750));
        }
        // The quantity is floored before the sign is removed, e.g. -2.5 floors to -3 and then
        // becomes 3, and 2.7 becomes 2; DetailForm gets price times the floored, still signed
        // quantity.
        if (flag.Equals(StringTable.Get(1114675194)))
        {
            quantity = Math.Floor(quantity);

            // DetailForm opens only while isLoaded is true, that is after OnInitNewRow set it and
            // before it was cleared.
            if (isLoaded == true)
            {
                decimal total = price * quantity;
                DetailForm form = new DetailForm(itemId, itemName, null, currentCode, total, documentType, status, detailTable, changeTable);
                form.SetTypeText(typeComboBox.Text);
                form.ShowDialog();
            }
        }

        // Negative quantities are stored positive, e.g. -4 becomes 4.
        quantity = Math.Abs(quantity);
        entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);

        // ReservedHook receives true here and false from OnInitNewRow.
        ReservedHook(true);
        if (e.RowHandle < 0)
        {
            codeColumn.OptionsColumn.AllowEdit = true;
        }
        // Clearing isLoaded after every accepted row means the next item lookup is refused until a
        // new row is started again.
        if (e.Valid) isLoaded = false;
    }

    /// <summary>
    /// Reprices a line when its unit changes, using the item id already in the row and the unit
    /// price for a quantity of one.
    /// </summary>
    private void UpdateRowAmount(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string itemId = string.Empty;
        string unitId = string.Empty;
        string focusedField = string.Empty;
        try
        {
            itemId = Convert.ToString(entryGridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            focusedField = entryGridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        { }

        if (itemId.Equals(string.Empty))
        {
            return;
        }
        // The focused column, not the changed column in e, decides the branch, so the price
        // changes only while the unit cell is the one being edited.
        if (focusedField.Equals(StringTable.Get(1114663655)))
        {
            unitId = e.Value.ToString();
            decimal price = amountCalculator.GetUnitPrice(itemId, unitId, decimal.One);
            entryGridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), price);
        }
    }

    /// <summary>
    /// Adds the amount column of every detailTable2 row whose code text equals code (ordinal
    /// comparison), e.g. rows (A, 10), (B, 5), (A, 2.5) with code A give 12.5; no match or no rows
    /// gives 0.
    /// </summary>
    private decimal SumAmountByCode(string code)
    {
        decimal total = 0m;
        foreach (DataRow row in this.detailTable2.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.Get(1115390203)]).Equals(code))
            {
                total += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
            }
        }
        return total;
    }

    /// <summary>
    /// Looks up a typed item code before the grid commits it: on success the found values go into
    /// changeTracker and the cell receives the returned code; on failure the editor rejects the
    /// value.
    /// </summary>
    private void OnValueEditValidating(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string value = string.Empty;
        int rowHandle = -1;
        ValueConverter.MatchMode matchMode;
        string code = string.Empty;
        int result;
        string fieldName = string.Empty;
        string name = string.Empty;
        string unitCode = string.Empty;
        string unitId = string.Empty;
        string flag = string.Empty;
        string category = string.Empty;
        string groupCode = string.Empty;
        string note = string.Empty;
        decimal price = 0m;

        // Document types B and D search in Return mode; type A and every other type use Normal.
        matchMode = ValueConverter.MatchMode.Normal;

        if (documentType.Equals(DocumentTypes.KeyGroupA))
        {
            matchMode = ValueConverter.MatchMode.Normal;
        }
        else if (documentType.Equals(DocumentTypes.KeyGroupB))
        {
            matchMode = ValueConverter.MatchMode.Return;
        }
        else if (documentType.Equals(DocumentTypes.KeyGroupD))
        {
            matchMode = ValueConverter.MatchMode.Return;
        }

        try
        {
            fieldName = entryGridView.FocusedColumn.FieldName;
            rowHandle = entryGridView.GetSelectedRows()[0];
        }
        catch (Exception) { }

        if (fieldName.Equals(StringTable.Get(1114663675)))
        {
            try
            {
                value = e.Value.ToString();
            }
            catch (Exception) { }

            // An empty value passes validation untouched, so clearing the cell needs no lookup.
            if (value.Equals(string.Empty))
            {
                return;
            }

            value = value.Trim();
            // Lookups are refused until OnInitNewRow has set isLoaded, and again after
            // OnEntryRowValidating has cleared it.
            if (this.isLoaded == false)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            itemService.SetSearchKey(typeComboBox.EditValue.ToString());

            result = itemService.LoadItemDetails(value, matchMode, photoBox, productInfoLabel, ref code, ref name, ref unitCode, ref unitId, ref price, ref flag, ref category, ref groupCode, ref note);

            // Results 0 and 1 are handled the same way; any other result is treated as a failed
            // lookup.
            if (result == 0 || result == 1)
            {
                // changeTracker carries these values to OnEntryCellChanged, which reads them once
                // the code is committed; they must be set here first for that handler to fill the
                // line.
                this.changeTracker.SetCode(code);
                this.changeTracker.SetName(name);
                this.changeTracker.SetUnitCode(unitCode);
                this.changeTracker.SetUnitId(unitId);
                this.changeTracker.SetFlag(flag);
                this.changeTracker.SetPrice(price);
                this.changeTracker.SetCategory(category);
                this.changeTracker.SetGroupCode(groupCode);
                this.changeTracker.SetNote(note);

                if (result == 0)
                {
                    // The cell gets the code the lookup returned rather than the trimmed text that
                    // was typed.
                    e.Value = code;
                    return;
                }
                else
                {
                    e.Value = code;
                    return;
                }
            }
            else
            {
                // The key string is sent twice, then the value is cleared and the editor marked
                // invalid with the not-found text.
                SendKeys.Send(StringTable.Get(1114641750));
                SendKeys.Send(StringTable.Get(1114641750));

                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
        }
    }

    /// <summary>
    /// Tracks whether a line entry is in progress: a negative handle sets isLoaded if it is not
    /// already set, calling ReservedHook(false) when the item column has focus; a non-negative
    /// handle clears it.
    /// </summary>
    private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = entryGridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (this.isLoaded == false)
            {
                if (fieldName.Equals(StringTable.Get(1114663675)))
                {
                    this.ReservedHook(false);
                }
                // isLoaded stays true for later new rows until OnEntryRowValidating accepts a
                // line.
                this.isLoaded = true;
            }
        }
        else
        {
            this.isLoaded = false;
        }
    }

    private void OnClockTick(object sender, EventArgs e)
    {
        this.dateEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    /// <summary>
    /// Decides whether the form may close: a document with status C closes at once, amount
    /// mismatches block the close, insert and update modes ask to save, and history is recorded on
    /// the way out.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        DialogResult answer;
        string documentNo = this.documentNumber.Text.Trim();
        this.dataGateway.SetProcedure(StringTable.Get(1115532306));
        this.dataGateway.AddParameter(StringTable.Get(1114698231), documentNo);
        DataTable table = null;
        string statusType = string.Empty;
        // A result above zero ends the handler without cancelling, so the form closes without the
        // history call further down.
        if (this.dataGateway.Execute(StringTable.Get(1114678444), ref table, true) > 0)
        {
            return;
        }
        // Only the last row's status is kept.
        foreach (object item in table.Rows)
        {
            DataRow row = (DataRow)item;
            statusType = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
        }

        if (statusType.Equals(DocumentTypes.KeyGroupC))
        {
            this.auditTrail.SaveHistory(this.currentCode, this.lockKey, false, string.Empty, string.Empty);
            ValueConverter.ShowStatus(UiHelper.EmptyText);
            return;
        }

        // A mismatch result of 1 keeps the form open.
        if (this.CheckAmountMismatches(true) == 1)
        {
            e.Cancel = true;
            return;
        }

        // Only insert and update modes ask; any other mode goes straight to recording history.
        if (closeMode == ValueConverter.EditMode.Update || closeMode == ValueConverter.EditMode.Insert)
        {
            answer = MessageBox.Show(string.Format(StringTable.Get(1114701815), documentNumber.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            // Yes saves and keeps the form open; the close is cancelled even when the save
            // succeeds. No on a new document still calls DeleteDocument(false) and then lets the
            // close go ahead.
            if (answer == DialogResult.Yes)
            {
                string message = string.Empty;
                TrySave(true, out message);
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (answer == DialogResult.No)
            {
                if (closeMode == ValueConverter.EditMode.Insert)
                {
                    this.DeleteDocument(false);
                }
            }
        }

        // Reached after No or outside the edit modes; it is the same call the status C path makes.
        this.auditTrail.SaveHistory(this.currentCode, this.lockKey, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    /// <summary>
    /// Ctrl+P in OnFormKeyDown calls this when addButton2 is enabled.
    /// </summary>
    private void ShowHistory(object sender, EventArgs e)
    {
        ReportDialog dialog = new ReportDialog(currentCode.Trim(), documentType);
        dialog.SetFileName(StringTable.Get(1115532501));
        dialog.ShowDialog();
    }

    /// <summary>
    /// This handler, the four after it and OnHistoryExitClick share one body: a single
    /// RevertToEditMode call.
    /// </summary>
    private void OnHistoryButtonClick(object sender, EventArgs e)
    {
        RevertToEditMode();
    }

    private void OnHistoryMenuClick(object sender, EventArgs e)
    {
        this.RevertToEditMode();
    }

    private void OnHistoryLinkClick(object sender, EventArgs e)
    {
        this.RevertToEditMode();
    }

    private void OnHistoryActionClick(object sender, EventArgs e)
    {
        this.RevertToEditMode();
    }

    private void OnHistoryPanelClick(object sender, EventArgs e)
    {
        this.RevertToEditMode();
    }

    private void OnSaveAndHistoryClick(object sender, EventArgs e)
    {
        // Summary rows are loaded with a null argument before the form returns to edit mode.
        this.LoadSummaryRows(null);
        this.RevertToEditMode();
    }

    /// <summary>
    /// Types A, B and D each set accountLookUp from the name for the category combo's code; any
    /// other type leaves it as is but still returns to edit mode.
    /// </summary>
    private void OnPartyChanged(object sender, EventArgs e)
    {
        if (this.documentType.Equals(DocumentTypes.KeyGroupB))
        {
            this.accountLookUp.EditValue = auditTrail.GetNameByCode(Convert.ToString(this.categoryComboBox.EditValue));
        }
        else if (this.documentType.Equals(DocumentTypes.KeyGroupA))
        {
            this.accountLookUp.EditValue = auditTrail.GetNameByCode(Convert.ToString(this.categoryComboBox.EditValue));
        }
        else if (this.documentType.Equals(DocumentTypes.KeyGroupD))
        {
            this.accountLookUp.EditValue = auditTrail.GetNameByCode(Convert.ToString(this.categoryComboBox.EditValue));
        }

        this.RevertToEditMode();
    }

    private void OnHistoryExitClick(object sender, EventArgs e)
    {
        this.RevertToEditMode();
    }

    /// <summary>
    /// Maps the form's shortcut keys; OnGridKeyDown forwards the grid's keys here too. F9, F11, F12
    /// and Ctrl+P act only if their button is enabled.
    /// </summary>
    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            // Enter sends a key string and then reaches the default case, since the switch has no
            // Enter case.
            SendKeys.Send(StringTable.Get(1114684991));
        }

        switch (e.KeyCode)
        {
            case Keys.F9:
                if (this.editButton.Enabled)
                {
                    this.OnNewClick(null, null);
                }
                break;
            case Keys.F11:
                // Handled is set only for F11 and F12; F11 also moves focus to descriptionEdit
                // before OnPrintClick runs.
                e.Handled = true;
                this.descriptionEdit.Focus();
                if (this.addButton.Enabled)
                {
                    this.OnPrintClick(null, null);
                }
                break;
            case Keys.F12:
                e.Handled = true;
                if (this.primaryButton.Enabled)
                {
                    this.OnDeleteDocumentClick(null, null);
                }
                break;
            case Keys.P:
                if (e.Control && this.addButton2.Enabled)
                {
                    this.ShowHistory(null, null);
                }
                break;
            case Keys.End:
                if (e.Control)
                {
                    this.OnCloseClick(null, null);
                }
                break;
            // PageDown toggles focus between the grid and descriptionEdit; PageUp always goes to
            // documentNumber.
            case Keys.PageDown:
                if (this.entryGrid.Focused == false)
                {
                    this.entryGrid.Focus();
                }
                else
                {
                    this.descriptionEdit.Focus();
                }
                break;
            case Keys.PageUp:
                this.documentNumber.Focus();
                break;
            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// Delete removes a line through OnDeleteRowClick and is not passed on; every other key goes to
    /// the form shortcuts.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            this.OnDeleteRowClick(null, null);
        }
        else
        {
            OnFormKeyDown(sender, e);
        }
    }

    /// <summary>
    /// Each handler from here to OnToolbarClick only shows a status text, except that
    /// OnDisablePreviewClick also turns off KeyPreview.
    /// </summary>
    private void OnAuditClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.AuditStatus);
    }

    private void OnRefreshClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.RefreshStatus);
    }

    private void OnDisablePreviewClick(object sender, EventArgs e)
    {
        // With KeyPreview off the form no longer gets keys before the focused control;
        // OnFormActivated sets it back to true.
        KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.PreviewOffStatus);
    }

    private void OnPrintClick2(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.PrintStatus);
    }

    private void OnExportClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.ToolStatus);
    }

    private void OnSearchClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.ToolStatus);
    }

    private void OnFilterClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.ToolStatus);
    }

    private void OnSortClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.ToolStatus);
    }

    private void OnResetClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnClearClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnCopyClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnPasteClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnUndoClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnToolbarClick(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.PrintStatus);
    }

    /// <summary>
    /// A row object change recalculates the total directly rather than through isDirty.
    /// </summary>
    private void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotal();
    }

    /// <summary>
    /// NoAction keeps the grid from showing its own message for a line rejected in
    /// OnEntryRowValidating; the column error set there is what the user sees.
    /// </summary>
    private void OnInvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void OnKeyPreviewed(object sender, KeyEventArgs e)
    {
    }

    /// <summary>
    /// Restores KeyPreview on every activation and applies a pending recalculation the same way
    /// OnEntrySelectionChanged does.
    /// </summary>
    private void OnFormActivated(object sender, EventArgs e)
    {
        KeyPreview = true;

        if (this.isDirty == true)
        {
            this.RecalculateTotal();
            this.isDirty = false;
        }
    }

    private void OnPrintPreviewClick(object sender, EventArgs e)
    {
        this.RevertToEditMode();
        // Manager and Administrator get the lookup filled with false as the last flag; every other
        // level gets true.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
        {
            lookupService.PopulateLookUpWithFlags(accountLookUp, string.Empty, true, false);
        }
        else
        {
            lookupService.PopulateLookUpWithFlags(accountLookUp, string.Empty, true, true);
        }
    }

    private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Refusing every menu means the grid shows no context menu.
        e.Allow = false;
    }

    /// <summary>
    /// Runs the same procedure and parameter as OnFormClosing and returns the status column of the
    /// last row, or an empty string when there are none; the Execute result is not checked here.
    /// </summary>
    private string GetLastRecordName()
    {
        string result;
        string documentNo = this.documentNumber.Text.Trim();
        this.dataGateway.SetProcedure(StringTable.Get(1115532306));
        this.dataGateway.AddParameter(StringTable.Get(1114698231), documentNo);
        DataTable table = null;
        result = string.Empty;
        this.dataGateway.Execute(StringTable.Get(1114678444), ref table, true);
        foreach (object item in table.Rows)
        {
            DataRow row = (DataRow)item;
            result = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
        }
        return result;
    }

    /// <summary>
    /// Reads the target rows for the document and, for two of the five kinds, computes an amount
    /// per target and writes a detail line, all through the same writer passed by reference.
    /// </summary>
    private void PostEntryLines(ref RecordWriter3 writer, string remark, string docKind, string accountCode, DateTime postDate)
    {
        string reportKey, reportOwner;
        string documentNo = string.Empty;
        string targetName;
        string query = string.Empty;
        targetName = string.Empty;
        reportKey = string.Empty;
        reportOwner = string.Empty;

        // Each kind picks a report key and owner; a kind outside the five leaves both empty, and
        // the query is still built and run with them.
        if (docKind.Equals(StringTable.Get(1114689329)))
        {
            reportKey = StringTable.Get(1114928521);
            reportOwner = StringTable.Get(1114928560);
        }
        else if (docKind.Equals(StringTable.Get(1114680627)))
        {
            reportKey = StringTable.Get(1114928558);
            reportOwner = StringTable.Get(1114928560);
        }
        else if (docKind.Equals(StringTable.Get(1114927692)))
        {
            reportKey = StringTable.Get(1114927687);
            reportOwner = StringTable.Get(1114927717);
        }
        else if (docKind.Equals(StringTable.Get(1114927639)))
        {
            reportKey = StringTable.Get(1114927618);
            reportOwner = StringTable.Get(1114927658);
        }
        else if (docKind.Equals(StringTable.Get(1114927652)))
        {
            reportKey = StringTable.Get(1114927825);
            reportOwner = StringTable.Get(1114927857);
        }

        documentNo = this.documentNumber.Text.Trim();
        // Besides fixed text, only the report key and owner are joined into the command; the
        // document number goes in as a parameter.
        query = StringTable.Get(1115532531) + reportKey + StringTable.Get(1115532457) + reportOwner + StringTable.Get(1115532787) + reportKey;

        DataTable table = null;
        decimal amount = 0m;
        writer.SetMode(RecordWriter3.BatchAction.Query);
        writer.SetCommand(query);
        writer.AddParameter(StringTable.Get(1114679816), documentNo);
        writer.Fill(ref table);
        // A null table ends the method with nothing written; an empty table also writes nothing.
        if (table == null)
        {
            return;
        }
        foreach (object item in table.Rows)
        {
            targetName = ValueConverter.ToText(((DataRow)item)[StringTable.Get(1114927217)]);
            // Only the first two kinds produce lines; for the other three the loop reads each
            // target and writes nothing.
            if (docKind.Equals(StringTable.Get(1114689329)) || docKind.Equals(StringTable.Get(1114680627)))
            {
                // The amount is computed for the original target before ForceDefaultTarget may
                // swap in defaultUnit, and the swap applies only to the second kind.
                amount = this.amountCalculator.ComputeLineAmount(documentNo, StringTable.Get(1114679479), decimal.One, targetName, docKind, ref writer);
                if (AppSettings.ForceDefaultTarget && docKind.Equals(StringTable.Get(1114680627)))
                {
                    targetName = defaultUnit;
                }
                printCount++;
                this.lookupService.WriteDetailLinesA(targetName, amount, accountCode, printCount, documentNo, StringTable.Get(1114674994), postDate, StringTable.Get(1114679482), remark, Convert.ToString(referenceEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.DefaultKind, string.Empty, ref writer);
            }
        }
    }

    private void OnCodeChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Corrects values in place from the per-cell editor event: non-positive quantities and
    /// negative amounts in two columns are rewritten, and null or DBNull cells are skipped.
    /// </summary>
    private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;

        if (cellValue == null) return;
        if (cellValue == DBNull.Value) return;

        if (fieldName.Equals(StringTable.Get(1114698715)))
        {
            decimal quantity = Convert.ToDecimal(cellValue);
            // -3 becomes 3 and 0 becomes 1; a positive quantity is left unchanged.
            if (quantity <= decimal.Zero)
            {
                quantity = Math.Abs(quantity);
                if (quantity == decimal.Zero)
                {
                    quantity = decimal.One;
                }
                entryGridView.SetRowCellValue(rowHandle, fieldName, quantity);
                return;
            }
        }
        else if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)))
        {
            decimal amount = Convert.ToDecimal(cellValue);
            // Negative amounts become positive, e.g. -7.5 becomes 7.5; unlike quantity, zero stays
            // zero.
            if (amount < decimal.Zero)
            {
                amount = Math.Abs(amount);
                entryGridView.SetRowCellValue(rowHandle, fieldName, amount);
            }
        }
    }
}
