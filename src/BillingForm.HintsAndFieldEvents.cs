/*
 * Handles the billing form's field, key, menu and picker events. Cost, percent and discount edits
 * are forced to non-negative values and then refresh the totals through UpdateSummary. amountEdit2
 * and percentEdit are kept in step in both directions, with paidEdit as the base. Most other field
 * changes only call ResetViewMode, while pickers write their chosen codes into lookups and shared
 * fields such as setting1 to setting9, customerName and scheduleTable. Closing the form can run a
 * quantity check, a save prompt and a history write. AddLineFromCode and CopyLinesFromSource run a
 * query and append new rows to itemTable and invoiceSerialTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed partial class BillingForm : XtraForm
{
    private void OnCostChanged(object sender, EventArgs e)
    {
        // Math.Abs turns a negative entry into its positive, so -20 becomes 20. A null EditValue
        // converts to 0.
        amountEdit3.EditValue = Math.Abs(Convert.ToDecimal(amountEdit3.EditValue));
        // UpdateSummary runs after the value is normalised, so the totals never see the negative
        // entry.
        UpdateSummary();
    }

    private void OnPercentChanged(object sender, EventArgs e)
    {
        // The percentage is made non-negative before it is used as a factor below.
        percentEdit.EditValue = Math.Abs(Convert.ToDecimal(percentEdit.EditValue));
        // Turns the percentage back into an amount of paidEdit, e.g. 5 / 100 * 300 gives 15, then
        // rounds it to AppSettings.MoneyRoundingDecimals decimal places.
        decimal cvtChg = Convert.ToDecimal(percentEdit.EditValue) / 100 * Convert.ToDecimal(paidEdit.EditValue);
        // The percent path rounds the amount, while the reverse path in OnRecalculateRequested
        // leaves the percent unrounded.
        amountEdit2.EditValue = Math.Round(cvtChg, AppSettings.MoneyRoundingDecimals);

        UpdateSummary();
    }

    private void OnDiscountEditChanged(object sender, EventArgs e)
    {
        // A negative discount is stored as its positive before the totals are refreshed.
        amountEdit.EditValue = Math.Abs(Convert.ToDecimal(amountEdit.EditValue));
        UpdateSummary();
    }

    /// <summary>
    /// Does the reverse of OnPercentChanged: it derives percentEdit from the amount in amountEdit2
    /// and the base in paidEdit.
    /// </summary>
    private void OnRecalculateRequested(object sender, EventArgs e)
    {
        // The amount is normalised and written back before it is read, so the ratio below uses the
        // positive value.
        amountEdit2.EditValue = Math.Abs(Convert.ToDecimal(amountEdit2.EditValue));
        decimal cvtkg = Convert.ToDecimal(amountEdit2.EditValue);
        decimal tn = Convert.ToDecimal(paidEdit.EditValue);

        // Both values must be above zero, which also avoids dividing by a zero base. If either one
        // is zero, the amount and the percent are both reset to 0, so an amount typed while
        // paidEdit is 0 is discarded.
        if (cvtkg > 0 && tn > 0)
        {
            // For example, 15 / 300 * 100 gives 5. The value is kept unrounded.
            decimal cvtKgChg = cvtkg / tn * 100;
            percentEdit.EditValue = cvtKgChg;
        }
        else
        {
            percentEdit.EditValue = new decimal(0);
            amountEdit2.EditValue = new decimal(0);
        }

        UpdateSummary();
    }

    private void ShowCurrentDate(object sender, EventArgs e)
    {
        // Writes the local clock time as text, using a format string from StringTable.
        dateEdit2.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Runs the checks in a fixed order: the optional quantity check, then the save prompt, then
    /// the history write. The history write is reached only when nothing earlier cancels the close.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        // The enum is cast to int and compared with 0, so only the mode whose value is 0 runs the
        // quantity check.
        if ((int)AppSettings.DocumentPostingMode == 0)
        {
            // When AppSettings.DocumentPostingMode is zero, a result of 1 from CheckQuantities cancels the close before the
            // save prompt is shown.
            if (CheckQuantities(true) == 1)
            {
                e.Cancel = true;
                return;
            }
        }

        // Only these two edit modes get the save prompt. In any other mode the close goes straight
        // to the history write.
        if (editMode == ValueConverter.EditMode.HoaDonDaLuu | editMode == ValueConverter.EditMode.MoiHoaDon)
        {
            // The question text is formatted with the document code from codeEdit.
            DialogResult dlg = MessageBox.Show(string.Format(StringTable.ains(1114701815), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

            if (dlg == DialogResult.Yes)
            {
                string strMsg = string.Empty;
                // The message returned by SaveRecord is not read here.
                SaveRecord(true, out strMsg);
                // After Yes the document is saved, but the close is still cancelled, so the form
                // stays open.
                e.Cancel = true;
                return;
            }
            else if (dlg == DialogResult.Cancel)
            {
                // Cancel keeps the form open and skips the history write.
                e.Cancel = true;
                return;
            }
            else if (dlg == DialogResult.No & editMode == ValueConverter.EditMode.MoiHoaDon)
            {
                // Answering No on a new document removes it through DeleteDocument. Answering No
                // on a saved document simply lets the close go on.
                DeleteDocument(false);
            }
        }

        appDataService.SaveHistory(documentKey, historyKey, false, string.Empty, string.Empty);
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void OnPickProduct(object sender, EventArgs e)
    {
        // The grid's DataSource is cast to DataTable. A null source ends the handler quietly.
        DataTable dtb = (DataTable)invoiceGrid.DataSource;
        if (dtb == null)
        { return; }
        // A product can be picked only while the grid holds no rows.
        if (dtb.Rows.Count > 0)
        {
            MessageBox.Show(StringTable.ains(1115460427), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        LookupDialog frmINS = new LookupDialog();

        // Only a result of 1 applies the selection. Any other result clears categoryLookUp.
        if (frmINS.Run() == 1)
        {
            // The lookup's list is set up before its EditValue is assigned the chosen code.
            appDataService.SetupLookUpFiltered(categoryLookUp, StringTable.ains(1114699693));
            categoryLookUp.EditValue = frmINS.GetSelectedCode();
            // The status combo takes the first display name found for the chosen code.
            statusCombo.EditValue = appDataService.GetFirstDisplayName(frmINS.GetSelectedCode());
            ResetViewMode();
        }
        else
        {
            categoryLookUp.EditValue = string.Empty;
        }
    }

    private void OnPlaceholder(object sender, EventArgs e)
    {
    }

    private void OnCalculationRefresh(object sender, EventArgs e)
    {
        // ResetViewMode runs first, and UpdateSummary then recomputes the totals.
        ResetViewMode();
        UpdateSummary();
    }

    private void OnAmountChanged(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnSaveRequested(object sender, EventArgs e)
    {
        OpenDocumentDetail();
    }

    private void OpenDocumentDetail()
    {
        // The trimmed documentKey is the key passed to every print path below.
        string strCfg = documentKey.Trim();

        // Printing goes straight to ReportPrinter or ReportExporter2 only when AppSettings.DirectPrintEnabled is
        // set and PrintOutputMode matches one of the two values. Every other case opens the ReportDialog.
        if (AppSettings.DirectPrintEnabled.Equals(true))
        {
            // String == is an exact, case-sensitive comparison, so PrintOutputMode must match the
            // StringTable value exactly to print directly.
            if (AppSettings.PrintOutputMode == StringTable.ains(1114853376))
            {
                ReportPrinter ctl = new ReportPrinter(strCfg);
                // Execute runs before StartWorker on the same ReportPrinter instance.
                ctl.Execute();
                // A direct print is logged through WriteAudit and then passed to appDataService.avrd. The
                // dialog path does neither.
                ctl.StartWorker();

                // The audit entry records the document code, the user, the machine name, the
                // office code, the current time, the application title and version, and
                // ReportPath.
                NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Print, codeEdit.Text, StringTable.ains(1115441690), NoOpHelper.AuditSource.None, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
                    DateTime.Now, AppInfo.Title, Application.ProductVersion, ReportPath);

                // UpdateRecord receives the same trimmed key that was printed.
                appDataService.UpdateRecord(strCfg);
            }
            else if (AppSettings.PrintOutputMode == StringTable.ains(1114853426))
            {
                // The export path builds ReportExporter2 with no arguments and passes the key to
                // Export.
                ReportExporter2 ctl = new ReportExporter2();
                ctl.Export(strCfg);
                NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Print, codeEdit.Text, StringTable.ains(1115441727), NoOpHelper.AuditSource.None, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode,
                  DateTime.Now, AppInfo.Title, Application.ProductVersion, ReportPath);

                appDataService.UpdateRecord(strCfg);
            }
            else
            {
                // The fallback dialog is built exactly like the dialog in the outer else branch.
                ReportDialog frmPcts = new ReportDialog(strCfg, StringTable.ains(1114679517));
                frmPcts.SetFileName(StringTable.ains(1115484488));
                frmPcts.ShowDialog();
            }
        }
        else
        {
            ReportDialog frmPct = new ReportDialog(strCfg, StringTable.ains(1114679517));
            frmPct.SetFileName(StringTable.ains(1115484488));
            frmPct.ShowDialog();
        }
    }

    private void OnQuantityChanged(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnTaxTypeChanged(object sender, EventArgs e)
    {
        // When AppSettings.ForeignCurrencyEnabled is off, a change of tax type leaves the rate and the lines
        // untouched.
        if (AppSettings.ForeignCurrencyEnabled == false)
        { return; }

        decimal dclBal;
        dclBal = new decimal();
        string strBrcd = string.Empty;

        // GetInvoiceInfo also writes setting6 and setting4 through ref. strBrcd is passed for two
        // ref parameters, so both refer to one variable, and it is not read again here.
        appDataService.GetInvoiceInfo(statusCombo.Text, ref dclBal, ref strBrcd, ref setting6, ref setting4, ref strBrcd);
        rateEdit.EditValue = dclBal;
        // The new rate is stored in rateEdit before RecalculateLines runs, so the lines use it.
        RecalculateLines();
    }

    private void OnRateChanged(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnRecalcRequested(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnProductSelected(object sender, EventArgs e)
    {
        string strName = string.Empty;
        string strNote = string.Empty;
        string strStatus = string.Empty;
        string strDiscountType = string.Empty;
        string strCustomer = string.Empty;
        int intCount = 0;
        decimal dclAmount = new decimal();

        // categoryLookUp.EditValue must be non-null for ToString. The call also fills the fields
        // defaultStatus, adjustment, rateKind and calculationMethod, which OnKindChanged reads
        // later. strName, intCount and dclAmount are not used afterwards.
        appDataService.ReadRecordDetails(categoryLookUp.EditValue.ToString(), out strName, out strNote, out strStatus, out strDiscountType, out strCustomer, out intCount, out dclAmount, out defaultStatus, out adjustment, out rateKind, out calculationMethod);

        statusCombo.EditValue = strStatus;
        memoEdit.Text = strNote;
        discountTypeCombo.EditValue = strDiscountType;

        // customerName is copied into the second lookup only when AppSettings.FillLinkedLookup is
        // true.
        if (AppSettings.FillLinkedLookup.Equals(true))
        {
            categoryLookUp2.EditValue = strCustomer;
        }

        // OnKindChanged is called directly only when the combo's EditValue is non-null and matches
        // strDiscountType after the assignment above.
        if (discountTypeCombo.EditValue != null && discountTypeCombo.EditValue.ToString().Equals(strDiscountType))
        {
            OnKindChanged(null, null);
        }

        // ResolveValue receives the trimmed category code.
        ResolveValue(categoryLookUp.EditValue.ToString().Trim());
        ResetViewMode();
    }

    private void OnQuantityValidated(object sender, EventArgs e)
    {
        // A rate of zero or below is replaced with 1 before the lines are recalculated.
        if (Convert.ToDecimal(rateEdit.EditValue) <= 0)
        {
            rateEdit.EditValue = new decimal(1);
        }
        RecalculateLines();
        ResetViewMode();
    }

    private void OnValueEdited(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnCostEdited(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnMarginChanged(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnNoteChanged(object sender, EventArgs e)
    {
        ResetViewMode();
    }

    private void OnFormKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            // Return sends the keystrokes stored in StringTable. This happens before the switch
            // and does not mark the event handled.
            SendKeys.Send(StringTable.ains(1114684991));
        }

        // Each shortcut that calls a handler first checks a button's Enabled state, so a disabled
        // button also disables its key.
        switch (e.KeyCode)
        {
            case Keys.F9:
                // F9 calls OnUnlockClick, guarded by deleteButton.Enabled.
                if (deleteButton.Enabled)
                {
                    OnUnlockClick(null, null);
                }
                break;
            case Keys.F11:
                e.Handled = true;
                // F11 moves focus to noteEdit even when addLineButton is disabled and OnPrintClick
                // is skipped.
                noteEdit.Focus();
                if (addLineButton.Enabled)
                {
                    OnPrintClick(null, null);
                }
                break;
            case Keys.F12:
                e.Handled = true;
                if (previewButton.Enabled)
                {
                    OnDeleteDocumentClick(null, null);
                }
                break;
            case Keys.P:
                // Ctrl+P goes through OnSaveRequested, which opens the print flow in
                // OpenDocumentDetail.
                if (e.Control && editButton.Enabled)
                {
                    OnSaveRequested(null, null);
                }
                break;
            case Keys.End:
                // Ctrl+End closes the form, while a plain End focuses percentEdit when it is
                // enabled.
                if (e.Control)
                {
                    OnCloseClick(null, null);
                }
                else if (percentEdit.Enabled)
                {
                    percentEdit.Focus();
                }
                break;
            case Keys.PageDown:
                // PageDown toggles focus between the grid and noteEdit.
                if (!invoiceGrid.Focused)
                {
                    invoiceGrid.Focus();
                }
                else
                {
                    noteEdit.Focus();
                }
                break;
            case Keys.PageUp:
                codeEdit.Focus();
                break;
        }
    }

    private void OnGridKeyDown(object sender, KeyEventArgs e)
    {
        // In the grid, Delete removes a row and stops. Every other key falls through to the form's
        // shortcut handling.
        if (e.KeyCode == Keys.Delete)
        {
            OnDeleteRowClick(null, null);
            return;
        }
        OnFormKeyDown(sender, e);
    }

    private void OnMenuCommand01(object sender, EventArgs e)
    {
        // Each OnMenuCommand handler pushes a fixed text to the status area through
        // ValueConverter.ShowStatus, and several handlers share the same text.
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void OnMenuCommand02(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void OnMenuCommand03(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void OnMenuCommand04(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }

    private void OnMenuCommand05(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }

    private void OnMenuCommand06(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void OnMenuCommand07(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText26);
        // OnMenuCommand07 and OnMenuCommand11 also turn KeyPreview off, and OnKeyPreviewEnabled
        // and OnFormShown turn it back on. While it is off, the form does not see key events aimed
        // at child controls first.
        KeyPreview = false;
    }

    private void OnKeyPreviewEnabled(object sender, EventArgs e)
    {
        KeyPreview = true;
    }

    private void OnMenuCommand08(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }

    private void OnMenuCommand09(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText28);
    }

    private void OnMenuCommand10(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText29);
    }

    private void OnMenuCommand11(object sender, EventArgs e)
    {
        KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    private void OnMenuCommand12(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OnMenuCommand13(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }

    private void OnMenuCommand14(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }

    private void OnMenuCommand15(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        // OnMenuCommand15 also forwards to OnAmountChanged2 with its own sender and arguments.
        OnAmountChanged2(sender, e);
    }

    private void OnMenuCommand16(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OnMenuCommand17(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnMenuCommand18(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }

    private void OnMenuCommand19(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnMenuCommand20(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnMenuCommand21(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnMenuCommand22(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnMenuCommand23(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    private void OnMenuCommand24(object sender, EventArgs e)
    {
        // OnMenuCommand24 to OnMenuCommand28 clear the status text with an empty string.
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnMenuCommand25(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnMenuCommand26(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnMenuCommand27(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnMenuCommand28(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void OnMenuCommand29(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void OnMenuCommand30(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }

    private void OnMenuCommand31(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText46);
    }

    private void OnMenuCommand32(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText47);
    }

    private void OnMenuCommand33(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnMenuCommand34(object sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void OnEditGroupCode(object sender, EventArgs e)
    {
        // Each OnEdit*Code handler opens LookupForm with a StringTable key and the current
        // setting. The new value is stored only when the result is 1, so a cancelled lookup leaves
        // the setting as it was.
        LookupForm frmMct = new LookupForm(StringTable.ains(1115436008), setting1);
        if (frmMct.ShowAndGetResult() == 1)
        {
            setting1 = frmMct.GetSelectedValue();
            ResetViewMode();
        }
    }

    private void OnEditCategoryCode(object sender, EventArgs e)
    {
        LookupForm frmMct = new LookupForm(StringTable.ains(1115387992), setting2);
        if (frmMct.ShowAndGetResult() == 1)
        {
            setting2 = frmMct.GetSelectedValue();
            ResetViewMode();
        }
    }

    private void OnEditRegionCode(object sender, EventArgs e)
    {
        LookupForm frmMct = new LookupForm(StringTable.ains(1115388019), setting3);
        if (frmMct.ShowAndGetResult() == 1)
        {
            setting3 = frmMct.GetSelectedValue();
            ResetViewMode();
        }
    }

    private void OnEditWarehouseCode(object sender, EventArgs e)
    {
        LookupForm frmMct = new LookupForm(StringTable.ains(1115463993), setting4);
        // The warehouse lookup is also filtered by the role label before it is shown. setting4 is
        // written by OnTaxTypeChanged as well.
        frmMct.SetFilterValue(UiHelper.GetRoleLabel());
        if (frmMct.ShowAndGetResult() == 1)
        {
            setting4 = frmMct.GetSelectedValue();
            ResetViewMode();
        }
    }

    private void OnEditCostCentreCode(object sender, EventArgs e)
    {
        // setting6 is also written by GetInvoiceInfo in OnTaxTypeChanged, so whichever of the two
        // runs last wins.
        LookupForm frmMct = new LookupForm(StringTable.ains(1115464148), setting6);
        if (frmMct.ShowAndGetResult() == 1)
        {
            setting6 = frmMct.GetSelectedValue();
            ResetViewMode();
        }
    }

    private void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        UpdateSummary();
    }

    private void OnInvalidRow(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
    {
        // NoAction stops the grid from showing its own error for an invalid row.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void OnFormShown(object sender, EventArgs e)
    {
        KeyPreview = true;

        // hasChanges2 defers one summary refresh until the form is shown. The flag is cleared
        // after the refresh, so it runs once for each time the flag is set.
        if (hasChanges2)
        {
            UpdateSummary();
            hasChanges2 = false;
        }
    }

    private void OnPickCustomer(object sender, EventArgs e)
    {
        SelectionDialog2 frmAcn = new SelectionDialog2();
        if (frmAcn.ShowAndGetResult() == 1)
        {
            // Follows the same pattern as OnPickProduct: the lookup's list is set up before the
            // code is assigned, and a non-accepting result clears the lookup.
            appDataService.SetupLookUpFiltered(categoryLookUp2, StringTable.ains(1114840329));
            categoryLookUp2.EditValue = frmAcn.GetSelectedCode();

            ResetViewMode();
        }
        else
        {
            categoryLookUp2.EditValue = string.Empty;
        }
    }

    private void OnCustomerChanged(object sender, EventArgs e)
    {
        // customerName is set before RecalculateFromServer runs, and the EditValue must be
        // non-null for ToString.
        customerName = categoryLookUp2.EditValue.ToString();
        RecalculateFromServer();

        ResetViewMode();
    }

    private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
    }

    private void OnPlaceholderTwo(object sender, EventArgs e)
    {
    }

    private void OnSaveLine(object sender, EventArgs e)
    {
        decimal dclQty = Convert.ToDecimal(balanceEdit.EditValue);

        // Checks run in order: a category must be chosen, then the quantity from balanceEdit must
        // be above zero.
        if (categoryLookUp.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115441856), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            categoryLookUp.Focus();
            return;
        }

        if (dclQty <= 0)
        {
            MessageBox.Show(StringTable.ains(1115441890), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        InvoiceSaver frmM = null;

        // When scheduleTable is null, a fresh InvoiceSaver is built. Otherwise the existing table
        // is handed over together with a StringTable value.
        if (scheduleTable == null)
        {
            frmM = new InvoiceSaver(editMode, entryCode, keyText6);
        }
        else
        {
            frmM = new InvoiceSaver(scheduleTable, StringTable.ains(1115476076), editMode, entryCode, keyText6);
        }

        frmM.SetCode(customerEdit.EditValue.ToString().Trim());
        frmM.SetAccount(categoryLookUp.EditValue.ToString());
        frmM.SetTaxCode(statusCombo.Text);
        frmM.SetAmount(Convert.ToDecimal(balanceEdit.EditValue));
        frmM.SetNote(codeEdit.Text.Trim());

        int intAsndRt = frmM.ShowAndGetResult();

        // Results 1 and 3 both keep the returned table. Result 3 also re-enables addButton,
        // unlocks the category, rate and status fields and resets pendingAmount to 0. Any other
        // result leaves scheduleTable unchanged.
        if (intAsndRt == 1)
        {
            scheduleTable = frmM.GetDetailTable();
            ResetViewMode();
        }
        else if (intAsndRt == 3)
        {
            scheduleTable = frmM.GetDetailTable();
            ResetViewMode();

            addButton.Enabled = true;

            categoryLookUp.Properties.ReadOnly = false;
            rateEdit.Properties.ReadOnly = false;
            statusCombo.Properties.ReadOnly = false;

            pendingAmount = 0;
        }
    }

    private void OnEditDetails(object sender, EventArgs e)
    {
        ContactEditorForm fze = new ContactEditorForm();
        // akok, akol and akom are each called twice, with a string and then with an amount,
        // so they are overloads that set different fields.
        fze.akon(setting7);
        // The form's fields are copied into the editor before it is shown and copied back only
        // when the result is 1.
        fze.SetCode(customerName);
        fze.akok(contactName);
        fze.akol(contactPhone);
        fze.akom(contactEmail);
        fze.akoj(baseAmount);
        fze.akok(discountAmount);
        fze.akol(level3Amount);
        fze.akom(balanceAmount);
        if (fze.ShowAndGetResult() == 1)
        {
            setting7 = fze.akon();
            customerName = fze.GetCode();
            contactName = fze.akok();
            contactPhone = fze.akol();
            contactEmail = fze.akom();
            baseAmount = fze.avwq();
            discountAmount = fze.avwt();
            level3Amount = fze.avwv();
            balanceAmount = fze.avww();
            // The returned customer name goes into the second lookup and then drives
            // RecalculateFromServer.
            categoryLookUp2.EditValue = customerName;
            RecalculateFromServer();

            ResetViewMode();
        }
    }

    private void OnDiscountFromPercent(object sender, EventArgs e)
    {
        // Reuses the percent handler, which reads only the editors and ignores its arguments.
        OnPercentChanged(null, null);
    }

    private void OnEditNote(object sender, EventArgs e)
    {
        ChoiceDialog frmBase = new ChoiceDialog(false);
        frmBase.SetSelectedValue(statusText);
        frmBase.SetNote(setting9);
        // The dialog is shown with its options disabled, so only the selected value and the note
        // are edited.
        frmBase.SetOptionsEnabled(false);
        if (frmBase.ShowAndGetResult() == 1)
        {
            statusText = frmBase.GetSelectedValue();
            setting9 = frmBase.GetNote();
            // UpdateSummary runs before ResetViewMode, as in OnCalculationRefresh.
            UpdateSummary();

            ResetViewMode();
        }
    }

    private void OnOpenHistory(object sender, EventArgs e)
    {
        int intRow = -1;
        string strCode = string.Empty;

        try
        {
            // With no selected row, GetSelectedRows()[0] throws. A null cell value makes ToString
            // throw. Both exceptions are swallowed, strCode stays empty and the handler returns
            // before any dialog opens.
            intRow = gridView.GetSelectedRows()[0];
            strCode = gridView.GetRowCellValue(intRow, StringTable.ains(1114663675)).ToString();
        }
        catch (Exception)
        {
        }

        if (strCode.Equals(string.Empty))
        {
            return;
        }

        DetailForm2 frmDtl = new DetailForm2(strCode);
        frmDtl.ShowDialog();
    }

    private void OnSpinHandledA(object sender, SpinEventArgs e)
    {
        // Marking the spin handled stops the editor from changing its value in response to it. The
        // other three spin handlers do the same.
        e.Handled = true;
    }

    private void OnSpinHandledB(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnSpinHandledC(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnSpinHandledD(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Setting Allow to false suppresses the grid's popup menu.
        e.Allow = false;
    }

    private void OnResizeSidePanel(object sender, EventArgs e)
    {
        try
        {
            // For example, a width of 1000, a left of 300 and a panel width of 200 give 1000 - 300
            // - 200 - 10 = 490. Any exception from the resize is swallowed.
            memoEdit.Width = Width - memoEdit.Left - filterPanel.Width - 10;
        }
        catch (Exception)
        {
        }
    }

    private void OnAddItemFromPicker(object sender, EventArgs e)
    {
        DataTable dtb = (DataTable)invoiceGrid.DataSource;

        // Adding is refused in VIEW mode, and then refused again if the grid already holds rows.
        if (itemEntryMode == ValueConverter.ViewMode.VIEW)
        {
            MessageBox.Show(StringTable.ains(1115460407), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (dtb.Rows.Count > 0)
        {
            MessageBox.Show(StringTable.ains(1115459651), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        ChildForm frmP = new ChildForm(string.Empty);

        if (frmP.ShowAndGetResult() == 1)
        {
            // Four values from ChildForm fill the header fields. This handler does not call
            // ResetViewMode.
            customerEdit.EditValue = frmP.auiz();
            categoryLookUp.EditValue = frmP.aujb();
            categoryLookUp2.EditValue = frmP.asw();
            discountTypeCombo.EditValue = frmP.asx();
        }
    }

    private void OnLookupItemCode(object sender, EventArgs e)
    {
        // A customer code in customerEdit is required before the editor dialog opens.
        if (customerEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115476069), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        CustomerEditorDialog frmSR = new CustomerEditorDialog(customerEdit.Text, entryCode);
        if (frmSR.ShowAndGetResult() == 1)
        {
            AddLineFromCode(frmSR.GetCode(), frmSR.GetAccount());
        }
    }

    private void AddLineFromCode(string strPrint, string strBrcd)
    {
        DataRow dtrw;
        DataTable dts;
        int intIdx;
        int intCt;

        string strKey = string.Empty;

        intCt = 0;
        // If the code is already present in itemTable's matching column, the line is not added
        // twice.
        if (ValueConverter.FindRowIndex(itemTable, StringTable.ains(1115346733), strBrcd) > -1)
        {
            MessageBox.Show(StringTable.ains(1115459814), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        queryRunner.SetSql(StringTable.ains(1115344559));
        queryRunner.AddParameter(StringTable.ains(1114869133), strBrcd);

        dts = null;

        // A result above zero from Query is treated as failure. The method then returns before
        // UpdateSummary runs.
        if (queryRunner.Query(StringTable.ains(1114678444), ref dts, true) > 0)
        {
            return;
        }

        if (dts != null)
        {
            // Only the first row of the query result is copied.
            intIdx = 0;

            // mainRowCount is incremented for each added line and ends the key after codeEdit2 and
            // the tick count, so two lines added within one tick still get different keys.
            mainRowCount++;
            intCt = ValueConverter.GetMaxLineNumber(itemTable);
            strKey = StringTable.ains(1114678098) + codeEdit2.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + mainRowCount.ToString();

            intCt += 1;

            string strBs = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114682231)]);

            dtrw = itemTable.NewRow();
            dtrw[StringTable.ains(1114679833)] = strKey;
            dtrw[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
            dtrw[StringTable.ains(1114769599)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114769599)]);
            dtrw[StringTable.ains(1114682231)] = strBs;
            dtrw[StringTable.ains(1114698683)] = intCt;
            dtrw[StringTable.ains(1114663675)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114663675)]);
            dtrw[StringTable.ains(1114645252)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114645252)]);
            // This column and the one set at 897 start at 0 rather than being read from the query.
            dtrw[StringTable.ains(1114698715)] = 0;
            dtrw[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1115372148)]);
            dtrw[StringTable.ains(1114663655)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114663655)]);
            dtrw[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114663786)]);
            dtrw[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114760780)]);
            dtrw[StringTable.ains(1114760946)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114760946)]);
            dtrw[StringTable.ains(1114760883)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114760883)]);
            dtrw[StringTable.ains(1114761076)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114761076)]);
            dtrw[StringTable.ains(1114637804)] = 0;
            dtrw[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114760759)]);
            dtrw[StringTable.ains(1115372050)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1115372050)]);
            // The column used for the duplicate check is filled from a differently keyed source
            // column.
            dtrw[StringTable.ains(1115346733)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114644440)]);

            itemTable.Rows.Add(dtrw);
        }
        // The totals refresh runs whether or not dts came back null.
        UpdateSummary();
        dts = null;
    }

    private void CopyLinesFromSource(string strPrint, string strDeatil)
    {
        int intIdx;
        DataRow dtrhp;
        DataTable dts;
        string strDht;
        int intCt = 0;

        queryRunner.SetSql(StringTable.ains(1115441826));
        queryRunner.AddParameter(StringTable.ains(1114869133), strPrint);

        dts = null;

        if (queryRunner.Query(StringTable.ains(1114678444), ref dts, true) > 0)
        {
            return;
        }

        if (dts != null)
        {
            // One invoiceSerialTable row is built for each result row, and each one is tagged with
            // strDeatil.
            for (intIdx = 0; intIdx < dts.Rows.Count; intIdx++)
            {
                // intCt is 1-based and restarts with each call, unlike mainRowCount. The key also
                // includes strDht and the tick count.
                intCt = intIdx + 1;
                strDht = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114773296)]);

                string strBs = StringTable.ains(1114678098) + codeEdit2.Text + StringTable.ains(1114678098) + strDht + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + intCt.ToString();

                dtrhp = invoiceSerialTable.NewRow();
                dtrhp[StringTable.ains(1114679833)] = strBs;
                dtrhp[StringTable.ains(1115390203)] = strDeatil;
                dtrhp[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                dtrhp[StringTable.ains(1114769599)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114769599)]);
                // The target column is filled from a differently keyed source column.
                dtrhp[StringTable.ains(1114682231)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1115389434)]);
                dtrhp[StringTable.ains(1114663675)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114663675)]);
                dtrhp[StringTable.ains(1114773296)] = strDht;
                dtrhp[StringTable.ains(1114645252)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114645252)]);
                dtrhp[StringTable.ains(1114698715)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114698715)]);
                dtrhp[StringTable.ains(1114663655)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1114663655)]);
                dtrhp[StringTable.ains(1115389417)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1115389417)]);
                dtrhp[StringTable.ains(1115463159)] = ValueConverter.ToText(dts.Rows[intIdx][StringTable.ains(1115463159)]);
                dtrhp[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114663786)]);
                dtrhp[StringTable.ains(1114637804)] = ValueConverter.ToDecimal(dts.Rows[intIdx][StringTable.ains(1114637804)]);
                invoiceSerialTable.Rows.Add(dtrhp);
            }
        }

        // Unlike AddLineFromCode, this method does not call UpdateSummary.
        dts = null;
    }

    private void OnPlaceholderThree(object sender, EventArgs e)
    {
    }

    private void OnKindChanged(object sender, EventArgs e)
    {
        // Compares the combo's Text, not its EditValue, against two StringTable values, giving
        // three cases.
        if (discountTypeCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            approvalColumn.Visible = true;
            amountEdit.Enabled = false;
            int intSd = discountColumn.VisibleIndex;
            // Places the approval column right after the discount column, so a discount column at
            // index 3 puts approval at 4.
            approvalColumn.VisibleIndex = intSd + 1;
        }
        else if (discountTypeCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            approvalColumn.Visible = false;
            amountEdit.Enabled = true;
            if (defaultStatus.Equals(StringTable.ains(1114674298)))
            {
                // defaultStatus and adjustment come from ReadRecordDetails in OnProductSelected.
                // The price lookup also overwrites calculationMethod through its out parameter.
                amountEdit.EditValue = priceCalculator.LookupRateFromText(codeEdit2.Text, out calculationMethod);
            }
            else
            {
                amountEdit.EditValue = adjustment;
            }
        }
        else
        {
            approvalColumn.Visible = false;
            // Any other kind hides the approval column and locks the amount.
            amountEdit.Enabled = false;
        }
        // RecalculateTotals2 runs in all three cases.
        RecalculateTotals2();
    }
}
