/*
 * Event handlers for an invoice form's grid and header fields, sharing form-level state such as
 * the cached account, the unit and quantity captions and the hasChanges flag. Clicking one amount
 * column opens an AmountDialog seeded from the row; the accepted text and amount are written back
 * with a margin from balanceCalculator, then totals are recalculated. Other handlers turn negative
 * amounts positive when a cell editor opens and block an account change while the grid holds rows.
 * CacheCategory must store the accepted account before ValidateCategoryChange can restore it.
 * ComputeAmount multiplies a queried rate by a quantity.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
    private void HandleRowCellClick(object sender, RowCellClickEventArgs e)
    {
        string fieldName;
        string strValue = string.Empty;
        decimal countQty = 0;
        decimal receiveQty = 0;

        // If the click has no column, reading its field name throws; the catch leaves the name
        // empty and the method returns.
        try
        {
            fieldName = e.Column.FieldName;
        }
        catch (Exception)
        {
            fieldName = String.Empty;
        }

        if (String.IsNullOrEmpty(fieldName))
        {
            return;
        }

        // Only this column opens the dialog. It is also the received amount read below and written
        // back on acceptance.
        if (fieldName == StringTable.Get(1114760759))
        {
            // An empty or unconvertible amount cell reads as 0. A missing text cell skips the
            // remaining reads, and the dialog opens with whatever was read before, or the defaults.
            try
            {
                strValue = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                countQty = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                receiveQty = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                decimal marginQty = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115372079)));
            }
            catch (Exception)
            {
            }

            AmountDialog msgInput = new AmountDialog();
            msgInput.SetValue(strValue);
            // The text and decimal overloads of SetValue seed the dialog's two inputs separately.
            msgInput.SetValue(receiveQty);
            msgInput.IsDecimal = true;

            // Only a result of 1 writes anything back; any other result leaves the row untouched.
            if (msgInput.ShowInput() == 1)
            {
                strValue = msgInput.GetText();
                receiveQty = msgInput.GetDecimalValue();

                // The margin uses the count read from the row and the newly entered amount and
                // text, so it is computed before any cell is overwritten.
                decimal amount = balanceCalculator.CalculateMargin(countQty, receiveQty, strValue);

                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), strValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), receiveQty);
                // The same received amount goes into a second column, so both columns hold the
                // same value after the edit.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372079), receiveQty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), amount);
                this.RecalculateTotals();
            }
        }
    }

    private void OnAmountChanged(object sender, EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0, so the dialog opens with 0.
        decimal amount = Convert.ToDecimal(amountBox.EditValue);

        AmountDialog msgInput = new AmountDialog();
        msgInput.SetValue(currencyCode2);
        msgInput.SetValue(amount);

        if (msgInput.ShowInput() == 1)
        {
            currencyCode2 = msgInput.GetText();
            amountBox.EditValue = msgInput.GetDecimalValue();
            // Passing nulls reruns the quantity handler's recalculation after the amount box has
            // been updated.
            HandleQuantityChanged(null, null);
        }
    }

    private void OnRefreshClicked(object sender, EventArgs e)
    {
        this.RecalculateTotals();
        this.RecalculateDocument();
    }

    private void CheckSearchMatch(object sender, EventArgs e)
    {
        searchBox.Text.Trim().Equals(defaultUnit);
    }

    private void ValidateCategoryChange(object sender, CancelEventArgs e)
    {
        // accountCode holds the value stored by CacheCategory. An unchanged value, or a grid with
        // no bound table, lets validation pass.
        if (accountCode.Equals(Convert.ToString(accountLookup.EditValue)))
        {
            return;
        }

        DataTable dt = (DataTable)dataGrid.DataSource;
        if (dt == null)
        {
            return;
        }
        if (dt.Rows.Count > 0)
        {
            // Once lines exist, the account cannot change. The old value is put back and e.Cancel
            // keeps focus in the lookup.
            MessageBox.Show(StringTable.Get(1115460427), AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            accountLookup.EditValue = accountCode;
            e.Cancel = true;
            return;
        }
    }

    private void CacheCategory(object sender, EventArgs e)
    {
        accountCode = Convert.ToString(accountLookup.EditValue);
    }

    private void ResolveCode(string code)
    {
        string name = allocationService.GetFirstNameFor(code);
        // An empty name falls back to captionUnitAlt.
        if (name != string.Empty)
        {
            captionUnit = name;
            return;
        }
        captionUnit = captionUnitAlt;
    }

    private void UpdateColumnEditability(object sender, FocusedRowChangedEventArgs e)
    {
        // Negative handles cover rows such as the grid's new-item row, so this column can be
        // filled there but is read-only on existing rows.
        if (e.FocusedRowHandle < 0)
        {
            editableColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        editableColumn.OptionsColumn.AllowEdit = false;
    }

    private void NormalizeCellValues(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;

        object cellValue = e.CellValue;

        // Empty cells are left unchanged.
        if (cellValue == null) {
            return;
        }

        if (cellValue == DBNull.Value) {
            return;
        }

        if (fieldName.Equals(StringTable.Get(1114698715)))
        {
            decimal dQty = 0;
            dQty = Convert.ToDecimal(cellValue);

            // In the matching mode, 0 becomes 1 and is written back. A negative value passes
            // through that write unchanged, then becomes positive below. In any other mode, 0
            // stays 0 and -3 becomes 3.
            if (dQty <= 0) {

                if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
                {
                    if (dQty == 0) {
                        dQty = 1;
                    }

                    gridView.SetRowCellValue(rowHandle, fieldName, dQty);
                }

                if (dQty < 0) {

                    dQty = Math.Abs(dQty);
                    gridView.SetRowCellValue(rowHandle, fieldName, dQty);
                    return;
                }
            }
        }
        else if (fieldName.Equals(StringTable.Get(1114663786)) ||
            fieldName.Equals(StringTable.Get(1114760780)) ||
            fieldName.Equals(StringTable.Get(1114760759)))
        {
            decimal dValue = 0;
            dValue = Convert.ToDecimal(cellValue);

            // For these three columns only a negative value is changed: -12.5 becomes 12.5, and
            // zero stays as it is.
            if (dValue < 0) {
                dValue = Math.Abs(dValue);
                gridView.SetRowCellValue(rowHandle, fieldName, dValue);
            }
        }
    }

    private void OnFieldChanged(object sender, EventArgs e)
    {
        // The balance is recalculated before the form is marked as changed.
        RecalculateBalance(null, null);
        hasChanges = true;
    }

    private void OnEditNoteClicked(object sender, EventArgs e)
    {
        CodeDialog dialog = new CodeDialog(StringTable.Get(1115435495), captionQty, currencyBox.EditValue.ToString(), accountLookup.EditValue.ToString());
        if (dialog.ShowInput() == 1)
        {
            // Only an accepted dialog replaces the caption, refreshes the document and marks the
            // form changed.
            captionQty = dialog.GetValue();
            this.RecalculateDocument();
            hasChanges = true;
        }
    }

    public decimal ComputeAmount(string code, string unit, decimal quantity)
    {
        new RecordWriter3();
        QueryRunner runner = new QueryRunner(ConfigValues.Connection);
        runner.SetCommand(StringTable.Get(1115388032));
        runner.AddParameter(StringTable.Get(1114667153), code);
        runner.AddParameter(StringTable.Get(1114790467), unit);
        DataTable dt = null;
        runner.FillTable(StringTable.Get(1114678444), ref dt, true);

        decimal rate = 0;
        // When several rows match, the last row's rate wins. With no rows the rate stays 0, so the
        // result is 0. For example, a rate of 2.5 and a quantity of 4 give 10.
        foreach (DataRow row in dt.Rows)
        {
            rate = ValueConverter.ToDecimal(row[StringTable.Get(1114783266)]);
        }
        return rate * quantity;
    }

    protected override void Dispose(bool disposing)
    {
        // The designer-created components container is released only on an explicit dispose, not
        // on finalization.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
