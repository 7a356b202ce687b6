/*
 * Keeps amounts in several grids and two editors from going negative, gates edits to a lookup
 * code, and keeps the add button and the amount field in step with the current selection. Six
 * cell-edit handlers read the edited cell's column and row. For a small set of columns, they turn
 * a negative decimal into its absolute value and write it back to their own view. The two editor
 * handlers and the unit handler write a value first and then call RecalculateTotals, so the totals
 * see the updated value. ValidateLookupCellChange reports its outcome through the shared
 * matchFound field, and both focused-row handlers drive the same addButton.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// function NormalizeMainAmounts
    /// nilai dibawah 0 convert ke absolute value
    /// </summary>
    private void NormalizeMainAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        String kolom = e.Column.FieldName;
        int baris = e.RowHandle;
        object cellValue = e.CellValue;
        // Null and DBNull cells are skipped before conversion, because Convert.ToDecimal returns
        // zero for null and throws on DBNull.
        if (cellValue == null) return;
        if (cellValue == DBNull.Value) return;

        // Only the two columns fetched from StringTable are normalized; any other column passes
        // through this handler unchanged.
        if (kolom.Equals(StringTable.Get(1114770185)) || kolom.Equals(StringTable.Get(1114770291)))
        {
            decimal nilai;
            nilai = new decimal();
            // Convert.ToDecimal accepts any IConvertible cell value, so a numeric string such as
            // "-3" converts as well as a decimal does.
            nilai = Convert.ToDecimal(cellValue);
            // Only negatives are written back; for example, -12.5 becomes 12.5. Zero and positive
            // values cause no SetRowCellValue call, so no extra change is raised.
            if (nilai < 0)
            {
                nilai = Math.Abs(nilai);
                mainView.SetRowCellValue(baris, kolom, nilai);
            }
        }
    }

    /// <summary>
    /// function NormalizeSecondaryAmounts
    /// nilai dibawah 0 convert ke absolute value
    /// </summary>
    private void NormalizeSecondaryAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        String kolom = e.Column.FieldName;
        int baris = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null) return;
        if (cellValue == DBNull.Value) return;

        // Only one column is checked here, while NormalizeMainAmounts handles two.
        if (kolom.Equals(StringTable.Get(1114770291)))
        {
            decimal nilai;
            nilai = new decimal();
            nilai = Convert.ToDecimal(cellValue);
            if (nilai < 0)
            {
                nilai = Math.Abs(nilai);
                itemDetailView.SetRowCellValue(baris, kolom, nilai);
            }
        }
    }

    /// <summary>
    /// function NormalizeSummaryAmounts
    /// nilai dibawah 0 convert ke absolute value
    /// </summary>
    private void NormalizeSummaryAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        String kolom = e.Column.FieldName;
        int baris = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null) return;
        if (cellValue == DBNull.Value) return;

        // The same two columns are checked by the Balance and Totals handlers, but each writes to
        // its own view.
        if (kolom.Equals(StringTable.Get(1114698715)) || kolom.Equals(StringTable.Get(1114663786)))
        {
            decimal nilai;
            nilai = new decimal();
            nilai = Convert.ToDecimal(cellValue);
            if (nilai < 0)
            {
                nilai = Math.Abs(nilai);
                pendingGridView.SetRowCellValue(baris, kolom, nilai);
            }
        }
    }

    /// <summary>
    /// function NormalizeBalanceAmounts
    /// nilai dibawah 0 convert ke absolute value
    /// </summary>
    private void NormalizeBalanceAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        String kolom = e.Column.FieldName;
        int baris = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null) return;
        if (cellValue == DBNull.Value) return;

        if (kolom.Equals(StringTable.Get(1114698715)) || kolom.Equals(StringTable.Get(1114663786)))
        {
            decimal nilai;
            nilai = new decimal();
            nilai = Convert.ToDecimal(cellValue);
            if (nilai < 0)
            {
                nilai = Math.Abs(nilai);
                balanceView.SetRowCellValue(baris, kolom, nilai);
            }
        }
    }

    /// <summary>
    /// function NormalizeTotalsAmounts
    /// nilai dibawah 0 convert ke absolute value
    /// </summary>
    private void NormalizeTotalsAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        String kolom = e.Column.FieldName;
        int baris = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null) return;
        if (cellValue == DBNull.Value) return;

        if (kolom.Equals(StringTable.Get(1114698715)) || kolom.Equals(StringTable.Get(1114663786)))
        {
            decimal nilai;
            nilai = new decimal();
            nilai = Convert.ToDecimal(cellValue);
            if (nilai < 0)
            {
                nilai = Math.Abs(nilai);
                componentGridView.SetRowCellValue(baris, kolom, nilai);
            }
        }
    }

    /// <summary>
    /// function NormalizeDetailAmounts
    /// nilai dibawah 0 convert ke absolute value
    /// </summary>
    private void NormalizeDetailAmounts(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        String kolom = e.Column.FieldName;
        int baris = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null) return;
        if (cellValue == DBNull.Value) return;

        // Five columns are normalized in detailGrid, more than in any other view here.
        if (kolom.Equals(StringTable.Get(1114698715)) || kolom.Equals(StringTable.Get(1114770398)) || kolom.Equals(StringTable.Get(1114770377)) || kolom.Equals(StringTable.Get(1114770372)) || kolom.Equals(StringTable.Get(1114770431)))
        {
            decimal nilai;
            nilai = new decimal();
            nilai = Convert.ToDecimal(cellValue);
            if (nilai < 0)
            {
                nilai = Math.Abs(nilai);
                detailGrid.SetRowCellValue(baris, kolom, nilai);
            }
        }
    }

    /// <summary>
    /// function MakeEndAmountPositive
    /// nilai dibawah 0 convert ke absolute value
    /// </summary>
    private void MakeEndAmountPositive(object sender, EventArgs e)
    {
        decimal cashback;

        // A null EditValue converts to zero. The value is written back even when it is already
        // positive, so the editor always holds a decimal afterwards.
        cashback = Convert.ToDecimal(copyQuantityEdit.EditValue);
        cashback = Math.Abs(cashback);

        copyQuantityEdit.EditValue = cashback;

        // Totals are recomputed only after the editor holds the positive value, so they never use
        // the negative input.
        RecalculateTotals();
    }

    /// <summary>
    /// function MakeStartAmountPositive
    /// Convert ke nilai absolute value
    /// </summary>
    private void MakeStartAmountPositive(object sender, EventArgs e)
    {
        decimal disc1;

        // Same pattern as MakeEndAmountPositive, applied to copyGrossEdit.
        disc1 = Convert.ToDecimal(copyGrossEdit.EditValue);
        disc1 = Math.Abs(disc1);

        copyGrossEdit.EditValue = disc1;

        RecalculateTotals();
    }

    /// <summary>
    /// function ValidateLookupCellChange
    /// cek hak akses dan pemakaian kode sebelum kode diubah
    /// </summary>
    private void ValidateLookupCellChange(object sender, CellValueChangedEventArgs e)
    {
        String kodeLama = String.Empty;
        String kodeBaru = String.Empty;
        String kolom = String.Empty;
        try
        {
            // If either read throws, kodeLama and kolom stay empty, the column check below fails
            // and the handler does nothing.
            kodeLama = Convert.ToString(lookupView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
            kolom = lookupView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }
        if (kolom.Equals(StringTable.Get(1114663655)))
        {
            kodeBaru = e.Value.ToString();
            // The check runs only in Edit or Copy mode and only when the code actually changed;
            // any other mode leaves matchFound untouched.
            if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.Copy)
            {
                if (kodeLama != kodeBaru)
                {
                    // Without edit access, matchFound is set false and focus jumps to another
                    // column, so callers reading matchFound see a rejected change.
                    if (!permissionChecker.HasAccess(StringTable.Get(1114774287), PermissionChecker.AccessLevel.Edit, true))
                    {
                        matchFound = false;
                        lookupView.FocusedColumn = lookupView.Columns.ColumnByFieldName(StringTable.Get(1114770329));
                        return;
                    }
                    // When CountUsages reports zero uses of the old code, focus also moves away.
                    // In either outcome of this check, matchFound ends true.
                    if (priceCalculator.CountUsages(titleEdit.Text.ToString(), kodeLama, true) == 0)
                    {
                        matchFound = true;
                        lookupView.FocusedColumn = lookupView.Columns.ColumnByFieldName(StringTable.Get(1114770329));
                        return;
                    }
                    matchFound = true;
                }
            }
        }
    }

    /// <summary>
    /// function NoOpHandler
    /// </summary>
    private void NoOpHandler(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// function UpdateSaveButtonForMainView
    /// aktifkan tombol bila baris terpilih berisi nilai
    /// </summary>
    private void UpdateSaveButtonForMainView(object sender, FocusedRowChangedEventArgs e)
    {
        // The defaults -1 and empty are kept when no row is selected (indexing an empty array
        // throws) or when the cell is null (ToString throws). Both cases leave the button
        // disabled.
        int nrow = -1;
        String rrow = String.Empty;
        try
        {
            nrow = mainView.GetSelectedRows()[0];
            rrow = mainView.GetRowCellValue(nrow, StringTable.Get(1114663675)).ToString();
        }
        catch (Exception ex)
        {
        }
        // A selected row whose checked cell is empty disables the button, just like having no
        // selection.
        if (rrow.Equals(String.Empty))
        {
            addButton.Enabled = false;
        }
        else
        {
            addButton.Enabled = true;
        }
    }

    /// <summary>
    /// function UpdateSaveButtonForMasterView
    /// aktifkan tombol bila baris terpilih berisi nilai
    /// </summary>
    private void UpdateSaveButtonForMasterView(object sender, FocusedRowChangedEventArgs e)
    {
        int nrow = -1;
        String rrow = String.Empty;
        try
        {
            // This reads costGrid but drives the same addButton as the main view handler, so
            // whichever view changed focus last decides its state.
            nrow = costGrid.GetSelectedRows()[0];
            rrow = costGrid.GetRowCellValue(nrow, StringTable.Get(1114663675)).ToString();
        }
        catch (Exception ex)
        {
        }
        if (rrow.Equals(String.Empty))
        {
            addButton.Enabled = false;
        }
        else
        {
            addButton.Enabled = true;
        }
    }

    /// <summary>
    /// function OnUnitChanged
    /// set nilai dan status AmountText
    /// </summary>
    private void OnUnitChanged(object sender, EventArgs e)
    {
        // The mapped status code decides whether the amount is free to edit or fixed by a rate.
        String Item = UiHelper.MapStatusCode(UnitCombo.Text);
        AmountText.EditValue = UiHelper.GetFixedRate(Item, amount);
        // With no mapped code, the user may type the amount and the field resets to the amount
        // field. Otherwise the field is locked to GetFixedRate's result.
        if (String.IsNullOrEmpty(Item))
        {
            AmountText.Enabled = true;
            AmountText.EditValue = amount;
        }
        else
        {
            AmountText.Enabled = false;
            AmountText.EditValue = UiHelper.GetFixedRate(Item, amount);
        }
        // Totals are recomputed after AmountText has its final value and enabled state.
        RecalculateTotals();
    }

    /// <summary>
    /// function OnRefreshRequested
    /// hitung ulang total
    /// </summary>
    private void OnRefreshRequested(object sender, EventArgs e)
    {
        RecalculateTotals();
    }

    /// <summary>
    /// function OnRecalculateRequested
    /// hitung ulang total
    /// </summary>
    private void OnRecalculateRequested(object sender, EventArgs e)
    {
        RecalculateTotals();
    }

    /// <summary>
    /// function Dispose
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Child components are released only when disposing is true, while base.Dispose runs in
        // both cases.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
