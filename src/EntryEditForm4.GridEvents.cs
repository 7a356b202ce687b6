/*
 * Handles the grid and editor events of an entry form. It recalculates a line when one of its
 * cells changes, validates lines and the typed item code, keeps the due date and the day count in
 * step, and maps keys to form actions. ValidateItemCodeEditor resolves the typed code and stores
 * the item's fields in ItemRecordAccessor. RecalculateOnCellChanged then reads those fields,
 * resets the accessor and writes them into the row, so the validator has to run first for the same
 * edit. Line amounts use one formula: a multiplier times a price, less a percent of that price.
 * The shared flags amountsAdjusted and isBusy let code-written values skip the yes/no prompts.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using System.Media;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

public sealed partial class EntryEditForm4 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Recomputes a grid line after one of its cells changes, choosing a branch by
    /// e.Column.FieldName. Every path ends by recalculating totals and setting refreshPending, even
    /// for columns that have no branch. Exceptions inside each branch are swallowed, so a bad cell
    /// value can leave the row partly updated instead of stopping the edit.
    /// </summary>
    private void RecalculateOnCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string message = String.Empty;
        string message2 = String.Empty;
        string message3 = String.Empty;
        string message4 = String.Empty;
        decimal productPrice = 0;
        decimal num2 = 0;
        decimal num3 = 0;
        decimal num4 = 0;
        decimal num5 = 0;
        decimal num6 = 0;
        string sNo = string.Empty;
        string str = string.Empty;
        string str2 = string.Empty;
        string str3 = string.Empty;
        string extra = string.Empty;
        int result = 0;
        int num7 = -1;
        string str5 = string.Empty;
        // e.Value holds the new cell value. The branches below take Math.Abs of it, so a typed -3
        // is used as 3.
        object objToValid = e.Value;
        try
        {
            // The row's marker in column 1114638846 is read once here. If the cell is null,
            // ToString throws and message4 stays empty, and the item branch then writes the
            // 1114642196 marker.
            message4 = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
        }
        catch (Exception) { }
        // This item branch reads the fields that ValidateItemCodeEditor stored in
        // ItemRecordAccessor for the code just accepted.
        if (e.Column.FieldName.Equals(StringTable.Get(1114663675)))
        {
            str = ItemRecordAccessor.GetCode();
            str2 = ItemRecordAccessor.GetLabel();
            str3 = ItemRecordAccessor.GetUnit();
            sNo = ItemRecordAccessor.GetNote();
            num3 = ItemRecordAccessor.GetRate();
            message = ItemRecordAccessor.GetCategory();
            message2 = ItemRecordAccessor.GetBarcode();
            extra = ItemRecordAccessor.GetExtra();

            // The stored unit price and price mode feed ConvertAmount only for the 1115022791
            // action. Other actions use 0 and an empty mode.
            if (this.actionComboBox.Text.Equals(StringTable.Get(1115022791)))
            {
                num6 = ItemRecordAccessor.GetUnitPrice();
                message3 = ItemRecordAccessor.GetPriceMode();
                num4 = 0;
            }
            else if (this.actionComboBox.Text.Equals(StringTable.Get(1114841010)))
            {
                num6 = 0;
                num4 = 0;
            }
            else
            {
                num6 = 0;
                num4 = 0;
            }
            // The accessor is cleared right after it is read, so its values serve one item edit
            // only.
            ItemRecordAccessor.Reset();
            // A new line is numbered with the value ValueConverter.GetMaxValue returns for
            // itemsTable, plus one. For example, 4 becomes 5.
            result = ValueConverter.GetMaxValue(itemsTable);
            // productPrice defaults to 1. If the conversion below throws, it stays 1 and num7
            // stays -1, so the row is handled as a new line.
            productPrice = 1;
            try
            {
                productPrice = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115381227)));
                num7 = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
            }
            catch (Exception) { }
            // The price comes from serverClock.GetPrice for the item code, its unit, the header
            // category text and quantityEdit. It is then rounded to AppSettings.PriceDecimals, so
            // 12.345 with 2 decimals becomes 12.34 under Math.Round's default midpoint-to-even
            // rule.
            num3 = serverClock.GetPrice(str, str3, categoryEdit.Text, Convert.ToDecimal(quantityEdit.EditValue));
            num3 = Math.Round(num3, AppSettings.PriceDecimals);
            num4 = serverClock.ConvertAmount(num3, num6, message3);
            str5 = string.Empty;
            // These are set before the price and discount cells are written below, so the price
            // and discount branches do not ask the user about a value the code wrote itself.
            isBusy = true;
            amountsAdjusted = true;
            // num7 is the row's column 1114698683 value. Zero or less means the line has no number
            // yet, so it gets a number, a key and possibly a marker. Otherwise those are kept and
            // only the item fields are rewritten.
            if (num7 <= 0)
            {
                maxLineNumber++;
                result++;
                // The key joins the separator string, the branch text, the current tick count and
                // the incremented maxLineNumber. Two lines added within one tick still differ by
                // maxLineNumber.
                str5 = StringTable.Get(1114678098) + this.branchEdit.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + maxLineNumber.ToString();
                if (message4.Equals(string.Empty))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), str5);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), result);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), str2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), str3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115381227), productPrice);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), num3);
                // Columns 1114760780 and 1114760759 are reset to 0, so a newly picked item starts
                // with no percent deduction and a zero input to ConvertAmount.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), sNo);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), message);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), message2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), extra);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), num4);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), message3);
                // The name column is locked once a new line is filled. ValidateRow unlocks it
                // again for negative row handles.
                nameColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), str2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), str3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115381227), productPrice);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), num3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), 0);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), sNo);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), message);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), message2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114676363), extra);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                // An existing line gets 0 in column 1114833634 rather than the num4 computed
                // above.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), 0);
            }
            // itemRepository is refilled by a query for the chosen item code.
            comboFiller.FillRepositoryByQuery(itemRepository, str);
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115415788)))
        {
            try
            {
                // Rows marked 1114642196 keep that marker, and any other marker becomes 1114642200
                // after an edit. The branches below repeat this rule.
                if (!message4.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115381227)))
        {
            // Columns 1115381227, 1114663786 and 1114760780 share one formula: num2 =
            // round(productPrice × (num3 − num5/100 × num3)). For example, 3 × (10.00 − 20/100 ×
            // 10.00) = 3 × 8.00 = 24.00, which is written to column 1114637804.
            try
            {
                num3 = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.PriceDecimals);
                productPrice = Math.Abs(Convert.ToDecimal(objToValid));
                num5 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                num2 = Math.Round((decimal)(productPrice * (num3 - ((num5 / ((decimal)100)) * num3))), AppSettings.PriceDecimals);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), num2);
                if (!message4.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                message3 = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                num6 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                // ConvertAmount combines the line amount, the row's 1114760759 value and the price
                // mode from column 1114887174 into the value for column 1114833634.
                num4 = serverClock.ConvertAmount(num2, num6, message3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), num4);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663786)))
        {
            try
            {
                // A negative typed price is made positive before rounding, so -10.005 is used as
                // 10.005 and then rounded.
                num3 = Math.Round(Math.Abs(Convert.ToDecimal(objToValid)), AppSettings.PriceDecimals);
                productPrice = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115381227))));
                num5 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                num2 = Math.Round((decimal)(productPrice * (num3 - ((num5 / ((decimal)100)) * num3))), AppSettings.PriceDecimals);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), num2);
                if (!message4.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                message3 = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                // amountsAdjusted is set when an item is picked or the unit was just changed, and
                // then the price was written by code. In that case the yes/no question is skipped once. Line 187
                // clears the flag, so the next price change by hand asks again.
                if (!this.amountsAdjusted)
                {
                    DialogResult result2 = MessageBox.Show(StringTable.Get(1115377198), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result2 == DialogResult.Yes)
                    {
                        // The answer is kept in column 1115372032 as one of two StringTable
                        // values. UpdateAmountOnCellChanged writes the same value as a No answer
                        // when the unit changes.
                        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372032), StringTable.Get(1114675194));
                    }
                    else
                    {
                        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372032), StringTable.Get(1114674954));
                    }
                }
                // The flag is cleared whether or not the question was shown, so it skips at most
                // one prompt.
                this.amountsAdjusted = false;
                num6 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                num4 = serverClock.ConvertAmount(num2, num6, message3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), num4);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760780)))
        {
            try
            {
                num3 = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.PriceDecimals);
                productPrice = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115381227))));
                num5 = Math.Abs(Convert.ToDecimal(objToValid));
                num2 = Math.Round((decimal)(productPrice * (num3 - ((num5 / ((decimal)100)) * num3))), AppSettings.PriceDecimals);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), num2);
                if (!message4.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                message3 = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                // isBusy works here the way amountsAdjusted works for the price. The item branch
                // sets it, it skips the question once, and it is cleared right after.
                if (!this.isBusy)
                {
                    DialogResult result3 = MessageBox.Show(StringTable.Get(1115377341), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result3 == DialogResult.Yes)
                    {
                        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372032), StringTable.Get(1114675194));
                    }
                    else
                    {
                        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372032), StringTable.Get(1114674954));
                    }
                }
                this.isBusy = false;
                num6 = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                num4 = serverClock.ConvertAmount(num2, num6, message3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), num4);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760759)))
        {
            try
            {
                // This branch leaves column 1114637804 as it is. It reuses the stored line amount,
                // rounded, and recomputes only column 1114833634.
                num2 = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804))), AppSettings.PriceDecimals);
                num6 = Math.Abs(Convert.ToDecimal(objToValid));
                message3 = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                num4 = serverClock.ConvertAmount(num2, num6, message3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), num4);
                if (!message4.Equals(StringTable.Get(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception) { }
        }
        // This runs for every changed column, including the nested changes caused by the writes
        // above.
        RecalculateTotals();
        refreshPending = true;
    }

    /// <summary>
    /// Reacts only when the focused column, not e.Column, is the unit column 1114663655. A row with
    /// no item code is ignored, and a failed read also leaves pNo empty and returns.
    /// </summary>
    private void UpdateAmountOnCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string pNo = string.Empty;
        string str2 = string.Empty;
        string supNo = string.Empty;
        decimal num4;
        num4 = 0;
        try
        {
            pNo = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            supNo = gridView.FocusedColumn.FieldName;
        }
        catch (Exception) { }
        if (pNo.Equals(string.Empty))
        {
            return;
        }
        if (supNo.Equals(StringTable.Get(1114663655)))
        {
            // Both flags are set before the price is written, which is what the price and percent
            // branches check before asking their questions.
            amountsAdjusted = true;
            this.isBusy = true;
            str2 = e.Value.ToString();
            // The price is looked up again for the same item code with the new unit from e.Value,
            // then rounded to AppSettings.PriceDecimals.
            num4 = serverClock.GetPrice(pNo, str2, categoryEdit.Text, Convert.ToDecimal(quantityEdit.EditValue));
            num4 = Math.Round(num4, AppSettings.PriceDecimals);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), num4);

            // Writes the same value as a No answer to the price question into column 1115372032.
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372032), StringTable.Get(1114674954));

            // Column 1114833634 is then recomputed from the row's current 1114637804, 1114760759
            // and 1114887174 values.
            decimal costPrice = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
            decimal preferentialRate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            string remark = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
            decimal num6 = serverClock.ConvertAmount(costPrice, preferentialRate, remark);
            gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), num6);
        }
    }

    /// <summary>
    /// Rejects a row that has no item code. On every call, valid or not, it still makes column
    /// 1115381227 positive, refocuses columns and clears isClosing.
    /// </summary>
    private void ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        decimal num = 0;
        decimal num2 = 0;
        decimal num3 = 0;
        string str = string.Empty;
        try
        {
            // Failed reads are swallowed. If the item code read fails, str stays empty and the row
            // is rejected.
            num = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1115381227)));
            num2 = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
            num3 = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114769599)));
            str = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
            Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114679833)));
        }
        catch (Exception) { }
        // An empty item code marks the row invalid and sends the 1114641750 keystroke.
        if (str.Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.Get(1114641750));
        }
        num = Math.Abs(num);
        num2 = Math.Abs(num2);
        num3 = Math.Abs(num3);
        // Only the absolute 1115381227 value is written back. For example, -2 becomes 2.
        gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115381227), num);
        SetColumnFocus(true);
        // Negative handles include the new-item row, where the name column locked by the item
        // branch becomes editable again.
        if (e.RowHandle < 0)
        {
            nameColumn.OptionsColumn.AllowEdit = true;
        }
        isClosing = false;
    }

    /// <summary>
    /// Validates the editor for column 1114663675. It resolves the typed text, accepts lookup modes
    /// 0 and 1, stores the item fields in ItemRecordAccessor for RecalculateOnCellChanged, and
    /// replaces the editor value with the resolved code.
    /// </summary>
    private void ValidateItemCodeEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        int rowHandle = -1;
        string fieldName = string.Empty;
        string str2 = string.Empty;
        string pNo = string.Empty;
        string productName = string.Empty;
        string str5 = string.Empty;
        string curKind = string.Empty;
        string str7 = string.Empty;
        string unitType = string.Empty;
        string str9 = string.Empty;
        string str10 = string.Empty;
        string keyBar = string.Empty;
        decimal rate = 0;
        decimal unitPrice = 0;
        try
        {
            fieldName = gridView.FocusedColumn.FieldName;
            // GetSelectedRows()[0] throws when nothing is selected. The catch keeps the field name
            // already read, so validation still goes ahead.
            rowHandle = gridView.GetSelectedRows()[0];
            gridView.GetRowCellValue(rowHandle, StringTable.Get(1114638846)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
        }
        catch (Exception) { }
        if (fieldName.Equals(StringTable.Get(1114663675)))
        {
            try
            {
                str2 = e.Value.ToString().Trim();
            }
            catch (Exception) { }
            // Blank input passes validation without any lookup.
            if (str2.ToString().Equals(string.Empty))
            {
                return;
            }
            // The lookup takes the trimmed text, the account lookup value and the Sales search
            // scope, and fills the ref outputs. Its return value alone decides acceptance.
            int cpMode = accessControl.LoadItemByFlagAndKindOutput(str2, logoEdit, imageCaptionLabel, false, ref pNo, ref productName, ref str5, ref curKind, ref rate, ref str7, accountLookUp.EditValue.ToString(), ref unitType, ValueConverter.SearchScope.Sales, true, ref str9, ref str10, ref keyBar);
            if ((cpMode == 0) || (cpMode == 1))
            {
                ItemRecordAccessor.SetCode(pNo);
                ItemRecordAccessor.SetName(productName);
                ItemRecordAccessor.SetLabel(str5);
                ItemRecordAccessor.SetUnit(curKind);
                ItemRecordAccessor.SetNote(str7);
                ItemRecordAccessor.SetRate(rate);
                ItemRecordAccessor.SetCategory(unitType);
                ItemRecordAccessor.SetBarcode(str9);
                ItemRecordAccessor.SetExtra(str10);
                // The 1115022791 action stores the unit price from GetTaxRate and the price mode
                // from its out value. The other actions store 0, and RecalculateOnCellChanged uses
                // neither stored value for them.
                if (this.actionComboBox.Text.Equals(StringTable.Get(1115022791)))
                {
                    unitPrice = serverClock.GetTaxRate(pNo, out keyBar);
                    ItemRecordAccessor.SetUnitPrice(unitPrice);
                    ItemRecordAccessor.SetPriceMode(keyBar);
                }
                else if (this.actionComboBox.Text.Equals(StringTable.Get(1114841010)))
                {
                    ItemRecordAccessor.SetUnitPrice(0M);
                }
                else
                {
                    ItemRecordAccessor.SetUnitPrice(0M);
                }
                // Both accepted modes write pNo, so the cell ends up holding the resolved code
                // rather than the typed text.
                if (cpMode == 0)
                {
                    e.Value = pNo;
                }
                else
                {
                    e.Value = pNo;
                }
            }
            else
            {
                // On rejection the 1114641750 keystroke is sent twice, an error text is set and
                // the value is cleared to null.
                SendKeys.Send(StringTable.Get(1114641750));
                SendKeys.Send(StringTable.Get(1114641750));
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
        }
    }

    private void NormalizeEditValue(object sender, EventArgs e)
    {
        // A negative entry becomes positive, so -5 becomes 5. A null value converts to 0.
        this.discountEdit.EditValue = Math.Abs(Convert.ToDecimal(this.discountEdit.EditValue));
        RecalculateTotals();
    }

    private void UpdateClockLabel(object sender, EventArgs e)
    {
        // Shows the current time in referenceEdit, using the StringTable format.
        this.referenceEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    private void ConfirmFormClosing(object sender, FormClosingEventArgs e)
    {
        // Only documents being added or edited ask before closing. Other modes close without a
        // prompt.
        if ((this.editMode == ValueConverter.EditMode.New) || (editMode == ValueConverter.EditMode.Open))
        {
            // The question embeds the numberEdit value and offers Yes, No and Cancel.
            DialogResult result = MessageBox.Show(string.Format(StringTable.Get(1114701815), this.numberEdit.EditValue),
                AppInfo.Title,
                MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                // Yes saves and still cancels the close, so this handler keeps the form open after
                // saving.
                SaveRecord();
                e.Cancel = true;
                return;
            }
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.No)
            {
                // No discards the changes. In New mode DeleteDocument(false) also runs; in Edit mode
                // it does not.
                if (this.editMode == ValueConverter.EditMode.New)
                {
                    DeleteDocument(false);
                }
            }
        }
        // Runs after a No answer or when no prompt was shown. Yes and Cancel return before
        // reaching it.
        ValueConverter.Process(UiHelper.EmptyText);
        return;
    }

    private void PickRecordFromDialog(object sender, EventArgs e)
    {
        ItemPicker search = new ItemPicker();
        if (search.ShowSearch() == 1)
        {
            // The lookup is filtered by 1114698946 before the picked value is assigned.
            // categoryEdit then gets the first display name for that value.
            comboFiller.SetupLookUpFiltered(this.accountLookUp, StringTable.Get(1114698946));
            this.accountLookUp.EditValue = search.GetSelectedValue();
            this.categoryEdit.EditValue = comboFiller.GetFirstDisplayName(search.GetSelectedValue());

        }
        else
        {
            // Any result other than 1 clears the account lookup.
            this.accountLookUp.EditValue = string.Empty;
        }
        return;
    }

    private void HandleNoOp(object sender, EventArgs e)
    {
    }

    private void AddDaysToDate(object sender, EventArgs e)
    {
        try
        {
            // The due date equals the document date plus the day count, so 1 March plus 30 days
            // gives 31 March. Failures are swallowed.
            this.dueDateEdit.EditValue = this.dateEdit.DateTime.AddDays((int)this.daysSpinEdit.Value);
            RevertCancelMode();
        }
        catch (Exception) { }
    }

    private void SetDaysFromDate(object sender, EventArgs e)
    {
        try
        {
            // This is the inverse of AddDaysToDate. TimeSpan.Days counts whole days, so 29 days
            // and 23 hours gives 29, and a due date before the date gives a negative count.
            TimeSpan span = this.dueDateEdit.DateTime - this.dateEdit.DateTime;
            this.daysSpinEdit.Value = span.Days;
            RevertCancelMode();
        }
        catch (Exception) { }
    }

    private void LookupByCode(object sender, EventArgs e)
    {
        string sNo = "";
        // A blank account shows a message and moves focus back. Otherwise LookupForm3 searches by
        // account and branchCode.
        if (this.accountLookUp.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1115377540), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.accountLookUp.Focus();
        }
        else
        {
            LookupForm3 search = new LookupForm3(this.accountLookUp.EditValue.ToString(), branchCode);
            sNo = search.ShowData();
            // A non-blank result is written to customerEdit and loaded through LoadHeader.
            if (!sNo.Trim().Equals(string.Empty))
            {
                this.customerEdit.EditValue = sNo;
                LoadHeader(sNo);
            }
        }
        return;
    }

    private void OpenSearchForm(object sender, EventArgs e)
    {
        // Opens ReportDialog modally for the trimmed documentNumber and branchCode, with the file
        // name taken from StringTable.
        ReportDialog mng = new ReportDialog(this.documentNumber.Trim(), branchCode);
        mng.SetFileName(StringTable.Get(1115368714));
        mng.ShowDialog();
        return;
    }

    private void OnRecalcRequested(object sender, EventArgs e)
    {
        RevertCancelMode();
        return;
    }

    private void ParseAmountFromText(object sender, EventArgs e)
    {
        if (!AppSettings.UseCategoryRates)
        {
            return;
        }
        decimal rate = 0;
        string text = string.Empty;
        // GetInvoiceInfo fills rate and captionOne. The last three ref arguments share one
        // variable, so their values are discarded.
        comboFiller.GetInvoiceInfo(this.categoryEdit.Text, ref rate, ref captionOne, ref text, ref text, ref text);
        // The category rate becomes quantityEdit's value before ApplyTaxRates runs.
        this.quantityEdit.EditValue = rate;
        ApplyTaxRates();
    }

    private void OnDateChanged(object sender, EventArgs e)
    {
        RevertCancelMode();
    }

    private void OnQuantityChanged(object sender, EventArgs e)
    {
        RevertCancelMode();
    }

    private void LoadCustomerDetails(object sender, EventArgs e)
    {
        // Fills the category and memo from the selected account.
        this.categoryEdit.EditValue = comboFiller.GetFirstDisplayName(this.accountLookUp.EditValue.ToString());
        this.memoEdit.Text = comboFiller.GetDetailSummary(this.accountLookUp.EditValue.ToString());
        // A count of 0 falls back to AppSettings.DefaultPaymentDays. Any other count, such as 45,
        // becomes the day count.
        int type = comboFiller.GetCountByCode(this.accountLookUp.EditValue.ToString());
        if (type.Equals(0))
        {
            this.daysSpinEdit.Value = AppSettings.DefaultPaymentDays;
        }
        else
        {
            this.daysSpinEdit.Value = type;
        }
        RevertCancelMode();
        return;
    }

    private void EnsureMinimumQuantity(object sender, EventArgs e)
    {
        // Zero or negative values, such as 0 or -2, become 1 before ApplyTaxRates uses the value.
        if (Convert.ToDecimal(this.quantityEdit.EditValue) <= 0M)
        {
            this.quantityEdit.EditValue = 1M;
        }
        ApplyTaxRates();
        RevertCancelMode();
        return;
    }

    private void OnPriceChanged(object sender, EventArgs e)
    {
        // The price, discount, tax and total handlers only call RevertCancelMode, just like the
        // date and quantity handlers.
        RevertCancelMode();
    }

    private void OnDiscountChanged(object sender, EventArgs e)
    {
        RevertCancelMode();
    }

    private void OnTaxChanged(object sender, EventArgs e)
    {
        RevertCancelMode();
    }

    private void OnTotalChanged(object sender, EventArgs e)
    {
        RevertCancelMode();
    }

    private void HandleFunctionKeys(object sender, KeyEventArgs e)
    {
        // Return sends the 1114684991 keystroke before the switch. Return has no case below, so
        // nothing else happens for it.
        if (e.KeyCode == Keys.Return) { SendKeys.Send(StringTable.Get(1114684991)); }
        switch (e.KeyCode)
        {
            // F9 checks deleteButton but calls OnEditClick.
            case Keys.F9:
                if (this.deleteButton.Enabled)
                {
                    this.OnEditClick(null, null);
                    return;
                }
                return;

            case Keys.F11:
                // F11 moves focus to descriptionEdit even when secondaryButton is disabled. Only
                // F11 and F12 mark the key as handled.
                e.Handled = true;
                this.descriptionEdit.Focus();
                if (this.secondaryButton.Enabled)
                {
                    this.OnRefreshClick(null, null);
                    return;
                }
                return;

            case Keys.F12:
                e.Handled = true;
                if (this.primaryButton.Enabled)
                {
                    this.OnDeleteDocumentClick(null, null);
                }
                return;

            // P acts only with Ctrl held and editButton enabled.
            case Keys.P:
                if (e.Control && this.editButton.Enabled)
                {
                    this.OpenSearchForm(null, null);
                }
                return;

            case Keys.End:
                // Ctrl+End closes the form. Plain End moves focus to discountEdit if it is
                // enabled.
                if (e.Control)
                {
                    this.OnCloseClick(null, null);
                    return;
                }
                if (this.discountEdit.Enabled)
                {
                    this.discountEdit.Focus();
                }
                return;

            case Keys.F7:
                if (this.previewButton.Enabled)
                {
                    this.SaveSelectedRow(null, null);
                }
                return;

            // PageDown moves focus into the grid from outside it. From inside the grid it moves
            // focus to dueDateEdit.
            case Keys.Next:
                if (!this.gridControl.Focused)
                {
                    this.gridControl.Focus();
                    return;
                }
                this.dueDateEdit.Focus();
                return;

            case Keys.Prior:
                this.numberEdit.Focus();
                return;
        }
    }

    private void HandleLookupKey(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3)
        {
            this.LookupByCode(null, null);
        }
    }

    private void ForwardKeyDown(object sender, KeyEventArgs e)
    {
        // Every key except Delete is forwarded, so Delete keeps the control's own behaviour.
        if (e.KeyCode != Keys.Delete)
        {
            HandleFunctionKeys(sender, e);
        }
    }

    private void OpenManualPage(object sender, EventArgs e)
    {
        // The three help handlers each pass a UiHelper text to ValueConverter.Process.
        ValueConverter.Process(UiHelper.LocalizedText20);
    }

    private void OpenSupportPage(object sender, EventArgs e)
    {
        ValueConverter.Process(UiHelper.LocalizedText21);
    }

    private void OpenAboutPage(object sender, EventArgs e)
    {
        ValueConverter.Process(UiHelper.LocalizedText22);
    }
}
