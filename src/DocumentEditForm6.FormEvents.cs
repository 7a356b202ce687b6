/*
 * Event handlers for a document edit form built around an item grid. They load a document's values
 * into editors and fields, open lookup, amount and allocation dialogs, and write accepted results
 * back into fields or into cells of the focused or selected grid row. Most handlers that change a
 * form field call HandleStateReset afterwards. Handlers that change grid rows end with
 * RecalculateTotals2 or gridView.RefreshData. Grid columns are addressed by names returned from
 * StringTable.ains, and the same id is used to read and to write a given column. Several actions
 * first pass a licenseChecker.HasAccess check and stop silently when it fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm {
    /// <summary>
    /// Copies every value of a loaded document into editors and form fields, derives grandTotal,
    /// then saves the child entries and returns SaveChildEntries' result. The three editors must be
    /// filled before grandTotal is computed, because the sum reads their EditValue back rather than
    /// the values from data.
    /// </summary>
    public int FillFromItem(DocumentData data, bool reload) {
        depositAmount.EditValue = data.avig();
        advanceAmount.EditValue = data.avii();
        changeDue.EditValue = data.avik();
        voucherAmount = data.avio();
        discountTotal = data.avim();
        pointsAmount = data.avip();
        // The grand total is the plain sum of six parts: the three editor values plus voucherAmount,
        // discountTotal and pointsAmount. For example, 100 + 50 + 0 + 5 + 2 + 3 gives 160.
        // Convert.ToDecimal turns a null EditValue into 0, so an empty editor adds nothing.
        grandTotal = System.Convert.ToDecimal(depositAmount.EditValue) + System.Convert.ToDecimal(advanceAmount.EditValue) + System.Convert.ToDecimal(changeDue.EditValue) + voucherAmount + discountTotal + pointsAmount;
        // The three extra values go through ValueConverter.ToDecimal, while voucherAmount,
        // discountTotal and pointsAmount are assigned from data as they come.
        extraValue1 = ValueConverter.ToDecimal(data.wqc());
        extraValue2 = ValueConverter.ToDecimal(data.wqd());
        extraValue3 = ValueConverter.ToDecimal(data.wqe());
        extraCode1 = data.wpz();
        extraCode2 = data.wqa();
        extraCode3 = data.wqb();
        departmentName = data.wpu();
        vendorName = data.wpt();
        projectName = data.wpv();
        costCenterName = data.wpw();
        taxCode = data.wpp();
        customerName = data.wpq();
        valueDate.DateTime = data.avid();
        sourceLookup.EditValue = data.wpx();
        lotNumber = data.wqf();
        // A null or empty lot number from the document is replaced by a default text from the
        // string table, so lotNumber is never left empty here.
        if (string.IsNullOrEmpty(lotNumber)) {
            lotNumber = StringTable.ains(1114669486);
        }
        shortageWarningValue = data.aviq();
        altQuantity = data.avir();
        lotDescription = data.wqg();
        // HandleStateReset runs only after every field above is assigned, so it sees the new
        // document values. isDirty is then set to true whatever the reset did.
        HandleStateReset();
        isDirty = true;
        // SaveChildEntries is called between ValueConverter.HideProgress and ValueConverter.aope. Its
        // return value is what this method returns, and the error text it produces is dropped
        // here.
        ValueConverter.HideProgress();
        string err = string.Empty;
        int result = SaveChildEntries(true, out err);
        ValueConverter.SetActivity();
        return result;
    }
    /// <summary>
    /// Shows or hides the five note controls as one group. They are visible only when
    /// adjustmentAmount is above zero: 0.01 shows them, while 0, a negative amount, or a null
    /// EditValue (converted to 0) hides them.
    /// </summary>
    private void UpdateNoteVisibility() {
        if (System.Convert.ToDecimal(adjustmentAmount.EditValue) > decimal.Zero) {
            noteEdit.Visible = true;
            noteLabel.Visible = true;
            noteButton.Visible = true;
            creditStatus.Visible = true;
            cancelNoteButton.Visible = true;
        } else {
            noteEdit.Visible = false;
            noteLabel.Visible = false;
            noteButton.Visible = false;
            creditStatus.Visible = false;
            cancelNoteButton.Visible = false;
        }
        // A non-blank notePrompt locks noteButton whether or not the note controls are visible. A prompt
        // made only of spaces counts as blank.
        if (!notePrompt.Trim().Equals(string.Empty)) {
            noteButton.Enabled = false;
            return;
        }
        noteButton.Enabled = true;
    }
    /// <summary>
    /// When the note editor loses focus with no text, it is refilled from templateCacheStore, and
    /// the same text is kept in notePrompt.
    /// </summary>
    private void OnNoteLeave(object sender, System.EventArgs e) {
        string noteText = string.Empty;
        try {
            // Any exception while reading the text is swallowed and leaves noteText empty, which
            // then counts as an empty note and triggers the refill below.
            noteText = noteEdit.Text.ToString();
        } catch {
        }
        // The note is refilled from templateCacheStore only when the user leaves it empty. Typed text is never
        // overwritten here.
        if (string.IsNullOrEmpty(noteText)) {
            // notePrompt is the value UpdateNoteVisibility checks, so a non-blank template loaded
            // here later disables noteButton.
            notePrompt = templateCacheStore.ReadValue();
            noteEdit.Text = notePrompt;
            HandleStateReset();
        }
    }
    private void OnRefreshRequested(object sender, System.EventArgs e) {
        HandleStateReset();
    }
    /// <summary>
    /// Setting Allow to false suppresses the grid's popup menu every time it is about to show.
    /// </summary>
    private void BlockGridContextMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }
    /// <summary>
    /// Opens a lookup seeded with the current priorityTag. Only a result of 1 replaces the tag and
    /// resets the state, and any other result leaves both unchanged.
    /// </summary>
    private void OnSelectTagClick(object sender, System.EventArgs e) {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115435019), priorityTag);
        if (lookupForm.ShowAndGetResult() == 1) {
            priorityTag = lookupForm.GetSelectedValue();
            HandleStateReset();
        }
    }
    /// <summary>
    /// Stretches infoMemo and warningLabel to the current form size and keeps memoButton near the
    /// memo's right edge. For example, a width of 1000 with infoMemo.Left 200 and topPanel 300 wide
    /// gives a memo width of 1000 - 200 - 300 - 10 = 490.
    /// </summary>
    private void OnFormResize(object sender, System.EventArgs e) {
        try {
            infoMemo.Width = Width - infoMemo.Left - topPanel.Width - 10;
            warningLabel.Width = bottomPanel.Width - warningLabel.Left - 5;
            // The memo button sits 90 pixels in from the right edge of infoMemo.
            memoButton.Location = new System.Drawing.Point(infoMemo.Right - 90, 15);
        } catch (System.Exception) {
        }
    }
    /// <summary>
    /// Opens an EntryRecord editor for the first selected grid row and copies the edited values
    /// back into that row when the editor returns 0. The form-level action, account type, extra
    /// amount and source values also go into the entry, alongside the row's own cells.
    /// </summary>
    private void OnEditRowClick(object sender, System.EventArgs e) {
        int rowHandle = -1;
        string itemCode = string.Empty;
        string lineId = string.Empty;
        string batchCode = string.Empty;
        string itemName = string.Empty;
        string unitName = string.Empty;
        decimal quantity = default(decimal);
        // extraValue is not read from the grid, so the entry always receives 0 for it.
        decimal extraValue = default(decimal);
        decimal price = default(decimal);
        decimal amount = default(decimal);
        decimal discountValue = default(decimal);
        decimal discount1 = default(decimal);
        decimal discount2 = default(decimal);
        decimal discount3 = default(decimal);
        decimal discount4 = default(decimal);
        decimal altValue = default(decimal);
        string remark = string.Empty;
        string discountType = string.Empty;
        decimal extraAmount = default(decimal);
        // The reads stop at the first exception and the remaining locals keep their defaults.
        // Having no selected row makes the index throw at once. A null cell makes ToString throw
        // and ends the reads at that column.
        try {
            rowHandle = gridView.GetSelectedRows()[0];
            itemCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            lineId = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            batchCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114682231)).ToString();
            itemName = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114645252)).ToString();
            unitName = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            quantity = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
            discount1 = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760780)));
            discount2 = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760946)));
            discount3 = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760883)));
            discount4 = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114761076)));
            price = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
            amount = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114637804)));
            remark = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769751)).ToString();
            altValue = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115372093)));
            discountValue = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114760759)));
            discountType = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114887174)).ToString();
            extraAmount = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1115434836)));
        } catch (System.Exception) {
        }
        // An empty itemCode covers both a blank code cell and a failed read, such as having no
        // selected row. In either case the user gets a message and nothing is edited.
        if (itemCode.Equals(string.Empty)) {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115376649), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        EntryRecord entry = new EntryRecord(lineId, itemCode, actionBox.EditValue.ToString());
        entry.eqv(userName);
        entry.eqq(userName);
        entry.eqo(itemName);
        entry.eqp(batchCode);
        entry.eqs(accountTypeEdit.EditValue.ToString());
        entry.eqo(System.Convert.ToDecimal(extraAmountEdit.EditValue));
        entry.eqt(sourceLookup.EditValue.ToString());
        entry.equ(unitName);
        entry.eqp(quantity);
        entry.eqq(discount1);
        entry.eqr(discount2);
        entry.eqs(discount3);
        entry.eqt(discount4);
        entry.equ(extraValue);
        entry.eqv(price);
        entry.eqw(amount);
        entry.eqx(discountValue);
        entry.eqy(altValue);
        entry.Remark = remark;
        entry.eqw(discountType);
        entry.eqz(extraAmount);
        // Only an editor result of 0 writes anything back. Any other result leaves the row as it
        // was.
        if ((int)entry.ShowEditor() == 0) {
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114663655), entry.eqo());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114663786), entry.equ());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114698715), entry.GetEditedQuantity());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760780), entry.eqp());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760946), entry.eqq());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760883), entry.eqr());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114761076), entry.eqs());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114663786), entry.equ());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114637804), entry.eqv());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114760759), entry.eqw());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1115372093), entry.eqx());
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1115434836), entry.eqy());
            // RefreshData runs once, after all cells are set, so the view redraws with the edited
            // values together.
            gridView.RefreshData();
        }
    }
    /// <summary>
    /// Printing goes ahead only when the access check passes. A denied check returns without
    /// printing.
    /// </summary>
    private void OnPrintClick(object sender, System.EventArgs e) {
        if (!licenseChecker.HasAccess(StringTable.ains(1115435209), (PermissionChecker.AccessLevel)0, true)) {
            return;
        }
        FooterProvider.os_show(false);
    }
    /// <summary>
    /// Sets the extra column's visibility and whether discountPercent can be edited, according to
    /// which of two texts actionBox shows. Any other action hides the column and locks the percent.
    /// </summary>
    private void OnActionChanged(object sender, System.EventArgs e) {
        bool allowed = licenseChecker.HasAccess(StringTable.ains(1115434682), (PermissionChecker.AccessLevel)0, false);
        // In this action the extra column appears only when the permission check above allows it.
        // When it is denied, the column is hidden and taken out of the visible order with index
        // -1.
        if (actionBox.Text.Equals(StringTable.ains(1115022791))) {
            if (allowed) {
                extraColumn.Visible = true;
                discountPercent.Enabled = false;
                // The extra column is placed directly after amountColumn in visible order.
                int visibleIndex = amountColumn.VisibleIndex;
                extraColumn.VisibleIndex = visibleIndex + 1;
            } else {
                extraColumn.Visible = false;
                extraColumn.VisibleIndex = -1;
            }
        } else if (actionBox.Text.Equals(StringTable.ains(1114841010))) {
            extraColumn.Visible = false;
            discountPercent.Enabled = true;
            // When defaultFlag matches the configured value, the percent is computed by priceCalculator.ure, which
            // also updates calcMode. Otherwise the stored selectedRate is shown.
            if (defaultFlag.Equals(StringTable.ains(1114674298))) {
                discountPercent.EditValue = priceCalculator.LookupRateFromText(userEdit.Text, out calcMode);
            } else {
                discountPercent.EditValue = selectedRate;
            }
        } else {
            extraColumn.Visible = false;
            discountPercent.Enabled = false;
        }
        // On the summary page the extra column is always hidden, whatever the action branch
        // decided.
        if (detailTabs.SelectedTabPage == summaryPage) {
            extraColumn.Visible = false;
            extraColumn.VisibleIndex = -1;
        }
        // skipNextRefresh is a one-shot flag. When it is set, this change skips RecalculateAll and
        // clears the flag, so the next action change recalculates again.
        if (!skipNextRefresh) {
            RecalculateAll();
            return;
        }
        skipNextRefresh = false;
    }
    /// <summary>
    /// When the form closes, ownerView is closed as well, if one was set.
    /// </summary>
    private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
        if (ownerView != null) {
            ownerView.Close();
        }
    }
    /// <summary>
    /// Cancelling is handled by OnEnterHint28 with the same sender and arguments.
    /// </summary>
    private void OnCancelClick(object sender, System.EventArgs e) {
        OnEnterHint28(sender, e);
    }
    /// <summary>
    /// Pressing Enter in the quick search applies the trimmed code as the source. The lookup checks
    /// the code as typed, but sourceLookup receives it in upper case.
    /// </summary>
    private void OnQuickSearchKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.Return) {
            string code = quickSearchEdit.Text.Trim();
            // A result of -1 means no record was found. The code is selected so the user can
            // retype it, and the quick search stays visible.
            if (itemLookup.HasRecordForCodeAndKey(code, StringTable.ains(1114699693)) == -1) {
                System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115435261), code), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                quickSearchEdit.SelectAll();
                return;
            }
            quickSearchEdit.EditValue = string.Empty;
            quickSearchEdit.Visible = false;
            sourceLookup.EditValue = code.ToUpper();
        }
    }
    /// <summary>
    /// Leaving the quick search hides it without applying what was typed.
    /// </summary>
    private void OnQuickSearchLeave(object sender, System.EventArgs e) {
        quickSearchEdit.Visible = false;
    }
    /// <summary>
    /// Recalculates the totals first, then resets the state, so HandleStateReset sees the new
    /// totals.
    /// </summary>
    private void OnAddRowClick(object sender, System.EventArgs e) {
        RecalculateTotals2();
        HandleStateReset();
    }
    /// <summary>
    /// Appends one grid row for the item code in AppSettings.DefaultItemCode, with quantity 1, zero
    /// discounts and the calculator's price. The grid's DataSource must be a DataTable, because the
    /// cast below throws for any other type.
    /// </summary>
    private void OnAppendRow(object sender, System.EventArgs e) {
        string product = string.Empty;
        string itemName = string.Empty;
        string unitName = string.Empty;
        string groupName = string.Empty;
        string batchCode = string.Empty;
        decimal price = 0m;
        int rowCount = 0;
        DataTable table = (DataTable)itemGrid.DataSource;
        if (table == null) {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1114645555), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        // The new row takes the next line number after the highest one already in the table. For
        // example, a highest line number of 4 gives the new row 5.
        rowCount = ValueConverter.GetMaxLineNumber(table);
        product = AppSettings.DefaultItemCode;
        if (product.Trim().Equals(string.Empty)) {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1114773514), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        int lookupResult = itemLookup.LookupPriceByCode(product, ref itemName, ref unitName, ref price, ref groupName, ref batchCode);
        // Only lookup results 0 and 1 add a row. Any other result ends the handler silently, with
        // no message.
        if (lookupResult == 0 || lookupResult == 1) {
            // lineIdCounter grows with every added row, so two rows created within the same clock tick
            // still get different line ids.
            lineIdCounter++;
            rowCount++;
            // The line id joins a separator, userEdit's text, the current tick count and the counter,
            // each preceded by the same separator.
            string lineId = StringTable.ains(1114678098) + userEdit.Text + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineIdCounter.ToString();
            // The price from LookupPriceByCode is replaced by priceCalculator.urd. It is then rounded to
            // AppSettings.MoneyRoundingDecimals decimals using Math.Round's default to-even rule. For example, with
            // 2 decimals, 12.345 becomes 12.34.
            price = priceCalculator.LookupItemPrice(product);
            price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);
            DataRow row = table.NewRow();
            row[StringTable.ains(1114679833)] = lineId;
            row[StringTable.ains(1114698683)] = rowCount;
            row[StringTable.ains(1114663675)] = product;
            row[StringTable.ains(1114645252)] = itemName;
            row[StringTable.ains(1114663655)] = unitName;
            // With quantity set to 1, the amount column below is simply the rounded price.
            row[StringTable.ains(1114698715)] = 1;
            row[StringTable.ains(1114663786)] = price;
            row[StringTable.ains(1114769599)] = groupName;
            row[StringTable.ains(1114682231)] = batchCode;
            row[StringTable.ains(1114760780)] = 0;
            row[StringTable.ains(1114760946)] = 0;
            row[StringTable.ains(1114760883)] = 0;
            row[StringTable.ains(1114761076)] = 0;
            row[StringTable.ains(1114637804)] = price * decimal.One;
            row[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
            table.Rows.Add(row);
            RecalculateTotals2();
            // hasNewRows is set only after the row is added and the totals are recalculated.
            hasNewRows = true;
        }
    }
    /// <summary>
    /// Same flow as OnSelectTagClick, but for creditAccount: only an accepted lookup (result 1)
    /// replaces it and resets the state.
    /// </summary>
    private void OnSelectSecondaryTag(object sender, System.EventArgs e) {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115435145), creditAccount);
        if (lookupForm.ShowAndGetResult() == 1) {
            creditAccount = lookupForm.GetSelectedValue();
            HandleStateReset();
        }
    }
    private void OnGridPaint(object sender, System.Windows.Forms.PaintEventArgs e) {
    }
    /// <summary>
    /// Pressing Enter in the detail editor recalculates prices, and other keys pass through
    /// untouched.
    /// </summary>
    private void OnDetailKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
        if (e.KeyCode == System.Windows.Forms.Keys.Return) {
            RecalculatePrices();
        }
    }
    /// <summary>
    /// The chooser starts at GetSelectedDateTime. A blank or whitespace-only result means no date
    /// was picked, and then neither the search value nor the prices change.
    /// </summary>
    private void OnPickDateClick(object sender, System.EventArgs e) {
        DateChooser chooser = new DateChooser(GetSelectedDateTime());
        string date = chooser.auqz();
        if (!date.Trim().Equals(string.Empty)) {
            detailSearchEdit.EditValue = date;
            RecalculatePrices();
        }
    }
    /// <summary>
    /// Opens the balance dialog for the current source value. Its result is ignored, so nothing on
    /// the form changes afterwards.
    /// </summary>
    private void OnOpenItemReport(object sender, System.EventArgs e) {
        BalanceDialog dialog = new BalanceDialog(sourceLookup.EditValue.ToString(), StringTable.ains(1114699693), reportCaption);
        dialog.ShowAndGetResult();
    }
    /// <summary>
    /// The five filter fields are handed to the layout dialog. They are read back, and the state
    /// reset, only when the dialog returns 1, so cancelling keeps the old filters.
    /// </summary>
    private void OnEditGridLayout(object sender, System.EventArgs e) {
        GridLayoutDialog layoutDialog = new GridLayoutDialog();
        layoutDialog.lpt(filterFrom);
        layoutDialog.lpu(filterTo);
        layoutDialog.lpv(filterCategory);
        layoutDialog.lpw(filterStatus);
        layoutDialog.lpx(filterRegion);
        if (layoutDialog.ShowAndGetResult() == 1) {
            filterFrom = layoutDialog.lpt();
            filterTo = layoutDialog.lpu();
            filterCategory = layoutDialog.lpv();
            filterStatus = layoutDialog.lpw();
            filterRegion = layoutDialog.lpx();
            HandleStateReset();
        }
    }
    /// <summary>
    /// Clicking a cell in the discount value column opens an amount dialog for that row's discount
    /// type and value. When it is accepted, the row's type, value, a second copy of the value and a
    /// net amount from priceCalculator.CalculateRateAmount are written, and the totals are
    /// recalculated.
    /// </summary>
    private void OnRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e) {
        string discountType = string.Empty;
        decimal discountValue = new decimal(0);
        decimal amount = new decimal(0);
        string fieldName = string.Empty;
        // A click with no column, such as one outside any cell, leaves fieldName empty and ends
        // the handler below.
        try {
            fieldName = e.Column.FieldName;
        } catch (System.Exception) {
            fieldName = string.Empty;
        }
        if (string.IsNullOrEmpty(fieldName)) {
            return;
        }
        if (fieldName == StringTable.ains(1114760759)) {
            // A failed read keeps the defaults: an empty type and a zero value and amount. The
            // dialog still opens with those defaults.
            try {
                discountType = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
                discountValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            } catch (System.Exception) {
            }
            AmountDialog dialog = new AmountDialog();
            dialog.SetText(discountType);
            dialog.SetAmount(discountValue);
            if (dialog.ShowAndGetResult() == 1) {
                discountType = dialog.GetText();
                discountValue = dialog.GetAmount();
                // The net amount is computed from the row's amount as it was read before the
                // dialog, using the newly chosen value and type.
                decimal netAmount = priceCalculator.CalculateRateAmount(amount, discountValue, discountType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), discountType);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), discountValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372079), discountValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), netAmount);
                RecalculateTotals2();
            }
        }
    }
    /// <summary>
    /// Edits calcMode and the discount percent together in one dialog. Only an accepted result (1)
    /// stores both and reruns NormalizeAndRecalculate, which is called with null sender and
    /// arguments.
    /// </summary>
    private void OnEditNote(object sender, System.EventArgs e) {
        decimal percent = System.Convert.ToDecimal(discountPercent.EditValue);
        AmountDialog dialog = new AmountDialog();
        dialog.SetText(calcMode);
        dialog.SetAmount(percent);
        if (dialog.ShowAndGetResult() == 1) {
            calcMode = dialog.GetText();
            discountPercent.EditValue = dialog.GetAmount();
            NormalizeAndRecalculate(null, null);
        }
    }
    private void OnRefreshClick2(object sender, System.EventArgs e) {
        HandleStateReset();
    }
    /// <summary>
    /// Runs an allocation for the current source. The steps go in order: the access check, then a
    /// non-blank source, then the optional confirmation, then the allocation dialog. Any failed
    /// step returns before the request is built.
    /// </summary>
    private void OnAllocateClick(object sender, System.EventArgs e) {
        if (!licenseChecker.HasAccess(StringTable.ains(1115435183), (PermissionChecker.AccessLevel)0, true)) {
            return;
        }
        if (sourceLookup.Text.Trim().Equals(string.Empty)) {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115388857), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            sourceLookup.Focus();
            return;
        }
        // In fee mode 2 with a positive rateAmountEdit, the user must confirm first, and answering No
        // aborts. The message box appears only when both earlier conditions hold, because && stops
        // at the first false condition.
        if (FeeCalculator.FeePeriodMode == 2 && System.Convert.ToDecimal(rateAmountEdit.EditValue) > decimal.Zero && System.Windows.Forms.MessageBox.Show(StringTable.ains(1115435345), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No) {
            return;
        }
        // This second check uses access level 5 and is not shown to the user when it fails. Its
        // result only sets whether the request allows an override.
        bool allowed = licenseChecker.HasAccess(StringTable.ains(1115435325), (PermissionChecker.AccessLevel)5, false);
        AllocationRequest request = new AllocationRequest();
        if (FeeCalculator.FeePeriodMode == 2) {
            request.StoreMode(StringTable.ains(1115435297));
        } else {
            request.StoreMode(StringTable.ains(1115435462));
        }
        request.StoreCustomer(sourceLookup.EditValue.ToString());
        request.StoreKind(FeeCalculator.AllocationKind);
        request.SetOption(FeeCalculator.AllocationOption);
        // The customer's current balance is passed as both the request's total and its balance.
        decimal balance = priceCalculator.GetCustomerBalance(sourceLookup.EditValue.ToString());
        request.StoreAllowOverride(allowed);
        request.StoreTotal(balance);
        request.StoreBalance(balance);
        // A result of 1 means the allocation was accepted. The returned batch id is kept in
        // statusText and shown after the status prefix.
        if (request.ShowAndValidate() == 1) {
            // rateAmountEdit is taken back from the request only in fee mode 2.
            if (FeeCalculator.FeePeriodMode == 2) {
                rateAmountEdit.EditValue = request.ReadPaidAmount();
            }
            statusText = request.ReadBatchId();
            statusLabel.Text = StringTable.ains(1115434854) + statusText;
            // UpdateAttachmentButtons runs only after a successful allocation, once statusText and the status text are
            // updated.
            UpdateAttachmentButtons();
        }
    }
    /// <summary>
    /// Supplies the starting date for the date chooser opened by OnPickDateClick.
    /// </summary>
    private System.DateTime GetSelectedDateTime() {
        System.DateTime result;
        // When customerType is 0, the date from documentDate is combined with the current time of day. For
        // example, documentDate on the 5th and a current time of 14:30:10 give the 5th at 14:30:10.
        // Otherwise documentDate is used unchanged, time included.
        if ((int)customerType == 0) {
            result = new System.DateTime(documentDate.DateTime.Year, documentDate.DateTime.Month, documentDate.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        } else {
            result = documentDate.DateTime;
        }
        return result;
    }
    /// <summary>
    /// Empty handler, so this event has no effect.
    /// </summary>
    private void OnInitialTextCheck(object sender, System.EventArgs e) {
    }
    private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
        // A negative focused handle, such as the new item row, allows editing codeColumn. Real data rows
        // lock it.
        if (e.FocusedRowHandle < 0) {
            codeColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        codeColumn.OptionsColumn.AllowEdit = false;
    }
    /// <summary>
    /// Keeps edited grid values non-negative. Null and DBNull cells are skipped. A negative
    /// quantity, price, discount or discount value becomes its absolute value and is written back,
    /// so -2.5 becomes 2.5.
    /// </summary>
    private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e) {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == null) {
            return;
        }
        if (cellValue == System.DBNull.Value) {
            return;
        }
        if (fieldName.Equals(StringTable.ains(1114698715))) {
            decimal quantity = new decimal(0);
            quantity = System.Convert.ToDecimal(cellValue);
            // In the configured mode, a zero quantity becomes 1, and the value, changed or not, is
            // written back. Outside that mode a zero quantity stays 0. For example, -3 in that
            // mode is first written as -3 and then as 3 by the block below.
            if (quantity <= decimal.Zero) {
                if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242))) {
                    if (quantity == decimal.Zero) {
                        quantity = decimal.One;
                    }
                    gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                }
                if (quantity < decimal.Zero) {
                    quantity = System.Math.Abs(quantity);
                    gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                    return;
                }
            }
        } else {
            if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)) || fieldName.Equals(StringTable.ains(1114760946)) || fieldName.Equals(StringTable.ains(1114760883)) || fieldName.Equals(StringTable.ains(1114761076)) || fieldName.Equals(StringTable.ains(1114760759))) {
                decimal value = new decimal(0);
                value = System.Convert.ToDecimal(cellValue);
                if (value < decimal.Zero) {
                    value = System.Math.Abs(value);
                    gridView.SetRowCellValue(rowHandle, fieldName, value);
                    return;
                }
            }
        }
    }
    /// <summary>
    /// Lets the user pick a price level code for the selected row after an access check. Then the
    /// row's price is recalculated, rounded to AppSettings.MoneyRoundingDecimals and stored, with
    /// the chosen code written into the remark column.
    /// </summary>
    private void OnRemarkClick(object sender, System.EventArgs e) {
        if (!licenseChecker.HasAccess(StringTable.ains(1115387290), (PermissionChecker.AccessLevel)0, true)) {
            return;
        }
        // The price variable here is filled from the quantity column and passed to priceCalculator.urd as it
        // stands.
        int rowHandle = -1;
        string phyCode = string.Empty;
        string remark = string.Empty;
        string unitName = string.Empty;
        decimal price = new decimal(0);
        // As in OnEditRowClick, a failed read ends the reads early, and an empty item code below
        // stops with a message.
        try {
            rowHandle = gridView.GetSelectedRows()[0];
            phyCode = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            // This read is not stored. It only throws when the line id cell is null, which ends
            // the reads before the remark, unit and quantity are read.
            gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            remark = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114769751)).ToString();
            unitName = gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
            price = System.Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
        } catch (System.Exception) {
        }
        if (phyCode.Equals(string.Empty)) {
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115376649), new object[0]), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            return;
        }
        FieldValidator2 validator = new FieldValidator2(phyCode);
        validator.SetCode(remark);
        // A validator result of 0 means accepted. An empty code prices the row with GetItemPrice,
        // and any other code prices it with GetItemPriceForLevel for that level.
        if ((int)validator.ShowValidation() == 0) {
            decimal newPrice;
            if (validator.GetCode().Equals(string.Empty)) {
                newPrice = priceCalculator.GetItemPrice(phyCode, sourceLookup.EditValue.ToString(), unitName, price, accountTypeEdit.Text, System.Convert.ToDecimal(extraAmountEdit.EditValue));
            } else {
                newPrice = priceCalculator.GetItemPriceForLevel(phyCode, sourceLookup.EditValue.ToString(), unitName, price, accountTypeEdit.Text, System.Convert.ToDecimal(extraAmountEdit.EditValue), validator.GetCode());
            }
            newPrice = System.Math.Round(newPrice, AppSettings.MoneyRoundingDecimals);
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114663786), newPrice);
            gridView.SetRowCellValue(rowHandle, StringTable.ains(1114769751), validator.GetCode());
            gridView.RefreshData();
        }
    }
    /// <summary>
    /// Recalculates balances with null sender and arguments, then marks the document as changed.
    /// </summary>
    private void OnResetClick(object sender, System.EventArgs e) {
        RecalculateBalances(null, null);
        isDirty = true;
    }
    /// <summary>
    /// Shows the localized help text through the status display.
    /// </summary>
    private void OnHelpClick(object sender, System.EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }
    /// <summary>
    /// Edits customerName through a code dialog seeded with the user and source values. Only a
    /// result of 1 stores the new name, resets the state and marks the document as changed.
    /// </summary>
    private void OnCommentClick(object sender, System.EventArgs e) {
        CodeDialog codeDialog = new CodeDialog(StringTable.ains(1115435495), customerName, userEdit.EditValue.ToString(), sourceLookup.EditValue.ToString());
        if (codeDialog.ShowInput() == 1) {
            customerName = codeDialog.auri();
            HandleStateReset();
            isDirty = true;
        }
    }
    private void OnEditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) {
    }
    /// <summary>
    /// Checks how far the advance has moved from originalAmount. For example, an advance of 150
    /// against an original of 100 passes a difference of 50 to the credit check. When the check
    /// fails, a key sequence is sent and the advance is set back to 100.
    /// </summary>
    private void OnRevertAmountClick(object sender, System.EventArgs e) {
        decimal difference = System.Convert.ToDecimal(advanceAmount.EditValue) - originalAmount;
        // When priceCalculator.urd rejects the difference, a key sequence is sent and the advance is restored
        // to originalAmount.
        if (!priceCalculator.CheckCreditDifference(sourceLookup.EditValue.ToString(), difference, userEdit.EditValue.ToString(), true)) {
            System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
            advanceAmount.EditValue = originalAmount;
            return;
        }
    }
}
