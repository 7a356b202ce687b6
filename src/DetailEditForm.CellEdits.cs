/*
 * Recalculates a row of detailGridView whenever one of its cells changes. Editing ItemCode takes
 * item data from stateTracker and picks an amount and amount base by item type and pricingMode. It
 * then computes total price, ITPrice and rebate through amountCalculator and writes them into the
 * row, creating a TransactionId and CheckedState when the row has none yet. Edits to Price,
 * TotalPrice or one of the four profit columns recompute a net price with
 * UiHelper.CalculateNetPrice into STProfitBL and derive ITPrice from it, while Amount edits reuse
 * the stored STProfitBL. The suppressProfitPrompt and isDirty fields gate the confirmation prompts
 * and persist between calls, and every call ends by setting canEdit and calling RecalculateTotals.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MRG.Controls.UI;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Management;

public sealed partial class DetailEditForm : DevExpress.XtraEditors.XtraForm
{
    #region    "Private Subroutine"

    /// <summary>
    /// Dispatches on e.Column.FieldName. Apart from the edited value in e.Value, each branch reads
    /// its inputs back from the row's other cells, so results depend on what is already stored
    /// there. A column with no branch skips straight to the common tail.
    /// </summary>
    private void OnGridCellValueChanged(object sender,DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {
		decimal totalPrice = default(decimal),amount = default(decimal);string amountBase = string.Empty;decimal netPrice = default(decimal),itemPrice = default(decimal),price = default(decimal), ftProfit = default(decimal), tdProfit = default(decimal), cateProfit = default(decimal), rateProfit = default(decimal);string checkedText = string.Empty;
		object newValue = e.Value;
		price = default(decimal);
		totalPrice = default(decimal);
		ftProfit = default(decimal);
		netPrice = default(decimal);
		amount = default(decimal);
		tdProfit = default(decimal);
		cateProfit = default(decimal);
		rateProfit = default(decimal);
        string itemName = string.Empty, itemCode = string.Empty;int checkedState = 0;
        string barcode = string.Empty, locationCode = string.Empty, stockLocation = string.Empty, unitCode = string.Empty, unitName = string.Empty;decimal bigPrice = 0;
        barcode = string.Empty;
        itemName = string.Empty;
        itemCode = string.Empty;
        locationCode = string.Empty;
        stockLocation = string.Empty;
        unitCode = string.Empty;
        unitName = string.Empty;
        checkedText = string.Empty;
        checkedState = 0;
        // existingState starts at -1 so that, if reading the row's CheckedState fails below, the
        // ItemCode branch treats the row as new (existingState <= 0).
        int existingState = -1;string transactionId,totalPriceMessage,ftProfitMessage,tdProfitMessage,cateProfitMessage,rateProfitMessage;decimal rebateAmount = 0;
		itemPrice = default(decimal);
		amountBase = string.Empty;
        try
        {
            // The read is guarded because ToString throws on a null cell. In that case checkedText
            // stays empty, which the ItemCode branch treats as blank and every other branch treats
            // as "not 未清点", so they mark the row 已修改.
            checkedText = ((detailGridView.GetRowCellValue(e.RowHandle,"CheckedText")).ToString());
        }
        catch (System.Exception)
        {
        }

		if(e.Column.FieldName.Equals("ItemCode")) {
            // These values must be read before stateTracker.Reset() further down, which clears the
            // tracker for the next lookup.
            itemCode = stateTracker.GetItemCode();
			barcode = stateTracker.GetBarcode();
            itemName = stateTracker.GetItemName();
			locationCode = stateTracker.GetLocationCode();
			totalPrice = stateTracker.GetTotalPrice();
			stockLocation = stateTracker.GetStockLocation();
			unitCode = stateTracker.GetUnitCode();
			unitName = stateTracker.GetUnitName();
			bigPrice = stateTracker.GetBigPrice();
            // Only the first item-type text uses pricingMode to choose the amount source. It can
            // come from the tracker, from the form's balanceAmount and enteredAmountBase, from a
            // computation over descriptionEdit.Text, or from the AppSettings defaults. Both other
            // item-type paths leave amount and itemPrice at zero.
            if (itemTypeEdit.Text.Equals("宸ョ▼閰嶉仯")){
                if (pricingMode.Equals("閰嶉仯1")){
					amount = stateTracker.GetAmount();
					amountBase = stateTracker.GetAmountBase();
                }else if (pricingMode.Equals("閰嶉仯2")){
					amount = balanceAmount;
					amountBase = enteredAmountBase;
                }else if (pricingMode.Equals("閰嶉仯鍏朵粬閰嶉仯")){
					// This ComputeAmount overload returns the amount and fills amountBase through
					// its out parameter.
					amount = amountCalculator.ComputeAmount(descriptionEdit.Text, out amountBase);
                }else {
					amount = AppSettings.DefaultAmount;
					amountBase = AppSettings.DefaultAmountBase;
				}
				itemPrice = default(decimal);
			} else if (itemTypeEdit.Text.Equals("璧犲搧")) {
				amount = default(decimal);
				itemPrice = default(decimal);
			} else {
				amount = default(decimal);
				itemPrice = default(decimal);
            }

			stateTracker.Reset();

			// GetMaxState's result plus one becomes the new row's CheckedState further down. For
			// example, if it returns 5, the new row gets 6.
			checkedState = ValueConverter.GetMaxState(itemRows);
			// The default of one only survives a conversion exception: Convert.ToDecimal returns 0
			// for a null cell, so an empty Price cell yields 0, not 1. If the Price read throws,
			// CheckedState is not read and existingState stays -1.
			price = decimal.One;
			try {
                price = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle,"Price"));
                existingState = System.Convert.ToInt32(detailGridView.GetRowCellValue(e.RowHandle,"CheckedState"));
            }
            catch (System.Exception) {
            }
			// This conversion is outside any try, so an exception here leaves the handler after
			// the tracker was reset but before any cell is written.
			totalPrice = amountCalculator.ComputeTotalPrice(itemCode, itemName, locationComboBox.Text,System.Convert.ToDecimal( advanceEdit.EditValue));
			// Math.Round on decimal uses banker's rounding by default. With AmountDecimals = 2,
			// 12.345 becomes 12.34 and 12.355 becomes 12.36.
			totalPrice = System.Math.Round(totalPrice, AppSettings.AmountDecimals);
			// ITPrice is computed from totalPrice multiplied by the row's price, together with the
			// chosen amount and amount base, then rounded the same way.
			itemPrice = amountCalculator.ComputeAmount(totalPrice * price, amount, amountBase);
			itemPrice = System.Math.Round(itemPrice, AppSettings.AmountDecimals);
            // The rebate is computed for a quantity of one.
            rebateAmount = amountCalculator.ComputeRebate(itemCode, itemName, decimal.One);

			transactionId = string.Empty;
			// When the grid raises its value-changed event for the profit writes below, this
			// handler runs again in a profit branch. That branch skips its prompt while this flag
			// is true and clears it on exit.
			suppressProfitPrompt = true;
            // A row with no positive CheckedState is treated as new. It gets the next rowCount and
            // a TransactionId built from the description text, the current tick count and
            // rowCount, so two rows created in the same tick still differ.
            if (existingState <= 0)
            {
				rowCount++;
				checkedState++;
				transactionId = "-" + descriptionEdit.Text + "-" + System.DateTime.Now.Ticks.ToString() + "-" + rowCount.ToString();
                // The 未清点 marker is written only when CheckedText is blank, so a row that already
                // carries a marker keeps it.
                if (checkedText.Equals(string.Empty))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "未清点");
                }

                detailGridView.SetRowCellValue(e.RowHandle, "TransactionId", transactionId);
                detailGridView.SetRowCellValue(e.RowHandle, "CheckedState", checkedState);
                detailGridView.SetRowCellValue(e.RowHandle, "Barcode", barcode);
                detailGridView.SetRowCellValue(e.RowHandle, "ItemName", itemName);
                detailGridView.SetRowCellValue(e.RowHandle, "Price", price);
                detailGridView.SetRowCellValue(e.RowHandle, "BigPrice", bigPrice);
                detailGridView.SetRowCellValue(e.RowHandle, "TotalPrice", totalPrice);
                detailGridView.SetRowCellValue(e.RowHandle, "FTProfit", 0);
                // The FTProfit write just above may have cleared the flag through the profit
                // branch, so it is set again before the TDProfit write.
                suppressProfitPrompt = true;
                detailGridView.SetRowCellValue(e.RowHandle, "TDProfit", 0);
                // Set again before the CateProfit write for the same reason.
                suppressProfitPrompt = true;
                detailGridView.SetRowCellValue(e.RowHandle, "CateProfit", 0);
                suppressProfitPrompt = true;
                detailGridView.SetRowCellValue(e.RowHandle, "RateFTProfit", 0);
                detailGridView.SetRowCellValue(e.RowHandle, "Amount", amount);
                detailGridView.SetRowCellValue(e.RowHandle, "TCKWCode", locationCode);
                detailGridView.SetRowCellValue(e.RowHandle, "StockLocation", stockLocation);
				// New rows get TDWJFlag "EDIT" for StockIn and StockOut documents and "0"
				// otherwise. The existing-row branch always writes "0".
				if (documentType.Equals(DocumentTypes.StockIn)|| documentType.Equals(DocumentTypes.StockOut)){
                    detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag", "EDIT");
                }else{
                    detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag", "0");
                }

                detailGridView.SetRowCellValue(e.RowHandle, "UnitCode", unitCode);
                detailGridView.SetRowCellValue(e.RowHandle, "UnitName", unitName);
                detailGridView.SetRowCellValue(e.RowHandle, "Remark", string.Empty);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice", itemPrice);
                detailGridView.SetRowCellValue(e.RowHandle, "FanshuiAmount", rebateAmount);
				// InputTime is stamped only on new rows and only when AppSettings.RecordInputTime
				// is on.
				if (AppSettings.RecordInputTime) {
                    detailGridView.SetRowCellValue(e.RowHandle, "InputTime", System.DateTime.Now);
				}
                // Once a new row has been filled, packingColumn becomes read-only for the whole
                // grid. The existing-row branch leaves the column's setting as it is.
                packingColumn.OptionsColumn.AllowEdit = false;
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBLBase", amountBase);
            }
			else {
                detailGridView.SetRowCellValue(e.RowHandle, "Barcode", barcode);
                detailGridView.SetRowCellValue(e.RowHandle, "ItemName", itemName);
                detailGridView.SetRowCellValue(e.RowHandle, "Price", price);
                detailGridView.SetRowCellValue(e.RowHandle, "BigPrice", bigPrice);
                detailGridView.SetRowCellValue(e.RowHandle, "TotalPrice", totalPrice);
                detailGridView.SetRowCellValue(e.RowHandle, "FTProfit", 0);
                suppressProfitPrompt = true;
                detailGridView.SetRowCellValue(e.RowHandle, "TDProfit", 0);
                suppressProfitPrompt = true;
                detailGridView.SetRowCellValue(e.RowHandle, "CateProfit", 0);
                suppressProfitPrompt = true;
                detailGridView.SetRowCellValue(e.RowHandle, "RateFTProfit", 0);
                detailGridView.SetRowCellValue(e.RowHandle, "Amount", amount);
                detailGridView.SetRowCellValue(e.RowHandle, "TCKWCode", locationCode);
                detailGridView.SetRowCellValue(e.RowHandle, "StockLocation", stockLocation);
                detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
                detailGridView.SetRowCellValue(e.RowHandle, "UnitCode", unitCode);
                detailGridView.SetRowCellValue(e.RowHandle, "UnitName", unitName);
                detailGridView.SetRowCellValue(e.RowHandle, "Remark", string.Empty);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice", itemPrice);
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBLBase", amountBase);
			}

            // Refills paymentRepository for the chosen item code. This runs for both new and
            // existing rows.
            comboLookup.FillRepositoryByQuery(paymentRepository,itemCode);

		}else if(e.Column.FieldName.Equals("Remark")) {
			try {
                // A Remark edit only marks the row as modified, unless it still carries the 未清点
                // marker.
                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }
            }catch (System.Exception) {
			}


		}else if(e.Column.FieldName.Equals("Price")) {
			try {
                // TotalPrice is rounded, and the new price is taken as an absolute value, so -5
                // counts as 5. The four profit values are used as stored here, while the profit
                // branches take their absolute values.
                totalPrice = System.Math.Round(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TotalPrice")), AppSettings.AmountDecimals);
				price = System.Math.Abs(System.Convert.ToDecimal(newValue));
                ftProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "FTProfit"));
                tdProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TDProfit"));
                cateProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "CateProfit"));
                rateProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "RateFTProfit"));
                netPrice = UiHelper.CalculateNetPrice(price, totalPrice, ftProfit, tdProfit, cateProfit, rateProfit);
                amountBase = System.Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBLBase"));
                // STProfitBL is stored before ITPrice is derived from it. The Amount branch reads
                // this stored value back instead of recomputing it.
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBL",netPrice);

                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }

                // A null Amount cell converts to 0. The result of ComputeAmount for a zero amount
                // depends on amountCalculator.
                amount = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Amount"));
				itemPrice = amountCalculator.ComputeAmount(netPrice, amount, amountBase);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice",itemPrice);
            }catch (System.Exception) {
			}

        }else if(e.Column.FieldName.Equals("TotalPrice")) {
			try {
				// The new total price is made absolute first and then rounded to AmountDecimals
				// before the net price is computed.
				totalPrice = System.Math.Abs(System.Convert.ToDecimal(newValue));
				price = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Price")));
                ftProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "FTProfit"));
                tdProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TDProfit"));
                cateProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "CateProfit"));
                rateProfit = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "RateFTProfit"));
                totalPrice = System.Math.Round(totalPrice, AppSettings.AmountDecimals);
                netPrice = UiHelper.CalculateNetPrice(price, totalPrice, ftProfit, tdProfit, cateProfit, rateProfit);
                amountBase = System.Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBLBase"));
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBL",netPrice);

                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }

				// This prompt is gated by isDirty, not suppressProfitPrompt. On Yes, a non-empty
				// warning from GetWarningIfNegative is shown and TDWJFlag is set to "0", while an
				// empty warning sets "EDIT". On No, TDWJFlag is set to "0".
				if (!isDirty) {
                    if (System.Windows.Forms.MessageBox.Show("您已修改了单价，确认要更改毛利润吗？", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                        // ToString throws on a null ItemCode cell. The catch then skips the rest
                        // of the branch, including the ITPrice update.
                        totalPriceMessage = comboLookup.GetWarningIfNegative(detailGridView.GetRowCellValue(e.RowHandle, "ItemCode").ToString());
						if (totalPriceMessage != string.Empty) {
							System.Windows.Forms.MessageBox.Show(totalPriceMessage, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
						} else {
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","EDIT");
						}
					}else {
                        detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
					}
				}
				// Clearing isDirty means the next TotalPrice edit prompts again, unless isDirty is
				// set to true before it.
				isDirty = false;

                amount = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Amount"));
				itemPrice = amountCalculator.ComputeAmount(netPrice, amount, amountBase);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice",itemPrice);
            }catch (System.Exception) {
			}

        }else if(e.Column.FieldName.Equals("FTProfit")) {
			try {
                totalPrice = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TotalPrice"));
				price = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Price")));
				// In the profit branches, the stored price and all four profits are made absolute.
				// TotalPrice is only rounded, so a negative stored total stays negative.
				ftProfit = System.Math.Abs(System.Convert.ToDecimal(newValue));
                tdProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TDProfit")));
                cateProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "CateProfit")));
                rateProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "RateFTProfit")));
                totalPrice = System.Math.Round(totalPrice, AppSettings.AmountDecimals);
                netPrice = UiHelper.CalculateNetPrice(price, totalPrice, ftProfit, tdProfit, cateProfit, rateProfit);
                amountBase = System.Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBLBase"));
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBL",netPrice);

                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }

				// When this write comes from the ItemCode branch, the flag is true and the prompt
				// is skipped. Clearing it afterwards means a later edit by the user does prompt.
				// The Yes, warning and No outcomes set TDWJFlag as in the TotalPrice branch.
				if (!suppressProfitPrompt) {
                    if (System.Windows.Forms.MessageBox.Show("您已修改了业主提成，确认要更改毛利润吗？", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                        ftProfitMessage = comboLookup.GetWarningIfNegative(detailGridView.GetRowCellValue(e.RowHandle, "ItemCode").ToString());
						if (ftProfitMessage != string.Empty) {
							System.Windows.Forms.MessageBox.Show(ftProfitMessage, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
						} else {
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","EDIT");
						}
					}else {
                        detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
					}
				}
				suppressProfitPrompt = false;
                // Only this branch also resets profitRateEdit to zero. The other profit branches
                // set profitEdited alone.
                profitEdited = true;
                profitRateEdit.EditValue = new decimal(0);

                // ITPrice is recomputed from the new net price, the row's Amount and the stored
                // STProfitBLBase.
                amount = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Amount"));
				itemPrice = amountCalculator.ComputeAmount(netPrice, amount, amountBase);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice",itemPrice);
            }catch (System.Exception) {
			}

        }else if(e.Column.FieldName.Equals("TDProfit")) {
			try {
                totalPrice = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TotalPrice"));
				price = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Price")));
                ftProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "FTProfit")));
				// Same flow as the FTProfit branch, with the edited value taking the TDProfit
				// slot.
				tdProfit = System.Math.Abs(System.Convert.ToDecimal(newValue));
                cateProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "CateProfit")));
                rateProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "RateFTProfit")));
                totalPrice = System.Math.Round(totalPrice, AppSettings.AmountDecimals);
                netPrice = UiHelper.CalculateNetPrice(price, totalPrice, ftProfit, tdProfit, cateProfit, rateProfit);
                amountBase = System.Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBLBase"));
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBL",netPrice);

                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }

				// Same prompt and TDWJFlag outcomes as in the FTProfit branch.
				if (!suppressProfitPrompt) {
                    if (System.Windows.Forms.MessageBox.Show("您已修改了业主提成，确认要更改毛利润吗？", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                        tdProfitMessage = comboLookup.GetWarningIfNegative(detailGridView.GetRowCellValue(e.RowHandle, "ItemCode").ToString());
						if (tdProfitMessage != string.Empty) {
							System.Windows.Forms.MessageBox.Show(tdProfitMessage, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
						} else {
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","EDIT");
						}
					}else {
                        detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
					}
				}
				suppressProfitPrompt = false;
                profitEdited = true;

                amount = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Amount"));
				itemPrice = amountCalculator.ComputeAmount(netPrice, amount, amountBase);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice",itemPrice);
            }catch (System.Exception) {
			}

        }else if(e.Column.FieldName.Equals("CateProfit")) {
			try {
                totalPrice = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TotalPrice"));
				price = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Price")));
                ftProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "FTProfit")));
                tdProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TDProfit")));
				// Same flow as the FTProfit branch, with the edited value taking the CateProfit
				// slot.
				cateProfit = System.Math.Abs(System.Convert.ToDecimal(newValue));
                rateProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "RateFTProfit")));
                totalPrice = System.Math.Round(totalPrice, AppSettings.AmountDecimals);
                netPrice = UiHelper.CalculateNetPrice(price, totalPrice, ftProfit, tdProfit, cateProfit, rateProfit);
                amountBase = System.Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBLBase"));
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBL",netPrice);

                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }

				// Same prompt and TDWJFlag outcomes as in the FTProfit branch.
				if (!suppressProfitPrompt) {
                    if (System.Windows.Forms.MessageBox.Show("您已修改了业主提成，确认要更改毛利润吗？", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                        cateProfitMessage = comboLookup.GetWarningIfNegative(detailGridView.GetRowCellValue(e.RowHandle, "ItemCode").ToString());
						if (cateProfitMessage != string.Empty) {
							System.Windows.Forms.MessageBox.Show(cateProfitMessage, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
						} else {
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","EDIT");
						}
					}else {
                        detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
					}
				}
				suppressProfitPrompt = false;
                profitEdited = true;

                amount = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Amount"));

				itemPrice = amountCalculator.ComputeAmount(netPrice, amount, amountBase);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice",itemPrice);
            }catch (System.Exception) {
			}

        }else if(e.Column.FieldName.Equals("RateFTProfit")) {
			try {
                totalPrice = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TotalPrice"));
				price = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Price")));
                ftProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "FTProfit")));
                tdProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "TDProfit")));
                cateProfit = System.Math.Abs(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "CateProfit")));
				// Same flow as the FTProfit branch, with the edited value taking the RateFTProfit
				// slot.
				rateProfit = System.Math.Abs(System.Convert.ToDecimal(newValue));
                totalPrice = System.Math.Round(totalPrice, AppSettings.AmountDecimals);
                netPrice = UiHelper.CalculateNetPrice(price, totalPrice, ftProfit, tdProfit, cateProfit, rateProfit);
                amountBase = System.Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBLBase"));
                detailGridView.SetRowCellValue(e.RowHandle, "STProfitBL",netPrice);

                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }

				// Same prompt and TDWJFlag outcomes as in the FTProfit branch.
				if (!suppressProfitPrompt) {
                    if (System.Windows.Forms.MessageBox.Show("您已修改了业主提成，确认要更改毛利润吗？", AppInfo.Title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                        rateProfitMessage = comboLookup.GetWarningIfNegative(detailGridView.GetRowCellValue(e.RowHandle, "ItemCode").ToString());
						if (rateProfitMessage != string.Empty) {
							System.Windows.Forms.MessageBox.Show(rateProfitMessage, AppInfo.Title, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
						} else {
                            detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","EDIT");
						}
					}else {
                        detailGridView.SetRowCellValue(e.RowHandle, "TDWJFlag","0");
					}
				}
				suppressProfitPrompt = false;
                profitEdited = true;

                amount = System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "Amount"));
				itemPrice = amountCalculator.ComputeAmount(netPrice, amount, amountBase);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice",itemPrice);
            }catch (System.Exception) {
			}

        }else if(e.Column.FieldName.Equals("Amount")) {
			try {
                // The net price is not recomputed here. The stored STProfitBL is rounded and
                // combined with the new amount.
                netPrice = System.Math.Round(System.Convert.ToDecimal(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBL")), AppSettings.AmountDecimals);
				// Only the value used for ITPrice is made absolute. The Amount cell itself is not
				// rewritten, so entering -3 keeps -3 in the cell while ITPrice is computed with 3.
				amount = System.Math.Abs(System.Convert.ToDecimal(newValue));
                amountBase = System.Convert.ToString(detailGridView.GetRowCellValue(e.RowHandle, "STProfitBLBase"));
				itemPrice = amountCalculator.ComputeAmount(netPrice, amount, amountBase);
                detailGridView.SetRowCellValue(e.RowHandle, "ITPrice",itemPrice);
                // The row is marked as modified only after ITPrice has been written, so a failure
                // in the computation leaves the marker unchanged.
                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }
            }catch (System.Exception) {
			}

        }else if(e.Column.FieldName.Equals("InputTime") || e.Column.FieldName.Equals("LockTime")) {
			try {
                // Edits to InputTime or LockTime only mark the row as modified.
                if (!checkedText.Equals("未清点"))
                {
                    detailGridView.SetRowCellValue(e.RowHandle, "CheckedText", "已修改");
                }
            }catch (System.Exception) {
			}

		}
        // This tail runs for every change, including columns without a branch and the nested calls
        // raised by the writes above. Each of those calls therefore also triggers
        // RecalculateTotals.
        canEdit = true;

        RecalculateTotals();
    }
    #endregion
}
