using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

public sealed partial class ItemEntryForm3 : XtraForm
{
    #region [ 1. ProductFilter EVENTS ]

    /// <summary>
    /// Reloading a lookup clears its selection, so every current value is read before the reload
    /// and put back afterwards. Each EditValue must be non-null, or ToString throws before any
    /// lookup is reloaded.
    /// </summary>
    private void RestoreLookupValues(object sender, EventArgs e)
    {
        // Record current selection
        String category = categoryLookup.EditValue.ToString();
        String unit = unitLookup.EditValue.ToString();
        String region = regionLookup.EditValue.ToString();
        String branch = branchLookup.EditValue.ToString();
        String brand = brandLookup.EditValue.ToString();
        String province = provinceLookup.EditValue.ToString();
        String department = departmentLookup.EditValue.ToString();
        String city = cityLookup.EditValue.ToString();

        // Load LookUpEdit values
        fieldValidator.PopulateLookUp(categoryLookup, StringTable.GetString(1114675114), true);
        fieldValidator.PopulateLookUp(unitLookup, StringTable.GetString(1114674290), true);
        fieldValidator.PopulateLookUp(regionLookup, StringTable.GetString(1114680445), true);
        fieldValidator.PopulateLookUp(branchLookup, StringTable.GetString(1114674290), true);
        fieldValidator.PopulateLookUp(brandLookup, "", true);
        fieldValidator.PopulateLookUp(provinceLookup, "", true);
        fieldValidator.PopulateLookUp(departmentLookup, "", true);
        fieldValidator.PopulateLookUp(cityLookup, "", true);

        // Settings last selection
        categoryLookup.EditValue = category;
        unitLookup.EditValue = unit;
        regionLookup.EditValue = region;
        branchLookup.EditValue = branch;
        brandLookup.EditValue = brand;
        provinceLookup.EditValue = province;
        departmentLookup.EditValue = department;
        cityLookup.EditValue = city;
    }
    #endregion

    #region [ 2. CommonCode EVENTS ]

    private void FilterComboChanged(object sender, EventArgs e)
    {
        lookupLoader.FillLfeCombo(filterCombo);
    }

    private void DefaultNameComboChanged(object sender, EventArgs e)
    {
        lookupLoader.FillLfeCombo(categoryCombo);
    }

    #endregion

    #region [ 3. PriceList EVENTS - detailGridView ]

    private void TrackFocusedColumnPrimary(object sender, FocusedColumnChangedEventArgs e)
    {
        e.FocusedColumn.FieldName.Equals(StringTable.GetString(1114663655));
    }

    private void TrackFocusedColumnSecondary(object sender, FocusedColumnChangedEventArgs e)
    {
        e.FocusedColumn.FieldName.Equals(StringTable.GetString(1114663655));
    }

    private void TrackFocusedColumnTertiary(object sender, FocusedColumnChangedEventArgs e)
    {
        e.FocusedColumn.FieldName.Equals(StringTable.GetString(1114663655));
    }

    private void TrackFocusedColumnQuaternary(object sender, FocusedColumnChangedEventArgs e)
    {
        e.FocusedColumn.FieldName.Equals(StringTable.GetString(1114663655));
    }

    private void SuppressPriceGridPopup(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void SuppressItemGridPopup(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void SuppressDetailGridPopup(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    private void OnCalcModeChanged(object sender, EventArgs e)
    {
        calcModeRadio.EditValue.ToString().Equals(StringTable.GetString(1114680445));

        // Recalculate all RSP
        ShowIdleState();
        RefreshBindings();
    }

    #endregion

    #region [ 4. MarkupPercent EVENTS ]

    private void SuppressAmountSpin(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void SuppressDiscountSpin(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void SuppressThresholdSpin(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// A negative amount is made positive before the totals are recalculated. A null EditValue
    /// becomes 0.
    /// </summary>
    private void NormalizeAmountAndRefresh(object sender, EventArgs e)
    {
        decimal d = Convert.ToDecimal(amountEdit2.EditValue);
        d = Math.Abs(d); // Convert to Absolute value
        amountEdit2.EditValue = d;

        calcModeRadio.EditValue.ToString().Equals(StringTable.GetString(1114680445));

        // Recalculate all RSP
        ShowIdleState();
        RefreshBindings();
    }

    #endregion

    #region [ 10.1 Wholesale 1 Price ]

    private void OnNoOpEventOne(object sender, EventArgs e)
    {
    }
    #endregion

    #region [ X2. Markup Price and Wholesale 1 Price ]

    private void OnPriceCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        decimal basePrice = default(decimal);
        String calcMode = calcModeRadio.EditValue.ToString();
        string itemMode = string.Empty;
        // A missing or null mode cell throws here and leaves itemMode empty, so an empty mode is
        // treated the same as a missing one.
        try { itemMode = ((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114651939)).ToString(); }
        catch (Exception) { }
        decimal percent = default(decimal);
        decimal percent1 = default(decimal);
        string code = default(string);
        decimal percent2 = default(decimal);
        decimal percent3 = default(decimal);
        decimal percent4 = default(decimal);
        decimal price1 = default(decimal);
        decimal price2 = default(decimal);
        decimal price3 = default(decimal);
        decimal price4 = default(decimal);
        decimal derivedPercent = default(decimal);

        if (e.Column.FieldName.Equals(StringTable.GetString(1114663403)))
        {
            // A row with no mode gets the first mode when its code is entered. Any later edit to a
            // row that is not in that first mode moves it to the second mode.
            if (itemMode.Equals(string.Empty))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642196));
            }
            else if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }

            code = string.Empty;
            try { code = ((object)e.Value).ToString(); }
            catch (Exception) { }

            // Only the code entered on row handle 0 is copied into categoryCombo.
            if (e.RowHandle == 0)
            {
                categoryCombo.EditValue = code;
            }

            // In this calculation mode a code entry sets allowPrint, so the next cost change skips
            // the automatic price calculation.
            if (calcModeRadio.EditValue.ToString().Equals(StringTable.GetString(1114674298)))
            {
                allowPrint = true;
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783287)))
        {
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114772204)))
        {
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114663370)))
        {
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783266)))
        {
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114666534)))
        {
            if (allowPrint)
            {
                // The flag is cleared before returning so the next cost change on any row
                // recalculates normally.
                allowPrint = false;
                return;
            }

            // When allowPrint is set, this cost change is consumed without recalculating any
            // price, and the flag is cleared so only the one change is skipped.
            basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
            percent1 = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783584)));
            percent2 = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783514)));

            percent3 = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783508)));
            percent4 = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783502)));

            try
            {
                // Prices and percentages are linked only in these two calculation modes; in any
                // other mode each value is left as entered.
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related price
                    price1 = basePrice + percent1 / 100 * basePrice;
                    price2 = basePrice + percent2 / 100 * basePrice;

                    price3 = basePrice + percent3 / 100 * basePrice;
                    price4 = basePrice + percent4 / 100 * basePrice;

                    ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783376), price1);
                    ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783370), price2);

                    ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783364), price3);
                    ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783422), price4);
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783584)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783584)));
                    price1 = basePrice + percent / 100 * basePrice;

                    // allowEdit is set when a price column gets focus, or when a negative price is
                    // made positive; in those cases the price already holds the value being
                    // entered and is not overwritten.
                    if (!allowEdit)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783376), price1);
                    }

                    // Only this first percentage branch clears allowEdit; the other three
                    // percentage branches leave it set.
                    allowEdit = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783514)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent2 = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783514)));
                    price2 = basePrice + percent2 / 100 * basePrice;

                    if (!allowEdit)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783370), price2);
                    }
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783508)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent3 = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783508)));
                    price3 = basePrice + percent3 / 100 * basePrice;

                    if (!allowEdit)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783364), price3);
                    }
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783502)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent4 = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783502)));
                    price4 = basePrice + percent4 / 100 * basePrice;

                    if (!allowEdit)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783422), price4);
                    }
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783376)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    // The percentage is the price's gain over cost as a share of cost; a price of
                    // 100 over a cost of 80 gives (100 - 80) / 80 * 100 = 25. A cost of zero makes
                    // the division throw, and the empty catch then leaves the percentage
                    // unchanged.
                    derivedPercent = (ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783376))) - basePrice) / basePrice * 100;

                    // Writing the percentage back raises this handler again for the percentage
                    // column, which would rewrite the price. The percentage is not written back
                    // while a percentage or cost column holds focus, so the two columns do not
                    // keep resetting each other.
                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783584), derivedPercent);
                    }

                    // The flag is cleared after one use, so only the first price change after
                    // focusing a percentage column skips the write-back.
                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783370)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    derivedPercent = (ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783370))) - basePrice) / basePrice * 100;

                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783514), derivedPercent);
                    }

                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783364)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    derivedPercent = (ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783364))) - basePrice) / basePrice * 100;

                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783508), derivedPercent);
                    }

                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783422)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    derivedPercent = (ValueConverter.ToDecimal(((GridView)detailGridView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114783422))) - basePrice) / basePrice * 100;

                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114783502), derivedPercent);
                    }

                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                ((GridView)detailGridView).SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }

        // The summary and bindings are refreshed after every cell change, including edits that
        // change no price.
        ShowIdleState();
        RefreshBindings();

        // Allow refresh of self-defined auto-calc columns
        isLoading = true;
    }

    #endregion

    #region [ T1. Prevent Save Invalid Data ]

    /// <summary>
    /// This sets the flags that OnPriceCellValueChanged reads, so it must run before the edited
    /// value is committed. Each flag is reset on every column change, so a flag never carries over
    /// from an earlier column.
    /// </summary>
    private void BeforeFocusedColumnEdit(Object sender, CancelEventArgs e)
    {
        GridView view = (GridView)sender;
        String fieldName = view.FocusedColumn.FieldName;

        if (fieldName.Equals(StringTable.GetString(1114783376)) || fieldName.Equals(StringTable.GetString(1114783370))
            || fieldName.Equals(StringTable.GetString(1114783364)) || fieldName.Equals(StringTable.GetString(1114783422)))
        {
            allowEdit = true;
        }
        else
        {
            allowEdit = false;
        }

        if (fieldName.Equals(StringTable.GetString(1114783584)) || fieldName.Equals(StringTable.GetString(1114783514))
            || fieldName.Equals(StringTable.GetString(1114783508)) || fieldName.Equals(StringTable.GetString(1114783502)))
        {
            focusedOnPercentColumn = true;
        }
        else
        {
            focusedOnPercentColumn = false;
        }

        // allowDelete marks the cost column as focused; while it is set, price changes made by the
        // cost recalculation do not rewrite the percentages.
        if (fieldName.Equals(StringTable.GetString(1114666534)))
        {
            allowDelete = true;
        }
        else
        {
            allowDelete = false;
        }

        // The code of the focused row is compared with the category selection. If they match,
        // editing this column is cancelled.
        if (fieldName.Equals(StringTable.GetString(1114772204)))
        {
            String rowText = string.Empty;
            try { rowText = GetRowDisplayText(view, view.FocusedRowHandle); }
            catch (Exception) { }

            // A null category selection throws here; it is not caught.
            if (rowText.Equals(((object)categoryCombo.EditValue).ToString()))
            {
                ((CancelEventArgs)e).Cancel = true;
            }
        }
    }

    #endregion

    #region [ T2. DataItemLink Default ]

    /// <summary>
    /// Each new row starts with a fixed value in this column.
    /// </summary>
    private void SetDefaultNewRowValue(Object sender, InitNewRowEventArgs e)
    {
        GridView view = sender as GridView;

        ((GridView)view).SetRowCellValue(e.RowHandle, ((GridView)view).Columns[StringTable.GetString(1114783239)], StringTable.GetString(1114770410));
    }

    #endregion

    #region [ Control user input with negative value ]

    /// <summary>
    /// Zero and negative entries are corrected before they reach the recalculation in
    /// OnPriceCellValueChanged. Null and DBNull cells are left alone.
    /// </summary>
    private void NormalizeCustomCellValue(Object sender, CustomRowCellEditEventArgs e)
    {
        String fieldName = e.Column.FieldName;
        Int32 rowHandle = e.RowHandle;
        Object cellValue = e.CellValue;

        if (cellValue == null) { return; }

        if (cellValue == DBNull.Value) { return; }

        if (fieldName.Equals(StringTable.GetString(1114772204)))
        {
            decimal value = default(Decimal);
            value = Convert.ToDecimal(cellValue);

            // Zero is not accepted in this column and becomes 1; a negative value becomes
            // positive.
            if (value == 0)
            {
                value = 1;
                ((GridView)detailGridView).SetRowCellValue(rowHandle, fieldName, value);
            }
            else if (value < 0)
            {
                value = Math.Abs(value);
                ((GridView)detailGridView).SetRowCellValue(rowHandle, fieldName, value);
            }
        }
        else if
            (fieldName.Equals(StringTable.GetString(1114666534)) || fieldName.Equals(StringTable.GetString(1114783266)) || fieldName.Equals(StringTable.GetString(1114783287)))
        {
            decimal value = default(Decimal);
            value = Convert.ToDecimal(cellValue);

            if (value < 0)
            {
                value = Math.Abs(value);
                ((GridView)detailGridView).SetRowCellValue(rowHandle, fieldName, value);
            }
        }
        else if (fieldName.Equals(StringTable.GetString(1114783584)) || fieldName.Equals(StringTable.GetString(1114783514)) 
            || fieldName.Equals(StringTable.GetString(1114783508)) || fieldName.Equals(StringTable.GetString(1114783502)))
        {
            // User input parameters not with negative check here, refer to OnPriceCellValueChanged
        }
        else if (fieldName.Equals(StringTable.GetString(1114783580)) || fieldName.Equals(StringTable.GetString(1114783561)) || fieldName.Equals(StringTable.GetString(1114783558)) || fieldName.Equals(StringTable.GetString(1114783603))
            || fieldName.Equals(StringTable.GetString(1114783376)) || fieldName.Equals(StringTable.GetString(1114783370)) || fieldName.Equals(StringTable.GetString(1114783364)) || fieldName.Equals(StringTable.GetString(1114783422)))
        {
            decimal value = default(Decimal);
            value = Convert.ToDecimal(cellValue);

            // allowEdit is set before the positive value is written back, so the percentage branch
            // keeps this price as entered and does not overwrite it.
            if (value < 0)
            {
                value = Math.Abs(value);
                allowEdit = true;
                ((GridView)detailGridView).SetRowCellValue(rowHandle, fieldName, value);
            }
        }
    }

    #endregion

    #region [ SUBROUTINE ]

    private String GetRowDisplayText(GridView view, Int32 rowHandle)
    {
        GridColumn column = view.Columns[StringTable.GetString(1114663403)];
        return Convert.ToString(((GridView)view).GetRowCellValue(rowHandle, column));
    }

    #endregion

    #region [ T3. Load$ ]

    /// <summary>
    /// The tab data is loaded only when the named page is selected, but every tab change puts the
    /// form back in view mode.
    /// </summary>
    private void OnDetailTabChanged(Object sender, TabPageChangedEventArgs e)
    {
        if (((Control)e.Page).Name.Equals(StringTable.GetString(1114785063)))
        {
            LoadTabData();
        }

        activeTabKind = ValueConverter.EditMode.View;
    }

    #endregion

    #region [ Event Handler - auditView ]

    private void OnNoOpEventTwo(object sender, EventArgs e)
    {
    }

    private void SuppressRowGridPopup(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    #endregion

    #region [ Event Handler - detailGrid2 ]

    private void OnNoOpEventThree(object sender, EventArgs e)
    {
    }

    #endregion

    #region [ MinimumRetail EVENTS ]

    private void NormalizeThresholdAndRefresh(object sender, EventArgs e)
    {
        // Negative quantities are stored as positive; a null EditValue becomes 0.
        decimal value = Convert.ToDecimal(quantityEdit.EditValue);
        value = Math.Abs(value); // Convert to Absolute value
        quantityEdit.EditValue = value;

        ShowIdleState();
    }

    #endregion

    #region [ Calculation Button EVENTS ]

    private void RefreshSummary(object sender, EventArgs e)
    {
        ShowIdleState();
    }

    #endregion

    #region [ 5. ClearAll EVENTS ]

    /// <summary>
    /// Reading a cell of the first selected row checks that a row is selected. With no selection
    /// the index throws, and a null cell makes ToString throw; either way the user is told and
    /// nothing is deleted.
    /// </summary>
    private void DeleteSelectedPriceRow(object sender, EventArgs e)
    {
        GridView view = (GridView)auditView;

        Int32 rowHandle = -1;

        // Check if any row selected?
        try
        {
            rowHandle = view.GetSelectedRows()[0];
            ((Object)view.GetRowCellValue(rowHandle,
                StringTable.GetString(1114679833))).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.GetString(1114827043),
                AppInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return;
        }

        // Confirm row(s) delete?
        DialogResult answer = MessageBox.Show(
            string.Format(StringTable.GetString(1114775458)),
            AppInfo.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        if (answer == DialogResult.Yes)
        {
            // Only the first selected row is deleted, even when more rows are selected.
            view.DeleteRow(rowHandle);
        }

        // The calculated columns are refreshed even when the user declines the deletion.
        RefreshCalculatedColumns();
    }
    #endregion

    #region [ 6. ClearAll 2 EVENTS ]

    private void DeleteSelectedItemRow(object sender, EventArgs e)
    {
        GridView view = (GridView)detailGrid2;

        Int32 rowHandle = -1;

        // Check if any row selected?
        try
        {
            // The same selection check is made as in DeleteSelectedPriceRow, but on detailGrid2.
            rowHandle = view.GetSelectedRows()[0];
            ((Object)view.GetRowCellValue(rowHandle,
                StringTable.GetString(1114679833))).ToString();
        }
        catch (Exception)
        {
            MessageBox.Show(StringTable.GetString(1114827043),
                AppInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            return;
        }

        // Confirm row(s) delete?
        DialogResult answer = MessageBox.Show(
            string.Format(StringTable.GetString(1114775458)),
            AppInfo.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        if (answer == DialogResult.Yes)
        {
            view.DeleteRow(rowHandle);
        }

        RefreshCalculatedColumns();
    }
    #endregion

    #region [ ?. Form EVENTS ]

    private void DisableKeyPreview(object sender, EventArgs e)
    {
        base.KeyPreview = false;
    }

    /// <summary>
    /// isLoading is cleared after use, so the calculated columns are refreshed once for each price
    /// change and not on every activation.
    /// </summary>
    private void EnableKeyPreviewAndRefresh(object sender, EventArgs e)
    {
        base.KeyPreview = true;

        if (isLoading)
        {
            RefreshCalculatedColumns();
            isLoading = false;
        }
    }
    #endregion

    #region [ BUILTIN EVENTS ]

    /// <summary>
    /// NoAction keeps the grid's error dialog from appearing for a row that fails validation.
    /// </summary>
    private void SuppressInvalidRowDialog(object sender, InvalidRowExceptionEventArgs e)
    {
        ((ExceptionEventArgs)e).ExceptionMode = ExceptionMode.NoAction;
    }
    #endregion

    #region [ FIELD + SUBROUTINE + EVENTS ]

    private void RefreshAfterRowObjectChange(object sender, RowObjectEventArgs e)
    {
        RefreshCalculatedColumns();
    }
    #endregion

    #region [ L3. Additional Validation of Data; 2012-11-12/13 case by case basis ]

    /// <summary>
    /// If either required cell is null, ToString throws and the row is accepted without these
    /// checks. Otherwise a blank value in either cell marks the row invalid and sends keys to the
    /// grid.
    /// </summary>
    private void ValidateItemRow(Object sender, ValidateRowEventArgs e)
    {
        String firstValue = String.Empty;
        String secondValue = String.Empty;

        try
        {
            firstValue = ((Object)((GridView)auditView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296))).ToString();

            secondValue = ((Object)((GridView)auditView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655))).ToString();
        }
        catch (Exception)
        {
            return;
        }

        if (firstValue.Trim().Equals(String.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(1114641750));
        }

        if (secondValue.Trim().Equals(String.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(1114641750));
        }

        // isDirty is cleared whether the row passes or fails validation.
        isDirty = false;
    }

    #endregion

    private void SuppressMainGridPopup(Object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// A negative handle means the new-item row, which sets isDirty; a non-negative handle clears
    /// it.
    /// </summary>
    private void HandleNewRowFlag(Object sender, InitNewRowEventArgs e)
    {
        if (e.RowHandle < 0)
        {
            if (!isDirty)
            {
                isDirty = true;
            }
        }
        else
        {
            isDirty = false;
        }
    }
}
