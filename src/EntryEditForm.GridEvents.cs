/*
 * Keeps the per-line discount values in the grid's bound DataTable up to date and handles the
 * entry form's grid and editor events. RecalculateRows walks every row and picks a rate and code
 * from the selected discount type, the adjustmentMode field and the row's invoice-level value. It
 * writes the rate, the amount and the code back to the row, then calls CalculateTotals.
 * OnModeChanged sets column and editor state before running that recalculation, and the cell-click
 * handler lets the user override one row's rate through AmountDialog. The batchNumber field links
 * two paths: the code-add button updates it, and RecalculateRows reuses it in one adjustment mode.
 */
#region namspaces
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
#endregion

public sealed partial class EntryEditForm : DevExpress.XtraEditors.XtraForm
{
        #region custom functions
            private void RecalculateRows()
            {
                // The cast throws InvalidCastException if the grid is bound to anything other than
                // a DataTable; a null DataSource passes the cast and is caught by the early return
                // below.
                DataTable dtCTHoaDon = (DataTable)grid.DataSource;
                string magiamgia = string.Empty;
                string ma_chietkhau = string.Empty;
                string tiengiamTongHd = string.Empty;
                if (dtCTHoaDon == null) return;
                for (int i = 0; i < dtCTHoaDon.Rows.Count; i++)
                {
                    // BeginEdit and EndEdit wrap every row so its several column writes are
                    // committed together rather than one at a time.
                    dtCTHoaDon.Rows[i].BeginEdit();
                    magiamgia = ValueConverter.ToText(dtCTHoaDon.Rows[i]["ma_giamgia"]);
                    tiengiamTongHd = ValueConverter.ToText(dtCTHoaDon.Rows[i]["tiengiam_tonghd"]);
                    ma_chietkhau = ValueConverter.ToText(dtCTHoaDon.Rows[i]["ma_chietkhau"]);
                    if (discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
                    {
                        decimal thanhtiendgia = ValueConverter.ToDecimal(dtCTHoaDon.Rows[i]["thanhtien"]);
                        decimal ti_le_chiet_khau = 0;
                        decimal tien_chiet_khau = 0;
                        // Rows with an empty tiengiam_tonghd take their rate from adjustmentMode.
                        // Rows that carry a value use GetParentRate instead, which is driven by
                        // magiamgia and that value.
                        if (tiengiamTongHd.Equals(string.Empty))
                        {
                            if (adjustmentMode.Equals(StringTable.ains(1114680445)))
                            {
                                // ResolveItemRate returns the rate and, through its out parameter,
                                // replaces ma_chietkhau with the code that goes with it.
                                ti_le_chiet_khau = priceCalculator.ResolveItemRate(magiamgia, out ma_chietkhau);
                                tien_chiet_khau = priceCalculator.CalculateRateAmount(thanhtiendgia, ti_le_chiet_khau, ma_chietkhau);
                            }
                            else if (adjustmentMode.Equals(StringTable.ains(1114674242)))
                            {
                                // In this mode every row gets the same form-level pair: baseAmount
                                // as the rate and batchNumber as the code. OnCodeAddClicked is
                                // where batchNumber is changed.
                                ti_le_chiet_khau = baseAmount;
                                ma_chietkhau = batchNumber;
                                tien_chiet_khau = priceCalculator.CalculateRateAmount(thanhtiendgia, ti_le_chiet_khau, ma_chietkhau);
                            }
                            else if (adjustmentMode.Equals(StringTable.ains(1114674298)))
                            {
                                string _ma_chietkhau;
                                // The rate is looked up from the current text of amountEdit2, so
                                // each row in this mode shares the same lookup result.
                                ti_le_chiet_khau = priceCalculator.LookupRateFromText(amountEdit2.Text, out _ma_chietkhau);
                                ma_chietkhau = _ma_chietkhau;
                                tien_chiet_khau = priceCalculator.CalculateRateAmount(thanhtiendgia, ti_le_chiet_khau, ma_chietkhau);
                            }
                            else
                            {
                                // Any adjustmentMode not matched above falls back to the
                                // application-wide default rate and rate type.
                                ti_le_chiet_khau = AppSettings.DefaultLineRate;
                                ma_chietkhau = AppSettings.DefaultLineRateType;
                                tien_chiet_khau = priceCalculator.CalculateRateAmount(thanhtiendgia, ti_le_chiet_khau, ma_chietkhau);
                            }
                        }
                        else
                        {
                            ti_le_chiet_khau = priceCalculator.GetParentRate(magiamgia, tiengiamTongHd, out ma_chietkhau);
                            tien_chiet_khau = priceCalculator.CalculateRateAmount(thanhtiendgia, ti_le_chiet_khau, ma_chietkhau);
                        }
                        // Each branch of the first discount type ends here, so every row gets a
                        // rate, an amount and a code, even if the amount is zero.
                        dtCTHoaDon.Rows[i]["tl_chietkhau"] = ti_le_chiet_khau;
                        dtCTHoaDon.Rows[i]["tien_chietkhau"] = tien_chiet_khau;
                        dtCTHoaDon.Rows[i]["ma_chietkhau"] = ma_chietkhau;
                    }
                    else if (discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
                    {
                        // The second discount type and all other types clear the discount in the
                        // same way: zero rate, zero amount and an empty code.
                        dtCTHoaDon.Rows[i]["tl_chietkhau"] = 0;
                        dtCTHoaDon.Rows[i]["tien_chietkhau"] = 0;
                        dtCTHoaDon.Rows[i]["ma_chietkhau"] = string.Empty;
                    }
                    else
                    {
                        dtCTHoaDon.Rows[i]["tl_chietkhau"] = 0;
                        dtCTHoaDon.Rows[i]["tien_chietkhau"] = 0;
                        dtCTHoaDon.Rows[i]["ma_chietkhau"] = string.Empty;
                    }
                    // Every row whose status is not the one kept here is set to a single fixed
                    // status, whatever its previous value.
                    if (!ValueConverter.ToText(dtCTHoaDon.Rows[i]["tinhtrang_tb"]).Equals(StringTable.ains(1114642196)))
                    {
                        dtCTHoaDon.Rows[i]["tinhtrang_tb"] = StringTable.ains(1114642200);
                    }
                    dtCTHoaDon.Rows[i].EndEdit();
                }
                // Totals are recomputed only once, after all rows have been updated, and not once
                // per row.
                CalculateTotals();
            }
        #endregion
        #region events
        #region logical
            private void OnModeChanged(object sender, EventArgs e)
            {
                // For the first discount type, dependentColumn is placed directly after
                // sequenceColumn. For example, if sequenceColumn is at visible index 3,
                // dependentColumn goes to index 4.
                if (discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
                {
                    int giamgiaIndex = sequenceColumn.VisibleIndex;
                    dependentColumn.VisibleIndex = giamgiaIndex + 1;
                    numericEdit.Enabled = false;
                }
                else if (discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
                {
                    dependentColumn.Visible = false;
                    numericEdit.Enabled = true;
                }
                else
                {
                    dependentColumn.Visible = false;
                    numericEdit.Enabled = false;
                }
                // Each discount-type change recalculates every row, so values set by hand earlier
                // are overwritten.
                RecalculateRows();
            }
            private void OnCodeValidated(object sender, EventArgs e)
            {
                codeEdit.Text.Trim().Equals(recordId);
            }
            private void OnLookupChanged(object sender, EventArgs e)
            {
                // Convert.ToString turns a null EditValue into an empty string, so lastSearch is
                // never null here.
                lastSearch = Convert.ToString(customerLookup.EditValue);
            }
            private void OnCodeAddClicked(object sender, EventArgs e)
            {
                // Convert.ToDecimal returns 0 for a null EditValue, but it throws for DBNull or
                // for text that is not a number.
                decimal value = Convert.ToDecimal(numericEdit.EditValue);
                AmountDialog frm = new AmountDialog();
                frm.SetText(batchNumber);
                frm.SetAmount(value);
                // Only a dialog result of 1 applies the entered text and amount; any other result
                // leaves batchNumber and numericEdit unchanged.
                if (frm.ShowAndGetResult() == 1)
                {
                    batchNumber = frm.GetText();
                    numericEdit.EditValue = frm.GetAmount();
                    AbsoluteAmountEdit(null, null);
                }
            }
        #endregion
        #region database
		private void HandleClosing(object sender, CancelEventArgs e)
		{
		}
		#endregion
		#region ux
            private void HandleCustomCellEdit(object sender, CustomRowCellEditEventArgs e)
            {
                string thanhtien = "";
                decimal val = 0;
                object valEdit = null;
                int hand = 0;
                thanhtien = e.Column.FieldName;
                hand = e.RowHandle;
                valEdit = e.CellValue;
                if (valEdit == null) return;
                if (valEdit == System.DBNull.Value) return;
                // A quantity cell gets special handling. In the mode set in
                // AppSettings.CurrentMode, a quantity of 0 becomes 1; in other modes 0 stays as it
                // is. A negative quantity such as -3 becomes 3 in every mode.
                if (thanhtien.Equals("so_luong"))
                {
                    val = 0;
                    val = Convert.ToDecimal(valEdit);
                    if (val <= 0)
                    {
                        if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242)))
                        {
                            if (val == 0)
                            {
                                val = 1;
                            }
                            gridView.SetRowCellValue(hand, thanhtien, val);
                        }
                        if (val < 0)
                        {
                            val = Math.Abs(val);
                            gridView.SetRowCellValue(hand, thanhtien, val);

                            return;
                        }
                    }
                }
                else if (thanhtien.Equals("gia") || thanhtien.Equals(StringTable.ains(1114760780)) || thanhtien.Equals("tl_chietkhau"))
                {
                    val = 0;
                    val = Convert.ToDecimal(valEdit);
                    if (val < 0)
                    {
                        val = Math.Abs(val);
                        gridView.SetRowCellValue(hand, thanhtien, val);
                    }
                }
            }
            private void HandleRowCellClick(object sender, RowCellClickEventArgs e)
            {
                decimal pttl_chietkhau = 0;
                decimal ptien_luu_tru = 0;
                string ma_chietkhau = string.Empty;
                string thanhtien = string.Empty;
                decimal ptl_import = 0;
                try
                {
                    thanhtien = e.Column.FieldName;
                }
                catch (Exception)
                {
                    thanhtien = string.Empty;
                }
                // Clicks that have no usable column field name are ignored.
                if (string.IsNullOrEmpty(thanhtien)) return;

                if (thanhtien == "tl_chietkhau")
                {
                    // If any read fails, for example a null ma_chietkhau cell where ToString
                    // throws, the rest of the reads are skipped. The dialog then opens with the
                    // values read so far, and the others stay at their empty or zero defaults.
                    try
                    {
                        ma_chietkhau = ((DevExpress.XtraGrid.Views.Base.ColumnView)(gridView)).GetRowCellValue(e.RowHandle, "ma_chietkhau").ToString();
                        pttl_chietkhau = Convert.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView)(gridView)).GetRowCellValue(e.RowHandle, "thanhtien"));
                        ptien_luu_tru = Convert.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView)(gridView)).GetRowCellValue(e.RowHandle, "tl_chietkhau"));
                        ptl_import = Convert.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView)(gridView)).GetRowCellValue(e.RowHandle, "tien_goc_chietkhau"));
                    }
                    catch (Exception) { }
                    AmountDialog frmTax = new AmountDialog();
                    frmTax.SetText(ma_chietkhau);
                    frmTax.SetAmount(ptien_luu_tru);
                    frmTax.AllowNoteEdit = true;
                    if (frmTax.ShowAndGetResult()==1)
                    {
                        ma_chietkhau = frmTax.GetText();
                        ptien_luu_tru = frmTax.GetAmount();
                        // The new discount amount is computed from the row's line total, the rate
                        // entered in the dialog and the code entered in the dialog.
                        decimal src_pttl_chietkhau = priceCalculator.CalculateRateAmount(pttl_chietkhau, ptien_luu_tru, ma_chietkhau);
                        gridView.SetRowCellValue(e.RowHandle, "ma_chietkhau", ma_chietkhau);
                        gridView.SetRowCellValue(e.RowHandle, "tl_chietkhau", ptien_luu_tru);
                        // The rate entered in the dialog is written to both tl_chietkhau and
                        // tien_goc_chietkhau.
                        gridView.SetRowCellValue(e.RowHandle, "tien_goc_chietkhau", ptien_luu_tru);
                        gridView.SetRowCellValue(e.RowHandle, "tien_chietkhau", src_pttl_chietkhau);
                        CalculateTotals();
                    }
                }
            }
            private void HandleFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
            {
                // A negative handle means the focused row is not a data row, such as the new-item
                // row or a group row. editableColumn can only be edited there and is locked on
                // every data row.
                if (e.FocusedRowHandle < 0)
                {
                    editableColumn.OptionsColumn.AllowEdit = true;
                    return;
                }
                editableColumn.OptionsColumn.AllowEdit = false;
            }
        #endregion
		#endregion

		protected override void Dispose(bool disposing)
		{   
			// components holds the designer-created components, and it is disposed only on an
			// explicit Dispose call, not during finalization.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}
}
