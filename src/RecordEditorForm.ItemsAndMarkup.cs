/*
 * Event handlers for a record-editing form: they delete rows from several grids, recompute unit
 * prices, line totals and the grand total as cells change, keep a cost, markup and price trio in
 * step, and switch which panel is shown by the ActionGroup mode. Cell-change handlers write
 * derived values back into the same row and set the row's status column, then end with
 * RecalculateTotals or OnDataChanged. A row with an empty status gets ains(1114642196); any other
 * row gets ains(1114642200) unless it already holds ains(1114642196), and ApplyRowStatusFlags
 * applies the same rule to a whole table. The service-grid handler raises suppressMarkupSync and
 * suppressPriceSync so the price and markup cells, which each write the other, do not feed back
 * into one another.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class RecordEditorForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    ///
    /// </summary>
    private void SuppressInvalidRowError(object sender, InvalidRowExceptionEventArgs e)
    {
        // The exception will be ignored;
        // the erroneous row will retain its unsaved values.
        e.ExceptionMode = ExceptionMode.Ignore;
    }

    /// <summary>
    /// 从服务器删除信息
    /// </summary>
    private void DeleteSelectedItem(object sender, EventArgs e)
    {
        // Stays -1 and empty until the selected row and its ID cell are both read successfully.
        int intRowIndex = -1;
        string strCurRecID = string.Empty;
        try
        {//看是否有选择记录,如无中断
            // With nothing selected, GetSelectedRows returns an empty array and index 0 throws; a
            // null ID cell throws on ToString. Both land in the catch below, which reports that no
            // record is selected.
            intRowIndex = detailGrid.GetSelectedRows()[0];
            strCurRecID = detailGrid.GetRowCellValue(intRowIndex, StringTable.ains(1114679833)).ToString();
        }
        catch (System.Exception)
        {
            // Returning here skips the confirmation, the server delete and the final
            // OnDataChanged.
            MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        //是否删除询问
        if (MessageBox.Show(string.Format(StringTable.ains(1114775498)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            try
            {
                // Builds a transaction-kind command against ains(1114747656), filtered by the
                // row's ID, before Execute runs it.
                dataAccess.Begin(QueryRunner.CommandKind.Transaction, StringTable.ains(1114747656));
                dataAccess.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), strCurRecID, string.Empty);
                // The audit entry is written only when Execute returns 0. The grid row is removed
                // either way, unless Begin, AddWhere or Execute throws, in which case the catch
                // shows the error text and the row stays.
                if (dataAccess.Execute() == 0)
                {
                    NoOpHelper.WriteAudit(NoOpHelper.AuditAction2.Delete, titleEdit.Text, StringTable.ains(1114775485), NoOpHelper.AuditSource.Detail, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, System.DateTime.Now, AppInfo.Title, Application.ProductVersion, operatorName);
                }
                //删除行
                detailGrid.DeleteRow(intRowIndex);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(string.Format(StringTable.ains(1114689102), ex.Message), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        // Runs whether the user confirmed or declined, and whether or not the delete succeeded.
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void OnItemCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        // All three decimals start at zero. A branch below that throws partway leaves some cells
        // written and some unchanged.
        decimal decValue;
        decimal decBackSumm;
        decimal decBackSum;
        string stbackstrRecid;
        object obTag = e.Value;
        string stprodstrTallyClassVersion = string.Empty;
        string stprodstrTallyClass = string.Empty;
        string stprodstrProdCode = string.Empty;
        //执行状态
        string strDetailStatus = string.Empty;
        decBackSumm = default(decimal);
        decValue = default(decimal);
        decBackSum = default(decimal);
        // If the row or status cell can't be read, the status stays empty and is then treated as
        // unset.
        try
        {
            strDetailStatus = pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (System.Exception)
        {
        }
        // Product-code column: the row takes class defaults from lineItem, a fresh unit price, and
        // an empty record ID.
        if (e.Column.FieldName.Equals(StringTable.ains(1114773296)))
        {
            stprodstrProdCode = e.Value.ToString();
            stprodstrTallyClassVersion = lineItem.eid();
            stprodstrTallyClass = lineItem.eie();
            decValue = lineItem.auml();
            // Quantity defaults to 1 and keeps that value only when converting the existing
            // quantity cell throws, for example on a DBNull value.
            decBackSumm = decimal.One;
            try
            {
                decBackSumm = System.Convert.ToDecimal(pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            }
            catch (System.Exception)
            {
            }
            // The unit price is looked up for the new product and lineItem's tally class in the
            // local currency with a factor of 1. It replaces the auml() value read above.
            decValue = priceCalculator.GetUnitPriceInCurrency(stprodstrProdCode, stprodstrTallyClass, AppSettings.LocalCurrency, decimal.One);
            stbackstrRecid = string.Empty;
            // The status is set only when it was empty; an existing status is left as it is.
            if (strDetailStatus.Equals(string.Empty))
            {
                pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            // The record ID cell is cleared to an empty string on every product change.
            pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), stbackstrRecid);
            pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114645252), stprodstrTallyClassVersion);
            pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663655), stprodstrTallyClass);
            pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), decBackSumm);
            pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), decValue);
            // Reloads serviceComboEditor's choices for the chosen product code.
            appDataService.FillRepositoryByQuery(serviceComboEditor, stprodstrProdCode);
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114698715)))
        {
            // Quantity column: the unit price is looked up again, and line total = unit price ×
            // |quantity|. For example, a price of 12.50 and a typed -3 give 37.50, but the
            // quantity cell itself still shows -3.
            try
            {
                stprodstrProdCode = pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
                stprodstrTallyClass = pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
                decBackSumm = System.Math.Abs(System.Convert.ToDecimal(obTag));
                decValue = priceCalculator.GetUnitPriceInCurrency(stprodstrProdCode, stprodstrTallyClass, AppSettings.LocalCurrency, decimal.One);
                //固定总价
                decBackSum = decValue * decBackSumm;
                pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), decValue);
                pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), decBackSum);
                // An empty status counts as "not ains(1114642196)" here, so it becomes
                // ains(1114642200).
                if (!strDetailStatus.Equals(StringTable.ains(1114642196)))
                {
                    pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (System.Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114663786)))
        {
            // Unit-price column: line total = |typed price| × |quantity|. For example, -2.25 with
            // a quantity of 4 gives 9.00. A failed read or conversion leaves the total untouched.
            try
            {
                //取得具体的数
                decValue = System.Math.Abs(System.Convert.ToDecimal(obTag));
                decBackSumm = System.Math.Abs(System.Convert.ToDecimal(pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715))));
                //固定总价
                decBackSum = decValue * decBackSumm;
                pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114637804), decBackSum);
                if (!strDetailStatus.Equals(StringTable.ains(1114642196)))
                {
                    pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
                }
            }
            catch (System.Exception)
            {
            }
        }
        // Runs after every cell change in this view, including columns that none of the branches
        // above handle.
        RecalculateTotals();
    }

    /// <summary>
    ///
    /// </summary>
    private void OnMarkupCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        // A failed read below leaves these empty. An empty product code makes the handler return
        // early.
        string strProdCode = string.Empty;
        string strTallyClass = string.Empty;
        string strFocusedColumn = string.Empty;
        decimal decValue;
        decValue = default(decimal);
        try
        {
            // Convert.ToString turns a null cell into an empty string, so a row without a product
            // exits at the check below instead of throwing.
            strProdCode = System.Convert.ToString(pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)));
            // The converted value is discarded. An empty quantity reads as 0, so the focused column is still read.
            ValueConverter.ToDecimal(pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
            // The branch below tests the focused column, not e.Column. A change raised for another
            // column while the tally-class column has focus also reprices the row.
            strFocusedColumn = pendingGridView.FocusedColumn.FieldName;
        }
        catch (System.Exception)
        {
        }
        // Rows with no product code are not repriced.
        if (strProdCode.Equals(string.Empty))
        {
            return;
        }
        if (strFocusedColumn.Equals(StringTable.ains(1114663655)))
        {
            strTallyClass = e.Value.ToString();
            // Reprices for the typed tally class in the local currency with a factor of 1. The
            // line total is not recomputed here; only the unit-price cell changes.
            decValue = priceCalculator.GetUnitPriceInCurrency(strProdCode, strTallyClass, AppSettings.LocalCurrency, decimal.One);
            pendingGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), decValue);
            RecalculateTotals();
        }
    }

    /// <summary>
    ///
    /// </summary>
    private void RecalculateTotals()
    {
        // Sums the line-total column over three tables. Rows in all three count equally: 10 + 5.5
        // + 0 gives 15.5.
        decimal decTotalSum;
        decTotalSum = default(decimal);
        foreach (DataRow row in itemRows.Rows)
        {
            // ValueConverter.ToDecimal converts each cell; how it treats an empty cell is decided
            // inside that helper.
            decTotalSum += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
        }
        foreach (DataRow row in itemTable.Rows)
        {
            decTotalSum += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
        }
        foreach (DataRow row in componentTable.Rows)
        {
            decTotalSum += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
        }
        // The same sum goes to both editors.
        mirrorBalanceEdit.EditValue = decTotalSum;
        grandTotalEdit.EditValue = decTotalSum;
        // The sum is also copied to ReferenceText, which the markup calculations use as the cost,
        // only when kindGroup holds ains(1114674298) and taxCheck is unchecked. A null kindGroup
        // value throws here.
        if (kindGroup.EditValue.ToString().Equals(StringTable.ains(1114674298)) && !taxCheck.Checked)
        {
            ReferenceText.EditValue = decTotalSum;
        }
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void ValidateItemRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        // If either cell can't be read, the handler returns and leaves e.Valid as the grid set it.
        string strProdCode = string.Empty;
        string strPLUName = string.Empty;
        try
        {
            strProdCode = pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114773296)).ToString();
            strPLUName = pendingGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
        }
        catch (System.Exception)
        {
            return;
        }
        // Both checks always run, so a row with both fields blank is marked invalid and sends the
        // ains(1114641750) keys twice.
        if (strProdCode.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            // Sends the ains(1114641750) key sequence to the focused control while the row is
            // rejected.
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        if (strPLUName.Trim().Equals(string.Empty))
        {
            e.Valid = false;
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
        }
        // This flag is reset only when the row was accepted.
        if (e.Valid) isRowValidating = false;
    }

    /// <summary>
    ///
    /// </summary>
    private void RefreshTotalsOnRowChange(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        // Any row-object event on the attached view triggers a full recount of the three tables.
        RecalculateTotals();
    }

    /// <summary>
    ///
    /// </summary>
    private void SuppressInvalidItemRowError(object sender, InvalidRowExceptionEventArgs e)
    {
        // The exception will be ignored;
        // the erroneous row will retain its unsaved values.
        e.ExceptionMode = ExceptionMode.Ignore;
    }

    /// <summary>
    /// ApplyModeState runs first, so OnDataChanged sees the state it sets.
    /// </summary>
    private void ReloadAndRefresh(object sender, EventArgs e)
    {
        ApplyModeState();
        OnDataChanged();
    }

    /// <summary>
    /// Removes the row only from the grid; unlike DeleteSelectedItem, nothing is sent to the
    /// server.
    /// </summary>
    private void DeleteSelectedPendingRow(object sender, EventArgs e)
    {
        int intRowIndex = -1;
        try
        {//看是否有选择记录,如无中断
            intRowIndex = pendingGridView.GetSelectedRows()[0];
            // The value is discarded. The read exists so that a row whose ID cell is null throws
            // and is reported like having no selection.
            pendingGridView.GetRowCellValue(intRowIndex, StringTable.ains(1114679833)).ToString();
        }
        catch (System.Exception)
        {
            MessageBox.Show(StringTable.ains(1114827043), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        //是否删除询问
        if (MessageBox.Show(string.Format(StringTable.ains(1114775458)), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
            // Declining keeps the row, but totals are still recounted below.
            pendingGridView.DeleteRow(intRowIndex);
        }
        RecalculateTotals();
    }

    /// <summary>
    /// Each of these five handlers sets one label from journalWriter.FindIitValue on its lookup's
    /// EditValue, then calls OnDataChanged. A null EditValue throws on ToString.
    /// </summary>
    private void UpdateCountryLabel(object sender, EventArgs e)
    {
        countryLabel.Text = journalWriter.FindIitValue(ProfileLookup.EditValue.ToString());
        OnDataChanged();
    }

    private void UpdateStateLabel(object sender, EventArgs e)
    {
        stateLabel.Text = journalWriter.FindIitValue(ChannelLookup.EditValue.ToString());
        OnDataChanged();
    }

    private void UpdateCityLabel(object sender, EventArgs e)
    {
        cityLabel.Text = journalWriter.FindIitValue(TargetLookup.EditValue.ToString());
        OnDataChanged();
    }

    private void UpdateRegionLabel(object sender, EventArgs e)
    {
        regionLabel.Text = journalWriter.FindIitValue(ExtraLookup.EditValue.ToString());
        OnDataChanged();
    }

    private void UpdateZoneLabel(object sender, EventArgs e)
    {
        zoneLabel.Text = journalWriter.FindIitValue(FilterLookup.EditValue.ToString());
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void HandleEmptyClick(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// 键盘处理
    /// </summary>
    private void HandleShortcutKeys(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Return is not part of the switch below. It only sends the ains(1114684991) key sequence
        // and leaves e.Handled unchanged.
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114684991));
        }
        switch (e.KeyCode)
        {
            case System.Windows.Forms.Keys.F11://存储
                {
                    e.Handled = true;
                    // F11 saves only when saveButton is enabled.
                    if (saveButton.Enabled)
                    {
                        OnSaveClicked(null, null);
                    }
                    break;
                }
            // F12 triggers delete, gated on saveButton.Enabled the same way as F11 save.
            case System.Windows.Forms.Keys.F12:
                {
                    e.Handled = true;
                    if (saveButton.Enabled)
                    {
                        OnDeleteClicked(null, null);
                    }
                    break;
                }
            case System.Windows.Forms.Keys.End:
                // Only Ctrl+End closes the form; a plain End is neither handled nor swallowed.
                if (e.Control)
                {
                    e.Handled = true;
                    OnCloseClicked(null, null);
                }
                break;
        }
    }

    /// <summary>
    ///
    /// </summary>
    private void ComputePriceFromMarkup(DevExpress.XtraEditors.TextEdit obpericashsum, DevExpress.XtraEditors.TextEdit obperipaysum, DevExpress.XtraEditors.TextEdit obperiNeedPaysum)
    {
        // Price = cost + cost × markup / 100. For example, a cost of 200 and a markup of 15 give
        // 230. A null EditValue converts to 0; non-numeric text throws, and nothing here catches
        // it.
        decimal decCashSum = System.Convert.ToDecimal(obpericashsum.EditValue);
        decimal decPaySum = System.Convert.ToDecimal(obperipaysum.EditValue);
        if (decCashSum > 0)
        {
            obperiNeedPaysum.EditValue = decCashSum + (decCashSum * (decPaySum / 100));
        }
        else
        {
            // A zero or negative cost forces the price to 0, whatever the markup.
            obperiNeedPaysum.EditValue = 0m;
        }
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void ComputeMarkupFromPrice(DevExpress.XtraEditors.TextEdit obpericashsum, DevExpress.XtraEditors.TextEdit obperipaysum, DevExpress.XtraEditors.TextEdit obperiNeedPaysum)
    {
        // Inverse of ComputePriceFromMarkup: markup = price / cost × 100 − 100. For example, 230
        // on a cost of 200 gives 15.
        decimal decCashSum = System.Convert.ToDecimal(obpericashsum.EditValue);
        decimal decPaySum = System.Convert.ToDecimal(obperiNeedPaysum.EditValue);
        if (decCashSum > 0)
        {
            obperipaysum.EditValue = (decPaySum / decCashSum * 100) - 100;
        }
        else
        {
            // With no positive cost, the markup becomes 0 and the price editor gets its own value
            // back.
            obperipaysum.EditValue = 0m;
            obperiNeedPaysum.EditValue = decPaySum;
        }
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void NormalizeMarkupAndRecalc(object sender, EventArgs e)
    {
        // The cost is forced non-negative before the price is derived: -200 becomes 200, so a 15
        // markup yields 230.
        decimal decBackSum = System.Convert.ToDecimal(ReferenceText.EditValue);
        decBackSum = System.Math.Abs(decBackSum);
        ReferenceText.EditValue = decBackSum;
        ComputePriceFromMarkup(ReferenceText, markupEdit, balanceEdit);
        OnDataChanged();
        OnEmptyRefresh();
    }

    /// <summary>
    ///
    /// </summary>
    private void OnEmptyRefresh()
    {
    }

    /// <summary>
    ///
    /// </summary>
    private void RefreshModeView(object sender, EventArgs e)
    {
        ApplyModePanels();
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void ApplyModePanels()
    {
        // Each of the four mode values shows exactly one of the input panel and the three grid
        // controls. Any other value leaves visibility as it was. The same mode values select the
        // grid used by DeleteSelectedModeRow.
        string strMode = ActionGroup.EditValue.ToString();
        // The input-panel mode is the only one that hides the add button, lock check and note
        // label.
        if (strMode == StringTable.ains(1114666542))
        {
            itemGridControl.Visible = false;
            inputPanel.Visible = true;
            mainGridControl.Visible = false;
            serviceGridControl.Visible = false;
            addButton.Visible = false;
            lockCheck.Visible = false;
            noteLabel.Visible = false;
            modeCaptionLabel.Text = StringTable.ains(1114774539);
        }
        else if (strMode == StringTable.ains(1114675074))
        {
            itemGridControl.Visible = false;
            inputPanel.Visible = false;
            mainGridControl.Visible = false;
            serviceGridControl.Visible = true;
            addButton.Visible = true;
            lockCheck.Visible = true;
            noteLabel.Visible = true;
            modeCaptionLabel.Text = StringTable.ains(1114774717);
            // Updates the save button's state after the service grid is shown.
            UpdateSaveButtonForMainView(null, null);
        }
        else if (strMode == StringTable.ains(1114675122))
        {
            itemGridControl.Visible = false;
            inputPanel.Visible = false;
            mainGridControl.Visible = true;
            serviceGridControl.Visible = false;
            addButton.Visible = true;
            lockCheck.Visible = true;
            noteLabel.Visible = true;
            modeCaptionLabel.Text = StringTable.ains(1114774822);
            UpdateSaveButtonForMasterView(null, null);
        }
        else if (strMode == StringTable.ains(1114674986))
        {
            // The item combo is refilled only when modeCombo has text.
            if (!modeCombo.Text.Equals(string.Empty))
            {
                appDataService.FillRepositoryFromList(itemComboEditor);
            }
            itemGridControl.Visible = true;
            inputPanel.Visible = false;
            mainGridControl.Visible = false;
            serviceGridControl.Visible = false;
            addButton.Visible = true;
            lockCheck.Visible = true;
            noteLabel.Visible = true;
            modeCaptionLabel.Text = StringTable.ains(1114774033);
            // Only this mode explicitly enables the add button.
            addButton.Enabled = true;
        }
    }

    /// <summary>
    ///
    /// </summary>
    private void RecalcPriceOnEdit(object sender, EventArgs e)
    {
        // Unlike NormalizeMarkupAndRecalc, this does not force the cost non-negative before
        // deriving the price.
        ComputePriceFromMarkup(ReferenceText, markupEdit, balanceEdit);
    }

    /// <summary>
    ///
    /// </summary>
    private void NormalizeAndComputeMarkup(object sender, EventArgs e)
    {
        // The price is made non-negative before the markup is derived. With a cost of 200, a price
        // of -250 becomes 250, and the markup is 25.
        decimal decBackSum = System.Convert.ToDecimal(balanceEdit.EditValue);
        decBackSum = System.Math.Abs(decBackSum);
        balanceEdit.EditValue = decBackSum;
        ComputeMarkupFromPrice(ReferenceText, markupEdit, balanceEdit);
    }

    /// <summary>
    ///
    /// </summary>
    private void DeleteSelectedModeRow(object sender, EventArgs e)
    {
        int intRowIndex = -1;
        string strName = string.Empty;
        string strKey = string.Empty;
        string strMode = string.Empty;
        string strPrompt = string.Empty;
        // A null ActionGroup value throws here, outside the try.
        strMode = ActionGroup.EditValue.ToString();
        try
        {
            // In each branch the ID read is discarded. It only makes a row with a null ID cell
            // throw, which leaves strKey empty.
            if (strMode.Equals(StringTable.ains(1114675122)))
            {
                intRowIndex = costGrid.GetSelectedRows()[0];
                strKey = costGrid.GetRowCellValue(intRowIndex, StringTable.ains(1114663675)).ToString();
                costGrid.GetRowCellValue(intRowIndex, StringTable.ains(1114679833)).ToString();
                strName = costGrid.GetRowCellValue(intRowIndex, StringTable.ains(1114770262)).ToString();
                strPrompt = string.Format(StringTable.ains(1114774243), strName);
            }
            else if (strMode.Equals(StringTable.ains(1114675074)))
            {
                intRowIndex = mainView.GetSelectedRows()[0];
                strKey = mainView.GetRowCellValue(intRowIndex, StringTable.ains(1114663675)).ToString();
                mainView.GetRowCellValue(intRowIndex, StringTable.ains(1114679833)).ToString();
                strName = mainView.GetRowCellValue(intRowIndex, StringTable.ains(1114770185)).ToString();
                strPrompt = string.Format(StringTable.ains(1114774196), strName);
            }
            else if (strMode.Equals(StringTable.ains(1114674986)))
            {
                // In this mode the tally-class column serves as both the key and the name in the
                // prompt.
                intRowIndex = itemDetailView.GetSelectedRows()[0];
                strKey = itemDetailView.GetRowCellValue(intRowIndex, StringTable.ains(1114663655)).ToString();
                itemDetailView.GetRowCellValue(intRowIndex, StringTable.ains(1114679833)).ToString();
                strPrompt = string.Format(StringTable.ains(1114774397), strKey);
            }
        }
        catch (System.Exception)
        {
        }
        // When there is no selection, a failed read or an unknown mode, the method returns without
        // a message, unlike the other delete handlers.
        if (strKey.Equals(string.Empty))
        {
            return;
        }
        //是否删除询问
        if (MessageBox.Show(strPrompt, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
        {
            return;
        }
        // Rows are removed only from the grid views; nothing is sent to the server here.
        if (strMode.Equals(StringTable.ains(1114675122)))
        {
            costGrid.DeleteRow(intRowIndex);
            // After the delete, every remaining row in mainGridControl's table is re-marked. The
            // cast throws if DataSource is set to something other than a DataTable.
            ApplyRowStatusFlags((DataTable)mainGridControl.DataSource);
        }
        else if (strMode.Equals(StringTable.ains(1114675074)))
        {
            mainView.DeleteRow(intRowIndex);
        }
        else if (strMode.Equals(StringTable.ains(1114674986)))
        {
            itemDetailView.DeleteRow(intRowIndex);
        }
        // Reached only after the user confirms and a row is deleted.
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void ApplyRowStatusFlags(DataTable table)
    {
        // A null table is a no-op.
        if (table == null)
        {
            return;
        }
        foreach (DataRow row in table.Rows)
        {
            // Rows already at ains(1114642196) keep it; every other status, empty included,
            // becomes ains(1114642200).
            if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
            {
                row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
            }
        }
    }

    /// <summary>
    ///
    /// </summary>
    private void OnServiceGridCellChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string strStatus;
        decimal decCost;
        string strRecID;
        decimal decMarkup;
        decimal decPrice;
        object obTag = e.Value;
        // The cost for all markup and price math in this handler comes from ReferenceText, not
        // from the row.
        decCost = System.Convert.ToDecimal(ReferenceText.EditValue);
        decMarkup = default(decimal);
        decPrice = default(decimal);
        strStatus = string.Empty;
        strRecID = string.Empty;
        try
        {
            // On a failed read the status stays empty, which the branches below treat as unset.
            strStatus = mainView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        }
        catch (System.Exception)
        {
        }
        // Name column: an unset status gets the first marker and an empty record ID. This is
        // skipped while suppressMarkupSync is raised by the price branch.
        if (e.Column.FieldName.Equals(StringTable.ains(1114770185)))
        {
            if (strStatus.Equals(string.Empty))
            {
                if (!suppressMarkupSync)
                {
                    mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                    mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), strRecID);
                }
            }
            else if (!strStatus.Equals(StringTable.ains(1114642196)))
            {
                mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.ains(1114770242)))
        {
            // Raised so that, if the price write below re-enters this handler, the price branch
            // neither writes the markup back nor stamps another ID.
            suppressPriceSync = true;
            decMarkup = System.Convert.ToDecimal(obTag);
            if (decCost > 0)
            {
                // For example, a cost of 200 with a markup of 10 gives 220. A zero or negative
                // cost gives 0.
                decPrice = decCost + decCost * (decMarkup / 100);
            }
            else
            {
                decPrice = default(decimal);
            }
            if (!suppressMarkupSync)
            {
                mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114770291), decPrice);
            }
            if (strStatus.Equals(string.Empty))
            {
                if (!suppressMarkupSync)
                {
                    // The counter is bumped before building the ID, so two rows stamped within the
                    // same tick still differ. The ID is the trimmed title, ains(1114678098), the
                    // current ticks, ains(1114678098) and the counter.
                    maxMiddleId++;
                    strRecID = titleEdit.Text.Trim() + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + maxMiddleId.ToString();
                    mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                    mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), strRecID);
                }
            }
            else if (!strStatus.Equals(StringTable.ains(1114642196)))
            {
                mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
            }
            // Cleared only at the end of the branch; an exception from Convert.ToDecimal above
            // would leave it raised.
            suppressPriceSync = false;
        }
        // A plain if rather than else if, but a column matches at most one of these names, so only
        // one branch does work.
        if (e.Column.FieldName.Equals(StringTable.ains(1114770291)))
        {
            suppressMarkupSync = true;
            decPrice = System.Convert.ToDecimal(obTag);
            if (decCost > 0)
            {
                // Inverse of the markup branch: 220 on a cost of 200 gives 10. A zero or negative
                // cost gives 0.
                decMarkup = decPrice / decCost * 100 - 100;
            }
            else
            {
                decMarkup = default(decimal);
            }
            // While suppressPriceSync is raised, the markup branch started this write, so the
            // markup is not written back and no second ID is stamped.
            if (!suppressPriceSync)
            {
                mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114770242), decMarkup);
            }
            if (strStatus.Equals(string.Empty))
            {
                if (!suppressPriceSync)
                {
                    maxMiddleId++;
                    strRecID = titleEdit.Text.Trim() + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + maxMiddleId.ToString();
                    mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
                    mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114679833), strRecID);
                }
            }
            else if (!strStatus.Equals(StringTable.ains(1114642196)))
            {
                mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
            }
            // Cleared here, so later price edits again update the markup.
            suppressMarkupSync = false;
        }
        // Tally-class column: only the status marker is updated. Neither suppression flag is
        // consulted.
        if (e.Column.FieldName.Equals(StringTable.ains(1114663655)))
        {
            if (strStatus.Equals(string.Empty))
            {
                mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642196));
            }
            else if (!strStatus.Equals(StringTable.ains(1114642196)))
            {
                mainView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
            }
        }
        OnDataChanged();
    }

    /// <summary>
    ///
    /// </summary>
    private void CopyComboSelection(object sender, EventArgs e)
    {
        // Refills the item combo's choices and mirrors modeCombo's value into displayEdit.
        appDataService.FillRepositoryFromList(itemComboEditor);
        displayEdit.EditValue = modeCombo.EditValue;
    }

    /// <summary>
    ///
    /// </summary>
    private void ValidateUniqueEntry(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string accountNo = string.Empty;
        string provalue = string.Empty;
        string strPaymentType = string.Empty;
        try
        {
            // The focused column decides whether the check below applies at all; the row handle is
            // taken from the first selected row.
            accountNo = itemDetailView.FocusedColumn.FieldName;
            provalue = e.Value.ToString().Trim();
            int rowHandle = itemDetailView.GetSelectedRows()[0];
            strPaymentType = itemDetailView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
        }
        catch
        {
        }
        // A value already in thirdDetailTable is rejected, unless it equals the name already in the
        // selected row, so re-entering a row's own value passes. A failed read leaves the strings
        // empty, and then only the column check decides.
        if (accountNo.Equals(StringTable.ains(1114663655)) && ValueConverter.FindRowIndex(thirdDetailTable, StringTable.ains(1114663655), provalue) > 0 && !strPaymentType.Equals(provalue))
        {
            // The grid shows LocalizedText08 and keeps the editor open until the value is changed.
            e.ErrorText = UiHelper.LocalizedText08;
            e.Valid = false;
        }
    }

    /// <summary>
    ///
    /// </summary>
    private void SuppressInvalidServiceRowError(object sender, InvalidRowExceptionEventArgs e)
    {
        // The exception will be ignored;
        // the erroneous row will retain its unsaved values.
        e.ExceptionMode = ExceptionMode.Ignore;
    }

    /// <summary>
    ///
    /// </summary>
    private void ValidateRequiredColumn(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
    {
        string valiNo = string.Empty;
        // The column is fetched first so the error marker can target it even if reading the cell
        // fails.
        GridColumn tempGridColMint = itemDetailView.Columns[StringTable.ains(1114663655)];
        try
        {
            valiNo = itemDetailView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)).ToString();
        }
        catch
        {
        }
        // A failed read counts as empty, so the row is rejected and the tally-class column is
        // flagged with LocalizedText04.
        if (valiNo.Equals(string.Empty))
        {
            e.Valid = false;
            itemDetailView.SetColumnError(tempGridColMint, UiHelper.LocalizedText04);
        }
    }
}
