using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class ItemEntryForm3 : XtraForm
{
    /// <summary>
    /// Refreshes the layout for the current genderGroup mode. A new record starts the detail table
    /// with one blank primary row. The first mode shows the options panel instead of the grid and
    /// keeps the category editable; the three grid modes lock the category and show the grid.
    /// </summary>
    private void RefreshControls()
    {
        string mode = this.genderGroup.EditValue.ToString();

        if (this.detailTable == null)
        {
            return;
        }

        if (this.formMode == ValueConverter.EditMode.New)
        {
            this.detailTable.Rows.Clear();

            DataRow newRow = this.detailTable.NewRow();
            newRow[StringTable.Get(1114644440)] = string.Empty;
            newRow[StringTable.Get(1114663403)] = string.Empty;
            newRow[StringTable.Get(1114783239)] = StringTable.Get(1114785673);
            newRow[StringTable.Get(1114772204)] = 1m;
            this.detailTable.Rows.Add(newRow);

            foreach (DataRow row in this.detailTable.Rows)
            {
                row[StringTable.Get(1114783444)] = string.Empty;
                row[StringTable.Get(1114783438)] = string.Empty;
                row[StringTable.Get(1114783480)] = string.Empty;
                row[StringTable.Get(1114783474)] = string.Empty;
                row[StringTable.Get(1114666534)] = 0m;
                row[StringTable.Get(1114783376)] = 0m;
                row[StringTable.Get(1114783370)] = 0m;
                row[StringTable.Get(1114783364)] = 0m;
                row[StringTable.Get(1114783422)] = 0m;
                row[StringTable.Get(1114783580)] = 0m;
                row[StringTable.Get(1114783561)] = 0m;
                row[StringTable.Get(1114783558)] = 0m;
                row[StringTable.Get(1114783603)] = 0m;
                row[StringTable.Get(1114783584)] = 0m;
                row[StringTable.Get(1114783514)] = 0m;
                row[StringTable.Get(1114783508)] = 0m;
                row[StringTable.Get(1114783502)] = 0m;
                row[StringTable.Get(1114783266)] = 0m;
                row[StringTable.Get(1114783287)] = 0m;
            }
        }

        if (mode == StringTable.Get(1114666542))
        {
            this.categoryCombo.Enabled = true;
            this.optionsPanel.Visible = true;
            this.detailGrid.Visible = false;
        }
        else if (mode == StringTable.Get(1114674986) || mode == StringTable.Get(1114675074) || mode == StringTable.Get(1114675122))
        {
            this.categoryCombo.Enabled = false;
            this.detailGrid.Visible = true;
            this.optionsPanel.Visible = false;
        }

        this.UpdateButtonVisibility();
    }

    private void QuantityEdited(object sender, EventArgs e)
    {
        // A negative value is stored as its absolute value before the totals are recomputed.
        decimal amount = Convert.ToDecimal(this.discountEdit.EditValue);
        this.discountEdit.EditValue = Math.Abs(amount);
        ShowIdleState();
    }

    private void DiscountEdited(object sender, EventArgs e)
    {
        decimal amount = Convert.ToDecimal(this.discountEdit2.EditValue);
        this.discountEdit2.EditValue = Math.Abs(amount);
        ShowIdleState();
    }

    private void RecalculateOnEdit(object sender, EventArgs e)
    {
        ShowIdleState();
    }

    private void ClampNegativeEntryCells(object sender, CustomRowCellEditEventArgs e)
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
            decimal cash = Convert.ToDecimal(CellValue);
            if (cash < 0)
            {
                cash = Math.Abs(cash);
                detailGrid2.SetRowCellValue(rowHandle, fieldname, cash);
            }
        }
    }

    /// <summary>
    /// This window has no save path, so closing asks nothing and only clears the status text.
    /// </summary>
    private void HandleFormClosing(object sender, FormClosingEventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// Return moves on to the next field; Ctrl+End closes the window like its close button.
    /// </summary>
    private void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Get(1114684991));
        }

        if (e.KeyCode == Keys.End && e.Control)
        {
            e.Handled = true;
            OnCloseClick(null, null);
        }
    }
}
