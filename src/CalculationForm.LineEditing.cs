/*
 * Handles the line-editing and command events of a calculation form. Its lines live in a DataTable
 * bound to itemGrid, and a second table, entryTable, is summed to set per-item quantities. Several
 * command handlers first ask accessChecker for permission and stop silently when refused. They
 * then check the customer and grid before opening a dialog such as ItemSearch, SelectionForm,
 * EntryRecord or AllocationRequest. Accepted dialogs write their results into grid cells or
 * fields, then call Recalculate, ApplyModeState or ResetDraftMode so totals and control states
 * follow. These handlers share and update form state including dateMode, basisCode, batchId,
 * entryCounter, skipRefresh and lineTableChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Saves the current record once access, grid, customer and code checks pass, sending the
    /// description through ItemSearch first. The checks run in order, and the first failure shows
    /// its warning and stops, so one click shows at most one message. A null data source and an
    /// empty table show the same message. Only when SaveRecord returns 0 does the form switch to
    /// Posted, reapply control states and start a new record through OnNewClick. A nonzero result
    /// leaves mode and fields unchanged.
    /// </summary>
    private void SaveClick(object sender, System.EventArgs e)
    {
        if (!accessChecker.HasAccess(StringTable.Get(1115444500), PermissionChecker.AccessLevel.Run, false))
        {
            return;
        }
        DataTable dt = (DataTable)itemGrid.DataSource;
        if (dt == null)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115446018), AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
        }
        if (dt.Rows.Count == 0)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115446018), AppInfo.Title,
           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
        }
        // The customer is judged by its displayed text, so whitespace-only text counts as empty,
        // and focus moves to the lookup for correction.
        if (customerLookup.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115444687), AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            customerLookup.Focus();
            return;
        }
        // A changed code is refused only in Edit or Deleted mode; in New or any other mode the
        // save goes ahead with the new code.
        if (!currentCode.Equals(originalCode))
        {
            if (dateMode == ValueConverter.EditMode.Edit || dateMode == ValueConverter.EditMode.Deleted)
            {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1115446209)), AppInfo.Title,
                          System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
        }

        // ItemSearch is seeded with the trimmed code and the untrimmed description. Only a Run
        // result of 1 continues, and the text it returns replaces the description before saving.
        ItemSearch search = new ItemSearch();
        search.SetCode(codeEdit.Text.Trim());
        search.SetText(descriptionEdit.Text);
        if (search.Run() == 1)
        {
            descriptionEdit.EditValue = search.GetText();
            string result = string.Empty;
            if (SaveRecord(true, out result) == 0)
            {
                dateMode = ValueConverter.EditMode.Posted;
                ApplyModeState();
                OnNewClick(null, null);
            }
        }
    }

    /// <summary>
    /// Loads a record chosen in SelectionForm, first offering to handle unsaved work when the form
    /// is in Edit or New mode. A Yes in New mode asks a second confirmation and then calls
    /// SaveRecord(false). A Yes in Edit mode goes on without saving, and any No stops the import.
    /// </summary>
    private void ImportSelected(object sender, System.EventArgs e)
    {
        if (!accessChecker.HasAccess(StringTable.Get(1115444500), PermissionChecker.AccessLevel.Run, false))
        {
            return;
        }
        SelectionForm m_form;
        if (dateMode == ValueConverter.EditMode.Edit || dateMode == ValueConverter.EditMode.New)
        {
            DialogResult mresult = System.Windows.Forms.MessageBox.Show(
                string.Format(StringTable.Get(1115446203), codeEdit.EditValue),
                AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            if (mresult == DialogResult.Yes)
            {
                if (dateMode == ValueConverter.EditMode.New)
                {
                    DialogResult aresult = System.Windows.Forms.MessageBox.Show(StringTable.Get(1115445365),
                    AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo,
                    System.Windows.Forms.MessageBoxIcon.Stop, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    if (aresult == DialogResult.No)
                    {
                        return;
                    }
                    SaveRecord(false);
                }
            }
            else if (mresult == DialogResult.No)
            {
                return;
            }
        }
        // An empty selection source shows an information message and stops before dateMode is
        // touched.
        m_form = new SelectionForm();
        if (m_form.GetRowCount() <= 0)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115445472), AppInfo.Title,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            m_form = null;
            return;
        }
        // dateMode becomes Posted before the selection is shown. If the user then picks nothing
        // (an empty trimmed value), the handler returns with the form already in Posted state and
        // no record loaded.
        dateMode = ValueConverter.EditMode.Posted;
        ApplyModeState();
        m_form.ShowSelection();
        string m_code = m_form.GetSelectedValue().Trim();
        if (m_code.Equals(string.Empty))
        {
            return;
        }
        // Read-only is lifted before LoadRecord fills the controls, then codeValue records the
        // loaded code, and ResetDraftMode runs only after loading.
        ApplyReadOnlyState(false);
        LoadRecord(m_code);
        codeValue = m_code;
        ResetDraftMode();
    }

    /// <summary>
    /// Opens the footer navigator through FooterProvider.os_show(false) when the check passes. This
    /// check passes true as its third argument, where the save and import checks pass false.
    /// </summary>
    private void ShowNavigator(object sender, System.EventArgs e)
    {
        if (!accessChecker.HasAccess(StringTable.Get(1115435209), PermissionChecker.AccessLevel.Run, true))
        {
            return;
        }
        FooterProvider.os_show(false);
    }

    private void SuppressGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        //屏蔽右键菜单
        e.Allow = false;
    }

    /// <summary>
    /// sessionTracker is closed only when it has been set; a null tracker is skipped.
    /// </summary>
    private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        if (sessionTracker != null)
        {
            sessionTracker.Close();
        }
    }

    /// <summary>
    /// Opens an EntryRecord editor for the first selected grid row and writes the edited values
    /// back into that row.
    /// </summary>
    private void EditSelectedRow(object sender, System.EventArgs e)
    {
        EntryRecord entry;
        int selRow = -1;
        string code = string.Empty;
        string rowKey = string.Empty;
        string spec = string.Empty;
        string name = string.Empty;
        string unit = string.Empty;
        string remark = string.Empty;
        string note = string.Empty;
        decimal quantity = 0;
        decimal percent = 0;
        decimal adjust1 = 0;
        decimal adjust2 = 0;
        decimal adjust3 = 0;
        decimal baseAmount = 0;
        decimal price = 0;
        decimal amount = 0;
        decimal current = 0;
        decimal unitRate = 0;
        decimal extra = 0;
        // All reads share one try block whose catch discards the exception. A failure keeps every
        // value read before it and leaves the rest at their defaults. With no selected row,
        // GetSelectedRows()[0] throws first and code stays empty.
        try
        {
            selRow = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(selRow, StringTable.Get(1114663675)).ToString();
            rowKey = gridView.GetRowCellValue(selRow, StringTable.Get(1114679833)).ToString();
            spec = gridView.GetRowCellValue(selRow, StringTable.Get(1114682231)).ToString();
            name = gridView.GetRowCellValue(selRow, StringTable.Get(1114645252)).ToString();
            unit = gridView.GetRowCellValue(selRow, StringTable.Get(1114663655)).ToString();
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114698715)));
            percent = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114760780)));
            adjust1 = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114760946)));
            adjust2 = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114760883)));
            adjust3 = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114761076)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114663786)));
            amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114637804)));
            remark = gridView.GetRowCellValue(selRow, StringTable.Get(1114769751)).ToString();
            unitRate = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1115372093)));
            current = ValueConverter.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1114760759)));
            note = gridView.GetRowCellValue(selRow, StringTable.Get(1114887174)).ToString();
            // This cell goes through System.Convert.ToDecimal rather than ValueConverter. Because
            // it is the last read, an exception here still leaves all earlier values set.
            extra = System.Convert.ToDecimal(gridView.GetRowCellValue(selRow, StringTable.Get(1115434836)));
        }
        catch (System.Exception)
        {
        }
        // An empty code, whether read as empty or left empty by an exception, means there is no
        // usable row, so an information message is shown and nothing is edited.
        if (code.Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.Title,
          System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        // 打开数据修改窗口
        entry = new EntryRecord(rowKey, code, typeCombo.EditValue.ToString());
        entry.SetModule(auditModule);
        entry.SetOperator(operatorId);
        entry.SetName(name);
        entry.SetSpec(spec);
        entry.SetCategory(categoryCombo.EditValue.ToString());
        entry.SetRate(System.Convert.ToDecimal(rateEdit.EditValue));
        entry.SetCustomer(customerLookup.EditValue.ToString());
        entry.SetUnit(unit);
        entry.SetQuantity(quantity);
        entry.SetPercent(percent);
        entry.SetAdjust1(adjust1);
        entry.SetAdjust2(adjust2);
        entry.SetAdjust3(adjust3);
        entry.SetBaseAmount(baseAmount);
        entry.SetPrice(price);
        entry.SetAmount(amount);
        entry.SetCurrent(current);
        entry.SetUnitRate(unitRate);
        entry.Remark = remark;
        entry.SetNote(note);
        entry.SetExtra(extra);
        // A ShowEditor result of 0 counts as accepted. Only the unit and numeric columns are
        // written back, so name, spec, remark and note keep their previous cell values;
        // RefreshData then redraws the view.
        if ((int)entry.ShowEditor() == 0)
        {
            gridView.SetRowCellValue(selRow, StringTable.Get(1114663655), entry.GetUnit());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114698715), entry.GetQuantity());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114760780), entry.GetPercent());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114760946), entry.GetAdjust1());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114760883), entry.GetAdjust2());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114761076), entry.GetAdjust3());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114663786), entry.GetPrice());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114637804), entry.GetAmount());
            gridView.SetRowCellValue(selRow, StringTable.Get(1114760759), entry.GetCurrent());
            gridView.SetRowCellValue(selRow, StringTable.Get(1115372093), entry.GetUnitRate());
            gridView.SetRowCellValue(selRow, StringTable.Get(1115434836), entry.GetExtra());
            gridView.RefreshData();
        }
    }

    /// <summary>
    /// Sets extraColumn visibility and whether commissionPercentEdit is enabled from typeCombo's
    /// text, then reapplies the mode to rows unless a one-shot skip is pending. For one type the
    /// column appears after anchorColumn, but only with permission. For another, the percent field
    /// is enabled and filled from priceCalculator or baseRate, depending on modeKey. Any other type
    /// hides the column and disables the field.
    /// </summary>
    private void UpdateFieldVisibility(object sender, System.EventArgs e)
    {
        bool allowed = accessChecker.HasAccess(StringTable.Get(1115434682), PermissionChecker.AccessLevel.Run, false);
        if (typeCombo.Text.Equals(StringTable.Get(1115022791)))
        {
            if (allowed)
            {
                extraColumn.Visible = true;
                commissionPercentEdit.Enabled = false;
                // Placing the column at anchorColumn.VisibleIndex + 1 puts it directly after that
                // column; e.g. an anchor at 3 puts extraColumn at 4.
                int index = anchorColumn.VisibleIndex;
                extraColumn.VisibleIndex = index + 1;
            }
            else
            {
                extraColumn.Visible = false;
                extraColumn.VisibleIndex = -1;
            }
        }
        else if (typeCombo.Text.Equals(StringTable.Get(1114841010)))
        {
            extraColumn.Visible = false;
            commissionPercentEdit.Enabled = true;
            if (modeKey.Equals(StringTable.Get(1114674298)))
            {
                // GetCommissionRate also writes basisCode through its out parameter, so the basis
                // EditPrice later loads comes from this lookup.
                commissionPercentEdit.EditValue = priceCalculator.GetCommissionRate(codeEdit2.Text, out basisCode);
            }
            else
            {
                commissionPercentEdit.EditValue = baseRate;
            }
        }
        else
        {
            extraColumn.Visible = false;
            commissionPercentEdit.Enabled = false;
        }
        // This check runs after the type branches and overrides them, so on specialTabPage the
        // column stays hidden whatever the type or permission.
        if (detailTabs.SelectedTabPage == specialTabPage)
        {
            extraColumn.Visible = false;
            extraColumn.VisibleIndex = -1;
        }
        // skipRefresh suppresses exactly one call of ApplyModeToRows: when set, the flag is
        // cleared and the rows are left alone, and the next call refreshes as usual.
        if (!skipRefresh)
        {
            ApplyModeToRows();
            return;
        }
        skipRefresh = false;
    }

    /// <summary>
    /// Opens an AllocationRequest for the current customer and, on acceptance, records the returned
    /// batch id. The operator name comes from the out value of the access check. A second,
    /// query-level check decides the flag passed through SetCanQuery. When
    /// FeeCalculator.PaymentMode is 2 and amountEdit2 holds a positive amount, the user must
    /// confirm first.
    /// </summary>
    private void PostRecord(object sender, System.EventArgs e)
    {
        string nstrs;
        if (!accessChecker.HasAccess(StringTable.Get(1115435183), PermissionChecker.AccessLevel.Run, true, out nstrs))
        {
            return;
        }
        if (customerLookup.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115388857), AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            customerLookup.Focus();
            return;
        }
        if (FeeCalculator.PaymentMode == 2 && System.Convert.ToDecimal(amountEdit2.EditValue) > 0)
        {
            if (System.Windows.Forms.MessageBox.Show(StringTable.Get(1115435345),
             AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo,
             System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
        }
        bool canQuery = accessChecker.HasAccess(StringTable.Get(1115435325), PermissionChecker.AccessLevel.Query, false);
        AllocationRequest request = new AllocationRequest();
        request.OperatorName = nstrs;
        // PaymentMode 2 selects one mode text and every other value selects the other, so only the
        // value 2 is distinguished.
        if (FeeCalculator.PaymentMode == 2)
        {
            request.SetMode(StringTable.Get(1115435297));
        }
        else
        {
            request.SetMode(StringTable.Get(1115435462));
        }
        request.SetCustomer(customerLookup.EditValue.ToString());
        request.SetKind(FeeCalculator.DefaultKind);
        request.SetOption(FeeCalculator.DefaultOption);
        request.SetCanQuery(canQuery);
        // The same calculated total is passed as both total and balance, so the two start equal;
        // e.g. a total of 120.00 opens with a balance of 120.00.
        decimal totalmoney = priceCalculator.CalculateTotal(customerLookup.EditValue.ToString());
        request.SetTotal(totalmoney);
        request.SetBalance(totalmoney);
        // Only a dialog result of 1 has an effect. In PaymentMode 2 the paid amount replaces
        // amountEdit2. In every mode batchId is stored, appended to a fixed prefix in
        // statusLabel2, and ApplyAttachmentState is called.
        if (request.ShowDialogResult() == 1)
        {
            if (FeeCalculator.PaymentMode == 2)
            {
                amountEdit2.EditValue = request.GetPaidAmount();
            }
            batchId = request.GetBatchId();
            statusLabel2.Text = StringTable.Get(1115434854) + batchId;
            ApplyAttachmentState();
        }
    }

    /// <summary>
    /// Recalculate runs before ResetDraftMode, so the reset happens after the totals have been
    /// recomputed.
    /// </summary>
    private void RefreshAll(object sender, System.EventArgs e)
    {
        Recalculate();
        ResetDraftMode();
    }

    /// <summary>
    /// Adds an item to the grid table, or updates its matched entry, with the price computed by
    /// priceCalculator. The item must resolve through LookupItemByCodeAndName with result 0 or 1;
    /// any other result returns silently. FindRowIndex searches entryTable for code, unit and one
    /// fixed type marker. A result of -1 leads to a new row.
    /// </summary>
    private void AddOrUpdateLine(string lineKey, decimal quantity, string itemCode, string itemUnit, decimal limit)
    {
        DataRow newRow;
        DataRow existingRow;
        string code = string.Empty;
        string unit = string.Empty;
        string name = string.Empty;
        string altUnit = string.Empty;
        string extraInfo = string.Empty;
        string spec = string.Empty;
        string remark = string.Empty;
        string detail = string.Empty;
        decimal price = 0;
        decimal qty = 0;
        decimal total;
        decimal unitRate;
        int rowCount = 0;
        int found;
        int index;
        string state;
        DataTable table = (DataTable)itemGrid.DataSource;
        if (table == null)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1114645555), AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
        }
        // rowCount plus one becomes the new row's sequence number; e.g. a CountRows result of 4
        // numbers the added row 5.
        rowCount = ValueConverter.CountRows(table);
        code = itemCode;
        unit = itemUnit;
        if (code.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115445376), AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        found = itemResolver.LookupItemByCodeAndName(code, itemUnit, ref name, ref altUnit, ref price, ref extraInfo, ref spec, ref detail);
        if (found == 0 || found == 1)
        {
            index = ValueConverter.FindRowIndex(entryTable, StringTable.Get(1114663675), StringTable.Get(1114663655), StringTable.Get(1115444413),
                code, unit, StringTable.Get(1114675194));
            if (index == -1)
            {
                qty = quantity;
                // A non-positive quantity never creates a line; e.g. 0 or -2 returns with nothing
                // added.
                if (quantity <= 0)
                {
                    return;
                }
                // entryCounter is incremented before the key is built, so two lines added within
                // the same clock tick still get different keys through the counter suffix.
                entryCounter++;
                rowCount++;
                string rowKey = StringTable.Get(1114678098) + codeEdit2.Text + StringTable.Get(1114678098) + System.DateTime.Now.Ticks.ToString()
                    + StringTable.Get(1114678098) + entryCounter.ToString();
                price = priceCalculator.CalculatePrice(code, customerLookup.EditValue.ToString(), unit, qty, categoryCombo.Text,
                    System.Convert.ToDecimal(rateEdit.EditValue));
                // Math.Round without a mode rounds halves to even; with two digits, 2.345 becomes
                // 2.34 and 2.355 becomes 2.36.
                price = System.Math.Round(price, AppSettings.AmountDigits);
                unitRate = priceCalculator.GetUnitRate(code, unit, decimal.One);
                // The quantity check runs after pricing but before the row is built, so a rejected
                // quantity leaves the table unchanged although entryCounter has already advanced.
                if (!priceCalculator.CheckQuantity(code, qty, unit, categoryCombo2.Text, spec, dateMode, limit))
                {
                    return;
                }
                newRow = table.NewRow();
                newRow[StringTable.Get(1114679833)] = rowKey;
                newRow[StringTable.Get(1114698683)] = rowCount;
                newRow[StringTable.Get(1114663675)] = code;
                // The name gets a fixed suffix that differs from the one AddOrUpdateLineWithTotal
                // uses. The type column below takes the same marker that was passed to
                // FindRowIndex.
                newRow[StringTable.Get(1114645252)] = name + StringTable.Get(1115443639);
                newRow[StringTable.Get(1114663655)] = unit;
                newRow[StringTable.Get(1114698715)] = qty;
                newRow[StringTable.Get(1114663786)] = price;
                newRow[StringTable.Get(1114769599)] = extraInfo;
                newRow[StringTable.Get(1114682231)] = spec;
                // The percent column starts at 100 here, while the with-total variant starts it at
                // 0.
                newRow[StringTable.Get(1114760780)] = 100;
                newRow[StringTable.Get(1114760946)] = 0;
                newRow[StringTable.Get(1114760883)] = 0;
                newRow[StringTable.Get(1114761076)] = 0;
                // (price - 1 * price) is zero for any price, so the amount column starts at 0;
                // e.g. price 2.50 and quantity 4 still give 0.
                newRow[StringTable.Get(1114637804)] = System.Math.Round((price - decimal.One * price) * qty, AppSettings.AmountDigits);
                newRow[StringTable.Get(1114769751)] = remark;
                newRow[StringTable.Get(1114769789)] = detail;
                newRow[StringTable.Get(1115444413)] = StringTable.Get(1114675194);
                newRow[StringTable.Get(1115444397)] = 0;
                newRow[StringTable.Get(1115372093)] = unitRate;
                newRow[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                table.Rows.Add(newRow);
            }
            else
            {
                qty = quantity;
                total = 0;
                // The matched entry's quantity is rebuilt by summing one column over entryTable
                // rows whose code column equals code and whose flag is false; flagged rows are
                // ignored.
                foreach (DataRow line in entryTable.Rows)
                {
                    string lineCode = ValueConverter.ToText(line[StringTable.Get(1115444573)]);
                    bool flagged = ValueConverter.ToBool(line[StringTable.Get(1114882231)]);
                    if (lineCode.Equals(code) && !flagged)
                    {
                        total += ValueConverter.ToDecimal(line[StringTable.Get(1115444397)]);
                    }
                }
                // FindRowIndex's result is used one-based here: a result of 1 addresses Rows[0].
                existingRow = entryTable.Rows[index - 1];
                // A sum of zero or below deletes the matched row instead of updating it; e.g.
                // entries of 3 and -3 remove it, and the grid table is refreshed before returning.
                if (total <= 0)
                {
                    entryTable.Rows.Remove(existingRow);
                    ValueConverter.RefreshTable((DataTable)itemGrid.DataSource);
                    return;
                }
                state = ValueConverter.ToText(existingRow[StringTable.Get(1114638846)]);
                // The state changes to the target value only when it currently holds the one other
                // value tested; any other state is kept.
                if (!state.Equals(StringTable.Get(1114642200)) && state.Equals(StringTable.Get(1114641560)))
                {
                    existingRow[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }
                // The check uses the incoming quantity plus the row's stored quantity, while the
                // stored quantity then becomes the entryTable sum. For example, stored 5 and
                // incoming 2 are checked as 7, while a sum of 6 is what gets written.
                if (!priceCalculator.CheckQuantity(code, qty + ValueConverter.ToDecimal(existingRow[StringTable.Get(1114698715)]), unit,
                    categoryCombo2.Text, spec, dateMode, limit))
                {
                    return;
                }
                price = priceCalculator.CalculatePrice(code, customerLookup.EditValue.ToString(), unit, qty, categoryCombo.Text,
                    System.Convert.ToDecimal(rateEdit.EditValue));
                price = System.Math.Round(price, AppSettings.AmountDigits);
                existingRow[StringTable.Get(1114698715)] = total;
                unitRate = priceCalculator.GetUnitRate(code, unit, decimal.One);
                existingRow[StringTable.Get(1115372093)] = unitRate;
                // The audit entry records the name with the price, formatted by a format string
                // built from a table entry followed by AmountDigits.
                AuditLog.Write(name, price.ToString(StringTable.Get(1114674954) + AppSettings.AmountDigits.ToString()));
                // Here the unit column takes altUnit from the item lookup rather than the
                // requested unit, and amount is set to 0.
                existingRow[StringTable.Get(1114663655)] = altUnit;
                existingRow[StringTable.Get(1114663786)] = price;
                existingRow[StringTable.Get(1114637804)] = 0;
                existingRow[StringTable.Get(1114769751)] = remark;
                existingRow[StringTable.Get(1114769789)] = detail;
            }
            // Recalculate and lineTableChanged run after the new-row and update paths, but not
            // after any early return.
            Recalculate();
            lineTableChanged = true;
        }
    }

    /// <summary>
    /// Reacts only to clicks on one column, opening an AmountDialog preloaded with the row's basis
    /// and that column's value.
    /// </summary>
    private void OnRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
    {
        decimal amount = 0;
        decimal price = 0;
        string colname = string.Empty;
        string basis = string.Empty;
        AmountDialog dialog;
        // If reading e.Column.FieldName throws, the name becomes empty and the handler ends
        // without doing anything.
        try
        {
            colname = e.Column.FieldName;
        }
        catch (System.Exception)
        {
            colname = string.Empty;
        }
        if (string.IsNullOrEmpty(colname))
        {
            return;
        }
        if (colname == StringTable.Get(1114760759))
        {
            // Unreadable cells are swallowed by the catch, leaving an empty basis and zero amount
            // and price for the dialog.
            try
            {
                basis = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                price = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            }
            catch (System.Exception)
            {
            }
            dialog = new AmountDialog();
            dialog.SetBasis(basis);
            dialog.SetAmount(price);
            if (dialog.Run() == 1)
            {
                basis = dialog.GetBasis();
                price = dialog.GetAmount();
                // The amount passed is the one read before the dialog, so the new value combines
                // the row's earlier amount with the newly chosen price and basis. The price is
                // then written to two columns before Recalculate.
                decimal value = priceCalculator.CalculateValue(amount, price, basis);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), basis);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372079), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), value);
                Recalculate();
            }
        }
    }

    /// <summary>
    /// Edits the commission percent and its basis together in an AmountDialog; Convert.ToDecimal
    /// turns a null EditValue into 0. On a result of 1, basisCode and the field are both updated,
    /// then OnDiscountChanged is called directly so dependent values follow the new percent.
    /// </summary>
    private void EditPrice(object sender, System.EventArgs e)
    {
        decimal percent = System.Convert.ToDecimal(commissionPercentEdit.EditValue);
        AmountDialog dialog = new AmountDialog();
        dialog.SetBasis(basisCode);
        dialog.SetAmount(percent);
        if (dialog.Run() == 1)
        {
            basisCode = dialog.GetBasis();
            commissionPercentEdit.EditValue = dialog.GetAmount();
            OnDiscountChanged(null, null);
        }
    }

    /// <summary>
    /// Menu entry that reuses EditPrice with the same sender and arguments.
    /// </summary>
    private void EditPriceFromMenu(object sender, System.EventArgs e)
    {
        EditPrice(sender, e);
    }

    /// <summary>
    /// Works like AddOrUpdateLine but takes the price from linePrice instead of priceCalculator,
    /// and matches and stamps rows with a different type marker. New rows start with percent 0 and
    /// an amount of price times quantity. Existing entries sum only flagged entryTable rows, keep
    /// the requested unit, and get an amount of price times the sum.
    /// </summary>
    private void AddOrUpdateLineWithTotal(string lineKey, decimal quantity, string itemCode, string itemUnit, decimal limit, decimal linePrice)
    {
        DataRow newRow;
        DataRow existingRow;
        string code = string.Empty;
        string unit = string.Empty;
        string name = string.Empty;
        string altUnit = string.Empty;
        string extraInfo = string.Empty;
        string spec = string.Empty;
        string remark = string.Empty;
        string detail = string.Empty;
        decimal price = 0;
        decimal qty = 0;
        decimal total;
        decimal unitRate;
        int rowCount = 0;
        int found;
        int index;
        string state;
        DataTable table = (DataTable)itemGrid.DataSource;
        if (table == null)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1114645555), AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            return;
        }
        rowCount = ValueConverter.CountRows(table);
        code = itemCode;
        unit = itemUnit;
        if (code.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.Get(1115445409), AppInfo.Title,
            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        found = itemResolver.LookupItemByCodeAndName(code, itemUnit, ref name, ref altUnit, ref price, ref extraInfo, ref spec, ref detail);
        if (found == 0 || found == 1)
        {
            index = ValueConverter.FindRowIndex(entryTable, StringTable.Get(1114663675), StringTable.Get(1114663655), StringTable.Get(1115444413),
                code, unit, StringTable.Get(1114674978));
            if (index == -1)
            {
                qty = quantity;
                if (quantity <= 0)
                {
                    return;
                }
                entryCounter++;
                rowCount++;
                string rowKey = StringTable.Get(1114678098) + codeEdit2.Text + StringTable.Get(1114678098) + System.DateTime.Now.Ticks.ToString()
                    + StringTable.Get(1114678098) + entryCounter.ToString();
                price = linePrice;
                // linePrice is rounded like a calculated price, halves to even; e.g. 3.125 with
                // two digits becomes 3.12.
                price = System.Math.Round(price, AppSettings.AmountDigits);
                unitRate = priceCalculator.GetUnitRate(code, unit, decimal.One);
                if (!priceCalculator.CheckQuantity(code, qty, unit, categoryCombo2.Text, spec, dateMode, limit))
                {
                    return;
                }
                newRow = table.NewRow();
                newRow[StringTable.Get(1114679833)] = rowKey;
                newRow[StringTable.Get(1114698683)] = rowCount;
                newRow[StringTable.Get(1114663675)] = code;
                newRow[StringTable.Get(1114645252)] = name + StringTable.Get(1115446875);
                newRow[StringTable.Get(1114663655)] = unit;
                newRow[StringTable.Get(1114698715)] = qty;
                newRow[StringTable.Get(1114663786)] = price;
                newRow[StringTable.Get(1114769599)] = extraInfo;
                newRow[StringTable.Get(1114682231)] = spec;
                newRow[StringTable.Get(1114760780)] = 0;
                newRow[StringTable.Get(1114760946)] = 0;
                newRow[StringTable.Get(1114760883)] = 0;
                newRow[StringTable.Get(1114761076)] = 0;
                // The amount is rounded after multiplying; e.g. price 1.25 and quantity 3 give
                // 3.75.
                newRow[StringTable.Get(1114637804)] = System.Math.Round(price * qty, AppSettings.AmountDigits);
                newRow[StringTable.Get(1114769751)] = remark;
                newRow[StringTable.Get(1114769789)] = detail;
                newRow[StringTable.Get(1115444413)] = StringTable.Get(1114674978);
                newRow[StringTable.Get(1115444397)] = 0;
                newRow[StringTable.Get(1115372093)] = unitRate;
                newRow[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
                table.Rows.Add(newRow);
            }
            else
            {
                qty = quantity;
                total = 0;
                // Unlike AddOrUpdateLine, only flagged rows for this code count toward the sum
                // here.
                foreach (DataRow line in entryTable.Rows)
                {
                    string lineCode = ValueConverter.ToText(line[StringTable.Get(1115444573)]);
                    bool flagged = ValueConverter.ToBool(line[StringTable.Get(1114882231)]);
                    if (lineCode.Equals(code))
                    {
                        if (flagged)
                        {
                            total += ValueConverter.ToDecimal(line[StringTable.Get(1115444397)]);
                        }
                    }
                }
                existingRow = entryTable.Rows[index - 1];
                // A sum of zero or below removes the matched row and refreshes the grid table,
                // exactly as in AddOrUpdateLine.
                if (total <= 0)
                {
                    entryTable.Rows.Remove(existingRow);
                    ValueConverter.RefreshTable((DataTable)itemGrid.DataSource);
                    return;
                }
                state = ValueConverter.ToText(existingRow[StringTable.Get(1114638846)]);
                if (!state.Equals(StringTable.Get(1114642200)) && state.Equals(StringTable.Get(1114641560)))
                {
                    existingRow[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }
                if (!priceCalculator.CheckQuantity(code, qty + ValueConverter.ToDecimal(existingRow[StringTable.Get(1114698715)]), unit,
                    categoryCombo2.Text, spec, dateMode, limit))
                {
                    return;
                }
                price = linePrice;
                price = System.Math.Round(price, AppSettings.AmountDigits);
                existingRow[StringTable.Get(1114698715)] = total;
                unitRate = priceCalculator.GetUnitRate(code, unit, decimal.One);
                existingRow[StringTable.Get(1115372093)] = unitRate;
                AuditLog.Write(name, price.ToString(StringTable.Get(1114674954) + AppSettings.AmountDigits.ToString()));
                existingRow[StringTable.Get(1114663655)] = unit;
                existingRow[StringTable.Get(1114663786)] = price;
                // The amount uses the summed quantity, not the incoming one; e.g. price 2.50 and a
                // sum of 4 give 10.00.
                existingRow[StringTable.Get(1114637804)] = System.Math.Round(price * total, AppSettings.AmountDigits);
                existingRow[StringTable.Get(1114769751)] = remark;
                existingRow[StringTable.Get(1114769789)] = detail;
            }
            Recalculate();
            lineTableChanged = true;
        }
    }

    /// <summary>
    /// Opens a LookupForm on the current descriptionText. On a result of 1 it stores the chosen
    /// value and resets draft mode; any other result keeps the text.
    /// </summary>
    private void EditDescription(object sender, System.EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115435145), descriptionText);
        if (lookup.ShowAndGetResult() == 1)
        {
            descriptionText = lookup.GetSelectedValue();
            ResetDraftMode();
        }
    }

    private void OnGridPaint(object sender, System.Windows.Forms.PaintEventArgs e)
    {
    }

    /// <summary>
    /// Opens a DateChooser seeded with GetEntryDate. A non-blank value goes into bankNameEdit and
    /// prices are recalculated through RecalculatePrices; a blank value changes nothing.
    /// </summary>
    private void PickTextValue(object sender, System.EventArgs e)
    {
        DateChooser chooser = new DateChooser(GetEntryDate());
        string value = chooser.PickValue();
        if (!value.Trim().Equals(string.Empty))
        {
            bankNameEdit.EditValue = value;
            RecalculatePrices();
        }
    }

    /// <summary>
    /// Resyncs one entry's quantity from entryTable using the same marker, non-flagged sum and
    /// one-based index as AddOrUpdateLine, without adding anything. A missing entry (-1) is left
    /// alone. A sum of zero or below removes the row and refreshes the grid table. Otherwise the
    /// quantity takes the sum; e.g. entries of 2 and 5 set it to 7.
    /// </summary>
    private void RemoveLine(string code, string unit)
    {
        decimal total;
        int index = ValueConverter.FindRowIndex(entryTable, StringTable.Get(1114663675), StringTable.Get(1114663655), StringTable.Get(1115444413),
            code, unit, StringTable.Get(1114675194));
        if (index != -1)
        {
            total = 0;
            DataRow row;
            foreach (DataRow line in entryTable.Rows)
            {
                string lineCode = ValueConverter.ToText(line[StringTable.Get(1115444573)]);
                bool flagged = ValueConverter.ToBool(line[StringTable.Get(1114882231)]);
                if (lineCode.Equals(code) && !flagged)
                {
                    total += ValueConverter.ToDecimal(line[StringTable.Get(1115444397)]);
                }
            }
            row = entryTable.Rows[index - 1];
            if (total <= 0)
            {
                entryTable.Rows.Remove(row);
                ValueConverter.RefreshTable((DataTable)itemGrid.DataSource);
                return;
            }
            row[StringTable.Get(1114698715)] = total;
        }
    }
}
