/*
 * Keyboard shortcuts, field-entry hints, small edit dialogs and price recalculation for the
 * calculation form's item grid. Three key handlers pass keys they don't consume themselves to
 * ProcessShortcut. ProcessShortcut maps function and navigation keys to form actions, running each
 * action only while its matching button is enabled, and reports back through a ref flag that only
 * F11 clears. Most dialog handlers copy field values into a modal form, copy them back only on an
 * accepted result, and finish with ResetDraftMode. RecalculatePrices re-prices every row of the
 * grid's DataTable from the current customer, category and rate, writes back price, discounts and
 * line amount, then refreshes totals; ApplyIfTextChanged triggers it when the customer changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;

public sealed partial class CalculationForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Form-level key handler. Return first sends a key sequence taken from the string table, then
    /// falls through to the shortcut dispatch like every other key; ProcessShortcut has no Return
    /// case, so for Return only the sent sequence has an effect.
    /// </summary>
    private void HandleKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            SendKeys.Send(StringTable.Get(1114684991));
        }

        // The flag starts true and ProcessShortcut resets it to true before its switch, so only a
        // shortcut that clears it, which is F11 alone, changes what happens to e.Handled below.
        bool allowSendKeys = true;
        ProcessShortcut(e.KeyCode, e.Control, ref allowSendKeys);
        if (!allowSendKeys)
            e.Handled = allowSendKeys;
    }

    /// <summary>
    /// F3 runs SelectLookupItem only while printButton is enabled; the null sender and args show
    /// that the called handler does not depend on its event arguments.
    /// </summary>
    private void ShowSearchOnF3(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3 && printButton.Enabled)
        {
            SelectLookupItem(null, null);
        }
    }

    /// <summary>
    /// Same F3 pattern as above, but it opens the owner selection dialog and is gated on
    /// resetButton instead.
    /// </summary>
    private void ShowLookupOnF3(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.F3 && resetButton.Enabled)
        {
            OpenLookupDialog(null, null);
        }
    }

    /// <summary>
    /// Central shortcut map shared by the form, delete and search key handlers. Each action key
    /// checks the Enabled state of one button before calling that button's handler, so a shortcut
    /// is never available while its button is disabled.
    /// </summary>
    private void ProcessShortcut(Keys keyCode, bool control, ref bool allowSendKeys)
    {
        allowSendKeys = true;
        switch (keyCode)
        {
            case Keys.F9:
                if (addButton2.Enabled)
                {
                    OnNewClick(null, null);
                }
                break;
            // F11 clears the flag and moves focus to descriptionEdit before generating. The focus
            // change comes first, so the generate handler runs after any pending edit in the
            // previously focused control has been left.
            case Keys.F11:
                allowSendKeys = false;
                descriptionEdit.Focus();
                if (submitButton.Enabled)
                {
                    OnGenerateClick(null, null);
                }
                break;
            case Keys.F12:
                if (primaryActionButton.Enabled)
                {
                    OnSaveClick(null, null);
                }
                break;
            // Ctrl+P opens; a plain P falls into this case too but does nothing, so typing the
            // letter is unaffected.
            case Keys.P:
                if (control && editButton2.Enabled)
                {
                    OnOpenClick(null, null);
                }
                break;
            // Ctrl+End closes the form with no Enabled check. A plain End moves focus to
            // descriptionEdit first and then opens the record dialog through SaveCurrentRecord if
            // removeLineButton is enabled.
            case Keys.End:
                if (control)
                {
                    OnCloseClick(null, null);
                }
                else
                {
                    descriptionEdit.Focus();
                    if (removeLineButton.Enabled)
                    {
                        SaveCurrentRecord(null, null);
                    }
                }
                break;
            // PageDown toggles focus: from anywhere else it goes to the grid, and from the grid it
            // goes to ownerLookup. PageUp below always jumps to codeEdit.
            case Keys.PageDown:
                if (!itemGrid.Focused)
                {
                    itemGrid.Focus();
                }
                else
                {
                    ownerLookup.Focus();
                }
                break;
            case Keys.PageUp:
                codeEdit.Focus();
                break;
            case Keys.F8:
                if (codeEdit3.Enabled)
                    codeEdit3.Focus();
                break;
            case Keys.F5:
                if (importButton.Enabled)
                    SaveClick(null, null);
                break;
            case Keys.F6:
                if (validateButton.Enabled)
                    ImportSelected(null, null);
                break;
            case Keys.F2:
                if (approveButton2.Enabled)
                    ShowNavigator(null, null);
                break;
            case Keys.F7:
                if (editButton.Enabled)
                    EditSelectedRow(null, null);
                break;
        }
    }

    /// <summary>
    /// Delete always calls DeleteRecord, with no Enabled check here; every other key goes through
    /// the shared shortcut map.
    /// </summary>
    private void HandleDeleteKey(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            DeleteRecord(null, null);
        }
        else
        {
            bool allowSendKeys = true;
            ProcessShortcut(e.KeyCode, e.Control, ref allowSendKeys);
            if (!allowSendKeys)
                e.Handled = allowSendKeys;
        }
    }

    /// <summary>
    /// Each handler in this group passes one localized text to ValueConverter.ShowHint. Several
    /// share the same text, and a few also switch KeyPreview or start extra work.
    /// </summary>
    private void OpenPanelSv(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText20); }
    private void OpenPanelSw(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText21); }
    private void OpenPanelSxShowEditor(object sender, EventArgs e)
    {
        ValueConverter.ShowHint(UiHelper.LocalizedText22);
        // The search editor is made visible, focused and fully selected only when the configured
        // store code matches this string-table entry; for other stores only the hint changes.
        if (AppSettings.storeCode.Equals(StringTable.Get(1115021874)))
        {
            searchEdit.Visible = true;
            searchEdit.Focus();
            searchEdit.SelectAll();
        }
    }
    private void OpenPanelTy(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText49); }
    private void OpenPanelSz(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText24); }
    private void OpenPanelTa(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText25); }
    /// <summary>
    /// Turning KeyPreview off means the form no longer sees key events before the focused control,
    /// so the form-level shortcuts stop while this editor is active. EnableKeyPreview,
    /// RestoreKeyPreview and OnFormActivatedRefresh turn it back on.
    /// </summary>
    private void OpenPanelTbDisablePreview(object sender, EventArgs e)
    {
        ValueConverter.ShowHint(UiHelper.LocalizedText26);
        KeyPreview = false;
    }

    private void EnableKeyPreview(object sender, EventArgs e) { KeyPreview = true; }
    private void OpenPanelTc(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText27); }
    private void OpenPanelTd(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText28); }
    private void OpenPanelTe(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText29); }
    private void OpenPanelTiDisablePreview(object sender, EventArgs e)
    {
        KeyPreview = false;
        ValueConverter.ShowHint(UiHelper.LocalizedText33);
    }
    private void OpenPanelTp(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText40); }
    private void OpenPanelTq(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText41); }
    private void OpenPanelTr(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText42); }
    /// <summary>
    /// After showing the hint, this handler also runs EditPrice with the same sender and event
    /// args.
    /// </summary>
    private void OpenPanelTsRefresh(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText43); EditPrice(sender, e); }
    private void OpenPanelTu(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText45); }
    private void OpenPanelTx(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText48); }
    private void OpenPanelTt(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText44); }
    private void OpenPanelTz(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText50); }
    private void OpenPanelTzFirst(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText50); }
    private void OpenPanelTzSecond(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText50); }
    private void OpenPanelTzThird(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText50); }
    private void OpenPanelTzFourth(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText50); }
    private void OpenBlankPanelA(object sender, EventArgs e) { ValueConverter.ShowHint(string.Empty); }
    private void OpenBlankPanelB(object sender, EventArgs e) { ValueConverter.ShowHint(string.Empty); }
    private void OpenBlankPanelC(object sender, EventArgs e) { ValueConverter.ShowHint(string.Empty); }
    private void OpenBlankPanelD(object sender, EventArgs e) { ValueConverter.ShowHint(string.Empty); }
    private void OpenBlankPanelE(object sender, EventArgs e) { ValueConverter.ShowHint(string.Empty); }
    private void OpenPanelTpAlt(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText40); }
    private void OpenPanelTcAlt(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText27); }
    private void DisableKeyPreviewOpenPanelTb(object sender, EventArgs e) { KeyPreview = false; ValueConverter.ShowHint(UiHelper.LocalizedText26); }
    private void RestoreKeyPreview(object sender, EventArgs e) { KeyPreview = true; }
    private void OpenPanelSy(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText23); }
    private void OpenPanelUe(object sender, EventArgs e) { ValueConverter.ShowHint(UiHelper.LocalizedText55); }
    /// <summary>
    /// The five Edit…Field handlers share one pattern. Each opens LookupForm with a string-table
    /// key and the current code value, and only a result of 1 stores the selected value and calls
    /// ResetDraftMode. Any other result leaves the field untouched.
    /// </summary>
    private void EditCiuField(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115436008), groupCode);
        if (lookup.ShowAndGetResult() == 1)
        {
            groupCode = lookup.GetSelectedValue();
            ResetDraftMode();
        }
    }

    private void EditCivField(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115387992), typeCode);
        if (lookup.ShowAndGetResult() == 1)
        {
            typeCode = lookup.GetSelectedValue();
            ResetDraftMode();
        }
    }

    private void EditCiwField(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115388019), classCode);
        if (lookup.ShowAndGetResult() == 1)
        {
            classCode = lookup.GetSelectedValue();
            ResetDraftMode();
        }
    }

    private void EditCixField(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115463993), periodCode);
        if (lookup.ShowAndGetResult() == 1)
        {
            periodCode = lookup.GetSelectedValue();
            ResetDraftMode();
        }
    }

    private void EditCiyField(object sender, EventArgs e)
    {
        LookupForm lookup = new LookupForm(StringTable.Get(1115464148), ratePeriod);
        if (lookup.ShowAndGetResult() == 1)
        {
            ratePeriod = lookup.GetSelectedValue();
            ResetDraftMode();
        }
    }

    /// <summary>
    /// Recalculate runs first so percentEdit holds the fresh total before it is read. The format
    /// string is a table entry followed by the decimal count; with amountDecimal 2, the digit "2"
    /// is appended.
    /// </summary>
    private void UpdateTotalDisplay(object sender, RowObjectEventArgs e)
    {
        Recalculate();
        decimal totalValue = Convert.ToDecimal(percentEdit.EditValue);
        AuditLog.Notify(StringTable.Get(1115444525), totalValue.ToString(StringTable.Get(1114674954) + AppSettings.amountDecimal.ToString()));
    }

    /// <summary>
    /// NoAction tells the grid to show no message for a row that fails validation.
    /// </summary>
    private void SuppressInvalidRowError(object sender, InvalidRowExceptionEventArgs e)
    {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void HandleEmptyKeyDown(object sender, KeyEventArgs e) { }

    /// <summary>
    /// Every activation turns KeyPreview back on, undoing any panel handler that switched it off. A
    /// pending line-table change triggers one Recalculate, and the flag is then cleared so later
    /// activations skip it.
    /// </summary>
    private void OnFormActivatedRefresh(object sender, EventArgs e)
    {
        KeyPreview = true;
        if (lineTableChanged)
        {
            Recalculate();
            lineTableChanged = false;
        }
    }

    /// <summary>
    /// The lookup is bound with a filtered data source before the chosen value is assigned, and
    /// ResetDraftMode follows only on result 1.
    /// </summary>
    private void OpenLookupDialog(object sender, EventArgs e)
    {
        SelectionDialog2 dialog = new SelectionDialog2();
        if (dialog.ShowAndGetResult() == 1)
        {
            binder.SetupLookUpFiltered(ownerLookup, StringTable.Get(1114840329));
            ownerLookup.EditValue = dialog.GetSelectedValue();
            ResetDraftMode();
        }
    }

    /// <summary>
    /// The lookup's current value becomes savedKey before LoadAdjustments runs, so adjustments are
    /// loaded for the newly selected key.
    /// </summary>
    private void OnLookupValueChanged(object sender, EventArgs e)
    {
        savedKey = ownerLookup.EditValue.ToString();
        LoadAdjustments();
        ResetDraftMode();
    }

    private void OnTabPageChanged(object sender, TabPageChangedEventArgs e) { ApplyTabLayout(); }

    /// <summary>
    /// Runs only when the permission check for this string-table key at Edit level succeeds. The
    /// nine contact and pricing fields are copied into the editor, and all nine are copied back
    /// only on result 1.
    /// </summary>
    private void EditRecordDialog(object sender, EventArgs e)
    {
        if (accessChecker.HasPermission(StringTable.Get(1115434775), PermissionChecker.AccessLevel.Edit, true))
        {
            ContactEditorForm editor = new ContactEditorForm();
            editor.SetContactId(contactId);
            editor.SetKey(savedKey);
            editor.SetName(savedName);
            editor.SetGroup(savedGroup);
            editor.SetRegion(savedRegion);
            editor.SetUnitCost(unitCost);
            editor.SetUnitPrice(unitPrice);
            editor.SetMarkup(markupValue);
            editor.SetTax(taxValue);
            if (editor.ShowAndGetResult() == 1)
            {
                contactId = editor.GetContactId();
                savedKey = editor.GetKey();
                savedName = editor.GetName();
                savedGroup = editor.GetGroup();
                savedRegion = editor.GetRegion();
                unitCost = editor.GetUnitCost();
                unitPrice = editor.GetUnitPrice();
                markupValue = editor.GetMarkup();
                taxValue = editor.GetTax();
                // The lookup is moved to the possibly changed key, and adjustments are reloaded
                // before the draft is reset, as in OnLookupValueChanged.
                ownerLookup.EditValue = savedKey;
                LoadAdjustments();
                ResetDraftMode();
            }
        }
    }

    /// <summary>
    /// Stretches percentEdit to 5 pixels short of rightPanel's right edge, and totalEdit takes the
    /// same width. For example, panel width 300 and Left 120 give 175. Any exception during this
    /// sizing is ignored.
    /// </summary>
    private void ResizeLayoutControls(object sender, EventArgs e)
    {
        try
        {
            percentEdit.Width = rightPanel.Width - percentEdit.Left - 5;
            totalEdit.Width = percentEdit.Width;
        }
        catch { }
    }

    /// <summary>
    /// Opens the document dialog for the current total. The total is rounded to amountDecimal
    /// places with Math.Round's default to-even rule, so 12.345 at 2 places becomes 12.34.
    /// </summary>
    private void SaveCurrentRecord(object sender, EventArgs e)
    {
        decimal qty;
        qty = default(decimal);
        qty = Convert.ToDecimal(percentEdit.EditValue);
        qty = Math.Round(qty, AppSettings.amountDecimal);
        string message = string.Empty;
        // A failed start-date check returns without any message from this method.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, true, out message))
        {
            return;
        }

        // A zero or negative total, after rounding, shows an information box and stops before the
        // dialog opens.
        if (qty <= 0)
        {
            MessageBox.Show(StringTable.Get(1115435939), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        DocumentData document = new DocumentData();

        document.SetModule(auditModule);
        document.SetAmount1(amount1);
        document.SetAmount2(amount2);
        document.SetAmount3(amount3);
        document.SetAmount4(amount4);
        document.SetAmount5(amount5);
        document.SetAmount6(amount6);
        document.SetTotal(qty);
        document.SetChargeValue1(chargeValue1);
        document.SetChargeValue2(chargeValue2);
        document.SetChargeValue3(chargeValue3);
        document.SetChargeBase1(chargeBase1);
        document.SetChargeBase2(chargeBase2);
        document.SetChargeBase3(chargeBase3);
        document.SetExtraCode1(extraCode1);
        document.SetRatePeriod(ratePeriod);
        document.SetExtraCode2(extraCode2);
        document.SetExtraCode3(extraCode3);
        document.SetPeriodCode(periodCode);
        document.SetExtraCode4(extraCode4);
        document.SetSecondaryCode(codeEdit2.EditValue.ToString());
        document.SetSubjectCode(subjectCode);
        document.SetCodeText(codeEdit.Text.Trim());
        // A null customer value makes ToString throw; the catch leaves the customer unset on the
        // dialog and continues.
        try
        {
            document.SetCustomer(customerLookup.EditValue.ToString());
        }
        catch { }
        document.SetOwner(this);
        document.SetDate(dateEdit.DateTime);
        document.SetDueDate(dueDate);
        document.SetNote1(note1);
        document.SetNote2(note2);
        document.SetNote4(note4);
        document.SetNote3(note3);
        document.DateMode = dateMode;
        document.ReferenceValue = referenceValue;
        // The dialog result drives three outcomes: 1 returns with no changes, 2 copies the edited
        // values back, and 3 starts a new record. Any other value falls through and does nothing.
        int rst = document.ShowAndGetResult();
        if (rst == 1)
        {
            return;
        }
        else if (rst == 2)
        {
            amount1 = document.GetAmount1();
            amount2 = document.GetAmount2();
            amount3 = document.GetAmount3();
            amount4 = document.GetAmount4();
            amount5 = document.GetAmount5();
            amount6 = document.GetAmount6();
            // totalAmount is always the plain sum of the six amounts. For example, 10, 0, 5, 0, 0
            // and 2.5 give 17.5.
            totalAmount = amount1 + amount2 + amount3 + amount4 + amount5 + amount6;
            // chargeValue3 and note4 are read back on result 2 together with the other values.
            chargeValue1 = document.GetChargeValue1();
            chargeValue2 = document.GetChargeValue2();
            chargeValue3 = document.GetChargeValue3();
            chargeBase1 = document.GetChargeBase1();
            chargeBase2 = document.GetChargeBase2();
            chargeBase3 = document.GetChargeBase3();
            ratePeriod = document.GetRatePeriod();
            extraCode1 = document.GetExtraCode1();
            extraCode2 = document.GetExtraCode2();
            extraCode3 = document.GetExtraCode3();
            periodCode = document.GetPeriodCode();
            extraCode4 = document.GetExtraCode4();
            customerLookup.EditValue = document.GetCustomer();
            dueDate = document.GetDueDate();
            note3 = document.GetNote3();
            note1 = document.GetNote1();
            note2 = document.GetNote2();
            note4 = document.GetNote4();
            // After the values are copied back, the draft is reset and isModified is set, so the
            // form treats the record as changed.
            ResetDraftMode();
            isModified = true;
            return;
        }
        else if (rst == 3)
        {
            OnNewClick(null, null);
            return;
        }
    }

    /// <summary>
    /// Loads header values from a document and adds the amount line. Footer refresh and printing
    /// happen only when SaveRecord returns 0, and that result is returned to the caller.
    /// </summary>
    public int LoadFromDocument(DocumentData objMaster, bool printInvoice)
    {
        amount1 = objMaster.GetAmount1();
        amount2 = objMaster.GetAmount2();
        amount3 = objMaster.GetAmount3();
        amount4 = objMaster.GetAmount4();
        amount5 = objMaster.GetAmount5();
        amount6 = objMaster.GetAmount6();
        totalAmount = amount1 + amount2 + amount3 + amount4 + amount5 + amount6;
        chargeValue1 = objMaster.GetChargeValue1();
        chargeValue2 = objMaster.GetChargeValue2();
        chargeValue3 = objMaster.GetChargeValue3();
        chargeBase1 = objMaster.GetChargeBase1();
        chargeBase2 = objMaster.GetChargeBase2();
        chargeBase3 = objMaster.GetChargeBase3();
        extraCode1 = objMaster.GetExtraCode1();
        ratePeriod = objMaster.GetRatePeriod();
        extraCode2 = objMaster.GetExtraCode2();
        extraCode3 = objMaster.GetExtraCode3();
        periodCode = objMaster.GetPeriodCode();
        extraCode4 = objMaster.GetExtraCode4();
        dueDate = objMaster.GetDueDate();
        customerLookup.EditValue = objMaster.GetCustomer();
        note1 = objMaster.GetNote1();
        // An empty or null first note is replaced with a default text from the string table.
        if (string.IsNullOrEmpty(note1))
        {
            note1 = StringTable.Get(1114669486);
        }

        note2 = objMaster.GetNote2();
        note4 = objMaster.GetNote4();
        note3 = objMaster.GetNote3();
        ResetDraftMode();
        isModified = true;
        // The wait form covers only the SaveRecord call; it is closed before the footer and
        // printing decisions are made.
        ValueConverter.ShowWaitForm();
        string sErrorMsg = string.Empty;
        int nResult = SaveRecord(true, false, out sErrorMsg);
        ValueConverter.CloseWaitForm();
        // The footer is shown after a successful save if showInv is off. With showInv on, it is
        // shown only when amount1 is nonzero: an amount1 of 0 skips it, while 5 shows it. Printing
        // also depends only on a zero save result.
        if (nResult == 0)
        {
            if (AppSettings.showInv)
            {
                if (amount1 != 0)
                {
                    FooterProvider.os_show(false);
                }
            }
            else
            {
                FooterProvider.os_show(false);
            }
            if (printInvoice)
            {
                OpenDocument();
            }
        }
        return nResult;
    }

    /// <summary>
    /// In this handler Return never reaches ProcessShortcut. With an empty trimmed code, focus
    /// moves to quantityEdit with its text selected. Otherwise the entry is saved through
    /// SaveEntry.
    /// </summary>
    private void HandleSearchKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            if (codeEdit3.Text.Trim().Equals(string.Empty))
            {
                quantityEdit.Focus();
                quantityEdit.SelectAll();
                return;
            }
            SaveEntry();
            return;
        }
        bool allowSendKeys = true;
        ProcessShortcut(e.KeyCode, e.Control, ref allowSendKeys);
        // As in the other key handlers, Handled is set to false only when a shortcut cleared the
        // flag, so no key is swallowed here.
        if (!allowSendKeys)
            e.Handled = allowSendKeys;
    }

    /// <summary>
    /// If the amount can't be converted, it stays 0. The amount path runs only when batchId is
    /// non-empty and the amount is positive; every other case, including a failed conversion, takes
    /// the percent path.
    /// </summary>
    private void CheckPendingAmount(object sender, EventArgs e)
    {
        decimal amount;
        amount = default(decimal);
        try
        {
            amount = Convert.ToDecimal(amountEdit2.EditValue);
        }
        catch
        {
        }
        if (!string.IsNullOrEmpty(batchId) && amount > 0)
        {
            OnAmountChanged(null, null);
        }
        else
        {
            OnPercentChanged(null, null);
        }
    }

    /// <summary>
    /// The choice dialog is seeded with regimeCode and remarkText. On result 1 both are stored and
    /// Recalculate runs before ResetDraftMode, so totals reflect the new regime before the draft is
    /// reset.
    /// </summary>
    private void EditRemarksDialog(object sender, EventArgs e)
    {
        ChoiceDialog dialog = new ChoiceDialog(true);
        dialog.SetSelectedValue(regimeCode);
        dialog.SetNote(remarkText);
        if (dialog.ShowAndGetResult() == 1)
        {
            regimeCode = dialog.GetSelectedValue();
            remarkText = dialog.GetNote();
            Recalculate();
            ResetDraftMode();
        }
    }

    private void OpenSelectedRowDetail(object sender, EventArgs e)
    {
        int selectedRow = -1;
        string pid = string.Empty;
        // With no selected row, indexing the empty array throws, and a null cell makes ToString
        // throw. In both cases the catch leaves pid empty and the method returns without opening
        // the detail form.
        try
        {
            selectedRow = gridView.GetSelectedRows()[0];
            pid = gridView.GetRowCellValue(selectedRow, StringTable.Get(1114663675)).ToString();
        }
        catch (Exception)
        { }
        if (pid.Equals(string.Empty))
        {
            return;
        }
        DetailForm2 detail = new DetailForm2(pid);
        detail.ShowDialog();
    }

    /// <summary>
    /// Focuses codeEdit3 only the first time this handler runs while searchFocused is false. Once
    /// the flag is set here, later calls do nothing.
    /// </summary>
    private void FocusSearchOnce(object sender, EventArgs e)
    {
        if (!searchFocused)
        {
            codeEdit3.Focus();
            searchFocused = true;
        }
    }

    /// <summary>
    /// The four spin handlers mark every spin event as handled, so the arrow and page keys or
    /// buttons never step the editor's value.
    /// </summary>
    private void SuppressSpinUp(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void SuppressSpinDown(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void SuppressSpinPageUp(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }
    private void SuppressSpinPageDown(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// Re-prices every grid row. When amountMode matches this string-table entry, the user is asked
    /// first and answering No stops everything; under any other mode no question is asked.
    /// </summary>
    private void RecalculatePrices()
    {
        if (AppSettings.amountMode.Equals(StringTable.Get(1114680445)) && MessageBox.Show(StringTable.Get(1115387907), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
        {
            return;
        }

        string itemCode;
        decimal price;
        string unitCode;
        decimal quantity, discount1;
        string priceType, priceLevel;
        decimal discount2, discount3, discount4;
        // A grid with no DataTable bound ends the method before anything changes, including the
        // final Recalculate.
        DataTable table = (DataTable)itemGrid.DataSource;
        if (table == null)
        {
            return;
        }
        quantity = default(decimal);
        price = default(decimal);
        discount1 = default(decimal);
        discount2 = default(decimal);
        discount3 = default(decimal);
        discount4 = default(decimal);
        decimal lineAmount;
        lineAmount = default(decimal);
        itemCode = string.Empty;
        string programCode, limitCodes, errorCodes, checkMessage;
        bool belowLimit, hasError;
        string errorMessage;
        decimal priceBeforeTax, maxDiscount;
        string rateType = string.Empty;
        unitCode = string.Empty;
        priceType = string.Empty;
        string unitInfo1 = string.Empty;
        string unitInfo2 = string.Empty;
        string unitInfo3 = string.Empty;
        string unitInfo4 = string.Empty;
        priceLevel = string.Empty;
        programCode = string.Empty;
        // Reads customer-level fee details with an empty item code. The rate type returned here
        // picks one of the two row loops below.
        binder.GetFeeDetails(customerLookup.EditValue.ToString(), itemCode, out rateType, out discount1, out discount2, out discount3, out discount4);
        programCode = programEdit.EditValue.ToString().Trim().ToUpper();

        // In this branch, amountEdit receives the customer-level discount1. Each row then resets
        // its four discounts to zero, so rows get discounts only from ApplyRateRules or the
        // full-discount case, never from this first lookup.
        if (rateType.Equals(StringTable.Get(1114840527)))
        {
            amountEdit.EditValue = new decimal(0);
            amountEdit.EditValue = discount1;
            belowLimit = false;
            hasError = false;
            limitCodes = string.Empty;
            errorCodes = string.Empty;
            errorMessage = string.Empty;

            foreach (DataRow row in table.Rows)
            {
                itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                price = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                priceLevel = ValueConverter.ToText(row[StringTable.Get(1114769751)]);
                priceType = ValueConverter.ToText(row[StringTable.Get(1115444413)]);
                discount1 = default(decimal);
                discount2 = default(decimal);
                discount3 = default(decimal);
                discount4 = default(decimal);
                priceCalculator.GetUnitInfo(itemCode, unitCode, out unitInfo3, out unitInfo4, out unitInfo1, out unitInfo2);
                // In bulk edit, the price is fetched with the configured priceMode value when it
                // matches one of four string-table codes. If it matches none, the row keeps the
                // price it already had. Outside bulk edit, the row's own price level is used when
                // present.
                if (isBulkEdit)
                {
                    if (AppSettings.priceMode.Equals(StringTable.Get(1114666542)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114666542));
                    }
                    else if (AppSettings.priceMode.Equals(StringTable.Get(1114674986)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114674986));
                    }
                    else if (AppSettings.priceMode.Equals(StringTable.Get(1114675074)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675074));
                    }
                    else if (AppSettings.priceMode.Equals(StringTable.Get(1114675122)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675122));
                    }
                }
                else if (priceLevel.Equals(string.Empty))
                {
                    price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                }
                else
                {
                    price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), priceLevel);
                }

                // In this branch, the price is rounded only for this price type, just before
                // ApplyRateRules adjusts the discounts. The other type sets a full first discount
                // of 100 and leaves the price unrounded.
                if (priceType == StringTable.Get(1114674954))
                {
                    price = Math.Round(price, AppSettings.amountDecimal);
                    binder.ApplyRateRules(itemCode, accountCode, unitCode, GetEntryDate(), price, ref discount1, ref discount2, ref discount3, ref discount4, programCode);
                }
                else if (priceType == StringTable.Get(1114675194))
                {
                    discount1 = new decimal(100);
                }

                // When discount checking is enabled, each row whose threshold message is non-empty
                // adds its code to the error list. Only the last row's message text is kept. Rows
                // whose pre-tax price is also at or below the limit are listed a second time in
                // the limit list.
                if (AppSettings.discountCheckMode.Equals(StringTable.Get(1114680445)))
                {
                    priceBeforeTax = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                    maxDiscount = priceCalculator.GetMaxDiscount(itemCode, unitCode, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                    checkMessage = binder.GetThresholdMessage(priceBeforeTax, maxDiscount, false);
                    if (checkMessage != null && checkMessage != string.Empty)
                    {
                        hasError = true;
                        errorMessage = checkMessage;
                        errorCodes = errorCodes + StringTable.Get(1115435910) + itemCode + StringTable.Get(1114653529);
                        if (priceBeforeTax <= maxDiscount)
                        {
                            belowLimit = true;
                            limitCodes = limitCodes + StringTable.Get(1115435910) + itemCode + StringTable.Get(1114653529);
                        }
                    }
                }

                // In this branch the line amount is not rounded. The status column is overwritten
                // unless it already holds the one protected value, and then price, the four
                // discounts and the amount are written back to the row.
                lineAmount = UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4);
                if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }
                row[StringTable.Get(1114663786)] = price;
                row[StringTable.Get(1114760780)] = discount1;
                row[StringTable.Get(1114760946)] = discount2;
                row[StringTable.Get(1114760883)] = discount3;
                row[StringTable.Get(1114761076)] = discount4;
                row[StringTable.Get(1114637804)] = lineAmount;
            }
            // The messages are gathered over all rows and shown after the loop: at most one box
            // for threshold errors and one for items at or below the limit.
            if (hasError)
            {
                MessageBox.Show(errorMessage + StringTable.Get(1115435967) + errorCodes, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (belowLimit)
            {
                MessageBox.Show(UiHelper.LocalizedText63 + StringTable.Get(1115435967) + limitCodes, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        else
        {
            amountEdit.EditValue = new decimal(0);
            belowLimit = false;
            hasError = false;
            limitCodes = string.Empty;
            errorCodes = string.Empty;
            errorMessage = string.Empty;

            foreach (DataRow row in table.Rows)
            {
                itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                unitCode = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                price = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                priceLevel = ValueConverter.ToText(row[StringTable.Get(1114769751)]);
                priceType = ValueConverter.ToText(row[StringTable.Get(1115444413)]);
                discount1 = default(decimal);
                discount2 = default(decimal);
                discount3 = default(decimal);
                discount4 = default(decimal);
                priceCalculator.GetUnitInfo(itemCode, unitCode, out unitInfo3, out unitInfo4, out unitInfo1, out unitInfo2);
                if (isBulkEdit)
                {
                    if (AppSettings.priceMode.Equals(StringTable.Get(1114666542)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114666542));
                    }
                    else if (AppSettings.priceMode.Equals(StringTable.Get(1114674986)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114674986));
                    }
                    else if (AppSettings.priceMode.Equals(StringTable.Get(1114675074)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675074));
                    }
                    else if (AppSettings.priceMode.Equals(StringTable.Get(1114675122)))
                    {
                        price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), StringTable.Get(1114675122));
                    }
                }
                else if (priceLevel.Equals(string.Empty))
                {
                    price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                }
                else
                {
                    price = priceCalculator.GetPrice(itemCode, customerLookup.EditValue.ToString(), unitCode, quantity, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue), priceLevel);
                }
                price = Math.Round(price, AppSettings.amountDecimal);

                // For this price type, fee details are read again for each row's own item code,
                // and ApplyRateRules then adjusts those discounts. The rate type read here doesn't
                // affect the branch already chosen.
                if (priceType == StringTable.Get(1114674954))
                {
                    binder.GetFeeDetails(customerLookup.EditValue.ToString(), itemCode, out rateType, out discount1, out discount2, out discount3, out discount4);
                    binder.ApplyRateRules(itemCode, accountCode, unitCode, GetEntryDate(), price, ref discount1, ref discount2, ref discount3, ref discount4, programCode);
                }
                else if (priceType == StringTable.Get(1114675194))
                {
                    discount1 = new decimal(100);
                }

                // Unlike the first branch, the line amount is rounded here. It is also computed
                // before the discount check, which reads but does not change the price or
                // discounts.
                lineAmount = Math.Round(UiHelper.CalculateNetPrice(quantity, price, discount1, discount2, discount3, discount4), AppSettings.amountDecimal);
                if (AppSettings.discountCheckMode.Equals(StringTable.Get(1114680445)))
                {
                    priceBeforeTax = UiHelper.CalculatePriceBeforeTax(quantity, price, discount1, discount2, discount3, discount4);
                    maxDiscount = priceCalculator.GetMaxDiscount(itemCode, unitCode, categoryCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                    checkMessage = binder.GetThresholdMessage(priceBeforeTax, maxDiscount, false);
                    if (checkMessage != null && checkMessage != string.Empty)
                    {
                        hasError = true;
                        errorMessage = checkMessage;
                        errorCodes = errorCodes + StringTable.Get(1115435910) + itemCode + StringTable.Get(1114653529);
                        if (priceBeforeTax <= maxDiscount)
                        {
                            belowLimit = true;
                            limitCodes = limitCodes + StringTable.Get(1115435910) + itemCode + StringTable.Get(1114653529);
                        }
                    }
                }

                if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                {
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
                }
                row[StringTable.Get(1114663786)] = price;
                row[StringTable.Get(1114760780)] = discount1;
                row[StringTable.Get(1114760946)] = discount2;
                row[StringTable.Get(1114760883)] = discount3;
                row[StringTable.Get(1114761076)] = discount4;
                row[StringTable.Get(1114637804)] = lineAmount;
            }
            if (hasError)
            {
                MessageBox.Show(errorMessage + StringTable.Get(1115435967) + errorCodes, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (belowLimit)
            {
                MessageBox.Show(UiHelper.LocalizedText63 + StringTable.Get(1115435967) + limitCodes, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        // Recalculate and ShowCurrentRate run after either branch, so totals and the shown rate
        // reflect the rewritten rows.
        Recalculate();
        ShowCurrentRate();
    }
    private void OnApplyClicked(object sender, EventArgs e)
    {
        RecalculatePrices();
    }

    /// <summary>
    /// Re-prices only when amountMode matches and the trimmed customer value differs from
    /// lastCustomer. lastCustomer is updated afterwards even if the user declined the confirmation
    /// inside RecalculatePrices, so the same customer won't ask again.
    /// </summary>
    private void ApplyIfTextChanged(object sender, EventArgs e)
    {
        if (AppSettings.amountMode.Equals(StringTable.Get(1114680445)) && customerLookup.EditValue != null && !customerLookup.EditValue.ToString().Trim().Equals(lastCustomer.Trim()))
        {
            RecalculatePrices();
            lastCustomer = customerLookup.EditValue.ToString().Trim();
        }
    }
    /// <summary>
    /// Falls back to ratePeriod2, the configured rate period, when no rate code is found, so
    /// ratePeriod is never left as an empty string from this lookup.
    /// </summary>
    private void LoadCodeValue(string cch)
    {
        string rateCode = binder.GetFirstNameFor(cch);
        if (rateCode != string.Empty)
        {
            ratePeriod = rateCode;
        }
        else
        {
            ratePeriod = ratePeriod2;
        }
    }
}
