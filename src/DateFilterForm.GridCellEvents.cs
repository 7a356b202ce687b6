/*
 * Handles grid and editor events for the form. A cell-validation handler blocks leaving quantity
 * or price cells while the row's Sd_Qty is above zero. A row-focus handler unlocks editableColumn
 * only on negative row handles. A cell-edit handler rewrites zero or negative quantities and
 * negative prices into gridView. A helper builds the timestamp from dateEdit according to
 * editMode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MRG.Controls.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using System.Drawing.Printing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{
    #region methods
    private void ValidateFocusedCell(object sender, System.ComponentModel.CancelEventArgs e)
    {
        DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
        // The check runs only for the three listed fields; other columns always validate.
        if (view.FocusedColumn.FieldName == "Sd_Qty"
            || view.FocusedColumn.FieldName == StringTable.ains(1114663655)
            || view.FocusedColumn.FieldName == "Sd_TotalPrice")
        {
            // Setting e.Cancel keeps focus in the cell, so a row whose Sd_Qty is above zero cannot
            // leave these columns.
            if (IsRowValuePositive(view, view.FocusedRowHandle))
            {
                e.Cancel = true;
            }
        }
    }

    private bool IsRowValuePositive(DevExpress.XtraGrid.Views.Grid.GridView view, int Handle)
    {
      
        Decimal result=0;
        DevExpress.XtraGrid.Columns.GridColumn column = view.Columns["Sd_Qty"];
        // A DBNull cell leaves result at 0, and the comparison below runs in both cases, so an
        // empty quantity yields false.
        if (view.GetRowCellValue(Handle, column) != DBNull.Value)
            result = Convert.ToDecimal(view.GetRowCellValue(Handle, column));
            return result > 0;
     
    }

    private DateTime GetSelectedDateTime()
    {
        DateTime result;
        // In New mode the chosen day gets the current clock time; otherwise the editor's full
        // value, time included, is kept.
        if (editMode == ValueConverter.EditMode.New)
        {
            result = new DateTime(dateEdit.DateTime.Year,
                dateEdit.DateTime.Month,
                dateEdit.DateTime.Day,
                DateTime.Now.Hour,
                DateTime.Now.Minute,
                DateTime.Now.Second);
        }
        else
        {
            result = dateEdit.DateTime;
        }
        return result;
    }


    private void MatchTextFilter(object sender, EventArgs e)
    {
        if (codeEdit.Text.Trim().Equals(this.documentNumber)) return;
        
    }

    private void UpdateColumnEditability(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        // The grid gives negative handles to rows that are not data rows, such as the new-item
        // row, so only those can edit the column.
        if (e.FocusedRowHandle < 0)
        {
            editableColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            editableColumn.OptionsColumn.AllowEdit = false;
        }
    }

    private void NormalizeNegativeCells(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        Decimal Value = 0;
        string fieldName = e.Column.FieldName;

        // Get data value of the cell
        object cellValue = e.CellValue;
        // Null and DBNull cells are left untouched, so Convert.ToDecimal never sees them.
        if (cellValue == null)
            return;
        if (cellValue == DBNull.Value)
            return;
        // Get the index of the cell's row
        int rowHandle = e.RowHandle;
        
        if (fieldName.Equals("Sd_Qty"))
        {
            Value = Convert.ToDecimal(cellValue);


            if (Value <= 0)
            {
                // When CurrentMode is "1", a 0 becomes 1 and is written back. A -3 is written back
                // unchanged here and then written again as 3 below. In other modes a 0 stays 0.
                if (AppSettings.CurrentMode.Equals("1"))
                {
                    if (Value == 0)
                    {
                        Value = 1;
                    }
                   
                    gridView.SetRowCellValue(rowHandle, fieldName, Value);
                }
                if (Value < 0)
                {
                    Value = Math.Abs(Value);
                    gridView.SetRowCellValue(rowHandle, fieldName, Value);
                    // Returning here skips the price branch, which cannot match an Sd_Qty cell
                    // anyway.
                    return;
                }
            }
            
        }


        // Prices are only made absolute, so 0 is kept and -12.5 becomes 12.5.
        if (fieldName.Equals("Sd_TotalPrice") || fieldName.Equals("TotalPrice"))
        {
            Value = Convert.ToDecimal(cellValue);
            if (Value < 0)
            {
                Value = Math.Abs(Value);
                gridView.SetRowCellValue(rowHandle, fieldName, Value);

            }
           
        }
     
    }

    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only on an explicit Dispose call, not during
        // finalization.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
}
