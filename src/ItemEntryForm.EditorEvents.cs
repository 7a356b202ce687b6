/*
 * Handles the editor, grid and keyboard events of an item-entry form whose lines are rows of a
 * DataTable bound to entryGrid. LoadCode fills shared fields such as calcBasis, balance and
 * costCenter from the selected code, and UpdateModeLayout and RecalculateRows later read those
 * fields. A change of discount type goes through UpdateModeLayout to RecalculateRows, which
 * rewrites rate, total and rate type on every row and then calls RecalculateTotals. Single-cell
 * edits go through ValidateGridCell, RecalculateRow, NormalizeCellValue and HandleRowCellClick
 * instead. Many handlers end with SwitchToEditMode, and the ShowHelp and ClearHelp handlers write
 * or blank status text through ValueConverter.ShowStatus.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class ItemEntryForm : XtraForm
{
	/// <summary>
	/// A new code can be picked only while the grid has no lines, the same rule ConfirmCodeChange
	/// enforces. If no table is bound, the handler returns without showing anything.
	/// </summary>
	private void SelectCode(object sender, EventArgs e)
	{
		DataTable table = (DataTable)this.entryGrid.DataSource;
		if (table == null)
		{
			return;
		}
		if (table.Rows.Count > 0)
		{
			MessageBox.Show(StringTable.ains(1115381301), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		ItemPicker picker = new ItemPicker();
		// Run returns an int, so it is compared with DialogResult.OK cast to int. Any other
		// result, such as a cancel, falls through and clears accountEdit.
		if (picker.Run() == (int)DialogResult.OK)
		{
			// The lookup is refiltered first and the code is assigned after it. modeCombo then
			// takes the first display name found for the same picked code.
			this.appData.SetupLookUpFiltered(this.accountEdit, StringTable.ains(1114698946));
			this.accountEdit.EditValue = picker.GetSelectedCode();
			this.modeCombo.EditValue = this.appData.GetFirstDisplayName(Convert.ToString(picker.GetSelectedCode()));
			return;
		}
		this.accountEdit.EditValue = string.Empty;
	}

	private void ShowReport(object sender, EventArgs e)
	{
		// The report dialog gets the trimmed documentNo and screenCode, and its file name is set
		// before it is shown modally.
		ReportDialog dialog = new ReportDialog(this.documentNo.Trim(), this.screenCode);
		dialog.SetFileName(StringTable.ains(1115368714));
		dialog.ShowDialog();
	}

	private void RefreshGrid(object sender, EventArgs e)
	{
		this.SwitchToEditMode();
	}

	/// <summary>
	/// Does nothing unless AppSettings.ForeignCurrencyEnabled is set. Only the amount and currencyCode are used from
	/// the lookup; the other outputs are discarded.
	/// </summary>
	private void ApplyRate(object sender, EventArgs e)
	{
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			return;
		}
		decimal amount = default(decimal);
		string unused = string.Empty;
		// The lookup is keyed on modeCombo's text and writes currencyCode directly into the field
		// through ref. amount reaches amountEdit before RecalculateRates runs, so the rates use
		// the new amount.
		this.appData.GetInvoiceInfo(this.modeCombo.Text, ref amount, ref this.currencyCode, ref unused, ref unused, ref unused);
		this.amountEdit.EditValue = amount;
		this.RecalculateRates();
	}

	private void RefreshAfterRateChange(object sender, EventArgs e)
	{
		this.SwitchToEditMode();
	}

	private void RefreshAfterEdit(object sender, EventArgs e)
	{
		this.SwitchToEditMode();
	}

	private void LoadCode(object sender, EventArgs e)
	{
		string name = string.Empty;
		string code = string.Empty;
		string mode = string.Empty;
		string discountType = string.Empty;
		string extra = string.Empty;
		int count = 0;
		decimal amount = default(decimal);
		// The details are read by accountEdit's value as text, so EditValue must be non-null here.
		// Through out, the call also overwrites the shared fields calcBasis, balance, filterText
		// and costCenter that UpdateModeLayout and RecalculateRows read later.
		this.appData.ReadRecordDetails(this.accountEdit.EditValue.ToString(), out code, out name, out mode, out discountType, out extra, out count, out amount, out this.calcBasis, out this.balance, out this.filterText, out this.costCenter);
		this.modeCombo.EditValue = mode;
		this.discountTypeEdit.EditValue = discountType;
		// The layout and row rates are refreshed here only when the editor kept the loaded
		// discount type. If the editor ended up null or holding another value, this step is
		// skipped.
		if (this.discountTypeEdit.EditValue != null && this.discountTypeEdit.EditValue.ToString().Equals(discountType))
		{
			this.UpdateModeLayout(null, null);
		}
		this.SwitchToEditMode();
	}

	private void ValidateAmount(object sender, EventArgs e)
	{
		// Any amount of zero or below becomes 1 before rates are recalculated, so -5 or 0 both
		// turn into 1. A null value converts to 0 and also becomes 1.
		if (Convert.ToDecimal(this.amountEdit.EditValue) <= decimal.Zero)
		{
			this.amountEdit.EditValue = decimal.One;
		}
		this.RecalculateRates();
		this.SwitchToEditMode();
	}

	private void RefreshAfterAmountChange(object sender, EventArgs e)
	{
		this.SwitchToEditMode();
	}

	private void RefreshAfterModeChange(object sender, EventArgs e)
	{
		this.SwitchToEditMode();
	}

	private void RefreshAfterSelection(object sender, EventArgs e)
	{
		this.SwitchToEditMode();
	}

	private void ClearFilter(object sender, EventArgs e)
	{
		this.LoadSubItems(null);
		this.SwitchToEditMode();
	}

	private void HandleGridKeys(object sender, KeyEventArgs e)
	{
		// Enter first sends a fixed key string through SendKeys. It then still reaches the switch,
		// where no case matches it.
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringTable.ains(1114684991));
		}
		switch (e.KeyCode)
		{
		// Keys.Prior is PageUp, which jumps focus back to codeEdit.
		case Keys.Prior:
			this.codeEdit.Focus();
			break;
		// PageDown (Keys.Next) toggles focus: from outside the grid it goes to the grid, and from
		// inside the grid it goes to noteEdit.
		case Keys.Next:
			if (!this.entryGrid.Focused)
			{
				this.entryGrid.Focus();
				return;
			}
			this.noteEdit.Focus();
			return;
		case Keys.End:
			if (e.Control)
			{
				this.OnCloseClick(null, null);
			}
			break;
		// F9 saves only while confirmButton is enabled, so the shortcut follows the same enabled
		// state as the button.
		case Keys.F9:
			if (this.confirmButton.Enabled)
			{
				this.OnSaveClick(null, null);
			}
			break;
		case Keys.P:
			if (e.Control && this.editItemButton.Enabled)
			{
				this.ShowReport(null, null);
			}
			break;
		// F11 is marked handled and moves focus to noteEdit first. OnRefreshClick then runs only
		// if deleteButton is enabled.
		case Keys.F11:
			e.Handled = true;
			this.noteEdit.Focus();
			if (this.deleteButton.Enabled)
			{
				this.OnRefreshClick(null, null);
			}
			break;
		// F12 is marked handled, and OnDeleteDocumentClick runs only while actionButton is
		// enabled.
		case Keys.F12:
			e.Handled = true;
			if (this.actionButton.Enabled)
			{
				this.OnDeleteDocumentClick(null, null);
			}
			break;
		}
	}

	private void NoAction(object sender, EventArgs e)
	{
	}

	private void HandleDeleteKey(object sender, KeyEventArgs e)
	{
		// Delete removes through OnDeleteClick and stops there. Every other key falls through to
		// HandleGridKeys, so the form shortcuts also work from this control.
		if (e.KeyCode == Keys.Delete)
		{
			this.OnDeleteClick(null, null);
			return;
		}
		this.HandleGridKeys(sender, e);
	}

	private void ShowHelpOverview(object sender, EventArgs e)
	{
		// Each ShowHelp handler writes one fixed UiHelper text to the status line, and the
		// ClearHelp handlers further down blank it with an empty string.
		ValueConverter.ShowStatus(UiHelper.LocalizedText20);
	}

	private void ShowHelpDetail(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText21);
	}

	private void ShowHelpRates(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText22);
	}

	private void ShowHelpCodes(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText49);
	}

	private void ShowHelpPeriod(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText24);
	}

	private void ShowHelpSummary(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText25);
	}

	private void ShowHelpAndDisablePreview(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText26);
		// Turning KeyPreview off lets keys reach the focused control without the form seeing them
		// first. EnableKeyPreview and OnFormActivated turn it back on.
		base.KeyPreview = false;
	}

	private void EnableKeyPreview(object sender, EventArgs e)
	{
		base.KeyPreview = true;
	}

	private void ShowHelpNotes(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText27);
	}

	private void ShowHelpFactors(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText28);
	}

	private void ShowHelpModes(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText29);
	}

	private void DisablePreviewAndShowHelp(object sender, EventArgs e)
	{
		// Same as ShowHelpAndDisablePreview, but KeyPreview is switched off before the text is
		// shown.
		base.KeyPreview = false;
		ValueConverter.ShowStatus(UiHelper.LocalizedText32);
	}

	private void ShowHelpAmounts(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}

	private void ShowHelpTotals(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText41);
	}

	private void ShowHelpFooter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText42);
	}

	private void ShowHelpAndRefresh(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText43);
		// Besides showing help, this opens the EditNote dialog for the discount rate and
		// costCenter.
		this.EditNote(sender, e);
	}

	private void ShowHelpLines(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText45);
	}

	private void ShowHelpHeader(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void ShowHelpRemarks(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText44);
	}

	private void ShowHelpSettings(object sender, EventArgs e)
	{
		// ShowHelpSettings through ShowHelpRounding all display the same LocalizedText50.
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void ShowHelpLimits(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void ShowHelpOptions(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void ShowHelpTax(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void ShowHelpRounding(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void ClearHelpText(object sender, EventArgs e)
	{
		// The ClearHelp handlers reset the status line by writing an empty string.
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearHelpPeriod(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearHelpSummary(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearHelpNotes(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ClearHelpFooter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ShowHelpTotalsAlt(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}

	private void ShowHelpLinesAlt(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText45);
	}

	private void ShowHelpHeaderAlt(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText46);
	}

	private void ShowHelpRemarksAlt(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText47);
	}

	private void ShowHelpDetailAlt(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void ShowHelpDetailSecond(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void EditGroupFilter(object sender, EventArgs e)
	{
		// The LookupForm is seeded with the current groupFilter. Only an OK result stores the new
		// value and refreshes through SwitchToEditMode, and cancelling leaves the field as it was.
		LookupForm form = new LookupForm(StringTable.ains(1115381392), this.groupFilter);
		if (form.ShowAndGetResult() == (int)DialogResult.OK)
		{
			this.groupFilter = form.GetSelectedValue();
			this.SwitchToEditMode();
		}
	}

	private void EditBranchFilter(object sender, EventArgs e)
	{
		// Same pattern as EditGroupFilter, but the chosen value is stored in commissionAccount.
		LookupForm form = new LookupForm(StringTable.ains(1115381422), this.commissionAccount);
		if (form.ShowAndGetResult() == (int)DialogResult.OK)
		{
			this.commissionAccount = form.GetSelectedValue();
			this.SwitchToEditMode();
		}
	}

	private void EditPeriodFilter(object sender, EventArgs e)
	{
		// Same pattern, storing the chosen value in feeAccount.
		LookupForm form = new LookupForm(StringTable.ains(1115381625), this.feeAccount);
		if (form.ShowAndGetResult() == (int)DialogResult.OK)
		{
			this.feeAccount = form.GetSelectedValue();
			this.SwitchToEditMode();
		}
	}

	private void OnEmptyHandler(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// For the new-item row (negative handle), the flag newRowFocusMoved makes SetColumnFocus run only on the
	/// first pass, and only when the code column is focused. Focusing any real row clears the flag,
	/// so the next visit to the new-item row runs it again.
	/// </summary>
	private void HandleInitNewRow(object sender, InitNewRowEventArgs e)
	{
		string fieldName = string.Empty;
		fieldName = this.gridView.FocusedColumn.FieldName;
		if (e.RowHandle < 0)
		{
			if (!this.newRowFocusMoved)
			{
				if (fieldName.Equals(StringTable.ains(1114663675)))
				{
					this.SetColumnFocus(false);
				}
				this.newRowFocusMoved = true;
			}
		}
		else
		{
			this.newRowFocusMoved = false;
		}
	}

	private void ValidateGridCell(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
	{
		string fieldName = string.Empty;
		string itemCode = string.Empty;
		int rowHandle = -1;
		try
		{
			// If reading the focused column throws, fieldName stays empty and no lookup runs
			// below. A failure in the later row reads leaves fieldName set, so validation still
			// goes on.
			fieldName = this.gridView.FocusedColumn.FieldName;
			rowHandle = this.gridView.GetSelectedRows()[0];
			this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
			this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114663675)).ToString();
			this.gridView.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
		}
		catch (Exception)
		{
		}
		// Only edits in the code column trigger the item lookup; cells in other columns are
		// accepted unchanged.
		if (fieldName.Equals(StringTable.ains(1114663675)))
		{
			try
			{
				// A null value throws here and is swallowed, which leaves itemCode empty. The
				// check below then accepts the empty cell without a lookup.
				itemCode = e.Value.ToString();
			}
			catch (Exception)
			{
			}
			if (itemCode.ToString().Equals(string.Empty))
			{
				return;
			}
			// Trimming means " A1 " is searched as "A1".
			itemCode = itemCode.Trim();
			// The lookup's search key comes from accountCombo and must be set before the item is
			// loaded.
			this.itemLookup.SetSearchKey(this.accountCombo.EditValue.ToString());
			string code = string.Empty;
			string name = string.Empty;
			string unit = string.Empty;
			string group = string.Empty;
			string category = string.Empty;
			string kind = string.Empty;
			string text1 = string.Empty;
			string text2 = string.Empty;
			string text3 = string.Empty;
			string taxNote = string.Empty;
			string text4 = string.Empty;
			string text5 = string.Empty;
			decimal price = default(decimal);
			decimal discountRate = default(decimal);
			decimal value1 = default(decimal);
			decimal value2 = default(decimal);
			decimal value3 = default(decimal);
			decimal value4 = default(decimal);
			decimal value5 = default(decimal);
			// The call fills every ref output for the typed code, using the account, the discount
			// type text and the date from dateEdit. A result of 0 or 1 accepts the item, and any
			// other value rejects the cell.
			int result = this.itemLookup.LoadItemWithOptionsSummary(itemCode, this.itemPicture, this.logoLabel, ref code, ref name, ref unit, ref group, ref price, ref category, this.accountEdit.EditValue.ToString(), this.discountTypeEdit.Text, ref kind, (ValueConverter.SearchScope)1, true, ref discountRate, ref text4, ref text5, ref text3, ref value1, ref value2, ref value3, ref value4, ref value5, (ValueConverter.CalcOption)1, StringTable.ains(1114680917), string.Empty, string.Empty, string.Empty, Convert.ToDateTime(this.dateEdit.EditValue), ref text1, ref text2, ref taxNote);
			if (result == 0 || result == 1)
			{
				// The accepted item's values are copied into currentLine through its setter
				// methods in this order.
				this.currentLine.eia(code);
				this.currentLine.eic(name);
				this.currentLine.eid(unit);
				this.currentLine.eie(group);
				this.currentLine.eih(category);
				this.currentLine.eib(price);
				this.currentLine.eil(kind);
				this.currentLine.eig(text1);
				this.currentLine.eif(text2);
				this.currentLine.ein(text5);
				this.currentLine.eio(text3);
				this.currentLine.eig(value1);
				this.currentLine.eii(value3);
				this.currentLine.eih(value2);
				this.currentLine.eij(value4);
				// Only the first discount type carries the looked-up discount rate and tax note
				// into the line. Every other type sets the decimal eif value to zero.
				if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
				{
					this.currentLine.eif(discountRate);
					this.currentLine.eiq(taxNote);
				}
				else if (this.discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
				{
					this.currentLine.eif(decimal.Zero);
				}
				else
				{
					this.currentLine.eif(decimal.Zero);
				}
				if (result == 0)
				{
					// The cell takes the code returned by the lookup rather than the text that was
					// typed.
					e.Value = code;
					return;
				}
				e.Value = code;
				return;
			}
			// On rejection a fixed key string is sent twice. The value is then cleared and marked
			// invalid, so the grid shows ErrorText.
			SendKeys.Send(StringTable.ains(1114641750));
			SendKeys.Send(StringTable.ains(1114641750));
			e.ErrorText = UiHelper.LocalizedText02;
			e.Value = null;
			e.Valid = false;
		}
	}

	private void FocusSearchOnNext(object sender, KeyEventArgs e)
	{
		// PageDown here sends focus to noteEdit.
		if (e.KeyCode == Keys.Next)
		{
			this.noteEdit.Focus();
		}
	}

	/// <summary>
	/// Recalculates one line when the focused column is the one checked below. A row with no item
	/// code is skipped. The converted amount is rounded to AppSettings.MoneyRoundingDecimals decimals, so with 2
	/// decimals 3.456 becomes 3.46. The line total and the base amount at factor 1 are then written
	/// back.
	/// </summary>
	private void RecalculateRow(object sender, CellValueChangedEventArgs e)
	{
		string code = string.Empty;
		string newValue = string.Empty;
		decimal amount = default(decimal);
		string unit = string.Empty;
		string fieldName = string.Empty;
		decimal factor = default(decimal);
		// If any read throws, the later variables keep their defaults. An empty code or fieldName
		// then skips the recalculation.
		try
		{
			code = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
			unit = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115379611)));
			factor = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115379596)));
			fieldName = this.gridView.FocusedColumn.FieldName;
		}
		catch (Exception)
		{
		}
		if (code.Equals(string.Empty))
		{
			return;
		}
		if (fieldName.Equals(StringTable.ains(1114663655)))
		{
			newValue = e.Value.ToString();
			// The unit price comes from the item code, the row's unit, the new cell text and the
			// row's factor.
			amount = this.priceCalculator.GetPriceForUnit(code, unit, newValue, factor);
			amount = Math.Round(amount, AppSettings.MoneyRoundingDecimals);
			this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114663786), amount);
			decimal price = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
			decimal rate = Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
			string rateType = Convert.ToString(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)));
			// The line total is recomputed from the row's price, rate and rate-type cells through
			// CalculateRateAmount.
			decimal total = this.priceCalculator.CalculateRateAmount(price, rate, rateType);
			this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), total);
			decimal baseAmount = this.priceCalculator.GetQuantityInBaseUnits(code, newValue, decimal.One);
			this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372093), baseAmount);
		}
	}

	private void OnFormActivated(object sender, EventArgs e)
	{
		// Each activation turns KeyPreview back on, undoing the help handlers that switched it
		// off. A pending change recalculates totals once, and clearing the flag stops the next
		// activation from repeating it.
		base.KeyPreview = true;
		if (this.hasPendingChange)
		{
			this.RecalculateTotals();
			this.hasPendingChange = false;
		}
	}

	private void RefreshOnRowObject(object sender, RowObjectEventArgs e)
	{
		this.RecalculateTotals();
	}

	private void OnNoopHandler(object sender, EventArgs e)
	{
	}

	private void EditReference(object sender, EventArgs e)
	{
		// The dialog is seeded with calcBase and contraAccount, with options disabled. A result of
		// 1 accepts, stores both values and recalculates totals before switching to edit mode.
		ChoiceDialog dialog = new ChoiceDialog(false);
		dialog.SetSelectedValue(this.calcBase);
		dialog.SetNote(this.contraAccount);
		dialog.SetOptionsEnabled(false);
		if (dialog.ShowAndGetResult() == 1)
		{
			this.calcBase = dialog.GetSelectedValue();
			this.contraAccount = dialog.GetNote();
			this.RecalculateTotals();
			this.SwitchToEditMode();
		}
	}

	private void SuppressSpinUp(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
	{
		// Each Suppress handler marks the spin as handled, so spin buttons and spin keys do not
		// step the editor's value.
		e.Handled = true;
	}

	private void SuppressSpinDown(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void SuppressSpinNext(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void SuppressSpinPrior(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void ApplyFactorAbs(object sender, EventArgs e)
	{
		// A negative rate is made positive before totals are recalculated, so -2.5 becomes 2.5. A
		// null value converts to 0.
		this.discountRateEdit.EditValue = Math.Abs(Convert.ToDecimal(this.discountRateEdit.EditValue));
		this.RecalculateTotals();
	}

	private void DisablePopupMenu(object sender, PopupMenuShowingEventArgs e)
	{
		// Setting Allow to false keeps the grid's popup menu from opening.
		e.Allow = false;
	}

	private void UpdateModeLayout(object sender, EventArgs e)
	{
		// For the first discount type, the postage column is shown directly after anchorColumn and
		// the rate editor is locked. For example, anchor at visible index 3 puts postage at 4.
		if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
		{
			this.postageColumn.Visible = true;
			this.discountRateEdit.Enabled = false;
			int index = this.anchorColumn.VisibleIndex;
			this.postageColumn.VisibleIndex = index + 1;
		}
		else if (this.discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
		{
			this.postageColumn.Visible = false;
			this.discountRateEdit.Enabled = true;
			// For the second type the rate becomes editable. It is filled from progressiveEdit's
			// text, which also rewrites costCenter through out, when calcBasis matches; otherwise
			// it is filled from the stored balance.
			if (this.calcBasis.Equals(StringTable.ains(1114674298)))
			{
				this.discountRateEdit.EditValue = this.priceCalculator.LookupRateFromText(this.progressiveEdit.Text, out this.costCenter);
			}
			else
			{
				this.discountRateEdit.EditValue = this.balance;
			}
		}
		else
		{
			this.postageColumn.Visible = false;
			this.discountRateEdit.Enabled = false;
		}
		// Every branch ends by recalculating all rows, so a change of discount type always
		// reprices the lines.
		this.RecalculateRows();
	}

	private void RecalculateRows()
	{
		string rateType = string.Empty;
		decimal rate = default(decimal);
		DataTable table = (DataTable)this.entryGrid.DataSource;
		// With no bound table the method returns before RecalculateTotals, so totals are not
		// refreshed in that case.
		if (table == null)
		{
			return;
		}
		foreach (DataRow row in table.Rows)
		{
			// BeginEdit and EndEdit group one row's changes, so the row's events and constraint
			// checks wait until all its columns are written.
			row.BeginEdit();
			string code = ValueConverter.ToText(row[StringTable.ains(1114663675)]);
			string unit = ValueConverter.ToText(row[StringTable.ains(1115346733)]);
			rateType = ValueConverter.ToText(row[StringTable.ains(1114887174)]);
			if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
			{
				decimal price = ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
				decimal total = default(decimal);
				// A line with no unit takes its rate from calcBasis: from the item, from the
				// stored balance and costCenter, from the progressiveEdit text, or from application defaults.
				// A line with a unit always uses the item and unit rate.
				if (unit.Equals(string.Empty))
				{
					if (this.calcBasis.Equals(StringTable.ains(1114680445)))
					{
						rate = this.priceCalculator.ResolveItemRate(code, out rateType);
						total = this.priceCalculator.CalculateRateAmount(price, rate, rateType);
					}
					else if (this.calcBasis.Equals(StringTable.ains(1114674242)))
					{
						rate = this.balance;
						rateType = this.costCenter;
						total = this.priceCalculator.CalculateRateAmount(price, rate, rateType);
					}
					else if (this.calcBasis.Equals(StringTable.ains(1114674298)))
					{
						string sourceType;
						rate = this.priceCalculator.LookupRateFromText(this.progressiveEdit.Text, out sourceType);
						rateType = sourceType;
						total = this.priceCalculator.CalculateRateAmount(price, rate, rateType);
					}
					else
					{
						rate = AppSettings.DefaultLineRate;
						rateType = AppSettings.DefaultLineRateType;
						total = this.priceCalculator.CalculateRateAmount(price, rate, rateType);
					}
				}
				else
				{
					rate = this.priceCalculator.LookupItemRate(code, unit, out rateType);
					total = this.priceCalculator.CalculateRateAmount(price, rate, rateType);
				}
				// The rate, total and rate type chosen above are written back together.
				row[StringTable.ains(1114760759)] = rate;
				row[StringTable.ains(1114833634)] = total;
				row[StringTable.ains(1114887174)] = rateType;
			}
			else if (this.discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
			{
				// For any type other than the first, rate and total are zeroed and the rate type
				// is emptied.
				row[StringTable.ains(1114760759)] = 0;
				row[StringTable.ains(1114833634)] = 0;
				row[StringTable.ains(1114887174)] = string.Empty;
			}
			else
			{
				row[StringTable.ains(1114760759)] = 0;
				row[StringTable.ains(1114833634)] = 0;
				row[StringTable.ains(1114887174)] = string.Empty;
			}
			// Any row whose status column does not already hold one fixed value is set to a second
			// fixed value.
			if (!ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
			{
				row[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
			}
			row.EndEdit();
		}
		// Totals are recalculated once, after all rows are done.
		this.RecalculateTotals();
	}

	private void RefreshOnSave(object sender, EventArgs e)
	{
		this.RecalculateTotals();
		this.SwitchToEditMode();
	}

	private void CheckSearchKey(object sender, EventArgs e)
	{
		this.codeEdit.Text.Trim().Equals(this.documentNo);
	}

	/// <summary>
	/// The code may change only while the grid has no lines. If lines exist, a warning is shown,
	/// the previous value is restored and focus is kept. lastAcceptedAccount holds the last accepted value,
	/// written by SaveCode, so an unchanged value returns at once.
	/// </summary>
	private void ConfirmCodeChange(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if (this.lastAcceptedAccount.Equals(this.accountEdit.EditValue.ToString()))
		{
			return;
		}
		// With no bound table the change is allowed through.
		DataTable table = (DataTable)this.entryGrid.DataSource;
		if (table == null)
		{
			return;
		}
		if (table.Rows.Count > 0)
		{
			MessageBox.Show(StringTable.ains(1115381301), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.accountEdit.EditValue = this.lastAcceptedAccount;
			e.Cancel = true;
			return;
		}
	}

	private void SaveCode(object sender, EventArgs e)
	{
		// This stores the accepted value that ConfirmCodeChange compares against. EditValue must
		// be non-null here.
		this.lastAcceptedAccount = this.accountEdit.EditValue.ToString();
	}

	private void NormalizeCellValue(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		int rowHandle = e.RowHandle;
		object cellValue = e.CellValue;
		// Empty cells, whether null or DBNull, are left as they are.
		if (cellValue == null)
		{
			return;
		}
		if (cellValue == DBNull.Value)
		{
			return;
		}
		if (fieldName.Equals(StringTable.ains(1114698715)))
		{
			decimal quantity = default(decimal);
			quantity = Convert.ToDecimal(cellValue);
			// Quantities are kept positive. In the mode matching the checked key, 0 becomes 1 and
			// -3 becomes 3. In any other mode, 0 stays 0 while -3 still becomes 3.
			if (quantity <= decimal.Zero)
			{
				if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242)))
				{
					if (quantity == decimal.Zero)
					{
						quantity = decimal.One;
					}
					this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
				}
				if (quantity < decimal.Zero)
				{
					quantity = Math.Abs(quantity);
					this.gridView.SetRowCellValue(rowHandle, fieldName, quantity);
				}
			}
		}
		else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)) || fieldName.Equals(StringTable.ains(1114760759)))
		{
			decimal value = default(decimal);
			value = Convert.ToDecimal(cellValue);
			// For the three amount and rate columns, any negative value is replaced by its
			// absolute value, so -4 becomes 4.
			if (value < decimal.Zero)
			{
				value = Math.Abs(value);
				this.gridView.SetRowCellValue(rowHandle, fieldName, value);
			}
		}
	}

	private void HandleRowCellClick(object sender, RowCellClickEventArgs e)
	{
		string fieldName = string.Empty;
		decimal rate = default(decimal);
		decimal price = default(decimal);
		string rateType = string.Empty;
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
		// Only a click in the rate column opens the rate dialog; clicks elsewhere do nothing.
		if (fieldName == StringTable.ains(1114760759))
		{
			try
			{
				// A failing read is swallowed, so the dialog opens with whatever was read before
				// it failed, starting from an empty type and zero rate and price.
				rateType = this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114887174)).ToString();
				price = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114637804)));
				rate = ValueConverter.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760759)));
				Convert.ToDecimal(this.gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372079)));
			}
			catch (Exception)
			{
			}
			AmountDialog dialog = new AmountDialog();
			dialog.SetText(rateType);
			dialog.SetAmount(rate);
			dialog.AllowNoteEdit = true;
			// A result of 1 accepts the dialog. The new rate goes into two columns, and the total
			// is recomputed from the row price with the new rate and type before totals are
			// refreshed.
			if (dialog.ShowAndGetResult() == 1)
			{
				rateType = dialog.GetText();
				rate = dialog.GetAmount();
				decimal value = this.priceCalculator.CalculateRateAmount(price, rate, rateType);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114887174), rateType);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114760759), rate);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1115372079), rate);
				this.gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114833634), value);
				this.RecalculateTotals();
			}
		}
	}

	private void EditNote(object sender, EventArgs e)
	{
		// The dialog is seeded with costCenter and the current discount rate. On acceptance,
		// ApplyFactorAbs makes the rate non-negative and recalculates totals.
		decimal rate = Convert.ToDecimal(this.discountRateEdit.EditValue);
		AmountDialog dialog = new AmountDialog();
		dialog.SetText(this.costCenter);
		dialog.SetAmount(rate);
		if (dialog.ShowAndGetResult() == 1)
		{
			this.costCenter = dialog.GetText();
			this.discountRateEdit.EditValue = dialog.GetAmount();
			this.ApplyFactorAbs(null, null);
		}
	}

	private void UpdateColumnEditing(object sender, FocusedRowChangedEventArgs e)
	{
		// The key column can be edited only on the new-item row, which has a negative handle, and
		// is locked on existing rows.
		if (e.FocusedRowHandle < 0)
		{
			this.keyColumn.OptionsColumn.AllowEdit = true;
			return;
		}
		this.keyColumn.OptionsColumn.AllowEdit = false;
	}

	protected override void Dispose(bool disposing)
	{
		// This disposes the components container, when there is one, before the base form
		// disposes.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
