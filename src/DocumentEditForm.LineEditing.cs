/*
 * Edits the line items of the document form's item grid: it recalculates each row's price and net
 * amount, opens dialogs that change one row, turns negative cell values positive, and shows or
 * hides columns and the manual amount editor by mode. Row edits read the selected or clicked row
 * from gridView by column name, seed a dialog with those values, and on OK write the results back
 * before refreshing the grid or calling RecalculateTotals. Prices that are recomputed here come
 * from pricingService.GetPrice and are rounded to AppSettings.PriceDecimals. Several handlers
 * swallow exceptions while reading cells and keep their initial empty or zero values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Reprices every row of the grid's DataTable, recomputes each net amount and then refreshes
    /// the document totals, so callers never need to call RecalculateTotals afterwards.
    /// </summary>
    void RecalculateRows()
    {
        // Purchase orders and delivery notes keep their entered prices, so they are never repriced
        // here.
        if (documentType.Equals(DocumentTypes.PurchaseOrder) || documentType.Equals(DocumentTypes.DeliveryNote))
            return;

        // Under one price format the user must confirm first; answering No leaves every row
        // untouched.
        if (AppSettings.PriceFormat.Equals(StringTable.Get(1114680445)))
        {
            if (DialogResult.No == MessageBox.Show(StringTable.Get(1115470685), AppInfo.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
                return;
            }
        }

        decimal vatPercentage;
        string chkVat, vatType;
        decimal whtpercentage, vdpercentage, vd2percentage;
        string productid;
        string unitid;
        decimal quantity, unitprice, newCost;

        System.Data.DataTable myData = (System.Data.DataTable)itemsGrid.DataSource;
        // Without a bound DataTable there are no rows to walk, and totals are not recalculated
        // either.
        if (myData == null)
            return;

        quantity = 0;
        unitprice = 0;
        vatPercentage = 0;
        whtpercentage = 0;
        vdpercentage = 0;
        vd2percentage = 0;
        newCost = 0;
        productid = string.Empty;
        vatType = String.Empty;
        unitid = string.Empty;
        chkVat = String.Empty;

        // Called once with the customer and the still-empty product id, only so that the returned
        // vatType can decide which loop runs; the percentages from this call are discarded.
        codeValidator.GetFeeDetails(customerLookUp.EditValue.ToString(), productid, out vatType, out vatPercentage, out whtpercentage, out vdpercentage, out vd2percentage);

        // In this branch every tax-related rate is forced to zero per row, so the net amount is
        // computed without them and the VAT column is written as 0.
        if (vatType.Equals(StringTable.Get(1114840527)))
        {
            foreach (DataRow row in myData.Rows)
            {
                productid = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                unitid = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                unitprice = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                chkVat = ValueConverter.ToText(row[StringTable.Get(1114769751)]);

                vatPercentage = 0;
                whtpercentage = 0;
                vdpercentage = 0;
                vd2percentage = 0;

                if (!documentType.Equals(DocumentTypes.PurchaseOrder) && !documentType.Equals(DocumentTypes.DeliveryNote))
                {
                    // An empty price code selects the GetPrice overload without one; otherwise the
                    // row's own code is passed so the price follows it.
                    if (chkVat.Equals(String.Empty))
                    {
                        unitprice = pricingService.GetPrice(productid, customerLookUp.EditValue.ToString(), unitid, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                    }
                    else
                    {
                        unitprice = pricingService.GetPrice(productid, customerLookUp.EditValue.ToString(), unitid, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue), chkVat);
                    }
                }

                // Math.Round on a decimal defaults to banker's rounding: with 2 decimals, 12.345
                // becomes 12.34, while 12.355 becomes 12.36.
                unitprice = Math.Round(unitprice, AppSettings.PriceDecimals);
                newCost = ComputeNetAmount(quantity, unitprice, vatPercentage, whtpercentage, vdpercentage, vd2percentage);

                // The status column is set to a fixed value unless it already holds one specific
                // other value, which is preserved.
                if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);

                row[StringTable.Get(1114663786)] = unitprice;
                row[StringTable.Get(1114760780)] = vatPercentage;
                row[StringTable.Get(1114637804)] = newCost;
            }
        }
        else
        {
            // In this branch rates come from the customer and each row's own product, so different
            // lines can carry different percentages.
            foreach (DataRow row in myData.Rows)
            {
                productid = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
                unitid = ValueConverter.ToText(row[StringTable.Get(1114663655)]);
                quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                unitprice = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
                chkVat = ValueConverter.ToText(row[StringTable.Get(1114769751)]);

                if (!documentType.Equals(DocumentTypes.PurchaseOrder) && !documentType.Equals(DocumentTypes.DeliveryNote))
                {
                    if (chkVat.Equals(String.Empty))
                    {
                        unitprice = pricingService.GetPrice(productid, customerLookUp.EditValue.ToString(), unitid, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
                    }
                    else
                    {
                        unitprice = pricingService.GetPrice(productid, customerLookUp.EditValue.ToString(), unitid, quantity, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue), chkVat);
                    }
                }

                unitprice = Math.Round(unitprice, AppSettings.PriceDecimals);
                // Fee details are looked up after the price is fetched and rounded, but both feed
                // ComputeNetAmount together, so the order between them does not change the result.
                codeValidator.GetFeeDetails(customerLookUp.EditValue.ToString(), productid, out vatType, out vatPercentage, out whtpercentage, out vdpercentage, out vd2percentage);
                newCost = ComputeNetAmount(quantity, unitprice, vatPercentage, whtpercentage, vdpercentage, vd2percentage);

                if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
                    row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);

                row[StringTable.Get(1114663786)] = unitprice;
                row[StringTable.Get(1114760780)] = vatPercentage;
                row[StringTable.Get(1114637804)] = newCost;
            }
        }

        RecalculateTotals();
    }

    private void OnRecalculateClick(object sender, EventArgs e)
    {
        RecalculateRows();
    }

    /// <summary>
    /// Setting Allow to false stops the grid from opening its context menu for any element.
    /// </summary>
    void SuppressPopupMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// On a confirmed selection the cost center and branch are replaced together, and
    /// ExitSuspendedMode runs only then.
    /// </summary>
    private void PickSelection(object sender, EventArgs e)
    {
        CategoryDialog rs = new CategoryDialog(StringTable.Get(1115470650), branchCode, StringTable.Get(1115470790), costCenterCode);
        if (rs.ShowSelection() == 1)
        {
            costCenterCode = rs.GetSelectedCostCenter();
            branchCode = rs.GetSelectedBranch();
            ExitSuspendedMode();
        }
    }

    /// <summary>
    /// Opens the amount dialog when a cell in the column that AddRecord reads as the discount is
    /// clicked; clicks on any other column are ignored.
    /// </summary>
    private void HandleRowCellClick(object sender, RowCellClickEventArgs e)
    {
        decimal discPer, qty;
        string discStr;

        AmountDialog dis;
        string fieldName;

        discPer = 0; qty = 0;

        discStr = string.Empty;

        fieldName = string.Empty;
        // If reading the clicked column fails, the name stays empty and the click does nothing.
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

        if (fieldName == StringTable.Get(1114760759))
        {
            // A failure on any of these reads keeps the values read before it and the zero or
            // empty defaults after it, so the dialog still opens.
            try
            {
                discStr = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
                discPer = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                qty = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
            }
            catch (Exception)
            { }

            dis = new AmountDialog();
            dis.SetText(discStr);
            dis.SetAmount(qty);

            if (dis.ShowAmountDialog() == 1)
            {
                discStr = dis.GetText();
                qty = dis.GetAmount();
                // The discount amount is derived from the value in the net amount column, the
                // entered amount and the entered text, all taken from the same row.
                decimal tmpAmt = pricingService.CalculateDiscountAmount(discPer, qty, discStr);

                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), discStr);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), qty);
                // The entered amount is written to two columns, so both stay equal after the
                // dialog closes.
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372079), qty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), tmpAmt);

                RecalculateTotals();
            }
        }
    }

    /// <summary>
    /// The dialog is seeded with attachmentName as its text and the manual amount editor's value as
    /// its amount; a null editor value makes Convert.ToDecimal return 0.
    /// </summary>
    private void EditManualAmount(object sender, EventArgs e)
    {
        decimal currentNote1;
        currentNote1 = Convert.ToDecimal(manualAmountEdit.EditValue);

        AmountDialog m = new AmountDialog();
        m.SetText(attachmentName);
        m.SetAmount(currentNote1);

        if (m.ShowAmountDialog() == 1)
        {
            attachmentName = m.GetText();
            manualAmountEdit.EditValue = m.GetAmount();
            // Runs the amount editor's leave handler directly with null sender and args, so the
            // manual amount is processed the same way as when the user leaves that editor.
            OnAmountLeave(null, null);
        }
    }

    private void ResizeNotesMemo(object sender, EventArgs e)
    {
        try
        {
            // The memo fills the space between its left edge and the bottom panel, minus a
            // 10-pixel margin: a form 800 wide, memo left at 12 and panel 200 wide give 578.
            commentMemo.Width = this.Width - commentMemo.Left - bottomPanel.Width - 10;
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Opens the single-line entry dialog for the first selected row and, on OK, copies its results
    /// back into that row.
    /// </summary>
    private void AddRecord(object sender, EventArgs e)
    {
        EntryRecord entry;
        int row = -1;

        string productid = string.Empty;
        string productname = string.Empty;
        string locationCode = string.Empty;
        string warehouseCode = string.Empty;
        string unitid = string.Empty;
        string priceCode, discStr;

        decimal qty, unitprice, netAmount, discount, vatPercent, extraValue, baseValue;
        decimal whtPercent, vdPercent, vd2Percent;

        qty = 0;
        baseValue = 0;
        unitprice = 0;
        netAmount = 0;
        discount = 0;
        vatPercent = 0;
        whtPercent = 0;
        vdPercent = 0;
        vd2Percent = 0;
        extraValue = 0;
        priceCode = string.Empty;
        discStr = string.Empty;

        try
        {
            // With no selected row, indexing the empty array throws, the catch leaves productid
            // empty, and the message below is shown instead.
            row = gridView.GetSelectedRows()[0];
            productid = gridView.GetRowCellValue(row, StringTable.Get(1114663675)).ToString();
            productname = gridView.GetRowCellValue(row, StringTable.Get(1114679833)).ToString();
            locationCode = gridView.GetRowCellValue(row, StringTable.Get(1114682231)).ToString();
            warehouseCode = gridView.GetRowCellValue(row, StringTable.Get(1114645252)).ToString();
            unitid = gridView.GetRowCellValue(row, StringTable.Get(1114663655)).ToString();
            qty = Convert.ToDecimal(gridView.GetRowCellValue(row, StringTable.Get(1114698715)));
            vatPercent = Convert.ToDecimal(gridView.GetRowCellValue(row, StringTable.Get(1114760780)));
            // The wht and vd rates and the base value are always sent to the dialog as zero rather
            // than read from the row.
            whtPercent = 0;
            vdPercent = 0;
            vd2Percent = 0;
            unitprice = Convert.ToDecimal(gridView.GetRowCellValue(row, StringTable.Get(1114663786)));
            netAmount = Convert.ToDecimal(gridView.GetRowCellValue(row, StringTable.Get(1114637804)));
            extraValue = ValueConverter.ToDecimal(gridView.GetRowCellValue(row, StringTable.Get(1115372093)));
            priceCode = gridView.GetRowCellValue(row, StringTable.Get(1114769751)).ToString();
            discount = Convert.ToDecimal(gridView.GetRowCellValue(row, StringTable.Get(1114760759)));
            discStr = gridView.GetRowCellValue(row, StringTable.Get(1114887174)).ToString();
        }
        catch (Exception) { }

        if (productid.Equals(String.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        entry = new EntryRecord(productname, productid, modeComboBox.EditValue.ToString());
        entry.SetDocumentType(documentType);
        entry.SetWarehouseCode(warehouseCode);
        entry.SetLocationCode(locationCode);
        entry.SetCustomerCode(customerLookUp.EditValue.ToString());
        entry.SetCategory(categoryCombo.EditValue.ToString());
        entry.SetRate(Convert.ToDecimal(amountEdit.EditValue));
        entry.SetUnitCode(unitid);
        entry.SetQuantity(qty);
        entry.SetVatPercent(vatPercent);
        entry.SetWhtPercent(whtPercent);
        entry.SetVdPercent(vdPercent);
        entry.SetVd2Percent(vd2Percent);
        entry.SetBaseAmount(baseValue);
        entry.SetUnitPrice(unitprice);
        entry.SetNetAmount(netAmount);
        entry.SetDiscount(discount);
        entry.SetSource(StringTable.Get(1115376694));
        entry.SetExtraValue(extraValue);
        entry.PriceCode = priceCode;
        entry.SetDiscountText(discStr);

        // Only seven values are written back; product, location, warehouse and discount text stay
        // as they were, and totals are not recalculated here.
        if (entry.ShowEntryDialog() == DialogStatus.Ok)
        {
            gridView.SetRowCellValue(row, StringTable.Get(1114663655), entry.GetUnitCode());
            gridView.SetRowCellValue(row, StringTable.Get(1114698715), entry.GetQuantity());
            gridView.SetRowCellValue(row, StringTable.Get(1114760780), entry.GetVatPercent());
            gridView.SetRowCellValue(row, StringTable.Get(1114663786), entry.GetUnitPrice());
            gridView.SetRowCellValue(row, StringTable.Get(1114637804), entry.GetNetAmount());
            gridView.SetRowCellValue(row, StringTable.Get(1114760759), entry.GetDiscount());
            gridView.SetRowCellValue(row, StringTable.Get(1115372093), entry.GetExtraValue());
            gridView.RefreshData();
        }
    }

    private void OnModeChanged(object sender, EventArgs e)
    {
        // The first mode shows the extra column directly after the anchor column and locks the
        // manual amount; in DevExpress, assigning a non-negative VisibleIndex also makes the
        // column visible.
        if (modeComboBox.Text.Equals(StringTable.Get(1115022791)))
        {
            int index = anchorColumn.VisibleIndex;
            extraColumn.VisibleIndex = index + 1;
            manualAmountEdit.Enabled = false;
        }
        else if (modeComboBox.Text.Equals(StringTable.Get(1114841010)))
        {
            extraColumn.Visible = false;
            manualAmountEdit.Enabled = true;
            // Under one calculation mode the manual amount comes from pricingService for the code
            // in codeEdit, which also sets attachmentName; otherwise it is reset to baseAmount.
            if (calcMode.Equals(StringTable.Get(1114674298)))
            {
                manualAmountEdit.EditValue = pricingService.GetDefaultAmount(codeEdit.Text, out attachmentName);
            }
            else
            {
                manualAmountEdit.EditValue = baseAmount;
            }
        }
        else
        {
            extraColumn.Visible = false;
            manualAmountEdit.Enabled = false;
        }

        // Amounts are recalculated after every mode change, whichever branch ran.
        RecalculateAmounts();
    }

    /// <summary>
    /// Totals are refreshed before leaving suspended mode.
    /// </summary>
    private void ReloadAndRefresh(object sender, EventArgs e)
    {
        RecalculateTotals();
        ExitSuspendedMode();
    }

    private void MatchSearchText(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Turns negative values in the quantity, price, VAT and discount columns positive as the grid
    /// requests each cell's editor; null and DBNull cells are skipped.
    /// </summary>
    private void NormalizeCellEdit(object sender, CustomRowCellEditEventArgs e)
    {
        string fieldName = e.Column.FieldName;
        object cellValue;
        int row = e.RowHandle;
        cellValue = e.CellValue;
        if (cellValue == null)
        {
            return;
        }
        if (cellValue == DBNull.Value)
        {
            return;
        }
        if (fieldName.Equals(StringTable.Get(1114698715)))
        {
            decimal g;
            g = 0;
            g = Convert.ToDecimal(cellValue);
            // Quantity trace: -3 is written back as 3 in any mode; 0 becomes 1 only in the one
            // mode checked below and otherwise stays 0.
            if (g <= 0)
            {
                g = System.Math.Abs(g);
                if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
                {
                    if (g == 0)
                        g = 1;
                    gridView.SetRowCellValue(row, fieldName, g);
                }
                if (Convert.ToDecimal(cellValue) < 0)
                {
                    g = System.Math.Abs(g);
                    gridView.SetRowCellValue(row, fieldName, g);
                    return;
                }
            }
        }
        else if ((fieldName.Equals(StringTable.Get(1114663786)) || fieldName.Equals(StringTable.Get(1114760780))) || fieldName.Equals(StringTable.Get(1114760759)))
        {
            decimal u;
            u = 0;
            u = Convert.ToDecimal(cellValue);
            // A zero price, VAT or discount is allowed; only values below zero are flipped, so -5
            // becomes 5.
            if (u < 0)
            {
                u = System.Math.Abs(u);
                gridView.SetRowCellValue(row, fieldName, u);
            }
        }
    }

    void UpdateColumnEditing(object sender, FocusedRowChangedEventArgs e)
    {
        // DevExpress uses negative handles for rows that are not data rows, such as the new item
        // row, and only then can editColumn be edited.
        if (e.FocusedRowHandle < 0)
        {
            editColumn.OptionsColumn.AllowEdit = true;
        }

        else
        {
            editColumn.OptionsColumn.AllowEdit = false;
        }
    }

    /// <summary>
    /// Lets the user change the price code of the first selected row, then reprices that row with
    /// the chosen code and stores the code too.
    /// </summary>
    private void UpdateSelectedRow(object sender, EventArgs e)
    {
        int row = -1;
        string productid = string.Empty;
        FieldValidator2 validator;
        decimal price;
        string unitid;
        string priceCode = string.Empty;
        decimal qty;

        unitid = string.Empty;
        price = 0;
        qty = 0;

        try
        {
            row = gridView.GetSelectedRows()[0];
            productid = gridView.GetRowCellValue(row, StringTable.Get(1114663675)).ToString();
            gridView.GetRowCellValue(row, StringTable.Get(1114679833)).ToString();
            priceCode = gridView.GetRowCellValue(row, StringTable.Get(1114769751)).ToString();
            unitid = gridView.GetRowCellValue(row, StringTable.Get(1114663655)).ToString();
            qty = Convert.ToDecimal(gridView.GetRowCellValue(row, StringTable.Get(1114698715)));
        }
        catch (Exception) { }

        if (productid.Equals(String.Empty))
        {
            MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
        }

        validator = new FieldValidator2(productid);
        validator.SetPriceCode(priceCode);
        if (validator.ShowValidation() == DialogStatus.Ok)
        {
            // An empty code chosen in the dialog prices the row without a code, matching how
            // RecalculateRows chooses between the two GetPrice overloads.
            if (validator.GetPriceCode().Equals(String.Empty))
            {
                price = pricingService.GetPrice(productid, customerLookUp.EditValue.ToString(), unitid, qty, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue));
            }
            else
            {
                price = pricingService.GetPrice(productid, customerLookUp.EditValue.ToString(), unitid, qty, categoryCombo.Text, Convert.ToDecimal(amountEdit.EditValue), validator.GetPriceCode());
            }

            // The row's totals are not recalculated here; only the unit price and price code cells
            // change before the grid refreshes.
            price = Math.Round(price, AppSettings.PriceDecimals);
            gridView.SetRowCellValue(row, StringTable.Get(1114663786), price);
            gridView.SetRowCellValue(row, StringTable.Get(1114769751), validator.GetPriceCode());
            gridView.RefreshData();
        }
    }

    /// <summary>
    /// Looks up a conversion rate for the product and unit through a parameterized query and
    /// multiplies it by the quantity: a rate of 12 and a quantity of 2 give 24.
    /// </summary>
    public decimal ComputeAmount(string productID, string unit, decimal quantity)
    {
        new RecordWriter3();
        QueryRunner cn = new QueryRunner(ConfigValues.Connection);

        cn.SetCommand(StringTable.Get(1115388032));
        cn.AddParameter(StringTable.Get(1114667153), (Object)productID);
        cn.AddParameter(StringTable.Get(1114790467), (Object)unit);
        DataTable dt = null;
        cn.Fill(StringTable.Get(1114678444), ref dt, true);

        decimal conRate = 0;
        // When several rows are returned the last one's rate wins; with no rows the rate stays 0,
        // so the result is 0.
        foreach (DataRow row in dt.Rows)
        {
            conRate = ValueConverter.ToDecimal(row[StringTable.Get(1114783266)]);
        }
        return conRate * quantity;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Owned components are released only on an explicit Dispose call, not during finalization,
        // and the base form then releases its own resources.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
