/*
 * Event handlers for a DevExpress document-entry form. They drive the status text as pages open
 * and close, pick header filters through lookup dialogs, check and tidy grid cells, and save
 * through an InvoiceSaver dialog. Most handlers read or change shared form fields, such as the
 * filter fields, allocationTable, currencyCode, customerName and KeyPreview. Many end by calling
 * RecalculateTotals or ResetWorkflowState so the totals and workflow state follow each edit. Codes
 * typed in the grid are resolved in ValidateEditorValue into entryRecord, while rows chosen
 * through LookUpByCode are queried and added to entryTable by AddEntryRow. RememberAccount and
 * ValidateAccountChange work as a pair: the first stores the accepted account and the second
 * restores it when the grid already has rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class DocumentEditorForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Delete removes the selected row and returns at once, so that key never reaches
    /// HandleFormKeyDown. Every other key goes to the form-level handler.
    /// </summary>
    private void OnEntryGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Delete)
        {
            // Called directly with a null sender and null event args rather than as a raised
            // event.
            DeleteSelectedRow(null, null);
            return;
        }
        HandleFormKeyDown(sender, e);
    }

    /// <summary>
    /// Each Open handler sends one localized text to ValueConverter.ShowStatus. Several share a
    /// text: LocalizedText50 serves the nineteenth to twenty-third, LocalizedText48 the
    /// seventeenth, twenty-eighth and twenty-ninth, LocalizedText40 the twelfth and twenty-fourth,
    /// and LocalizedText45 the sixteenth and twenty-fifth.
    /// </summary>
    private void OpenFirstDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }
    private void OpenSecondDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }
    private void OpenThirdDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }
    private void OpenFourthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText49);
    }
    private void OpenFifthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText24);
    }
    private void OpenSixthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }
    private void OpenSeventhDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText26);
        // With KeyPreview off, the form no longer sees keystrokes before the focused control does.
        // EnableKeyPreview and OnFormActivated are the handlers that turn it back on.
        KeyPreview = false;
    }
    /// <summary>
    /// Restores form-level key handling after OpenSeventhDocument or OpenEleventhDocument has
    /// turned it off.
    /// </summary>
    private void EnableKeyPreview(object sender, System.EventArgs e)
    {
        KeyPreview = true;
    }
    private void OpenEighthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }
    private void OpenNinthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText28);
    }
    private void OpenTenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText29);
    }
    private void OpenEleventhDocument(object sender, System.EventArgs e)
    {
        // KeyPreview is turned off here before the status text is set, the reverse of the order in
        // OpenSeventhDocument.
        KeyPreview = false;
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }
    private void OpenTwelfthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }
    private void OpenThirteenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText41);
    }
    private void OpenFourteenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText42);
    }
    private void OpenFifteenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        // After the status text is shown, the price and currency dialog opens at once. Entering
        // this page therefore always prompts for maxEdit and currencyCode.
        ApplyAmountDialog(sender, e);
    }
    private void OpenSixteenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }
    private void OpenSeventeenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }
    private void OpenEighteenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText44);
    }
    private void OpenNineteenthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OpenTwentiethDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OpenTwentyFirstDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OpenTwentySecondDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }
    private void OpenTwentyThirdDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    /// <summary>
    /// The Clear handlers undo the Open handlers by showing an empty status text.
    /// </summary>
    private void ClearFirstPage(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearSecondPage(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearThirdPage(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearFourthPage(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void ClearFifthPage(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(string.Empty);
    }
    private void OpenTwentyFourthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }
    private void OpenTwentyFifthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText45);
    }
    private void OpenTwentySixthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText46);
    }
    private void OpenTwentySeventhDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText47);
    }
    private void OpenTwentyEighthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }
    private void OpenTwentyNinthDocument(object sender, System.EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText48);
    }

    private void PickDateFilter(object sender, System.EventArgs e)
    {
        // The lookup opens with the current dateFilter as its starting value. Only a result of 1
        // stores the choice and resets the workflow; any other result leaves the filter as it was.
        LookupForm aktemp = new LookupForm(StringTable.ains(1115381392), dateFilter);
        if (aktemp.ShowAndGetResult() == 1)
        {
            dateFilter = aktemp.GetSelectedValue();
            ResetWorkflowState();
        }
    }

    private void PickFromFilter(object sender, System.EventArgs e)
    {
        LookupForm aktemp = new LookupForm(StringTable.ains(1115381422), fromFilter);
        if (aktemp.ShowAndGetResult() == 1)
        {
            fromFilter = aktemp.GetSelectedValue();
            ResetWorkflowState();
        }
    }
    private void PickToFilter(object sender, System.EventArgs e)
    {
        // memoThree is both the starting value passed to the lookup and the field that receives
        // the choice.
        LookupForm aktemp = new LookupForm(StringTable.ains(1115381625), memoThree);
        if (aktemp.ShowAndGetResult() == 1)
        {
            memoThree = aktemp.GetSelectedValue();
            ResetWorkflowState();
        }
    }
    private void PickDepartmentFilter(object sender, System.EventArgs e)
    {
        LookupForm aktemp = new LookupForm(StringTable.ains(1115471874), departmentFilter);
        // Before this lookup is shown, it is given the text from UiHelper.GetRoleLabel as its
        // filter value.
        aktemp.SetFilterValue(UiHelper.GetRoleLabel());
        if (aktemp.ShowAndGetResult() == 1)
        {
            departmentFilter = aktemp.GetSelectedValue();
            ResetWorkflowState();
        }
    }
    private void PickProjectFilter(object sender, System.EventArgs e)
    {
        // Same pattern as the other pickers, with memoSix holding both the starting value and the
        // result.
        LookupForm aktemp = new LookupForm(StringTable.ains(1115383229), memoSix);
        if (aktemp.ShowAndGetResult() == 1)
        {
            memoSix = aktemp.GetSelectedValue();
            ResetWorkflowState();
        }
    }

    private void SaveEntry(object sender, System.EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0. An empty paid editor therefore gets
        // past this line and is rejected by the amount check below.
        decimal paidAmount = Convert.ToDecimal(paidEdit.EditValue);
        // Checks run in a fixed order, account first and then amount. The first one that fails
        // shows its message and returns before any saver is created.
        if (accountLookUp.Text.Trim().Equals(string.Empty))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115476876), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            accountLookUp.Focus();
            return;
        }
        // Zero and negative amounts are both rejected. For example, 0.00 or -5 shows the message
        // and nothing is saved.
        if (paidAmount <= System.Convert.ToDecimal(0.00))
        {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1115476909), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            return;
        }
        InvoiceSaver saver;
        // On the first save there is no allocation table, so the short constructor is used. Later
        // saves pass the table kept from an earlier dialog, together with an extra text argument.
        if (allocationTable == null)
        {
            saver = new InvoiceSaver(accessLevel, categoryCode, branch);
        }
        else
        {
            saver = new InvoiceSaver(allocationTable, StringTable.ains(1115476076), accessLevel, categoryCode, branch);
        }

        saver.SetCode(descriptionEdit.EditValue.ToString().Trim());
        saver.SetAccount(accountLookUp.EditValue.ToString());
        saver.SetTaxCode(typeCombo.Text);
        // The amount is read from paidEdit again here; it is the same value that passed the check
        // above.
        saver.SetAmount(Convert.ToDecimal(paidEdit.EditValue));
        saver.SetNote(referenceEdit.Text.Trim());
        // Results 1 and 3 both keep the detail table the dialog returns. Any other result leaves
        // allocationTable unchanged.
        int result = saver.ShowAndGetResult();

        if (result == 1)
        {
            allocationTable = saver.GetDetailTable();
            ResetWorkflowState();
        }
        else if (result == 3)
        {
            // Result 3 also reopens the header for editing. It enables the save button, makes the
            // account, amount and type editors writable again and resets lastAmount to 0.
            allocationTable = saver.GetDetailTable();
            ResetWorkflowState();
            saveButton.Enabled = true;
            accountLookUp.Properties.ReadOnly = false;
            amountEdit.Properties.ReadOnly = false;
            typeCombo.Properties.ReadOnly = false;
            lastAmount = 0;
        }
    }

    /// <summary>
    /// newRowPending acts as a latch. The first init on a negative row handle, which the grid uses
    /// for rows outside the data source such as the new-item row, sets it, so the column-focus
    /// change happens once per pending row. An init on a real row (handle 0 or above) clears it
    /// again.
    /// </summary>
    private void OnInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
    {
        string fieldName = string.Empty;
        fieldName = entryView.FocusedColumn.FieldName;

        if (e.RowHandle < 0)
        {
            if (!newRowPending)
            {
                // Other columns are made unfocusable only when focus is in the same column that
                // ValidateEditorValue resolves codes for.
                if (fieldName.Equals(StringTable.ains(1114663675)))
                {
                    SetColumnsAllowFocus(false);
                }
                newRowPending = true;
            }
        }
        else
        {
            newRowPending = false;
        }
    }

    /// <summary>
    /// Resolves the text typed into one column through imagePreviewer.LoadItemWithOptionsSummary
    /// and copies its many ref results into entryRecord. It then replaces the cell text with the
    /// resolved code. If the lookup fails, it clears the value and marks it invalid, so the grid
    /// keeps the editor open and shows the error text.
    /// </summary>
    private void ValidateEditorValue(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
    {
        string inputCode = string.Empty, fieldName = string.Empty;
        int rowHandle = -1;
        int result;
        string transType;
        ValueConverter.CalcOption calcOption;
        string itemCode = string.Empty, itemName = string.Empty, itemSpec = string.Empty, itemUnit = string.Empty;
        string itemAttribute = string.Empty, itemGroup = string.Empty;
        string extraText1 = string.Empty, extraText2 = string.Empty, extraText3 = string.Empty;
        string extraText4 = string.Empty, extraText5 = string.Empty, settlementNote = string.Empty;
        decimal unitPrice = 0, settlementPrice = 0;
        decimal amount1 = 0, amount2 = 0, amount3 = 0, amount4 = 0, amount5 = 0;

        // Every exception here is swallowed. If there is no focused column or no selected row,
        // fieldName stays empty and the method ends at the next check without touching the value.
        try
        {
            fieldName = entryView.FocusedColumn.FieldName;
            rowHandle = entryView.GetSelectedRows()[0];
            entryView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
            entryView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
            entryView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
        }
        catch (System.Exception) { }

        if (fieldName.Equals(StringTable.ains(1114663675)))
        {
            try
            {
                // Convert.ToString returns an empty string for a null object, so a null cell value
                // takes the empty-input path below.
                inputCode = Convert.ToString(e.Value);
            }
            catch (System.Exception) { }

            // Empty input is accepted as it is, so clearing the cell is never an error.
            if (inputCode.ToString().Equals(string.Empty))
            {
                return;
            }
            inputCode = inputCode.Trim();

            // When enableCheck is false, the normal calc option and
            // DocumentTypes.EntryEditor4First are used. Any other value selects the special calc
            // option and a different transaction type string.
            if (enableCheck.EditValue.Equals(false))
            {
                transType = DocumentTypes.EntryEditor4First;
                calcOption = ValueConverter.CalcOption.Normal;
            }
            else
            {
                transType = StringTable.ains(1114639127);
                calcOption = ValueConverter.CalcOption.Special;
            }

            imagePreviewer.SetSearchKey(accountEdit.EditValue.ToString());

            result = imagePreviewer.LoadItemWithOptionsSummary(inputCode, picture, captionLabel,
                            ref itemCode, ref itemName, ref itemSpec, ref itemUnit, ref unitPrice, ref itemAttribute, accountLookUp.EditValue.ToString(),
                            directionEdit.Text, ref itemGroup, ValueConverter.SearchScope.All, true,
                            ref settlementPrice, ref extraText1, ref extraText2, ref extraText3, ref amount1, ref amount2, ref amount3, ref amount4, ref amount5,
                            calcOption, transType, string.Empty, string.Empty, string.Empty, Convert.ToDateTime(dateEdit.EditValue),
                            ref extraText4, ref extraText5, ref settlementNote);
            // Result codes 0 and 1 both count as a match; every other code takes the failure
            // branch.
            if (result == 0 || result == 1)
            {
                entryRecord.eia(itemCode);
                entryRecord.eic(itemName);
                entryRecord.eid(itemSpec);
                entryRecord.eie(itemUnit);
                entryRecord.eih(itemAttribute);
                entryRecord.eib(unitPrice);
                entryRecord.eil(itemGroup);
                entryRecord.eig(extraText4);
                entryRecord.eif(extraText5);
                entryRecord.eim(extraText1);
                entryRecord.ein(extraText2);
                entryRecord.eio(extraText3);
                entryRecord.eig(amount1);
                entryRecord.eii(amount3);
                entryRecord.eih(amount2);
                entryRecord.eij(amount4);
                entryRecord.eik(amount5);

                // The settlement price and note are copied only for one direction value. Every
                // other direction writes 0 through eif.
                if (directionEdit.Text.Equals(StringTable.ains(1115022791)))
                {
                    entryRecord.eif(settlementPrice);
                    entryRecord.eiq(settlementNote);
                }
                else if (directionEdit.Text.Equals(StringTable.ains(1114841010)))
                {
                    entryRecord.eif(0);
                }
                else
                {
                    entryRecord.eif(0);
                }

                // Both success codes replace the typed text with the resolved itemCode.
                if (result == 0)
                {
                    e.Value = itemCode;
                }
                else
                {
                    e.Value = itemCode;
                }
            }
            else
            {
                // The same SendKeys text is queued twice. SendKeys sends its keystrokes to the
                // active application, and they are processed after this handler returns.
                SendKeys.Send(StringTable.ains(1114641750));
                SendKeys.Send(StringTable.ains(1114641750));
                // Setting Valid to false together with ErrorText makes the grid reject the edit
                // and show the message. A null Value clears what was typed.
                e.ErrorText = UiHelper.LocalizedText02;
                e.Value = null;
                e.Valid = false;
            }
        }
    }

    private void FocusDescriptionOnNext(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        // Keys.Next is the Page Down key, which moves focus from the grid to descriptionText.
        if (e.KeyCode == System.Windows.Forms.Keys.Next)
        {
            descriptionText.Focus();
        }
    }
    /// <summary>
    /// Reacts only when the focused column is the one whose value is passed to
    /// amountCalculator.GetPriceForUnit. It writes the returned price, then the recomputed row
    /// amount, then the result of amountCalculator.urd, all on the same row.
    /// </summary>
    private void OnCellValueChanged2(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
        string gblstr = string.Empty;
        string value = string.Empty;
        decimal gbldcm = 0;
        string id = string.Empty, fieldname = string.Empty;
        decimal hsnum = 0;

        // Read failures are swallowed. A failure before gblstr is set leaves it empty, and the
        // method then ends at the next check.
        try
        {
            gblstr = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
            id = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1115379611)));
            hsnum = Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1115379596)));
            fieldname = entryView.FocusedColumn.FieldName;
        }
        catch (System.Exception) { }

        // Rows with an empty value in the key column are ignored.
        if (gblstr.Equals(string.Empty))
        {
            return;
        }

        if (fieldname.Equals(StringTable.ains(1114663655)))
        {
            value = e.Value.ToString();
            gbldcm = amountCalculator.GetPriceForUnit(gblstr, id, value, hsnum);
            // Math.Round on a decimal rounds half to even. With 2 decimals, 1.235 becomes 1.24 and
            // 1.245 also becomes 1.24.
            gbldcm = Math.Round(gbldcm, AppSettings.MoneyRoundingDecimals);
            entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), gbldcm);

            // These three columns feed CalculateRateAmount in the same order that OnRowCellClick
            // uses. The result is written to the row's amount column.
            decimal qtyx = Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
            decimal pricex = Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
            string discstrx = Convert.ToString(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
            decimal totalamt = amountCalculator.CalculateRateAmount(qtyx, pricex, discstrx);

            entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), totalamt);

            // urd gets the row key, the new cell value and a constant 1, and its result fills a
            // separate column.
            decimal packtotalqty = amountCalculator.urd(gblstr, value, 1);
            entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), packtotalqty);
        }
    }
    private void OnFormActivated(object sender, System.EventArgs e)
    {
        // Every activation turns key preview back on, undoing any earlier handler that turned it
        // off.
        KeyPreview = true;
        // A recalculation deferred through refreshPending runs once, and the flag is then cleared
        // so that later activations do not repeat it.
        if (refreshPending)
        {
            RecalculateTotals();
            refreshPending = false;
        }
    }
    private void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
    {
        RecalculateTotals();
    }


    private void OnRefreshClick(object sender, System.EventArgs e)
    {
        // Refresh reuses the base amount handler, passing null sender and args.
        OnBaseAmountEditValueChanged(null, null);
    }

    private void EditSearchCriteria(object sender, System.EventArgs e)
    {
        // The dialog is seeded with paymentMode and sortOrder, with its options disabled. Only a
        // result of 1 replaces both fields, and totals are recomputed before the workflow reset.
        ChoiceDialog frm = new ChoiceDialog(false);
        frm.SetSelectedValue(paymentMode);
        frm.SetNote(sortOrder);
        frm.SetOptionsEnabled(false);
        if (frm.ShowAndGetResult() == 1)
        {
            paymentMode = frm.GetSelectedValue();
            sortOrder = frm.GetNote();
            RecalculateTotals();
            ResetWorkflowState();
        }
    }

    /// <summary>
    /// Marking a spin event handled stops the editor's own increment or decrement, so these four
    /// editors cannot be changed by spinning.
    /// </summary>
    private void HandleSpinFirst(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e) { e.Handled = true; }
    private void HandleSpinSecond(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e) { e.Handled = true; }
    private void HandleSpinThird(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e) { e.Handled = true; }
    private void HandleSpinFourth(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e) { e.Handled = true; }
    /// <summary>
    /// Suppresses the grid's context menu in every case.
    /// </summary>
    private void BlockPopupMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Picking the header account is refused in Modify mode and whenever the grid already holds
    /// rows. Header selection is therefore possible only on a document with no lines yet.
    /// </summary>
    private void PickAccountFromList(object sender, System.EventArgs e)
    {
        System.Data.DataTable dt = (System.Data.DataTable)(entryGrid.DataSource);
        if (formStatus == ValueConverter.ViewMode.Modify)
        {
            MessageBox.Show(StringTable.ains(1115460407), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (dt.Rows.Count > 0)
        {
            MessageBox.Show(StringTable.ains(1115459651), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        RecordListForm5 frm = new RecordListForm5(StringTable.ains(1114677674));
        if (frm.ShowSelectionDialog() == 1)
        {
            // The dialog's id goes to descriptionEdit, its name to accountLookUp and its code to
            // directionEdit.
            descriptionEdit.EditValue = frm.GetSelectedId();
            accountLookUp.EditValue = frm.GetSelectedName();
            directionEdit.EditValue = frm.GetSelectedCode();
        }
    }

    private void LookUpByCode(object sender, System.EventArgs e)
    {
        // A description must be entered first, because the dialog searches with that text and
        // categoryCode.
        if (descriptionEdit.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1115476069), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        CustomerEditorDialog frm = new CustomerEditorDialog(descriptionEdit.Text, categoryCode);
        if (frm.ShowAndGetResult() == 1)
        {
            // GetCode is passed as AddEntryRow's name argument and GetAccount as its code
            // argument. That code argument is the value checked for duplicates and bound as the
            // query parameter.
            AddEntryRow(Convert.ToString(frm.GetCode()), Convert.ToString(frm.GetAccount()));

        }

    }

    /// <summary>
    /// Adds one grid line for code. It refuses duplicates already in entryTable, queries
    /// dataGateway for the line data, builds the new row from the first result row, appends it and
    /// recomputes totals.
    /// </summary>
    private void AddEntryRow(string name, string code)
    {
        System.Data.DataRow newRow;
        DataTable dt;
        int irow;
        int seq = 0;
        string rowKey = string.Empty;

        // FindRowIndex returns -1 when the code is absent. Any other index means the code is
        // already present, so a message is shown and no query runs.
        if (ValueConverter.FindRowIndex(entryTable, StringTable.ains(1115346733), code) > -1)
        {
            MessageBox.Show(StringTable.ains(1115459814), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        dataGateway.SetSql(StringTable.ains(1115476012));
        dataGateway.AddParameter(StringTable.ains(1114869133), code);
        dt = null;
        // A positive return from Query ends the method before any row is added or totals are
        // recomputed.
        if (dataGateway.Query(StringTable.ains(1114678444), ref dt, true) > 0)
        {
            return;
        }
        if (dt != null)
        {
            // Only row 0 of the query result is copied, even when the query returns more rows.
            irow = 0;
            // maxSequence grows with each added row, so two rows added within the same clock tick
            // still get distinct keys. The key is a separator, codeEdit text, separator, DateTime
            // ticks, separator and maxSequence.
            maxSequence += 1;
            // The new line number is the current maximum plus one; for example, a maximum of 4
            // gives 5.
            seq = ValueConverter.GetMaxLineNumber(entryTable);
            rowKey = StringTable.ains(1114678098) + codeEdit.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + maxSequence.ToString();
            seq += 1;
            string colValue = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1114682231)]);
            newRow = entryTable.NewRow();
            newRow[StringTable.ains(1114679833)] = rowKey;
            newRow[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
            newRow[StringTable.ains(1114769599)] = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1114769599)]);
            newRow[StringTable.ains(1114682231)] = colValue;
            newRow[StringTable.ains(1114698683)] = seq;
            newRow[StringTable.ains(1114663675)] = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1114663675)]);
            newRow[StringTable.ains(1114645252)] = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1114645252)]);
            // This column and the one set to 0 below start at zero instead of taking a value from
            // the query.
            newRow[StringTable.ains(1114698715)] = 0;
            newRow[StringTable.ains(1114663655)] = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1114663655)]);
            newRow[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(dt.Rows[irow][StringTable.ains(1114663786)]);
            newRow[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(dt.Rows[irow][StringTable.ains(1114760780)]);
            newRow[StringTable.ains(1114637804)] = 0;
            newRow[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(dt.Rows[irow][StringTable.ains(1114760759)]);
            newRow[StringTable.ains(1115372050)] = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1115372050)]);
            // This column and the next are filled from differently named columns in the query
            // result.
            newRow[StringTable.ains(1115346733)] = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1114644440)]);
            newRow[StringTable.ains(1114887174)] = ValueConverter.ToText(dt.Rows[irow][StringTable.ains(1114773093)]);
            entryTable.Rows.Add(newRow);
        }
        RecalculateTotals();
        dt = null;
    }

    private void OnEmptyHandler(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Shows or hides detailColumn and enables or disables maxEdit according to directionEdit. It
    /// ends with ApplyPricingMode in every case.
    /// </summary>
    private void UpdateDetailVisibility(object sender, System.EventArgs e)
    {
        if (directionEdit.Text.Equals(StringTable.ains(1115022791)))
        {
            detailColumn.Visible = true;

            maxEdit.Enabled = false;
            // detailColumn is placed right after anchorColumn; an anchor visible index of 3 puts
            // it at 4.
            int tmp = anchorColumn.VisibleIndex;
            detailColumn.VisibleIndex = tmp + 1;
        }
        else if (directionEdit.Text.Equals(StringTable.ains(1114841010)))
        {
            detailColumn.Visible = false;
            maxEdit.Enabled = true;
            if (pricingMode.Equals(StringTable.ains(1114674298)))
            {
                // LookupRateFromText also fills currencyCode through its out parameter. That value
                // is later shown in ApplyAmountDialog.
                maxEdit.EditValue = amountCalculator.LookupRateFromText(codeEdit.Text, out currencyCode);
            }
            else
            {
                // In any other pricing mode, maxEdit falls back to defaultPrice and currencyCode
                // is left unchanged.
                maxEdit.EditValue = defaultPrice;
            }
        }
        else
        {
            detailColumn.Visible = false;

            maxEdit.Enabled = false;
            // Other directions clear currencyCode, so the amount dialog then opens with empty
            // text.
            currencyCode = string.Empty;
        }

        ApplyPricingMode();
    }

    private void RefreshAndReload(object sender, System.EventArgs e)
    {
        RecalculateTotals();
        ResetWorkflowState();
    }

    private void CompareReference(object sender, System.EventArgs e)
    {
        referenceEdit.Text.Trim().Equals(documentId);
    }

    /// <summary>
    /// customerName holds the last accepted account, as set by RememberAccount. An unchanged value
    /// passes at once. If the grid has no data table, the change is allowed.
    /// </summary>
    private void ValidateAccountChange(object sender, System.ComponentModel.CancelEventArgs e)
    {
        if (customerName.Equals(accountLookUp.EditValue.ToString()))
        {
            return;
        }
        else
        {
            System.Data.DataTable dt = (System.Data.DataTable)(entryGrid.DataSource);
            if (dt == null)
            {
                return;
            }
            // With rows present, the editor is reset to customerName. Cancelling the event then
            // keeps focus in the editor, so the account cannot change under existing lines.
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show(StringTable.ains(1115381301), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                accountLookUp.EditValue = customerName;
                e.Cancel = true;
                return;
            }
        }
    }

    private void RememberAccount(object sender, System.EventArgs e)
    {
        customerName = accountLookUp.EditValue.ToString();
    }

    private void UpdateEditableColumn(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
    {
        // amountColumn can be edited only while a negative handle, such as the new-item row, has
        // focus. Existing rows keep their amount read-only.
        if (e.FocusedRowHandle < 0)
        {
            amountColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            amountColumn.OptionsColumn.AllowEdit = false;
        }
    }
    /// <summary>
    /// Runs when the grid chooses an editor for a cell. Null and DBNull values are ignored.
    /// </summary>
    private void NormalizeCellValue(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        decimal xx;
        string tmpfieldx = e.Column.FieldName;
        int rx = e.RowHandle;
        object objx = e.CellValue;

        if (objx == null)
        {
            return;
        }
        if (objx == System.DBNull.Value)
        {
            return;
        }

        // In this column, a value at or below zero is fixed on the spot. In the mode checked
        // below, 0 becomes 1 and is written back, and -3 is first written back unchanged and then
        // as 3. In any other mode, 0 stays 0 and -3 becomes 3.
        if (tmpfieldx.Equals(StringTable.ains(1114698715)))
        {
            xx = 0;
            xx = System.Convert.ToDecimal(objx);
            if (xx <= 0)
            {
                if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242)))
                {
                    if (xx == 0)
                    {
                        xx = 1;
                    }

                    entryView.SetRowCellValue(rx, tmpfieldx, xx);
                }
                if (xx < 0)        //负数，自动转换为正
                {
                    xx = System.Math.Abs(xx);
                    entryView.SetRowCellValue(rx, tmpfieldx, xx);
                    return;
                }
            }
        }
        else if (tmpfieldx.Equals(StringTable.ains(1114663786)) || tmpfieldx.Equals(StringTable.ains(1114760780)) || tmpfieldx.Equals(StringTable.ains(1114760759)))
        {
            xx = 0;
            xx = System.Convert.ToDecimal(objx);
            if (xx < 0)        //负数，自动转换为正
            {
                xx = System.Math.Abs(xx);
                entryView.SetRowCellValue(rx, tmpfieldx, xx);
            }
        }
    }

    private void RunReport(object sender, System.EventArgs e)
    {
        // The dialog is seeded with memoFive and the current code and account. On a result of 1,
        // the text from auri replaces memoFive and reportChanged is set.
        CodeDialog frm = new CodeDialog(StringTable.ains(1115472027), memoFive, codeEdit.EditValue.ToString(), accountLookUp.EditValue.ToString());
        if (frm.ShowInput() == 1)
        {
            memoFive = frm.auri();
            ResetWorkflowState();

            reportChanged = true;
        }
    }

    private void ToggleButtonVisibility(object sender, System.EventArgs e)
    {
        // toggleButton is shown exactly while enableCheck is checked.
        if (enableCheck.Checked)
        {
            toggleButton.Visible = true;
        }
        else
        {
            toggleButton.Visible = false;
        }
    }

    /// <summary>
    /// Clicking a cell in one column opens AmountDialog with that row's text and amount. On
    /// confirmation, it writes both back, recomputes the row amount with CalculateRateAmount and
    /// recalculates totals. Clicks on other columns do nothing.
    /// </summary>
    private void OnRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
    {
        AmountDialog frm;
        decimal price, discpc;
        string discstr, tmpfieldx;
        tmpfieldx = string.Empty;
        price = discpc = 0;
        discstr = tmpfieldx = string.Empty;

        // A missing column or an empty field name ends the handler before any dialog opens.
        try
        {
            tmpfieldx = e.Column.FieldName;
        }
        catch (System.Exception)
        {
            tmpfieldx = string.Empty;
        }

        if (string.IsNullOrEmpty(tmpfieldx))
        {
            return;
        }

        if (tmpfieldx == StringTable.ains(1114760759))
        {
            // Read failures are swallowed, so the dialog may open with the defaults of empty text
            // and 0.
            try
            {
                discstr = entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                price = ValueConverter.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
                discpc = ValueConverter.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                System.Convert.ToDecimal(entryView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372079)));
            }
            catch (System.Exception) { }

            frm = new AmountDialog();
            frm.SetText(discstr);
            frm.SetAmount(discpc);
            frm.AllowNoteEdit = true;

            if (frm.ShowAndGetResult() == 1)
            {
                discstr = frm.GetText();
                discpc = frm.GetAmount();
                // The first argument comes from the same column that OnCellValueChanged2 passes
                // first to CalculateRateAmount.
                decimal tmpamt = amountCalculator.CalculateRateAmount(price, discpc, discstr);
                entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), discstr);

                entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), discpc);
                // The confirmed amount is written to two columns, the clicked one and a second
                // one.
                entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372079), discpc);
                entryView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), tmpamt);

                RecalculateTotals();
            }
        }
    }

    private void OnEmptyHandlerTwo(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Any change to the amount opens the same dialog as OpenFifteenthDocument.
    /// </summary>
    private void OnAmountChanged(object sender, System.EventArgs e)
    {
        ApplyAmountDialog(sender, e);
    }
    private void ApplyAmountDialog(object sender, System.EventArgs e)
    {
        // Convert.ToDecimal turns a null EditValue into 0, so an empty maxEdit opens the dialog
        // with 0.
        decimal price = System.Convert.ToDecimal(maxEdit.EditValue);
        AmountDialog frm = new AmountDialog();

        frm.SetText(currencyCode);
        frm.SetAmount(price);

        if (frm.ShowAndGetResult() == 1)
        {
            // Only a result of 1 updates currencyCode and maxEdit. OnMaxEditValueChanged is then
            // called directly with null arguments.
            currencyCode = frm.GetText();
            maxEdit.EditValue = frm.GetAmount();
            OnMaxEditValueChanged(null, null);
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // components is released only when disposing is true; on the finalizer path only the base
        // cleanup runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
