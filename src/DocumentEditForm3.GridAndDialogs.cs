/*
 * Handles the grid, input-box, window and dialog events of the document edit form, and reprices
 * and totals its lines. Grid edits are normalized so that negative cell values are flipped to
 * their absolute value. Many handlers end in ComputeSummary, either directly or through
 * RecalculateLines. Dialog handlers follow one pattern: copy form fields into a dialog or record,
 * show it, and copy values back only when it returns the accepted code (1 for ShowAndGetResult, 0
 * for ShowEditor), often followed by RevertFromSaved. RecalculateLines rewrites the price,
 * discount and amount of every row in the grid's DataTable, using CalculateRowPrice and
 * CalculateLineTotal.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm
{
    #region *** 表格事件 ***

    private void OnInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
    {
        // NoAction suppresses the grid's default error reaction to an invalid row, so no error
        // message is shown to the user.
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void OnRowObjectChanged(object sender, RowObjectEventArgs e)
    {
        // Any change to a row object triggers a full summary recalculation, so the totals follow
        // grid edits.
        ComputeSummary();
    }

    private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        // Refusing permission here blocks every grid context menu before it opens.
        e.Allow = false;
    }

    private void OnFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        // Negative handles denote non-data rows, such as the new item row or group rows.
        // editableColumn is editable there and read-only on real data rows.
        if (e.FocusedRowHandle < 0)
        {
            editableColumn.OptionsColumn.AllowEdit = true;
            return;
        }
        editableColumn.OptionsColumn.AllowEdit = false;
    }

    //數量、單價、折扣與加價不可為負數
    private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        // Runs whenever the grid assigns an editor to a cell, so stored values are corrected as
        // cells are shown or edited, not only when they are typed.
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object value = e.CellValue;
        // Empty cells (null or DBNull) are left alone. Convert.ToDecimal below would throw on
        // DBNull.
        if (value == null)
        {
            return;
        }
        if (value == DBNull.Value)
        {
            return;
        }
        // The field read into quantity also gets special handling for zero, not only for
        // negatives.
        if (fieldName.Equals(StringTable.Get(1114698715)))
        {
            decimal quantity = Convert.ToDecimal(value);
            if (quantity <= decimal.Zero)
            {
                // In the mode matched by StringTable.Get(1114674242), zero becomes 1 and the value
                // is written back. For example, 0 is written as 1, while -3 is first written back
                // unchanged here and then flipped to 3 below.
                if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
                {
                    if (quantity == decimal.Zero)
                    {
                        quantity = decimal.One;
                    }
                    gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                }
                // Outside that mode, zero stays zero. Only negatives are replaced, for example
                // -2.5 becomes 2.5.
                if (quantity < decimal.Zero)
                {
                    quantity = Math.Abs(quantity);
                    gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                    return;
                }
            }
        }
        else if (fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780)) || fieldName.Equals(StringTable.Get(1114760759)))
        {
            // These three fields only have negatives flipped to positive. Zero is accepted as it
            // is.
            decimal number = Convert.ToDecimal(value);
            if (number < decimal.Zero)
            {
                number = Math.Abs(number);
                gridView.SetRowCellValue(rowHandle, fieldName, number);
            }
        }
    }

    //點擊加價欄位時開啟加價視窗
    private void OnRowCellClick(object sender, RowCellClickEventArgs e)
    {
        string fieldName;
        // If reading the column name throws, the empty name makes the handler return without doing
        // anything.
        try
        {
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
        // Only clicks in this one column open the surcharge dialog. Clicks in other columns do
        // nothing here.
        if (fieldName == StringTable.Get(1114760759))
        {
            string surchargeMode = string.Empty;
            decimal amount = 0m;
            decimal surchargeValue = 0m;
            // A failed read, such as ToString on a null cell, leaves that value and every later
            // one at its default. The dialog then opens with an empty mode or zero values instead
            // of failing.
            try
            {
                surchargeMode = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                surchargeValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            }
            catch (Exception)
            {
            }
            GridView view = sender as GridView;
            AmountDialog dialog = new AmountDialog();
            dialog.SetMode(surchargeMode);
            dialog.SetValue(surchargeValue);
            // HasAmount tells the dialog whether the focused row has a positive amount, as judged
            // by HasPositiveAmount.
            dialog.HasAmount = HasPositiveAmount(view, view.FocusedRowHandle);
            // On acceptance, ApplySurcharge combines the row amount with the new value and mode.
            // The value is written to two columns and the adjusted amount to a third, and then the
            // totals are recomputed.
            if (dialog.ShowAndGetResult() == 1)
            {
                surchargeMode = dialog.GetMode();
                surchargeValue = dialog.GetValue();
                decimal adjusted = priceCalculator.ApplySurcharge(amount, surchargeValue, surchargeMode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), surchargeMode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), surchargeValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372079), surchargeValue);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), adjusted);
                ComputeSummary();
            }
        }
    }

    #endregion

    #region *** 輸入框事件 ***

    private void OnDateKeyDown(object sender, KeyEventArgs e)
    {
        // PageDown moves focus to dateBox.
        if (e.KeyCode == Keys.PageDown)
        {
            dateBox.Focus();
        }
    }

    private void OnCodeSearchKeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            string code = codeSearchBox.Text.Trim();
            // Enter checks the trimmed code. A result of -1 means no record was found: a warning
            // naming the code is shown and the text is selected so it can be retyped.
            if (codeLookup.HasRecordForCodeAndKey(code, StringTable.Get(1114699693)) == -1)
            {
                MessageBox.Show(string.Format(StringTable.Get(1115435261), code), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                codeSearchBox.SelectAll();
                return;
            }
            // Only the value handed to customerLookUp is upper-cased. The lookup above used the
            // code exactly as trimmed.
            codeSearchBox.EditValue = string.Empty;
            codeSearchBox.Visible = false;
            customerLookUp.EditValue = code.ToUpper();
        }
    }

    private void OnCodeSearchLeave(object sender, EventArgs e)
    {
        // Leaving the box hides it without applying the typed code.
        codeSearchBox.Visible = false;
    }

    /// <summary>
    /// Marking the spin events handled stops the bound spin editors from stepping their value.
    /// OnSpinDown and OnSpinChanged do the same for their events.
    /// </summary>
    private void OnSpinUp(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnSpinDown(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnSpinChanged(object sender, SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnSearchTextChanged(object sender, EventArgs e)
    {
    }

    private void OnSpacerClick(object sender, EventArgs e)
    {
    }

    #endregion

    #region *** 視窗事件 ***

    private void OnFormShown(object sender, EventArgs e)
    {
        // Runs the percentage handler with null arguments once the form is visible, so its
        // dependent values are set from the initial data.
        OnPercentChanged(null, null);
    }

    private void OnLayoutResize(object sender, EventArgs e)
    {
        // Stretches notesMemo2 to fill the space up to detailsPanel with a 10-pixel margin, and
        // keeps mergeButton 90 pixels left of the memo's right edge at y 15. For example, Width
        // 1000, Left 200 and a panel width of 300 give a memo width of 490 and a button x of 200 +
        // 490 - 90 = 600. Any exception is ignored so that a resize never fails.
        try
        {
            notesMemo2.Width = Width - notesMemo2.Left - detailsPanel.Width - 10;
            mergeButton.Location = new Point(notesMemo2.Right - 90, 15);
        }
        catch (Exception)
        {
        }
    }

    private void OnRefreshClick2(object sender, EventArgs e)
    {
        // The summary is recomputed before RevertFromSaved runs.
        ComputeSummary();
        RevertFromSaved();
    }

    private void OnRecalculateClick(object sender, EventArgs e)
    {
        RecalculateLines();
    }

    #endregion

    #region *** 交易對象 ***

    private void OnCustomerChanged(object sender, EventArgs e)
    {
        // EditValue must be non-null here, because ToString is called on it directly.
        FirstFilter = clientLookup.EditValue.ToString();
        RecalculateFromSource();
        RevertFromSaved();
    }

    private void OnCustomerBrowse(object sender, EventArgs e)
    {
        SelectionDialog2 dialog = new SelectionDialog2();
        // On acceptance, the lookup is re-filtered before the chosen value is assigned. On cancel,
        // the lookup is set to an empty string and RevertFromSaved is not called.
        if (dialog.ShowAndGetResult() == 1)
        {
            Calculator.SetupLookUpFiltered(clientLookup, StringTable.Get(1114840329));
            clientLookup.EditValue = dialog.GetSelectedValue();
            RevertFromSaved();
            return;
        }
        clientLookup.EditValue = string.Empty;
    }

    private void OnCustomerPick(object sender, EventArgs e)
    {
        // Delegates to the edit menu handler with the same arguments.
        OnEditMenuClick(sender, e);
    }

    private void OnCustomerSelectionChanged(object sender, EventArgs e)
    {
        // Reprices only when the setting matches and the trimmed customer differs from
        // lastCustomer. lastCustomer is updated even if RecalculateLines returned early, for
        // example on a fixed-price document or a declined prompt, so the same customer is not
        // offered again.
        if (AppSettings.RepriceOnCustomerChange.Equals(StringTable.Get(1114680445)) && !customerLookUp.EditValue.ToString().Trim().Equals(lastCustomer.Trim()))
        {
            RecalculateLines();
            lastCustomer = customerLookUp.EditValue.ToString().Trim();
        }
    }

    #endregion

    #region *** 對話視窗 ***

    private void OnItemEdit(object sender, EventArgs e)
    {
        // Sends the four filters and four amounts to ContactEditorForm. On result 1 it reads all
        // eight back, mirrors FirstFilter into clientLookup, recalculates from source and reverts.
        ContactEditorForm form = new ContactEditorForm();
        form.SetReadOnly(false);
        form.SetFirstFilter(FirstFilter);
        form.SetSecondFilter(SecondFilter);
        form.SetThirdFilter(ThirdFilter);
        form.SetFourthFilter(FourthFilter);
        form.SetFirstAmount(FirstAmount);
        form.SetSecondAmount(SecondAmount);
        form.SetThirdAmount(ThirdAmount);
        form.SetFourthAmount(FourthAmount);
        if (form.ShowAndGetResult() == 1)
        {
            FirstFilter = Convert.ToString(form.GetFirstFilter());
            SecondFilter = form.GetSecondFilter();
            ThirdFilter = form.GetThirdFilter();
            FourthFilter = form.GetFourthFilter();
            FirstAmount = form.GetFirstAmount();
            SecondAmount = form.GetSecondAmount();
            ThirdAmount = form.GetThirdAmount();
            FourthAmount = form.GetFourthAmount();
            clientLookup.EditValue = FirstFilter;
            RecalculateFromSource();
            RevertFromSaved();
        }
    }

    private void OnReferenceEdit(object sender, EventArgs e)
    {
        // AddToTotalMode and captionC round-trip through the dialog. Accepting updates both, then
        // recomputes the summary and reverts.
        ChoiceDialog dialog = new ChoiceDialog(false);
        dialog.SetSelectedValue(AddToTotalMode);
        dialog.SetNote(captionC);
        if (dialog.ShowAndGetResult() == 1)
        {
            AddToTotalMode = dialog.GetSelectedValue();
            captionC = dialog.GetNote();
            ComputeSummary();
            RevertFromSaved();
        }
    }

    private void OnDetailsOpen(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        try
        {
            // Uses the first selected row. With no selection the index throws, code stays empty
            // and nothing opens.
            rowHandle = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
        }
        catch (Exception)
        {
        }
        if (code.Equals(string.Empty))
        {
            return;
        }
        DetailForm2 form = new DetailForm2(code);
        form.ShowDialog();
    }

    private void OnCategoryEdit(object sender, EventArgs e)
    {
        // Both captions are passed in with their labels, and on acceptance each is replaced from
        // the dialog's first or second value.
        CategoryDialog dialog = new CategoryDialog(StringTable.Get(1115470650), captionB, StringTable.Get(1115470790), captionA);
        dialog.SetRoleLabel(UiHelper.GetRoleLabel());
        if (dialog.ShowAndGetResult() == 1)
        {
            captionA = dialog.GetFirstValue();
            captionB = dialog.GetSecondValue();
            RevertFromSaved();
        }
    }

    private void OnReportOpen(object sender, EventArgs e)
    {
        // Opens a balance view for the current customer and branchCode. Its result is not used.
        BalanceDialog dialog = new BalanceDialog(customerLookUp.EditValue.ToString(), StringTable.Get(1114699693), branchCode);
        dialog.ShowAndGetResult();
    }

    private void OnSave(object sender, EventArgs e)
    {
        // Opening the record editor requires a customer. Blank text shows a notice and returns
        // focus to the lookup.
        if (customerLookUp.Text.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.Get(1115388857), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            customerLookUp.Focus();
            return;
        }
        // The record is keyed by the customer value and loaded with 25 form fields.
        ItemRecord record = new ItemRecord(customerLookUp.EditValue.ToString());
        record.SetDocumentNumber(documentNumber);
        record.SetItemDescription(itemDescription);
        record.SetFirstName(firstName);
        record.SetItemBarcode(itemBarcode);
        record.SetItemName(itemName);
        record.SetCity(city);
        record.SetBatchCode(batchCode);
        record.SetCountry(country);
        record.SetItemCost(itemCost);
        record.SetCommissionRate(commissionRate);
        record.SetBaseAmount(baseAmount);
        record.SetItemAlias(itemAlias);
        record.SetItemPosition(itemPosition);
        record.SetFilterText(filterText);
        record.SetIsActive(isActive);
        record.SetLineTotal(lineTotal);
        record.SetBarcode(barcode);
        record.SetExpiryValue(expiryValue);
        record.SetBatchNumber(batchNumber);
        record.SetItemPackSize(itemPackSize);
        record.SetItemPackUnit(itemPackUnit);
        record.SetBarcodeText(barcodeText);
        record.SetItemSerial(itemSerial);
        record.SetComment(comment);
        record.SetItemPackNote(itemPackNote);
        // When ShowEditor returns 0, all 25 fields are copied back, lineTotal is also shown in
        // AdditionalEdit, and isEditing is set after the revert.
        if (record.ShowEditor() == 0)
        {
            documentNumber = record.GetDocumentNumber();
            itemDescription = record.GetItemDescription();
            firstName = record.GetFirstName();
            itemBarcode = record.GetItemBarcode();
            itemName = record.GetItemName();
            city = record.GetCity();
            batchCode = record.GetBatchCode();
            country = record.GetCountry();
            itemCost = record.GetItemCost();
            commissionRate = record.GetCommissionRate();
            baseAmount = record.GetBaseAmount();
            itemAlias = record.GetItemAlias();
            itemPosition = record.GetItemPosition();
            filterText = record.GetFilterText();
            isActive = record.GetIsActive();
            lineTotal = record.GetLineTotal();
            barcode = record.GetBarcode();
            expiryValue = record.GetExpiryValue();
            batchNumber = record.GetBatchNumber();
            itemPackSize = record.GetItemPackSize();
            itemPackUnit = record.GetItemPackUnit();
            barcodeText = record.GetBarcodeText();
            itemSerial = record.GetItemSerial();
            comment = record.GetComment();
            itemPackNote = record.GetItemPackNote();
            AdditionalEdit.EditValue = lineTotal;
            RevertFromSaved();
            isEditing = true;
        }
    }

    //修改選中的明細
    private void OnLineUpdate(object sender, EventArgs e)
    {
        int rowHandle = -1;
        string code = string.Empty;
        string name = string.Empty;
        string group = string.Empty;
        string category = string.Empty;
        string unit = string.Empty;
        string priceType = string.Empty;
        string surchargeMode = string.Empty;
        decimal quantity = 0m;
        decimal discount = 0m;
        decimal price = 0m;
        decimal amount = 0m;
        decimal surchargeValue = 0m;
        decimal extraValue = 0m;
        decimal received = 0m;
        // Every local starts empty or zero, so if a read throws, that value and all later ones
        // keep their defaults.
        try
        {
            rowHandle = gridView.GetSelectedRows()[0];
            code = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
            name = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
            group = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114682231)).ToString();
            category = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114645252)).ToString();
            unit = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114698715)));
            discount = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760780)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663786)));
            amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114637804)));
            priceType = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114769751)).ToString();
            extraValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115372093)));
            surchargeValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760759)));
            received = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115466156)));
            surchargeMode = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114887174)).ToString();
        }
        catch (Exception)
        {
        }
        // An empty code means no row was selected or its code cell could not be read.
        if (code.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // A line with a positive received value cannot be edited here.
        if (received > decimal.Zero)
        {
            MessageBox.Show(string.Format(StringTable.Get(1115483466)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The three fees and the cost are sent as zero. The rate comes from amountTextBox, and
        // Convert.ToDecimal throws if that value is not numeric.
        EntryRecord entry = new EntryRecord(name, code, SurchargeModeCombo.EditValue.ToString());
        entry.SetCompanyId(companyId);
        entry.SetDocumentType(documentType);
        entry.SetCategory(category);
        entry.SetGroup(group);
        entry.SetCustomer(customerLookUp.EditValue.ToString());
        entry.SetRegion(regionComboBox.EditValue.ToString());
        entry.SetRate(Convert.ToDecimal(amountTextBox.EditValue));
        entry.SetUnit(unit);
        entry.SetQuantity(quantity);
        entry.SetDiscount(discount);
        entry.SetFeeA(decimal.Zero);
        entry.SetFeeB(decimal.Zero);
        entry.SetFeeC(decimal.Zero);
        entry.SetCost(decimal.Zero);
        entry.SetPrice(price);
        entry.SetAmount(amount);
        entry.SetSurchargeValue(surchargeValue);
        entry.SetExtraValue(extraValue);
        entry.PriceType = priceType;
        entry.SetSurchargeMode(surchargeMode);
        // On result 0, seven columns are written back. Name, group, category, price type and
        // surcharge mode keep their current cell values. RefreshData then redraws the grid.
        if ((int)entry.ShowEditor() == 0)
        {
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1114663655), entry.GetUnit());
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1114698715), entry.GetQuantity());
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1114760780), entry.GetDiscount());
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1114663786), entry.GetPrice());
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1114637804), entry.GetAmount());
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1114760759), entry.GetSurchargeValue());
            gridView.SetRowCellValue(rowHandle, StringTable.Get(1115372093), entry.GetExtraValue());
            gridView.RefreshData();
        }
    }

    private void OnAmountEdit(object sender, EventArgs e)
    {
        // The dialog edits SurchargePercentEdit with RoundingMode as its mode. After acceptance,
        // OnBaseAmountChanged runs with null arguments so the new percentage flows into the
        // amounts.
        decimal value = Convert.ToDecimal(SurchargePercentEdit.EditValue);
        AmountDialog dialog = new AmountDialog();
        dialog.SetMode(RoundingMode);
        dialog.SetValue(value);
        if (dialog.ShowAndGetResult() == 1)
        {
            RoundingMode = dialog.GetMode();
            SurchargePercentEdit.EditValue = dialog.GetValue();
            OnBaseAmountChanged(null, null);
        }
    }

    private void OnTypeChanged(object sender, EventArgs e)
    {
        // Read permission for this key decides whether commentColumn may be shown in the first
        // mode.
        bool allowed = accessChecker.HasPermission(StringTable.Get(1115434682), PermissionChecker.AccessLevel.Read, false);
        // In the first mode, with permission, commentColumn appears right after amountColumn and
        // the percent edit is locked. Without permission the column is hidden and the percent edit
        // keeps its previous enabled state.
        if (SurchargeModeCombo.Text.Equals(StringTable.Get(1115022791)))
        {
            if (allowed)
            {
                commentColumn.Visible = true;
                SurchargePercentEdit.Enabled = false;
                int index = amountColumn.VisibleIndex;
                commentColumn.VisibleIndex = index + 1;
            }
            else
            {
                commentColumn.Visible = false;
                commentColumn.VisibleIndex = -1;
            }
        }
        else if (SurchargeModeCombo.Text.Equals(StringTable.Get(1114841010)))
        {
            commentColumn.Visible = false;
            SurchargePercentEdit.Enabled = true;
            // In the second mode the percent is editable and prefilled. When currentCaption
            // matches, the rate comes from GetSurchargeRate, which also sets RoundingMode through
            // its out parameter. Otherwise basePrice is used.
            if (currentCaption.Equals(StringTable.Get(1114674298)))
            {
                SurchargePercentEdit.EditValue = priceCalculator.GetSurchargeRate(descriptionEdit.Text, out RoundingMode);
            }
            else
            {
                SurchargePercentEdit.EditValue = basePrice;
            }
        }
        else
        {
            // Any other mode hides the column and locks the percent.
            commentColumn.Visible = false;
            SurchargePercentEdit.Enabled = false;
        }
        // Costs are recalculated after every type change, whichever branch ran.
        RecalculateCosts();
    }

    #endregion

    #region *** 金額計算 ***

    /// <summary>
    /// Sums the amount column over lineTable rows whose category text equals the argument exactly,
    /// with case-sensitive comparison and no trimming. It returns 0 when no row matches.
    /// </summary>
    private decimal SumByCategory(string category)
    {
        decimal total = 0m;
        foreach (DataRow row in lineTable.Rows)
        {
            if (ValueConverter.ToText(row[StringTable.Get(1115390203)]).Equals(category))
            {
                total += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
            }
        }
        return total;
    }

    /// <summary>
    /// feeA, feeB and feeC do not enter the result. The discount is a percentage of the price:
    /// price 200, discount 15 and quantity 3 give (200 - 30) * 3 = 510. Math.Round on decimal
    /// rounds half to even, so 2.345 at two places becomes 2.34.
    /// </summary>
    private decimal CalculateLineTotal(decimal quantity, decimal price, decimal discount, decimal feeA, decimal feeB, decimal feeC)
    {
        return Math.Round((price - discount / 100m * price) * quantity, AppSettings.DecimalPlaces);
    }

    //重新計算所有明細的單價與金額
    private void RecalculateLines()
    {
        // Documents of either fixed-price type are never repriced.
        if (documentType.Equals(DocumentTypes.FixedPriceA) || documentType.Equals(DocumentTypes.FixedPriceB))
        {
            return;
        }
        // When the setting is on, the user confirms first. Answering No leaves every row
        // untouched.
        if (AppSettings.RepriceOnCustomerChange.Equals(StringTable.Get(1114680445)) && MessageBox.Show(StringTable.Get(1115470685), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
        {
            return;
        }
        // Works on the grid's DataSource table directly. A null source stops here, and the cast
        // throws if the source is not a DataTable.
        DataTable table = (DataTable)ItemsGrid.DataSource;
        if (table == null)
        {
            return;
        }
        string feeType;
        decimal discount, feeA, feeB, feeC;
        // Customer-level fee details are fetched once with an empty code. When feeType matches the
        // shared key, the discount goes to DiscountPercentEdit and each line's discount is zeroed.
        // Otherwise the header percent is 0 and each line fetches its own details by code.
        Calculator.GetFeeDetails(customerLookUp.EditValue.ToString(), string.Empty, out feeType, out discount, out feeA, out feeB, out feeC);
        bool sharedDiscount = feeType.Equals(StringTable.Get(1114840527));
        if (sharedDiscount)
        {
            DiscountPercentEdit.EditValue = discount;
        }
        else
        {
            DiscountPercentEdit.EditValue = 0m;
        }
        foreach (DataRow row in table.Rows)
        {
            string code = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
            string unit = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
            decimal quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
            decimal price = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
            string priceType = ValueConverter.ToText(row[StringTable.Get(1114769751)]);
            // In shared mode the line discount and fees are zero, so the total is simply price
            // times quantity.
            if (sharedDiscount)
            {
                discount = 0m;
                feeA = 0m;
                feeB = 0m;
                feeC = 0m;
            }
            price = CalculateRowPrice(code, unit, quantity, price, priceType);
            if (!sharedDiscount)
            {
                Calculator.GetFeeDetails(customerLookUp.EditValue.ToString(), code, out feeType, out discount, out feeA, out feeB, out feeC);
            }
            // The price is rounded before the total is computed, so the stored price and the
            // amount derived from it use the same precision.
            price = Math.Round(price, AppSettings.DecimalPlaces);
            decimal total = CalculateLineTotal(quantity, price, discount, feeA, feeB, feeC);
            string statusColumn = StringTable.Get(1114638846);
            // Rows whose status already equals StringTable.Get(1114642196) keep it. Every other
            // row gets StringTable.Get(1114642200).
            if (!ValueConverter.ToText(row[statusColumn]).Equals(StringTable.Get(1114642196)))
            {
                row[statusColumn] = StringTable.Get(1114642200);
            }
            row[StringTable.Get(1114663786)] = price;
            row[StringTable.Get(1114760780)] = discount;
            row[StringTable.Get(1114637804)] = total;
        }
        // The summary is computed once, after all rows have been rewritten.
        ComputeSummary();
    }

    //依價格等級或價格類別取得單價
    private decimal CalculateRowPrice(string code, string unit, decimal quantity, decimal price, string priceType)
    {
        // When isReadOnly is set, only the four listed price-level modes reprice, using the mode
        // as the price type. Any other mode returns the existing price unchanged.
        if (isReadOnly)
        {
            string mode = AppSettings.PriceLevelMode;
            if (!mode.Equals(StringTable.Get(1114666542)) && !mode.Equals(StringTable.Get(1114674986)) && !mode.Equals(StringTable.Get(1114675074)) && !mode.Equals(StringTable.Get(1114675122)))
            {
                return price;
            }
            return priceCalculator.CalculatePrice(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), mode);
        }
        // Otherwise, an empty price type uses the default CalculatePrice overload and a non-empty
        // one is passed as the last argument. All calls use the customer, the region text and the
        // amountTextBox value.
        if (priceType.Equals(string.Empty))
        {
            return priceCalculator.CalculatePrice(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue));
        }
        return priceCalculator.CalculatePrice(code, customerLookUp.EditValue.ToString(), unit, quantity, regionComboBox.Text, Convert.ToDecimal(amountTextBox.EditValue), priceType);
    }

    #endregion
}
