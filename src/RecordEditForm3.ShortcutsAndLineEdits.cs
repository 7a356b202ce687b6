/*
 * Keyboard, menu and grid event handlers for a record-editing form whose line items live in
 * itemsView. Most line-edit handlers follow the same path: read cells from the first selected grid
 * row, stop if the code cell could not be read, open a modal dialog seeded with row and form
 * values, and on the expected result write the edited values back into that row. Header dialogs
 * store their results in form fields, then call RevertToEditMode, and RecalculateTotals where
 * totals can change. KeyPreview is switched off and back on in pairs, and the isChanged flag
 * defers a totals recalculation until preview resumes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

public sealed partial class RecordEditForm3 : DevExpress.XtraEditors.XtraForm {

	/// <summary>
	/// Maps function and navigation keys to the form's actions. The F9, F11, F12 and Ctrl+P actions
	/// only run while their gating control is enabled, and F11 and F12 set e.Handled so the focused
	/// editor does not also process the key.
	/// </summary>
	private void HandleShortcutKeys(object sender, KeyEventArgs e) {
		// Return is not one of the switch cases, so it only sends the key sequence below and then
		// falls through the switch unchanged.
		if (e.KeyCode == Keys.Return) {
			SendKeys.Send(StringTable.ains(1114684991));
		}
		switch (e.KeyCode) {
			case Keys.F9:
				if (this.deleteButton.Enabled) {
					this.OnCancelClick(null, null);
				}
				break;
			case Keys.F11:
				e.Handled = true;
				this.memoEdit.Focus();
				if (this.submitButton.Enabled) {
					this.OnFormLoad2(null, null);
				}
				break;
			case Keys.F12:
				e.Handled = true;
				if (this.modeButton.Enabled) {
					this.OnSaveClick(null, null);
				}
				break;
			case Keys.P:
				if (e.Control && this.cancelButton.Enabled) {
					this.OpenNotes(null, null);
				}
				break;
			case Keys.End:
				if (e.Control) {
					this.OnCloseClick(null, null);
				}
				break;
			// PageDown toggles focus: from anywhere else it goes to the grid, and from the grid it
			// goes to the memo.
			case Keys.PageDown:
				if (!this.itemsGrid.Focused) {
					this.itemsGrid.Focus();
				} else {
					this.memoEdit.Focus();
				}
				break;
			case Keys.PageUp:
				this.codeEdit.Focus();
				break;
		}
	}

	/// <summary>
	/// A result of 1 from the lookup dialog fills the account and the type combo from the selected
	/// code. Any other result clears the account.
	/// </summary>
	private void PickAccount(object sender, EventArgs e) {
		LookupDialog dialog = new LookupDialog();
		if (dialog.Run() == 1) {
			this.appDataService.SetupLookUpFiltered(this.accountEdit, StringTable.ains(1114699693));
			this.accountEdit.EditValue = dialog.GetSelectedCode();
			this.typeCombo.EditValue = this.appDataService.GetFirstDisplayName(System.Convert.ToString(dialog.GetSelectedCode()));
			this.RevertToEditMode();
		} else {
			this.accountEdit.EditValue = string.Empty;
		}
	}

	/// <summary>
	/// Delete removes the current row and then still passes through to HandleShortcutKeys. PageDown
	/// is taken here so that, from this control, it always moves focus to the memo instead of
	/// toggling like the shared handler does.
	/// </summary>
	private void HandleDeleteKey(object sender, KeyEventArgs e) {
		if (e.KeyCode == Keys.Delete) {
			this.OnDeleteRowClick(null, null);
		}
		if (e.KeyCode == Keys.PageDown) {
			this.memoEdit.Focus();
		} else {
			this.HandleShortcutKeys(sender, e);
		}
	}

	/// <summary>
	/// Each Open…Module handler passes one localized text to ValueConverter.ShowStatus and does
	/// nothing else.
	/// </summary>
	private void OpenFirstModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText20);
	}

	private void OpenSecondModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText21);
	}

	private void OpenThirdModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText22);
	}

	private void OpenFourthModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText49);
	}

	private void OpenFifthModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText24);
	}

	private void OpenSixthModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText25);
	}

	/// <summary>
	/// Turning KeyPreview off stops form-level key handlers from seeing keys typed into child
	/// controls. ResumeKeyPreview turns it back on.
	/// </summary>
	private void SuspendKeyPreviewAndOpen(object sender, EventArgs e) {
		this.KeyPreview = false;
		ValueConverter.ShowStatus(UiHelper.LocalizedText34);
	}

	/// <summary>
	/// Totals are recalculated here only if isChanged was set while preview was off. The flag is
	/// then cleared so the next resume does not recalculate again.
	/// </summary>
	private void ResumeKeyPreview(object sender, EventArgs e) {
		this.KeyPreview = true;
		if (this.isChanged) {
			this.RecalculateTotals();
			this.isChanged = false;
		}
	}

	private void OpenSeventhModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}

	private void OpenEighthModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText41);
	}

	private void OpenNinthModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText42);
	}

	private void OpenTenthModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText43);
	}

	private void OpenEleventhModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText45);
	}

	private void OpenTwelfthModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void HandleNoOpClick(object sender, EventArgs e) {
	}

	private void OpenAuditFromMenu(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenAuditFromToolbar(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenAuditFromContext(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenAuditFromGrid(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenAuditFromButton(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	/// <summary>
	/// The Clear… handlers pass an empty string to the same status call that the open handlers use.
	/// </summary>
	private void ClearModuleOne(object sender, EventArgs e) {
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearModuleTwo(object sender, EventArgs e) {
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearModuleThree(object sender, EventArgs e) {
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearModuleFour(object sender, EventArgs e) {
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearModuleFive(object sender, EventArgs e) {
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearModuleSix(object sender, EventArgs e) {
		ValueConverter.ShowStatus(string.Empty);
	}

	private void OpenLastModule(object sender, EventArgs e) {
		ValueConverter.ShowStatus(UiHelper.LocalizedText54);
	}

	/// <summary>
	/// NoAction makes the grid skip its own error message for an invalid row.
	/// </summary>
	private void SuppressInvalidRowError(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e) {
		e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
	}

	/// <summary>
	/// Keys.Next has the same value as Keys.PageDown, so this moves focus to the memo on PageDown.
	/// </summary>
	private void HandleNextKeyDown(object sender, KeyEventArgs e) {
		if (e.KeyCode == Keys.Next) {
			this.memoEdit.Focus();
		}
	}

	private void RefreshAfterRowChange(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e) {
		this.RecalculateTotals();
	}

	/// <summary>
	/// The reference dialog starts from the current pendingCode and journalValue3. Only a result of
	/// 1 replaces pendingCode and recalculates totals.
	/// </summary>
	private void EditReference(object sender, EventArgs e) {
		ChoiceDialog dialog = new ChoiceDialog(false);
		dialog.SetSelectedValue(this.pendingCode);
		dialog.SetNote(this.journalValue3);
		if (dialog.ShowAndGetResult() == 1) {
			this.pendingCode = dialog.GetSelectedValue();
			this.RecalculateTotals();
			this.RevertToEditMode();
		}
	}

	/// <summary>
	/// GetSelectedRows()[0] throws when no row is selected. The catch then leaves code empty, and
	/// the method returns without opening a form.
	/// </summary>
	private void OpenDetailForm(object sender, EventArgs e) {
		int rowHandle = -1;
		string code = string.Empty;
		try {
			rowHandle = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetSelectedRows()[0];
			code = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
		} catch (System.Exception) {
		}
		if (code.Equals(string.Empty)) {
			return;
		}
		DetailForm2 form = new DetailForm2(code);
		form.ShowDialog();
	}

	/// <summary>
	/// The reads below stop at the first exception, and every field after it keeps its empty or
	/// zero default. Only an empty code stops the method, so a failure after the code has been read
	/// still opens the entry form with partial values.
	/// </summary>
	private void AddItemLine(object sender, EventArgs e) {
		// A failed permission check returns silently here; any message is up to HasAccess.
		if (!this.permissionChecker.HasAccess(StringTable.ains(1115524334), PermissionChecker.AccessLevel.View, true)) {
			return;
		}
		int rowHandle = -1;
		string code = string.Empty;
		string name = string.Empty;
		string unit = string.Empty;
		string searchText = this.codeEdit.Text.Trim();
		string account = string.Empty;
		string priceType = string.Empty;
		decimal editQuantity = System.Decimal.Zero;
		decimal rowQuantity = System.Decimal.Zero;
		decimal amount = System.Decimal.Zero;
		try {
			rowHandle = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetSelectedRows()[0];
			code = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
			name = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
			rowQuantity = System.Convert.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
			account = this.accountEdit.EditValue.ToString();
			priceType = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
			editQuantity = System.Convert.ToDecimal(this.quantityEdit.EditValue);
			amount = System.Convert.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
			unit = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
		} catch (System.Exception) {
		}
		if (code.Equals(string.Empty)) {
			System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115453948), new object[] {
			}), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		decimal total;
		total = System.Decimal.Zero;
		// The preset total is the base-unit factor for the code and price type times the row
		// quantity. For example, a factor of 12 and a row quantity of 3 give 36.
		total = this.DateProvider.GetBaseUnitFactor(code, priceType) * rowQuantity;
		ItemEntryForm2 form = new ItemEntryForm2(this.secondaryTable, this.detailTable, this.detailTable, name, code, searchText, this.contextCode, account, this.typeCombo.Text, editQuantity, total, unit, false);
		form.SetNoteText(this.roleCombo.Text);
		form.SetEditButtonVisible(false);
		form.SetTotal(amount);
		form.SetBalanceReadOnly(this.labelColumn.ReadOnly);
		form.ShowDialog();
		// The dialog's total is written back to the row's amount cell however the dialog was
		// closed.
		amount = form.ReadTotal();
		((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114663786), (System.Object) (amount));
	}

	/// <summary>
	/// The three spin handlers mark the event handled, so spin buttons and the mouse wheel do not
	/// change the editor's value.
	/// </summary>
	private void IgnoreSpinUp(object sender, SpinEventArgs e) {
		e.Handled = true;
	}

	private void IgnoreSpinDown(object sender, SpinEventArgs e) {
		e.Handled = true;
	}

	private void IgnoreSpinWheel(object sender, SpinEventArgs e) {
		e.Handled = true;
	}

	/// <summary>
	/// formatText follows the trimmed account value only while the reprice setting matches the
	/// StringTable value. An account that differs from formatText only in surrounding spaces does
	/// not trigger an update.
	/// </summary>
	private void SyncAccountText(object sender, EventArgs e) {
		if (AppSettings.RepriceLinesOnCustomerChange.Equals(StringTable.ains(1114680445)) && !this.accountEdit.EditValue.ToString().Trim().Equals(this.formatText.Trim())) {
			this.formatText = this.accountEdit.EditValue.ToString().Trim();
		}
	}

	/// <summary>
	/// Adds the amount column over every secondaryTable row whose code column, read as text, equals
	/// code exactly (ordinal, case-sensitive). An empty table or no match gives 0.
	/// </summary>
	private decimal SumByCode(string code) {
		decimal total = System.Decimal.Zero;
		foreach (DataRow row in this.secondaryTable.Rows) {
			if (ValueConverter.ToText(row[StringTable.ains(1115390203)]).Equals(code)) {
				total += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
			}
		}
		return total;
	}

	/// <summary>
	/// The net amount is quantity times price reduced by discountPercent, rounded to
	/// MoneyRoundingDecimals. For example, quantity 3, price 20 and discount 10 give 20 - 2 = 18
	/// per unit and 54 in total.
	/// </summary>
	private decimal CalculateNetAmount(decimal quantity, decimal price, decimal discountPercent, decimal reserved1, decimal reserved2, decimal reserved3) {
		decimal result;
		result = new decimal(1);
		result = result * (price - ((discountPercent / (new decimal(100))) * (price)));
		result = result * (quantity);
		return System.Math.Round(result, AppSettings.MoneyRoundingDecimals);
	}

	private void HandleNoOpChange(object sender, EventArgs e) {
	}

	private void BlockGridPopupMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e) {
		e.Allow = false;
	}

	private void EditDescription(object sender, EventArgs e) {
		CategoryDialog dialog = new CategoryDialog(StringTable.ains(1115470650), this.journalValue2, StringTable.ains(1115470790), this.journalValue1);
		if (dialog.Run() == 1) {
			this.journalValue1 = dialog.qdk();
			this.journalValue2 = dialog.avah();
			this.RevertToEditMode();
		}
	}

	/// <summary>
	/// Stops an editor from opening on any of the three listed columns while the row's value in the
	/// column read by HasPositiveAmount is above zero. Rows where that value is zero or empty stay
	/// editable.
	/// </summary>
	private void CancelEditIfNonZero(object sender, System.ComponentModel.CancelEventArgs e) {
		DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
		if (view.FocusedColumn.FieldName == StringTable.ains(1114698715) || view.FocusedColumn.FieldName == StringTable.ains(1114663655) || view.FocusedColumn.FieldName == StringTable.ains(1114663786)) {
			if (this.HasPositiveAmount(view, view.FocusedRowHandle)) {
				e.Cancel = true;
			}
		}
	}

	/// <summary>
	/// A DBNull cell counts as 0. Any positive value returns true, and negative values return
	/// false.
	/// </summary>
	private bool HasPositiveAmount(DevExpress.XtraGrid.Views.Grid.GridView view, int rowHandle) {
		DevExpress.XtraGrid.Columns.GridColumn column = view.Columns[StringTable.ains(1115466156)];
		decimal amount = System.Decimal.Zero;
		if (view.GetRowCellValue(rowHandle, column) != System.DBNull.Value) {
			amount = System.Convert.ToDecimal((view.GetRowCellValue(rowHandle, column)));
		}
		return (amount) > ((decimal) (0));
	}

	/// <summary>
	/// The memo fills the space left of the footer panel with a 10-pixel gap. For example, a form
	/// width of 1000, memo left 200 and footer width 300 give 490. Exceptions from setting the
	/// width are swallowed.
	/// </summary>
	private void ResizeSummaryMemo(object sender, EventArgs e) {
		try {
			this.notesMemo.Width = this.Width - this.notesMemo.Left - this.footerPanel.Width - 10;
		} catch (System.Exception) {
		}
	}

	/// <summary>
	/// Opens the line editor for the selected row. It refuses to open when no code could be read or
	/// when the locked amount column holds a value above zero.
	/// </summary>
	private void EditSelectedRecord(object sender, EventArgs e) {
		EntryRecord record;
		int rowHandle = -1;
		string code = string.Empty;
		string name = string.Empty;
		string unit = string.Empty;
		string barcode = string.Empty;
		string priceType = string.Empty;
		decimal quantity;
		decimal amount;
		decimal total;
		decimal tax;
		decimal price;
		decimal discount;
		decimal lockedAmount;
		decimal extra1;
		decimal extra2;
		decimal extra3;
		decimal extra4;
		quantity = System.Decimal.Zero;
		amount = System.Decimal.Zero;
		total = System.Decimal.Zero;
		tax = System.Decimal.Zero;
		price = System.Decimal.Zero;
		discount = System.Decimal.Zero;
		lockedAmount = System.Decimal.Zero;
		extra1 = System.Decimal.Zero;
		extra2 = System.Decimal.Zero;
		extra3 = System.Decimal.Zero;
		extra4 = System.Decimal.Zero;
		try {
			rowHandle = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetSelectedRows()[0];
			code = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
			name = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
			unit = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114682231)).ToString();
			barcode = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114645252)).ToString();
			priceType = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
			quantity = ValueConverter.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
			price = ValueConverter.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114760780)));
			extra1 = decimal.Zero;
			extra2 = decimal.Zero;
			extra3 = decimal.Zero;
			amount = ValueConverter.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663786)));
			total = ValueConverter.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114637804)));
			discount = ValueConverter.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1115372093)));
			tax = ValueConverter.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114760759)));
			lockedAmount = ValueConverter.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1115466156)));
		} catch (System.Exception) {
		}
		if (code.Equals(string.Empty)) {
			System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115376649), new object[] {
			}), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		if (lockedAmount > 0) {
			System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115483466), new object[] {
			}), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		// The setters are chosen by overload: string and decimal versions with the same name
		// receive different values, so argument types must be kept as they are when editing these
		// calls.
		record = new EntryRecord(name, code, this.actionCombo.EditValue.ToString());
		record.eqq(this.contextCode);
		record.eqo(barcode);
		record.eqp(unit);
		record.eqt(this.accountEdit.EditValue.ToString());
		record.eqs(this.typeCombo.EditValue.ToString());
		record.eqo(System.Convert.ToDecimal(this.quantityEdit.EditValue));
		record.equ(priceType);
		record.eqp(quantity);
		record.eqq(price);
		record.eqr(extra1);
		record.eqs(extra2);
		record.eqt(extra3);
		record.equ(extra4);
		record.eqv(amount);
		record.eqw(total);
		record.eqx(tax);
		record.eqy(discount);
		// Only a result of 0 copies the seven edited values back into the row. RefreshData then
		// updates the view.
		if (record.ShowEditor() == 0) {
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114663655), (System.Object) (record.eqo()));
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114698715), (System.Object) (record.GetEditedQuantity()));
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114760780), (System.Object) (record.eqp()));
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114663786), (System.Object) (record.equ()));
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114637804), (System.Object) (record.eqv()));
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114760759), (System.Object) (record.eqw()));
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1115372093), (System.Object) (record.eqx()));
			this.itemsView.RefreshData();
		}
	}

	private void HandleNoOpRefresh(object sender, EventArgs e) {
	}

	/// <summary>
	/// Recalculates the totals, then calls RevertToEditMode.
	/// </summary>
	private void RefreshAfterEdit(object sender, EventArgs e) {
		this.RecalculateTotals();
		this.RevertToEditMode();
	}

	private void CheckSearchText(object sender, EventArgs e) {
		if (this.codeEdit.Text.Trim().Equals(this.transactionCode)) {
			return;
		}
	}

	/// <summary>
	/// Corrects quantity, amount and price cells that arrive with negative values, and ignores null
	/// or DBNull cells.
	/// </summary>
	private void NormalizeCellValues(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e) {
		decimal quantity;
		string fieldName = (e.Column.FieldName);
		object cellValue;
		decimal value;
		int rowHandle = (e.RowHandle);
		cellValue = (e.CellValue);
		if (cellValue == null) {
			return;
		}
		if (cellValue == System.DBNull.Value) {
			return;
		}
		// Trace for quantity: in the matching mode, 0 becomes 1, and -2 is first written unchanged
		// and then replaced by 2 below. In any other mode, 0 is left as it is and -3 becomes 3.
		if (fieldName.Equals(StringTable.ains(1114698715))) {
			quantity = new decimal(0);
			quantity = System.Convert.ToDecimal(cellValue);
			if ((quantity) <= ((decimal) (0))) {
				if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242))) {
					if ((quantity) == ((decimal) (0))) {
						quantity = new decimal(1);
					}
					((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, fieldName, (System.Object) (quantity));
				}
				if ((quantity) < ((decimal) (0))) {
					quantity = System.Math.Abs(quantity);
					((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, fieldName, (System.Object) (quantity));
					return;
				}
			}
		} else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780))) {
			value = new decimal(0);
			value = System.Convert.ToDecimal(cellValue);
			if ((value) < ((decimal) (0))) {
				value = System.Math.Abs(value);
				((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, fieldName, (System.Object) (value));
			}
		}
	}

	/// <summary>
	/// A negative handle, such as the new-item row, allows editing of the item column. Existing
	/// data rows keep it locked.
	/// </summary>
	private void UpdateKeyColumnEditable(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
		if (e.FocusedRowHandle < 0) {
			this.itemColumn.OptionsColumn.AllowEdit = true;
		} else {
			this.itemColumn.OptionsColumn.AllowEdit = false;
		}
	}

	/// <summary>
	/// The validation dialog edits the row's formula cell. When it returns 0, the amount is priced
	/// again: an empty formula uses the plain price and any other formula uses the level price. The
	/// rounded amount and the formula are then both written back to the row.
	/// </summary>
	private void RecalculateAmount(object sender, EventArgs e) {
		int rowHandle = -1;
		string code = string.Empty;
		FieldValidator2 validator;
		decimal amount;
		string priceType;
		string formula = string.Empty;
		priceType = string.Empty;
		amount = System.Decimal.Zero;
		decimal quantity;
		quantity = System.Decimal.Zero;
		try {
			rowHandle = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetSelectedRows()[0];
			code = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
			formula = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114769751)).ToString();
			priceType = ((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114663655)).ToString();
			quantity = System.Convert.ToDecimal(((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).GetRowCellValue(rowHandle, StringTable.ains(1114698715)));
		} catch (System.Exception) {
		}
		if (code.Equals(string.Empty)) {
			System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ains(1115376649), new object[] {
			}), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
		validator = new FieldValidator2(code);
		validator.SetCode(formula);
		if (validator.ShowValidation() == 0) {
			if (validator.GetCode().Equals(string.Empty)) {
				amount = this.DateProvider.GetItemPrice(code, this.accountEdit.EditValue.ToString(), priceType, quantity, this.typeCombo.Text, System.Convert.ToDecimal(this.quantityEdit.EditValue));
			} else {
				amount = this.DateProvider.GetItemPriceForLevel(code, this.accountEdit.EditValue.ToString(), priceType, quantity, this.typeCombo.Text, System.Convert.ToDecimal(this.quantityEdit.EditValue), validator.GetCode());
			}
			amount = System.Math.Round(amount, AppSettings.MoneyRoundingDecimals);
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114663786), (System.Object) (amount));
			((DevExpress.XtraGrid.Views.Base.ColumnView) (this.itemsView)).SetRowCellValue(rowHandle, StringTable.ains(1114769751), (System.Object) (validator.GetCode()));
			this.itemsView.RefreshData();
		}
	}

	/// <summary>
	/// Runs a query with the code and type parameters and scales the value read from the result by
	/// factor. When several rows come back, the last row's value wins. An empty result returns 0.
	/// For example, a value of 2.5 with a factor of 4 returns 10.
	/// </summary>
	public decimal GetScaledTotal(string code, string type, decimal factor) {
		new RecordWriter3();
		QueryRunner query = new QueryRunner(ConfigValues.Connection);
		query.SetSql(StringTable.ains(1115388032));
		query.AddParameter(StringTable.ains(1114667153), (object) code);
		query.AddParameter(StringTable.ains(1114790467), (object) type);
		DataTable table = null;
		query.Query(StringTable.ains(1114678444), ref table, true);
		decimal value = System.Decimal.Zero;
		foreach (DataRow row in table.Rows) {
			value = ValueConverter.ToDecimal(row[StringTable.ains(1114783266)]);
		}
		return value * factor;
	}

	/// <summary>
	/// Disposes the designer's component container only on an explicit dispose, and then lets the
	/// base form release its own resources.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
