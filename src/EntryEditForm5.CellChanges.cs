/*
 * Recomputes the dependent cells of one grid row whenever a cell in it changes, then refreshes the
 * summary totals. The handler branches on the changed column's field name. A change in the item
 * column fills the whole row from currentRecord, the pricing settings, rateCalculator and
 * dataService. Changes to the rate code, quantity, amount, base rate and tax rate columns rework
 * the net price and tax from the row's other cells, and a few other columns only mark the row's
 * status. The fields previousAmount, previousRate, savedDiscount, savedSurcharge, savedAdjustment
 * and lastCode keep the last filled values, so that a cancelled price check can write them back,
 * which raises this handler again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MRG.Controls.UI;

public sealed partial class EntryEditForm5 : XtraForm
{
    /// <summary>
    /// e.Value is the new value of e.Column in row e.RowHandle. It is kept in rate whatever column
    /// changed, and each branch converts it to the type that column needs.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        decimal amount, quantity;
        string rateCode, itemCode;
        decimal baseRate, taxRate, discount, surcharge, adjustment, minimumPrice;
        string entryType;
        decimal taxAmount, netAmount;
        string rowStatus, taxCode;
        object rate = e.Value;
        quantity = 0;
        amount = 0;
        baseRate = 0;
        discount = 0;
        surcharge = 0;
        adjustment = 0;
        netAmount = 0;
        minimumPrice = 0;
        taxRate = 0;
        string description = string.Empty;
        rateCode = string.Empty;
        itemCode = string.Empty;
        string unitCode;
        int serialNo;
        DialogResult result, result1, result2;
        string rtId = string.Empty;
        string rtacc = string.Empty;
        string recapname = string.Empty;
        rowStatus = string.Empty;
        unitCode = string.Empty;
        string sourceCode, batchCode, message, message1, message2, message3;
        int lineNo;
        string rowKey;
        decimal priceBeforeTax;
        string feeStatus = string.Empty;
        sourceCode = string.Empty;
        batchCode = string.Empty;
        entryType = string.Empty;
        decimal ratePercent;
        ratePercent = 0;
        taxCode = string.Empty;
        taxAmount = 0;
        serialNo = 0;
        // lineNo starts at -1 so that, when the read of the line-number cell in the item branch
        // fails, the row is still treated as new by the lineNo <= 0 test.
        lineNo = -1;

        try
        {
            // rowStatus and entryType are read before any branch. If the status cell is null,
            // ToString throws, the catch swallows it, and both stay empty strings because the
            // entryType read is skipped too.
            rowStatus = this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
            entryType = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114700248)));
        }
        catch (Exception)
        {
        }
        if (e.Column.FieldName.Equals(StringTable.Get(1114663675)))
        {
            // Item column changed. All values are copied from currentRecord into locals, and the
            // category and account codes are read only after Prepare has been called.
            itemCode = this.currentRecord.GetItemCode();
            description = this.currentRecord.GetDescription();
            rateCode = this.currentRecord.GetRateCode();
            rtId = this.currentRecord.GetReferenceNo();
            amount = this.currentRecord.GetAmount();
            unitCode = this.currentRecord.GetUnitCode();
            sourceCode = this.currentRecord.GetSourceCode();
            batchCode = this.currentRecord.GetBatchCode();
            this.currentRecord.Prepare();
            rtacc = this.currentRecord.GetCategoryCode();
            recapname = this.currentRecord.GetAccountCode();

            // The tax rate depends on the pricing type shown in the combo. For the first type,
            // rateMode picks the source: the record's default, the fixed rateValue, a lookup by
            // the description text, or AppSettings.DefaultRate. Any other pricing type gives a tax
            // rate of zero.
            if (this.pricingTypeCombo.Text.Equals(StringTable.Get(1115022791)))
            {
                if (this.rateMode.Equals(StringTable.Get(1114680445)))
                {
                    taxRate = this.currentRecord.GetDefaultRate();
                }
                else if (this.rateMode.Equals(StringTable.Get(1114674242)))
                {
                    taxRate = this.rateValue;
                }
                else if (this.rateMode.Equals(StringTable.Get(1114674298)))
                {
                    // Only this path fills taxCode in the item branch. On every other path it
                    // stays empty when CalculateTax runs below.
                    taxRate = this.rateCalculator.GetRateByDescription(this.descriptionEdit.Text, out taxCode);
                }
                else
                {
                    taxRate = AppSettings.DefaultRate;
                }
                taxAmount = 0;
            }
            else if (this.pricingTypeCombo.Text.Equals(StringTable.Get(1114841010)))
            {
                taxRate = 0;
                taxAmount = 0;
            }
            else
            {
                taxRate = 0;
                taxAmount = 0;
            }

            // The record is reset only once every value needed from it has been copied into
            // locals.
            this.currentRecord.Reset();
            // serialNo takes the highest line number in dataTable. It is incremented and written
            // only when the row turns out to be new.
            serialNo = ValueConverter.GetMaxLineNumber(this.dataTable);
            // Quantity defaults to 1 and entryType to a fixed entry. If the quantity cell can't be
            // converted, the catch keeps 1, lineNo -1 and that default. A null cell converts to 0
            // instead, and a null line number gives 0, which still counts as a new row.
            quantity = 1M;
            entryType = StringTable.Get(1114640298);
            try
            {
                quantity = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715)));
                lineNo = Convert.ToInt32(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
                entryType = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114700248)));
            }
            catch (Exception)
            {
            }
            // The amount comes from rateCalculator for the item, customer, rate code, quantity,
            // category and unit price. A null customer EditValue makes ToString throw, and this
            // branch has no catch, so the exception leaves the handler before the totals step.
            amount = this.rateCalculator.CalculateAmount(itemCode, this.customerLookUp.EditValue.ToString(), rateCode, quantity, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue));
            // The amount is rounded before the tax is worked out, so the tax is taken on the
            // rounded figure. With 2 decimal places, 10.456 becomes 10.46, and the tax is then
            // rounded the same way.
            amount = Math.Round(amount, AppSettings.DecimalPlaces);
            taxAmount = this.rateCalculator.CalculateTax(amount, taxRate, taxCode);
            taxAmount = Math.Round(taxAmount, AppSettings.DecimalPlaces);

            // The fee lookup fills the status and the four rate parts. When the status matches the
            // given entry, the base rate is shown in feeEdit and zeroed, so ApplyRateRules starts
            // from a base rate of 0 and may change all four parts by ref.
            this.dataService.GetFeeDetails(this.customerLookUp.EditValue.ToString(), itemCode, out feeStatus, out baseRate, out discount, out surcharge, out adjustment);
            if (feeStatus.Equals(StringTable.Get(1114840527)))
            {
                this.feeEdit.EditValue = baseRate;
                baseRate = 0;
            }
            this.dataService.ApplyRateRules(itemCode, this.operatorName, rateCode, this.ComposeOrderDate(), amount, ref baseRate, ref discount, ref surcharge, ref adjustment, string.Empty);
            // The price check runs only for the matching entry type and only while hasChanges is
            // true. Here it can only inform with an OK box, and a second box follows when the
            // price before tax is at or below the minimum. hasChanges is cleared whichever check
            // mode is set.
            if (entryType.Equals(StringTable.Get(1114639730)) && this.hasChanges)
            {
                if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                {
                    priceBeforeTax = UiHelper.CalculatePriceBeforeTax(quantity, amount, baseRate, discount, surcharge, adjustment);
                    minimumPrice = this.rateCalculator.GetMinimumPrice(itemCode, rateCode, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue));
                    message = this.dataService.GetThresholdMessage(priceBeforeTax, minimumPrice, false);
                    if (message != null && message != string.Empty)
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        if (priceBeforeTax <= minimumPrice)
                        {
                            MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                this.hasChanges = false;
            }
            // ratePercent is asked for a quantity of 1 and is written only for new rows.
            ratePercent = this.rateCalculator.GetRatePercentage(itemCode, rateCode, 1M);
            rowKey = string.Empty;
            // A row with no positive line number is new. It gets the next counter value and
            // serialNo one above the table's highest, so a table whose highest line is 7 gives
            // this row 8.
            if (lineNo <= 0)
            {
                this.lineCounter++;
                serialNo++;
                // The key joins the same StringTable separator around the description text, the
                // current tick count and lineCounter. Two rows added within the same tick still
                // differ by the counter.
                rowKey = StringTable.Get(1114678098) + this.descriptionEdit.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + this.lineCounter.ToString();
                // The status is set to the new-row value only when it was empty, so a status
                // already on the row is kept.
                if (rowStatus.Equals(string.Empty))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                // The tax rate is written before the tax amount. Any tax amount that the
                // re-entered tax-rate branch writes is therefore replaced by the value computed
                // here.
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), rowKey);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), serialNo);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), description);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), rateCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), amount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), baseRate);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), discount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), surcharge);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), adjustment);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), taxRate);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), rtId);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769580), rtacc);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), unitCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), batchCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115452156), sourceCode);
                // The column handled by the status-only branch below is cleared for the new row.
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114700248), entryType);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769789), recapname);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372093), ratePercent);
                // The row gets the current time only when AppSettings.StampEntryDate is on.
                if (AppSettings.StampEntryDate)
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887458), DateTime.Now);
                }
                // After the first fill of a new row, editableColumn no longer allows editing.
                this.editableColumn.OptionsColumn.AllowEdit = false;
                // The amount is logged with a format made of the StringTable prefix followed by
                // the DecimalPlaces count. For a new row this writes a first entry, and the write
                // after the if/else adds a second.
                AuditLog.Write(description, amount.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces.ToString()));
            }
            else
            {
                // Existing row: the same computed fields are rewritten, while the key, line
                // number, status, date and rate percent already on the row are left as they are.
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), description);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), rateCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), quantity);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), amount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), baseRate);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), discount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), surcharge);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), adjustment);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), taxRate);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769599), rtId);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769580), rtacc);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114682231), unitCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663320), batchCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115452156), sourceCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115415788), string.Empty);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114700248), entryType);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114769789), recapname);
            }
            // The status repository is refilled for the chosen item, and the list repository is
            // filled each time an item is chosen.
            this.dataService.FillRepositoryByQuery(this.statusRepository, itemCode);
            UiHelper.FillComboWithTwoCodes(this.listRepository);
            AuditLog.Write(description, amount.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces.ToString()));
            // These saved values are what the later price checks compare against or write back
            // when the user cancels.
            this.previousAmount = amount;
            this.previousRate = baseRate;
            this.savedDiscount = discount;
            this.savedSurcharge = surcharge;
            this.savedAdjustment = adjustment;
            this.lastCode = rateCode;
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1115415788)))
        {
            // This column only marks the row. Its status becomes a second value unless it holds
            // the new-row value, so a row added in this session keeps that mark.
            try
            {
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663655)))
        {
            // Rate code changed. The amount is read rounded, and the other parts are read as
            // absolute values, so a stored -3 is used as 3. A failed conversion skips the rest of
            // the branch through the catch.
            try
            {
                amount = Math.Round(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786))), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                baseRate = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780))));
                discount = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                surcharge = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                adjustment = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                if (entryType.Equals(StringTable.Get(1114639730)))
                {
                    // previousAmount takes the row's current amount before the check. A cancel
                    // therefore writes this amount back, not the one saved by the item branch.
                    this.previousAmount = amount;
                    if (this.hasChanges)
                    {
                        if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                        {
                            try
                            {
                                itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                                // rateCode is the newly entered code taken from e.Value. It is the
                                // code compared with lastCode to decide whether to revert.
                                rateCode = Convert.ToString(rate);
                            }
                            catch (Exception)
                            {
                            }
                            // Amount is replaced by the price before tax. It is compared with the
                            // minimum price, but this branch never writes it to the grid.
                            amount = UiHelper.CalculatePriceBeforeTax(quantity, amount, baseRate, discount, surcharge, adjustment);
                            minimumPrice = this.rateCalculator.GetMinimumPrice(itemCode, rateCode, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue));
                            message1 = this.dataService.GetThresholdMessage(amount, minimumPrice, true);
                            if (message1 != null && message1 != string.Empty)
                            {
                                // The first box offers OK or Cancel. After OK, a second box is
                                // shown only when the price before tax is at or below the minimum,
                                // and its answer replaces the first. With a price of 90 and a
                                // minimum of 100, OK and then Cancel reverts the row.
                                result = MessageBox.Show(message1, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                if (result == DialogResult.OK && amount <= minimumPrice)
                                {
                                    result = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                                }
                                if (result == DialogResult.Cancel || result == DialogResult.Ignore)
                                {
                                    if (this.lastCode != rateCode)
                                    {
                                        // hasChanges is cleared before the writes back, so the
                                        // handler calls they raise skip the price check.
                                        this.hasChanges = false;
                                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663655), this.lastCode);
                                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), this.previousAmount);
                                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), this.previousRate);
                                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760946), this.savedDiscount);
                                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760883), this.savedSurcharge);
                                        this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114761076), this.savedAdjustment);
                                    }
                                }
                            }
                        }
                        // hasChanges is cleared even when the check mode doesn't match or no
                        // message came back.
                        this.hasChanges = false;
                    }
                }
                // Any rate code change marks the row with the second status unless it holds the
                // new-row value.
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114698715)))
        {
            // Quantity changed. The new quantity is the absolute value of e.Value, so -2 becomes
            // 2. The amount is recalculated only for the matching entry type, and otherwise the
            // amount in the row is kept.
            try
            {
                amount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
                // A null item or rate code cell makes ToString throw. The catch then ends the
                // branch before any cell is written.
                itemCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)).ToString();
                rateCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)).ToString();
                quantity = Math.Abs(Convert.ToDecimal(rate));
                baseRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                discount = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                surcharge = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                adjustment = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                taxCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                if (entryType.Equals(StringTable.Get(1114639730)))
                {
                    amount = this.rateCalculator.CalculateAmount(itemCode, this.customerLookUp.EditValue.ToString(), rateCode, quantity, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue));
                }
                amount = Math.Round(amount, AppSettings.DecimalPlaces);
                // The net price is built from quantity, the rounded amount and the four rate
                // parts, and the tax is then taken on that net price with the row's tax rate and
                // code. No price check runs for a quantity change.
                netAmount = UiHelper.CalculateNetPrice(quantity, amount, baseRate, discount, surcharge, adjustment);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), amount);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                taxRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                taxAmount = this.rateCalculator.CalculateTax(netAmount, taxRate, taxCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114663786)))
        {
            try
            {
                // Amount changed. The new amount is taken as an absolute value and rounded, so
                // -12.345 with 2 places gives 12.34, because Math.Round rounds a midpoint to the
                // even digit.
                amount = Math.Abs(Convert.ToDecimal(rate));
                quantity = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                baseRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760780)));
                discount = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                surcharge = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                adjustment = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                taxCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                amount = Math.Round(amount, AppSettings.DecimalPlaces);
                // The net price is written before the check below; a reverted amount re-enters
                // the handler, which rewrites it.
                netAmount = UiHelper.CalculateNetPrice(quantity, amount, baseRate, discount, surcharge, adjustment);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (entryType.Equals(StringTable.Get(1114639730)) && this.hasChanges)
                {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                    {
                        try
                        {
                            itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            rateCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        }
                        catch (Exception)
                        {
                        }
                        // From here on amount holds the price before tax. The later tax step uses
                        // netAmount, re-read after a revert.
                        amount = UiHelper.CalculatePriceBeforeTax(quantity, amount, baseRate, discount, surcharge, adjustment);
                        minimumPrice = this.rateCalculator.GetMinimumPrice(itemCode, rateCode, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue));
                        message2 = this.dataService.GetThresholdMessage(amount, minimumPrice, true);
                        if (message2 != null && message2 != string.Empty)
                        {
                            result1 = MessageBox.Show(message2, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result1 == DialogResult.OK && amount <= minimumPrice)
                            {
                                // The second box adds a further StringTable text to the localized
                                // message, unlike the one in the item branch.
                                result1 = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115453841), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (result1 == DialogResult.Cancel || result1 == DialogResult.Ignore)
                            {
                                // The comparison uses amount as it now stands, which is the price
                                // before tax, against the saved previousAmount.
                                if (this.previousAmount != amount)
                                {
                                    this.hasChanges = false;
                                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114663786), this.previousAmount);
                                    netAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                                }
                            }
                        }
                    }
                    this.hasChanges = false;
                }
                // The status is marked after the check, so a reverted amount still leaves the row
                // marked.
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                // The tax rate is read back from the row and the tax taken on netAmount. That is
                // either the value computed above or, after a revert, the value read back from the
                // row.
                taxRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                taxAmount = this.rateCalculator.CalculateTax(netAmount, taxRate, taxCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760780)))
        {
            // Base rate changed. The new base rate is the absolute value of e.Value, and the
            // amount is read from the row and rounded before the net price is worked out.
            try
            {
                amount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663786)));
                quantity = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698715))));
                baseRate = Math.Abs(Convert.ToDecimal(rate));
                discount = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760946))));
                surcharge = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760883))));
                adjustment = Math.Abs(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114761076))));
                taxCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                amount = Math.Round(amount, AppSettings.DecimalPlaces);
                netAmount = UiHelper.CalculateNetPrice(quantity, amount, baseRate, discount, surcharge, adjustment);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114637804), netAmount);
                if (entryType.Equals(StringTable.Get(1114639730)) && this.hasChanges)
                {
                    if (AppSettings.PriceCheckMode.Equals(StringTable.Get(1114680445)))
                    {
                        try
                        {
                            itemCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663675)));
                            rateCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114663655)));
                        }
                        catch (Exception)
                        {
                        }
                        amount = UiHelper.CalculatePriceBeforeTax(quantity, amount, baseRate, discount, surcharge, adjustment);
                        minimumPrice = this.rateCalculator.GetMinimumPrice(itemCode, rateCode, this.categoryCombo.Text, Convert.ToDecimal(this.unitPriceEdit.EditValue));
                        message3 = this.dataService.GetThresholdMessage(amount, minimumPrice, true);
                        if (message3 != null && message3 != string.Empty)
                        {
                            result2 = MessageBox.Show(message3, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result2 == DialogResult.OK && amount <= minimumPrice)
                            {
                                result2 = MessageBox.Show(UiHelper.LocalizedText62 + StringTable.Get(1115453841), AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (result2 == DialogResult.Cancel || result2 == DialogResult.Ignore)
                            {
                                // Here too amount holds the price before tax when it is compared
                                // with previousAmount. A revert writes back previousRate, the base
                                // rate saved by the item branch.
                                if (this.previousAmount != amount)
                                {
                                    this.hasChanges = false;
                                    // Only the base rate is set back; the re-entry rewrites the net
                                    // price, which the tax below then uses.
                                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760780), this.previousRate);
                                    netAmount = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
                                }
                            }
                        }
                    }
                    this.hasChanges = false;
                }
                // The row is marked whether or not the check ran or reverted anything.
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
                // The tax is taken on the net price that stands after the check, with the row's
                // tax rate and code.
                taxRate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
                taxAmount = this.rateCalculator.CalculateTax(netAmount, taxRate, taxCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114760759)))
        {
            try
            {
                // Tax rate changed. Only the tax is reworked, using the row's net price rounded to
                // AppSettings.DecimalPlaces and the absolute new rate. A null unit cell makes
                // ToString throw, and then no tax is written.
                netAmount = Math.Round(Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804))), AppSettings.DecimalPlaces);
                unitCode = this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114682231)).ToString();
                taxCode = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)));
                taxRate = Math.Abs(Convert.ToDecimal(rate));
                taxAmount = this.rateCalculator.CalculateTax(netAmount, taxRate, taxCode);
                this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), taxAmount);
                // The row is marked after the tax write, so a failed conversion above also leaves
                // the status unchanged.
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114700248)))
        {
            try
            {
                // A change of entry type only marks the row. The entryType read at the start
                // already comes from this changed cell.
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        else if (e.Column.FieldName.Equals(StringTable.Get(1114887458)) || e.Column.FieldName.Equals(StringTable.Get(1114771203)))
        {
            try
            {
                // Changes to either of these two columns only mark the row.
                if (!rowStatus.Equals(StringTable.Get(1114642196)))
                {
                    this.gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
            catch (Exception)
            {
            }
        }
        // The totals are recomputed after any change, including columns that match no branch, and
        // again in each call raised by the writes back. editCompleted is set last.
        this.ComputeSummaryTotals();
        this.editCompleted = true;
    }
}
