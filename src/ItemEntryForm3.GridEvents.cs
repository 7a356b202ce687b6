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
    /// and put back afterwards. A null EditValue is put back as null.
    /// </summary>
    private void RestoreLookupValues(object sender, EventArgs e)
    {
        // Record current selection
        String category = categoryLookup.EditValue == null ? null : categoryLookup.EditValue.ToString();
        String unit = unitLookup.EditValue == null ? null : unitLookup.EditValue.ToString();
        String region = regionLookup.EditValue == null ? null : regionLookup.EditValue.ToString();
        String branch = branchLookup.EditValue == null ? null : branchLookup.EditValue.ToString();
        String brand = brandLookup.EditValue == null ? null : brandLookup.EditValue.ToString();
        String province = provinceLookup.EditValue == null ? null : provinceLookup.EditValue.ToString();
        String department = departmentLookup.EditValue == null ? null : departmentLookup.EditValue.ToString();
        String city = cityLookup.EditValue == null ? null : cityLookup.EditValue.ToString();

        // Load LookUpEdit values
        fieldValidator.PopulateLookUp(categoryLookup, StringTable.GetString(1114675114), true);
        // Reloading starts only after all eight values are saved. The last four lookups pass an
        // empty string where the first four pass string-table entries, and unit and branch use the
        // same entry.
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

    /// <summary>
    /// Each change refills filterCombo through lookupLoader.FillLfeCombo; DefaultNameComboChanged
    /// does the same for categoryCombo.
    /// </summary>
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

    /// <summary>
    /// Setting Allow to false stops the grid from showing its built-in context menu for this view;
    /// the other Suppress…Popup handlers do the same for their own views.
    /// </summary>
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
        // RefreshBindings follows ShowIdleState here and in NormalizeAmountAndRefresh, while
        // several other handlers call only one of the two.
        RefreshBindings();
    }

    #endregion

    #region [ 4. MarkupPercent EVENTS ]

    /// <summary>
    /// Marking the spin event handled stops the spin buttons, arrow keys and mouse wheel from
    /// stepping the value, so the amount, discount and threshold editors change only through other
    /// input such as typing.
    /// </summary>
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

    private void NormalizeAmountAndRefresh(object sender, EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0 and throws for text it cannot parse;
        // with -12.5 the editor is set back to 12.5.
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

    /// <summary>
    /// Dispatches on the changed column. The code column and four others only update the row's mode
    /// cell, the cost column recomputes all four prices from their percentages, each percent column
    /// recomputes its own price, and each price column recomputes its own percent. Prices follow
    /// cost + percent / 100 × cost and percentages the inverse, both only in the two calc modes
    /// tested below. Writes made with SetRowCellValue can come back through this handler for the
    /// target column, so the flags set in BeforeFocusedColumnEdit block the write that would undo
    /// the user's own edit.
    /// </summary>
    private void OnPriceCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        decimal basePrice = default(decimal);
        String calcMode = calcModeRadio.EditValue.ToString();
        string itemMode = string.Empty;
        // ToString on an empty cell throws, so itemMode stays empty and the code branch treats the
        // row as new.
        try { itemMode = detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114651939)).ToString(); }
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
            // A row with an empty mode gets NewStateId's string. A row that already has a mode
            // other than that gets ChangedStateId's string, so a new row stays new after later
            // edits.
            if (itemMode.Equals(string.Empty))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642196));
            }
            else if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }

            code = string.Empty;
            // A null cell value leaves code empty, and that empty code is still copied to
            // categoryCombo for the first row.
            try { code = e.Value.ToString(); }
            catch (Exception) { }

            // Only the row with handle 0, the first data row, copies its code into categoryCombo;
            // edits on other rows leave the combo alone.
            if (e.RowHandle == 0)
            {
                categoryCombo.EditValue = code;
            }

            // In this one calc mode a code edit sets allowPrint, so the next cost change on any
            // row skips its price recalculation once and clears the flag.
            if (calcModeRadio.EditValue.ToString().Equals(StringTable.GetString(1114674298)))
            {
                allowPrint = true;
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783287)))
        {
            // These four columns only mark the row changed; a row whose mode is new keeps it.
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114772204)))
        {
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114663370)))
        {
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783266)))
        {
            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114666534)))
        {
            // The flag is copied before it is cleared, so this same pass still skips the
            // calculation.
            bool skipPriceCalc = allowPrint;
            if (allowPrint)
            {
                // The flag is cleared here so the next cost change on any row
                // recalculates normally.
                allowPrint = false;
            }

            // The cost and all four percentages are read up front through
            // ValueConverter.ToDecimal, outside the try below.
            basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
            percent1 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783584)));
            percent2 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783514)));

            percent3 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783508)));
            percent4 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783502)));

            try
            {
                // Prices are rebuilt only when allowPrint was not set and the calc mode matches
                // one of the two modes. Otherwise the price cells keep their values and only the
                // mode cell is updated.
                if (!skipPriceCalc && (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298))))
                {
                    // Auto calculate related price
                    price1 = basePrice + percent1 / 100 * basePrice;
                    // For cost 80 and percent 25 the price is 80 + 25 / 100 × 80 = 100; a percent
                    // of -10 gives 72.
                    price2 = basePrice + percent2 / 100 * basePrice;

                    price3 = basePrice + percent3 / 100 * basePrice;
                    price4 = basePrice + percent4 / 100 * basePrice;

                    // If these writes raise this handler for the price columns, the percent is not
                    // rewritten there, because allowDelete is set while the cost column is the one
                    // being edited. Each percentage therefore stays as typed.
                    detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783376), price1);
                    detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783370), price2);

                    detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783364), price3);
                    detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783422), price4);
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783584)))
        {
            try
            {
                // Each percent branch works the same way: it recomputes its matching price from
                // the current cost and writes it unless allowEdit is set. allowEdit is true when a
                // price column was opened for editing, so a percent written back from a price edit
                // does not overwrite that price again.
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783584)));
                    // Cost 200 with 15 percent gives 200 + 0.15 × 200 = 230.
                    price1 = basePrice + percent / 100 * basePrice;

                    if (!allowEdit)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783376), price1);
                    }

                    // Only this first percent branch clears allowEdit after the check; the other
                    // three leave it as it is.
                    allowEdit = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783514)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent2 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783514)));
                    price2 = basePrice + percent2 / 100 * basePrice;

                    if (!allowEdit)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783370), price2);
                    }
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783508)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent3 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783508)));
                    price3 = basePrice + percent3 / 100 * basePrice;

                    if (!allowEdit)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783364), price3);
                    }
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783502)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    percent4 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783502)));
                    price4 = basePrice + percent4 / 100 * basePrice;

                    if (!allowEdit)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783422), price4);
                    }
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783376)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    // The percent is (price - cost) / cost × 100, so cost 80 and price 100 give
                    // 25. A cost of 0 throws DivideByZeroException, which the catch swallows,
                    // leaving the percent unchanged.
                    derivedPercent = (ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783376))) - basePrice) / basePrice * 100;

                    // The percent is not written while a percent column or the cost column was
                    // opened for editing, because that edit already set the value this price was
                    // derived from. focusedOnPercentColumn is then cleared for the next change.
                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783584), derivedPercent);
                    }

                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783370)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    // The second, third and fourth price columns repeat this pattern, each paired
                    // with its own percentage column.
                    derivedPercent = (ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783370))) - basePrice) / basePrice * 100;

                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783514), derivedPercent);
                    }

                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783364)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    derivedPercent = (ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783364))) - basePrice) / basePrice * 100;

                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783508), derivedPercent);
                    }

                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114783422)))
        {
            try
            {
                if (calcMode.Equals(StringTable.GetString(1114680445)) || calcMode.Equals(StringTable.GetString(1114674298)))
                {
                    // Auto calculate related percentage
                    basePrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114666534)));
                    derivedPercent = (ValueConverter.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114783422))) - basePrice) / basePrice * 100;

                    if (!focusedOnPercentColumn && !allowDelete)
                    {
                        detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114783502), derivedPercent);
                    }

                    focusedOnPercentColumn = false;
                }
            }
            catch (Exception) { }

            if (!itemMode.Equals(StringTable.GetString(1114642196)))
            {
                detailGridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114651939), StringTable.GetString(1114642200));
            }
        }

        ShowIdleState();
        // The isLoading flag set below is consumed by whichever of EnableKeyPreviewAndRefresh,
        // EnableKeyPreview, HistoryGridLeave, HistorySelectionChanged or SyncComboSelection runs
        // first, which calls ShowIdleState once more.
        RefreshBindings();

        // Allow refresh of self-defined auto-calc columns
        isLoading = true;
    }

    #endregion

    #region [ T1. Prevent Save Invalid Data ]

    /// <summary>
    /// Sets at most one of three flags from the column about to be edited: allowEdit for the four
    /// price columns, focusedOnPercentColumn for the four percentage columns, and allowDelete for
    /// the cost column. OnPriceCellValueChanged reads them when the edited value arrives. The view
    /// comes from sender, so the handler serves any grid view it is attached to.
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

        if (fieldName.Equals(StringTable.GetString(1114666534)))
        {
            allowDelete = true;
        }
        else
        {
            allowDelete = false;
        }

        // For this column, editing is cancelled on a row whose code equals the current
        // categoryCombo value. If the code cannot be read, rowText stays empty and is compared as
        // empty.
        if (fieldName.Equals(StringTable.GetString(1114772204)))
        {
            String rowText = string.Empty;
            try { rowText = GetRowDisplayText(view, view.FocusedRowHandle); }
            catch (Exception) { }

            if (rowText.Equals(categoryCombo.EditValue.ToString()))
            {
                e.Cancel = true;
            }
        }
    }

    #endregion

    #region [ T2. DataItemLink Default ]

    private void SetDefaultNewRowValue(Object sender, InitNewRowEventArgs e)
    {
        GridView view = sender as GridView;

        // Every new row starts with the string-table default in the column named by this ID.
        view.SetRowCellValue(e.RowHandle, view.Columns[StringTable.GetString(1114783239)], StringTable.GetString(1114770410));
    }

    #endregion

    #region [ Control user input with negative value ]

    /// <summary>
    /// Runs for each cell the grid asks an editor for and rewrites its stored value when needed.
    /// Null and DBNull cells are skipped before any conversion.
    /// </summary>
    private void NormalizeCustomCellValue(Object sender, CustomRowCellEditEventArgs e)
    {
        String fieldName = e.Column.FieldName;
        Int32 rowHandle = e.RowHandle;
        Object cellValue = e.CellValue;

        if (cellValue == null) { return; }

        if (cellValue == DBNull.Value) { return; }

        // In this column 0 becomes 1 and -3 becomes 3; any positive value is kept.
        if (fieldName.Equals(StringTable.GetString(1114772204)))
        {
            decimal value = default(Decimal);
            value = Convert.ToDecimal(cellValue);

            if (value == 0)
            {
                value = 1;
                detailGridView.SetRowCellValue(rowHandle, fieldName, value);
            }
            else if (value < 0)
            {
                value = Math.Abs(value);
                detailGridView.SetRowCellValue(rowHandle, fieldName, value);
            }
        }
        else if
            (fieldName.Equals(StringTable.GetString(1114666534)) || fieldName.Equals(StringTable.GetString(1114783266)) || fieldName.Equals(StringTable.GetString(1114783287)))
        {
            // The cost column and the two others only lose a negative sign; zero is allowed here.
            decimal value = default(Decimal);
            value = Convert.ToDecimal(cellValue);

            if (value < 0)
            {
                value = Math.Abs(value);
                detailGridView.SetRowCellValue(rowHandle, fieldName, value);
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

            if (value < 0)
            {
                value = Math.Abs(value);
                // allowEdit is set before the write, so when the rewritten price reaches
                // OnPriceCellValueChanged and its percent is written back, the percent branch does
                // not write the price a second time.
                allowEdit = true;
                detailGridView.SetRowCellValue(rowHandle, fieldName, value);
            }
        }
    }

    #endregion

    #region [ SUBROUTINE ]

    /// <summary>
    /// Returns the row's code cell as text; Convert.ToString turns a null cell into an empty string
    /// instead of throwing.
    /// </summary>
    private String GetRowDisplayText(GridView view, Int32 rowHandle)
    {
        GridColumn column = view.Columns[StringTable.GetString(1114663403)];
        return Convert.ToString(view.GetRowCellValue(rowHandle, column));
    }

    #endregion

    #region [ T3. Load$ ]

    private void OnDetailTabChanged(Object sender, TabPageChangedEventArgs e)
    {
        // Rows are loaded only when the named page becomes active, but activeTabKind returns to
        // View on every page change.
        if (e.Page.Name.Equals(StringTable.GetString(1114785063)))
        {
            LoadDetailRows();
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
        // quantityEdit is forced to its absolute value like amountEdit2, but only ShowIdleState
        // follows, not RefreshBindings.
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

    private void DeleteSelectedPriceRow(object sender, EventArgs e)
    {
        // Always works on auditView, whatever raised the event, and deletes only the first
        // selected row.
        GridView view = auditView;

        Int32 rowHandle = -1;

        // Check if any row selected?
        try
        {
            // With no selection GetSelectedRows returns an empty array, so indexing it throws; a
            // selected row whose key cell is null throws on ToString. Both cases show the
            // select-a-row message and return without deleting.
            rowHandle = view.GetSelectedRows()[0];
            view.GetRowCellValue(rowHandle,
                StringTable.GetString(1114679833)).ToString();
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

        // Only Yes deletes the row; ShowIdleState runs after either answer.
        if (answer == DialogResult.Yes)
        {
            view.DeleteRow(rowHandle);
        }

        ShowIdleState();
    }
    #endregion

    #region [ 6. ClearAll 2 EVENTS ]

    private void DeleteSelectedItemRow(object sender, EventArgs e)
    {
        // Same steps as DeleteSelectedPriceRow, applied to detailGrid2.
        GridView view = detailGrid2;

        Int32 rowHandle = -1;

        // Check if any row selected?
        try
        {
            rowHandle = view.GetSelectedRows()[0];
            view.GetRowCellValue(rowHandle,
                StringTable.GetString(1114679833)).ToString();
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

        ShowIdleState();
    }
    #endregion

    #region [ ?. Form EVENTS ]

    private void DisableKeyPreview(object sender, EventArgs e)
    {
        // With KeyPreview off, key presses reach the focused control without the form seeing them
        // first. EnableKeyPreviewAndRefresh turns it back on and, if isLoading is pending, runs
        // ShowIdleState once and clears the flag.
        base.KeyPreview = false;
    }

    private void EnableKeyPreviewAndRefresh(object sender, EventArgs e)
    {
        base.KeyPreview = true;

        if (isLoading)
        {
            ShowIdleState();
            isLoading = false;
        }
    }
    #endregion

    #region [ BUILTIN EVENTS ]

    private void SuppressInvalidRowDialog(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction keeps the grid from showing its own error dialog when row validation fails; the
        // row stays as entered.
        e.ExceptionMode = ExceptionMode.NoAction;
    }
    #endregion

    #region [ FIELD + SUBROUTINE + EVENTS ]

    private void RefreshAfterRowObjectChange(object sender, RowObjectEventArgs e)
    {
        // Row add and update events here and in HistoryRowUpdated and RowObjectAdded only rerun
        // ShowIdleState.
        ShowIdleState();
    }
    #endregion

    #region [ L3. Additional Validation of Data; 2012-11-12/13 case by case basis ]

    /// <summary>
    /// Validates rows of auditView regardless of sender. A blank code or unit after trimming marks
    /// the row invalid and sends the keystroke string stored under the retry ID. If either cell
    /// cannot be read, the method returns and leaves e.Valid as it was; with both blank, the
    /// keystrokes are sent twice.
    /// </summary>
    private void ValidateItemRow(Object sender, ValidateRowEventArgs e)
    {
        String firstValue = String.Empty;
        String secondValue = String.Empty;

        try
        {
            firstValue = ((GridView)auditView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114773296)).ToString();

            secondValue = ((GridView)auditView).GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)).ToString();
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

        // isDirty is cleared only when the row passes validation.
        if (e.Valid) isDirty = false;
    }

    #endregion

    private void SuppressMainGridPopup(Object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// The grid's new-item row has a negative handle, so initializing it sets isDirty and turns on
    /// the duplicate-code check in editor validation. A new row with a non-negative handle clears
    /// the flag.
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

    #region [ Handlers the designer wires ]

    // Kept for the handlers below, as in the other record editor.
    private const int CodeFieldId = 1114773296;
    private const int UnitFieldId = 1114663655;
    private const int QuantityFieldId = 1114698715;
    private const int PriceFieldId = 1114663786;
    private const int AmountFieldId = 1114637804;
    private const int StateFieldId = 1114638846;
    private const int NewStateId = 1114642196;
    private const int ChangedStateId = 1114642200;
    private const int KeyFieldId = 1114679833;
    private const int DescriptionFieldId = 1114645252;
    private const int RetryKeysId = 1114641750;
    private const int SelectRowMessageId = 1114827043;
    /// <summary>
    /// lastNewItemsChecked is the state enabledCheck is put back to when a change is refused.
    /// lookupMessage and previousFlagNote receive the message from CheckPermission in the category
    /// and flag handlers.
    /// </summary>
    private bool lastNewItemsChecked;
    private string lookupMessage = string.Empty;
    private string previousFlagNote = string.Empty;

    private void AmountEditChanged(object fsender, EventArgs fe)
    {
        // Works like NormalizeAmountAndRefresh but for amountEdit, followed only by
        // RefreshBindings; a null value becomes 0.
        decimal xamount = Convert.ToDecimal(amountEdit.EditValue);

        xamount = System.Math.Abs(xamount);
        amountEdit.EditValue = xamount;

        RefreshBindings();
    }

    private void AmountEdited(object sender, EventArgs e) {
        // amountEdit3 gets the same absolute-value rewrite, followed only by ShowIdleState.
        decimal discount = Convert.ToDecimal(amountEdit3.EditValue);
        amountEdit3.EditValue = Math.Abs(discount);
        ShowIdleState();
    }

    private void BranchLookupChanged(object sender, EventArgs e)
    {
        // typeLabel shows the text fieldValidator finds for branchLookup's value. The other lookup
        // handlers below pair each lookup with its own label in the same way.
        typeLabel.Text = fieldValidator.FindIitValue(branchLookup.EditValue.ToString());
        RefreshBindings();
    }

    private void BrandLookupChanged(object sender, EventArgs e)
    {
        postalLabel.Text = fieldValidator.FindIitValue(brandLookup.EditValue.ToString());
        RefreshBindings();
    }

    private void CalcModeChanged(object fsender, EventArgs fe)
    {
        // The layout for the mode is applied before bindings are refreshed.
        this.ApplyModeLayout();
        this.RefreshBindings();
    }

    /// <summary>
    /// In Update and View mode, a category that differs from currentKey needs both access
    /// permission and the rate calculator's confirmation, and a failure at either step sets the
    /// combo back to currentKey. If that assignment raises this handler again, the value now equals
    /// currentKey and both checks are skipped. phoneEdit then mirrors whatever value the combo
    /// holds.
    /// </summary>
    private void CategoryComboChanged(object fsender, EventArgs fe)
    {
        if (this.formMode == ValueConverter.EditMode.Update || this.formMode == ValueConverter.EditMode.View)
        {
            if (this.categoryCombo.EditValue.ToString() != this.currentKey)
            {
                if (this.stateTracker.CheckPermission(StringTable.ains(1114774287), PermissionChecker.AccessLevel.Access, true, out this.lookupMessage) == false)
                {
                    categoryCombo.EditValue = this.currentKey;
                }

                else if (this.rateCalculator.ConfirmCategoryChange(codeEdit.Text.ToString(), this.currentKey, true) == 0)
                {
                    // A return value of 0 from ConfirmCategoryChange counts as a refusal.
                    categoryCombo.EditValue = this.currentKey;
                }
            }
        }

        phoneEdit.EditValue = categoryCombo.EditValue;
        this.RefreshBindings();
        this.ReservedStub();
    }

    private void CategoryLookupChanged(object sender, EventArgs e)
    {
        branchLabel.Text = fieldValidator.FindIitValue(categoryLookup.EditValue.ToString());
        RefreshBindings();
    }

    /// <summary>
    /// This combo, like the code, fax, language, method, name, note, status, total and type
    /// editors, refreshes the bindings on every change.
    /// </summary>
    private void ChannelComboChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    /// <summary>
    /// Only Qty_Pcs and Qty_Kgs are checked: a value of -4 is written back to detailGridView2 as 4,
    /// and zero is kept. ClampNegativeItemCells does the same on auditView.
    /// </summary>
    private void ClampNegativeDetailCells(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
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
                detailGridView2.SetRowCellValue(rowHandle, fieldname, cash);
            }
        }


    }

    private void ClampNegativeItemCells(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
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
                auditView.SetRowCellValue(rowHandle, fieldname, cash);
            }
        }

    }

    private void CodeEditChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    /// <summary>
    /// DisableKeyPreview2 and EnableKeyPreview repeat the pair DisableKeyPreview and
    /// EnableKeyPreviewAndRefresh, including the one-time isLoading refresh.
    /// </summary>
    private void DisableKeyPreview2(object sender, EventArgs e) {
        this.KeyPreview = false;
    }

    private void EnableKeyPreview(object sender, EventArgs e) {
        this.KeyPreview = true;
        if (isLoading) {
            ShowIdleState();
            isLoading = false;
        }
    }

    /// <summary>
    /// In Update and View mode, a change away from lastNewItemsChecked needs access permission and
    /// a non-zero result from ConfirmFlagChange; otherwise the box is put back. The final state
    /// then drives the form: checked disables one genderGroup item and removes detailGridView's
    /// new-item row, and unchecked restores both with the new row at the bottom.
    /// </summary>
    private void EnabledCheckChanged(object fsender, EventArgs fe)
    {
        if (this.formMode == ValueConverter.EditMode.Update || this.formMode == ValueConverter.EditMode.View)
        {
            if (this.enabledCheck.Checked != this.lastNewItemsChecked)
            {
                if (this.stateTracker.CheckPermission(StringTable.ains(1114774334), PermissionChecker.AccessLevel.Access, true, out this.previousFlagNote) == false)
                {
                    this.enabledCheck.Checked = this.lastNewItemsChecked;
                }
                else if (this.rateCalculator.ConfirmFlagChange(this.codeEdit.Text.Trim(), true) == 0)
                {
                    this.enabledCheck.Checked = this.lastNewItemsChecked;
                }
            }
        }

        if (this.enabledCheck.Checked)
        {
            // Items[1] is the second radio item, so genderGroup must hold at least two items.
            this.genderGroup.Properties.Items[1].Enabled = false;
            this.detailGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
        }
        else
        {
            this.genderGroup.Properties.Items[1].Enabled = true;
            this.detailGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
        }

        RefreshBindings();
    }

    /// <summary>
    /// detailGrid2 and auditView share the same helpers, each passing its own view and unit combo;
    /// the Entry handlers serve detailGrid2 and the Item handlers serve auditView.
    /// </summary>
    private void EntryCellChanged(object sender, CellValueChangedEventArgs e) {
        ApplyItemCellChange(detailGrid2, entryComboBox, e);
    }

    private void EntrySelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        SyncComboSelection(detailGrid2, entryComboBox);
    }

    private void EntryUnitChanged(object sender, CellValueChangedEventArgs e) {
        UpdatePriceForUnit(detailGrid2, e);
    }

    private void FaxEditChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
        ReservedStub();
    }

    private void FilterComboIndexChanged(object fsender, EventArgs fe)
    {
        // The selected filter becomes the category before bindings refresh;
        // FilterComboValueChanged copies it to phoneEdit instead.
        categoryCombo.EditValue = filterCombo.EditValue;
        RefreshBindings();
    }

    private void FilterComboValueChanged(object fsender, EventArgs fe)
    {
        phoneEdit.EditValue = filterCombo.EditValue;
    }

    /// <summary>
    /// FirstLookUpChanged, SecondLookUpChanged and ThirdLookUpChanged read cityLookup,
    /// provinceLookup and departmentLookup, and end with ShowIdleState rather than RefreshBindings.
    /// </summary>
    private void FirstLookUpChanged(object sender, EventArgs e) {
        firstLabel.Text = fieldValidator.FindIitValue(cityLookup.EditValue.ToString());
        ShowIdleState();
    }

    private void GenderGroupChanged(object fsender, EventArgs fe)
    {
        this.UpdateButtonVisibility();
        this.RefreshBindings();
    }

    /// <summary>
    /// Drops the sign of negative values in four headerView columns. Zero and positive values pass
    /// through, and null or DBNull cells are not converted.
    /// </summary>
    private void HeaderCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;

        if (cellValue == null)
            return;

        if (cellValue == DBNull.Value)
            return;

        if (fieldName.Equals(StringTable.ains(1114770398)) || fieldName.Equals(StringTable.ains(1114770377)) || fieldName.Equals(StringTable.ains(1114770372)) || fieldName.Equals(StringTable.ains(1114770431)))
        {
            decimal number = Convert.ToDecimal(cellValue);

            if (number < decimal.Zero)
            {
                number = Math.Abs(number);
                headerView.SetRowCellValue(rowHandle, fieldName, number);
            }
        }
    }

    /// <summary>
    /// Key preview is off while the header grid has focus and back on when it leaves; unlike
    /// HistoryGridLeave, leaving does not consume isLoading.
    /// </summary>
    private void HeaderGridEnter(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    private void HeaderGridLeave(object fsender, EventArgs fe)
    {
        this.KeyPreview = true;
    }

    /// <summary>
    /// Handles a changed cell in detailGridView2. A new code fills the row from changeSet and the
    /// rate calculator, a new quantity recomputes price and amount, and a new price recomputes the
    /// amount. The state cell gets NewStateId's string when it is empty, and ChangedStateId's
    /// string on quantity or price edits unless the row is already new.
    /// </summary>
    private void HistoryCellChanged(object sender, CellValueChangedEventArgs e)
    {
        decimal price, qty;
        string unit, code, rowState;
        decimal amount;
        string name;
        object newValue = e.Value;
        qty = 0;
        price = 0;
        amount = 0;
        name = string.Empty;
        unit = string.Empty;
        code = string.Empty;
        rowState = string.Empty;

        try
        {
            // A null state cell makes ToString throw, leaving rowState empty so the row is treated
            // as new.
            rowState = detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (Exception)
        {
        }

        if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))
        {
            code = e.Value.ToString();
            code = changeSet.aumi();
            name = changeSet.eid();
            unit = changeSet.eie();
            price = changeSet.auml();
            // Quantity starts at 1. A DBNull or unconvertible cell keeps that 1 through the catch,
            // while a null cell converts to 0.
            qty = decimal.One;

            try
            {
                qty = Convert.ToDecimal(detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            }
            catch (Exception)
            {
            }

            // The price written to the row comes from rateCalculator for the code and unit in
            // AppSettings.LocalCurrency.
            price = rateCalculator.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
            string rowKey = string.Empty;

            if (rowState.Equals(string.Empty))
            {
                detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            // The key cell is set to an empty string, so a row given a new code has an empty key.
            detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), rowKey);
            detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), name);
            detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), unit);
            detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), qty);
            detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);

            // historyStatusRepo is refilled by a query on the new code.
            lookupLoader.FillRepositoryByQuery(historyStatusRepo, code);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            try
            {
                code = detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
                unit = detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                // The quantity's sign is dropped for the amount, so quantity -4 at price 2.50
                // gives 10.00. Any exception, such as from a null code or unit, skips every write
                // in this branch.
                qty = Math.Abs(Convert.ToDecimal(newValue));
                price = rateCalculator.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
                amount = price * qty;
                detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
                detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);

                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            try
            {
                // Price and quantity both lose their sign before multiplying, so price -3 with
                // quantity 5 gives 15; the price cell itself is not rewritten here.
                price = Math.Abs(Convert.ToDecimal(newValue));
                qty = Math.Abs(Convert.ToDecimal(detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                amount = price * qty;
                detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), amount);

                if (!rowState.Equals(StringTable.ains(1114642196)))
                {
                    detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }

        ShowIdleState();
    }

    /// <summary>
    /// Reprices the row only when the unit column is focused, using the incoming e.Value as the new
    /// unit; a row without a code is left alone.
    /// </summary>
    private void HistoryCellChanging(object sender, CellValueChangedEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;
        string focusedField = string.Empty;
        decimal price = 0;

        try
        {
            code = Convert.ToString(detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            // The result is discarded. An empty quantity reads as 0, so the focused field is still read.
            ValueConverter.ToDecimal(detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            focusedField = detailGridView2.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
            return;

        if (focusedField.Equals(StringTable.ains(1114663655)))
        {
            unit = e.Value.ToString();
            price = rateCalculator.GetUnitPriceInCurrency(code, unit, AppSettings.LocalCurrency, decimal.One);
            detailGridView2.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), price);
            ShowIdleState();
        }
    }

    private void HistoryGridEnter(object fsender, EventArgs fe)
    {
        this.KeyPreview = false;
    }

    private void HistoryGridLeave(object fsender, EventArgs fe)
    {
        // Leaving the history grid turns key preview on and, if isLoading is pending, runs
        // ShowIdleState once and clears it.
        this.KeyPreview = true;

        if (this.isLoading == true)
        {
            this.ShowIdleState();
            this.isLoading = false;
        }
    }

    private void HistoryInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void HistoryRowUpdated(object sender, RowObjectEventArgs e)
    {
        ShowIdleState();
    }

    /// <summary>
    /// Uses the first selected row's code to refill historyStatusRepo; with no selection the code
    /// stays empty and the query runs with an empty code. Any selected row clears isDirty, which
    /// ends new-row duplicate checks.
    /// </summary>
    private void HistorySelectionChanged(object fsender, DevExpress.Data.SelectionChangedEventArgs fe)
    {
        string xcode = string.Empty;
        int xselected_row = -1;

        try
        {
            // GetSelectedRows()[0] throws on an empty selection, leaving the row at -1.
            xselected_row = this.detailGridView2.GetSelectedRows()[0];
            xcode = this.detailGridView2.GetRowCellValue(xselected_row, StringTable.ains(1114773296)).ToString();
        }
        catch (Exception)
        {
        }

        if (xselected_row >= 0)
        {
            this.isDirty = false;
        }

        this.lookupLoader.FillRepositoryByQuery(this.historyStatusRepo, xcode);

        if (this.isLoading == true)
        {
            this.ShowIdleState();
            this.isLoading = false;
        }
    }

    private void ItemCellChanged(object sender, CellValueChangedEventArgs e) {
        ApplyItemCellChange(auditView, auditTypeRepo, e);
    }

    private void ItemSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
        SyncComboSelection(auditView, auditTypeRepo);
    }

    private void ItemUnitChanged(object sender, CellValueChangedEventArgs e) {
        UpdatePriceForUnit(auditView, e);
    }

    private void LanguageLookupChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void MethodEditChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void NameEditChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void NoteMemoChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void RecalculateOnLookUp(object sender, EventArgs e) {
        ShowIdleState();
    }

    private void ReferenceComboChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void ReferenceComboEnter(object fsender, EventArgs fe)
    {
        // referenceCombo and statusCombo are refilled each time the editor is entered, so their
        // lists are rebuilt whenever they gain focus.
        this.lookupLoader.FillLfrCombo(referenceCombo);
    }

    private void RegionLookupChanged(object sender, EventArgs e)
    {
        ownerLabel.Text = fieldValidator.FindIitValue(regionLookup.EditValue.ToString());
        RefreshBindings();
    }

    private void RowObjectAdded(object sender, RowObjectEventArgs e) {
        ShowIdleState();
    }

    private void SecondLookUpChanged(object sender, EventArgs e) {
        regionLabel.Text = fieldValidator.FindIitValue(provinceLookup.EditValue.ToString());
        ShowIdleState();
    }

    private void ShortNoteChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void StatusComboChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void StatusComboEnter(object fsender, EventArgs fe)
    {
        this.lookupLoader.FillLfnCombo(statusCombo);
    }

    private void SuppressInvalidRowException(object sender, InvalidRowExceptionEventArgs e) {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void ThirdLookUpChanged(object sender, EventArgs e) {
        countryLabel.Text = fieldValidator.FindIitValue(departmentLookup.EditValue.ToString());
        ShowIdleState();
    }

    private void TotalEditChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void TypeGroupChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    private void UnitLookupChanged(object sender, EventArgs e)
    {
        groupLabel.Text = fieldValidator.FindIitValue(unitLookup.EditValue.ToString());
        RefreshBindings();
    }

    private void ValidateEntryEditor(object sender, BaseContainerValidateEditorEventArgs e) {
        ValidateItemCodeEditor(detailGrid2, auditTable, e);
    }

    private void ValidateEntryRow(object sender, ValidateRowEventArgs e) {
        ValidateCodeAndUnit(detailGrid2, e);
    }

    /// <summary>
    /// Editor validation for the code column of detailGridView2; other columns and blank input pass
    /// untouched. itemResolver resolves the typed text: a result of 0 or 1 stores the item details
    /// in changeSet and replaces the editor value with the resolved code. Any other result marks
    /// the value invalid with an error text and sends the retry keystrokes twice.
    /// </summary>
    private void ValidateHistoryEditor(object fsender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs fe)
    {
        string xfield_name = string.Empty;
        int xselected_row = -1;
        string xvalue = string.Empty;
        string xitem_code = string.Empty;
        string xfield1 = string.Empty;
        string xfield2 = string.Empty;
        string xfield3 = string.Empty;
        string xfield4 = string.Empty;
        string xfield5 = string.Empty;
        string xfield6 = string.Empty;
        decimal xprice = 0m;
        int xresult;

        try
        {
            xfield_name = this.detailGridView2.FocusedColumn.FieldName;
            xselected_row = this.detailGridView2.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }

        if (!xfield_name.Equals(StringTable.ains(1114773296)))
        {
            return;
        }

        try
        {
            xvalue = fe.Value.ToString().Trim();
        }
        catch (Exception)
        {
        }

        if (xvalue.Equals(string.Empty))
        {
            return;
        }

        xresult = this.itemResolver.LoadItemByBoolFlags(xvalue, true, false, ref xitem_code, ref xfield1, ref xfield2, ref xfield3, ref xprice, ref xfield4, ref xfield5);

        if (xresult == 0 || xresult == 1)
        {
            this.changeSet.eia(xitem_code);
            this.changeSet.eic(xfield1);
            this.changeSet.eid(xfield2);
            this.changeSet.eie(xfield3);
            this.changeSet.eih(xfield4);
            this.changeSet.eib(xprice);
            this.changeSet.eil(xfield5);
            this.changeSet.eig(xfield6);

            fe.Value = xitem_code;
        }
        else
        {
            SendKeys.Send(StringTable.ains(1114641750));
            SendKeys.Send(StringTable.ains(1114641750));
            fe.ErrorText = UiHelper.LocalizedText02;
            fe.Value = null;
            fe.Valid = false;
        }

        // After a failed lookup fe.Value is null, so ToString throws and xvalue keeps the trimmed
        // text the user typed; the checks below then still run on it.
        try
        {
            xvalue = fe.Value.ToString().Trim();
        }
        catch (Exception)
        {
        }

        if (xvalue.Equals(string.Empty))
        {
            SendKeys.Send(StringTable.ains(1114641750));
            return;
        }

        // Only while isDirty is set, during new-row entry, is the code checked against
        // lookupTable; a positive index from FindRowIndex rejects it as already used.
        if (this.isDirty == false)
        {
            return;
        }

        if (ValueConverter.FindRowIndex(this.lookupTable, StringTable.ains(1114773296), xvalue) > 0)
        {
            fe.ErrorText = UiHelper.LocalizedText06;
            fe.Valid = false;
        }
    }

    /// <summary>
    /// Applies the rule of ValidateCodeAndUnit to detailGridView2 through its own copies of the
    /// calls.
    /// </summary>
    private void ValidateHistoryRow(object sender, ValidateRowEventArgs e)
    {
        string code = string.Empty;
        string unit = string.Empty;

        try
        {
            code = detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
            unit = detailGridView2.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
        }
        catch (Exception)
        {
            return;
        }

        if (code.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.ains(1114641750));
        }

        if (unit.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            SendKeys.Send(StringTable.ains(1114641750));
        }

        // This is reset only when the row was accepted.
        if (e.Valid) isDirty = false;
    }

    private void ValidateItemEditor(object sender, BaseContainerValidateEditorEventArgs e) {
        ValidateItemCodeEditor(auditView, historyTable, e);
    }

    private void VisibleCheckChanged(object fsender, EventArgs fe)
    {
        RefreshBindings();
    }

    /// <summary>
    /// Shared selection handler. It reads the code of the first selected row, clears isDirty when a
    /// row is selected, refills the given unit combo for that code, and consumes a pending
    /// isLoading with one ShowIdleState.
    /// </summary>
    private void SyncComboSelection(GridView view, RepositoryItemComboBox combo) {
        string code = string.Empty;
        int rowHandle = -1;
        try {
            rowHandle = view.GetSelectedRows()[0];
            code = view.GetRowCellValue(rowHandle, StringTable.GetString(CodeFieldId)).ToString();
        } catch (Exception) {
        }

        if (rowHandle >= 0)
            isDirty = false;
        lookupLoader.FillRepositoryByQuery(combo, code);
        if (isLoading) {
            ShowIdleState();
            isLoading = false;
        }
    }

    /// <summary>
    /// Shared cell-change logic for auditView and detailGrid2, matching HistoryCellChanged except
    /// that prices come from rateCalculator.GetPrice at AppSettings.PriceLevel. A new code fills
    /// the row from changeSet, clears the key and keeps or defaults the quantity. A new quantity or
    /// price sets the amount to price × quantity, for example 2.50 × 4 = 10.00, and marks a non-new
    /// row changed.
    /// </summary>
    private void ApplyItemCellChange(GridView view, RepositoryItemComboBox unitCombo, CellValueChangedEventArgs e) {
        object newValue = e.Value;
        string code = string.Empty;
        string unit = string.Empty;
        string state = string.Empty;
        decimal quantity = decimal.Zero;
        decimal price = decimal.Zero;

        try {
            // A null state cell leaves state empty, so the code branch marks the row new.
            state = view.GetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId)).ToString();
        } catch (Exception) {
        }

        if (e.Column.FieldName.Equals(StringTable.GetString(CodeFieldId))) {
            code = changeSet.GetCode();
            string description = changeSet.GetDescription();
            unit = changeSet.GetUnit();
            quantity = decimal.One;
            try {
                // A DBNull quantity keeps the default of 1; a null one converts to 0.
                quantity = Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId)));
            } catch (Exception) {
            }
            price = rateCalculator.GetPrice(code, unit, AppSettings.PriceLevel, decimal.One);

            // The state is set only when empty, so entering a new code on an existing row keeps
            // its state.
            if (state.Equals(string.Empty))
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId), StringTable.GetString(NewStateId));
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(KeyFieldId), string.Empty);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(DescriptionFieldId), description);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(UnitFieldId), unit);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId), quantity);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(PriceFieldId), price);
            lookupLoader.FillRepositoryByQuery(unitCombo, code);
        } else if (e.Column.FieldName.Equals(StringTable.GetString(QuantityFieldId))) {
            try {
                code = view.GetRowCellValue(e.RowHandle, StringTable.GetString(CodeFieldId)).ToString();
                unit = view.GetRowCellValue(e.RowHandle, StringTable.GetString(UnitFieldId)).ToString();
                // Negative quantities count as positive in the price × quantity product; the
                // quantity cell itself is not rewritten.
                quantity = Math.Abs(Convert.ToDecimal(newValue));
                price = rateCalculator.GetPrice(code, unit, AppSettings.PriceLevel, decimal.One);
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(PriceFieldId), price);
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(AmountFieldId), price * quantity);
                if (!state.Equals(StringTable.GetString(NewStateId)))
                    view.SetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId), StringTable.GetString(ChangedStateId));
            } catch (Exception) {
            }
        } else if (e.Column.FieldName.Equals(StringTable.GetString(PriceFieldId))) {
            try {
                price = Math.Abs(Convert.ToDecimal(newValue));
                quantity = Math.Abs(Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId))));
                view.SetRowCellValue(e.RowHandle, StringTable.GetString(AmountFieldId), price * quantity);
                if (!state.Equals(StringTable.GetString(NewStateId)))
                    view.SetRowCellValue(e.RowHandle, StringTable.GetString(StateFieldId), StringTable.GetString(ChangedStateId));
            } catch (Exception) {
            }
        }
        ShowIdleState();
    }

    /// <summary>
    /// Reprices a row from its code and the newly chosen unit, but only when the unit column is
    /// focused; a row with no code, or a failed read of the focused column, changes nothing.
    /// </summary>
    private void UpdatePriceForUnit(GridView view, CellValueChangedEventArgs e) {
        string code = string.Empty;
        string fieldName = string.Empty;
        try {
            code = Convert.ToString(view.GetRowCellValue(e.RowHandle, StringTable.GetString(CodeFieldId)));
            // A quantity that cannot be converted throws here, which leaves fieldName empty so no
            // repricing happens.
            Convert.ToDecimal(view.GetRowCellValue(e.RowHandle, StringTable.GetString(QuantityFieldId)));
            fieldName = view.FocusedColumn.FieldName;
        } catch (Exception) {
        }

        if (code.Equals(string.Empty))
            return;

        if (fieldName.Equals(StringTable.GetString(UnitFieldId))) {
            string unit = e.Value.ToString();
            decimal price = rateCalculator.GetPrice(code, unit, AppSettings.PriceLevel, decimal.One);
            view.SetRowCellValue(e.RowHandle, StringTable.GetString(PriceFieldId), price);
            ShowIdleState();
        }
    }

    /// <summary>
    /// Validates a typed item code for the given view; blank input and other columns pass.
    /// itemResolver resolves the code: on a result of 0 or 1, changeSet is filled and the editor
    /// value becomes the resolved code; otherwise the editor is rejected with an error and the
    /// retry keystrokes are sent twice. During new-row entry the final code is also checked against
    /// itemsTable, and any existing match rejects it.
    /// </summary>
    private void ValidateItemCodeEditor(GridView view, DataTable itemsTable, BaseContainerValidateEditorEventArgs e) {
        string fieldName = string.Empty;
        try {
            fieldName = view.FocusedColumn.FieldName;
        } catch (Exception) {
        }

        if (!fieldName.Equals(StringTable.GetString(CodeFieldId)))
            return;

        string enteredCode = string.Empty;
        try {
            enteredCode = e.Value.ToString().Trim();
        } catch (Exception) {
        }
        if (enteredCode.Equals(string.Empty))
            return;

        string itemCode = string.Empty;
        string itemName = string.Empty;
        string description = string.Empty;
        string unit = string.Empty;
        string category = string.Empty;
        string group = string.Empty;
        decimal price = decimal.Zero;

        // The two boolean arguments here are false and true, the reverse of the call in
        // ValidateHistoryEditor.
        int result = itemResolver.LoadItemByBoolFlags(enteredCode, false, true, ref itemCode, ref itemName, ref description, ref unit, ref price, ref category, ref group);
        if (result == 0 || result == 1) {
            changeSet.SetCode(itemCode);
            changeSet.SetName(itemName);
            changeSet.SetDescription(description);
            changeSet.SetUnit(unit);
            changeSet.SetCategory(category);
            changeSet.SetPrice(price);
            changeSet.SetGroup(group);
            changeSet.SetNote(string.Empty);
            e.Value = itemCode;
        } else {
            SendKeys.Send(StringTable.GetString(RetryKeysId));
            SendKeys.Send(StringTable.GetString(RetryKeysId));
            e.ErrorText = UiHelper.LocalizedText02;
            e.Value = null;
            e.Valid = false;
        }

        // After a rejected lookup e.Value is null, ToString throws, and enteredCode keeps the
        // typed text, so the duplicate check below can still run on it.
        try {
            enteredCode = e.Value.ToString().Trim();
        } catch (Exception) {
        }
        if (enteredCode.Equals(string.Empty)) {
            SendKeys.Send(StringTable.GetString(RetryKeysId));
            return;
        }
        if (!isDirty)
            return;

        // CountRows above zero means the code already appears in itemsTable; ValidateEntryEditor
        // passes auditTable and ValidateItemEditor passes historyTable.
        if (ValueConverter.CountRows(itemsTable, StringTable.GetString(CodeFieldId), enteredCode) > 0) {
            e.ErrorText = UiHelper.LocalizedText06;
            e.Valid = false;
        }
    }

    /// <summary>
    /// Shared row validation: a blank code or unit rejects the row and sends the retry keystrokes
    /// once for each blank cell. An unreadable cell returns with e.Valid unchanged.
    /// </summary>
    private void ValidateCodeAndUnit(GridView view, ValidateRowEventArgs e) {
        string code = string.Empty;
        string unit = string.Empty;
        try {
            code = view.GetRowCellValue(e.RowHandle, StringTable.GetString(CodeFieldId)).ToString();
            unit = view.GetRowCellValue(e.RowHandle, StringTable.GetString(UnitFieldId)).ToString();
        } catch (Exception) {
            return;
        }

        if (code.Trim().Equals(string.Empty)) {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(RetryKeysId));
        }
        if (unit.Trim().Equals(string.Empty)) {
            e.Valid = false;
            SendKeys.Send(StringTable.GetString(RetryKeysId));
        }
        // Only a valid row ends new-row entry; a rejected row keeps the duplicate check in the
        // editor validation for the code entered next.
        if (e.Valid) isDirty = false;
    }

    private void HandleResize(object fsender, EventArgs fe)
    {
    }

    #endregion
}
