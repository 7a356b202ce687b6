/*
 * Saves grid-backed child tables, re-keys linked rows when a record's code changes, and handles
 * this edit form's buttons, two editable grids, lookup labels, layout, markup arithmetic and first
 * display. The save helpers queue insert, update and delete commands on a RecordWriter3 passed in
 * by reference, and read saved rows through the recordRepository field. They compare the trimmed
 * text of codeEdit2 with lastSavedName to detect a renamed code. The grid handlers keep a state
 * column on each row, and SaveGridTable later reads that column to choose between insert and
 * update. Totals are summed from the three in-memory tables into summary editors, and most
 * handlers finish by calling ResetModeAndRefresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm4 : DevExpress.XtraEditors.XtraForm
{
    #region Save

    /// <summary>
    /// When the code has been renamed, loads every row linked to lastSavedName for the given kind
    /// and queues one update per row that swaps its old key for a key built from the office code,
    /// the new code and parts of the row. Returns -1 only when the lookup reports failure. It
    /// returns 0 both after queuing the updates and when the code is unchanged, in which case
    /// nothing is queued.
    /// </summary>
    private int RekeyLinkedRecords(ref RecordWriter3 writer, string kind)
    {
        string newKey;
        string queryText = string.Empty;
        int Result;
        string rowKind, rowSuffix;
        string oldKey = string.Empty;
        newKey = string.Empty;
        Result = -1;

        // The comparison is an exact, case-sensitive match between the trimmed editor text and
        // lastSavedName, so a code that differs only in case still counts as renamed.
        if (!codeEdit2.Text.Trim().Equals(lastSavedName))
        {
            // The kind decides which of two queries is run; any kind other than the first one
            // falls through to the second query.
            if (kind.Trim().Equals(StringTable.ains(1114640806)))
            {
                queryText = StringTable.ains(1114771636);
            }
            else
            {
                queryText = StringTable.ains(1114771716);
            }

            // A fresh runner is stored in the recordRepository field rather than in a local.
            // SaveGridTable and OnDeleteLineClick use that field without creating one, so they
            // depend on it having been set before they run.
            recordRepository = new QueryRunner(ConfigValues.Session);
            recordRepository.SetSql(queryText);
            recordRepository.AddParameter(StringTable.ains(1114667153), (object)lastSavedName);
            recordRepository.AddParameter(StringTable.ains(1114771903), (object)kind);

            DataTable tbl = null;

            // Query signals failure with a positive return. The method then leaves before queuing
            // anything, but commands queued earlier on the same writer stay queued.
            if (recordRepository.Query(StringTable.ains(1114747687), ref tbl, true) > 0)
                return Result;

            // detailRowCount is a form field and is reset here, so after the loop it holds the
            // number of linked rows found.
            detailRowCount = 0;
            foreach (DataRow rom1 in tbl.Rows)
            {
                detailRowCount++;
                oldKey = ValueConverter.ToText(rom1[StringTable.ains(1114644440)]);
                rowKind = ValueConverter.ToText(rom1[StringTable.ains(1114771872)]);
                rowSuffix = ValueConverter.ToText(rom1[StringTable.ains(1114663403)]);
                decimal firstNumber = ValueConverter.ToDecimal(rom1[StringTable.ains(1114775133)]);
                decimal secondNumber = ValueConverter.ToDecimal(rom1[StringTable.ains(1114775113)]);

                // The new key's shape depends on the row's kind, and every variant starts with the
                // office code, a separator and the new code. Decimals keep their scale when turned
                // into text, so a first number of 2.50m appears as "2.50" in the key.
                if (rowKind.Equals(StringTable.ains(1114674986)))
                {
                    newKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + codeEdit2.Text.Trim() + StringTable.ains(1114775161) + rowSuffix;
                }
                else if (rowKind.Equals(StringTable.ains(1114675122)))
                {
                    newKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + codeEdit2.Text.Trim() + StringTable.ains(1114775155) + firstNumber.ToString() + StringTable.ains(1114678098) + rowSuffix;
                }
                else if (rowKind.Equals(StringTable.ains(1114675074)))
                {
                    // Appending DateTime.Now.Ticks makes this kind of key differ from one save to
                    // the next, even when the code, number and suffix are the same.
                    newKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + codeEdit2.Text.Trim() + StringTable.ains(1114775149) + secondNumber.ToString(StringTable.ains(1114775143)) + StringTable.ains(1114678098) + rowSuffix + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString();
                }

                // The update finds the row by the old key read from the lookup result, so it has
                // to be queued before that key changes anywhere else in the same batch.
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747687));
                writer.SetValue(StringTable.ains(1114644440), (object)newKey);
                writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), (object)oldKey, string.Empty);
                writer.EndCommand();
            }
        }

        Result = 0;
        return Result;
    }

    /// <summary>
    /// When the code has been renamed, gives every item row saved under lastSavedName a new key.
    /// Returns -1 if the lookup fails and 0 otherwise, including when the code is unchanged and
    /// nothing is queued.
    /// </summary>
    private int RekeyItemRecords(ref RecordWriter3 writer)
    {
        DataTable tbl = null;
        string queryText = string.Empty;
        int Result = -1;

        if (!codeEdit2.Text.Trim().Equals(lastSavedName))
        {
            queryText = StringTable.ains(1114784871);
            recordRepository = new QueryRunner(ConfigValues.Session);
            recordRepository.SetSql(queryText);
            recordRepository.AddParameter(StringTable.ains(1114773181), (object)lastSavedName);
            tbl = null;

            if (recordRepository.Query(StringTable.ains(1114747711), ref tbl, true) > 0)
                return Result;

            // The running count is built into each key. DateTime.Now can return the same ticks for
            // rows handled in quick succession, and the count keeps such keys apart: three rows in
            // one pass end in 1, 2 and 3.
            detailRowCount = 0;
            foreach (DataRow rom1 in tbl.Rows)
            {
                detailRowCount++;
                string newKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + codeEdit2.Text.Trim() + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + detailRowCount.ToString();
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747711));
                writer.SetValue(StringTable.ains(1114644440), (object)newKey);
                writer.AddWhere(StringTable.ains(1114644440), StringTable.ains(1114673589), (object)ValueConverter.ToText(rom1[StringTable.ains(1114644440)]), string.Empty);
                writer.EndCommand();
            }
        }

        Result = 0;
        return Result;
    }

    /// <summary>
    /// Brings one saved grid table for the current code into line with its in-memory table. Saved
    /// rows missing from memory are deleted, then each in-memory row is inserted or updated
    /// according to its state column. Returns -1 if the lookup fails and 0 otherwise.
    /// </summary>
    private int SaveGridTable(ref RecordWriter3 writer, string kind)
    {
        // The kind picks one of three in-memory tables. A kind that matches none of them leaves
        // sourceRows null, and the method then stops after the delete pass.
        DataTable sourceRows = null;

        if (kind.Equals(StringTable.ains(1114684731)))
        {
            sourceRows = sourceTable;
        }
        else if (kind.Equals(StringTable.ains(1114770109)))
        {
            sourceRows = primaryItemsTable;
        }
        else if (kind.Equals(StringTable.ains(1114770103)))
        {
            sourceRows = secondaryItemsTable;
        }

        string rowKey;
        string rowState = string.Empty;
        rowKey = string.Empty;
        string itemCode = string.Empty;

        // Saved rows are looked up under the current code text, not lastSavedName. This reuses the
        // recordRepository field, which has to have been assigned already.
        recordRepository.SetSql(StringTable.ains(1114784962));
        recordRepository.AddParameter(StringTable.ains(1114773181), (object)codeEdit2.Text.Trim());
        recordRepository.AddParameter(StringTable.ains(1114667188), (object)kind);

        DataTable tbl = null;

        // A failed lookup returns -1 before this call has queued any command.
        if (recordRepository.Query(StringTable.ains(1114747848), ref tbl, true) > 0)
            return -1;

        if (tbl != null)
        {
            foreach (DataRow rom1 in tbl.Rows)
            {
                string savedKey = ValueConverter.ToText(rom1[StringTable.ains(1114679833)]);

                // Any saved row whose key is not found in the in-memory table is queued for
                // deletion. These deletes are queued ahead of all inserts and updates from this
                // call.
                if (ValueConverter.FindRowIndex(sourceRows, StringTable.ains(1114679833), savedKey) == -1)
                {
                    writer.Begin(RecordWriter3.BatchAction.Delete, StringTable.ains(1114747848));
                    writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)savedKey, string.Empty);
                    writer.EndCommand();
                }
            }
        }

        if (sourceRows == null)
            return 0;

        // mainRowCount is a shared field. It counts every row in the table, including rows whose
        // state matches no branch, and the count becomes the last part of each key.
        mainRowCount = 0;
        foreach (DataRow rom1 in sourceRows.Rows)
        {
            rowState = ValueConverter.ToText(rom1[StringTable.ains(1114638846)]);
            itemCode = ValueConverter.ToText(rom1[StringTable.ains(1114773296)]);
            mainRowCount++;

            // The state column picks the action. The state that grd_Col gives to rows without a
            // key leads to an insert. The state it gives to edited keyed rows leads to a full
            // update, and a third state only replaces the key. Rows in any other state are left
            // alone.
            if (rowState.Equals(StringTable.ains(1114642196)))
            {
                // The key joins the office code, the code, the kind, the item code, the current
                // ticks and the running count with the same separator, so two rows with the same
                // item code still get different keys.
                rowKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + codeEdit2.Text.Trim() + StringTable.ains(1114678098) + kind + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + mainRowCount.ToString();
                writer.Begin(RecordWriter3.BatchAction.Insert, StringTable.ains(1114747848));
                writer.SetValue(StringTable.ains(1114679833), (object)rowKey);
                writer.SetValue(StringTable.ains(1114663675), (object)codeEdit2.Text.Trim());
                writer.SetValue(StringTable.ains(1114773296), (object)ValueConverter.ToText(rom1[StringTable.ains(1114773296)]));
                writer.SetValue(StringTable.ains(1114698715), (object)ValueConverter.ToDecimal(rom1[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114663655), (object)ValueConverter.ToText(rom1[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), (object)ValueConverter.ToDecimal(rom1[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1114637804), (object)ValueConverter.ToDecimal(rom1[StringTable.ains(1114637804)]));
                // The timestamp is taken when the command is queued, and the update branch sets it
                // again in the same way.
                writer.SetValue(StringTable.ains(1114681700), (object)DateTime.Now);
                writer.SetValue(StringTable.ains(1114700248), (object)kind);
                writer.EndCommand();
            }
            else if (rowState.Equals(StringTable.ains(1114642200)))
            {
                // The row is found by the key it had when it was loaded, and that key is then
                // replaced with a freshly built one. A saved row's key therefore changes on every
                // save that updates it.
                rowKey = ValueConverter.ToText(rom1[StringTable.ains(1114679833)]);
                string newKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + codeEdit2.Text.Trim() + StringTable.ains(1114678098) + kind + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + mainRowCount.ToString();
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747848));
                writer.SetValue(StringTable.ains(1114663675), (object)codeEdit2.Text.Trim());
                writer.SetValue(StringTable.ains(1114679833), (object)newKey);
                writer.SetValue(StringTable.ains(1114773296), (object)ValueConverter.ToText(rom1[StringTable.ains(1114773296)]));
                writer.SetValue(StringTable.ains(1114698715), (object)ValueConverter.ToDecimal(rom1[StringTable.ains(1114698715)]));
                writer.SetValue(StringTable.ains(1114663655), (object)ValueConverter.ToText(rom1[StringTable.ains(1114663655)]));
                writer.SetValue(StringTable.ains(1114663786), (object)ValueConverter.ToDecimal(rom1[StringTable.ains(1114663786)]));
                writer.SetValue(StringTable.ains(1114637804), (object)ValueConverter.ToDecimal(rom1[StringTable.ains(1114637804)]));
                writer.SetValue(StringTable.ains(1114681700), (object)DateTime.Now);
                writer.SetValue(StringTable.ains(1114700248), (object)kind);
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)rowKey, string.Empty);
                writer.EndCommand();
            }
            else if (rowState.Equals(StringTable.ains(1114641560)))
            {
                // In this state only the key is rewritten and every other saved column is left as
                // it was.
                rowKey = ValueConverter.ToText(rom1[StringTable.ains(1114679833)]);
                string newKey = AppSettings.OfficeCode + StringTable.ains(1114678098) + codeEdit2.Text.Trim() + StringTable.ains(1114678098) + kind + StringTable.ains(1114678098) + itemCode + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + mainRowCount.ToString();
                writer.Begin(RecordWriter3.BatchAction.Update, StringTable.ains(1114747848));
                writer.SetValue(StringTable.ains(1114679833), (object)newKey);
                writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)rowKey, string.Empty);
                writer.EndCommand();
            }
        }

        return 0;
    }
    #endregion

    #region Buttons
    private void OnSaveClick(object sender, EventArgs e)
    {
        SaveRecord();
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// After the permission check passes, the dialog runs modally. The secondary combo is refilled
    /// afterwards so that entries changed in the dialog appear without reopening the form.
    /// </summary>
    private void OnEditCategoriesClick(object sender, EventArgs e)
    {
        if (!lookupService2.HasAccess(StringTable.ains(1114775210), PermissionChecker.AccessLevel.View, true))
            return;

        CategoryEditForm form = new CategoryEditForm();
        form.ShowDialog();
        comboLoader.FillLfnCombo(secondaryComboEdit);
        ResetModeAndRefresh();
    }

    private void OnEditDetailsClick(object sender, EventArgs e)
    {
        if (!lookupService2.HasAccess(StringTable.ains(1114775207), PermissionChecker.AccessLevel.View, true))
            return;

        // Same pattern as the category editor: once the dialog closes, the other combo is reloaded
        // from its source.
        DetailDialog2 form = new DetailDialog2();
        form.ShowDialog();
        comboLoader.FillLfrCombo(secondaryCombo);
        ResetModeAndRefresh();
    }

    private void OnReportClick(object sender, EventArgs e)
    {
        ReportForm28 form = new ReportForm28();
        form.ShowDialog();
    }

    private void OnBrowsePhotoClick(object sender, EventArgs e)
    {
        // FileName is cleared before the dialog is shown, and the dialog's result is never
        // checked. A cancelled dialog therefore leaves FileName empty, and the current photo is
        // kept.
        openFileDialog.FileName = string.Empty;
        openFileDialog.Title = StringTable.ains(1114775380);
        openFileDialog.Multiselect = false;
        openFileDialog.Filter = StringTable.ains(1114775423);
        openFileDialog.ShowDialog();

        if (!openFileDialog.FileName.Trim().Equals(string.Empty))
        {
            ImageResizer resizer = new ImageResizer();
            string message = string.Empty;
            // The image is resized with a size argument of 300 before it is shown. The message
            // returned through the out parameter is not used.
            photoEdit.Image = resizer.ResizeFile(openFileDialog.FileName, 300, out message);
        }

        ResetModeAndRefresh();
    }

    private void OnClearPhotoClick(object sender, EventArgs e)
    {
        photoEdit.Image = null;
        ResetModeAndRefresh();
    }

    private void OnClearClick(object sender, EventArgs e)
    {
        // Choosing No leaves the form untouched. Choosing Yes clears it, and for a saved record
        // also reloads it.
        if (MessageBox.Show(string.Format(StringTable.ains(1114775396)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            return;

        // In New mode there is no saved record to go back to, so the form is only cleared.
        // Otherwise the last saved record is reloaded, which discards unsaved edits.
        if (editMode == ValueConverter.EditMode.New)
        {
            ResetForm();
            return;
        }

        ResetForm();
        LoadRecord(lastSavedName);
    }
    #endregion

    #region Lines grid
    /// <summary>
    /// Marks a line row as new or changed when one of its cells is edited, so that the save step
    /// knows whether to insert or update it.
    /// </summary>
    private void grd_Col(object sender, CellValueChangedEventArgs e)
    {
        object edit_value = e.Value;
        string goodsno = string.Empty;
        string str = string.Empty;
        string colName = string.Empty;

        try
        {
            // A cell holding null makes ToString throw. The exception is swallowed, the string
            // stays empty, and a row without a readable key is then treated as new.
            colName = e.Column.FieldName;
            goodsno = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)).ToString();
            str = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }

        // The handler writes only to these three columns. Excluding them keeps its own
        // SetRowCellValue calls, which raise this event again, from re-running the state logic.
        if (colName != StringTable.ains(1114679833) && colName != StringTable.ains(1114638846) && colName != StringTable.ains(1114663675))
        {
            // A row with no key has not been saved yet. It is marked with the new-row state, and
            // one other column is filled with the separator string.
            if (goodsno.Equals(string.Empty))
            {
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663675), StringTable.ains(1114678098));
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            else
            {
                // A row that is already new keeps that state, so it is still inserted rather than
                // updated when the record is saved.
                if (!str.Equals(StringTable.ains(1114642196)))
                {
                    itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
        }

        ResetModeAndRefresh();
    }

    /// <summary>
    /// Rejects a line row whose checked cell holds only whitespace. An exactly empty value, or a
    /// cell that cannot be read, is accepted: "" passes but "  " fails with a message.
    /// </summary>
    private void ValidateLinesRow(object sender, ValidateRowEventArgs e)
    {
        string value = string.Empty;

        try
        {
            value = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114770223)).ToString();
        }
        catch (Exception)
        {
            return;
        }

        if (value.Equals(string.Empty))
            return;

        if (value.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            MessageBox.Show(StringTable.ains(1114775346), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
    }

    private void OnLinesInvalidRow(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction stops the grid from showing its own error dialog after ValidateLinesRow has
        // already shown a message.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    /// <summary>
    /// Makes sure the four amount-like columns never show a negative value by writing its absolute
    /// value back into the cell. For example, -5 becomes 5. Null and DBNull cells are skipped
    /// before the conversion.
    /// </summary>
    private void FixNegativeLinesCell(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;

        if (cellValue == null)
            return;

        if (cellValue == DBNull.Value)
            return;

        if (fieldName.Equals(StringTable.ains(1114770398)) || fieldName.Equals(StringTable.ains(1114770377)) || fieldName.Equals(StringTable.ains(1114770372)) || fieldName.Equals(StringTable.ains(1114770431)))
        {
            // Convert.ToDecimal is used directly here, so a cell in these columns that cannot be
            // converted to decimal throws out of this handler.
            decimal number = Convert.ToDecimal(cellValue);

            if (number < decimal.Zero)
            {
                number = Math.Abs(number);
                itemGridView.SetRowCellValue(rowHandle, fieldName, number);
            }
        }
    }

    private void OnDeleteLineClick(object sender, EventArgs e)
    {
        int focusedRow = -1;
        string strTemp = string.Empty;

        try
        {
            // With no row selected, indexing the empty array throws, and so does a null key. Both
            // cases end in the same message without deleting anything.
            focusedRow = itemGridView.GetSelectedRows()[0];
            strTemp = itemGridView.GetRowCellValue(focusedRow, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.ains(1114775498)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            try
            {
                // Unlike the grid saves, this delete runs against the database right away through
                // recordRepository instead of being queued on a writer.
                recordRepository.Begin(QueryRunner.CommandKind.Delete, StringTable.ains(1114747656));
                recordRepository.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), (object)strTemp, string.Empty);

                // The audit entry is written only when Execute returns 0, but the grid row is
                // removed whatever Execute returns. Only an exception keeps the row in the grid.
                if (recordRepository.Execute() == 0)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Delete, codeEdit2.Text, StringTable.ains(1114775485), NoOpHelper.AuditSource.Detail,
                                    PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, AuthorizationToken);
                }

                itemGridView.DeleteRow(focusedRow);
            }
            catch (Exception errMsg)
            {
                MessageBox.Show(string.Format(StringTable.ains(1114689102), errMsg.Message),
                    AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        ResetModeAndRefresh();
    }
    #endregion

    #region Detail grid
    /// <summary>
    /// Keeps a detail row consistent after a cell edit. A new item code refills the row's name,
    /// unit, quantity and price. A new quantity or price recomputes the amount. Every path ends by
    /// recomputing the form totals.
    /// </summary>
    private void OnDetailCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        decimal price, qty;
        string unit, code, rowState;
        decimal amount;
        string name;
        object newValue = e.Value;
        qty = 0;
        price = 0;
        amount = 0;
        name = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        rowState = string.Empty;

        try
        {
            // If the state cell cannot be read, rowState stays empty, so the row counts as not new
            // and may be marked changed below.
            rowState = detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }

        if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))
        {
            code = e.Value.ToString();
            // The value just read from the event is replaced at once with one from currentEntry,
            // and the other fields are filled from the same object.
            code = currentEntry.aumi();
            name = currentEntry.eid();
            unit = currentEntry.eie();
            price = currentEntry.auml();
            // The quantity defaults to 1 and keeps that value if the row's quantity cell cannot be
            // converted.
            qty = decimal.One;

            try
            {
                qty = Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            }
            catch (Exception)
            {
            }

            // The price read from currentEntry is replaced by the unit price for this code and
            // unit in the local currency.
            price = changeTracker.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
            string rowKey = string.Empty;

            if (!rowState.Equals(StringTable.ains(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            // Choosing an item makes the row new and clears its key, so the save step builds a
            // fresh key for it instead of updating a saved one.
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), rowKey);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), name);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), qty);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);

            // The lookup combo used by this grid is reloaded for the chosen code.
            comboLoader.FillRepositoryByQuery(lookupRepositoryCombo, code);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                code = detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
                unit = detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                // The amount uses the absolute quantity. Entering -3 at a unit price of 2.50 gives
                // an amount of 7.50.
                qty = Math.Abs(Convert.ToDecimal(newValue));
                price = changeTracker.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
                amount = price * qty;
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);

                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                // Only the amount is recomputed from the typed price. Unlike the quantity branch,
                // the price is not looked up again.
                price = Math.Abs(Convert.ToDecimal(newValue));
                qty = Math.Abs(Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                amount = price * qty;
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);

                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }

        RecalculateTotals();
    }

    /// <summary>
    /// Re-prices a detail row when its unit is changed by the user. Rows without an item code are
    /// ignored.
    /// </summary>
    private void OnDetailUnitChanged(object sender, CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string focusedField = string.Empty;
        decimal price = 0;

        try
        {
            code = Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            // The result is discarded. An empty or non-numeric quantity reads as 0, so the
            // focused-field read still runs.
            ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            focusedField = detailGridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
            return;

        // OnDetailCellValueChanged writes the unit while the code column is focused, so this check
        // keeps those writes from triggering a second price lookup.
        if (focusedField.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            price = changeTracker.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
            detailGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Sums the amount column of all three in-memory tables and shows the total in the summary
    /// editors. For example, rows worth 10, 5.5 and 0 give 15.5.
    /// </summary>
    private void RecalculateTotals()
    {
        decimal total = 0;

        foreach (DataRow rom1 in sourceTable.Rows)
        {
            total += ValueConverter.ToDecimal(rom1[StringTable.ains(1114637804)]);
        }

        foreach (DataRow rom1 in primaryItemsTable.Rows)
        {
            total += ValueConverter.ToDecimal(rom1[StringTable.ains(1114637804)]);
        }

        foreach (DataRow rom1 in secondaryItemsTable.Rows)
        {
            total += ValueConverter.ToDecimal(rom1[StringTable.ains(1114637804)]);
        }

        noteEditB.EditValue = total;
        noteEditA.EditValue = total;

        // The third editor follows the total only in one mode and only while flagOneCheck is
        // cleared. Otherwise it keeps whatever value it had.
        if (modeGroup.EditValue.ToString().Equals(StringTable.ains(1114674298)) && !flagOneCheck.Checked)
        {
            amountEdit3.EditValue = total;
        }

        ResetModeAndRefresh();
    }

    /// <summary>
    /// Rejects a detail row whose item code or unit is blank after trimming, and sends a key
    /// sequence for each failed check, so a row missing both sends it twice.
    /// </summary>
    private void ValidateDetailRow(object sender, ValidateRowEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;

        try
        {
            code = detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
            unit = detailGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
        }
        catch (Exception)
        {
            return;
        }

        if (code.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.ains(1114641750));
        }

        if (unit.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // This is reset only when the row was accepted.
        if (e.Valid)
            awaitingNewRow = false;
    }

    /// <summary>
    /// Any change to a detail row object recomputes the totals, so added or removed rows are
    /// reflected at once.
    /// </summary>
    private void RefreshOnDetailRowObjectChange(object sender, RowObjectEventArgs e)
    {
        RecalculateTotals();
    }

    private void OnDetailInvalidRow(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction suppresses the grid's default error handling for rows that ValidateDetailRow
        // rejected.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void OnAddRowClick(object sender, EventArgs e)
    {
        AppendDetailRow();
        ResetModeAndRefresh();
    }

    /// <summary>
    /// Adds a new row to the detail grid; its defaults are filled by the grid's InitNewRow handler.
    /// </summary>
    private void AppendDetailRow()
    {
        detailGridView.AddNewRow();
    }

    /// <summary>
    /// Removes the selected detail row from the grid only; nothing is deleted in the database here.
    /// </summary>
    private void OnRemoveRowClick(object sender, EventArgs e)
    {
        int focusedRow = -1;

        try
        {
            focusedRow = detailGridView.GetSelectedRows()[0];
            // The key is read only so that a missing selection or a null key throws and reaches
            // the message below.
            detailGridView.GetRowCellValue(focusedRow, StringTable.ains(1114679833)).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        if (MessageBox.Show(string.Format(StringTable.ains(1114775458)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            detailGridView.DeleteRow(focusedRow);
        }

        // Totals are recomputed even when the user answers No, which leaves them unchanged.
        RecalculateTotals();
    }
    #endregion

    #region Lookups
    /// <summary>
    /// Each lookup handler shows, in its label, the value that editHelper finds for the selected
    /// key.
    /// </summary>
    private void OnFilterLookup5Changed(object sender, EventArgs e)
    {
        lookupLabelL.Text = editHelper.FindIitValue(filterLookup5.EditValue.ToString());
        ResetModeAndRefresh();
    }

    private void OnFilterLookup8Changed(object sender, EventArgs e)
    {
        lookupLabelK.Text = editHelper.FindIitValue(filterLookup8.EditValue.ToString());
        ResetModeAndRefresh();
    }

    private void OnFilterLookup7Changed(object sender, EventArgs e)
    {
        lookupLabelJ.Text = editHelper.FindIitValue(filterLookup7.EditValue.ToString());
        ResetModeAndRefresh();
    }

    private void OnCityLookupChanged(object sender, EventArgs e)
    {
        lookupLabelI.Text = editHelper.FindIitValue(cityLookup.EditValue.ToString());
        ResetModeAndRefresh();
    }

    private void OnFilterLookup4Changed(object sender, EventArgs e)
    {
        lookupLabelG.Text = editHelper.FindIitValue(filterLookup4.EditValue.ToString());
        ResetModeAndRefresh();
    }
    #endregion

    #region Layout
    private void OnGridTabResize(object sender, EventArgs e)
    {
        ArrangeGridLayout();
    }

    /// <summary>
    /// Sizes the grid to fill its tab and lines up four controls just below it. With a tab of 800
    /// by 600 and the grid's top at 40, the grid becomes 774 by 510 and the controls move to a top
    /// of 555.
    /// </summary>
    private void ArrangeGridLayout()
    {
        try
        {
            gridControl.Width = gridTab.Width - 26;
            gridControl.Height = gridTab.Height - (gridControl.Top + 50);
            secondaryButton.Top = gridControl.Top + gridControl.Height + 5;
            actionButton.Top = gridControl.Top + gridControl.Height + 5;
            flagThreeCheck.Top = gridControl.Top + gridControl.Height + 5;
            statusLabel.Top = gridControl.Top + gridControl.Height + 5;
        }
        catch (Exception)
        {
        }
    }

    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Return is turned into a different key sequence, and it is not handled again by the
            // switch below.
            SendKeys.Send(StringTable.ains(1114684991));
        }

        switch (e.KeyCode)
        {
            case Keys.F11:
                // F11 and F12 are marked handled even while their buttons are disabled, so the key
                // goes no further in either case.
                e.Handled = true;
                // F11 saves only while the save button is enabled, which ties the shortcut to the
                // same enabled state as that button.
                if (saveButton.Enabled)
                    OnSaveClick(null, null);
                break;
            case Keys.F12:
                e.Handled = true;
                if (cancelButton.Enabled)
                    OnClearClick(null, null);
                break;
            // Only Ctrl+End closes the form. A plain End key is not marked handled and reaches the
            // focused control.
            case Keys.End:
                if (e.Control)
                {
                    e.Handled = true;
                    OnCloseClick(null, null);
                }
                break;
        }
    }
    #endregion

    #region Markup
    /// <summary>
    /// Sets the result to the base raised by the percentage. A base of 200 with 15 percent gives
    /// 230. A base of zero or less gives 0. Null editor values convert to 0.
    /// </summary>
    private void ApplyMarkup(TextEdit baseEdit, TextEdit percentEdit, TextEdit resultEdit)
    {
        decimal baseValue = Convert.ToDecimal(baseEdit.EditValue);
        decimal percent = Convert.ToDecimal(percentEdit.EditValue);

        if (baseValue > decimal.Zero)
        {
            resultEdit.EditValue = baseValue + baseValue * (percent / 100m);
        }
        else
        {
            resultEdit.EditValue = 0m;
        }

        ResetModeAndRefresh();
    }

    /// <summary>
    /// Does the reverse of ApplyMarkup and derives the percentage from base and result. A base of
    /// 200 and a result of 230 give 230 / 200 * 100 - 100 = 15.
    /// </summary>
    private void ComputeMarkup(TextEdit baseEdit, TextEdit percentEdit, TextEdit resultEdit)
    {
        decimal baseValue = Convert.ToDecimal(baseEdit.EditValue);
        decimal resultValue = Convert.ToDecimal(resultEdit.EditValue);

        if (baseValue > decimal.Zero)
        {
            percentEdit.EditValue = resultValue / baseValue * 100m - 100m;
        }
        else
        {
            // With no positive base there is no ratio to take. The percentage becomes 0, and the
            // result is written back as a decimal, which turns a null into 0.
            percentEdit.EditValue = 0m;
            resultEdit.EditValue = resultValue;
        }

        ResetModeAndRefresh();
    }
    #endregion

    #region Form
    private void OnFormShown(object sender, EventArgs e)
    {
        // WarnPendingEdit runs before activeTabKind is set to Ready at the end of this method, so
        // it sees the value that was set before the form was shown.
        WarnPendingEdit();

        // Item rows are loaded only for an existing record. New mode starts with empty grids.
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View)
        {
            // Grids are sized only after the rows are loaded, and the layout is refreshed before
            // the mode state is reset.
            LoadItemRows();
        }

        RefreshModeLayout();
        ArrangeGridLayout();
        ResetModeAndRefresh();
        activeTabKind = ValueConverter.EditMode.Ready;
    }

    /// <summary>
    /// Shows a notice and builds the summary table only when both the form mode and activeTabKind
    /// are Edit.
    /// </summary>
    private void WarnPendingEdit()
    {
        if (editMode == ValueConverter.EditMode.Edit && activeTabKind == ValueConverter.EditMode.Edit)
        {
            MessageBox.Show(StringTable.ains(1114784950), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            BuildSummaryTable();
        }
    }
    #endregion
}
