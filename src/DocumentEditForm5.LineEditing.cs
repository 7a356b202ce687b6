/*
 * Lets the user edit the line items of a document in a grid and keeps each row's cell values in
 * order. The edit and detail handlers read the selected grid row into locals inside a try block,
 * so a missing selection or a null cell stops the reading and leaves the remaining locals at their
 * defaults. An empty item code then shows a message and ends the handler. The save handler passes
 * the row to an editor record and, only when the editor reports Saved, writes the edited values
 * back into the same row. Other handlers adjust the discount column, correct negative or zero cell
 * values, and look up values through database queries.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm5 : XtraForm
{
    /// <summary>
    /// Builds an editor record from the selected grid row and the form's header controls, then
    /// copies the edited name, quantity and eight amounts back into that row when the editor is
    /// saved.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e)
    {
        EntryRecord record;
        var rowIndex = -1;
        var kodeBarang = string.Empty;
        var label = string.Empty;
        var item = string.Empty;
        var code = string.Empty;
        var name = string.Empty;
        string note;
        decimal quantity = default(decimal);
        decimal p1 = default(decimal);
        decimal p2 = default(decimal);
        decimal p3 = default(decimal);
        decimal p4 = default(decimal);
        decimal p5 = default(decimal);
        decimal p6 = default(decimal);
        decimal p7 = default(decimal);
        decimal p8 = default(decimal);
        decimal p9 = default(decimal);
        note = string.Empty;
        try
        {
            // With no selected row the returned array is empty and indexing it throws; the catch
            // below then leaves kodeBarang empty, so the guard after the try block stops the
            // handler.
            rowIndex = itemGridView.GetSelectedRows()[0];
            kodeBarang = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114663675)).ToString();
            label = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114679833)).ToString();
            item = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114682231)).ToString();
            code = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114645252)).ToString();
            name = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114663655)).ToString();
            quantity = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114698715)));
            p1 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114760780)));
            p2 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114760946)));
            p3 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114760883)));
            p4 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114761076)));
            p5 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114663786)));
            p6 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114637804)));
            p8 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1115372093)));
            // p8 is read before p7. An empty amount cell reads as 0, so p7 and note are still
            // read.
            p7 = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114760759)));
            note = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114887174)).ToString();
        }
        catch (Exception)
        {
        }
        // This one check covers both a missing selection and a row whose code cell is null,
        // because either exception happens before kodeBarang is assigned.
        if (kodeBarang.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        record = new EntryRecord(label, kodeBarang, actionCombo.EditValue.ToString());
        record.SetOwner(defaultOwner);
        record.SetUnit(defaultUnit);
        record.SetCode(code);
        record.SetItem(item);
        record.SetStatus(statusCombo.EditValue.ToString());
        record.SetHeaderQuantity(Convert.ToDecimal(quantityEdit.EditValue));
        record.SetCustomer(customerLookup.EditValue.ToString());
        record.SetName(name);
        record.SetLineQuantity(quantity);
        record.SetAmount1(p1);
        record.SetAmount2(p2);
        record.SetAmount3(p3);
        record.SetAmount4(p4);
        record.SetExtraAmount(p9);
        record.SetAmount5(p5);
        record.SetAmount6(p6);
        record.SetAmount7(p7);
        record.SetAmount8(p8);
        record.SetNote(note);
        // Only name, line quantity and amounts 1 to 8 are written back; label, item, code and note
        // in the row keep their earlier values even if the editor changed them.
        if (record.ShowEditor() == EntryRecord.EditResult.Saved)
        {
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114663655), record.GetName());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114698715), record.GetLineQuantity());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114760780), record.GetAmount1());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114760946), record.GetAmount2());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114760883), record.GetAmount3());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114761076), record.GetAmount4());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114663786), record.GetAmount5());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114637804), record.GetAmount6());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1114760759), record.GetAmount7());
            itemGridView.SetRowCellValue(rowIndex, StringTable.Get(1115372093), record.GetAmount8());
            // Refreshing after all the cell writes makes the grid show the new values together.
            itemGridView.RefreshData();
        }
    }

    /// <summary>
    /// Sets the discount column and the discount editor from the chosen action: the first action
    /// shows the column and locks the editor, the second hides the column and unlocks the editor,
    /// and any other text hides and locks both.
    /// </summary>
    private void OnActionChanged(object sender, EventArgs e)
    {
        if (actionCombo.Text.Equals(StringTable.Get(1115022791)))
        {
            // The discount column is placed right after the anchor column, so an anchor at visible
            // index 3 puts discount at 4; giving a grid column a visible index of zero or more
            // also makes it visible.
            var rowIndex = anchorColumn.VisibleIndex;
            colDiscount.VisibleIndex = rowIndex + 1;
            discountEdit.Enabled = false;
        }
        else if (actionCombo.Text.Equals(StringTable.Get(1114841010)))
        {
            colDiscount.Visible = false;
            discountEdit.Enabled = true;
        }
        else
        {
            colDiscount.Visible = false;
            discountEdit.Enabled = false;
        }
    }

    private void OnReloadClick(object sender, EventArgs e)
    {
        // Totals are recalculated before the workflow state is reset.
        RecalculateTotals();
        ResetWorkflowState();
    }

    /// <summary>
    /// For a new document, returns the picked calendar day combined with the current clock time, so
    /// a pick of 5 March at 00:00 made at 14:22:07 gives 5 March 14:22:07; in any other mode,
    /// returns the edit's full value unchanged.
    /// </summary>
    private DateTime GetSelectedDate()
    {
        DateTime time;
        if (dateMode == ValueConverter.EditMode.mode_baru)
        {
            time = new DateTime(documentDateEdit.DateTime.Year, documentDateEdit.DateTime.Month, documentDateEdit.DateTime.Day,
                DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        }
        else
        {
            time = documentDateEdit.DateTime;
        }
        return time;
    }

    /// <summary>
    /// Runs the catalog query for one item code on the form's shared catalogService. If several
    /// rows come back, the last one wins; with no rows, the result is an empty string.
    /// </summary>
    private string LookupDescription(string kodeBarang)
    {
        catalogService.SetCommand(StringTable.Get(1115457592));
        catalogService.AddParameter(StringTable.Get(1114698231), kodeBarang);
        DataTable table = null;
        var str = string.Empty;
        catalogService.Fill(StringTable.Get(1114678444), ref table, true);
        foreach (DataRow row in table.Rows)
        {
            str = ValueConverter.ToText(row[StringTable.Get(1114687429)]);
        }
        return str;
    }

    private void OnFilterTextChanged(object sender, EventArgs e)
    {
        documentNumberEdit.Text.Trim().Equals(documentNumber);
    }

    /// <summary>
    /// Corrects a cell's value in place: the quantity column and two amount columns are never left
    /// negative, and in one application mode a quantity of zero becomes one.
    /// </summary>
    private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        decimal num;
        var kolom = e.Column.FieldName;
        var cellValue = e.CellValue;
        var rowHandle = e.RowHandle;
        // Null and DBNull cells are left alone, because Convert.ToDecimal below would fail or give
        // a misleading zero for them.
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == DBNull.Value)
        {
            return;
        }
        if (kolom.Equals(StringTable.Get(1114698715)))
        {
            num = Convert.ToDecimal(cellValue);
            if (num <= decimal.Zero)
            {
                // In this mode, zero becomes one and is written back. A negative value is written
                // unchanged here and then made positive by the check below, so -3 ends as 3.
                if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
                {
                    if (num == decimal.Zero)
                    {
                        num = decimal.One;
                    }
                    itemGridView.SetRowCellValue(rowHandle, kolom, num);
                }
                // Outside that mode, zero stays zero and only negatives are corrected, so -2
                // becomes 2.
                if (num < decimal.Zero)
                {
                    num = Math.Abs(num);
                    itemGridView.SetRowCellValue(rowHandle, kolom, num);
                }
            }
        }
        else if (kolom.Equals(StringTable.Get(1114663786)) || kolom.Equals(StringTable.Get(1114760780)))
        {
            var num2 = Convert.ToDecimal(cellValue);
            if (num2 < decimal.Zero)
            {
                num2 = Math.Abs(num2);
                itemGridView.SetRowCellValue(rowHandle, kolom, num2);
            }
        }
    }

    /// <summary>
    /// Rows with a negative handle, which the grid uses for special rows such as the new-item row,
    /// allow editing of the item code; ordinary data rows lock it so an existing line cannot change
    /// item.
    /// </summary>
    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            colItemCode.OptionsColumn.AllowEdit = true;
        }
        else
        {
            colItemCode.OptionsColumn.AllowEdit = false;
        }
    }

    private void OnPlaceholderClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Looks up the conversion factor between the two units and multiplies it by the quantity, so a
    /// factor of 12 and a quantity of 3 give 36. With no matching row the factor stays zero and the
    /// result is 0. If several rows come back, the last one's factor is used.
    /// </summary>
    public decimal CalculateAmount(string satuanBarang, string satuanDetil, decimal kuantitas)
    {
        new RecordWriter3();
        // A new runner is made for each call, unlike LookupDescription, which reuses the shared
        // catalogService.
        var runner = new QueryRunner(ConfigValues.Session);
        runner.SetCommand(StringTable.Get(1115388032));
        runner.AddParameter(StringTable.Get(1114667153), satuanBarang);
        runner.AddParameter(StringTable.Get(1114790467), satuanDetil);
        DataTable table = null;
        runner.Fill(StringTable.Get(1114678444), ref table, true);
        var num = decimal.Zero;
        foreach (DataRow row in table.Rows)
        {
            num = ValueConverter.ToDecimal(row[StringTable.Get(1114783266)]);
        }
        return num*kuantitas;
    }

    /// <summary>
    /// Opens the detail dialog for the selected grid row. The dialog receives the line amount and
    /// the form's shared extras and balance tables, and the workflow state is reset only if the
    /// dialog reports a save.
    /// </summary>
    private void OnOpenDetail(object sender, EventArgs e)
    {
        var rowIndex = -1;
        var kodeBarang = string.Empty;
        var kind = string.Empty;
        var other = string.Empty;
        var label = string.Empty;
        var extra = string.Empty;
        decimal quantity = default(decimal);
        decimal price = default(decimal);
        try
        {
            rowIndex = itemGridView.GetSelectedRows()[0];
            kodeBarang = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114663675)).ToString();
            label = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114679833)).ToString();
            extra = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114887505)).ToString();
            itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114663655)).ToString();
            kind = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114769599)).ToString();
            // An empty quantity or price cell reads as 0, so other and price are still read.
            quantity = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114698715)));
            other = itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1114638846)).ToString();
            price = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(rowIndex, StringTable.Get(1115372093)));
        }
        catch (Exception)
        {
        }
        if (kodeBarang.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377273)), AppInfo.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // Rows of this kind are refused with their own message before any dialog is built.
        if (kind.Equals(StringTable.Get(1114674954)))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115377172)), AppInfo.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The line amount passed to the dialog is price times quantity, for example 2.5 × 4 = 10;
        // a missing cell read as 0 makes the amount 0.
        var amount = price*quantity;
        var dialog = new DetailDialog(kodeBarang, label, extra, null, documentNumber, amount, defaultUnit, other,
            extrasTable, balanceTable);
        dialog.SetDocumentType(typeCombo.Text);
        // ShowDialog is modal, so IsSaved is checked only after the user closes the dialog.
        dialog.ShowDialog();
        if (dialog.IsSaved())
        {
            ResetWorkflowState();
        }
    }

    /// <summary>
    /// The designer's components are disposed only on an explicit dispose, never from a finalizer;
    /// the base form is disposed in both cases.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
