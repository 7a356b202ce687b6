/*
 * Event handlers for an edit form that keep amounts and grid quantities non-negative, recompute
 * totals after inputs change, and gate edits to the item code cell in the items grid. Amount
 * editors and quantity cells are overwritten with their absolute value, and most handlers then
 * call RecalculateTotals. The code check spans two handlers that share the skipNextValidation
 * flag: ValidateCodeOnCellChange sets or clears it, and ValidateEditorOnLeave consumes it to
 * accept or reject the edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

public sealed partial class RecordEditForm4 : XtraForm
{
    void ClosingEditValueChanged(object sender, EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0, so an empty editor ends up holding 0.
        decimal amount = Convert.ToDecimal(adjustmentEdit.EditValue);
        amount = Math.Abs(amount);
        // The sign is dropped before totals are recomputed, so -12.50 is stored and totalled as
        // 12.50.
        adjustmentEdit.EditValue = amount;
        RecalculateTotals();
    }

    void OpeningEditValueChanged(object sender, EventArgs e)
    {
        decimal amount = Convert.ToDecimal(amountEdit2.EditValue);
        amount = Math.Abs(amount);
        amountEdit2.EditValue = amount;
        RecalculateTotals();

    }

    void HandleRecalculate(object sender, EventArgs e)
    {
        RecalculateTotals();
    }


    /// <summary>
    /// Null and DBNull cells return early because Convert.ToDecimal cannot convert DBNull. Only the
    /// Qty_Pcs and Qty_Kgs columns are changed; a value of -3 is written back to the detail grid as
    /// 3.
    /// </summary>
    private void FixNegativeDetailCell(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldname = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object CellValue = e.CellValue;
        if (CellValue == null)
        {
            return;
        }
        if (CellValue == DBNull.Value)
        {
            return;
        }

        if (fieldname.Equals("Qty_Pcs") || fieldname.Equals("Qty_Kgs"))
        {
            decimal cash = 0;
            cash = Convert.ToDecimal(CellValue);
            if (cash < 0)
            {
                cash = Math.Abs(cash);
                detailGridView.SetRowCellValue(rowHandle, fieldname, cash);
            }
        }


    }

    /// <summary>
    /// Same rule as FixNegativeDetailCell, applied to the entries grid.
    /// </summary>
    private void FixNegativeReserveCell(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldname = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object CellValue = e.CellValue;
        if (CellValue == null)
        {
            return;
        }
        if (CellValue == DBNull.Value)
        {
            return;
        }

        if (fieldname.Equals("Qty_Pcs") || fieldname.Equals("Qty_Kgs"))
        {
            decimal cash = 0;
            cash = Convert.ToDecimal(CellValue);
            if (cash < 0)
            {
                cash = Math.Abs(cash);
                entriesGridView.SetRowCellValue(rowHandle, fieldname, cash);
            }
        }

    }

    /// <summary>
    /// Same rule again, applied to the balance grid.
    /// </summary>
    void FixNegativeBalanceCell(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldname = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object CellValue = e.CellValue;
        if (CellValue == null)
        {
            return;
        }
        if (CellValue == DBNull.Value)
        {
            return;
        }

        if (fieldname.Equals("Qty_Pcs") || fieldname.Equals("Qty_Kgs"))
        {
            decimal cash = 0;
            cash = Convert.ToDecimal(CellValue);
            if (cash < 0)
            {
                cash = Math.Abs(cash);
                balanceGridView.SetRowCellValue(rowHandle, fieldname, cash);
            }
        }
    }

    private void ValidateCodeOnCellChange(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string iCode = string.Empty;
        string valColumn = string.Empty;
        string fieldName = string.Empty;


        // A failed read is swallowed and leaves fieldName empty, so none of the checks below run.
        try
        {
            iCode = Convert.ToString(itemsGridView.GetRowCellValue(e.RowHandle, "ItemCode"));
            fieldName = itemsGridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        { }

        if (fieldName.Equals("ItemCode"))
        {
            valColumn = e.Value.ToString();
            if (editMode == ValueConverter.EditMode.New || editMode == ValueConverter.EditMode.Edit)
            {
                // The check runs only when the code stored in the row differs from the value
                // carried by the event.
                if (iCode != valColumn)
                {
                    // When access is refused, the flag is cleared so the next validation rejects
                    // the edit, and focus moves to the BillNo column.
                    if (!lookupService2.CheckAccess(StringTable.GetString(1114774287), PermissionChecker.AccessLevel.View, true, out lookupMessage))
                    {
                        skipNextValidation = false;
                        itemsGridView.FocusedColumn = itemsGridView.Columns.ColumnByFieldName("BillNo");
                        return;
                    }
                    else
                    {
                        // Both outcomes set the flag, so the next validation passes. A result of 0
                        // also moves focus to BillNo.
                        if (changeTracker.FetchItem(codeEdit2.Text.ToString(), iCode, true) == 0)
                        {
                            skipNextValidation = true;
                            itemsGridView.FocusedColumn = itemsGridView.Columns.ColumnByFieldName("BillNo");
                            return;
                        }
                        else { skipNextValidation = true; }
                    }
                }
            }
        }
    }

    void ValidateEditorOnLeave(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        // Only fieldName is used after this block. If a later read throws, fieldName keeps the
        // value it already got.
        try
        {
            fieldName = itemsGridView.FocusedColumn.FieldName;
            string valColumn = e.Value.ToString().Trim();
            int row = itemsGridView.GetSelectedRows()[0];
            string iCode = itemsGridView.GetRowCellValue(row, "ItemCode").ToString();
            string CcCode = categoryComboBox.EditValue.ToString();
        }

        catch (Exception)
        { }

        if (fieldName.Equals("ItemCode"))
        {
            if (editMode == ValueConverter.EditMode.New || editMode == ValueConverter.EditMode.Edit)
            {
                // The flag allows exactly one validation and is reset here, so each later code
                // edit needs a fresh pass through ValidateCodeOnCellChange.
                if (skipNextValidation)
                {

                    skipNextValidation = false;

                }
                else
                {
                    // The edit is marked invalid, and a Backspace keystroke is sent to the focused
                    // control to remove the last typed character.
                    e.Valid = false;
                    System.Windows.Forms.SendKeys.Send("{BS}");
                    skipNextValidation = false;
                    return;
                }
            }
        }

    }

    void UpdateResultFromUnit(object sender, EventArgs e)
    {
        // An empty mapped code leaves amountEdit4 editable and resets it to defaultAmount. Any
        // other code locks the editor at the rate looked up for that code.
        string taxCode = UiHelper.MapStatusCode(dateCombo.Text);
        // This value is overwritten by either branch below, which assigns amountEdit4 again.
        amountEdit4.EditValue = UiHelper.GetFixedRate(taxCode, defaultAmount);

        if (string.IsNullOrEmpty(taxCode))
        { amountEdit4.Enabled = true; amountEdit4.EditValue = defaultAmount; }
        else
        { amountEdit4.Enabled = false; amountEdit4.EditValue = UiHelper.GetFixedRate(taxCode, defaultAmount); }
        RecalculateTotals();
    }

    void RefreshOnRateChanged(object sender, EventArgs e)
    {
        RecalculateTotals();
    }


    void RefreshOnSelectionChanged(object sender, EventArgs e)
    {
        RecalculateTotals();
    }

    protected override void Dispose(bool disposing)
    {
        // The designer's components container is released only on an explicit dispose, not from a
        // finalizer.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
