/*
 * Keeps the entry grid's numeric cells and its pricing in step. A cell-edit handler replaces
 * negative values with their absolute value and, in one application mode, a zero in the first
 * checked column with one. A focus handler locks one column on data rows. A submit handler reads
 * the selected row and runs a FieldValidator2 on its item and entry codes. When that returns Ok,
 * it writes a rounded price and the resulting code back to the row. ComputeTotal multiplies a
 * quantity by a factor read from a database query.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
    public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
    {
        private void ValidateCellValue(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            decimal quantity;
            string fieldName = e.Column.FieldName;
            object cellValue;
            int rowHandle = e.RowHandle;
            cellValue = e.CellValue;
            if (cellValue == null)
            {
                return;
            }
            if (cellValue == System.DBNull.Value)
            {
                return;
            }
            // For this column: -3 becomes 3 in any mode. A zero becomes 1 only when
            // AppSettings.CurrentMode matches the looked-up value, and otherwise stays 0.
            if (fieldName.Equals(StringTable.Get(1114698715)))
            {
                quantity = default(decimal);
                quantity = Convert.ToDecimal(cellValue);
                if (quantity <= decimal.Zero)
                {
                    if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
                    {
                        if (quantity == decimal.Zero)
                        {
                            quantity = decimal.One;
                        }
                        this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                    }
                    if (quantity < decimal.Zero)
                    {
                        quantity = Math.Abs(quantity);
                        this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                        return;
                    }
                }
                return;
            }
            // For these three columns only negatives are changed: -2.5 becomes 2.5, while zero and
            // positive values are left as entered.
            if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)) || fieldName.Equals(StringTable.Get(1114760759)))
            {
                decimal value = default(decimal);
                value = Convert.ToDecimal(cellValue);
                if (value < decimal.Zero)
                {
                    value = Math.Abs(value);
                    this.gridView.SetRowCellValue(rowHandle, fieldName, value);
                }
            }
        }
        private void UpdateEditability(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles mark non-data rows such as the grid's new-item row or group rows.
            // Editing the column is allowed there and blocked on real data rows.
            if (e.FocusedRowHandle < 0)
            {
                this.editableColumn.OptionsColumn.AllowEdit = true;
                return;
            }
            this.editableColumn.OptionsColumn.AllowEdit = false;
        }
        private void SubmitSelectedRow(object sender, System.EventArgs e)
        {
            int rowHandle = -1;
            string itemCode = string.Empty;
            FieldValidator2 validator;
            decimal price;
            string unitName;
            string entryCode = string.Empty;
            unitName = string.Empty;
            price = default(decimal);
            decimal quantity;
            quantity = default(decimal);
            // Every read sits in one try block. With no selected row, indexing the empty array
            // throws, and a null cell value throws on ToString. Either way itemCode is cleared, so
            // the message below is shown instead.
            try
            {
                rowHandle = this.gridView.GetSelectedRows()[0];
                itemCode = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
                this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
                entryCode = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769751)).ToString();
                unitName = this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
                quantity = Convert.ToDecimal(this.gridView.GetRowCellValue(rowHandle, StringTable.Get(1114698715)));
            }
            catch (System.Exception)
            {
                itemCode = string.Empty;
            }
            if (itemCode.Equals(string.Empty))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1115376649), new object[0]), AppInfo.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The validator starts from the row's current entry code, and its Code() afterwards is
            // the value written back at the end.
            validator = new FieldValidator2(itemCode);
            validator.Code(entryCode);
            if (validator.Validate() == DialogStatus.Ok)
            {
                // An empty code selects the CalculatePrice overload without a code argument.
                // Otherwise the code is passed as the extra argument.
                if (validator.Code().Equals(string.Empty))
                {
                    price = this.rateCalculator.CalculatePrice(itemCode, this.customerLookUp.EditValue.ToString(), unitName, quantity, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue));
                }
                else
                {
                    price = this.rateCalculator.CalculatePrice(itemCode, this.customerLookUp.EditValue.ToString(), unitName, quantity, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue), validator.Code());
                }
                // Math.Round on a decimal rounds halves to even. With PriceDecimals set to 2,
                // 12.345 becomes 12.34 and 12.355 becomes 12.36.
                price = Math.Round(price, AppSettings.PriceDecimals);
                this.gridView.SetRowCellValue(rowHandle, StringTable.Get(1114663786), price);
                this.gridView.SetRowCellValue(rowHandle, StringTable.Get(1114769751), validator.Code());
                // RefreshData makes the grid redisplay the values just set.
                this.gridView.RefreshData();
            }
        }
        private void OnNoOpClick(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Runs a parameterised query with the item and unit as parameters and multiplies the
        /// factor column by quantity. Each row overwrites factor, so the last row wins. With no
        /// rows the result is 0. A factor of 12 and a quantity of 3 return 36.
        /// </summary>
        public decimal ComputeTotal(string itemCode, string unitName, decimal quantity)
        {
            new RecordWriter3();
            QueryRunner queryRunner = new QueryRunner(ConfigValues.Session);
            queryRunner.Query(StringTable.Get(1115388032));
            queryRunner.Query(StringTable.Get(1114667153), itemCode);
            queryRunner.Query(StringTable.Get(1114790467), unitName);
            System.Data.DataTable dataTable = null;
            queryRunner.Query(StringTable.Get(1114678444), ref dataTable, true);
            decimal factor;
            factor = default(decimal);
            foreach (object dataRow in (IEnumerable)dataTable.Rows)
            {
                factor = ValueConverter.ToDecimal(((System.Data.DataRow)dataRow)[StringTable.Get(1114783266)]);
            }
            return factor * quantity;
        }
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components container only on an explicit dispose, then
            // lets the base form release its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
