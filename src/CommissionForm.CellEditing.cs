/*
 * Recomputes a grid row after any of its cells is edited, branching on the edited column's field
 * name. An edit to the item-code column reads the item's details from HistoryCache, picks a
 * commission rate and mode from StatusCombo and DefaultText, prices the row through ClockService,
 * reads fees through Binder, and then fills either a new row (with a generated serial) or an
 * existing one. Quantity, unit, price, discount and commission edits rebuild the net amount and
 * commission amount from the row's other cells. Unit, price and discount edits can run a limit
 * check that puts back the values remembered in Barcode, Subtotal and NetAmount. IsEditable gates
 * that check and is set to false after each check, and ComputeSummary runs after the branch.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

public sealed partial class CommissionForm : DevExpress.XtraEditors.XtraForm
{
    /// <summary>
    /// Handles CellValueChanged for gridView; e.Value is the new content of the edited cell, and
    /// e.RowHandle picks the row that every read and write below works on.
    /// </summary>
    private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        string code = "", name = "", unit = "", spec = "", origin = "", package = "", category = "", brand = "", model = "";
        string feeType = "", rowStatus = "", rowKey = "", commissionMode = "", serial, message;
        decimal price = 0, quantity = 0, discount = 0, rate1 = 0, rate2 = 0, rate3 = 0, amount = 0, limit = 0, commission = 0;
        decimal commissionAmount = 0, unitRate = 0, basePrice;
        // rowNo starts at -1 so that, if reading the row-number cell fails, the item-code branch
        // treats the row as new (rowNo <= 0).
        int count = 0, rowNo = -1;
        DialogResult result;
        // Captured once; the quantity, unit, price, discount and commission branches read the new
        // value from here rather than from the grid.
        object value = e.Value;
        try
        {
            // A null cell makes ToString throw and the catch leaves both strings empty; if this
            // first read throws, rowKey is never read and also stays empty, which later selects
            // the CalculatePrice overload without a key.
            rowStatus = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114638846)).ToString();
            rowKey = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114769751)).ToString();
        }
        catch (Exception) { }
        if (e.Column.FieldName.Equals(StringTable.GetString(1114663675)))
        {
            // Every HistoryCache read must come before the Clear call further down, because this
            // branch takes all of the item's details from the cache.
            code = HistoryCache.GetCode();
            name = HistoryCache.GetName();
            unit = HistoryCache.GetUnit();
            spec = HistoryCache.GetSpecification();
            price = HistoryCache.GetPrice();
            category = HistoryCache.GetCategory();
            brand = HistoryCache.GetBrand();
            model = HistoryCache.GetModel();
            HistoryCache.GetRemark();
            origin = HistoryCache.GetOrigin();
            package = HistoryCache.GetPackage();
            // The commission rate and mode come from StatusCombo; only one status value gives a
            // nonzero commission, and both other cases set rate 0 with an empty mode.
            if (StatusCombo.Text.Equals(StringTable.GetString(1115022791)))
            {
                // With that status, DefaultText chooses the source: the cached item's own values,
                // the form's Balance and Tag, a value computed from the CustomerEditor text, or
                // the AppSettings defaults.
                if (DefaultText.Equals(StringTable.GetString(1114680445)))
                {
                    commission = HistoryCache.GetCommission();
                    commissionMode = HistoryCache.GetCommissionMode();
                }
                else if (DefaultText.Equals(StringTable.GetString(1114674242)))
                {
                    commission = Balance;
                    commissionMode = Tag;
                }
                else if (DefaultText.Equals(StringTable.GetString(1114674298)))
                {
                    string mode;
                    commission = ClockService.CalculateCommission(CustomerEditor.Text, out mode);
                    commissionMode = mode;
                }
                else
                {
                    commission = AppSettings.DefaultCommission;
                    commissionMode = AppSettings.DefaultCommissionMode;
                }
                // Reset only; the real commission amount is computed after pricing, from the
                // rounded unit price.
                commissionAmount = 0;
            }
            else if (StatusCombo.Text.Equals(StringTable.GetString(1114841010)))
            {
                commission = 0;
                commissionAmount = 0;
                commissionMode = "";
            }
            else
            {
                commission = 0;
                commissionAmount = 0;
                commissionMode = "";
            }
            // Runs after every cache read above, so none of those values is lost.
            HistoryCache.Clear();
            // The current row count; a new row gets count + 1 as its row number, e.g. 3 existing
            // rows give the new row number 4.
            count = ValueConverter.CountRows(EntryTable);
            // Stays 1 only when the conversion throws (for example on DBNull); a null cell
            // converts to 0, and a null row-number cell likewise gives rowNo 0, so the row is
            // treated as new.
            quantity = 1;
            try
            {
                quantity = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715)));
                rowNo = Convert.ToInt32(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698683)));
            }
            catch (Exception) { }
            // A row without a key is priced with the key-less overload; a keyed row passes rowKey
            // so the price can depend on it.
            if (rowKey.Equals(""))
            {
                price = ClockService.CalculatePrice(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
            }
            else
            {
                price = ClockService.CalculatePrice(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue), rowKey);
            }
            // Math.Round uses banker's rounding by default: with 2 places, 12.3456 becomes 12.35,
            // and the midpoint 2.345 becomes 2.34.
            price = Math.Round(price, AppSettings.DecimalPlaces);
            // Here the commission is based on the single rounded price; the later branches base it
            // on the computed net amount instead.
            commissionAmount = ClockService.CalculateCommission(price, commission, commissionMode);
            Binder.GetFeeDetails(SupplierLookup.EditValue.ToString(), code, out feeType, out discount, out rate1, out rate2, out rate3);
            // For this fee type the discount moves to the form-level DiscountEditor and the row's
            // discount becomes 0 before the rate rules run.
            if (feeType.Equals(StringTable.GetString(1114840527)))
            {
                DiscountEditor.EditValue = discount;
                discount = 0;
            }
            // ApplyRateRules may change discount and the three rates through ref, starting from
            // the possibly zeroed discount.
            Binder.ApplyRateRules(code, Reference, unit, GetEntryDateTime(), price, ref discount, ref rate1, ref rate2, ref rate3, "");
            // A separate one-unit price for this code and unit; it is written to its own column
            // for new rows only.
            unitRate = ClockService.CalculatePrice(code, unit, 1);
            serial = "";
            // Set so that the limit check below runs for each new item selection; the block resets
            // it to false.
            IsEditable = true;
            if (IsEditable)
            {
                // The false flag here leads to OK-only dialogs and nothing is put back, unlike the
                // unit, price and discount branches, which pass true and offer Cancel.
                if (AppSettings.LimitCheck.Equals(StringTable.GetString(1114680445)))
                {
                    basePrice = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, rate1, rate2, rate3);
                    limit = ClockService.GetLimit(code, unit, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                    message = Binder.GetThresholdMessage(basePrice, limit, false);
                    if (message != null && message != "")
                    {
                        MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // A second notice follows only when the before-tax price is at or below
                        // the limit.
                        if (basePrice <= limit)
                        {
                            MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                // Cleared before the cell writes below: in the DevExpress grid, SetRowCellValue
                // raises CellValueChanged and re-enters this handler, so the nested unit, price
                // and discount branches skip their limit dialogs.
                IsEditable = false;
            }
            // A row number of 0 or less means a new row, which gets a serial, row number, status
            // and the full set of values; otherwise only the item values are overwritten.
            if (rowNo <= 0)
            {
                // lineCounter is a form field that grows with each new row, so two serials made in
                // the same tick still differ; the serial is separator, customer text, separator,
                // ticks, separator, counter.
                lineCounter++;
                count++;
                serial = StringTable.GetString(1114678098) + CustomerEditor.Text + StringTable.GetString(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.GetString(1114678098) + lineCounter.ToString();
                // A status is written only when the row has none, so a row that already has a
                // status keeps it.
                if (rowStatus.Equals(""))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642196));
                }
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114679833), serial);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698683), count);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), name);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), discount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760946), rate1);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760883), rate2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114761076), rate3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760759), commission);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769599), spec);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769580), origin);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769789), package);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114682231), category);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114676363), brand);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663320), model);
                // This column is cleared whenever an item is chosen, for both new and existing
                // rows.
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), commissionAmount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115372093), unitRate);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114887174), commissionMode);
                // The current time is written only when AppSettings.RecordTime is on.
                if (AppSettings.RecordTime)
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114887458), DateTime.Now);
                }
                // Once a new row has been filled, the name column can no longer be edited.
                NameColumn.OptionsColumn.AllowEdit = false;
            }
            else
            {
                // An existing row keeps its serial, row number, status, unit rate and commission
                // mode, and its commission amount is written as 0 rather than the amount computed
                // above.
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114645252), name);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), unit);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114698715), quantity);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), discount);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760946), rate1);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760883), rate2);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114761076), rate3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760759), commission);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769599), spec);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769580), origin);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114769789), package);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114682231), category);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114676363), brand);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663320), model);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1115415788), string.Empty);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), 0);
            }
            // PaymentRepository is reloaded for the chosen code.
            Binder.FillRepositoryByQuery(PaymentRepository, code);
            // These fields remember the chosen item's price, discount and unit; later unit, price
            // and discount edits put them back on cancel, e.g. price 10, discount 2, unit "box".
            Subtotal = price;
            NetAmount = discount;
            Barcode = unit;
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114698715)))
        {
            // Any failure in this block (a null cell makes ToString throw) ends the branch
            // silently; cells already written stay written.
            try
            {
                price = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786)));
                code = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)).ToString();
                unit = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)).ToString();
                // The quantity, the price and the three rates are taken as absolute values, so -3
                // counts as 3; the discount keeps its sign here.
                quantity = Math.Abs(Convert.ToDecimal(value));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
                rate1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760946))));
                rate2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760883))));
                rate3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114761076))));
                category = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114682231)).ToString();
                commissionMode = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                // The price is recalculated because CalculatePrice takes the quantity, and the new
                // rounded price replaces the one in the cell.
                if (rowKey.Equals(""))
                {
                    price = ClockService.CalculatePrice(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                }
                else
                {
                    price = ClockService.CalculatePrice(code, SupplierLookup.EditValue.ToString(), unit, quantity, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue), rowKey);
                }
                price = Math.Round(price, AppSettings.DecimalPlaces);
                // The net amount is built from quantity, price, discount and the three rates and
                // is written to the amount column.
                amount = UiHelper.CalculateNetPrice(quantity, price, discount, rate1, rate2, rate3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), price);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), amount);
                // An edited row is marked with a status unless it still has the status that new
                // rows get.
                if (!rowStatus.Equals(StringTable.GetString(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
                // The commission amount is rebuilt from the new net amount with the row's stored
                // rate and mode.
                commission = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                commissionAmount = ClockService.CalculateCommission(amount, commission, commissionMode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), commissionAmount);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1115415788)))
        {
            // An edit in this column only marks the row's status.
            try
            {
                if (!rowStatus.Equals(StringTable.GetString(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114663655)))
        {
            try
            {
                // The unit branch does not reprice; it reads the row as stored to run the limit
                // check.
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786))), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                discount = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780))));
                rate1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760946))));
                rate2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760883))));
                rate3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114761076))));
                // Subtotal takes the row's current price before the check, so a later put-back
                // writes this price.
                Subtotal = price;
                if (IsEditable)
                {
                    if (AppSettings.LimitCheck.Equals(StringTable.GetString(1114680445)))
                    {
                        try
                        {
                            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
                            // Convert.ToString turns a null code into an empty string; unit is the
                            // newly chosen value, not the stored cell.
                            unit = Convert.ToString(value);
                        }
                        catch (Exception) { }
                        // From here on, price holds the before-tax value. That is what the limit
                        // is compared against.
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, rate1, rate2, rate3);
                        limit = ClockService.GetLimit(code, unit, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        // The true flag leads to OK/Cancel dialogs that allow the edit to be
                        // undone.
                        message = Binder.GetThresholdMessage(price, limit, true);
                        if (message != null && message != "")
                        {
                            result = MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            // Trace: OK with price 8 and limit 10 shows the second dialog and its
                            // answer replaces result; OK with price 12 and limit 10 keeps OK and
                            // nothing is put back.
                            if (result == DialogResult.OK && price <= limit)
                            {
                                result = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (result == DialogResult.Cancel || result == DialogResult.Ignore)
                            {
                                // Values are only restored when the remembered unit differs from
                                // the chosen one.
                                if (Barcode != unit)
                                {
                                    // Cleared before the writes so that the nested unit, price and
                                    // discount handlers they raise do not show the dialogs again.
                                    IsEditable = false;
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663655), Barcode);
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), Subtotal);
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), NetAmount);
                                }
                            }
                        }
                    }
                    // Reset after every check, so each check needs IsEditable to be set again.
                    IsEditable = false;
                }
                if (!rowStatus.Equals(StringTable.GetString(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114663786)))
        {
            try
            {
                // The new price is taken as an absolute value, e.g. -5 becomes 5, and the amount
                // is rebuilt and written before any limit check.
                price = Math.Abs(Convert.ToDecimal(value));
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                discount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760780)));
                rate1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760946))));
                rate2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760883))));
                rate3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114761076))));
                commissionMode = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                amount = UiHelper.CalculateNetPrice(quantity, price, discount, rate1, rate2, rate3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), amount);
                if (IsEditable)
                {
                    if (AppSettings.LimitCheck.Equals(StringTable.GetString(1114680445)))
                    {
                        try
                        {
                            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)));
                        }
                        catch (Exception) { }
                        // From here on price holds the before-tax value, and both the limit and
                        // the put-back test use it rather than the entered price.
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, rate1, rate2, rate3);
                        limit = ClockService.GetLimit(code, unit, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        message = Binder.GetThresholdMessage(price, limit, true);
                        if (message != null && message != "")
                        {
                            result = MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK && price <= limit)
                            {
                                result = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (result == DialogResult.Cancel || result == DialogResult.Ignore)
                            {
                                if (Subtotal != price)
                                {
                                    IsEditable = false;
                                    // Writing the old price back re-enters the price branch with
                                    // IsEditable false, which rebuilds the amount cell; the next
                                    // read picks up that rebuilt amount.
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114663786), Subtotal);
                                    amount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804)));
                                }
                            }
                        }
                    }
                    IsEditable = false;
                }
                if (!rowStatus.Equals(StringTable.GetString(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
                // Commission follows the newly computed amount, or the restored price's amount after a cancel.
                commission = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                commissionAmount = ClockService.CalculateCommission(amount, commission, commissionMode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), commissionAmount);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114760780)))
        {
            // The discount branch mirrors the price branch, but takes the new discount as an
            // absolute value and on cancel puts back NetAmount.
            try
            {
                price = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663786))), AppSettings.DecimalPlaces);
                quantity = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114698715))));
                discount = Math.Abs(Convert.ToDecimal(value));
                rate1 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760946))));
                rate2 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760883))));
                rate3 = Math.Abs(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114761076))));
                commissionMode = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                amount = UiHelper.CalculateNetPrice(quantity, price, discount, rate1, rate2, rate3);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114637804), amount);
                if (IsEditable)
                {
                    if (AppSettings.LimitCheck.Equals(StringTable.GetString(1114680445)))
                    {
                        try
                        {
                            code = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663675)));
                            unit = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114663655)));
                        }
                        catch (Exception) { }
                        // price is replaced by the before-tax value, which the test for putting
                        // values back compares with Subtotal.
                        price = UiHelper.CalculatePriceBeforeTax(quantity, price, discount, rate1, rate2, rate3);
                        limit = ClockService.GetLimit(code, unit, TypeCombo.Text, Convert.ToDecimal(rateEdit.EditValue));
                        message = Binder.GetThresholdMessage(price, limit, true);
                        if (message != null && message != "")
                        {
                            result = MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                            if (result == DialogResult.OK && price <= limit)
                            {
                                result = MessageBox.Show(UiHelper.LocalizedText62, AppInfo.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                            }
                            if (result == DialogResult.Cancel || result == DialogResult.Ignore)
                            {
                                if (Subtotal != price)
                                {
                                    IsEditable = false;
                                    // This write re-enters the discount branch, which rebuilds the
                                    // amount cell before it is read back on the next line.
                                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114760780), NetAmount);
                                    amount = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804)));
                                }
                            }
                        }
                    }
                    IsEditable = false;
                }
                if (!rowStatus.Equals(StringTable.GetString(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
                commission = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114760759)));
                // Commission is computed from the amount calculated with the entered discount, or the restored one after a cancel.
                commissionAmount = ClockService.CalculateCommission(amount, commission, commissionMode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), commissionAmount);
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114760759)))
        {
            try
            {
                // The commission branch has no limit check: it rounds the stored amount, takes the
                // new rate as an absolute value and rebuilds the commission amount with the row's
                // mode.
                amount = Math.Round(Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114637804))), AppSettings.DecimalPlaces);
                commission = Math.Abs(Convert.ToDecimal(value));
                commissionMode = gridView.GetRowCellValue(e.RowHandle, StringTable.GetString(1114887174)).ToString();
                commissionAmount = ClockService.CalculateCommission(amount, commission, commissionMode);
                gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114833634), commissionAmount);
                if (!rowStatus.Equals(StringTable.GetString(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception) { }
        }
        else if (e.Column.FieldName.Equals(StringTable.GetString(1114887458)) || e.Column.FieldName.Equals(StringTable.GetString(1114771203)))
        {
            // Edits in these two columns only mark the row's status.
            try
            {
                if (!rowStatus.Equals(StringTable.GetString(1114642196)))
                {
                    gridView.SetRowCellValue(e.RowHandle, StringTable.GetString(1114638846), StringTable.GetString(1114642200));
                }
            }
            catch (Exception) { }
        }
        // Runs after every branch, including each nested call raised by SetRowCellValue, so one
        // item choice can recompute the summary several times.
        ComputeSummary();
        IsSaved = true;
    }
}
