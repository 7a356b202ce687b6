/*
 * Handles the edit form's UI events: changes to header editors, grid cell clicks and row changes,
 * menu items that only show status text, key presses, dialogs for notes and amounts, and closing.
 * Most value-change handlers end by calling ResetFormModeIfPending, and those that touch money
 * fields also call RefreshTotals or RecalculateAmounts2 first. Key presses go from OnFormKeyDown
 * or OnDeleteKeyDown into HandleShortcutKey, which maps keys to the form's button handlers.
 * KeyPreview is switched on by activation and editor entry and switched off by editor exit.
 * ProcessAllRows reprices every grid row from appDataService rules, and ApplySummary copies totals
 * from a DocumentData before saving.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm7 : DevExpress.XtraEditors.XtraForm
{
    //--- Form Event

    private void NormalizeAdjustment(object sender, EventArgs e)
    {
        // Forces the adjustment to be non-negative before totals are rebuilt, so a value of -25 is
        // stored and summed as 25.
        adjustmentBox.EditValue = Math.Abs(Convert.ToDecimal(adjustmentBox.EditValue));
        RefreshTotals();
    }

    private void RecalculatePercent(object sender, EventArgs e)
    {
        // The discount amount is made non-negative first, so the percentage below is never
        // negative.
        discountAmountEdit.EditValue = Math.Abs(Convert.ToDecimal(discountAmountEdit.EditValue));
        decimal amount = Convert.ToDecimal(discountAmountEdit.EditValue);
        decimal baseAmount = Convert.ToDecimal(baseAmountEdit2.EditValue);

        // Percent is derived only when both values are positive; for example an amount of 50
        // against a base of 200 gives 50 / 200 * 100 = 25, which is written into baseAmountEdit.
        if (amount > 0 && baseAmount > 0)
        {
            decimal percent = amount / baseAmount * 100;

            baseAmountEdit.EditValue = percent;
        }
        else
        {
            // A zero or negative base, or a zero amount, clears both the percentage and the
            // amount, so no division by zero can happen.
            baseAmountEdit.EditValue = 0m;
            discountAmountEdit.EditValue = 0m;
        }

        RefreshTotals();
    }

    private void ShowCurrentTime(object sender, EventArgs e)
    {
        // Writes the current local time into nameEdit, formatted with the format string from
        // StringTable.
        nameEdit.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    private void OnFormClosingConfirm(object sender, FormClosingEventArgs e)
    {
        // A result of 1 from ValidateQuantities blocks closing before the user is asked anything.
        if (ValidateQuantities() == 1)
        {
            e.Cancel = true;
            return;
        }

        if (editMode == ValueConverter.EditMode.UpdateRecord || editMode == ValueConverter.EditMode.NewRecord)
        {
            // Yes runs ResolveStatus and keeps the form open. Cancel keeps the form open. No lets
            // the form close, and a new document is first passed to DeleteDocument with false.
            DialogResult result = MessageBox.Show(string.Format(StringTable.ains(1114701815), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                ResolveStatus();
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            else if (result == DialogResult.No)
            {
                if (editMode == ValueConverter.EditMode.NewRecord)
                {
                    DeleteDocument(false);
                }
            }
        }

        // Reached when closing goes ahead, either from the No answer or because the form was not
        // in a new or update mode; it clears the status bar.
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void PickCustomer(object sender, EventArgs e)
    {
        LookupDialog dialog = new LookupDialog();
        // A result of 1 means a customer was picked; any other result clears the customer lookup
        // instead.
        if (dialog.Run() == 1)
        {
            // The lookup's list is rebuilt with a filter before its value is set, so the chosen
            // code can be found in the refreshed list.
            appDataService.SetupLookUpFiltered(customerLookup, StringTable.ains(1114699693));
            customerLookup.EditValue = dialog.GetSelectedCode();
            // The rate combo is filled from the first display name that appDataService returns for
            // the chosen code.
            rateCombo.EditValue = appDataService.GetFirstDisplayName(dialog.GetSelectedCode());

            ResetFormModeIfPending();
        }
        else
        {
            customerLookup.EditValue = string.Empty;
        }
    }

    private void OnPlaceholderClick2(object sender, EventArgs e)
    {

    }

    //--- event

    private void ApplyTermDays(object sender, EventArgs e)
    {
        try
        {
            // Any exception from reading or converting the days, or from AddDays, is swallowed and
            // the due date stays unchanged.
            decimal days = Convert.ToDecimal(percentEdit.Value);
            // The cast to int truncates fractional days, so 30.7 days added to 1 March gives 31
            // March.
            dueDateEdit.EditValue = dateEdit.DateTime.AddDays((double)(int)days);
            ResetFormModeIfPending();
        }
        catch (Exception)
        {
        }
    }

    private void SyncDaysFromDates(object sender, EventArgs e)
    {
        try
        {
            // Only the date parts are compared, so times of day do not change the count; a due
            // date before the document date gives a negative number of days.
            TimeSpan span = dueDateEdit.DateTime.Date - dateEdit.DateTime.Date;

            // If the day count falls outside the range of percentEdit, the exception is swallowed
            // and the control keeps its old value.
            percentEdit.Value = span.Days;

            ResetFormModeIfPending();
        }
        catch (Exception)
        {
        }
    }

    private void RecalculateTotals(object sender, EventArgs e)
    {
        decimal total = 0, discount = 0, handling = 0;

        // The total is read from discountEdit and rounded to the configured number of money
        // decimals before any comparison.
        total = Convert.ToDecimal(discountEdit.EditValue);
        total = Math.Round(total, AppSettings.MoneyRoundingDecimals);
        handling = Convert.ToDecimal(handlingEdit.EditValue);
        discount = Convert.ToDecimal(discountBox.EditValue);

        // Deposit is whatever is left after the discount, handling, credit and reserve are taken
        // off. For example 1000 - 100 - (200 + 50 + 0) = 650; if the result is zero or negative
        // the deposit becomes 0.
        if ((total - discount - (handling + creditAmount + reserveAmount)) > 0)
        {
            depositEdit.EditValue = (total - discount - (handling + creditAmount + reserveAmount));
        }
        else
        {
            depositEdit.EditValue = 0m;
        }

        // The balance-due controls appear only when handling exceeds the discounted total. With
        // handling 1000, total 1000 and discount 100, 1000 > 900, so a balance of 100 is shown.
        if (handling > (total - discount))
        {
            balanceDueLabel.Visible = true;
            balanceDueEdit.Visible = true;
            balanceDueEdit.EditValue = (handling - (total - discount));
        }
        else
        {
            balanceDueLabel.Visible = false;
            balanceDueEdit.Visible = false;
            balanceDueEdit.EditValue = 0m;
        }

        UpdateRoundingVisibility();
        ResetFormModeIfPending();
    }

    private void OnAmountsChanged(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    //  menu event
    private void OnBlankEvent(object sender, EventArgs e)
    {
    }

    private void ShowDetailForm(object sender, EventArgs e)
    {
        // The report dialog gets the trimmed record id and the source key, plus a file name taken
        // from StringTable.
        ReportDialog report = new ReportDialog(recordId.Trim(), sourceKey);

        report.SetFileName(StringTable.ains(1115368714));
        report.ShowDialog();
    }

    private void OnRecalcRequested(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void UpdateRateFromCode(object sender, EventArgs e)
    {
        // Rate lookup runs only when foreign currency is enabled; otherwise the amount is left as
        // it is.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            return;
        }

        decimal rate = 0;

        string unused = string.Empty;

        // The same local is passed for both discarded outputs, so only the rate and the two
        // account fields are kept.
        appDataService.GetInvoiceInfo(rateCombo.Text, ref rate, ref unused, ref accountFive, ref accountFour, ref unused);
        // The looked-up rate goes into amountEdit, and RecalculateAmounts2 then runs with the new
        // value.
        amountEdit.EditValue = rate;

        RecalculateAmounts2();
    }

    private void OnRateChanged(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void OnRowEdited(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void LoadSelectedPlan(object sender, EventArgs e)
    {
        string memo = string.Empty, typeCode, status;

        int days;

        string code = string.Empty;

        typeCode = string.Empty;
        status = string.Empty;
        string extra = string.Empty;

        days = 0;

        decimal price;

        // Besides the locals, this call fills the form fields modeText, customerRate,
        // originalCurrency, planType and adjustmentNote, and planType is later used by
        // ProcessAllRows.
        appDataService.ReadRecordDetails(customerLookup.EditValue.ToString(), out code, out memo, out typeCode, out status, out extra, out days, out price,
            out modeText, out customerRate, out originalCurrency, out planType, out adjustmentNote);

        rateCombo.EditValue = typeCode;
        memoEdit.Text = memo;
        percentEdit.Value = (decimal)days;

        // When the returned status equals the StringTable value, the adjustment note that was just
        // loaded is cleared.
        if (status.Equals(StringTable.ains(1114841010)))
        {
            adjustmentNote = string.Empty;
        }

        // This check compares the setting against a different StringTable entry than SaveLastCode
        // and ProcessAllRows do, so the remembered code here is updated under a different setting
        // value.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114674242)))
        {
            if (!customerLookup.EditValue.ToString().Trim().Equals(lastCode.Trim()))
            {
                lastCode = customerLookup.EditValue.ToString().Trim();
            }
        }


        ResetFormModeIfPending();
    }

    private void EnsureMinimumQuantity(object sender, EventArgs e)
    {
        // A zero or negative value in amountEdit is replaced with 1 before amounts are
        // recalculated.
        if (Convert.ToDecimal(amountEdit.EditValue) <= 0)
        {
            amountEdit.EditValue = 1m;
        }

        RecalculateAmounts2();
        ResetFormModeIfPending();
    }

    private void OnTermChanged(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void OnInterestChanged(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void OnFeeChanged(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void OnDiscountChanged(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        // Return sends the key sequence from StringTable and still goes on to shortcut handling
        // below.
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.ains(1114684991));
        }

        // handled is reset to true inside HandleShortcutKey and only F11 sets it to false, so
        // e.Handled is written only for F11, and then it is set to false.
        bool handled = true;
        HandleShortcutKey(e.KeyCode, e.Control, ref handled);

        if (!handled)
        {
            e.Handled = handled;
        }
    }

    /// <summary>
    /// Maps one key to a form action. Buttons are checked for Enabled so a key can only do what the
    /// matching button allows. P and End act only with Ctrl held. PageDown and PageUp move focus
    /// between the grid and the code field.
    /// </summary>
    private void HandleShortcutKey
        (
        Keys keyCode,
        bool control,
        ref bool handled
        )
    {
        handled = true;

        switch (keyCode)
        {
            case Keys.F9:
                if (newButton.Enabled)
                {
                    ResetDocument(null, null);
                }

                break;
            case Keys.F11:
                // F11 reports the key as not handled, moves focus to accountEdit, and then runs
                // the refresh handler if printButton is enabled.
                handled = false;

                accountEdit.Focus();

                if (printButton.Enabled)
                {
                    OnRefreshClick(null, null);
                }

                break;
            case Keys.F12:
                if (closeButton.Enabled)
                {
                    OnDeleteDocumentClick(null, null);
                }

                break;
            case Keys.P:
                if (control && detailButton.Enabled)
                {
                    ShowDetailForm(null, null);
                }

                break;
            case Keys.End:
                if (control)
                {
                    OnCloseClick(null, null);
                }

                break;
            case Keys.PageDown:
                if (!itemGrid.Focused)
                {
                    itemGrid.Focus();
                }

                break;
            case Keys.PageUp:
                codeEdit.Focus();

                break;
            case Keys.F7:
                if (closeAllButton.Enabled)
                {
                    SaveSelectedRow(null, null);
                }

                break;
            default:
                // Any key with no case here leaves handled true.
                handled = true;
                break;
        }
    }

    private void OnDeleteKeyDown(object sender, KeyEventArgs e)
    {
        // Delete removes the current grid row and is not passed on, so it never reaches the
        // shortcut mapping.
        if (e.KeyCode == Keys.Delete)
        {
            OnDeleteRowClick(null, null);
            return;
        }

        // All other keys get the same handling as the form's own KeyDown.
        OnFormKeyDown(sender, e);
    }
    //  menu event

    //  transaksi event
    private void OnReportOpened(object sender, EventArgs e)
    {
        // This handler and the similar ones below only put a status text from UiHelper on the
        // status bar; several of them share the same text.
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void OnSummaryOpened(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }
    private void OnHistoryOpened(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void OnExportClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }

    private void OnPrintClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }

    private void OnCloseMenuClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void OnEditorExited(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText26);

        // Turning KeyPreview off on exit stops the form from seeing keys before its controls;
        // entering an editor or activating the form turns it back on.
        KeyPreview = false;
    }

    private void OnEditorEntered(object sender, EventArgs e)
    {
        KeyPreview = true;
    }

    private void OnSearchClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }

    private void OnFilterClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText28);
    }

    private void OnSortClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText29);
    }

    private void OnClosingEditor(object sender, EventArgs e)
    {
        KeyPreview = false;

        ValueConverter.ShowStatus(UiHelper.LocalizedText34);
    }

    private void OnRefreshClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OnCopyClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }

    private void OnPasteClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }

    private void OnSaveClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);

        // Besides showing its status text, this handler opens the adjustment dialog.
        EditAdjustment(sender, e);
    }

    private void OnUndoClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OnRedoClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnHelpClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }

    private void OnAuditClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnNotesClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnAttachClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnLinkClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnMailClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    //  transaksi event

    //  database event
    private void ClearFirstField(object sender, EventArgs e)
    {
        // These handlers all clear the status bar and change no field.
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearSecondField(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearThirdField(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearFourthField(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void ClearFifthField(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnPreviewClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OnUndoMenuClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OnReviseClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText46);
    }

    private void OnApproveClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText47);
    }

    private void OnArchiveClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnArchiveAltClicked(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }
    //  database event

    private void OnIdleTick(object sender, EventArgs e)
    {
    }
    //  menu event

    private void EditFirstNote(object sender, EventArgs e)
    {
        // The lookup opens with the current value of the field; the field is replaced only when
        // the result is 1. The three handlers below follow the same pattern for their own fields.
        LookupForm lookup = new LookupForm(StringTable.ains(1115387992), accountTwo);
        if (lookup.ShowAndGetResult() == 1)
        {
            accountTwo = lookup.GetSelectedValue();
            ResetFormModeIfPending();
        }
    }

    private void EditSecondNote(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115388019), accountThree);
        if (lookup.ShowAndGetResult() == 1)
        {
            accountThree = lookup.GetSelectedValue();
            ResetFormModeIfPending();
        }
    }

    private void EditThirdNote(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115463993), accountFour);
        if (lookup.ShowAndGetResult() == 1)
        {
            accountFour = lookup.GetSelectedValue();
            ResetFormModeIfPending();
        }
    }

    private void EditFourthNote(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.ains(1115464148), accountFive);
        if (lookup.ShowAndGetResult() == 1)
        {
            accountFive = lookup.GetSelectedValue();
            ResetFormModeIfPending();
        }
    }

    private void OnRowObjectChanged(object sender, RowObjectEventArgs e)
    {
        // Any change to a grid row's bound object rebuilds the totals.
        RefreshTotals();
    }

    private void OnInvalidRowIgnored(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction stops the grid from showing its default error for a row that fails validation.
        e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
    }

    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        // PageDown inside the grid moves focus out to the due date, while PageDown elsewhere on
        // the form moves focus into the grid.
        if (e.KeyCode == Keys.PageDown)
        {
            dueDateEdit.Focus();
        }
    }

    private void OnFormActivated(object sender, EventArgs e)
    {
        KeyPreview = true;

        // refreshTotalsOnActivate is a one-shot flag: totals are rebuilt on the next activation
        // and the flag is then cleared.
        if (refreshTotalsOnActivate)
        {
            RefreshTotals();

            refreshTotalsOnActivate = false;
        }
    }

    private void OnRefreshRequested(object sender, EventArgs e)
    {
        // Passes null for both arguments, so the called handler must not read its sender or event
        // data.
        OnDiscountPercentChanged(null, null);
    }

    private void EditNotes(object sender, EventArgs e)
    {
        // The dialog starts with the current status text and note, and both are written back only
        // when the result is 1.
        ChoiceDialog dialog = new ChoiceDialog(false);

        dialog.SetSelectedValue(statusText);
        dialog.SetNote(accountEight);

        if (dialog.ShowAndGetResult() == 1)
        {
            statusText = dialog.GetSelectedValue();
            accountEight = dialog.GetNote();

            RefreshTotals();
            ResetFormModeIfPending();
        }
    }

    private void OpenRecordDetail(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;

        try
        {
            // With no row selected, indexing the empty array throws; a null cell makes ToString
            // throw. Both are caught and leave code empty, so no detail form opens.
            rowHandle = itemGridView.GetSelectedRows()[0];
            code = itemGridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
        }
        catch (Exception)
        {
        }

        if (code.Equals(string.Empty))
        {
            return;
        }

        DetailForm2 detail = new DetailForm2(code);

        detail.ShowDialog();
    }

    private void OnSelectionEmpty(object sender, EventArgs e)
    {

    }

    private void ProcessAllRows()
    {
        // When the setting matches, the user must confirm; answering No leaves every row
        // unchanged.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114680445)))
        {
            if (MessageBox.Show(StringTable.ains(1115387907), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
            {
                return;
            }
        }

        string code, unit;
        decimal quantity;

        DataTable table;

        // The cast throws if the grid is bound to something other than a DataTable; a null data
        // source passes the cast and ends the method without changes.
        table = (DataTable)itemGrid.DataSource;
        if (table == null)
            return;

        decimal price = 0;

        quantity = 0;
        decimal discount1 = 0;
        decimal discount2 = 0;
        decimal discount3 = 0;
        decimal discount4 = 0;

        decimal netAmount = 0;

        code = string.Empty;
        string feeType = string.Empty;
        unit = string.Empty;
        string info1 = string.Empty;
        string info2 = string.Empty;
        string info3 = string.Empty;
        string info4 = string.Empty;

        // The first fee lookup passes the empty code, so it reads the customer-level fee type that
        // picks one of the two repricing loops below.
        appDataService.GetFeeDetails(customerLookup.EditValue.ToString(), code, out feeType, out discount1, out discount2, out discount3, out discount4);
        if (feeType.Equals(StringTable.ains(1114840527)))
        {
            baseAmountEdit.EditValue = 0m;
            // In this branch the first customer-level discount goes into baseAmountEdit, and each
            // row's discounts start at zero before the rate rules run.
            baseAmountEdit.EditValue = discount1;

            foreach (DataRow row in table.Rows)
            {
                code = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                price = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);

                discount1 = 0;
                discount2 = 0;
                discount3 = 0;
                discount4 = 0;

                priceCalculator.LookupItemInfo(code, unit,
                    out info1, out info2, out info3, out info4);

                appDataService.ApplyRateRules(code, planType, unit, GetSelectedDate(), quantity, ref discount1, ref discount2, ref discount3, ref discount4, string.Empty);

                netAmount = UiHelper.CalculateNetPrice(price, quantity, discount1, discount2, discount3, discount4);
                // A status cell that does not hold the first StringTable value is overwritten with
                // the second one; a cell already holding the first value is kept.
                if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                }

                // The quantity is written back unchanged, and the four discounts and the net
                // amount replace the row's old values.
                row[StringTable.ains(1114663786)] = quantity;
                row[StringTable.ains(1114760780)] = discount1;
                row[StringTable.ains(1114760946)] = discount2;
                row[StringTable.ains(1114760883)] = discount3;
                row[StringTable.ains(1114761076)] = discount4;
                row[StringTable.ains(1114637804)] = netAmount;
            }
        }
        else
        {
            baseAmountEdit.EditValue = 0m;

            foreach (DataRow row in table.Rows)
            {
                unit = ValueConverter.ToText(row[StringTable.ains(1114663655)]);
                code = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
                price = ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.ains(1114663786)]);

                priceCalculator.LookupItemInfo(
                    code, unit,
                    out info1, out info2, out info3, out info4);

                // In this branch each row's discounts are seeded from a per-item fee lookup before
                // the rate rules adjust them, and baseAmountEdit stays at zero.
                appDataService.GetFeeDetails(customerLookup.EditValue.ToString(), code, out feeType, out discount1, out discount2, out discount3, out discount4);

                appDataService.ApplyRateRules(code, planType, unit, GetSelectedDate(), quantity, ref discount1, ref discount2, ref discount3, ref discount4, string.Empty);

                netAmount = UiHelper.CalculateNetPrice(price, quantity, discount1, discount2, discount3, discount4);

                if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                {
                    row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                }

                row[StringTable.ains(1114663786)] = quantity;
                row[StringTable.ains(1114760780)] = discount1;
                row[StringTable.ains(1114760946)] = discount2;
                row[StringTable.ains(1114760883)] = discount3;
                row[StringTable.ains(1114761076)] = discount4;
                row[StringTable.ains(1114637804)] = netAmount;
            }
        }

        // Totals are rebuilt once, after all rows have been rewritten.
        RefreshTotals();
    }

    private void SaveLastCode(object sender, EventArgs e)
    {
        // The remembered code is updated only when the setting matches and the trimmed customer
        // code differs from it.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114680445)))
        {
            if (!customerLookup.EditValue.ToString().Trim().Equals(lastCode.Trim()))
            {
                lastCode = customerLookup.EditValue.ToString().Trim();
            }
        }
    }

    private void LookupCode(string code)
    {
        string name = appDataService.GetFirstNameFor(code);

        // If appDataService returns an empty name for the code, accountFive falls back to the
        // value in accountSix.
        if (name != string.Empty)
        {
            accountFive = name;
        }
        else
        {
            accountFive = accountSix;
        }
    }

    private void OnNoopChanged(object sender, EventArgs e)
    {
    }

    public int ApplySummary(DocumentData data, bool option)
    {
        // Summary values are loaded into the editors first, because depositAmount below is derived
        // from what the editors hold.
        handlingEdit.EditValue = data.avig();
        depositEdit.EditValue = data.avik();

        creditAmount = data.avio();
        reserveAmount = data.avim();

        // depositAmount is the sum of handling, deposit, credit and reserve; for example 100 + 400
        // + 50 + 0 = 550.
        depositAmount = Convert.ToDecimal(handlingEdit.EditValue) + Convert.ToDecimal(depositEdit.EditValue) + creditAmount + reserveAmount;

        secondGroup = data.wqc();
        thirdGroup = data.wqd();

        firstGroup = data.wpz();
        otherGroup = data.wqa();

        accountEight = data.wpu();
        accountFive = data.wpt();
        extraReference = data.wpv();
        accountFour = data.wpp();

        dueDateEdit.DateTime = data.avid();

        customerLookup.EditValue = data.wpx();

        ResetFormModeIfPending();
        // The progress display is hidden before the save, and SetActivity runs after it whatever
        // the result.
        ValueConverter.HideProgress();

        string message;
        // The save's message is discarded, and only its integer result goes back to the caller.
        int result = SaveDocument(true, out message);

        ValueConverter.SetActivity();

        return result;
    }

    private void OnDetailsChanged(object sender, EventArgs e)
    {
        ResetFormModeIfPending();
    }

    private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        // Refusing the request stops the grid's context menu from appearing.
        e.Allow = false;
    }

    private void ResetDocument(object sender, EventArgs e)
    {
        // A new document needs Add permission; a failed check returns without any change and
        // leaves the result in authorizedUser.
        if (!permissionChecker.CheckPermission(StringTable.ains(1115459159), PermissionChecker.AccessLevel.Add, true, out authorizedUser))
        {
            return;
        }

        // A document that is already being edited or created must be closed or saved first, so the
        // user is told and nothing is reset.
        if (editMode == ValueConverter.EditMode.UpdateRecord || editMode == ValueConverter.EditMode.NewRecord)
        {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);

            return;
        }

        // editMode is set before the loading calls, so LoadFormData, ConfigureForMode and
        // ResetDocumentNumber run with the new-record mode.
        editMode = ValueConverter.EditMode.NewRecord;

        LoadFormData();
        ConfigureForMode();
        ResetDocumentNumber();
    }

    private void OnCellClickEdit(object sender, RowCellClickEventArgs e)
    {
        string label, fieldName;

        decimal total, amount;
        total = 0;
        amount = 0;

        fieldName = string.Empty;
        label = string.Empty;

        try
        {
            // A click outside any column leaves e.Column null; the exception is caught and the
            // empty field name makes the method return.
            fieldName = e.Column.FieldName;
        }
        catch (Exception)
        {
            fieldName = string.Empty;
        }

        if (string.IsNullOrEmpty(fieldName))
        {
            return;
        }

        // Only clicks on one amount column open the dialog; clicks on other columns do nothing.
        if (fieldName == StringTable.ains(1114760759))
        {
            // Failed reads are swallowed, so the dialog can open with an empty label or a zero
            // amount.
            try
            {
                label = itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                total = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
                amount = ValueConverter.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                decimal price = Convert.ToDecimal(itemGridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372079)));
            }
            catch (Exception)
            {
            }

            AmountDialog dialog = new AmountDialog();
            dialog.SetText(label);
            dialog.SetAmount(amount);
            dialog.AllowNoteEdit = true;
            if (dialog.ShowAndGetResult() == 1)
            {
                label = dialog.GetText();
                amount = dialog.GetAmount();

                // The new amount, the row's total and the label are passed to priceCalculator to
                // work out the value stored in the change column.
                decimal change = priceCalculator.CalculateRateAmount(total, amount, label);

                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), label);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), amount);
                // The edited amount is written to two columns, so both hold the same value after
                // the dialog.
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372079), amount);
                itemGridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), change);

                RefreshTotals();
            }
        }
    }

    private void EditAdjustment(object sender, EventArgs e)
    {
        decimal amount = Convert.ToDecimal(adjustmentBox.EditValue);

        AmountDialog dialog = new AmountDialog();
        dialog.SetText(adjustmentNote);
        dialog.SetAmount(amount);

        if (dialog.ShowAndGetResult() == 1)
        {
            // The note and the amount are replaced only when the dialog result is 1;
            // NormalizeAdjustment then makes the amount non-negative and rebuilds totals.
            adjustmentNote = dialog.GetText();

            adjustmentBox.EditValue = dialog.GetAmount();

            NormalizeAdjustment(null, null);
        }
    }

    private void OnLayoutChanged(object sender, EventArgs e)
    {
    }

    private void OnResize(object sender, EventArgs e)
    {
        try
        {
            // The memo stretches to fill the width left of the bottom panel with a 10-pixel
            // margin; a form 1000 wide, with the memo at 100 and a panel 300 wide, gives 590. Any
            // exception is ignored and the width stays as it was.
            memoEdit.Width = Width - memoEdit.Left - bottomPanel.Width - 10;
        }
        catch (Exception)
        {
        }
    }
}
