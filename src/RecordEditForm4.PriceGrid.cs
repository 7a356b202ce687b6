/*
 * Keeps the price-list grid's base value, six markup percentages and six derived prices consistent
 * as the user edits cells, and marks each changed row as new or updated in its "recols" cell.
 * OnGridCellValueChanged turns a percent into a price (base + percent/100 × base) or a price back
 * into a percent, but only when modeGroup holds one of two mode values. Writing one cell from
 * inside the handler raises the handler again for that cell. The fields suppressAmountUpdate,
 * suppressPercentUpdate, baseValueIsZero and skipNextValueChange stop these nested calls from
 * writing back over the cell the user edited. ValidateFocusedCell and OnCustomRowCellEdit set
 * those flags, and ApplyPriceScaling rescales every row's base value from its cost.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm4 : DevExpress.XtraEditors.XtraForm
{
    #region OnGridCellValueChanged
    /// <summary>
    /// Handles every cell change in itemsGridView. Each branch matches one column, recomputes the
    /// cells that depend on it, and marks the row as updated. Nested SetRowCellValue calls re-enter
    /// this method. Because of that, the shared suppress flags must be set before the write and are
    /// read in the nested call.
    /// </summary>
    private void OnGridCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string pmethod;
        decimal PdiscP = 0;
        string type = string.Empty;

        decimal GoodsP = 0;
        string PmethodS = string.Empty;
        decimal BasicP = 0;
        decimal Disc1P = 0;
        decimal Disc2P = 0;
        decimal Disc3P = 0;
        decimal Disc4P = 0;
        decimal Disc5P = 0;
        decimal Disc6P = 0;

        // The mode is read once for the whole call. Recalculation only happens when it equals
        // StringTable.ains(1114680445) or StringTable.ains(1114674298).
        pmethod = modeGroup.EditValue.ToString();
        try
        {
            // If the "recols" cell is null, ToString throws and type stays empty. The key-column
            // branch below then treats the row as new.
            type = itemsGridView.GetRowCellValue(e.RowHandle, "recols").ToString();
        }
        catch (Exception) { }

        if (e.Column.FieldName.Equals(StringTable.ains(1114663403)))
        {
            // A row whose "recols" is still empty gets "N" on its first key edit. Any other
            // non-"N" row is flagged "U". Later edits never turn "N" back into "U".
            if (type.Equals(string.Empty))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "N");
            }
            else if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }

            string v = string.Empty;
            try
            {
                v = e.Value.ToString();

            }
            catch (Exception) { }
            // Editing the key of the first row (handle 0) also copies that key into
            // categoryComboBox.
            if (e.RowHandle == 0)
            {
                categoryComboBox.EditValue = v;
            }
            // In the StringTable.ains(1114674298) mode, the base column is filled from
            // amountEdit3. skipNextValueChange makes the nested base-column event return at once,
            // so that write does not recompute the row's prices.
            if (modeGroup.EditValue.ToString().Equals(StringTable.ains(1114674298)))
            {
                skipNextValueChange = true;
                itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114666534), amountEdit3.EditValue);
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783287)))
        {
            // For these four columns the only effect is to flag an existing row as updated. Totals
            // are still recalculated at the end of the method.
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114772204)))
        {
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663370)))
        {
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783266)))
        {
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114666534)))
        {
            // This consumes the flag set by the key-column branch. The return also skips
            // RecalculateTotals, ResetModeAndRefresh and refreshPending for this nested call only.
            // The outer call still runs them.
            if (skipNextValueChange) { skipNextValueChange = false; return; }

            // The base value and all six stored percentages are read before any write. This is
            // because the writes below raise nested events that read these same cells.
            GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
            PmethodS = ValueConverter.ToText(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783239)));
            Disc1P = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783584)));
            Disc2P = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783514)));
            Disc3P = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783508)));
            Disc4P = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783502)));
            Disc5P = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783544)));
            Disc6P = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783538)));

            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    // The order matters. Each line reads the old value of the next variable before
                    // the following line overwrites it. Disc1P..Disc5P end up holding prices, not
                    // percentages. For example, with a base of 200 and a first percent of 15,
                    // BasicP = 200 + 15/100 × 200 = 230.
                    BasicP = GoodsP + Disc1P / 100 * GoodsP;
                    Disc1P = GoodsP + Disc2P / 100 * GoodsP;
                    Disc2P = GoodsP + Disc3P / 100 * GoodsP;
                    Disc3P = GoodsP + Disc4P / 100 * GoodsP;
                    Disc4P = GoodsP + Disc5P / 100 * GoodsP;
                    Disc5P = GoodsP + Disc6P / 100 * GoodsP;

                    // Each write below raises a nested price-column event. ValidateFocusedCell set
                    // baseValueIsZero while the base column was focused, so those nested calls
                    // skip writing a percent back.
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783376), BasicP);
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783370), Disc1P);
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783364), Disc2P);
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783422), Disc3P);
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783400), Disc4P);
                    itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783394), Disc5P);
                }
            }
            catch (Exception) { }

            // This compares the row's StringTable.ains(1114783239) cell, not modeGroup. New rows
            // start as "shopProfit" (see OnInitNewRow2), so only rows holding "fixprice" push
            // their base value into amountEdit3.
            if (PmethodS == "fixprice")
            {
                amountEdit3.EditValue = GoodsP;
            }

            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783584)))
        {
            try
            {
                // This percent→price branch is the pattern the next five percent columns repeat,
                // each paired with its own price column. The pairs are 1114783514→1114783370,
                // 1114783508→1114783364, 1114783502→1114783422, 1114783544→1114783400 and
                // 1114783538→1114783394.
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    PdiscP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783584)));
                    Disc1P = GoodsP + PdiscP / 100 * GoodsP;
                    // suppressAmountUpdate is true when the user typed into a price column. The
                    // nested event from that price handler's percent write then leaves the user's
                    // price unchanged.
                    if (!suppressAmountUpdate)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783376), Disc1P);
                    }
                    // Of the six percent branches, only this one clears suppressAmountUpdate after
                    // checking it. The other five leave it for ValidateFocusedCell or
                    // OnCustomRowCellEdit to set again.
                    suppressAmountUpdate = false;
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783514)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    PdiscP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783514)));
                    Disc2P = GoodsP + PdiscP / 100 * GoodsP;
                    if (!suppressAmountUpdate)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783370), Disc2P);
                    }
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783508)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    PdiscP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783508)));
                    Disc3P = GoodsP + PdiscP / 100 * GoodsP;
                    if (!suppressAmountUpdate)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783364), Disc3P);
                    }
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783502)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    PdiscP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783502)));
                    Disc4P = GoodsP + PdiscP / 100 * GoodsP;
                    if (!suppressAmountUpdate)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783422), Disc4P);
                    }
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783544)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    PdiscP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783544)));
                    Disc5P = GoodsP + PdiscP / 100 * GoodsP;
                    if (!suppressAmountUpdate)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783400), Disc5P);
                    }
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783538)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    PdiscP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783538)));
                    Disc6P = GoodsP + PdiscP / 100 * GoodsP;
                    if (!suppressAmountUpdate)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783394), Disc6P);
                    }
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783376)))
        {
            try
            {
                // This price→percent branch is the pattern the next five price columns repeat.
                // Each writes to the percent column paired with it in the percent branches above.
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    decimal PriceP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783376)));
                    // This sets baseValueIsZero but never clears it. Only ValidateFocusedCell
                    // resets it to false.
                    if (GoodsP == 0)
                    {
                        baseValueIsZero = true;
                    }
                    // This inverts the percent formula. For example, a price of 230 on a base of
                    // 200 gives (230 − 200) / 200 × 100 = 15.
                    PdiscP = (PriceP - GoodsP) / GoodsP * 100;
                    // The percent is not written back when the user typed into the percent column
                    // (suppressPercentUpdate) or into the base column (baseValueIsZero). Either
                    // write would raise the percent branch, which would rewrite the price.
                    if (!suppressPercentUpdate && !baseValueIsZero)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783584), PdiscP);
                    }
                    // This clears the flag after the first price event, so it only suppresses the
                    // one write-back caused by a percent edit.
                    suppressPercentUpdate = false;
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783370)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    decimal PriceP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783370)));
                    if (GoodsP == 0)
                    {
                        baseValueIsZero = true;
                    }
                    PdiscP = (PriceP - GoodsP) / GoodsP * 100;
                    if (!suppressPercentUpdate && !baseValueIsZero)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783514), PdiscP);
                    }
                    suppressPercentUpdate = false;
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783364)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    decimal PriceP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783364)));
                    if (GoodsP == 0)
                    {
                        baseValueIsZero = true;
                    }
                    PdiscP = (PriceP - GoodsP) / GoodsP * 100;
                    if (!suppressPercentUpdate && !baseValueIsZero)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783508), PdiscP);
                    }
                    suppressPercentUpdate = false;
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783422)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    decimal PriceP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783422)));
                    if (GoodsP == 0)
                    {
                        baseValueIsZero = true;
                    }
                    PdiscP = (PriceP - GoodsP) / GoodsP * 100;
                    if (!suppressPercentUpdate && !baseValueIsZero)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783502), PdiscP);
                    }
                    suppressPercentUpdate = false;
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783400)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    decimal PriceP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783400)));
                    if (GoodsP == 0)
                    {
                        baseValueIsZero = true;
                    }
                    PdiscP = (PriceP - GoodsP) / GoodsP * 100;
                    if (!suppressPercentUpdate && !baseValueIsZero)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783544), PdiscP);
                    }
                    suppressPercentUpdate = false;
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114783394)))
        {
            try
            {
                if (pmethod.Equals(StringTable.ains(1114680445)) || pmethod.Equals(StringTable.ains(1114674298)))
                {
                    GoodsP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114666534)));
                    decimal PriceP = ValueConverter.ToDecimal(itemsGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114783394)));
                    if (GoodsP == 0)
                    {
                        baseValueIsZero = true;
                    }
                    PdiscP = (PriceP - GoodsP) / GoodsP * 100;
                    if (!suppressPercentUpdate && !baseValueIsZero)
                    {
                        itemsGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114783538), PdiscP);
                    }
                    suppressPercentUpdate = false;
                }
            }
            catch (Exception) { }
            if (!type.Equals("N"))
            {
                itemsGridView.SetRowCellValue(e.RowHandle, "recols", "U");
            }
        }
        // These run after every branch, including changes to columns that no branch matches. The
        // only exception is the early return in the base branch.
        RecalculateTotals();
        ResetModeAndRefresh();
        refreshPending = true;
    }
    #endregion
    #region ValidateFocusedCell
    /// <summary>
    /// Runs with the grid as sender and sets the suppress flags from the focused column.
    /// OnGridCellValueChanged reads those flags when the edit commits. It can also cancel an edit
    /// of column StringTable.ains(1114772204).
    /// </summary>
    private void ValidateFocusedCell(object sender, CancelEventArgs e)
    {
        GridView gridView = (GridView)sender;
        string fieldName = gridView.FocusedColumn.FieldName;
        // The focused column is one of the six price columns, so the percent branches must not
        // rewrite the price being edited.
        if (fieldName.Equals(StringTable.ains(1114783376)) || fieldName.Equals(StringTable.ains(1114783370)) || fieldName.Equals(StringTable.ains(1114783364)) || fieldName.Equals(StringTable.ains(1114783422)) || fieldName.Equals(StringTable.ains(1114783400)) || fieldName.Equals(StringTable.ains(1114783394)))
        {
            suppressAmountUpdate = true;
        }
        else
        {
            suppressAmountUpdate = false;
        }

        // The focused column is one of the six percent columns, so the price branches must not
        // rewrite the percent being edited.
        if (fieldName.Equals(StringTable.ains(1114783584)) || fieldName.Equals(StringTable.ains(1114783514)) || fieldName.Equals(StringTable.ains(1114783508)) || fieldName.Equals(StringTable.ains(1114783502)) || fieldName.Equals(StringTable.ains(1114783544)) || fieldName.Equals(StringTable.ains(1114783538)))
        {
            suppressPercentUpdate = true;
        }
        else
        {
            suppressPercentUpdate = false;
        }

        // The focused column is the base column. The base branch rewrites all six prices, and this
        // flag stops each nested price event from writing a percent back.
        if (fieldName.Equals(StringTable.ains(1114666534)))
        {
            baseValueIsZero = true;
        }
        else
        {
            baseValueIsZero = false;
        }

        // If reading the key throws, tmpProdId stays empty. The edit is then cancelled only when
        // categoryComboBox also holds an empty string.
        if (fieldName.Equals(StringTable.ains(1114772204)))
        {
            string tmpProdId = string.Empty;
            try
            {
                tmpProdId = GetRowKeyText(gridView, gridView.FocusedRowHandle);
            }
            catch (Exception) { }

            // This blocks the edit on the row whose key matches the category chosen in
            // categoryComboBox. The value is also copied there from row 0's key.
            if (tmpProdId.Equals(categoryComboBox.EditValue.ToString()))
            {
                e.Cancel = true;
            }

        }
    }
    #endregion
    #region OnInitNewRow2
    /// <summary>
    /// Gives each new grid row "shopProfit" in the StringTable.ains(1114783239) column. The
    /// base-value branch of OnGridCellValueChanged later compares that cell with "fixprice".
    /// </summary>
    private void OnInitNewRow2(object sender, InitNewRowEventArgs e)
    {
        GridView gridView = sender as GridView;
        gridView.SetRowCellValue(e.RowHandle, gridView.Columns[StringTable.ains(1114783239)], "shopProfit");
    }
    #endregion
    #region OnCustomRowCellEdit
    /// <summary>
    /// Cleans up cell values as they are shown: negative numbers become their absolute value, and a
    /// zero cost becomes 1. Each rewrite goes through SetRowCellValue, so it also raises
    /// OnGridCellValueChanged. Null and DBNull cells are skipped.
    /// </summary>
    private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string column = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object o = e.CellValue;
        if (o == null) return;
        if (o == DBNull.Value) return;

        // For example, a value of 0 is replaced by 1 and -3 by 3. Positive values are left as they
        // are.
        if (column.Equals(StringTable.ains(1114772204)))
        {
            decimal convert_o;
            convert_o = Convert.ToDecimal(o);
            if (convert_o == 0)
            {
                convert_o = 1;
                itemsGridView.SetRowCellValue(rowHandle, column, convert_o);
                return;
            }
            else if (convert_o < 0)
            {
                convert_o = Math.Abs(convert_o);
                itemsGridView.SetRowCellValue(rowHandle, column, convert_o);
                return;
            }
        }
        else if (column.Equals(StringTable.ains(1114666534)) || column.Equals(StringTable.ains(1114783266)) || column.Equals(StringTable.ains(1114783287)))
        {
            // The base column and two other numeric columns only have their sign cleared. A zero
            // is kept.
            decimal convert_o;
            convert_o = Convert.ToDecimal(o);
            if (convert_o < 0)
            {
                convert_o = Math.Abs(convert_o);
                itemsGridView.SetRowCellValue(rowHandle, column, convert_o);
                return;
            }
        }
        else if (!column.Equals(StringTable.ains(1114783584)) && !column.Equals(StringTable.ains(1114783514)) && !column.Equals(StringTable.ains(1114783508)) && !column.Equals(StringTable.ains(1114783502)) && !column.Equals(StringTable.ains(1114783544)) && !column.Equals(StringTable.ains(1114783538)))
        {
            // The six percent columns are excluded above, so negative percentages stay as typed.
            // The price columns and four more columns are made positive here.
            if (column.Equals(StringTable.ains(1114783580)) || column.Equals(StringTable.ains(1114783561)) || column.Equals(StringTable.ains(1114783558)) || column.Equals(StringTable.ains(1114783603)) || column.Equals(StringTable.ains(1114783376)) || column.Equals(StringTable.ains(1114783370)) || column.Equals(StringTable.ains(1114783364)) || column.Equals(StringTable.ains(1114783422)) || column.Equals(StringTable.ains(1114783400)) || column.Equals(StringTable.ains(1114783394)))
            {
                decimal convert_o;
                convert_o = Convert.ToDecimal(o);
                if (convert_o < 0)
                {
                    convert_o = Math.Abs(convert_o);
                    // suppressAmountUpdate is set before the write. A price corrected here then
                    // causes the nested percent branch to keep the corrected price as is.
                    suppressAmountUpdate = true;
                    itemsGridView.SetRowCellValue(rowHandle, column, convert_o);
                }
            }
        }
    }
    #endregion
    #region GetRowKeyText
    /// <summary>
    /// Returns the key-column cell of a row as text. Convert.ToString gives an empty string for
    /// null.
    /// </summary>
    private string GetRowKeyText(GridView gridView, int rowHandle)
    {
        GridColumn col = gridView.Columns[StringTable.ains(1114663403)];
        return Convert.ToString(gridView.GetRowCellValue(rowHandle, col));
    }
    #endregion
    #region OnTabPageChanged
    /// <summary>
    /// Only the page named "pmethodPerecent" reloads the item rows. activeTabKind is set on every
    /// page change.
    /// </summary>
    private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        if (e.Page.Name.Equals("pmethodPerecent"))
        {
            LoadItemRows();
        }
        activeTabKind = ValueConverter.EditMode.prodpendingproduct;

    }
    #endregion
    #region ApplyPriceScaling
    /// <summary>
    /// Sets one markup factor for the whole list. The factor is the base value ÷ cost of the row
    /// with the highest cost. After the user confirms, every row's base value becomes cost ×
    /// factor, and in the StringTable.ains(1114680445) mode the six prices are recomputed from the
    /// stored percentages.
    /// </summary>
    private void ApplyPriceScaling(object sender, EventArgs e)
    {
        decimal dp;
        // pr starts at −1, so the first row with a positive cost always becomes the reference row.
        decimal pp, pr = decimal.MinusOne;
        decimal bc;
        string fixpricename = string.Empty, prodid = string.Empty;
        dp = 0;

        DataTable dt;
        fixpricename = modeGroup.EditValue.ToString();
        dt = (DataTable)gridControl.DataSource;
        // This first pass validates every cost and finds the reference row. It stops at the first
        // row whose cost is zero or negative and shows a warning naming that row's key.
        foreach (DataRow row in dt.Rows)
        {
            bc = ValueConverter.ToDecimal(row[StringTable.ains(1114772204)]);
            prodid = ValueConverter.ToText(row[StringTable.ains(1114663403)]);
            if (bc <= 0)
            {
                MessageBox.Show(string.Format("Себестоимость товара {0} равна 0", prodid), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The comparison is strict, so when costs tie the earlier row stays the reference.
            if (pr < bc)
            {
                pr = bc;
                dp = ValueConverter.ToDecimal(row[StringTable.ains(1114666534)]);
            }
        }
        // For example, costs of 50 and 80 with base values 60 and 100 make the second row the
        // reference, giving pp = 100 / 80 = 1.25.
        pp = dp / pr;
        // Answering No leaves every row and amountEdit3 unchanged.
        if (MessageBox.Show("Вы уверены, что хотите изменить цены всех товаров в прайс-листе в соответствии с товаром " + prodid + " и надбавкой " + pp.ToString("0." + AppSettings.MoneyRoundingDecimals.ToString()) + "?", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
        {
            return;
        }

        // amountEdit3 holds the factor that was applied. In the StringTable.ains(1114674298) mode,
        // the grid handler copies it into edited key cells.
        amountEdit3.EditValue = pp;

        foreach (DataRow row in dt.Rows)
        {
            bc = ValueConverter.ToDecimal(row[StringTable.ains(1114772204)]);
            // This continues the example. A cost of 50 gets a base of 50 × 1.25 = 62.5.
            dp = bc * pp;
            string scols = ValueConverter.ToText(row["recols"]);
            row[StringTable.ains(1114666534)] = dp;
            decimal pdd1, pdd2, pdd3, pdd4,pdd5,pdd6, pddd1, pddd2, pddd3, pddd4, pddd5, pddd6;
            pdd1 = ValueConverter.ToDecimal(row[StringTable.ains(1114783584)]);
            pdd2 = ValueConverter.ToDecimal(row[StringTable.ains(1114783514)]);
            pdd3 = ValueConverter.ToDecimal(row[StringTable.ains(1114783508)]);
            pdd4 = ValueConverter.ToDecimal(row[StringTable.ains(1114783502)]);
            pdd5 = ValueConverter.ToDecimal(row[StringTable.ains(1114783544)]);
            pdd6 = ValueConverter.ToDecimal(row[StringTable.ains(1114783538)]);
            // Prices are recomputed only in the StringTable.ains(1114680445) mode. In the other
            // mode only the base value and the "recols" flag change. For example, with a percent
            // of 10, the base of 62.5 gives a price of 62.5 + 6.25 = 68.75.
            if (fixpricename.Equals(StringTable.ains(1114680445)))
            {
                pddd1 = (pdd1 / 100) * dp + dp;
                pddd2 = (pdd2 / 100) * dp + dp;
                pddd3 = (pdd3 / 100) * dp + dp;
                pddd4 = (pdd4 / 100) * dp + dp;
                pddd5 = (pdd5 / 100) * dp + dp;
                pddd6 = (pdd6 / 100) * dp + dp;
                row[StringTable.ains(1114783376)] = pddd1;
                row[StringTable.ains(1114783370)] = pddd2;
                row[StringTable.ains(1114783364)] = pddd3;
                row[StringTable.ains(1114783422)] = pddd4;
                row[StringTable.ains(1114783400)] = pddd5;
                row[StringTable.ains(1114783394)] = pddd6;
            }
            // Rows already marked "N" keep that mark. All other rows are flagged "U" whether or
            // not their values changed.
            if (!scols.Equals("N"))
            {
                row["recols"] = "U";
            }
        }
        RecalculateTotals();
    }

    #endregion
    #region SuppressPopupMenu
    /// <summary>
    /// Blocks every popup menu the grid view would show.
    /// </summary>
    private void SuppressPopupMenu(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }
    #endregion
}
