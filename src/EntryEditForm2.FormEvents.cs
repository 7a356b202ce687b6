/*
 * Handles the entry edit form's shortcut keys, grid events and dialog callbacks, and appends
 * imported rows to the item table. Most handlers read form controls and shared fields such as
 * customerLookUp, calcMethod, calcBasis, defaultRate and rowTable, change grid cells or DataRows,
 * and then call Recalculate or RevertFromPending to bring totals and display back in step.
 * Existing rows are edited through an editor or dialog object whose results are written back cell
 * by cell, while LoadEntries adds new rows. Shortcut keys reach the same actions as buttons, each
 * gated on the Enabled state of the button its case tests. Many small handlers only pass a
 * UiHelper text to ValueConverter.OpenHelpTopic.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class EntryEditForm2 : DevExpress.XtraEditors.XtraForm
{
	#region Event Handle

	private void OnRefreshClick2(object sender, EventArgs e)
	{
		RevertFromPending();
	}

	private void OnReloadClick(object sender, EventArgs e)
	{
		Recalculate();
	}

	/// <summary>
	/// Every action here is called with null sender and args, so the target handlers must not
	/// depend on them.
	/// </summary>
	private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			// Return does not leave the method; it still reaches the switch below, which has no
			// Return case, so only the SendKeys effect applies.
			SendKeys.Send(StringTable.Get(1114684991));
		}

		switch (e.KeyCode)
		{
			case Keys.F9:
				{
					if (btnDelete.Enabled == true)
					{
						BeginNewRecord(null, null);
					}
					break;
				}
			case Keys.F11:
				{
					// Marking F11 handled keeps the key from the focused control, and focus moves
					// to descriptionEdit before RefreshAll runs, whether or not btnEdit is
					// enabled.
					e.Handled = true;
					descriptionEdit.Focus();
					if (btnEdit.Enabled == true)
					{
						RefreshAll(null, null);
					}
					break;
				}
			case Keys.F12:
				{
					e.Handled = true;
					if (btnConfirm.Enabled == true)
					{
						OnDeleteDocumentClick(null, null);
					}
					break;
				}
			case Keys.P:
				{
					if (e.Control == true && reportButton.Enabled == true)
					{
						OpenReport(null, null);
					}
					break;
				}
			// Ctrl+End closes through HandleCloseClick and breaks early; plain End moves focus to
			// baseAmountInput only when it is enabled.
			case Keys.End:
				{
					if (e.Control == true)
					{
						HandleCloseClick(null, null);
						break;
					}
					if (baseAmountInput.Enabled == true)
					{
						baseAmountInput.Focus();
					}
					break;
				}
			case Keys.F7:
				{
					if (btnFind.Enabled == true)
					{
						EditSelectedRow(null, null);
					}
					break;
				}
			// Page Down toggles: from outside the grid it focuses itemGrid, from inside it jumps
			// to dueDateEdit.
			case Keys.Next:
				{
					if (!itemGrid.Focused)
					{
						itemGrid.Focus();
						break;
					}
					else
					{
						dueDateEdit.Focus();
					}
					break;
				}
			case Keys.Prior:
				{
					codeEdit.Focus();
					break;
				}
			// F8 is matched but takes no action.
			case Keys.F8:
				{
					break;
				}
		}
	}

	/// <summary>
	/// Only a picker result of 1 counts as a pick; any other result sets customerLookUp to an empty
	/// string. On a pick the lookup's data is filtered first, then the selected code is assigned,
	/// and categoryCombo gets the first display name found for that same code.
	/// </summary>
	private void OnAccountPick(object sender, EventArgs e)
	{
		ItemPicker picker = new ItemPicker();
		if (picker.ShowPicker() == 1)
		{
			accountRepository.SetupLookUpFiltered(customerLookUp, StringTable.Get(1114698946));
			customerLookUp.EditValue = picker.GetSelectedCode();
			categoryCombo.EditValue = accountRepository.GetFirstDisplayName(picker.GetSelectedCode());
		}
		else
		{
			customerLookUp.EditValue = string.Empty;
		}
	}

	/// <summary>
	/// Delete runs HandleDeleteClick and still falls through to OnKeyDown. Page Down returns before
	/// OnKeyDown, so from this control it always goes to dueDateEdit and never to itemGrid.
	/// </summary>
	private void OnNavigateKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			HandleDeleteClick(null, null);
		}
		if (e.KeyCode == Keys.Next)
		{
			dueDateEdit.Focus();
			return;
		}
		OnKeyDown(sender, e);
	}

	/// <summary>
	/// Each of these help handlers passes one UiHelper text to ValueConverter.OpenHelpTopic;
	/// several handlers share the same text.
	/// </summary>
	private void OnOpenFirstHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText20);
	}

	private void OnOpenSecondHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText21);
	}

	private void OnOpenThirdHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText22);
	}

	private void OnOpenFourthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText49);
	}

	private void OnOpenFifthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText24);
	}

	private void OnOpenSixthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText25);
	}

	/// <summary>
	/// With KeyPreview off the form no longer sees key events before its controls do, so form-level
	/// shortcuts stop until OnEnableKeyPreview turns it back on.
	/// </summary>
	private void OnDisableKeyPreview(object sender, EventArgs e)
	{
		base.KeyPreview = false;
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText34);
	}

	/// <summary>
	/// Restores KeyPreview and runs a deferred Recalculate once if pendingRefresh was set; the flag
	/// is cleared after the call so a later enable does not repeat it.
	/// </summary>
	private void OnEnableKeyPreview(object sender, EventArgs e)
	{
		base.KeyPreview = true;
		if (pendingRefresh)
		{
			Recalculate();
			pendingRefresh = false;
		}
	}

	private void OnOpenEighthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText40);
	}

	private void OnOpenNinthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText41);
	}

	private void OnOpenTenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText42);
	}

	/// <summary>
	/// Besides setting the help topic, this handler opens the amount dialog through OnEditAmount.
	/// </summary>
	private void OnOpenEleventhHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText43);
		OnEditAmount(sender, e);
	}

	private void OnOpenTwelfthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText45);
	}

	private void OnOpenThirteenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText48);
	}

	private void OnOpenFourteenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText44);
	}

	private void OnOpenFifteenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText50);
	}

	private void OnOpenSixteenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText50);
	}

	private void OnOpenSeventeenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText50);
	}

	private void OnOpenEighteenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText50);
	}

	private void OnOpenNineteenthHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText50);
	}

	/// <summary>
	/// These handlers pass an empty topic rather than a UiHelper text.
	/// </summary>
	private void OnClearHelpTopicA(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(string.Empty);
	}

	private void OnClearHelpTopicB(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(string.Empty);
	}

	private void OnClearHelpTopicC(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(string.Empty);
	}

	private void OnClearHelpTopicD(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(string.Empty);
	}

	private void OnClearHelpTopicE(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(string.Empty);
	}

	private void OnClearHelpTopicF(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(string.Empty);
	}

	private void OnOpenTwentiethHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText54);
	}

	/// <summary>
	/// NoAction tells the grid to take no built-in action for an invalid row, so its default error
	/// message is not shown.
	/// </summary>
	private void OnInvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	private void OnNextKeyFocus(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Next)
		{
			dueDateEdit.Focus();
		}
	}

	/// <summary>
	/// Any change to a row object triggers a full Recalculate.
	/// </summary>
	private void OnRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
	{
		Recalculate();
	}

	private void OnNoOp(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Setting Handled cancels the editor's own spin step, so spin buttons and the mouse wheel do
	/// not change the value.
	/// </summary>
	private void OnSpinHandled(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void OnSpinHandledAlternate(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void OnSpinIgnored(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	/// <summary>
	/// The import dialog is seeded with the current customer code and reference; only a result of 1
	/// appends the chosen table through LoadEntries.
	/// </summary>
	private void OnAddEntry(object sender, EventArgs e)
	{
		ImportDialog dialog = new ImportDialog();
		dialog.SetCustomerCode(customerLookUp.EditValue.ToString());
		dialog.SetReference(descriptionEdit2.Text);
		if (dialog.ShowAndGetResult() == 1)
		{
			LoadEntries(dialog.GetSelectedTable());
		}
	}

	/// <summary>
	/// Refusing Allow suppresses the grid's built-in context menus.
	/// </summary>
	private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	/// <summary>
	/// The dialog is seeded with the current batchNumber and captionOne; on a result of 1 both are
	/// replaced and RevertFromPending reloads with them.
	/// </summary>
	private void OnFilterClick(object sender, EventArgs e)
	{
		CategoryDialog dialog = new CategoryDialog(StringTable.Get(1115469167), batchNumber, StringTable.Get(1115469103), captionOne);
		dialog.SetRole(UiHelper.GetRoleLabel());
		if (dialog.ShowAndGetResult() == 1)
		{
			captionOne = dialog.GetSelectedName();
			batchNumber = dialog.GetSelectedCode();
			RevertFromPending();
		}
	}

	/// <summary>
	/// The memo stretches to the infoPanel with a 10-pixel gap and the button sits 90 pixels left
	/// of the memo's right edge at y 15. Example: form width 800, memo left 100, panel width 200
	/// gives a memo width of 490. Any exception during layout is swallowed, leaving sizes
	/// unchanged.
	/// </summary>
	private void OnResizeRemarks(object sender, EventArgs e)
	{
		try
		{
			memoEdit.Width = base.Width - memoEdit.Left - infoPanel.Width - 10;
			btnExpandRemarks.Location = new Point(memoEdit.Right - 90, 15);
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Reads the first selected row into locals. An exception during the reads, such as no
	/// selection or a null cell, stops them at that point and leaves the remaining defaults in
	/// place.
	/// </summary>
	private void EditSelectedRow(object sender, EventArgs e)
	{
		EntryRecord record;
		int rowHandle = -1;
		string itemCode = string.Empty;
		string rowKey = string.Empty;
		string unit = string.Empty;
		string itemName = string.Empty;
		string reference = string.Empty;
		string rateType = string.Empty;
		decimal quantity = 0;
		decimal discount = 0;
		decimal price = 0;
		decimal amount = 0;
		decimal rate = 0;
		decimal factor = 0;
		decimal processed = 0;

		try
		{
			rowHandle = gridView.GetSelectedRows()[0];
			itemCode = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663675)).ToString();
			rowKey = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114679833)).ToString();
			unit = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114645252)).ToString();
			itemName = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663655)).ToString();
			quantity = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114698715)));
			discount = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760780)));
			price = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114663786)));
			amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114637804)));
			factor = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115372093)));
			rate = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1114760759)));
			processed = ValueConverter.ToDecimal(gridView.GetRowCellValue(rowHandle, StringTable.Get(1115466156)));
			rateType = gridView.GetRowCellValue(rowHandle, StringTable.Get(1114887174)).ToString();
		}
		catch (Exception)
		{
		}

		// An empty itemCode means no row was selected or the read failed before the code column,
		// so the user is told and nothing opens.
		if (itemCode.Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.Get(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// Rows with a positive processed quantity are refused for editing.
		if (processed > 0)
		{
			MessageBox.Show(string.Format(StringTable.Get(1115483466)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}

		record = new EntryRecord(rowKey, itemCode, modeCombo.EditValue.ToString());
		record.SetEntryType(entryType);
		record.SetUnit(unit);
		record.SetReference(reference);
		record.SetCustomerCode(customerLookUp.EditValue.ToString());
		record.SetName(itemName);
		record.SetQuantity(quantity);
		record.SetDiscount(discount);
		record.SetExtraAmount1(0);
		record.SetExtraAmount2(0);
		record.SetExtraAmount3(0);
		record.SetCost(0);
		record.SetPrice(price);
		record.SetAmount(amount);
		record.SetRate(rate);
		record.SetCaption(StringTable.Get(1115376694));
		record.SetFactor(factor);
		record.SetRateType(rateType);
		// The editor reports acceptance with 0, unlike the dialogs in this file, which use 1. Only
		// name, quantity, discount, price, amount, rate and factor are written back, followed by
		// RefreshData.
		if (record.ShowEditor() == 0)
		{
			gridView.SetRowCellValue(rowHandle, StringTable.Get(1114663655), record.GetName());
			gridView.SetRowCellValue(rowHandle, StringTable.Get(1114698715), record.GetQuantity());
			gridView.SetRowCellValue(rowHandle, StringTable.Get(1114760780), record.GetDiscount());
			gridView.SetRowCellValue(rowHandle, StringTable.Get(1114663786), record.GetPrice());
			gridView.SetRowCellValue(rowHandle, StringTable.Get(1114637804), record.GetAmount());
			gridView.SetRowCellValue(rowHandle, StringTable.Get(1114760759), record.GetRate());
			gridView.SetRowCellValue(rowHandle, StringTable.Get(1115372093), record.GetFactor());
			gridView.RefreshData();
		}
	}

	/// <summary>
	/// Three branches keyed on the mode text. The first shows extraColumn only with View access and
	/// disables amountEdit. The second enables amountEdit and fills it with the customer rate,
	/// which also sets calcBasis through the out argument, or with defaultRate. Any other mode
	/// hides the column, disables amountEdit and clears calcBasis. Every branch ends with
	/// RecalculateAmounts.
	/// </summary>
	private void OnModeChanged(object sender, EventArgs e)
	{
		bool canView = accessChecker.HasAccess(StringTable.Get(1115484098), PermissionChecker.AccessLevel.View, false);
		if (modeCombo.Text.Equals(StringTable.Get(1115022791)))
		{
			if (canView)
			{
				extraColumn.Visible = true;
				int anchorIndex = anchorColumn.VisibleIndex;
				// Places the column right after anchorColumn. Example: anchor at visible index 3
				// puts extraColumn at 4.
				extraColumn.VisibleIndex = anchorIndex + 1;
			}
			else
			{
				extraColumn.Visible = false;
				extraColumn.VisibleIndex = -1;
			}
			amountEdit.Enabled = false;
		}
		else if (modeCombo.Text.Equals(StringTable.Get(1114841010)))
		{
			extraColumn.Visible = false;
			amountEdit.Enabled = true;
			if (calcMethod.Equals(StringTable.Get(1114674298)))
			{
				amountEdit.EditValue = priceCalculator.GetCustomerRate(descriptionEdit2.Text, out calcBasis);
			}
			else
			{
				amountEdit.EditValue = defaultRate;
			}
		}
		else
		{
			extraColumn.Visible = false;
			amountEdit.Enabled = false;
			calcBasis = string.Empty;
		}
		RecalculateAmounts();
	}

	private void OnSearchTextChanged(object sender, EventArgs e)
	{
		codeEdit.Text.Trim().Equals(recordKey);
	}

	/// <summary>
	/// Rewrites non-positive values as they are edited, skipping null and DBNull cells. For
	/// quantity, a negative value becomes its absolute value (-3 becomes 3). In the matching
	/// CurrentMode, zero becomes 1 and is written back. In other modes zero is left as is.
	/// </summary>
	private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
	{
		decimal quantity;
		decimal value;
		string columnName = e.Column.FieldName;
		int rowHandle = e.RowHandle;
		object cellValue = e.CellValue;

		if (cellValue == null)
		{
			return;
		}
		if (cellValue == DBNull.Value)
		{
			return;
		}

		if (columnName.Equals(StringTable.Get(1114698715)))
		{
			quantity = Convert.ToDecimal(cellValue);
			if (quantity <= 0)
			{
				if (AppSettings.CurrentMode.Equals(StringTable.Get(1114674242)))
				{
					if (quantity == 0)
					{
						quantity = 1;
					}
					// In the matching mode a negative quantity is first written unchanged here and
					// then overwritten with its absolute value below.
					gridView.SetRowCellValue(rowHandle, columnName, quantity);
				}
				if (quantity < 0)
				{
					quantity = Math.Abs(quantity);
					gridView.SetRowCellValue(rowHandle, columnName, quantity);
					return;
				}
			}
		}
		else if (columnName.Equals(StringTable.Get(1114663786)) || columnName.Equals(StringTable.Get(1114760780)) || columnName.Equals(StringTable.Get(1114760759)))
		{
			value = Convert.ToDecimal(cellValue);
			if (value < 0)
			{
				value = Math.Abs(value);
				gridView.SetRowCellValue(rowHandle, columnName, value);
			}
		}
	}

	/// <summary>
	/// Negative handles denote the grid's special rows, such as the new-item row, so the code
	/// column is editable only there and locked on data rows.
	/// </summary>
	private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
	{
		if (e.FocusedRowHandle < 0)
		{
			codeColumn2.OptionsColumn.AllowEdit = true;
			return;
		}
		codeColumn2.OptionsColumn.AllowEdit = false;
	}

	/// <summary>
	/// hasPendingChanges works as a one-shot skip: when set it is cleared and nothing is applied.
	/// Otherwise the percent from lengthEdit is applied to every row as quantity × (price −
	/// percent/100 × price), rounded to AmountDecimals. Example: quantity 2, price 50, percent 10
	/// gives 2 × (50 − 5) = 90.
	/// </summary>
	private void OnPercentChanged2(object sender, EventArgs e)
	{
		if (hasPendingChanges)
		{
			hasPendingChanges = false;
			return;
		}

		decimal percent = Convert.ToDecimal(lengthEdit.EditValue);
		decimal price = 0;
		decimal amount = 0;
		foreach (DataRow row in rowTable.Rows)
		{
			price = ValueConverter.ToDecimal(row[StringTable.Get(1114663786)]);
			amount = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]) * (price - percent / 100 * price);
			row[StringTable.Get(1114887407)] = percent;
			row[StringTable.Get(1114637804)] = Math.Round(amount, AppSettings.AmountDecimals);
			// A row that still carries the marker LoadEntries gives new rows keeps it; every other
			// row gets a different marker.
			if (!ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
			{
				row[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
			}
		}
		Recalculate();
	}

	private void OnOpenTwentyFirstHelpTopic(object sender, EventArgs e)
	{
		ValueConverter.OpenHelpTopic(UiHelper.LocalizedText41);
	}

	/// <summary>
	/// Shows balances for the current customer using lastSavedValue; the dialog result is ignored.
	/// </summary>
	private void OnOpenReport(object sender, EventArgs e)
	{
		BalanceDialog dialog = new BalanceDialog(customerLookUp.EditValue.ToString(), StringTable.Get(1114698946), lastSavedValue);
		dialog.ShowAndGetResult();
	}

	private void OnQuantityAbsolute(object sender, EventArgs e)
	{
		// A null EditValue converts to 0; the value is stored as its absolute value before
		// recalculating.
		batchEdit2.EditValue = Math.Abs(Convert.ToDecimal(batchEdit2.EditValue));
		Recalculate();
	}

	/// <summary>
	/// chargeType and captionFour round-trip through the dialog; on a result of 1 they are updated,
	/// and Recalculate runs before RevertFromPending.
	/// </summary>
	private void OnOpenSettings(object sender, EventArgs e)
	{
		ChoiceDialog dialog = new ChoiceDialog(false);
		dialog.SetSelectedValue(chargeType);
		dialog.SetNote(captionFour);
		if (dialog.ShowAndGetResult() == 1)
		{
			chargeType = dialog.GetSelectedValue();
			captionFour = dialog.GetNote();
			Recalculate();
			RevertFromPending();
		}
	}

	/// <summary>
	/// The dialog is seeded with calcBasis and the amountEdit value, where null converts to 0. On a
	/// result of 1 both are updated and OnBaseAmountChanged is invoked with nulls to carry the new
	/// rate onward.
	/// </summary>
	private void OnEditAmount(object sender, EventArgs e)
	{
		decimal amount = Convert.ToDecimal(amountEdit.EditValue);
		AmountDialog dialog = new AmountDialog();
		dialog.SetRateType(calcBasis);
		dialog.SetRate(amount);
		if (dialog.ShowAndGetResult() == 1)
		{
			calcBasis = dialog.GetRateType();
			amountEdit.EditValue = dialog.GetRate();
			OnBaseAmountChanged(null, null);
		}
	}

	private void OnEditAmountAlternate(object sender, EventArgs e)
	{
		OnEditAmount(sender, e);
	}

	/// <summary>
	/// Reacts only to clicks on the rate column; a missing column name returns early. Cell values
	/// read from e.RowHandle default to zero or empty if reading fails, while HasAmount is judged
	/// on the view's focused row. On a result of 1 the rate type, the rate in two columns and the
	/// amount converted through ApplyRate are written to the clicked row, then Recalculate runs.
	/// </summary>
	private void OnRowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
	{
		AmountDialog dialog;
		decimal rate;
		string rateType, columnName;
		GridView view;
		decimal amount;

		amount = 0;
		rate = 0;
		columnName = String.Empty;
		rateType = String.Empty;

		try
		{
			columnName = e.Column.FieldName;
		}
		catch (Exception)
		{
			columnName = String.Empty;
		}
		if (String.IsNullOrEmpty(columnName))
		{
			return;
		}

		if (columnName == StringTable.Get(1114760759))
		{
			try
			{
				rateType = gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114887174)).ToString();
				amount = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114637804)));
				rate = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.Get(1114760759)));
			}
			catch (Exception)
			{
			}
			view = sender as GridView;
			dialog = new AmountDialog();
			dialog.SetRateType(rateType);
			dialog.HasAmount = HasPositiveAmount(view, view.FocusedRowHandle);
			dialog.SetRate(rate);
			if (dialog.ShowAndGetResult() == 1)
			{
				rateType = dialog.GetRateType();
				rate = dialog.GetRate();
				decimal convertedAmount = priceCalculator.ApplyRate(amount, rate, rateType);

				gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114887174), rateType);
				gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114760759), rate);
				gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1115372079), rate);
				gridView.SetRowCellValue(e.RowHandle, StringTable.Get(1114833634), convertedAmount);
				Recalculate();
			}
		}
	}
	#endregion

	#region Funtions

	/// <summary>
	/// Restores the saved customer and unit, then passes sourceTable to LoadEntries, which adds its
	/// rows to rowTable rather than replacing them.
	/// </summary>
	private void RestoreSavedSelection()
	{
		customerLookUp.EditValue = customerCode;
		subCategoryEdit.EditValue = savedUnit;
		LoadEntries(sourceTable);
	}

	/// <summary>
	/// Appends each source row whose checked column has a value and skips the others. Line numbers
	/// continue from the highest sequence already in rowTable, and row keys use itemRowIndex.
	/// Example: max sequence 4 and itemRowIndex 7 with two qualifying rows give line numbers 5 and
	/// 6 and key suffixes 8 and 9, leaving itemRowIndex at 9. Recalculate runs once at the end.
	/// </summary>
	private void LoadEntries(DataTable entries)
	{
		DataRow newRow;
		decimal rate;
		string rateType;
		decimal price, quantity;
		int lineNo = 0;
		int seq = itemRowIndex;

		lineNo = ValueConverter.GetMaxSequence(rowTable);

		foreach (DataRow row in entries.Rows)
		{
			if (ValueConverter.HasValue(row[StringTable.Get(1114796897)]))
			{
				rate = 0;
				string itemCode = ValueConverter.ToText(row[StringTable.Get(1114663675)]);
				string itemName;
				// The key joins the reference, the current tick count and the running sequence, so
				// repeated imports of the same reference still produce distinct keys.
				string rowKey = StringTable.Get(1114678098) + descriptionEdit2.Text + StringTable.Get(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + (seq + 1).ToString();
				itemName = ValueConverter.ToText(row[StringTable.Get(1114663403)]);
				rateType = ValueConverter.ToText(row[StringTable.Get(1114773093)]);
				newRow = rowTable.NewRow();

				price = priceCalculator.ConvertPrice(itemCode, itemName, categoryCombo.Text, Convert.ToDecimal(amountEdit2.EditValue));
				price = Math.Round(price, AppSettings.AmountDecimals);
				quantity = ValueConverter.ToDecimal(row[StringTable.Get(1114772240)]);
				decimal factor = priceCalculator.GetConversionFactor(itemCode, itemName, 1m);

				// A rate is chosen only in this mode, by calcMethod: a per-item default, the
				// form's defaultRate with calcBasis, the customer rate, or the application
				// default. In any other mode the rate is 0 and rateType keeps the value read from
				// the source row.
				if (modeCombo.Text.Equals(StringTable.Get(1115022791)))
				{
					if (calcMethod.Equals(StringTable.Get(1114680445)))
					{
						rate = priceCalculator.GetDefaultRate(itemCode, out rateType);
						priceCalculator.ApplyRate(price * quantity, rate, rateType);
					}
					else if (calcMethod.Equals(StringTable.Get(1114674242)))
					{
						rate = defaultRate;
						rateType = calcBasis;
						priceCalculator.ApplyRate(price * quantity, rate, rateType);
					}
					else if (calcMethod.Equals(StringTable.Get(1114674298)))
					{
						string customerRateType;
						rate = priceCalculator.GetCustomerRate(descriptionEdit2.Text, out customerRateType);
						rateType = customerRateType;
						priceCalculator.ApplyRate(price * quantity, rate, rateType);
					}
					else
					{
						rate = AppSettings.DefaultRate;
						rateType = AppSettings.DefaultRateType;
						priceCalculator.ApplyRate(price * quantity, rate, rateType);
					}
				}
				else
				{
					rate = 0;
				}

				lineNo++;
				newRow[StringTable.Get(1114679833)] = rowKey;
				newRow[StringTable.Get(1114638846)] = StringTable.Get(1114642196);
				newRow[StringTable.Get(1114769599)] = ValueConverter.ToText(row[StringTable.Get(1114796805)]);
				newRow[StringTable.Get(1114698683)] = lineNo;
				newRow[StringTable.Get(1114663675)] = ValueConverter.ToText(row[StringTable.Get(1114663214)]);
				newRow[StringTable.Get(1114645252)] = ValueConverter.ToText(row[StringTable.Get(1114663420)]);
				newRow[StringTable.Get(1114698715)] = quantity;
				newRow[StringTable.Get(1115466156)] = 0;
				newRow[StringTable.Get(1114663655)] = itemName;
				newRow[StringTable.Get(1114700248)] = ValueConverter.ToText(row[StringTable.Get(1114676363)]);
				newRow[StringTable.Get(1114663786)] = price;
				newRow[StringTable.Get(1114760780)] = 0;
				// New rows start with zero discount and zero processed quantity, so the stored
				// amount is simply price × quantity.
				newRow[StringTable.Get(1114637804)] = price * quantity;
				newRow[StringTable.Get(1114760759)] = rate;
				newRow[StringTable.Get(1115372093)] = factor;
				newRow[StringTable.Get(1114887174)] = rateType;
				rowTable.Rows.Add(newRow);
				itemRowIndex = seq + 1;
				seq++;
			}
		}
		Recalculate();
	}

	/// <summary>
	/// Managed components are disposed only when disposing is true; the base class is always
	/// called.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#endregion
}
