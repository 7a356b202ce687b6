/*
 * Handles the form's UI events: status texts for menu items, lookup and input dialogs whose
 * results are stored in form fields, and validation and recalculation for the item grid. Most
 * dialog handlers build a dialog from current field values, show it, and only on a result of 1
 * write the values back and call ReturnToEditMode. A code typed in the grid is checked by
 * OnValidateEditor, which fills detailPanel and swaps the typed code for the looked-up key. Unit
 * and amount edits rewrite the row's rate and totals, and row changes call RecalculateTotals.
 * Shared state includes the accountCode fields, entries, isBusy, hasPendingChanges, itemCount,
 * selectedAccount and balanceBox.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class AccrualForm2 : XtraForm
{
    // Event Handlers
    private void OpenReportOne(object sender, EventArgs e)
    {
        // Each OpenReport handler passes one localized text to ValueConverter.ShowStatus. Some
        // texts are shared: LocalizedText50 serves five handlers, and LocalizedText40, 45 and 48
        // each serve more than one.
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void OpenReportTwo(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void OpenReportThree(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void OpenReportFour(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }

    private void OpenReportFive(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }

    private void OpenReportSix(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void OpenReportSevenLocked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText26);
        // With KeyPreview off, form-level key handlers stop receiving keys before the focused
        // control does. EnableKeyPreview and OnActivatedRefresh turn it back on.
        base.KeyPreview = false;
    }

    private void EnableKeyPreview(object sender, EventArgs e)
    {
        base.KeyPreview = true;
    }

    private void OpenReportEight(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }

    private void OpenReportNine(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText28);
    }

    private void OpenReportTen(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText29);
    }

    private void OpenReportElevenLocked(object sender, EventArgs e)
    {
        // The order differs from OpenReportSevenLocked, but the end state is the same: preview off
        // and the status shown.
        base.KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    private void OpenReportTwelve(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OpenReportThirteen(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }

    private void OpenReportFourteen(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }

    private void OpenReportFifteenAndRefresh(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        // The same sender and args are passed on, so this handler also opens the ApplyAmount
        // dialog after showing its status.
        this.ApplyAmount(sender, e);
    }

    private void OpenReportSixteen(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OpenReportSeventeen(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OpenReportEighteen(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }

    private void OpenReportNineteen(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OpenReportTwentyOne(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OpenReportTwentyTwo(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OpenReportTwentyThree(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OpenReportTwentyFour(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void ClearListingA(object sender, EventArgs e)
    {
        // The ClearListing handlers pass string.Empty to ShowStatus in place of a localized text.
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearListingB(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearListingC(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearListingD(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearListingE(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OpenReportTwentyFive(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OpenReportTwentySix(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OpenReportTwentySeven(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText46);
    }

    private void OpenReportTwentyEight(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText47);
    }

    private void OpenReportTwentyNine(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OpenReportThirty(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void EditNoteOne(object sender, EventArgs e)
    {
        // The dialog receives the current accountCode1. Only a result of 1 replaces the field and
        // returns to edit mode; any other result leaves the code as it was.
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115381392), this.accountCode1);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            this.accountCode1 = lookupForm.GetSelectedValue();
            this.ReturnToEditMode();
        }
    }

    private void EditNoteTwo(object sender, EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115381422), this.accountCode2);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            this.accountCode2 = lookupForm.GetSelectedValue();
            this.ReturnToEditMode();
        }
    }

    private void EditNoteThree(object sender, EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115381625), this.accountCode3);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            this.accountCode3 = lookupForm.GetSelectedValue();
            this.ReturnToEditMode();
        }
    }

    private void EditNoteFour(object sender, EventArgs e)
    {
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115471874), this.accountCode4);
        // Unlike the other note lookups, this one narrows the dialog with UiHelper.GetRoleLabel()
        // before it is shown.
        lookupForm.SetFilterValue(UiHelper.GetRoleLabel());
        if (lookupForm.ShowAndGetResult() == 1)
        {
            this.accountCode4 = lookupForm.GetSelectedValue();
            this.ReturnToEditMode();
        }
    }

    private void EditNoteFive(object sender, EventArgs e)
    {
        // This handler reads and writes accountCode6. accountCode5 is set by EditRate.
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115383229), this.accountCode6);
        if (lookupForm.ShowAndGetResult() == 1)
        {
            this.accountCode6 = lookupForm.GetSelectedValue();
            this.ReturnToEditMode();
        }
    }

    private void SaveOrderLine(object sender, EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0, which the positive check below then
        // rejects.
        decimal quantity = Convert.ToDecimal(this.cardDateEdit.EditValue);
        // The branch is checked before the quantity, so an empty branch reports first and moves
        // focus to branchLookup.
        if (this.branchLookup.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115476876), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.branchLookup.Focus();
            return;
        }
        // Zero and negative values, such as 0 or -5, stop the save with a warning.
        if (quantity <= 0m)
        {
            MessageBox.Show(StringTable.ains(1115476909), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        InvoiceSaver saver;
        // On the first run there are no entries, and the saver starts from the edit mode, company
        // and default key. Later runs pass the detail table from an earlier save so the saver
        // continues from it.
        if (this.entries == null)
        {
            saver = new InvoiceSaver(this.editMode, this.companyCode, this.defaultKey);
        }
        else
        {
            saver = new InvoiceSaver(this.entries, StringTable.ains(1115476076), this.editMode, this.companyCode, this.defaultKey);
        }
        // Code, account, tax code, amount and note are copied into the saver before it is shown.
        // The amount is read again from cardDateEdit, so it equals the quantity checked above.
        saver.SetCode(this.codeNameBox.EditValue.ToString().Trim());
        saver.SetAccount(this.branchLookup.EditValue.ToString());
        saver.SetTaxCode(this.currencyCombo.Text);
        saver.SetAmount(Convert.ToDecimal(this.cardDateEdit.EditValue));
        saver.SetNote(this.docNoEdit.Text.Trim());
        // A result of 1 keeps the saver's detail table and returns to edit mode. Results other
        // than 1 and 3 leave entries and the form untouched.
        int result = saver.ShowAndGetResult();
        if (result == 1)
        {
            this.entries = saver.GetDetailTable();
            this.ReturnToEditMode();
            return;
        }
        // Result 3 also keeps the entries, then re-enables saving, unlocks the name, amount and
        // currencyCombo fields and resets sourceBalanceTotal to zero.
        if (result == 3)
        {
            this.entries = saver.GetDetailTable();
            this.ReturnToEditMode();
            this.saveButton.Enabled = true;
            this.branchLookup.Properties.ReadOnly = false;
            this.amountEdit.Properties.ReadOnly = false;
            this.currencyCombo.Properties.ReadOnly = false;
            this.sourceBalanceTotal = 0m;
        }
    }

    private void OnInitNewRow(object sender, InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        // The focused column decides whether the column focus changes. This handler does not use
        // the column of the new row.
        fieldName = this.gridView.FocusedColumn.FieldName;
        // A negative row handle means the grid's new-item row. The isBusy flag makes the
        // column-focus change happen only once each time that row is entered, and landing on a
        // real row resets the flag.
        if (e.RowHandle < 0)
        {
            if (!this.isBusy)
            {
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    // The field compared here is the one OnCellValueChanged reads as the item
                    // code, so the focus change only happens while that column is focused.
                    this.SetColumnFocus(false);
                }
                this.isBusy = true;
            }
        }
        else
        {
            this.isBusy = false;
        }
    }

    private void OnValidateEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        string fieldName = string.Empty;
        int rowHandle = -1;
        string itemCode = string.Empty;
        string itemKey = string.Empty;
        string itemName = string.Empty;
        string printName = string.Empty;
        string unitName = string.Empty;
        string groupName = string.Empty;
        string brandName = string.Empty;
        string batchNo = string.Empty;
        string categoryName = string.Empty;
        string extraOne = string.Empty;
        string extraTwo = string.Empty;
        string extraThree = string.Empty;
        string rateNote = string.Empty;
        decimal price = 0m;
        decimal discountValue = 0m;
        decimal taxValue = 0m;
        decimal cessValue = 0m;
        decimal freeValue = 0m;
        decimal rateValue = 0m;
        decimal marginValue = 0m;
        int result;
        try
        {
            // With no focused column, fieldName stays empty and the check below returns. An empty
            // selection throws on index 0 and leaves rowHandle at -1.
            fieldName = this.gridView.FocusedColumn.FieldName;
            rowHandle = this.gridView.GetSelectedRows()[0];
        }
        catch (Exception)
        {
        }
        // Only the item-code column is validated here; edits to every other column pass through
        // unchanged.
        if (!fieldName.Equals(StringTable.ains(1114663675)))
        {
            return;
        }
        try
        {
            // A null e.Value throws inside the try and leaves itemCode empty, so the method
            // returns and the editor stays valid.
            itemCode = e.Value.ToString();
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        // Surrounding spaces are trimmed before the lookup, so "  A12 " is searched as "A12".
        itemCode = itemCode.Trim();
        // The search key comes from itemCountCombo and must be set before LoadItemExtendedFields.
        // That call fills the ref strings and price and returns a status code.
        this.lookupService.SetSearchKey(this.itemCountCombo.EditValue.ToString());
        result = this.lookupService.LoadItemExtendedFields(itemCode, this.logoEdit, this.creditLabel, ref itemKey, ref itemName, ref printName, ref unitName, ref price, ref groupName, ref brandName, ref categoryName, ref batchNo, ref rateNote);
        // Both status 0 and status 1 count as found. extraOne to extraThree and the discount,
        // cess, tax, free and margin values are passed at their initial empty or zero values,
        // since the lookup fills none of them.
        if ((result == 0) || (result == 1))
        {
            this.detailPanel.eia(itemKey);
            this.detailPanel.eic(itemName);
            this.detailPanel.eid(printName);
            this.detailPanel.eie(unitName);
            this.detailPanel.eih(groupName);
            this.detailPanel.eib(price);
            this.detailPanel.eil(brandName);
            this.detailPanel.eig(batchNo);
            this.detailPanel.eif(categoryName);
            this.detailPanel.eim(extraOne);
            this.detailPanel.ein(extraTwo);
            this.detailPanel.eio(extraThree);
            this.detailPanel.eig(discountValue);
            this.detailPanel.eii(cessValue);
            this.detailPanel.eih(taxValue);
            this.detailPanel.eij(freeValue);
            this.detailPanel.eik(marginValue);
            // The value given to eif depends on actionCombo. The first mode passes rateValue,
            // which is still zero here, along with rateNote from the lookup; every other mode
            // passes 0.
            if (this.actionCombo.Text.Equals(StringTable.ains(1115022791)))
            {
                this.detailPanel.eif(rateValue);
                this.detailPanel.eiq(rateNote);
            }
            else if (this.actionCombo.Text.Equals(StringTable.ains(1114841010)))
            {
                this.detailPanel.eif(0m);
            }
            else
            {
                this.detailPanel.eif(0m);
            }
            // The cell keeps the key returned by the lookup, not the typed code, and the editor is
            // accepted.
            e.Value = itemKey;
            return;
        }
        // A code that fails lookup sends the same keystroke twice, shows UiHelper.LocalizedText02, clears the
        // value and marks the editor invalid, so the cell stays in edit mode and no bad code
        // reaches the row.
        SendKeys.Send(StringTable.ains(1114641750));
        SendKeys.Send(StringTable.ains(1114641750));
        e.ErrorText = UiHelper.LocalizedText02;
        e.Value = null;
        e.Valid = false;
    }

    private void FocusNextOnPageDown(object sender, KeyEventArgs e)
    {
        // Keys.Next is the same key value as Keys.PageDown, so PageDown jumps from the grid area
        // to referenceEdit.
        if (e.KeyCode == Keys.Next)
        {
            this.referenceEdit.Focus();
        }
    }

    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string itemCode = string.Empty;
        string unitValue = string.Empty;
        string fieldName = string.Empty;
        decimal rate = 0m;
        try
        {
            // If a read fails, the remaining reads in the try are skipped and their values stay
            // empty. An empty item code means the row has no item yet, and nothing is
            // recalculated.
            itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115379596)));
            fieldName = this.gridView.FocusedColumn.FieldName;
        }
        catch (Exception)
        {
        }
        if (itemCode.Equals(string.Empty))
        {
            return;
        }
        // Only changes made while the unit column is focused recalculate the row.
        if (fieldName.Equals(StringTable.ains(1114663655)))
        {
            unitValue = e.Value.ToString();
            // The unit price is converted with the currency in currencyCombo and the value in
            // amountEdit.
            rate = this.amountCalculator.GetUnitPriceInCurrency(itemCode, unitValue, this.currencyCombo.Text, Convert.ToDecimal(this.amountEdit.EditValue));
            // Math.Round on a decimal rounds to even by default. With AppSettings.MoneyRoundingDecimals = 2, 12.345
            // becomes 12.34 and 12.355 becomes 12.36.
            rate = Math.Round(rate, AppSettings.MoneyRoundingDecimals);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), rate);
            // The row's quantity, amount and amount note feed CalculateRateAmount. OnRowCellClick
            // uses the same calculation after its amount dialog.
            decimal quantity = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal amount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            string amountNote = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
            decimal total = this.amountCalculator.CalculateRateAmount(quantity, amount, amountNote);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
            // The calculator is called with a quantity of 1, so the stored factor is the result
            // for a single unit of the chosen unit.
            decimal factor = this.amountCalculator.GetQuantityInBaseUnits(itemCode, unitValue, 1m);
            this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), factor);
        }
    }

    private void OnActivatedRefresh(object sender, EventArgs e)
    {
        // Every activation turns KeyPreview back on, so the locked report handlers only disable it
        // until the form is activated again.
        base.KeyPreview = true;
        // hasPendingChanges defers a total recalculation until the form is next activated, and it is cleared so
        // the recalculation runs once.
        if (this.hasPendingChanges)
        {
            this.RecalculateTotals();
            this.hasPendingChanges = false;
        }
    }

    private void OnRowObjectChanged(object sender, RowObjectEventArgs e)
    {
        // Any replaced row object recalculates the totals right away, without waiting for
        // hasPendingChanges.
        this.RecalculateTotals();
    }

    private void RefreshGrid(object sender, EventArgs e)
    {
        // Null is passed for both sender and args; only the handler's own logic decides whether to
        // recalculate.
        this.HandleRecalcUnlessSuppressed((object) null, (EventArgs) null);
    }

    private void EditFilter(object sender, EventArgs e)
    {
        // The dialog is built with false, receives lastError and accountCode7, and has its options
        // turned off before it is shown.
        ChoiceDialog dialog = new ChoiceDialog(false);
        dialog.SetSelectedValue(this.lastError);
        dialog.SetNote(this.accountCode7);
        dialog.SetOptionsEnabled(false);
        if (dialog.ShowAndGetResult() == 1)
        {
            // Both values are stored before RecalculateTotals, so the totals see the new choice.
            // Cancelling changes nothing.
            this.lastError = dialog.GetSelectedValue();
            this.accountCode7 = dialog.GetNote();
            this.RecalculateTotals();
            this.ReturnToEditMode();
        }
    }

    private void CancelSpinUp(object sender, SpinEventArgs e)
    {
        // Marking the spin as handled stops the editor's own step, so spin buttons and arrow keys
        // leave the value as it is. The three handlers below do the same for the other directions.
        e.Handled = true;
    }

    private void CancelSpinDown(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void CancelSpinNext(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void CancelSpinPrevious(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void BlockPopupMenu(object sender, PopupMenuShowingEventArgs e)
    {
        // Setting Allow to false keeps the grid's context menu from opening.
        e.Allow = false;
    }

    private void CreateFromTemplate(object sender, EventArgs e)
    {
        // The DataSource is cast directly to DataTable, so the grid must be bound to a DataTable
        // here.
        DataTable table = (DataTable) this.itemGrid.DataSource;
        // A template can only be applied outside the aoph view mode and while the grid has no
        // rows; otherwise a warning is shown instead.
        if (this.viewMode == ValueConverter.ViewMode.aoph)
        {
            MessageBox.Show(StringTable.ains(1115460407), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else if (table.Rows.Count > 0)
        {
            MessageBox.Show(StringTable.ains(1115479080), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
            RecordListForm5 recordList = new RecordListForm5(StringTable.ains(1114677674));
            if (recordList.ShowSelectionDialog() == 1)
            {
                // A confirmed selection fills codeNameBox, branchLookup and actionCombo from the
                // chosen record. The grid itself is left empty.
                this.codeNameBox.EditValue = recordList.GetSelectedId();
                this.branchLookup.EditValue = recordList.GetSelectedName();
                this.actionCombo.EditValue = recordList.GetSelectedCode();
            }
        }
    }

    private void OpenItemPicker(object sender, EventArgs e)
    {
        // A code must be entered in codeNameBox first, because the dialog is opened for that code
        // and companyCode.
        if (this.codeNameBox.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115476069), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
            CustomerEditorDialog dialog = new CustomerEditorDialog(this.codeNameBox.Text, this.companyCode);
            if (dialog.ShowAndGetResult() == 1)
            {
                // The dialog's code becomes the row's name and its account becomes the row's key.
                this.AddItemRow(dialog.GetCode(), dialog.GetAccount());
            }
        }
    }

    private void AddItemRow(string itemName, string itemKey)
    {
        DataRow row;
        DataTable dataTable;
        int lineNumber = 0;
        string rowKey = string.Empty;
        // The duplicate check uses the same column that this method fills at the end of the new
        // row, so the same key cannot be added twice.
        if (ValueConverter.FindRowIndex(this.itemTable, StringTable.ains(1115346733), itemKey) > -1)
        {
            MessageBox.Show(StringTable.ains(1115459814), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        this.queryRunner.SetSql(StringTable.ains(1115479181));
        this.queryRunner.AddParameter(StringTable.ains(1114869133), itemKey);
        dataTable = null;
        // A positive return from Query is treated as failure. The method then returns without
        // adding a row or recalculating.
        if (this.queryRunner.Query(StringTable.ains(1114678444), ref dataTable, true) > 0)
        {
            return;
        }
        // Only the first row of the query result is used. A null table adds nothing but still
        // recalculates the totals below.
        if (dataTable != null)
        {
            int index = 0;
            // itemCount only grows. Combined with the current tick count and socketEdit text, it keeps
            // row keys distinct even when two rows are added within the same tick.
            this.itemCount++;
            lineNumber = ValueConverter.GetMaxLineNumber(this.itemTable);
            rowKey = StringTable.ains(1114678098) + this.socketEdit.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + this.itemCount.ToString();
            lineNumber++;
            string unitCode = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114682231)]);
            row = this.itemTable.NewRow();
            row[StringTable.ains(1114679833)] = rowKey;
            row[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
            row[StringTable.ains(1114769599)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114769599)]);
            row[StringTable.ains(1114682231)] = unitCode;
            row[StringTable.ains(1114698683)] = lineNumber;
            row[StringTable.ains(1114663675)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663675)]);
            row[StringTable.ains(1114645252)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114645252)]);
            row[StringTable.ains(1114700248)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114700248)]);
            row[StringTable.ains(1114663572)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663572)]);
            // A new row starts with a quantity of 1.
            row[StringTable.ains(1114698715)] = 1;
            row[StringTable.ains(1114663655)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114663655)]);
            row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114663786)]);
            row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760780)]);
            // The column that OnCellValueChanged and OnRowCellClick read as quantity receives
            // CalculateNetPrice for one unit, the rate and the second price, with zero for the
            // remaining three arguments.
            row[StringTable.ains(1114637804)] = (object) UiHelper.CalculateNetPrice(decimal.One, ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114663786)]), ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760780)]), decimal.Zero, decimal.Zero, decimal.Zero);
            row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(dataTable.Rows[index][StringTable.ains(1114760759)]);
            row[StringTable.ains(1115372050)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1115372050)]);
            // This fills the key column checked for duplicates at the top, from a query column
            // with a different name.
            row[StringTable.ains(1115346733)] = ValueConverter.ToText(dataTable.Rows[index][StringTable.ains(1114644440)]);
            this.itemTable.Rows.Add(row);
        }
        this.RecalculateTotals();
        dataTable = null;
    }

    private void ReloadAndRefresh(object sender, EventArgs e)
    {
        // The new-row position is updated before returning to edit mode.
        this.UpdateNewRowPosition();
        this.ReturnToEditMode();
    }

    private void UpdateSourceMode(object sender, EventArgs e)
    {
        // actionCombo picks one of three modes, using the same two texts that OnValidateEditor
        // compares. The first mode shows durationColumn and locks balanceBox, the second hides the
        // column and enables the balance, and any other text hides and disables both.
        if (this.actionCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            this.durationColumn.Visible = true;
            this.balanceBox.Enabled = false;
            // durationColumn is placed directly after the discount column, so it sits beside it when shown.
            int visibleIndex = this.discountColumn2.VisibleIndex;
            this.durationColumn.VisibleIndex = visibleIndex + 1;
        }
        else if (this.actionCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            this.durationColumn.Visible = false;
            this.balanceBox.Enabled = true;
            // The balance is either computed by amountCalculator, which also fills selectedAccount, or
            // restored from creditLimit.
            if (this.accountCode8.Equals(StringTable.ains(1114674298)))
            {
                // The out argument writes straight into selectedAccount. ApplyAmount later fills
                // its dialog from that value.
                this.balanceBox.EditValue = this.amountCalculator.LookupRateFromText(this.socketEdit.Text, out this.selectedAccount);
            }
            else
            {
                this.balanceBox.EditValue = this.creditLimit;
            }
        }
        else
        {
            this.durationColumn.Visible = false;
            this.balanceBox.Enabled = false;
        }
        // Accruals are recalculated after every mode change, including the fallback mode.
        this.RecalculateAccruals();
    }

    private void ResetView(object sender, EventArgs e)
    {
        this.RecalculateTotals();
        this.ReturnToEditMode();
    }

    private void CheckCode(object sender, EventArgs e)
    {
        this.docNoEdit.Text.Trim().Equals(this.loadedDocumentNumber);
    }

    private void OnClosingNoOp(object sender, CancelEventArgs e)
    {
    }

    private void CaptureUnit(object sender, EventArgs e)
    {
        // The current branchLookup value is kept as text in currentBranch.
        this.currentBranch = this.branchLookup.EditValue.ToString();
    }

    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // Negative handles are the new-item row, so the code column can only be edited there.
        // Codes on existing rows stay fixed once OnValidateEditor has accepted them.
        if (e.FocusedRowHandle < 0)
        {
            this.codeColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            this.codeColumn.OptionsColumn.AllowEdit = false;
        }
    }

    private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;
        // Empty cells, whether null or DBNull, are never corrected.
        if (cellValue != null)
        {
            if (cellValue != DBNull.Value)
            {
                // In the mode checked below, a quantity of 0 becomes 1. A negative quantity is
                // first written back unchanged and then made positive: -3 is written as -3, then
                // as 3. In other modes, 0 stays 0 and -3 becomes 3.
                if (fieldName.Equals(StringTable.ains(1114698715)))
                {
                    decimal quantity = Convert.ToDecimal(cellValue);
                    if (quantity <= 0m)
                    {
                        if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242)))
                        {
                            if (quantity == 0m)
                            {
                                quantity = 1m;
                            }
                            this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                        }
                        if (quantity < 0m)
                        {
                            quantity = Math.Abs(quantity);
                            this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                        }
                    }
                }
                else if (fieldName.Equals(StringTable.ains(1114663786)) || (fieldName.Equals(StringTable.ains(1114760780)) || fieldName.Equals(StringTable.ains(1114760759))))
                {
                    decimal value = Convert.ToDecimal(cellValue);
                    if (value < 0m)
                    {
                        value = Math.Abs(value);
                        this.gridView.SetRowCellValue(rowHandle, fieldName, value);
                    }
                }
            }
        }
    }

    private void EditRate(object sender, EventArgs e)
    {
        // Confirming sets isPosting, which marks that the rate was changed through this dialog.
        CodeDialog dialog = new CodeDialog(StringTable.ains(1115472027), this.accountCode5, this.socketEdit.EditValue.ToString(), this.branchLookup.EditValue.ToString());
        if (dialog.ShowInput() == 1)
        {
            this.accountCode5 = dialog.auri();
            this.ReturnToEditMode();
            this.isPosting = true;
        }
    }

    private void OnRowCellClick(object sender, RowCellClickEventArgs e)
    {
        decimal quantity;
        decimal amount;
        string amountNote;
        string fieldName = string.Empty;
        quantity = 0.0M;
        amount = 0.0M;
        fieldName = string.Empty;
        amountNote = string.Empty;
        try
        {
            // If no column is set on the click, fieldName stays empty and the click is ignored.
            // Only clicks in the amount column open the dialog.
            fieldName = e.Column.FieldName;
        }
        catch (Exception)
        {
            fieldName = string.Empty;
        }
        if (!string.IsNullOrEmpty(fieldName) && (fieldName == StringTable.ains(1114760759)))
        {
            try
            {
                // A null note cell throws on ToString and skips the two reads after it, so the
                // dialog opens with an empty note and zero amount and quantity.
                amountNote = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                quantity = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
                amount = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            }
            catch (Exception)
            {
            }
            AmountDialog dialog = new AmountDialog();
            dialog.SetText(amountNote);
            dialog.SetAmount(amount);
            if (dialog.ShowAndGetResult() == 1)
            {
                amountNote = dialog.GetText();
                amount = dialog.GetAmount();
                // The total is computed from the new amount and note with the quantity from the
                // row. The amount is written to two columns, and the totals are recalculated last.
                decimal total = this.amountCalculator.CalculateRateAmount(quantity, amount, amountNote);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), amountNote);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), amount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372079), amount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
                this.RecalculateTotals();
            }
        }
    }

    /// <summary>
    /// A confirmed dialog stores the note in selectedAccount and the new balance, then clamps the rate through
    /// ClampAbsoluteRate.
    /// </summary>
    private void ApplyAmount(object sender, EventArgs e)
    {
        // Convert.ToDecimal gives 0 for a null balance. The dialog's text starts from
        // selectedAccount, which UpdateSourceMode may have filled.
        decimal balance = Convert.ToDecimal(this.balanceBox.EditValue);
        AmountDialog dialog = new AmountDialog();
        dialog.SetText(this.selectedAccount);
        dialog.SetAmount(balance);
        if (dialog.ShowAndGetResult() == 1)
        {
            this.selectedAccount = dialog.GetText();
            this.balanceBox.EditValue = dialog.GetAmount();
            // ClampAbsoluteRate is called with null for both arguments, after balanceBox already
            // holds the new amount.
            this.ClampAbsoluteRate((object) null, (EventArgs) null);
        }
    }

    private void OnPlaceholderEvent(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        // components is released only on an explicit dispose and only if it was created, before the base
        // class cleans up.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
