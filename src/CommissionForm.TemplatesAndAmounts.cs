/*
 * Event handlers for a commission entry form whose goods lines sit in a DataTable bound to a
 * DevExpress grid. Most handlers react to a dialog or an edit, write the results into grid rows or
 * header fields, and then call ComputeSummary and/or ResetModeIfNeeded so the totals and form
 * state follow. RecalculateAllRows reprices every line: ClockService supplies the tax-inclusive
 * price, Binder supplies fee details and rate rules, and UiHelper.CalculateNetPrice derives the
 * line amount. Single-row edits such as the rebate dialog, the entry editor and the price-level
 * validator act on the clicked or first selected row only. Cell edits are normalised so quantities
 * and prices never stay negative.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class CommissionForm : DevExpress.XtraEditors.XtraForm
{
    private void ChooseTemplate(object sender, System.EventArgs e)
    {
        // A dialog result of 1 means the user confirmed a choice. Any other result clears the
        // lookup instead of keeping the previous template.
        SelectionDialog2 dialog = new SelectionDialog2();
        if (dialog.ShowAndGetResult() == 1)
        {
            // The lookup's data source is loaded before EditValue is assigned on the next line.
            // This lets the selected code match an existing row of the lookup.
            Binder.SetupLookUpFiltered(WarehouseLookup, "SELECT waresourcecenterid,waresourcecenterno,'['+waresourcecenterno+']'+waresourceid_4 FROM UFiDM4.DBO.waresourcecenter  ORDER BY waresourcecenterno");
            WarehouseLookup.EditValue = dialog.GetSelectedCode();
            ResetModeIfNeeded();
        }
        else
        {
            WarehouseLookup.EditValue = string.Empty;
        }
    }
    private void TemplateChanged(object sender, System.EventArgs e)
    {
        // Copies the chosen lookup value into Unit before recalculating, because the recalculation
        // and the mode reset run after it.
        Unit = WarehouseLookup.EditValue.ToString();
        RecalculateFromCalculator();
        ResetModeIfNeeded();
    }
    private void OnTabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
        UpdateColumnVisibility();
    }
    private void OnIdleHandler1(object sender, System.EventArgs e)
    {

    }
    private void ReloadGridOnClick(object sender, System.EventArgs e)
    {
        // Reuses the rounding handler directly. The null sender and args show it does not depend
        // on either.
        ComputeRoundedAmount(null, null);
    }
    private void EditTemplateSettings(object sender, System.EventArgs e)
    {
        // The dialog is seeded with the current ModeLabel and WarehouseCode, so cancelling leaves
        // both unchanged. Only a result of 1 writes the edited values back and refreshes the
        // summary.
        ChoiceDialog dialog = new ChoiceDialog(false);
        dialog.SetSelectedValue(ModeLabel);
        dialog.SetNote(WarehouseCode);
        if (dialog.ShowAndGetResult() == 1)
        {
            ModeLabel = dialog.GetSelectedValue();
            WarehouseCode = dialog.GetNote();
            ComputeSummary();
            ResetModeIfNeeded();
        }
    }
    private void OnIdleHandler2(object sender, System.EventArgs e)
    {
    }
    private void OnRecalculateClick(object sender, System.EventArgs e)
    {
        RecalculateAllRows();
    }
    /// <summary>
    /// recalculate amount
    /// </summary>
    private void RecalculateAllRows()
    {
        // The confirmation is asked only when RepriceLinesOnCustomerChange is "Add". Answering No
        // leaves every row untouched; with any other setting the rows are repriced without asking.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals("Add") && MessageBox.Show("Do you want to replace the pricing plan of all goods?", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
        {
            return;
        }
        string goodsId;
        decimal taxPrice;
        string modelId;
        decimal quantity;
        string orderDetailId;
        decimal netPrice;
        // The grid must be bound to a DataTable. An unbound grid means there is nothing to
        // reprice, so the method returns before touching DiscountEditor.
        System.Data.DataTable table = (System.Data.DataTable)gridControl.DataSource;
        if (table == null)
        {
            return;
        }
        quantity = 0;
        taxPrice = 0;
        netPrice = 0;
        decimal stockQuantity = 0;
        decimal stockWeight = 0;       
        decimal stockUnitPrice = 0;
        decimal lineAmount = 0;
        goodsId = string.Empty;
        string discountFlag = string.Empty;
        modelId = string.Empty;
        string goodsSpec = string.Empty;
        string goodsUnit = string.Empty;
        string goodsCode = string.Empty;
        string goodsName = string.Empty;

        orderDetailId = string.Empty;
        // This first fee lookup uses the supplier with an empty goods id, so it yields
        // supplier-level values. Its discountFlag selects the branch below, and in the "N" branch
        // its netPrice becomes the header discount.
        Binder.GetFeeDetails(SupplierLookup.EditValue.ToString(), goodsId, out discountFlag, out netPrice, out stockQuantity, out stockWeight, out stockUnitPrice);
        //check whether there is a discount
        if (discountFlag.Equals("N"))
        {
            // DiscountEditor is reset to zero and then set to the supplier-level net price. The
            // net price from the line above is then overwritten per row inside the loop.
            DiscountEditor.EditValue = 0m;
            DiscountEditor.EditValue = netPrice;
            foreach (System.Data.DataRow row in table.Rows)
            {
                goodsId = ValueConverter.ToText(row["waregoodsid"]);
                modelId = ValueConverter.ToText(row["waremodelid"]);
                quantity = ValueConverter.ToDecimal(row["warequantity"]);
                taxPrice = ValueConverter.ToDecimal(row["waretaxprice"]);
                orderDetailId = ValueConverter.ToText(row["waresourceorderdetailid"]);
                // The four values are passed by ref to ApplyRateRules. Zeroing them here makes
                // each row start from zero instead of inheriting the previous row's results.
                netPrice = 0;
                stockQuantity = 0;
                stockWeight = 0;
                stockUnitPrice = 0;
                ClockService.LookupItemInfo(goodsId, modelId, out goodsCode, out goodsName, out goodsSpec, out goodsUnit);
                // Rows with no source order detail get the plain item price. Rows linked to an
                // order detail get the price for that detail's level. Both use the current
                // supplier, type text and rate.
                if (orderDetailId.Equals(string.Empty))
                {
                    taxPrice = ClockService.GetItemPrice(goodsId, SupplierLookup.EditValue.ToString(), modelId, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                }
                else
                {
                    taxPrice = ClockService.GetItemPriceForLevel(goodsId, SupplierLookup.EditValue.ToString(), modelId, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue), orderDetailId);
                }
                Binder.ApplyRateRules(goodsId, Reference, modelId, GetEntryDateTime(), taxPrice, ref netPrice, ref stockQuantity, ref stockWeight, ref stockUnitPrice, string.Empty);
                // The line amount is derived from quantity, the new tax price and the four
                // rate-rule outputs, so it must follow ApplyRateRules.
                lineAmount = UiHelper.CalculateNetPrice(quantity, taxPrice, netPrice, stockQuantity, stockWeight, stockUnitPrice);
                
                // Any tax-exempt value other than "Y" (empty, null or another text) is normalised
                // to "N". A "Y" value is kept.
                if (!ValueConverter.ToText(row["istaxexempt"]).Equals("Y"))
                {
                    row["istaxexempt"] = "N";
                }
                row["waretaxprice"] = taxPrice;
                row["warenetprice"] = netPrice;
                row["warewarehousengquantity"] = stockQuantity;
                row["warewarehousengweight"] = stockWeight;
                row["warewarehousenguprice"] = stockUnitPrice;
                row["warelineamount"] = lineAmount;

                
            }
        }
        else
        {
            // With a discount the header discount is only cleared. Fee details are fetched per row
            // with that row's goods id rather than once for the supplier.
            DiscountEditor.EditValue = 0m;
            foreach (System.Data.DataRow row in table.Rows)
            {
                modelId = ValueConverter.ToText(row["waremodelid"]);
                goodsId = ValueConverter.ToText(row["waregoodsid"]);
                quantity = ValueConverter.ToDecimal(row["warequantity"]);
                taxPrice = ValueConverter.ToDecimal(row["waretaxprice"]);
                orderDetailId = ValueConverter.ToText(row["waresourceorderdetailid"]);
                
                ClockService.LookupItemInfo(goodsId, modelId, out goodsCode, out goodsName, out goodsSpec, out goodsUnit);
                if (orderDetailId.Equals(string.Empty))
                {
                    taxPrice = ClockService.GetItemPrice(goodsId, SupplierLookup.EditValue.ToString(), modelId, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                }
                else
                {
                    taxPrice = ClockService.GetItemPriceForLevel(goodsId, SupplierLookup.EditValue.ToString(), modelId, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue), orderDetailId);
                }

                // The per-row fee lookup overwrites netPrice and the stock values with
                // goods-specific figures. ApplyRateRules then adjusts those figures instead of
                // starting from zero.
                Binder.GetFeeDetails(SupplierLookup.EditValue.ToString(), goodsId, out discountFlag, out netPrice, out stockQuantity,  out stockWeight,out stockUnitPrice);
                Binder.ApplyRateRules(goodsId, Reference, modelId, GetEntryDateTime(), taxPrice, ref netPrice, ref stockQuantity, ref stockWeight, ref stockUnitPrice,string.Empty);
                lineAmount = UiHelper.CalculateNetPrice(quantity, taxPrice, netPrice, stockQuantity, stockWeight, stockUnitPrice);
                if (!ValueConverter.ToText(row["istaxexempt"]).Equals("Y"))
                {
                    row["istaxexempt"] =  "N";                    
                }
                row["waretaxprice"] = taxPrice;
                row["warenetprice"] = netPrice;
                row["warewarehousengquantity"] = stockQuantity;
                row["warewarehousengweight"] = stockWeight;
                row["warewarehousenguprice"] = stockUnitPrice;                
                row["warelineamount"] = lineAmount;
                
            }
        }
        // Header totals are recomputed once after all rows are written, not per row.
        ComputeSummary();
    }
    private void CategoryChanged(object sender, System.EventArgs e)
    {
        // Repricing runs only when the setting is "Add" and the trimmed supplier value differs
        // from the one stored in Voucher. Repeated change events for the same supplier therefore
        // do nothing.
        if (AppSettings.RepriceLinesOnCustomerChange.Equals("Add") && !SupplierLookup.EditValue.ToString().Trim().Equals(Voucher.Trim()) )
        {
            RecalculateAllRows();
            // Voucher is updated even if the user declined repricing in RecalculateAllRows. The
            // same supplier will not prompt again.
            Voucher = SupplierLookup.EditValue.ToString().Trim();

           
        }
    }
    private void OnIdleHandler3(object sender, System.EventArgs e)
    {
    }
    private void UpdateAmountControls()
    {
        // Receiver fields and the scan button are shown only for a strictly positive amount. An
        // amount of 0 or below hides all three.
        if(Convert.ToDecimal(AmountEditor.EditValue)>0)
        {
            ReceiverEditor.Visible=true ;
            ReceiverLabel.Visible=true ;
            ScanButton.Visible = true;
        }
        else
        {
            ReceiverEditor.Visible = false;
            ReceiverLabel.Visible = false;
            ScanButton.Visible = false;
        }
        // Once Memo holds text the scan button stays visible but disabled, so a scanned reference
        // cannot be replaced this way.
        if(!Memo.Trim().Equals(string.Empty))
        {
            ScanButton.Enabled=false ;
        }
        else
        {
            ScanButton.Enabled = true;
        }
    }
    private void AssignReferenceIfEmpty(object sender, System.EventArgs e)
    {
        // Memo is filled only while it is blank. A value already present, typed or scanned, is
        // never overwritten here.
        if (Memo.Trim().Equals(string.Empty))
        {
            Memo = ExtraSource.ReadValue();
            ReceiverEditor.Text = Memo;
            ResetModeIfNeeded();
        }
    }
    private void OnRecalculateRequest(object sender, System.EventArgs e)
    {
        ResetModeIfNeeded();
    }
    private void BlockPopupMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        // Suppresses the grid's context menu in every case.
        e.Allow = false ;
    }
    private void OnIdleHandler4(object sender, System.EventArgs e)
    {
    }
    private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
        // HintPainter may never have been created, hence the null check before closing it.
        if (HintPainter != null)
        {
            HintPainter.Close();
        }
    }
    private void HandleRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
    {
        decimal rebate;   //original discount amount
        string rebateRate;   //new percentage discount
        AmountDialog dialog;						    
        string fieldName; //current column name
        decimal lineAmount = 0;
        rebate = 0;
        fieldName = string.Empty;
        rebateRate = string.Empty; 

        try
        {
            // Any failure reading the column leaves fieldName empty, and the method then exits on
            // the next check.
            fieldName = e.Column.FieldName;
        }
        catch (System.Exception Ex)
        {
            fieldName = string.Empty;
        }        
        if (string.IsNullOrEmpty(fieldName)) { return; }
        //Discount rate
        if (fieldName == "warerebate")
        {
            // Read failures are swallowed, so the dialog opens with whatever values were read
            // before the failure. Unread values stay empty or zero.
            try
            {
                rebateRate = gridView.GetRowCellValue(e.RowHandle, "warerebaterate").ToString();//Discount rate
                lineAmount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, "warelineamount"));
                rebate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, "warerebate"));                
                Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, "warenetweight"));  
            }
            catch (System.Exception Ex)
            {
            }
            dialog = new AmountDialog();
            dialog.SetText(rebateRate);//Discount rate
            dialog.SetAmount(rebate);//original discount amount
            if (dialog.ShowAndGetResult() == 1)
            {
                rebateRate = dialog.GetText();
                rebate = dialog.GetAmount();
                // The receivable amount excluding tax is computed from the line amount plus the
                // entered rebate and rate. For example, the rebate dialog's values feed
                // ClockService.CalculateRateAmount together with the row's warelineamount.
                decimal receivable = ClockService.CalculateRateAmount(lineAmount, rebate, rebateRate);
                gridView.SetRowCellValue(e.RowHandle, "warerebaterate", rebateRate);
                gridView.SetRowCellValue(e.RowHandle, "warerebate", rebate);    
                gridView.SetRowCellValue(e.RowHandle, "warenetweight", rebate);  
                gridView.SetRowCellValue(e.RowHandle, "warereceivableamountnotax", receivable);//Accounts receivable (excluding tax)
                ComputeSummary();
            }
        }
    }
    private void EditAmountValue(object sender, System.EventArgs e)
    {
        // The current amount and Tag text seed the dialog. On confirmation both are replaced and
        // NormalizeTotalEdit reprocesses the new amount.
        decimal amount = Convert.ToDecimal(AmountEditor.EditValue);
        AmountDialog dialog = new AmountDialog();
        dialog.SetText(Tag);
        dialog.SetAmount(amount);
        if (dialog.ShowAndGetResult() == 1)
        {
            Tag = dialog.GetText();
            AmountEditor.EditValue = dialog.GetAmount();
            NormalizeTotalEdit(null, null);
        }
    }
    private void ResizeControls(object sender, System.EventArgs e)
    {
        try
        {
            // The memo box fills the space left of the footer panel with a 10-pixel gap. For
            // example, a form width of 800, memo left of 100 and footer width of 200 give 490. Any
            // exception during resize is ignored.
            MemoEditor.Width = this.Width - MemoEditor.Left - FooterPanel.Width - 10;
            HintLabel.Width = ContentPanel.Width - HintLabel.Left - 5;
        }
        catch (System.Exception)
        {
        }
    }
    private void SaveEntryRow(object sender, System.EventArgs e)
    {
        EntryRecord entry;
        int rowHandle = -1;
        string goodsId = string.Empty;
        string goodsCode = string.Empty;
        string orderDetailNo = string.Empty;
        string taxExempt = string.Empty;
        string modelId = string.Empty;
        decimal quantity =0;
        decimal taxPrice;
        decimal lineAmount;
        decimal rebate;
        decimal netPrice;
        decimal stockQuantity;
        decimal stockWeight;
        decimal stockUnitPrice;
        decimal receivablePrice;
        decimal otherAmount=0;
        taxPrice = 0;
        lineAmount = 0;
        rebate = 0;
        netPrice = 0;
        stockQuantity = 0;
        stockWeight = 0;
        stockUnitPrice = 0;
        receivablePrice = 0;
        string orderDetailId = string.Empty;
        string rebateRate = string.Empty;

        try
        {
            // Uses the first selected row. With no selection the index throws, the catch leaves
            // goodsId empty, and the user is asked to select a product.
            rowHandle = gridView.GetSelectedRows()[0];
            goodsId = gridView.GetRowCellValue(rowHandle, "waregoodsid").ToString();//Goods available in stock
            goodsCode = gridView.GetRowCellValue(rowHandle, "goodscode").ToString();//Product code
            orderDetailNo = gridView.GetRowCellValue(rowHandle, "waresourceorderdetailno").ToString();//Transaction serial number-purchase order serial number
            taxExempt = gridView.GetRowCellValue(rowHandle, "istaxexempt").ToString();//Free tax
            modelId = gridView.GetRowCellValue(rowHandle, "waremodelid").ToString();//Specification model available in stock
            quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warequantity"));//quantity
            netPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warenetprice"));//net price
            stockQuantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warewarehousengquantity"));//Inventory Count Quantity
            stockWeight = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warewarehousengweight"));//Inventory weight
            stockUnitPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warewarehousenguprice"));//Weighted unit price
            taxPrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "waretaxprice"));//price including tax
            lineAmount = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warelineamount"));//Tax-included amount
            // The receivable price is read from the warendaptereceivableprice column and passed to
            // the editor; the edited value is written back to the same column.
            receivablePrice = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warendaptereceivableprice"));//Accounts receivable (excluding tax)
            orderDetailId = gridView.GetRowCellValue(rowHandle, "waresourceorderdetailid").ToString();//Line Transaction ID
            rebate = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, "warerebate"));//Discount amount
            rebateRate = gridView.GetRowCellValue(rowHandle, "warerebaterate").ToString();//Discount rate
        }
        catch (System.Exception Ex)
        {
        }

        
		//If product is not chosen, not saved
        if (goodsId.Equals(string.Empty))
        {
            MessageBox.Show(string.Format("Please select a product", new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        
 
        // The entry editor is seeded with the header context (status, type, rate, supplier,
        // ProductCode, TargetCode) and the row's current values. The order detail id is carried in
        // Remark. otherAmount is always passed as 0.
        entry = new EntryRecord(goodsCode, goodsId, StatusCombo.EditValue.ToString());
        entry.eqv(ProductCode);
        entry.eqq(TargetCode);
        entry.eqo(taxExempt);
        entry.eqp(orderDetailNo);
        entry.eqs(TypeCombo.EditValue.ToString());
        entry.eqo(Convert.ToDecimal(rateEdit.EditValue));
        entry.eqt(SupplierLookup.EditValue.ToString());
        entry.equ(modelId);
        entry.eqp(quantity);
        entry.eqq(netPrice);
        entry.eqr(stockQuantity);
        entry.eqs(stockWeight);
        entry.eqt(stockUnitPrice);        
        entry.equ(otherAmount);
        entry.eqv(taxPrice);
        entry.eqw(lineAmount);
        entry.eqx(rebate);
        entry.eqy(receivablePrice);
        entry.Remark = orderDetailId;
        entry.eqw(rebateRate);
        // A ShowEditor result of 0 means the edit was accepted. Only then are the edited model,
        // quantity, prices, amounts and rebate written back to the same row handle, and the grid
        // refreshed.
        if ((int)entry.ShowEditor() == 0)
        {
            gridView.SetRowCellValue(rowHandle, "waremodelid", entry.eqo());
            gridView.SetRowCellValue(rowHandle, "warequantity", entry.GetEditedQuantity());            
            gridView.SetRowCellValue(rowHandle, "warenetprice", entry.eqp());            
            gridView.SetRowCellValue(rowHandle, "warewarehousengquantity", entry.eqq());            
            gridView.SetRowCellValue(rowHandle, "warewarehousengweight", entry.eqr());
            gridView.SetRowCellValue(rowHandle, "warewarehousenguprice", entry.eqs());            
            gridView.SetRowCellValue(rowHandle, "waretaxprice", entry.equ());
            gridView.SetRowCellValue(rowHandle, "warelineamount", entry.eqv());
            gridView.SetRowCellValue(rowHandle, "warerebate", entry.eqw());
            gridView.SetRowCellValue(rowHandle, "warendaptereceivableprice", entry.eqx());
            gridView.RefreshData();
        }
    }
    private void OnIdleHandler5(object sender, System.EventArgs e)
    {
    }
	
    private void ApplyActionMode(object sender, System.EventArgs e)
    {
        // Three cases follow, chosen by the status text. The first keeps the note column just
        // after the total column and locks the amount. The second hides the note column and
        // unlocks the amount. Any other status hides the note column and locks the amount.
        if (StatusCombo.Text.Equals(StringTable.ains(1115022791)))
        {
            int index =   TotalColumn.VisibleIndex;
            NoteColumn.VisibleIndex = index + 1;
            AmountEditor.Enabled = false;
        }
        else if (StatusCombo.Text.Equals(StringTable.ains(1114841010)))
        {
            NoteColumn.Visible = false;
            AmountEditor.Enabled = true;
            // When DefaultText is "GSPay" the amount comes from a rate looked up from the customer
            // text, which also sets Tag. Otherwise the amount defaults to Balance.
            if (DefaultText.Equals("GSPay"))
            {               
                AmountEditor.EditValue = ClockService.LookupRateFromText(CustomerEditor.Text, out Tag);
            }
            else
            {
                AmountEditor.EditValue = Balance;
            }
        }
        else
        {
            NoteColumn.Visible = false;
            AmountEditor.Enabled = false;

        }
        // The discount is reapplied to the rows whichever status branch ran.
        ApplyDiscountToRows();
    }

    
    private void OnRefreshAll(object sender, System.EventArgs e)
    {
        // The summary is recomputed before the mode reset, so the reset sees current totals.
        ComputeSummary();
        ResetModeIfNeeded();
    }
    private void OnIdleHandler6(object sender, System.EventArgs e)
    {
    }

    private void OnIdleHandler7(object sender, System.EventArgs e)
    {

    }
    System.DateTime GetEntryDateTime()
    {
        System.DateTime entryTime;
        // In Tampil mode the date editor's day is combined with the current clock time, so entries
        // on the chosen day still carry a time of entry. In every other mode the editor's full
        // date and time are used as they are.
        if (formMode == ValueConverter.EditMode.Tampil)
        {
            entryTime = new System.DateTime(DateEditor.DateTime.Year, DateEditor.DateTime.Month, DateEditor.DateTime.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
        }
        else
        {
            entryTime = DateEditor.DateTime;
        }
        return entryTime;
    }
    private void ConfirmDescriptionChange(object sender, System.EventArgs e)
    {
        // Compares the trimmed text with RecordId. A No answer restores RecordId, which discards
        // the typed change; Yes keeps the new text.
        if (!nameEdit.Text.Trim().Equals(RecordId))
        {
            if (MessageBox.Show("Changed data will not be saved. Do you want to continue?", AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                nameEdit.EditValue = RecordId;
            }
        }
    }



    private void NormalizeCellValue(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
    {
        decimal quantity;
        string fieldName = e.Column.FieldName;
        object cellValue;
        decimal price;
        int rowHandle = e.RowHandle;
        cellValue = e.CellValue;
        // Both null and DBNull cells are left alone, since there is no number to normalise.
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == DBNull.Value)
        {
            return;
        }
        if (fieldName.Equals("warequantity"))
        {
            quantity = default(decimal);
            quantity = Convert.ToDecimal(cellValue);
            // Example traces: quantity 0 under "QuantityGreaterThanZero" becomes 1. A quantity of
            // -3 under that mode is written back once as -3 and then as 3. A quantity of 0 under
            // any other mode stays 0. A quantity of -3 under any other mode becomes 3.
            if (quantity <= 0)
            {
                if (AppSettings.CurrentMode.Equals("QuantityGreaterThanZero"))
                {
                    if (quantity == 0)
                    {
                        quantity = 1;
                    }
                    gridView.SetRowCellValue(rowHandle, fieldName, quantity); 
                }
                if (quantity < 0)
                {
                    quantity = Math.Abs(quantity);
                    gridView.SetRowCellValue(rowHandle, fieldName, quantity);
                    return;
                }
            }
        }
        else if (fieldName.Equals("waretaxprice") || fieldName.Equals("warenetprice") || fieldName.Equals("warerebate"))
        {
            price = default(decimal);
            price = Convert.ToDecimal(cellValue);
            if (price < 0)
            {
                price = Math.Abs(price);
                gridView.SetRowCellValue(rowHandle, fieldName, price);
            }
        }
    }

    private void UpdateEditableColumn(object sender, FocusedRowChangedEventArgs e)
    {
        // Negative handles are the ones DevExpress uses for special rows such as the new-item row.
        // Only those allow editing the name column; every data row keeps it read-only.
        if (e.FocusedRowHandle < 0)
        {
            NameColumn.OptionsColumn.AllowEdit = true;
        }
        else
        {
            NameColumn.OptionsColumn.AllowEdit = false;
        }
    }

    private void RecalculateSelectedRow(object sender, System.EventArgs e)
    {
        int rowHandle = -1;
        string goodsId = string.Empty;
        FieldValidator2 validator;
        string modelId;
        string orderDetailId = string.Empty;
        modelId = string.Empty;
        decimal taxPrice;
        taxPrice = default(decimal);
        decimal quantity;
        quantity = default(decimal);
        try
        {
            // Same selection rule as SaveEntryRow: no selected row or a failed read leaves goodsId
            // empty and shows the product prompt.
            rowHandle = gridView.GetSelectedRows()[0];
            goodsId = gridView.GetRowCellValue(rowHandle, "waregoodsid").ToString();//Goods available in stock
            gridView.GetRowCellValue(rowHandle, "goodscode").ToString();//Product code
            orderDetailId = gridView.GetRowCellValue(rowHandle, "waresourceorderdetailid").ToString();//Line Transaction ID
            modelId = gridView.GetRowCellValue(rowHandle, "waremodelid").ToString();//Specification model available in stock
            quantity = Convert.ToDecimal(gridView.GetRowCellValue(rowHandle, "warequantity"));//quantity
        }
        catch (System.Exception Ex)
        {
        }
        //if the goods are not selected, they are not saved
        if (goodsId.Equals(string.Empty))
        {
            MessageBox.Show(string.Format("Please select a product", new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }
        // The validator starts from the row's goods id and current order detail id. A result of 0
        // accepts its returned code, which may differ from the original.
        validator = new FieldValidator2(goodsId);
        validator.SetCode(orderDetailId);
        if ((int)validator.ShowValidation() == 0)
        {
            // An empty returned code gives the plain item price. A non-empty code gives the price
            // for that order detail's level.
            if (validator.GetCode().Equals(string.Empty))
            {
                taxPrice = ClockService.GetItemPrice(goodsId, SupplierLookup.EditValue.ToString(), modelId, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
            }
            else
            {
                taxPrice = ClockService.GetItemPriceForLevel(goodsId, SupplierLookup.EditValue.ToString(), modelId, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue), validator.GetCode());
            }
            gridView.SetRowCellValue(rowHandle, "waretaxprice", taxPrice);
            // The returned code is stored back in the row, so a later full recalculation takes the
            // same pricing path.
            gridView.SetRowCellValue(rowHandle, "waresourceorderdetailid", validator.GetCode());
            gridView.RefreshData();
         }
    }

    /// <summary>
    /// calculate amount-based discount
    /// </summary>
    /// <param name="goodsId">Goods ID</param>
    /// <param name="skuId">SkuId</param>
    /// <param name="amount">Current amount including tax</param>
    /// <returns></returns>
    public decimal CalculateAmount(string goodsId, string skuId, decimal amount)
    {
        new RecordWriter3();
        // Runs the stored procedure usp_getdiscountbaseonamount for the goods and SKU ids and
        // reads the discount rates it returns.
        QueryRunner query = new QueryRunner(ConfigValues.Session);
       query.SetSql("usp_getdiscountbaseonamount");
        query.AddParameter("@sysno_goods", (object)goodsId);
        query.AddParameter("@sysno_srockskuid", (object)skuId);
        DataTable table = null; 
        query.Query("inputparams", ref table, true);
        decimal rate;
        rate = default(decimal);
        // Each row overwrites rate, so only the last row's discountrate counts. With no rows the
        // rate stays 0 and the method returns 0.
        foreach (object item in table.Rows)
        {
            rate = ValueConverter.ToDecimal(((DataRow)item)["discountrate"]);

			
        }
        // The result is a discount amount, not a rate. For example, a rate of 0.05 on an amount of
        // 200 returns 10.
        return rate * amount;
    }
    protected override void Dispose(bool disposing)
    {
        // Managed components are disposed only on an explicit Dispose call, not during
        // finalisation, and only if the container exists.
        if (disposing && Components != null)
        {
            Components.Dispose();
        }
        base.Dispose(disposing);
    }
}
