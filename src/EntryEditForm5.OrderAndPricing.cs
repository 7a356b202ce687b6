/*
 * Runs the order and pricing side of a sales entry form. It saves the order header through a
 * DocumentData dialog, applies values handed back by such a dialog, and reprices, edits or adds
 * item lines in the DataTable bound to the item grid. A line price comes from rateCalculator and
 * is rounded to AppSettings.MoneyRoundingDecimals. dataService.ApplyRateRules then fills four
 * derived price columns, and UiHelper.CalculateNetPrice fills the profit column. Form fields such
 * as the six cost parts, editMode and lastCustomerKey are shared by these handlers, and most
 * changes end with ComputeSummaryTotals so the form totals follow the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

/// <summary>
/// 销售单据录入界面
/// </summary>
public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Checks the quantity, copies the header state into a DocumentData dialog and shows it, then
    /// acts on the result code. Code 1 changes nothing. Code 2 copies the edited values back,
    /// recomputes totalAmount and switches to Edit mode. Code 3 starts a new record. Any other code
    /// falls through with no effect.
    /// </summary>
    private void SaveOrder(object Sender, EventArgs e)
    {
        decimal quantity;
        // Convert.ToDecimal turns a null EditValue into zero, which the check below rejects;
        // non-numeric text throws instead of reaching the check.
        quantity = Convert.ToDecimal(quantityEdit.EditValue);

        // A zero or negative quantity stops the save before any dialog is built, so the user sees
        // only the information message.
        if (quantity <= decimal.Zero)
        {
            MessageBox.Show(StringTable.ains(1115435939), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        // Calls that share a name, such as wpo, resolve by argument type. wpo receives the
        // document name here, then the quantity, the form itself and the delivery date further
        // down.
        DocumentData Cancel = new DocumentData();
        Cancel.wpo(documentName);
        Cancel.wpp(materialCost);
        Cancel.wpq(laborCost);
        Cancel.wpr(overheadCost);
        Cancel.wpt(marginCost);
        Cancel.wps(shippingCost);
        Cancel.wpu(surchargeCost);
        Cancel.wpo(quantity);
        Cancel.wqc(priceListCode);
        Cancel.wqd(taxCode);
        Cancel.wqe(shipVia);
        Cancel.wpz(salesRegion);
        Cancel.wqa(categoryCode);
        Cancel.wqb(projectCode);
        Cancel.wpu(warehouseCode);
        Cancel.wpt(unitCode);
        Cancel.wpv(locationCode);
        Cancel.wpw(lotCode);
        Cancel.wpp(customerName);
        Cancel.wpq(revisionCode);
        // descriptionEdit must hold a value here, because ToString is called on EditValue without
        // a null check.
        Cancel.wpy(descriptionEdit.EditValue.ToString());
        Cancel.wpr(currencyCode);
        Cancel.wps(referenceEdit.Text.Trim());
        // The customer key is passed only if it can be read; any exception, such as from a null
        // EditValue, is swallowed and the dialog gets no customer.
        try
        {
            Cancel.wpx(customerLookUp.EditValue.ToString());
        }
        catch (Exception)
        {
        }
        Cancel.wpo(this);
        Cancel.wpp(dateEdit.DateTime);
        Cancel.wpo(deliveryDate);
        Cancel.wqf(remarks);
        Cancel.wpv(minimumMargin);
        Cancel.wpw(maximumMargin);
        Cancel.wqg(internalNotes);
        Cancel.EntryMode = editMode;
        Cancel.wnr = balanceDue.ToString();
        // The returned code drives the branches below: 1 leaves the form untouched, 2 accepts the
        // edits, and 3 starts over.
        int r = Cancel.ShowAndGetResult();
        if (r == 1)
        {
            return;
        }
        else if (r == 2)
        {
            materialCost = Cancel.avig();
            laborCost = Cancel.avii();
            overheadCost = Cancel.avik();
            marginCost = Cancel.avio();
            shippingCost = Cancel.avim();
            surchargeCost = Cancel.avip();
            // totalAmount is always the plain sum of the six cost parts, e.g. 100 + 20 + 5 + 10 +
            // 8 + 2 = 145.
            totalAmount = materialCost + laborCost + overheadCost + marginCost + shippingCost + surchargeCost;
            priceListCode = Cancel.wqc();
            taxCode = Cancel.wqd();
            shipVia = Cancel.wqe();
            salesRegion = Cancel.wpz();
            categoryCode = Cancel.wqa();
            projectCode = Cancel.wqb();
            unitCode = Cancel.wpt();
            warehouseCode = Cancel.wpu();
            locationCode = Cancel.wpv();
            lotCode = Cancel.wpw();
            customerName = Cancel.wpp();
            revisionCode = Cancel.wpq();
            customerLookUp.EditValue = Cancel.wpx();
            deliveryDate = Cancel.avid();
            internalNotes = Cancel.wqg();
            remarks = Cancel.wqf();
            minimumMargin = Cancel.aviq();
            maximumMargin = Cancel.avir();
            // After an accepted dialog the document counts as saved, so the form moves to Edit
            // mode and ApplyModeState refreshes the controls for that mode.
            editMode = ValueConverter.EditMode.Edit;
            ApplyModeState();
        }
        else if (r == 3)
        {
            // Null sender and arguments are passed because BeginNewRecord is reused here as a
            // plain call, not as a reply to a real event.
            BeginNewRecord(null, null);
        }

    }

    /// <summary>
    /// Public counterpart of the accept branch in SaveOrder. It copies every value from the given
    /// DocumentData into the form fields, clears pending mode, saves through SaveEntry and returns
    /// SaveEntry's result unchanged. It also hides the footer according to AppSettings.
    /// </summary>
    public int ApplyOrderValues(DocumentData aCancel, bool UpdateGrid)
    {
        materialCost = aCancel.avig();
        laborCost = aCancel.avii();
        overheadCost = aCancel.avik();
        marginCost = aCancel.avio();
        shippingCost = aCancel.avim();
        surchargeCost = aCancel.avip();

        // Same six-part sum as in SaveOrder, so totalAmount agrees whichever path filled the
        // costs.
        totalAmount = materialCost + laborCost + overheadCost + marginCost + shippingCost + surchargeCost;
        priceListCode = aCancel.wqc();
        taxCode = aCancel.wqd();
        shipVia = aCancel.wqe();
        salesRegion = aCancel.wpz();
        categoryCode = aCancel.wqa();
        projectCode = aCancel.wqb();
        warehouseCode = aCancel.wpu();
        unitCode = aCancel.wpt();
        locationCode = aCancel.wpv();
        lotCode = aCancel.wpw();

        customerName = aCancel.wpp();
        revisionCode = aCancel.wpq();

        deliveryDate = aCancel.avid();

        customerLookUp.EditValue = aCancel.wpx();

        remarks = aCancel.wqf();

        // Null or empty remarks are replaced by a fixed StringTable text, so the saved entry
        // always has remarks.
        if (string.IsNullOrEmpty(remarks))
        {
            remarks = StringTable.ains(1114669486);
        }

        minimumMargin = aCancel.aviq();
        maximumMargin = aCancel.avir();
        internalNotes = aCancel.wqg();
        ClearPendingMode();
        // isRecalculating is set before the save and is not reset in this method.
        isRecalculating = true;

        // The progress display is hidden before SaveEntry runs, and the activity state is set only
        // after SaveEntry returns.
        ValueConverter.HideProgress();
        string audioText = string.Empty;
        int Result = SaveEntry(true, out audioText);
        ValueConverter.SetActivity();

        // With CloseFooterOnlyWithMaterialCost on, the footer closes only when materialCost is
        // non-zero; with a materialCost of 0 it stays open. With the setting off, the footer
        // always closes. Either way the save result is returned.
        if (AppSettings.CloseFooterOnlyWithMaterialCost)
        {
            if (materialCost != decimal.Zero)
            {
                FooterProvider.os_show(false);
                return Result;
            }
        }
        else
        {
            FooterProvider.os_show(false);
        }
        return Result;
    }

    /// <summary>
    /// On Enter, an empty batch code moves focus to the batch quantity box with its text selected.
    /// A filled code adds a line through AddEntryLine. Every other key goes to HandleShortcutKey.
    /// </summary>
    private void OnSearchKeyDown(object Sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            if (batchCodeEdit.Text.Trim().Equals(string.Empty))
            {
                batchQuantityEdit.Focus();
                batchQuantityEdit.SelectAll();
                return;
            }

            AddEntryLine(StringTable.ains(1114640298));
            return;
        }

        // handled starts as true, so the key is consumed unless HandleShortcutKey clears the flag
        // through the ref parameter.
        bool handled = true;
        HandleShortcutKey(e.KeyCode, e.Control, ref handled);
        e.Handled = handled;
    }

    private void OnReloadClick(object Sender, EventArgs e)
    {
        // Reload reuses the percent-change handler with null arguments, so it recomputes exactly
        // as a percent edit would.
        OnPercentChanged(null, null);
    }

    /// <summary>
    /// Opens a ChoiceDialog preloaded with scenarioText and routeCode. Only result 1 stores both
    /// back, recomputes totals and clears pending mode; any other result keeps the old values.
    /// </summary>
    private void OnPickWorkCenter(object Sender, EventArgs e)
    {
        ChoiceDialog dialog = new ChoiceDialog(true);
        dialog.SetSelectedValue(scenarioText);
        dialog.SetNote(routeCode);
        if (dialog.ShowAndGetResult() == 1)
        {
            scenarioText = dialog.GetSelectedValue();
            routeCode = dialog.GetNote();
            ComputeSummaryTotals();
            ClearPendingMode();
        }
    }

    private void OnOpenItemDetail(object Sender, EventArgs e)

    {
        int CurRow = -1;
        string NaNo = string.Empty;
        try
        {
            // The first selected row is used. With no selection, indexing the empty array throws,
            // the catch leaves NaNo empty, and the method returns without opening the detail form.
            CurRow = gridView.GetSelectedRows()[0];
            NaNo = gridView.GetRowCellValue(CurRow, StringTable.ains(1114663675)).ToString();
        }
        catch (Exception)
        {
            //没有选择单据,
        }

        if (NaNo.Equals(string.Empty))
        {
            return;
        }

        DetailForm2 detailForm = new DetailForm2(NaNo);
        detailForm.ShowDialog();
    }

    /// <summary>
    /// The first time the quantity box gets focus, focus is sent to batchCodeEdit instead.
    /// quantityFocused then stops the redirect on every later entry.
    /// </summary>
    private void OnQuantityEnter(object Sender, EventArgs e)
    {
        if (!quantityFocused)
        {
            batchCodeEdit.Focus();
            quantityFocused = true;
        }
    }

    /// <summary>
    /// Marking the spin as handled stops the editor's own increment, so this value, and the
    /// discount, markup, price and lead-time values with the same handlers, change only by typing
    /// or through dialogs.
    /// </summary>
    private void OnQuantitySpin(object Sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnDiscountSpin(object Sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnMarkupSpin(object Sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnPriceSpin(object Sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    /// <summary>
    /// Reprices every grid row whose row-type column holds one particular StringTable value; rows
    /// of any other type are left as they are. When the reprice setting matches a given value, the
    /// user is asked first and No cancels the whole run. The run ends by refreshing totals and
    /// logging the amount.
    /// </summary>
    private void RecalculateGridRows()
    {
        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114680445)) && System.Windows.Forms.MessageBox.Show(StringTable.ains(1115387907), AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == DialogResult.No)
        {
            return;
        }

        decimal price;
        string NaNo;
        string HcModel;
        decimal quantity;
        string AcceptName;
        decimal originalPrice;

        // With no bound table there is nothing to reprice, so the method returns quietly.
        System.Data.DataTable dt = (System.Data.DataTable)this.itemGrid.DataSource;
        if (dt == null)
        {
            return;
        }

        quantity = default(decimal);
        price = default(decimal);
        originalPrice = default(decimal);
        decimal salePrice;
        salePrice = default(decimal);
        decimal baseOriginalPrice;
        baseOriginalPrice = default(decimal);
        decimal basePrice;
        basePrice = default(decimal);
        decimal profit;
        profit = default(decimal);
        NaNo = string.Empty;
        string currencyFlag = string.Empty;
        HcModel = string.Empty;
        string unitName = string.Empty;
        string Remarks = string.Empty;
        string SuperUnit = string.Empty;
        string modelName = string.Empty;
        AcceptName = string.Empty;

        // This first lookup runs with NaNo still empty and sets currencyFlag, which picks the
        // branch for all rows. In the matching branch, the originalPrice from this call is shown
        // in feeEdit.
        dataService.GetFeeDetails(customerLookUp.EditValue.ToString(), NaNo, out currencyFlag, out originalPrice, out salePrice, out baseOriginalPrice, out basePrice);

        if (currencyFlag.Equals(StringTable.ains(1114840527)))
        {
            // feeEdit is set to zero and then to originalPrice, so the value it finally shows is
            // the originalPrice from the lookup above.
            feeEdit.EditValue = decimal.Zero;
            feeEdit.EditValue = originalPrice;
            foreach (System.Data.DataRow r in dt.Rows)
            {
                if (ValueConverter.ToText(r[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114639730)))
                {
                    NaNo = ValueConverter.ToText(r[StringTable.ains(1114663675)]);
                    HcModel = ValueConverter.ToText(r[StringTable.ains(1114663655)]);
                    quantity = ValueConverter.ToDecimal(r[StringTable.ains(1114698715)]);
                    price = ValueConverter.ToDecimal(r[StringTable.ains(1114663786)]);
                    AcceptName = ValueConverter.ToText(r[StringTable.ains(1114769751)]);
                    // The four rate values are zeroed per row because ApplyRateRules takes them by
                    // ref; without this, one row's results would seed the next row.
                    originalPrice = decimal.Zero;
                    salePrice = decimal.Zero;
                    baseOriginalPrice = decimal.Zero;
                    basePrice = decimal.Zero;

                    rateCalculator.LookupItemInfo(NaNo, HcModel, out SuperUnit, out modelName, out unitName, out Remarks);
                    // Rows with an empty AcceptName use the plain item price. Otherwise
                    // GetItemPriceForLevel receives AcceptName as an extra argument. Both use the
                    // row's quantity, the category text and the unit price box.
                    if (AcceptName.Equals(string.Empty))
                    {
                        price = rateCalculator.GetItemPrice(NaNo, customerLookUp.EditValue.ToString(), HcModel, quantity, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue));
                    }
                    else
                    {
                        price = rateCalculator.GetItemPriceForLevel(NaNo, customerLookUp.EditValue.ToString(), HcModel, quantity, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue), AcceptName);
                    }

                    // Math.Round with no mode rounds halves to even, so with 2 decimals 1.125
                    // becomes 1.12 and 1.135 becomes 1.14.
                    price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);//四舍五入

                    // The rounded price and the order date from ComposeOrderDate feed
                    // ApplyRateRules, which updates the four rate values in place.
                    dataService.ApplyRateRules(NaNo, operatorName, HcModel, ComposeOrderDate(), price, ref originalPrice, ref salePrice, ref baseOriginalPrice, ref basePrice, string.Empty);
                    profit = UiHelper.CalculateNetPrice(quantity, price, originalPrice, salePrice, baseOriginalPrice, basePrice);
                    // Only a row already holding the status value that AddOrUpdateLine gives new
                    // rows keeps that status; any other status is overwritten with a second value.
                    if (!ValueConverter.ToText(r[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        r[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                    }

                    r[StringTable.ains(1114663786)] = price;
                    r[StringTable.ains(1114760780)] = originalPrice;
                    r[StringTable.ains(1114760946)] = salePrice;
                    r[StringTable.ains(1114760883)] = baseOriginalPrice;
                    r[StringTable.ains(1114761076)] = basePrice;
                    r[StringTable.ains(1114637804)] = profit;
                }
            }

        }
        else
        {
            // In this branch feeEdit is zeroed, and each row seeds its four rate values from its
            // own item lookup rather than from zero.
            feeEdit.EditValue = decimal.Zero;

            foreach (System.Data.DataRow r in dt.Rows)
            {
                if (ValueConverter.ToText(r[StringTable.ains(1114700248)]).Equals(StringTable.ains(1114639730)))
                {
                    NaNo = ValueConverter.ToText(r[StringTable.ains(1114663675)]);
                    HcModel = ValueConverter.ToText(r[StringTable.ains(1114663655)]);
                    quantity = ValueConverter.ToDecimal(r[StringTable.ains(1114698715)]);
                    price = ValueConverter.ToDecimal(r[StringTable.ains(1114663786)]);
                    AcceptName = ValueConverter.ToText(r[StringTable.ains(1114769751)]);

                    rateCalculator.LookupItemInfo(NaNo, HcModel, out SuperUnit, out modelName, out unitName, out Remarks);

                    if (AcceptName.Equals(string.Empty))
                    {
                        price = rateCalculator.GetItemPrice(NaNo, customerLookUp.EditValue.ToString(), HcModel, quantity, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue));
                    }
                    else
                    {
                        price = rateCalculator.GetItemPriceForLevel(NaNo, customerLookUp.EditValue.ToString(), HcModel, quantity, categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue), AcceptName);
                    }

                    price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);//四舍五入

                    // The per-row lookup overwrites currencyFlag as well, but the branch was
                    // chosen before the loop, so this has no effect on the path taken.
                    dataService.GetFeeDetails(customerLookUp.EditValue.ToString(), NaNo, out currencyFlag, out originalPrice, out salePrice, out baseOriginalPrice, out basePrice);
                    dataService.ApplyRateRules(NaNo, operatorName, HcModel, ComposeOrderDate(), price, ref originalPrice, ref salePrice, ref baseOriginalPrice, ref basePrice, string.Empty);

                    profit = UiHelper.CalculateNetPrice(quantity, price, originalPrice, salePrice, baseOriginalPrice, basePrice);
                    if (!ValueConverter.ToText(r[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
                    {
                        r[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                    }

                    r[StringTable.ains(1114663786)] = price;
                    r[StringTable.ains(1114760780)] = originalPrice;
                    r[StringTable.ains(1114760946)] = salePrice;
                    r[StringTable.ains(1114760883)] = baseOriginalPrice;
                    r[StringTable.ains(1114761076)] = basePrice;
                    r[StringTable.ains(1114637804)] = profit;
                }
            }
        }


        // Totals are recomputed only once, after all rows have been repriced, and then the amount
        // entry is logged.
        ComputeSummaryTotals();
        LogAmountEntry();
    }

    private void OnRecalculateClick(object Sender, EventArgs e)
    {
        RecalculateGridRows();
    }

    /// <summary>
    /// Reprices only when the setting matches and the trimmed customer key differs from
    /// lastCustomerKey. The key is updated even if the user declines the prompt in
    /// RecalculateGridRows, so the same customer does not trigger the prompt again.
    /// </summary>
    private void OnCustomerChanged(object Sender, EventArgs e)
    {
        if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114680445)) && !customerLookUp.EditValue.ToString().Trim().Equals(lastCustomerKey.Trim()))
        {
            RecalculateGridRows();
            lastCustomerKey = customerLookUp.EditValue.ToString().Trim();
        }
    }

    private void ResolveUnitCode(string cCashCustomer)
    {
        // An exactly empty name falls back to defaultUnitCode; a whitespace-only name is kept as
        // it is.
        string CashCustomerNULLName = dataService.GetFirstNameFor(cCashCustomer);
        if (CashCustomerNULLName != string.Empty)
        {
            unitCode = CashCustomerNULLName;
        }
        else
        {
            unitCode = defaultUnitCode;
        }
    }

    private void OnExitClick(object Sender, EventArgs e)
    {
        // Without browse access to the checked item the method returns and the footer stays open.
        if (!permissions.HasAccess(StringTable.ains(1115435209), PermissionChecker.AccessLevel.Browse, true))
        {
            return;
        }
        FooterProvider.os_show(false);
    }

    private void OnPopupMenuShowing(object Sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Setting Allow to false suppresses every grid context menu.
        e.Allow = false;
    }

    /// <summary>
    /// Reads the selected row's cells into an EntryRecord editor. On result 0 it writes the edited
    /// values back to the same grid columns they were read from. It reports a message when no row
    /// is selected.
    /// </summary>
    private void OnEditRowClick(object Sender, EventArgs e)
    {
        EntryRecord en;
        int CurRow = -1;
        string NaNo = string.Empty;
        string rowId = string.Empty;
        string WayRate = string.Empty;
        string Unit = string.Empty;
        string HcModel = string.Empty;
        string rowType = string.Empty;
        string AcceptName = string.Empty;
        string CurSuperUnit;
        decimal quantity;
        quantity = default(decimal);
        decimal price, profit, priceLevel, originalPrice, salePrice, baseOriginalPrice, basePrice, extraValue, adjustment;
        adjustment = default(decimal);
        price = default(decimal);
        profit = default(decimal);
        priceLevel = default(decimal);
        originalPrice = default(decimal);
        salePrice = default(decimal);
        baseOriginalPrice = default(decimal);
        basePrice = default(decimal);
        extraValue = default(decimal);
        CurSuperUnit = string.Empty;

        // One try block covers every cell read, so the first failure, such as no selection or a
        // null cell, skips the remaining reads. Values read before it are kept and the rest stay
        // at their defaults.
        try
        {
            CurRow = gridView.GetSelectedRows()[0];
            NaNo = gridView.GetRowCellValue(CurRow, StringTable.ains(1114663675)).ToString();
            rowId = gridView.GetRowCellValue(CurRow, StringTable.ains(1114679833)).ToString();
            WayRate = gridView.GetRowCellValue(CurRow, StringTable.ains(1114682231)).ToString();
            Unit = gridView.GetRowCellValue(CurRow, StringTable.ains(1114645252)).ToString();
            HcModel = gridView.GetRowCellValue(CurRow, StringTable.ains(1114663655)).ToString();

            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114698715)));
            originalPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114760780)));
            salePrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114760946)));
            baseOriginalPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114760883)));
            basePrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114761076)));
            price = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114663786)));
            profit = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114637804)));
            extraValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1115372093)));
            priceLevel = ValueConverter.ToDecimal(gridView.GetRowCellValue(CurRow, StringTable.ains(1114760759)));
            rowType = gridView.GetRowCellValue(CurRow, StringTable.ains(1114700248)).ToString();
            AcceptName = gridView.GetRowCellValue(CurRow, StringTable.ains(1114769751)).ToString();
            CurSuperUnit = gridView.GetRowCellValue(CurRow, StringTable.ains(1114887174)).ToString();
        }
        catch (Exception)
        {
            //没有选择单据,
        }

        // An empty item code means no usable row, so the user is told and nothing opens.
        if (NaNo.Equals(string.Empty))
        {
            MessageBox.Show(string.Format(StringTable.ains(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }


        // The EntryRecord starts from the row id, the item code and the current pricing-type text.
        // Later calls with the same name, such as eqq or eqv, resolve by argument type.
        en = new EntryRecord(rowId, NaNo, pricingTypeCombo.EditValue.ToString());
        en.eqq(documentName);
        en.eqv(costCenter);
        en.eqo(Unit);
        en.eqp(WayRate);
        en.eqs(categoryCombo.EditValue.ToString());
        en.eqo(System.Convert.ToDecimal(unitPriceEdit.EditValue));
        en.eqt(customerLookUp.EditValue.ToString());
        en.equ(HcModel);
        en.eqp(quantity);
        en.eqq(originalPrice);
        en.eqr(salePrice);
        en.eqs(baseOriginalPrice);
        en.eqt(basePrice);
        // adjustment is never read from the grid, so the editor always receives zero here.
        en.equ(adjustment);
        en.eqv(price);
        en.eqw(profit);
        en.eqx(priceLevel);
        en.eqy(extraValue);
        en.eqr(rowType);

        en.Remark = AcceptName;
        en.eqw(CurSuperUnit);

        // Only result 0 writes back. Unit, way rate, row type and AcceptName are not written, and
        // totals are not recomputed here; RefreshData only redraws the grid.
        if (en.ShowEditor() == 0)
        {
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114663655), en.eqo());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114698715), en.GetEditedQuantity());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114760780), en.eqp());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114760946), en.eqq());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114760883), en.eqr());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114761076), en.eqs());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114663786), en.equ());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114637804), en.eqv());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1114760759), en.eqw());
            gridView.SetRowCellValue(CurRow, StringTable.ains(1115372093), en.eqx());
            gridView.RefreshData();
        }
    }

    private void OnPricingTypeChanged(object Sender, EventArgs e)
    {
        // The first pricing type shows the serial column at position 10 and locks the discount and
        // second fee boxes. The second type hides the column and unlocks both boxes. Any other
        // type hides the column, sets its index to -1 and locks both boxes.
        if (pricingTypeCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            serialColumn.Visible = true;

            discountEdit.Enabled = false;
            feeEdit2.Enabled = false;
            serialColumn.VisibleIndex = 10;
        }
        else if (pricingTypeCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            serialColumn.Visible = false;
            discountEdit.Enabled = true;
            feeEdit2.Enabled = true;
        }
        else
        {
            serialColumn.Visible = false;
            serialColumn.VisibleIndex = -1;
            discountEdit.Enabled = false;
            feeEdit2.Enabled = false;
        }

        // Amounts are recomputed after every pricing-type change, whichever branch ran.
        RecalculateAmounts();
    }

    private void OnRowCellClick(object Sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
    {
        decimal priceLevel;
        string CurSuperUnit = string.Empty;
        decimal profit;
        profit = default(decimal);
        priceLevel = default(decimal);

        string FieldName = string.Empty;
        CurSuperUnit = string.Empty;

        // A click without a column yields an empty field name, and the click is ignored.
        try
        {
            FieldName = e.Column.FieldName;
        }
        catch (Exception)
        {
            FieldName = string.Empty;
        }
        if (string.IsNullOrEmpty(FieldName))
        {
            return;
        }

        // Only clicks on the price-level column open the amount dialog; clicks on every other
        // column do nothing.
        if (FieldName == StringTable.ains(1114760759))
        {
            // Conversion failures are swallowed, so the dialog still opens with the default empty
            // unit or zero values.
            try
            {
                CurSuperUnit = gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
                profit = System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
                priceLevel = System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
                System.Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372079)));
            }
            catch (Exception)
            {
                //没有选择单据,
            }

            AmountDialog dialog = new AmountDialog();
            dialog.SetText(CurSuperUnit);
            dialog.SetAmount(priceLevel);
            // On result 1, CalculateRateAmount derives a new amount from the row's profit, the new
            // level and the unit. The level is written to two columns and the derived amount to a
            // third, and then totals are recomputed.
            if (dialog.ShowAndGetResult() == 1)
            {
                CurSuperUnit = dialog.GetText();
                priceLevel = dialog.GetAmount();
                decimal _Profit = rateCalculator.CalculateRateAmount(profit, priceLevel, CurSuperUnit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), CurSuperUnit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), priceLevel);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372079), priceLevel);
                gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), _Profit);
                ComputeSummaryTotals();
            }
        }
    }

    /// <summary>
    /// The dialog edits firstTaxMode together with the discount value. On result 1 both are stored,
    /// and OnDiscountChanged is called directly so dependent amounts follow.
    /// </summary>
    private void OnEditDiscountClick(object Sender, EventArgs e)
    {
        decimal currentValue = System.Convert.ToDecimal(discountEdit.EditValue);

        AmountDialog dialog = new AmountDialog();
        dialog.SetText(firstTaxMode);
        dialog.SetAmount(currentValue);
        if (dialog.ShowAndGetResult() == 1)
        {
            firstTaxMode = dialog.GetText();
            discountEdit.EditValue = dialog.GetAmount();
            OnDiscountChanged(null, null);

        }
    }

    /// <summary>
    /// Same pattern as the discount editor, but for feeEdit2 with lastLeadTimeValue, followed by a
    /// direct call to OnFeeChanged.
    /// </summary>
    private void OnEditLeadTimeClick(object Sender, EventArgs e)
    {
        decimal currentValue = System.Convert.ToDecimal(feeEdit2.EditValue);

        AmountDialog dialog = new AmountDialog();
        dialog.SetText(lastLeadTimeValue);
        dialog.SetAmount(currentValue);
        if (dialog.ShowAndGetResult() == 1)
        {
            lastLeadTimeValue = dialog.GetText();
            feeEdit2.EditValue = dialog.GetAmount();
            OnFeeChanged(null, null);

        }
    }

    private void OnLeadTimeMenuClick(object Sender, EventArgs e)
    {
        // The menu item shows a status text first and then runs the same dialog as the button.
        ValueConverter.ShowStatus(UiHelper.LocalizedText43);
        OnEditLeadTimeClick(Sender, e);
    }

    private void OnResetClick(object Sender, EventArgs e)
    {
        // Totals are recomputed before pending mode is cleared.
        ComputeSummaryTotals();
        ClearPendingMode();
    }

    /// <summary>
    /// Adds the item from AppSettings.DefaultItemCode. If the item code and model are not yet in
    /// the table, a new row is added with the batch quantity. Otherwise the batch quantity is added
    /// to the existing row, which is then repriced for the new total.
    /// </summary>
    private void AddOrUpdateLine(object Sender, EventArgs e)
    {
        System.Data.DataRow dr;
        decimal price;
        decimal amount;
        string itemCode;
        string Unit = string.Empty;
        string HcModel = string.Empty;
        int RN;
        int EditType;
        string Remarks = string.Empty;
        string WayRate = string.Empty;
        int SearchType = 0;
        price = default(decimal);
        amount = default(decimal);
        DataTable dt = (DataTable)itemGrid.DataSource;
        if (dt == null)
        {
            System.Windows.Forms.MessageBox.Show(StringTable.ains(1114645555), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }

        SearchType = ValueConverter.GetMaxLineNumber(dt);
        itemCode = AppSettings.DefaultItemCode;

        if (itemCode.Trim().Equals(string.Empty))
        {
            MessageBox.Show(StringTable.ains(1114773514), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }


        // Only lookup results 0 and 1 go on. Any other result ends the method with no message and
        // no total refresh.
        EditType = documentNumberer.LookupPriceByCode(itemCode, ref Unit, ref HcModel, ref price, ref Remarks, ref WayRate);

        if (EditType == 0 || EditType == 1)
        {
            // The match found here is treated as 1-based: an RN of 3 addresses dataTable.Rows[2],
            // and -1 means no match.
            RN = ValueConverter.IndexOfValuePair(dataTable, StringTable.ains(1114663675), StringTable.ains(1114663655), itemCode, HcModel);
            if (RN == -1)
            {
                amount = System.Convert.ToDecimal(batchQuantityEdit.EditValue);
                lineCounter++;
                SearchType++;
                // The row id joins the description text, the current tick count and the raised
                // lineCounter with a StringTable separator, so two adds in the same tick still
                // differ by the counter.
                string rowId = StringTable.ains(1114678098) + descriptionEdit.Text + StringTable.ains(1114678098) + System.DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + lineCounter.ToString();

                // The price from LookupItemPrice replaces the one the code lookup returned, and it
                // is rounded the same way as in repricing.
                price = rateCalculator.LookupItemPrice(itemCode);
                price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);//四舍五入

                dr = dt.NewRow();
                dr[StringTable.ains(1114679833)] = rowId;
                dr[StringTable.ains(1114698683)] = SearchType;
                dr[StringTable.ains(1114663675)] = itemCode;
                dr[StringTable.ains(1114645252)] = Unit;
                dr[StringTable.ains(1114663655)] = HcModel;
                dr[StringTable.ains(1114698715)] = amount;
                dr[StringTable.ains(1114663786)] = price;
                dr[StringTable.ains(1114769599)] = Remarks;
                dr[StringTable.ains(1114682231)] = WayRate;

                // The four rate-derived columns start at zero until repricing or the row editor
                // fills them.
                dr[StringTable.ains(1114760780)] = 0;
                dr[StringTable.ains(1114760946)] = 0;
                dr[StringTable.ains(1114760883)] = 0;
                dr[StringTable.ains(1114761076)] = 0;

                // The profit column starts as price times quantity, e.g. 12.50 × 4 = 50.00.
                dr[StringTable.ains(1114637804)] = (price * amount);
                // New rows get the status value that RecalculateGridRows keeps rather than
                // overwrites.
                dr[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
                dt.Rows.Add(dr);

            }
            else
            {
                amount = System.Convert.ToDecimal(batchQuantityEdit.EditValue);

                System.Data.DataRow dR = dataTable.Rows[RN - 1];

                string state;
                state = ValueConverter.ToText(dR[StringTable.ains(1114638846)]);
                // An existing row's status changes only when it holds one specific value; rows
                // already at the target value, and rows with any other value, are left alone.
                if (!state.Equals(StringTable.ains(1114642200)))
                {
                    if (state.Equals(StringTable.ains(1114641560)))
                    {
                        dR[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                    }
                }
                // Quantities accumulate, e.g. an existing 3 plus a batch of 2 gives 5. The price
                // is then looked up again for the total of 5 with the current customer, category
                // and unit price.
                amount = ValueConverter.ToDecimal(dR[StringTable.ains(1114698715)]) + amount;
                dR[StringTable.ains(1114698715)] = amount;

                price = rateCalculator.GetItemPrice(itemCode, customerLookUp.EditValue.ToString(), HcModel, ValueConverter.ToDecimal(dR[StringTable.ains(1114698715)]), categoryCombo.Text, System.Convert.ToDecimal(unitPriceEdit.EditValue));
                price = System.Math.Round(price, AppSettings.MoneyRoundingDecimals);//四舍五入

                // The audit entry records the unit and the price, formatted with a StringTable
                // prefix followed by the rounding decimal count.
                AuditLog.Write(Unit, price.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()));

                dR[StringTable.ains(1114663655)] = HcModel;
                dR[StringTable.ains(1114663786)] = price;

                // Profit is recomputed from the new price and the accumulated quantity, not from
                // the batch alone.
                dR[StringTable.ains(1114637804)] = (price * amount);
            }

            // Totals and editCompleted are updated only on the accepted lookup path.
            ComputeSummaryTotals();
            editCompleted = true;
        }
    }

    private void OnFormDeactivate(object Sender, EventArgs e)
    {
        // While the form is inactive KeyPreview is off, so the form stops seeing keys before its
        // controls; OnFormActivate turns it back on.
        base.KeyPreview = false;

        ValueConverter.ShowStatus(UiHelper.LocalizedText26);
    }

    private void OnFormActivate(object Sender, EventArgs e)
    {
        base.KeyPreview = true;
    }

    /// <summary>
    /// Mirrors OnSearchKeyDown for the search code box. Its AddEntryLine argument is the same
    /// row-type value that RecalculateGridRows looks for.
    /// </summary>
    private void OnQuantityKeyDown(object Sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            if (searchCodeEdit.Text.Trim().Equals(string.Empty))
            {
                searchValueEdit.Focus();
                searchValueEdit.SelectAll();
                return;
            }

            AddEntryLine(StringTable.ains(1114639730));
            return;
        }

        bool handled = true;
        HandleShortcutKey(e.KeyCode, e.Control, ref handled);
        e.Handled = handled;
    }

    private void OnLeadTimeSpin(object Sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
    {
        e.Handled = true;
    }

    private void OnHelpClick(object Sender, EventArgs e)
    {
        ValueConverter.ShowStatus(UiHelper.LocalizedText27);
    }

    /// <summary>
    /// In New mode the date comes from dateEdit and the time from the clock, so a day picked at
    /// midnight and saved at 14:05:09 gives that day at 14:05:09. In any other mode the dateEdit
    /// value is used unchanged.
    /// </summary>
    private System.DateTime ComposeOrderDate()
    {
        System.DateTime Time;
        if (editMode == ValueConverter.EditMode.New)
        {
            Time = new System.DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        }
        else
        {
            Time = dateEdit.DateTime;
        }
        return Time;
    }

    private void OnReferenceLeave(object Sender, EventArgs e)
    {
        referenceEdit.Text.Trim().Equals(accountCode);
    }
}
