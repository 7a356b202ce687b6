/*
 * Handles the events of a document entry form: cell edits, editor validation, new-row setup and
 * row validation in the items grid, plus the form's other editors, keys and menu items. A line's
 * price and derived cells come from priceCalculator, keyed by item code, customer, unit, quantity,
 * regionComboBox text and the amountTextBox value. When a code is typed, codeLookup fills
 * lineItem. The fields hasChanges and isRecalculating are shared state. OnInitNewRow sets
 * hasChanges when a new row starts, OnEditorValidating refuses code entry until it is set, and
 * OnValidateRow clears it once the row is valid. Most edits outside the grid end in ComputeSummary
 * or RevertFromSaved, and closing may save, cancel or delete depending on loadMode.
 */
#region Using Directives

using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraEditors.Popup;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;

#endregion

public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Reprices a grid row after one of its cells changes. All row reads share one try whose catch
    /// discards any error, so a failed read leaves that value and every later one at its default;
    /// an empty code then ends the handler. Only when the changed field matches the compared key
    /// does it look up a price, round it to AppSettings.MoneyRoundingDecimals and write it back. It
    /// then recomputes the rate-based amount and stores the base-unit factor for the newly chosen
    /// unit.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        decimal price = 0M;
        decimal quantity = 0M;
        string priceLevel = string.Empty;
        string fieldName = string.Empty;
        string unitType = string.Empty;
        string categoryKey = string.Empty;
        decimal factor = 0M;
        try
        {
            categoryKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            unitType = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114682231)));
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            priceLevel = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)));
            // fieldName is taken only when the changed column is the focused one, so the repricing
            // runs only when the unit column itself is edited while it has focus.
            fieldName = e.Column == gridView.FocusedColumn ? e.Column.FieldName : string.Empty;
        }
        catch (Exception)
        {
        }
        // The handler also returns here when the reads above threw, because code is still its
        // empty default.
        if (code.Equals(string.Empty))
            return;
        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            // Both branches look up a price by customer, unit, quantity, region and the amount
            // box; only this unit type lets the GroupPricedA and GroupPricedB document types take a category sum
            // scaled by a unit factor.
            if (unitType.Equals(StringTable.ains(1114674298)))
            {
                // The unit is taken from the event's new value, not read back from the row.
                unit = e.Value.ToString();
                if (documentType.Equals(DocumentTypes.GroupPricedA) || documentType.Equals(DocumentTypes.GroupPricedB))
                {
                    // SumByCategory works from categoryKey, the row value read above; scaling by
                    // the factor gives the price per chosen unit, e.g. a sum of 10 and a factor of
                    // 12 writes 120.
                    price = SumByCategory(categoryKey);
                    factor = priceCalculator.GetBaseUnitFactor(code, unit);
                    // This path writes price * factor straight to the price cell and then falls
                    // through, so the rounding below stores that same scaled price.
                    gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price * factor);
                    price = price * factor;
                }
                else if (isReadOnly)
                {
                    // In read-only mode the level comes from AppSettings.ReadOnlyPriceLevel rather
                    // than from the row. Each of the four accepted values is passed on as the
                    // level; any other value leaves price at 0, which is then rounded and written
                    // like any other price.
                    if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114666542)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114666542));
                    }
                    else if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114674986)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114674986));
                    }
                    else if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114675074)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114675074));
                    }
                    else if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114675122)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114675122));
                    }
                }
                else if (priceLevel.Equals(string.Empty))
                {
                    // A row with no stored price level uses the default price lookup; otherwise
                    // the row's own level is passed.
                    price = priceCalculator.GetItemPrice(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue));
                }
                else
                {
                    price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), priceLevel);
                }
            }
            else
            {
                // Other unit types go through the same read-only, default and row-level order, but
                // never take the category-sum path.
                unit = e.Value.ToString();
                if (isReadOnly)
                {
                    if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114666542)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114666542));
                    }
                    else if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114674986)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114674986));
                    }
                    else if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114675074)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114675074));
                    }
                    else if (AppSettings.ReadOnlyPriceLevel.Equals(StringTable.ains(1114675122)))
                    {
                        price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), StringTable.ains(1114675122));
                    }
                }
                else if (priceLevel.Equals(string.Empty))
                {
                    price = priceCalculator.GetItemPrice(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue));
                }
                else
                {
                    price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), priceLevel);
                }
            }

            // Rounding runs after every branch, e.g. 12.3456 with 2 decimals is stored as 12.35.
            price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            // The rate amount is computed from the row's amount, rate and rate mode as they stand
            // after the price write above.
            decimal amount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            string rateMode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
            decimal converted = priceCalculator.CalculateRateAmount(amount, rate, rateMode);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), converted);
            // Converting a quantity of one into base units gives the factor for the chosen unit,
            // which is kept in its own cell.
            decimal unitFactor = priceCalculator.GetQuantityInBaseUnits(code, unit, decimal.One);
            gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), unitFactor);
        }
    }

    /// <summary>
    /// Checks the active grid editor before its value is committed. For the code field it trims the
    /// input and refuses it while no new row has been started, then asks codeLookup for the item,
    /// with the lookup variant chosen by document type. A result of 0 or 1 copies the item into
    /// lineItem and replaces the typed value with the resolved code; any other result rejects the
    /// value. For the other handled fields it only raises isRecalculating and, in edit modes,
    /// records the prior values.
    /// </summary>
    private void OnEditorValidating(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string code = string.Empty;
        int result;
        string fieldName = string.Empty;
        int rowHandle = -1;
        decimal price = 0M;
        decimal rate = 0M;
        string resolvedCode = string.Empty;
        string itemName = string.Empty;
        string unitName = string.Empty;
        string itemCode = string.Empty;
        string groupName = string.Empty;
        string brandName = string.Empty;
        string categoryName = string.Empty;
        string discountText = string.Empty;
        string supplierCode = string.Empty;
        decimal surchargeAmount = 0M;
        string surchargeNote = string.Empty;
        try
        {
            fieldName = gridView.FocusedColumn.FieldName;
            // Uses the first selected row. With no row selected the index throws, the catch keeps
            // rowHandle at -1, and the reads below are skipped.
            rowHandle = gridView.GetSelectedRows()[0];
            // The value is read and discarded. A null cell makes ToString throw, which skips the
            // price and rate reads below.
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            if (loadMode == ValueConverter.EditMode.DetailEdit || loadMode == ValueConverter.EditMode.Edit)
            {
                // price and rate are taken from the row only in DetailEdit and Edit modes; in
                // other modes they stay 0 until a lookup fills price.
                price = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
                rate = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760780)));
            }
        }
        catch (Exception)
        {
        }

        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                code = e.Value.ToString();
            }
            catch (Exception)
            {
            }

            // An empty editor value, including one whose ToString threw, is accepted without any
            // lookup.
            if (code.Equals(string.Empty))
                return;
            code = code.Trim();
            // hasChanges is set by OnInitNewRow when a new row begins, so a code typed into a row
            // not started that way is rejected with a localized message.
            if (!hasChanges)
            {
                e.ErrorText = UiHelper.LocalizedText07;
                e.Valid = false;
                return;
            }

            // The search key is taken from termsCombo and set again before every lookup.
            codeLookup.SetSearchKey(termsCombo.EditValue.ToString());
            if (documentType.Equals(StringTable.ains(1114679420)))
            {
                // Every lookup variant fills the same ref outputs, and the int result alone
                // decides acceptance below.
                result = codeLookup.LoadItemWithKindValueOutput(code, photoEdit, detailLabel, ref resolvedCode, ref itemName, ref unitName, ref itemCode, ref price, ref groupName, ref brandName, ref categoryName, ValueConverter.SearchScope.ItemCode, ref discountText, ref supplierCode, ref surchargeAmount, ref surchargeNote);
            }
            else if (documentType.Equals(DocumentTypes.GroupPricedA) || documentType.Equals(DocumentTypes.GroupPricedB))
            {
                result = codeLookup.LoadItemByCodeOrNameValueOutput(code, StringTable.ains(1114643462), photoEdit, detailLabel, ref resolvedCode, ref itemName, ref unitName, ref itemCode, ref price, ref groupName, ref brandName, ref categoryName, ref discountText, ref supplierCode, ref surchargeAmount, ref surchargeNote);
            }
            else
            {
                result = codeLookup.LoadItemByCodeOrNameValueOutput(code, string.Empty, photoEdit, detailLabel, ref resolvedCode, ref itemName, ref unitName, ref itemCode, ref price, ref groupName, ref brandName, ref categoryName, ref discountText, ref supplierCode, ref surchargeAmount, ref surchargeNote);
            }

            // Results 0 and 1 accept the item; any other value falls through to rejection.
            if (result == 0 || result == 1)
            {
                lineItem.eia(resolvedCode);
                lineItem.eic(itemName);
                lineItem.eid(unitName);
                lineItem.eie(itemCode);
                lineItem.eih(groupName);
                lineItem.eij(brandName);
                if (documentType.Equals(DocumentTypes.GroupPricedA) || documentType.Equals(DocumentTypes.GroupPricedB))
                {
                    // GroupPricedA and GroupPricedB documents store the looked-up price through the decimal
                    // overload of eia, the rest through eib.
                    lineItem.eia(price);
                }
                else
                {
                    lineItem.eib(price);
                }

                lineItem.eil(categoryName);
                lineItem.eif(discountText);
                lineItem.eig(supplierCode);
                // The surcharge amount and note are applied only when SurchargeModeCombo shows the
                // matched text. Otherwise the decimal overload of eif gets zero and eiq is not
                // called.
                if (SurchargeModeCombo.Text.Equals(StringTable.ains(1115022791)))
                {
                    lineItem.eif(surchargeAmount);
                    lineItem.eiq(surchargeNote);
                }
                else
                {
                    lineItem.eif(decimal.Zero);
                }

                // Writing resolvedCode back to e.Value puts the resolved code in the cell instead
                // of the trimmed text that was typed.
                e.Value = resolvedCode;
                return;
            }

            // Two key sends are queued to the active window before the value is cleared and marked
            // invalid.
            SendKeys.Send(StringTable.ains(1114641750));
            SendKeys.Send(StringTable.ains(1114641750));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
            return;
        }

        // For this field the repricing itself happens in OnCellValueChanged; here only
        // isRecalculating is raised.
        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            isRecalculating = true;
            return;
        }

        // Price or rate edits raise isRecalculating in every mode.
        if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)))
        {
            isRecalculating = true;
            if (loadMode == ValueConverter.EditMode.DetailEdit || loadMode == ValueConverter.EditMode.Edit)
            {
                // Only DetailEdit and Edit modes keep the prior price and rate; itemCode
                // is still empty at this point.
                previousAmount = price;
                previousRate = rate;
                previousItemCode = itemCode;
            }
        }
    }

    /// <summary>
    /// Tracks whether a new row is being entered. A negative handle with hasChanges false starts
    /// entry: if the code column has focus, SetColumnFocus(false) runs first, and then hasChanges
    /// turns true. A later negative handle while hasChanges is already true changes nothing. A
    /// non-negative handle clears hasChanges.
    /// </summary>
    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = gridView.FocusedColumn.FieldName;
        if (e.RowHandle < 0)
        {
            if (!hasChanges)
            {
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    SetColumnFocus(false);
                }

                hasChanges = true;
            }
        }
        else
        {
            hasChanges = false;
        }
    }

    /// <summary>
    /// Normalises a row before the grid commits it. An empty code marks the row invalid and queues
    /// a key send, but the method goes on and still writes values. When the status matches the
    /// checked value and a row is being entered, FieldValidator2 is shown to pick a price level and
    /// price. After that, quantity may be floored, price is rounded, and quantity, price and factor
    /// are all stored as absolute values.
    /// </summary>
    private void OnValidateRow(object sender, ValidateRowEventArgs e)
    {
        decimal quantity = 0M;
        decimal price = 0M;
        string code = string.Empty;
        FieldValidator2 validator;
        decimal factor = 0M;
        string status = string.Empty;
        string unit = string.Empty;
        string unitType = string.Empty;
        string priceLevel = string.Empty;
        try
        {
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
            factor = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
            // Unlike the Convert calls, ToString here throws on a null cell. That ends the try
            // early and leaves code, unit, status and priceLevel empty, so the row is then marked
            // invalid.
            unitType = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)).ToString();
            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
            status = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769789)));
            priceLevel = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769751)).ToString();
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // In read-only mode the status read from the row is replaced by a fixed value, so the
        // validator branch below depends only on that value and hasChanges.
        if (isReadOnly)
        {
            status = StringTable.ains(1115436028);
            if (hasChanges)
            {
                isRecalculating = true;
            }
        }

        // The validator branch needs both the status match and hasChanges. isRecalculating is
        // raised before the dialog is shown.
        if (status.Equals(StringTable.ains(1115388814)) && hasChanges)
        {
            isRecalculating = true;
            validator = new FieldValidator2(code);
            validator.SetCode(priceLevel);
            // The price from the validator is used only when ShowValidation returns 0, and the resolved
            // price level is written back to the row.
            if (validator.ShowValidation() == 0)
            {
                if (validator.GetCode().Equals(string.Empty))
                {
                    price = priceCalculator.GetItemPrice(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue));
                }
                else
                {
                    price = priceCalculator.GetItemPriceForLevel(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), validator.GetCode());
                }

                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114769751), validator.GetCode());
            }
        }

        // For this unit type quantity is floored, e.g. 2.7 becomes 2. Floor runs before Abs, so
        // -2.3 becomes -3 and is stored as 3.
        if (unitType.Equals(StringTable.ains(1114675194)))
        {
            quantity = Math.Floor(quantity);
        }

        // Rounding comes before Abs. All three cells are written back even when unchanged, so
        // negative entries are stored as positive values.
        price = Math.Round(price, AppSettings.MoneyRoundingDecimals);
        quantity = Math.Abs(quantity);
        price = Math.Abs(price);
        factor = Math.Abs(factor);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), quantity);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
        gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760780), factor);
        SetColumnFocus(true);
        // A negative handle is the row being added; for it editableColumn is made editable again.
        if (e.RowHandle < 0)
        {
            editableColumn.OptionsColumn.AllowEdit = true;
        }

        // hasChanges is cleared only for a valid row, so an invalid row keeps the new-row state
        // for the next attempt.
        if (e.Valid) hasChanges = false;
    }

    /// <summary>
    /// Looks up the column by key and reports whether the row's value there is above zero. A DBNull
    /// cell counts as 0 and so returns false.
    /// </summary>
    private bool HasPositiveAmount(GridView view, int rowHandle)
    {
        decimal amount = 0M;
        GridColumn column = view.Columns[StringTable.ains(1115466156)];
        if (view.GetRowCellValue(rowHandle, column) != System.DBNull.Value)
        {
            amount = Convert.ToDecimal(view.GetRowCellValue(rowHandle, column));
        }

        return amount > 0M;
    }

    /// <summary>
    /// Cancels leaving the focused column when it is one of the five listed fields and
    /// HasPositiveAmount is true for the focused row, so focus stays where it is.
    /// </summary>
    private void OnGridFocusedColumnChanging(object sender, System.ComponentModel.CancelEventArgs e)
    {
        GridView view = sender as GridView;
        if (view.FocusedColumn.FieldName == StringTable.ains(1114698715) || view.FocusedColumn.FieldName == StringTable.ains(1114663655) || view.FocusedColumn.FieldName == StringTable.ains(1114760780) || view.FocusedColumn.FieldName == StringTable.ains(1114663786) || view.FocusedColumn.FieldName == StringTable.ains(1114760759))
        {
            if (HasPositiveAmount(view, view.FocusedRowHandle))
            {
                e.Cancel = true;
            }
        }
    }

    /// <summary>
    /// Forces the percent to be non-negative, then derives the deduction from the gross total, e.g.
    /// 5 percent of 200 gives 10. The deduction is rounded to AppSettings.MoneyRoundingDecimals
    /// before ComputeSummary runs.
    /// </summary>
    private void OnPercentChanged(object sender, System.EventArgs e)
    {
        DiscountPercentEdit.EditValue = Math.Abs(Convert.ToDecimal(DiscountPercentEdit.EditValue));
        decimal deduction = Convert.ToDecimal(DiscountPercentEdit.EditValue) / 100 * Convert.ToDecimal(GrossTotalEdit.EditValue);
        DeductionEdit.EditValue = Math.Round(deduction, AppSettings.MoneyRoundingDecimals);
        ComputeSummary();
    }

    /// <summary>
    /// Only forces SurchargePercentEdit to be non-negative and then recomputes the summary.
    /// </summary>
    private void OnBaseAmountChanged(object sender, System.EventArgs e)
    {
        SurchargePercentEdit.EditValue = Math.Abs(Convert.ToDecimal(SurchargePercentEdit.EditValue));
        ComputeSummary();
    }

    /// <summary>
    /// Works the other way from OnPercentChanged: the deduction sets the percent, e.g. 10 of 200
    /// gives 5, and the percent is not rounded. If the deduction or the gross is zero or less, both
    /// fields are reset to 0.
    /// </summary>
    private void OnAmountChanged(object sender, System.EventArgs e)
    {
        DeductionEdit.EditValue = Math.Abs(Convert.ToDecimal(DeductionEdit.EditValue));
        decimal deduction = Convert.ToDecimal(DeductionEdit.EditValue);
        decimal gross = Convert.ToDecimal(GrossTotalEdit.EditValue);
        if (deduction > 0 && gross > 0)
        {
            decimal percent = deduction / gross * 100;
            DiscountPercentEdit.EditValue = percent;
        }
        else
        {
            DiscountPercentEdit.EditValue = 0M;
            DeductionEdit.EditValue = 0M;
        }

        ComputeSummary();
    }

    /// <summary>
    /// On each tick, referenceEdit shows the current local time in a stored format.
    /// </summary>
    private void OnClockTick(object sender, System.EventArgs e)
    {
        referenceEdit.Text = System.DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// In Edit and New modes the user is asked first. Yes saves and keeps the form open, Cancel
    /// keeps it open, and No lets it close. History saving and the status reset run for every close
    /// that is not cancelled, including in other modes.
    /// </summary>
    private void OnFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        if (loadMode == ValueConverter.EditMode.Edit || loadMode == ValueConverter.EditMode.New)
        {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.ains(1114701815), NameEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes)
            {
                SaveEntry();
                e.Cancel = true;
                return;
            }

            if (answer == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // No in New mode still calls DeleteDocument(false); in Edit mode a No
            // answer saves nothing.
            if (answer == DialogResult.No && loadMode == ValueConverter.EditMode.New)
            {
                DeleteDocument(false);
            }
        }

        Calculator.SaveHistory(NameText, bindingKey, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    /// <summary>
    /// Shows a ReportDialog modally for the trimmed name and the document type, using a stored file
    /// name.
    /// </summary>
    private void OnShowDetails(object sender, System.EventArgs e)
    {
        ReportDialog dialog = new ReportDialog(NameText.Trim(), documentType);
        dialog.SetFileName(StringTable.ains(1115484488));
        dialog.ShowDialog();
    }

    /// <summary>
    /// Looks up the exchange rate for the regionComboBox text, puts it in amountTextBox and
    /// recalculates amounts.
    /// </summary>
    private void UpdateRateFromText(object sender, System.EventArgs e)
    {
        amountTextBox.EditValue = Calculator.GetExchangeRate(regionComboBox.Text);
        RecalculateAmounts();
    }

    /// <summary>
    /// Like the lookup, comment and reference handlers below, this only calls RevertFromSaved.
    /// </summary>
    private void OnSaveRequested(object sender, System.EventArgs e)
    {
        RevertFromSaved();
    }

    private void OnRateEditValueChanged(object sender, System.EventArgs e)
    {
        RevertFromSaved();
    }

    /// <summary>
    /// Reads the selected customer's details in one call and spreads them over the form. The out
    /// arguments also set the fields currentCaption, basePrice, pendingKey and RoundingMode
    /// directly. Lines are repriced only when the setting matches and the customer differs from
    /// lastCustomer, which then records the new customer, so choosing the same customer again does
    /// not reprice.
    /// </summary>
    private void OnLoadRecord(object sender, System.EventArgs e)
    {
        string notes = string.Empty;
        string branch = string.Empty;
        string region = string.Empty;
        string surchargeMode = string.Empty;
        string client = string.Empty;
        int count = 0;
        decimal amount;
        Calculator.ReadRecordDetails(customerLookUp.EditValue.ToString(), out branch, out notes, out region, out surchargeMode, out client, out count, out amount, out currentCaption, out basePrice, out pendingKey, out RoundingMode);
        regionComboBox.EditValue = region;
        notesMemo2.Text = notes;
        SurchargeModeCombo.EditValue = surchargeMode;
        branchCode = branch;
        // The check after assignment confirms the combo now holds the loaded value before
        // OnTypeChanged is called directly with null arguments.
        if (SurchargeModeCombo.EditValue != null && SurchargeModeCombo.EditValue.ToString().Equals(surchargeMode))
        {
            OnTypeChanged(null, null);
        }

        if (AppSettings.FillLinkedLookup.Equals(true))
        {
            clientLookup.EditValue = client;
        }

        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114674242)) && !customerLookUp.EditValue.ToString().Trim().Equals(lastCustomer.Trim()))
        {
            RecalculateLines();
            lastCustomer = customerLookUp.EditValue.ToString().Trim();
        }

        RevertFromSaved();
    }

    /// <summary>
    /// A value of zero or less in amountTextBox becomes 1 before amounts are recalculated.
    /// </summary>
    private void OnQuantityLeave(object sender, System.EventArgs e)
    {
        if (Convert.ToDecimal(amountTextBox.EditValue) <= 0)
        {
            amountTextBox.EditValue = 1M;
        }

        RecalculateAmounts();
        RevertFromSaved();
    }

    private void OnLookupChanged(object sender, System.EventArgs e)
    {
        RevertFromSaved();
    }

    private void OnCommentChanged(object sender, System.EventArgs e)
    {
        RevertFromSaved();
    }

    private void OnReferenceChanged(object sender, System.EventArgs e)
    {
        RevertFromSaved();
    }

    private void OnQuantityChanged(object sender, System.EventArgs e)
    {
        ComputeSummary();
    }

    private void OnDiscountChanged(object sender, System.EventArgs e)
    {
        ComputeSummary();
    }

    /// <summary>
    /// Every Enter also queues a stored key send. Ctrl+End closes the form, End alone focuses the
    /// percent box if it is enabled, PageDown switches between the items grid and dateBox, and
    /// PageUp focuses NameEdit. F9, F11, F12, Ctrl+P and F7 each call their handler only while a
    /// particular button is enabled.
    /// </summary>
    private void OnFormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }

        switch (e.KeyCode)
        {
            case Keys.End:
                if (e.Control)
                {
                    OnCloseClick(null, null);
                }
                else if (DiscountPercentEdit.Enabled)
                {
                    DiscountPercentEdit.Focus();
                }

                break;
            case Keys.Next:
                if (!ItemsGrid.Focused)
                {
                    ItemsGrid.Focus();
                }
                else
                {
                    dateBox.Focus();
                }

                break;
            case Keys.Prior:
                NameEdit.Focus();
                break;
            case Keys.F9:
                if (deleteButton.Enabled)
                {
                    OnConfirmClick(null, null);
                    break;
                }

                break;
            case Keys.F11:
                e.Handled = true;
                // F11 moves focus to notesMemo whether or not closeButton is enabled.
                notesMemo.Focus();
                if (closeButton.Enabled)
                {
                    OnRefreshClick(null, null);
                    break;
                }

                break;
            case Keys.F12:
                e.Handled = true;
                if (primaryButton.Enabled)
                {
                    OnDeleteDocumentClick(null, null);
                    break;
                }

                break;
            case Keys.P:
                if (e.Control)
                {
                    if (editButton.Enabled)
                    {
                        OnShowDetails(null, null);
                        break;
                    }
                }

                break;
            case Keys.F7:
                if (printButton.Enabled)
                {
                    OnLineUpdate(null, null);
                    break;
                }

                break;
        }
    }

    /// <summary>
    /// A Run result of 1 means a selection. The lookup is then set up filtered, the selected code
    /// becomes its value, and that code's first display name fills regionComboBox. Any other result
    /// empties customerLookUp.
    /// </summary>
    private void OnLookupClick(object sender, System.EventArgs e)
    {
        LookupDialog dialog = new LookupDialog();
        if (dialog.Run() == 1)
        {
            Calculator.SetupLookUpFiltered(customerLookUp, StringTable.ains(1114699693));
            customerLookUp.EditValue = dialog.GetSelectedCode();
            regionComboBox.EditValue = Calculator.GetFirstDisplayName(Convert.ToString(dialog.GetSelectedCode()));
            RevertFromSaved();
        }
        else
        {
            customerLookUp.EditValue = string.Empty;
        }
    }

    /// <summary>
    /// Delete removes the selected row and is then also passed on. PageDown goes straight to
    /// dateBox; every other key is forwarded to OnFormKeyDown.
    /// </summary>
    private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            DeleteSelectedRow(null, null);
        }

        if (e.KeyCode == Keys.Next)
        {
            dateBox.Focus();
        }
        else
        {
            OnFormKeyDown(sender, e);
        }
    }

    /// <summary>
    /// Most menu handlers below only show a status text; some pass an empty string.
    /// </summary>
    private void OnReportMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void OnExportMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void OnEditMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
        // codeSearchBox is shown, focused and its text selected only in the matching code lookup
        // mode.
        if (AppSettings.CodeLookupMode.Equals(StringTable.ains(1115021874)))
        {
            codeSearchBox.Visible = true;
            codeSearchBox.Focus();
            codeSearchBox.SelectAll();
        }
    }

    private void OnPrintMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }

    private void OnPreviewMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }

    private void OnCloseMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    /// <summary>
    /// KeyPreview is off while the details area has focus, so form-level key handling does not run
    /// there; OnDetailsLeave turns it back on.
    /// </summary>
    private void OnDetailsEnter(object sender, System.EventArgs e)
    {
        KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText34);
    }

    /// <summary>
    /// isLoaded makes the summary run once on the first leave after it was set, and is then
    /// cleared.
    /// </summary>
    private void OnDetailsLeave(object sender, System.EventArgs e)
    {
        KeyPreview = true;
        if (isLoaded)
        {
            ComputeSummary();
            isLoaded = false;
        }
    }

    private void OnHelpMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OnAboutMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }

    private void OnSettingsMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }

    /// <summary>
    /// After the status text, this also calls OnAmountEdit with the same arguments.
    /// </summary>
    private void OnRefreshMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        OnAmountEdit(sender, e);
    }

    private void OnCopyMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OnPasteMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnNoOpClick(object sender, System.EventArgs e)
    {
    }

    private void OnUndoMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnRedoMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnCutMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnFindMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnReplaceMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnSortMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnFilterMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnGroupMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnTotalsMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnExportPdfClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnExportExcelClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnMailMenuClick(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText54);
    }
}
