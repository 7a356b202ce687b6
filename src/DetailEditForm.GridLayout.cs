/*
 * Event handlers and layout helpers for a detail-entry form built on a DevExpress grid
 * (detailGridView). Rows are changed either directly in grid cells, where NormalizeCellValue turns
 * negative numbers positive, or through dialogs (EntryRecord, AmountDialog) whose results are
 * written back into the same row's cells. RecalculateRows recomputes each row's TOTBEFVAT in
 * itemRows from quantity, cost, the rate in adjustEdit and three discounts, then calls
 * RecalculateTotals. ApplyTabLayout sets column visibility and order per tab and then calls
 * UpdateColumnVisibility with skipColumnRecalculation set, so a layout change alone does not
 * recalculate rows. Form-level flags such as dataDirty, isDirty, skipNextRecalculation and
 * skipColumnRecalculation carry state between these handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

public sealed partial class DetailEditForm : XtraForm
{
    /// <summary>
    /// Opens the EntryRecord editor for the first selected grid row, prefilled from that row's
    /// cells, and copies edited values back into the row. All reads sit in one try with an empty
    /// catch, so a read that throws stops reading at that point and every later local keeps its
    /// default.
    /// </summary>
    private void SaveRow(object sender, EventArgs e)
    {
        EntryRecord record;
        // Stays -1 until a selected row is read; it is only used after productId has been
        // confirmed non-empty.
        int rowHandle = -1;
        string productId = String.Empty;
        string productCode = String.Empty;
        string productStd;
        string productUnit;
        decimal cost, costPrice, discount1, discount2, discount3;
        string unitName;
        string note = String.Empty;

        productStd = String.Empty;
        productUnit = String.Empty;

        decimal qty = 0;
        decimal totalBeforeVat = 0, pricePack = 0, qtyPack = 0, extraQty = 0;

        cost = 0;
        costPrice = 0;
        discount1 = 0;
        discount2 = 0;
        discount3 = 0;
        unitName = String.Empty;

        try
        {
            // GetSelectedRows()[0] throws when nothing is selected; the catch then leaves
            // productId empty, which the check below reports.
            rowHandle = detailGridView.GetSelectedRows()[0];
            productId = detailGridView.GetRowCellValue(rowHandle, "PRODUCT_ID").ToString();
            productCode = detailGridView.GetRowCellValue(rowHandle, "PRODUCT_CODE").ToString();
            productStd = detailGridView.GetRowCellValue(rowHandle, "PRODUCT_STD").ToString();
            productUnit = detailGridView.GetRowCellValue(rowHandle, "PRODUCT_UNIT").ToString();
            qty = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "QTY"));
            costPrice = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "COST_PRICE"));
            discount1 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "DIS_AMT1"));
            discount2 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "DIS_AMT2"));
            discount3 = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "DIS_AMT3"));
            cost = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "COST"));
            totalBeforeVat = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "TOTBEFVAT"));
            qtyPack = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "QTYPACK"));
            unitName = detailGridView.GetRowCellValue(rowHandle, "UNIT_NAME").ToString();
            pricePack = ValueConverter.ToDecimal(detailGridView.GetRowCellValue(rowHandle, "PRICE_PACK"));
        }
        catch (Exception)
        {
        }

        // An empty productId means there was no selection or the first reads failed, so the editor
        // is not opened.
        if (productId.Equals(String.Empty))
        {
            MessageBox.Show(String.Format("ยังไม่ได้เลือก !!"), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        // The record combines the row values read above with form-level values (typeComboBox,
        // documentType, lookupEdit, permissionMarkers) before ShowEditor is called.
        record = new EntryRecord(productCode, productId, typeComboBox.EditValue.ToString());
        record.eqq(documentType);
        record.eqo(productStd);
        record.eqp(note);
        record.eqt(lookupEdit.EditValue.ToString());
        record.equ(productUnit);
        record.eqp(qty);
        record.eqq(costPrice);
        record.eqr(discount1);
        record.eqs(discount2);
        record.eqt(discount3);
        record.equ(extraQty);
        record.eqv(cost);
        record.eqw(totalBeforeVat);
        record.eqx(pricePack);
        record.eqv(permissionMarkers);
        record.eqy(qtyPack);
        record.eqw(unitName);

        // Grid cells are written back only when ShowEditor returns zero; any other result leaves the row
        // exactly as typed.
        if (record.ShowEditor() == 0)
        {
            // PRODUCT_UNIT, QTY, TOTBEFVAT, PRICE_PACK and QTYPACK are written unconditionally;
            // the price, discount and cost cells are set only when the returned value differs from
            // the one read, so unchanged cells are not written again.
            detailGridView.SetRowCellValue(rowHandle, "PRODUCT_UNIT", record.eqo());
            detailGridView.SetRowCellValue(rowHandle, "QTY", record.GetEditedQuantity());
            if (costPrice != record.eqp())
            {
                detailGridView.SetRowCellValue(rowHandle, "COST_PRICE", record.eqp());
            }

            if (discount1 != record.eqq())
            {
                detailGridView.SetRowCellValue(rowHandle, "DIS_AMT1", record.eqq());
            }

            if (discount2 != record.eqr())
            {
                detailGridView.SetRowCellValue(rowHandle, "DIS_AMT2", record.eqr());
            }

            if (discount3 != record.eqs())
            {
                detailGridView.SetRowCellValue(rowHandle, "DIS_AMT3", record.eqs());
            }

            if (cost != record.equ())
            {
                detailGridView.SetRowCellValue(rowHandle, "COST", record.equ());
            }

            detailGridView.SetRowCellValue(rowHandle, "TOTBEFVAT", record.eqv());
            detailGridView.SetRowCellValue(rowHandle, "PRICE_PACK", record.eqw());
            detailGridView.SetRowCellValue(rowHandle, "QTYPACK", record.eqx());

            // Runs once after all cell writes so the grid redraws with the new values.
            detailGridView.RefreshData();
        }
    }

    /// <summary>
    /// Branches on typeComboBox.Text against two StringTable entries. The first disables amountEdit
    /// and shows akhe only with hasCostAccess. The second hides akhe, enables amountEdit and fills
    /// it from LookupRateFromText or from balanceAmount, depending on priceSource. Any other text
    /// hides akhe and disables amountEdit.
    /// </summary>
    private void UpdateColumnVisibility(object sender, EventArgs e)
    {
        if (typeComboBox.Text.Equals(StringTable.ains(1115022791)))
        {
            amountEdit.Enabled = false;
            if (hasCostAccess)
            {
                akhe.Visible = true;
                int index = akfr.VisibleIndex;
                // Places akhe right after akfr; for example akfr at index 12 puts akhe at 13.
                akhe.VisibleIndex = index + 1;
            }
            else
            {
                akhe.Visible = false;
            }
        }
        else if (typeComboBox.Text.Equals(StringTable.ains(1114841010)))
        {
            akhe.Visible = false;
            amountEdit.Enabled = true;
            if (priceSource.Equals(StringTable.ains(1114674298)))
            {
                // The out argument also replaces enteredAmountBase, which EditAmountValue later
                // shows in its dialog.
                amountEdit.EditValue = amountCalculator.LookupRateFromText(descriptionEdit.Text, out enteredAmountBase);
            }
            else
            {
                amountEdit.EditValue = balanceAmount;
            }
        }
        else
        {
            akhe.Visible = false;
            amountEdit.Enabled = false;
        }

        // Checked after the type branches, so on the history tab akhe is hidden even when a branch
        // above made it visible.
        if (tabControl.SelectedTabPage == historyTab)
        {
            akhe.Visible = false;
            akhe.VisibleIndex = -1;
        }

        // skipColumnRecalculation set by ApplyTabLayout suppresses one recalculation and is cleared here, so the next
        // call recalculates again.
        if (!skipColumnRecalculation)
        {
            RecalculateRows();
        }
        else
        {
            skipColumnRecalculation = false;
        }
    }

    /// <summary>
    /// Totals are recalculated before the pending refresh, so the refresh sees the new totals.
    /// </summary>
    private void ReloadData(object sender, EventArgs e)
    {
        RecalculateTotals();
        RefreshIfPending();
    }

    private void CompareSearchText(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// A negative handle, such as the grid's new-item row, makes the packing column editable; any
    /// data row locks it.
    /// </summary>
    private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        if (e.FocusedRowHandle < 0)
        {
            packingColumn.OptionsColumn.AllowEdit = true;
            return;
        }

        packingColumn.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// CustomRowCellEdit handler: while the grid chooses an editor for a cell, it rewrites the cell
    /// value in place. Null and DBNull cells are left as they are.
    /// </summary>
    private void NormalizeCellValue(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        decimal qty;
        object cellValue;
        decimal amount;
        int rowHandle = e.RowHandle;
        cellValue = e.CellValue;
        if (cellValue == null) { return; }
        if (cellValue == DBNull.Value) { return; }

        // Trace: -3 becomes 3 in any mode. Zero becomes 1 only when AppSettings.CurrentMode
        // matches the table entry, and otherwise stays 0. In the matching mode a negative value is
        // first written unchanged and then written again as its absolute value.
        if (fieldName.Equals("QTY"))
        {
            qty = Convert.ToDecimal(cellValue);
            if (qty <= 0)
            {
                if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242)))
                {
                    if (qty == 0)
                    {
                        qty = 1;
                    }

                    detailGridView.SetRowCellValue(rowHandle, fieldName, qty);
                }

                if (qty < 0)
                {
                    qty = Math.Abs(qty);
                    detailGridView.SetRowCellValue(rowHandle, fieldName, qty);
                }
            }
        }
        else if (fieldName.Equals("COST") || fieldName.Equals("COST_PRICE") || fieldName.Equals("DIS_AMT1")
            || fieldName.Equals("DIS_AMT2") || fieldName.Equals("DIS_AMT3") || fieldName.Equals("PRICE_PACK"))
        {
            // The price, cost and discount fields only get their sign corrected, for example
            // -25.50 becomes 25.50. Only this branch sets amountSignCorrected and isDirty; the QTY
            // branch does not.
            amount = Convert.ToDecimal(cellValue);
            if (amount < 0)
            {
                amount = Math.Abs(amount);
                amountSignCorrected = true;
                isDirty = true;
                detailGridView.SetRowCellValue(rowHandle, fieldName, amount);
            }
        }
    }

    private void HandleNoOp(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Passes null for sender and args when calling the balance handler, then marks the data as
    /// changed.
    /// </summary>
    private void OnRefreshClick2(object sender, EventArgs e)
    {
        RecalculateBalance(null, null);
        dataDirty = true;
    }

    /// <summary>
    /// Marking the spin event handled stops the spin buttons and mouse wheel from changing the
    /// editor's value.
    /// </summary>
    private void SuppressSpin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OpenHelpTopic(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    /// <summary>
    /// Opens CodeDialog with the current captionFive, description and lookup value. Only a result
    /// of 1 replaces captionFive, refreshes and marks the data dirty; any other result leaves
    /// everything unchanged.
    /// </summary>
    private void EditLinkPath(object sender, EventArgs e)
    {
        CodeDialog dialog = new CodeDialog(StringTable.ains(1115472027), captionFive,
            descriptionEdit.EditValue.ToString(),
            lookupEdit.EditValue.ToString()
        );

        if (dialog.ShowInput() == 1)
        {
            captionFive = dialog.auri();
            RefreshIfPending();
            dataDirty = true;
        }
    }

    private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        ApplyTabLayout();
    }

    /// <summary>
    /// The difference is the new adjustment minus discountTotal; for example 150 against 100 passes
    /// 50 to CheckCreditDifference. When that check fails, an Alt+F4 keystroke is queued to the
    /// active window and the editor is reset to discountTotal.
    /// </summary>
    private void ValidateAdjustment(object sender, EventArgs e)
    {
        decimal difference = Convert.ToDecimal(adjustmentEdit.EditValue) - discountTotal;
        if (!amountCalculator.CheckCreditDifference(lookupEdit.EditValue.ToString(), difference, descriptionEdit.EditValue.ToString(), true))
        {
            SendKeys.Send("%{F4}");
            adjustmentEdit.EditValue = discountTotal;
            return;
        }
    }

    private void OpenHelpSection(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }

    /// <summary>
    /// Rewrites PERVAT, TOTBEFVAT and possibly FLAG_VAT for every row of itemRows, then calls
    /// RecalculateTotals once after the loop instead of once per row.
    /// </summary>
    private void RecalculateRows(object sender, EventArgs e)
    {
        // skipNextRecalculation skips exactly one recalculation and is cleared, so the next call runs normally.
        if (skipNextRecalculation)
        {
            skipNextRecalculation = false;
            return;
        }

        decimal netAmount = 0;
        // Convert.ToDecimal turns a null EditValue into 0, so every row then gets a zero rate.
        decimal vatRate = Convert.ToDecimal(adjustEdit.EditValue);

        decimal cost = 0, qty = 0, discount1 = 0, discount2 = 0, discount3 = 0;

        foreach (DataRow row in itemRows.Rows)
        {
            cost = ValueConverter.ToDecimal(row["COST"]);
            qty = ValueConverter.ToDecimal(row["QTY"]);

            discount1 = ValueConverter.ToDecimal(row["DIS_AMT1"]);
            discount2 = ValueConverter.ToDecimal(row["DIS_AMT2"]);
            discount3 = ValueConverter.ToDecimal(row["DIS_AMT3"]);

            netAmount = UiHelper.CalculateNetPrice(qty, cost, vatRate, discount1, discount2, discount3);

            // Rounded per row before it is stored; with MoneyRoundingDecimals of 2, 123.456
            // becomes 123.46.
            netAmount = Math.Round(netAmount, AppSettings.MoneyRoundingDecimals);

            row["PERVAT"] = vatRate;
            row["TOTBEFVAT"] = netAmount;

            // A row flagged "Y" keeps its flag; any other value, including an empty one, is
            // replaced with the StringTable entry.
            if (!ValueConverter.ToText(row["FLAG_VAT"]).Equals("Y"))
            {
                row["FLAG_VAT"] = StringTable.ains(1114642200);
            }
        }

        RecalculateTotals();
    }

    /// <summary>
    /// captionOne changes and a refresh runs only when the dialog returns 1.
    /// </summary>
    private void EditTemplate(object sender, EventArgs e)
    {
        LookupForm dialog = new LookupForm("กำหนดรูปแบบการพิมพ์", captionOne);
        if (dialog.ShowAndGetResult() == 1)
        {
            captionOne = dialog.GetSelectedValue();
            RefreshIfPending();
        }
    }

    /// <summary>
    /// Fills itemCode from defaultCache only when the current code is empty or whitespace; an
    /// existing code is kept.
    /// </summary>
    private void GenerateItemCode(object sender, EventArgs e)
    {
        if (itemCode.Trim().Equals(String.Empty))
        {
            itemCode = defaultCache.ReadValue();
            codeEdit.Text = itemCode;
            RefreshIfPending();
        }
    }

    private void RefreshGrid(object sender, EventArgs e)
    {
        RefreshIfPending();
    }

    /// <summary>
    /// refresher may be null when it was never created, so it is only closed when present.
    /// </summary>
    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        if (refresher != null)
        {
            refresher.Close();
        }
    }

    /// <summary>
    /// codeEdit and overLabel are shown only when the total is above zero; zero, negative or null
    /// (converted to 0) hide them.
    /// </summary>
    private void UpdateTotalVisibility()
    {
        if (Convert.ToDecimal(totalEdit.EditValue) > 0)
        {
            codeEdit.Visible = true;
            overLabel.Visible = true;
            generateButton.Visible = false;
        }
        else
        {
            codeEdit.Visible = false;
            overLabel.Visible = false;
            generateButton.Visible = false;
        }

        if (!itemCode.Trim().Equals(String.Empty))
        {
            generateButton.Enabled = false;
        }
        else
        {
            generateButton.Enabled = false;
        }
    }

    /// <summary>
    /// The dialog's result is ignored; nothing on this form changes after it closes.
    /// </summary>
    private void PrintReport(object sender, EventArgs e)
    {
        BalanceDialog dialog = new BalanceDialog(lookupEdit.EditValue.ToString(), StringTable.ains(1114698946), reportFilter);
        dialog.ShowAndGetResult();
    }

    /// <summary>
    /// Example with the setting on and both flags clear: 5 warns, 5 again is silent, 7 warns, and
    /// going back to 5 warns again. A skipped warning leaves lastWarnedAmount unchanged.
    /// </summary>
    private void WarnAmountChanged(object sender, EventArgs e)
    {
        decimal amount = Convert.ToDecimal(adjustEdit.EditValue);
        // Warns once per new positive value: lastWarnedAmount remembers the last value warned
        // about, so repeating the same value stays silent.
        if (!forceReload && !suppressAmountWarning && AppSettings.WarnOnAdjustmentAmount && amount > 0 && amount != lastWarnedAmount)
        {
            MessageBox.Show(StringTable.ains(1115472040), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            lastWarnedAmount = amount;
        }
    }

    /// <summary>
    /// On the general tab, VisibleIndex values are handed out from a running counter. The four
    /// optional entry columns take -1 when their setting is off, but the counter still advances.
    /// The cost columns and the gross/net pair advance it only when shown. With every setting on
    /// and hasCostAccess set, the order runs codeColumn 0 through colNetValue 14.
    /// </summary>
    private void ApplyTabLayout()
    {
        if (tabControl.SelectedTabPage == generalTab)
        {
            int index = 0;
            akgh.Visible = true;
            codeColumn2.Visible = true;
            akfo.Visible = true;
            // akhe is shown here but may be hidden again by the UpdateColumnVisibility call at the
            // end.
            akhe.Visible = true;
            akiv.Visible = false;
            batchColumn.Visible = false;
            akix.Visible = false;
            ptCountColumn.Visible = AppSettings.ShowEntryColumn1;
            reportIdColumn.Visible = AppSettings.ShowEntryColumn2;
            colFreight.Visible = AppSettings.ShowEntryColumn3;
            colInsurance.Visible = AppSettings.ShowEntryColumn4;
            colGrossValue.Visible = AppSettings.ShowEntryColumnPair;
            colNetValue.Visible = AppSettings.ShowEntryColumnPair;
            packingColumn.OptionsColumn.AllowEdit = true;

            codeColumn.VisibleIndex = index;
            index++;
            packingColumn.VisibleIndex = index;
            index++;
            colCode.VisibleIndex = index;
            index++;

            if (!AppSettings.ShowEntryColumn1)
            {
                ptCountColumn.VisibleIndex = -1;
            }
            else
            {
                ptCountColumn.VisibleIndex = index;
            }
            index++;

            if (!AppSettings.ShowEntryColumn2)
            {
                reportIdColumn.VisibleIndex = -1;
            }
            else
            {
                reportIdColumn.VisibleIndex = index;
            }
            index++;

            if (!AppSettings.ShowEntryColumn3)
            {
                colFreight.VisibleIndex = -1;
            }
            else
            {
                colFreight.VisibleIndex = index;
            }
            index++;

            if (!AppSettings.ShowEntryColumn4)
            {
                colInsurance.VisibleIndex = -1;
            }
            else
            {
                colInsurance.VisibleIndex = index;
            }
            index++;

            akgh.VisibleIndex = index;
            index++;
            codeColumn2.VisibleIndex = index;
            index++;
            akfo.VisibleIndex = index;
            index++;

            // The three cost columns take slots only when hasCostAccess is set, so the gross and net
            // columns move left when it is not.
            if (hasCostAccess)
            {
                colBaseCost.Visible = true;
                colBaseCost.VisibleIndex = index;
                index++;
                colSurcharge.Visible = true;
                colSurcharge.VisibleIndex = index;
                index++;
                akfr.Visible = true;
                akfr.VisibleIndex = index;
                index++;
            }
            else
            {
                colBaseCost.Visible = false;
                colSurcharge.Visible = false;
                akfr.Visible = false;
            }

            akiv.VisibleIndex = -1;
            batchColumn.VisibleIndex = -1;
            akix.VisibleIndex = -1;

            if (!AppSettings.ShowEntryColumnPair)
            {
                colGrossValue.VisibleIndex = -1;
                colNetValue.VisibleIndex = -1;
            }
            else
            {
                colGrossValue.VisibleIndex = index;
                index++;
                colNetValue.VisibleIndex = index;
                index++;
            }

            // Set just before the call, so that call skips RecalculateRows and clears the flag.
            // Setting it after the call would leave it set and swallow the next real
            // recalculation.
            skipColumnRecalculation = true;
            UpdateColumnVisibility(null, null);
            return;
        }

        // The history tab uses fixed indices: 0 to 2 for the leading columns and 3 to 6 for the
        // cost-access columns. It does not call UpdateColumnVisibility, so no recalculation
        // follows.
        if (tabControl.SelectedTabPage == historyTab)
        {
            akgh.Visible = false;
            codeColumn2.Visible = false;
            colBaseCost.Visible = false;
            akfo.Visible = false;
            akfr.Visible = false;
            akhe.Visible = false;
            ptCountColumn.Visible = false;
            reportIdColumn.Visible = false;
            colFreight.Visible = false;
            colInsurance.Visible = false;

            packingColumn.OptionsColumn.AllowEdit = false;

            codeColumn.VisibleIndex = 0;
            packingColumn.VisibleIndex = 1;
            colCode.VisibleIndex = 2;
            if (hasCostAccess)
            {
                colSurcharge.Visible = true;
                akiv.Visible = true;
                batchColumn.Visible = true;
                akix.Visible = true;
                colSurcharge.VisibleIndex = 3;
                akiv.VisibleIndex = 4;
                batchColumn.VisibleIndex = 5;
                akix.VisibleIndex = 6;
            }
            else
            {
                colSurcharge.Visible = false;
                akiv.Visible = false;
                batchColumn.Visible = false;
                akix.Visible = false;
            }

            colGrossValue.Visible = false;
            colNetValue.Visible = false;

            akgh.VisibleIndex = -1;
            codeColumn2.VisibleIndex = -1;
            akfo.VisibleIndex = -1;
            colBaseCost.VisibleIndex = -1;
            akfr.VisibleIndex = -1;
        }
    }

    /// <summary>
    /// Modal; the trimmed number text is the only input passed to the form.
    /// </summary>
    private void ShowSearchDialog(object sender, EventArgs e)
    {
        ReportExportForm dialog = new ReportExportForm(numberEdit.Text.Trim());
        dialog.ShowDialog();
    }

    /// <summary>
    /// Scans Application.OpenForms by Name and casts each match to CodeSearchDialog before
    /// refreshing it.
    /// </summary>
    private void RefreshOpenForms()
    {
        for (int index = 0; index < Application.OpenForms.Count; index++)
        {
            Form form = Application.OpenForms[index];
            if (form.Name.Equals(StringTable.ains(1115472370)))
            {
                ((CodeSearchDialog)form).RefreshData();
            }
        }
    }

    /// <summary>
    /// Acts only on PRICE_PACK cells. Cell reads sit in a try with an empty catch, so a failed read
    /// leaves the unit name empty and the amounts at zero. On a dialog result of 1, the entered
    /// quantity goes to both PRICE_PACK and QTYALL, and SUM_AMT comes from CalculateRateAmount
    /// using TOTBEFVAT as the base, before totals are recalculated.
    /// </summary>
    private void OnRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
    {
        decimal baseAmount;
        decimal quantity;
        AmountDialog dialog;
        string unitName;
        string fieldName;
        baseAmount = 0;
        quantity = 0;
        fieldName = String.Empty;
        unitName = String.Empty;

        try
        {
            // e.Column can be null when the click is outside a column cell; the catch turns that
            // into an empty field name, and the method returns.
            fieldName = e.Column.FieldName;
        }
        catch (Exception)
        {
            fieldName = String.Empty;
        }

        if (String.IsNullOrEmpty(fieldName))
        {
            return;
        }

        if (fieldName == "PRICE_PACK")
        {
            try
            {
                unitName = detailGridView.GetRowCellValue(e.RowHandle, "UNIT_NAME").ToString();
                baseAmount = Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TOTBEFVAT"));
                quantity = Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "PRICE_PACK"));
                Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "QTYALL"));
            }
            catch (Exception)
            {
            }

            dialog = new AmountDialog();
            dialog.SetText(unitName);
            dialog.SetAmount(quantity);
            if (dialog.ShowAndGetResult() == 1)
            {
                unitName = dialog.GetText();
                quantity = dialog.GetAmount();
                decimal amount = amountCalculator.CalculateRateAmount(baseAmount, quantity, unitName);

                detailGridView.SetRowCellValue(e.RowHandle, "UNIT_NAME", unitName);
                detailGridView.SetRowCellValue(e.RowHandle, "PRICE_PACK", quantity);
                detailGridView.SetRowCellValue(e.RowHandle, "QTYALL", quantity);

                detailGridView.SetRowCellValue(e.RowHandle, "SUM_AMT", amount);
                RecalculateTotals();
            }
        }
    }

    /// <summary>
    /// Seeds AmountDialog with enteredAmountBase and the current amount. Only a result of 1 stores
    /// both values and runs NormalizeRateEdit on the new amount.
    /// </summary>
    private void EditAmountValue(object sender, EventArgs e)
    {
        decimal amount = Convert.ToDecimal(amountEdit.EditValue);

        AmountDialog dialog = new AmountDialog();
        dialog.SetText(enteredAmountBase);
        dialog.SetAmount(amount);

        if (dialog.ShowAndGetResult() == 1)
        {
            enteredAmountBase = dialog.GetText();
            amountEdit.EditValue = dialog.GetAmount();
            NormalizeRateEdit(null, null);
        }
    }

    /// <summary>
    /// Forwards to EditAmountValue so both entry points share the same dialog and normalization.
    /// </summary>
    private void OnEditAmountClick(object sender, EventArgs e)
    {
        EditAmountValue(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
        // The designer container is disposed only when disposing, not from the finalizer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
