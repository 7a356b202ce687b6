/*
 * Event handlers for an entry-editing form built on DevExpress controls: grid row and cell
 * validation, product lookup, keyboard shortcuts, closing checks, child dialogs and status-bar
 * notices. Most handlers read grid cells or editor values, pass them through a lookup, dialog or
 * helper, then write results back with SetRowCellValue or into form fields and finish with
 * CalculateTotals or MarkAsEdited. The isReady field links row handling across events:
 * HandleInitNewRow sets it for a new row, ValidateGridRow reads it to decide whether DetailForm
 * opens, then clears it. KeyPreview is switched off and on by a pair of handlers, and turning it
 * back on runs CalculateTotals once if gridDirty is set.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class EntryEditForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Validates a grid row when the user leaves it. It reads the row's cells by column name,
	/// rejects the row when the product code is empty, and handles one sale mode by flooring the
	/// quantity and opening DetailForm. It then writes the absolute quantity back, restores column
	/// focus and clears isReady.
	/// </summary>
	private void ValidateGridRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
	{
		decimal _qty = 0;
		decimal _prc = 0;
		decimal _dsc = 0;
		string _saleMode = string.Empty;
		string _proCode = string.Empty;
		string _dsn1 = string.Empty;
		string _dsc1 = string.Empty;
		string _unitCode = string.Empty;
		string _linkKey = string.Empty;
		string _refCode = string.Empty;
		decimal _rate = 0;

		// All cells are read in one try block, so if one read throws, every value after it keeps
		// its default above. The numeric cells read an empty value as 0, so they do not stop the
		// product code read.
		try
		{
			_qty = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114698715)));
			_prc = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663786)));
			_dsc = ValueConverter.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114760780)));
			_saleMode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114769599)));
			_proCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663675)));
			_dsn1 = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114663655)));
			_dsc1 = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114679833)));
			_unitCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)));
			_linkKey = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115346733)));
			_refCode = Convert.ToString(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115303027)));
			priceCalculator.GetUnitPriceInCurrency(_dsc1, _dsn1, statusEdit.Text, Convert.ToDecimal(amountEdit.EditValue));
			_rate = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, StringTable.ains(1115372093)));
		}
		catch (Exception ex) { }
		// Setting e.Valid to false keeps the grid from committing the row. The method still runs
		// to the end, so the quantity write, SetColumnFocus(true) and clearing isReady happen even
		// for a rejected row.
		if (_proCode.Equals(string.Empty))
		{
			e.Valid = false;
			System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
		}
		// Only rows in this sale mode get a whole-number quantity. For example, 2.7 becomes 2
		// before any other use of _qty.
		if (_saleMode.Equals(StringTable.ains(1114675194)))
		{
			_qty = Math.Floor(_qty);//ปัดทิ้ง
			// isReady is true only after HandleInitNewRow has run for a new row. This limits
			// DetailForm to the first validation of a newly added line.
			if (isReady)
			{
				// Linked entries for the line key are loaded before the dialog is shown.
				LoadLinkedEntries(_linkKey);
				// This uses the floored quantity. For example, a rate of 12 and a typed quantity
				// of 2.7 give 12 × 2 = 24.
				decimal _detailQty = _rate * _qty;
				DetailForm _detailForm = new DetailForm(_proCode, _dsc1, null, _linkKey, recordId, _refCode, _detailQty, referenceId, _unitCode, entryTable, postingTable);
				_detailForm.ShowDialog();
			}
		}
		// Negative input becomes positive. For example, -3 becomes 3. Only the quantity is written
		// back to the cell.
		_qty = Math.Abs(_qty);
		_prc = Math.Abs(_prc);
		_dsc = Math.Abs(_dsc);
		gridView.SetRowCellValue(e.RowHandle, StringTable.ains(1114698715), _qty);

		SetColumnFocus(true);
		// A negative row handle is the grid's new-item row. Editing of editableColumn is turned
		// back on there after CreateNewRecord has locked it.
		if (e.RowHandle < 0)
		{
			editableColumn.OptionsColumn.AllowEdit = true;
		}
		// Clearing the flag means DetailForm opens again only after another new-row
		// initialisation.
		isReady = false;
	}
	/// <summary>
	/// Checks the value typed into a grid cell editor. Only the product code column is handled. The
	/// code is looked up through itemLookup. A result of 0 or 1 copies the product data into
	/// currentItem and previousItem and replaces the cell value with the product name. Any other
	/// result rejects the entry. Edits in other columns pass through untouched.
	/// </summary>
	private void ValidateEditorValue(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
	{
		string _fieldName = string.Empty;
		int _rowHandle = -1;
		string _proCode = string.Empty;
		string _productName = string.Empty;
		string _unitCode = string.Empty;
		string _vat = string.Empty;
		string _groupCode = string.Empty;
		decimal _price = 0;
		string _typeCode = string.Empty;
		string _plugCode = string.Empty;
		decimal _priceShow = 0;
		string _remarks = string.Empty;
		string _priceModel = string.Empty;
		string _saleType = string.Empty;
		decimal _priceSet = 0;
		decimal _taxRate = 0;
		decimal _pcs = 0;
		decimal _totalRP = 0;
		decimal _totalPrice = 0;
		string _barcodeCus = string.Empty;
		string _descriptionProduct = string.Empty;
		string _serialNumber = string.Empty;
		try
		{
			_fieldName = gridView.FocusedColumn.FieldName;
			// The row handle comes from the first selected row. If nothing is selected, the index
			// throws and _rowHandle stays -1, while _fieldName keeps what was read before it.
			_rowHandle = gridView.GetSelectedRows()[0];
		}
		catch (Exception ex) { }

		if (_fieldName.Equals(StringTable.ains(1114663675)))
		{
			try
			{
				_proCode = e.Value.ToString();
			}
			catch (Exception ex) { }
			// A null value makes ToString throw, which leaves _proCode empty. Empty input
			// therefore returns here and is accepted without a lookup.
			if (_proCode.ToString().Equals(string.Empty)) { return; }
			_proCode = _proCode.Trim();
			// The search key from the category box has to be set before the lookup runs, because
			// the lookup depends on it.
			itemLookup.SetSearchKey(categoryComboBox.EditValue.ToString());

			// The lookup also uses the selected customer, the discount type text and the document
			// date. It returns its data through the ref arguments, and only its integer result
			// decides acceptance.
			int _getAfterSearchResult = itemLookup.LoadItemWithOptionsSummary(_proCode, logoEdit, infoLabel, ref _productName, ref _unitCode, ref _vat, ref _groupCode, ref _price, ref _typeCode, customerLookup.EditValue.ToString(), discountTypeEdit.Text, ref _plugCode, ValueConverter.SearchScope.All, true, ref _priceShow, ref _remarks, ref _priceModel, ref _saleType, ref _priceSet, ref _taxRate, ref _pcs, ref _totalRP, ref _totalPrice, ValueConverter.CalcOption.Include, StringTable.ains(1114870927), string.Empty, string.Empty, string.Empty, Convert.ToDateTime(dateEdit.EditValue), ref _barcodeCus, ref _descriptionProduct, ref _serialNumber);
			if (_getAfterSearchResult == 0 || _getAfterSearchResult == 1)
			{
				currentItem.eia(_productName);
				currentItem.eic(_unitCode);
				currentItem.eid(_vat);
				currentItem.eie(_groupCode);
				currentItem.eih(_typeCode);
				currentItem.eic(_price);
				currentItem.eil(_plugCode);
				currentItem.eig(_barcodeCus);
				currentItem.eif(_descriptionProduct);
				currentItem.ein(_priceModel);
				currentItem.eio(_saleType);
				currentItem.eig(_priceSet);
				currentItem.eii(_pcs);
				currentItem.eih(_taxRate);
				previousItem.eia(_productName);
				previousItem.eie(_groupCode);
				previousItem.eil(_plugCode);
				// Only this discount type takes the displayed price and the serial number. Every
				// other type sets the same field to zero.
				if (discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
				{
					currentItem.eif(_priceShow);
					currentItem.eiq(_serialNumber);
				}
				else if (discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
				{
					currentItem.eif(decimal.Zero);
				}
				else
				{
					currentItem.eif(decimal.Zero);
				}
				if (_getAfterSearchResult == 0)
				{
					e.Value = _productName;
				}
				else
				{
					e.Value = _productName;
				}
			}
			else
			{
				// On a failed lookup the key sequence is sent twice, the localized error text is
				// shown, and the value is cleared and marked invalid, so the editor stays open on
				// an empty cell.
				System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
				System.Windows.Forms.SendKeys.Send(StringTable.ains(1114641750));
				e.ErrorText = UiHelper.LocalizedText02;
				e.Value = null;
				e.Valid = false;
			}
		}
	}
	/// <summary>
	/// Forces the discount amount to be non-negative, for example -50 becomes 50, then recomputes
	/// totals from the new value.
	/// </summary>
	private void ApplyAbsoluteAmount(object sender, EventArgs e)
	{
		discountAmountEdit.EditValue = Math.Abs(Convert.ToDecimal(discountAmountEdit.EditValue));
		CalculateTotals();
	}
	/// <summary>
	/// Writes the current time into referenceEdit using a format string taken from StringTable.
	/// </summary>
	private void UpdateClock(object sender, EventArgs e)
	{
		referenceEdit.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
	}
	/// <summary>
	/// Guards closing. In posting mode 0, a mismatch result of 1 from CheckAmountMismatches blocks
	/// the close. In Add or New mode the user is then asked about the document shown in codeEdit.
	/// Any other mode closes without a prompt.
	/// </summary>
	private void HandleFormClosing(object sender, FormClosingEventArgs e)
	{
		if (AppSettings.DocumentPostingMode == 0 && CheckAmountMismatches() == 1)
		{
			e.Cancel = true;
			return;
		}
		if (editMode == ValueConverter.EditMode.Add || editMode == ValueConverter.EditMode.New)
		{
			DialogResult _result = MessageBox.Show(string.Format(StringTable.ains(1114701815), codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Yes saves and keeps the form open. Cancel keeps it open. No closes the form, and in
			// New mode it first calls DeleteDocument(false).
			if (_result == DialogResult.Yes)
			{
				string _mms = string.Empty;
				SaveRecord(true, out _mms);
				e.Cancel = true;
				return;
			}
			else if (_result == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			else if (_result == DialogResult.No && editMode == ValueConverter.EditMode.New)
			{
				DeleteDocument(false);
			}
		}
		// History is saved and the status bar cleared only for closes that were not cancelled
		// above.
		appData.SaveHistory(recordId, historyKey, false, string.Empty, string.Empty);
		ValueConverter.ShowStatus(UiHelper.EmptyText);
	}
	/// <summary>
	/// Fills the customer from a lookup dialog, but only while the grid's table has no rows. With
	/// rows present, a warning is shown. A null data source does nothing.
	/// </summary>
	private void LoadFromSelection(object sender, EventArgs e)
	{
		DataTable _data = (DataTable)grid.DataSource;
		if (_data == null) { return; }
		if (_data.Rows.Count > 0)
		{
			MessageBox.Show(StringTable.ains(1115460427), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		LookupDialog _lookupDialog = new LookupDialog();
		if (_lookupDialog.Run() == 1)
		{
			// The lookup editor's filtered list is set up before EditValue is assigned the
			// selected code.
			appData.SetupLookUpFiltered(customerLookup, StringTable.ains(1114699693));
			customerLookup.EditValue = _lookupDialog.GetSelectedCode();
			statusEdit.EditValue = appData.GetFirstDisplayName(_lookupDialog.GetSelectedCode());
			return;
		}
		// Any dialog result other than 1 clears the customer.
		customerLookup.EditValue = string.Empty;
	}
	private void OnPlaceholderE(object sender, EventArgs e)
	{
	}
	private void OnPlaceholderF(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// Opens a modal ReportDialog for the trimmed record id and the reference id, with a file name
	/// from StringTable.
	/// </summary>
	private void ShowNoteForm(object sender, EventArgs e)
	{
		ReportDialog _reportDialog = new ReportDialog(recordId.Trim(), referenceId);
		_reportDialog.SetFileName(StringTable.ains(1115368714));
		_reportDialog.ShowDialog();
	}
	private void RefreshAmounts(object sender, EventArgs e)
	{
		MarkAsEdited();
	}
	/// <summary>
	/// Runs only when foreign currency is enabled. Invoice data for the status text fills
	/// amountEdit and updates branchCode through ref. The three text outputs land in one discarded
	/// local. Amounts are recalculated from the new value.
	/// </summary>
	private void ComputeSelectedAmount(object sender, EventArgs e)
	{
		if (!AppSettings.ForeignCurrencyEnabled) { return; }
		decimal _amount = 0;
		string _text = string.Empty;
		appData.GetInvoiceInfo(statusEdit.Text, ref _amount, ref branchCode, ref _text, ref _text, ref _text);
		amountEdit.EditValue = _amount;
		RecalculateAmounts();
	}
	private void RefreshOnEdit(object sender, EventArgs e)
	{
		MarkAsEdited();
	}
	private void RefreshOnChange(object sender, EventArgs e)
	{
		MarkAsEdited();
	}
	/// <summary>
	/// Loads details for the selected customer. Four form fields (adjustmentMode, baseAmount,
	/// lastDocument, batchNumber) are overwritten through out parameters, and status, notes and
	/// discount type are shown in their editors.
	/// </summary>
	private void LoadRecordDetails(object sender, EventArgs e)
	{
		string _note = string.Empty;
		string _name = string.Empty;
		string _status = string.Empty;
		string _discountType = string.Empty;
		string _extra = string.Empty;
		int _count = 0;
		decimal _amount = 0;
		appData.ReadRecordDetails(customerLookup.EditValue.ToString(), out _name, out _note, out _status, out _discountType, out _extra, out _count, out _amount, out adjustmentMode, out baseAmount, out lastDocument, out batchNumber);
		statusEdit.EditValue = _status;
		notesMemo.Text = _note;
		discountTypeEdit.EditValue = _discountType;
		// For this discount type the batch number just read is discarded.
		if (_discountType.Equals(StringTable.ains(1114841010)))
		{
			batchNumber = string.Empty;
		}
		// OnModeChanged is called directly, and only when the discount editor actually holds the
		// loaded value, so the mode logic runs after every load.
		if (discountTypeEdit.EditValue != null && discountTypeEdit.EditValue.ToString().Equals(_discountType))
		{
			OnModeChanged(null, null);
		}
		MarkAsEdited();
	}
	/// <summary>
	/// Any amount of 0 or below becomes 1, for example -2 becomes 1, while 0.5 is kept. Amounts are
	/// then recalculated and the form is marked edited.
	/// </summary>
	private void EnsurePositiveQuantity(object sender, EventArgs e)
	{
		if (Convert.ToDecimal(amountEdit.EditValue) <= 0)
			amountEdit.EditValue = 1m;
		RecalculateAmounts();
		MarkAsEdited();
	}
	private void RefreshOnSelect(object sender, EventArgs e)
	{
		MarkAsEdited();
	}
	private void RefreshOnLeave(object sender, EventArgs e)
	{
		MarkAsEdited();
	}
	private void RefreshOnEnter(object sender, EventArgs e)
	{
		MarkAsEdited();
	}
	private void RefreshOnExit(object sender, EventArgs e)
	{
		MarkAsEdited();
	}
	/// <summary>
	/// Form-level shortcuts. Return first sends a key string, then falls through the switch without
	/// a matching case. Each other key runs its action only while the related button or editor is
	/// enabled.
	/// </summary>
	private void HandleKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringTable.ains(1114684991));
		}
		switch (e.KeyCode)
		{
			case Keys.F9:
				if (!editItemButton.Enabled) { break; }
				SaveRecord(null, null);
				break;
			case Keys.F11:
				// Handled is set before the Enabled check, so F11 and F12 are consumed even when
				// their action is not allowed. F11 also moves focus to noteEdit first.
				e.Handled = true;
				noteEdit.Focus();
				if (!saveButton.Enabled) { break; }
				RefreshGrid(null, null);
				break;
			case Keys.F12:
				e.Handled = true;
				if (!actionButton.Enabled) { break; }
				OnDeleteDocumentClick(null, null);
				break;
			case Keys.P:
				if (!e.Control || !deleteItemButton.Enabled) { break; }
				ShowNoteForm(null, null);
				break;
			// Ctrl+End closes the form. End alone jumps to the discount amount if that editor is
			// enabled.
			case Keys.End:
				if (e.Control)
				{
					CloseForm(null, null);
					break;
				}
				if (!discountAmountEdit.Enabled) { break; }
				discountAmountEdit.Focus();
				break;
			case Keys.F7:
				if (!discountButton.Enabled) { break; }
				SaveCurrentRecord(null, null);
				break;
			// Keys.Next is Page Down. The first press moves focus into the grid, and a press while
			// the grid is already focused moves on to noteEdit.
			case Keys.Next:
				if (!grid.Focused)
				{
					grid.Focus();
					break;
				}
				noteEdit.Focus();
				break;
			case Keys.Prior:
				codeEdit.Focus();
				break;
		}
	}
	private void OnKeyDownPreview(object sender, KeyEventArgs e)
	{
	}
	/// <summary>
	/// Delete removes the record and is not forwarded. Every other key goes to HandleKeyDown, so
	/// the form shortcuts also work from this control.
	/// </summary>
	private void HandleDeleteKey(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			DeleteRecord(null, null);
			return;
		}
		HandleKeyDown(sender, e);
	}
	/// <summary>
	/// Each ShowNotice handler puts one fixed localized text in the status bar, and each
	/// ClearNotice handler empties it.
	/// </summary>
	private void ShowNoticeR(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText20);
	}
	private void ShowNoticeS(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText21);
	}
	private void ShowNoticeT(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText22);
	}
	private void ShowNoticeU(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText49);
	}
	private void ShowNoticeV(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText24);
	}
	private void ShowNoticeW(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText25);
	}
	private void OnPlaceholderX(object sender, EventArgs e)
	{
	}
	private void OnPlaceholderY(object sender, EventArgs e)
	{
	}
	private void OnPlaceholderZ(object sender, EventArgs e)
	{
	}
	private void OnPlaceholderKa(object sender, EventArgs e)
	{
	}
	private void OnPlaceholderKb(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// With KeyPreview off, the form no longer sees keys before the focused control does. A status
	/// hint is shown while this lasts.
	/// </summary>
	private void DisableKeyPreview(object sender, EventArgs e)
	{
		KeyPreview = false;
		ValueConverter.ShowStatus(UiHelper.LocalizedText32);
	}
	/// <summary>
	/// Restores form key handling and runs a deferred totals calculation once, resetting gridDirty
	/// so it does not repeat.
	/// </summary>
	private void EnableKeyPreview(object sender, EventArgs e)
	{
		KeyPreview = true;
		if (gridDirty)
		{
			CalculateTotals();
			gridDirty = false;
		}
	}
	private void ShowNoticeKe(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}
	private void ShowNoticeKf(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText41);
	}
	private void ShowNoticeKg(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText42);
	}
	/// <summary>
	/// Besides the notice, this also runs OnCodeAddClicked with the same sender and arguments.
	/// </summary>
	private void ShowNoticeKh(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText43);
		OnCodeAddClicked(sender, e);
	}
	private void ShowNoticeKi(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText45);
	}
	private void ShowNoticeKj(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}
	private void ShowNoticeKk(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText44);
	}
	private void ShowNoticeKl(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}
	private void ShowNoticeKm(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}
	private void ShowNoticeKn(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}
	private void ShowNoticeKo(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}
	private void ShowNoticeKp(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}
	private void ClearNoticeQ(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}
	private void ClearNoticeR(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}
	private void ClearNoticeS(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}
	private void ClearNoticeT(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}
	private void ClearNoticeU(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}
	private void ShowNoticeKv(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}
	private void ShowNoticeKw(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText45);
	}
	private void ShowNoticeKx(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText46);
	}
	private void ShowNoticeKy(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText47);
	}
	private void ShowNoticeKz(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}
	private void ShowNoticeLa(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}
	/// <summary>
	/// Opens a lookup seeded with the current accountCode. Only a result of 1 replaces it and marks
	/// the form edited; otherwise the code is kept.
	/// </summary>
	private void OpenLookupForFirstField(object sender, EventArgs e)
	{
		LookupForm _lookupForm = new LookupForm(StringTable.ains(1115381625), accountCode);
		if (_lookupForm.ShowAndGetResult() == 1)
		{
			accountCode = _lookupForm.GetSelectedValue();
			MarkAsEdited();
		}
	}
	private void OnPlaceholderLc(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// NoAction suppresses the grid's default reaction to a row rejected by ValidateGridRow, so no
	/// extra error box appears.
	/// </summary>
	private void HandleInvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
	{
		e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
	}
	/// <summary>
	/// Runs when the grid creates a row. For the new-item row (negative handle) with isReady false,
	/// it may hand off column focus and then sets isReady for ValidateGridRow. Existing rows reset
	/// isReady.
	/// </summary>
	private void HandleInitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
	{
		string _fieldName = string.Empty;
		_fieldName = gridView.FocusedColumn.FieldName;
		if (e.RowHandle < 0)
		{
			if (!isReady)
			{
				if (_fieldName.Equals(StringTable.ains(1114663675)))
				{
					// Focus is adjusted only when the product code column is focused.
					// ValidateGridRow later calls SetColumnFocus(true) to undo this.
					SetColumnFocus(false);
				}
				isReady = true;
				return;
			}
		}
		else
		{
			isReady = false;
		}
	}
	private void FocusNextOnKey(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Next)
		{
			noteEdit.Focus();
		}
	}
	/// <summary>
	/// Any change to a row object triggers a full totals recalculation.
	/// </summary>
	private void HandleRowObjectChanged(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
	{
		CalculateTotals();
	}
	private void OpenLookupForSecondField(object sender, EventArgs e)
	{
		// Works like the first lookup, but reads and writes costCode.
		LookupForm _lookupForm = new LookupForm(StringTable.ains(1115381422), costCode);
		if (_lookupForm.ShowAndGetResult() == 1)
		{
			costCode = _lookupForm.GetSelectedValue();
			MarkAsEdited();
		}
	}
	/// <summary>
	/// The choice dialog starts from the current dateMode and ownerName. Accepting stores both,
	/// recalculates totals and marks the form edited.
	/// </summary>
	private void OpenRangeDialog(object sender, EventArgs e)
	{
		ChoiceDialog _choiceDialog = new ChoiceDialog(false);
		_choiceDialog.SetSelectedValue(dateMode);
		_choiceDialog.SetNote(ownerName);
		if (_choiceDialog.ShowAndGetResult() == 1)
		{
			dateMode = _choiceDialog.GetSelectedValue();
			ownerName = _choiceDialog.GetNote();
			CalculateTotals();
			MarkAsEdited();
		}
	}
	/// <summary>
	/// Marking the spin as handled stops up/down and wheel spins from changing the value.
	/// </summary>
	private void HandleSpin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
	{
		e.Handled = true;
	}
	private void AbsoluteAmountEdit(object sender, EventArgs e)
	{
		// Same pattern as ApplyAbsoluteAmount, applied to numericEdit.
		numericEdit.EditValue = Math.Abs(Convert.ToDecimal(numericEdit.EditValue));
		CalculateTotals();
	}
	private void HandlePopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		// Disables the grid's context menu in every case.
		e.Allow = false;
	}
	private void ResizeNoteBox(object sender, EventArgs e)
	{
		try
		{
			// The memo fills the remaining width. For example, a width of 1000 with left 120 and a
			// 200-wide separator gives 1000 - 120 - 200 - 10 = 670.
			notesMemo.Width = Width - notesMemo.Left - separatorPanel.Width - 10;
		}
		catch (Exception ex) { }
	}
	/// <summary>
	/// Sends the selected line through EntryRecord. Values are written back only when ShowEditor returns
	/// 0.
	/// </summary>
	private void SaveCurrentRecord(object sender, EventArgs e)
	{
		EntryRecord _record;
		int _rowHandle = -1;
		string _proCode = string.Empty;
		string _lineKey = string.Empty;
		string _name = string.Empty;
		string _lineCode = string.Empty;
		string _emptyText = string.Empty;
		string _refCode = string.Empty;
		decimal _qty = 0;
		decimal _dsc = 0;
		decimal _prc = 0;
		decimal _lineAmount = 0;
		decimal _rate = 0;
		decimal _zero1 = 0;
		decimal _zero2 = 0;
		decimal _zero3 = 0;
		decimal _zero4 = 0;
		try
		{
			// All cells are read in one try block. A null cell makes ToString throw, and every
			// value after it keeps its default.
			_rowHandle = gridView.GetSelectedRows()[0];
			_proCode = gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114663675)).ToString();
			_lineKey = gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114679833)).ToString();
			_name = gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114645252)).ToString();
			_lineCode = gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114663655)).ToString();
			_qty = ValueConverter.ToDecimal(gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114698715)));
			_dsc = ValueConverter.ToDecimal(gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114760780)));
			_prc = ValueConverter.ToDecimal(gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114663786)));
			_lineAmount = ValueConverter.ToDecimal(gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114637804)));
			_rate = ValueConverter.ToDecimal(gridView.GetRowCellValue(_rowHandle, StringTable.ains(1115372093)));
			_refCode = gridView.GetRowCellValue(_rowHandle, StringTable.ains(1114887174)).ToString();
		}
		catch (Exception ex) { }
		// An empty product code means no usable row, so the user sees a message and nothing is
		// edited.
		if (_proCode.Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.ains(1115376649)), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The record is built from the line key and product code, then each value is passed
		// through its setter before the editor opens.
		_record = new EntryRecord(_lineKey, _proCode);
		_record.eqq(referenceId);
		_record.eqo(_name);
		_record.eqp(_emptyText);
		_record.eqt(customerLookup.EditValue.ToString());
		_record.equ(_lineCode);
		_record.eqp(_qty);
		_record.eqq(_dsc);
		_record.eqr(_zero1);
		_record.eqs(_zero2);
		_record.eqt(_zero3);
		_record.equ(_zero4);
		_record.eqv(_prc);
		_record.eqw(_lineAmount);
		_record.eqy(_rate);
		_record.eqw(_refCode);
		if (_record.ShowEditor() == 0)
		{
			gridView.SetRowCellValue(_rowHandle, StringTable.ains(1114663655), _record.eqo());
			gridView.SetRowCellValue(_rowHandle, StringTable.ains(1114698715), _record.GetEditedQuantity());
			// Discount and price are written only when the editor returned a different value.
			// Code, quantity, line amount and rate are always written back.
			if (_dsc != _record.eqp())
			{
				gridView.SetRowCellValue(_rowHandle, StringTable.ains(1114760780), _record.eqp());
			}
			if (_prc != _record.equ())
			{
				gridView.SetRowCellValue(_rowHandle, StringTable.ains(1114663786), _record.equ());
			}
			gridView.SetRowCellValue(_rowHandle, StringTable.ains(1114637804), _record.eqv());
			gridView.SetRowCellValue(_rowHandle, StringTable.ains(1115372093), _record.eqx());
			// The view is refreshed so the written cells show at once.
			gridView.RefreshData();
		}
	}
	/// <summary>
	/// Starts a document from a child form. It is refused in Add mode and whenever the grid already
	/// has rows.
	/// </summary>
	private void CreateNewRecord(object sender, EventArgs e)
	{
		DataTable _data = (DataTable)grid.DataSource;
		if (editMode == ValueConverter.EditMode.Add)
		{
			MessageBox.Show(StringTable.ains(1115460407), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		if (_data.Rows.Count > 0)
		{
			MessageBox.Show(StringTable.ains(1115459651), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		ChildForm _childForm = new ChildForm(StringTable.ains(1114680945));
		if (_childForm.ShowAndGetResult() == 1)
		{
			referenceNumberEdit.EditValue = _childForm.auiz();
			customerLookup.EditValue = _childForm.aujb();
			// Locking editableColumn here is undone by ValidateGridRow when a new-item row is
			// validated.
			editableColumn.OptionsColumn.AllowEdit = false;
		}
	}
	private void OnPlaceholderLj(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// A reference number is required first. The dialog's GetCode and GetAccount values are passed
	/// to AddRecordRow in that order.
	/// </summary>
	private void OpenValueInputDialog(object sender, EventArgs e)
	{
		if (referenceNumberEdit.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(StringTable.ains(1115459623), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		CustomerEditorDialog _editorDialog = new CustomerEditorDialog(referenceNumberEdit.Text, StringTable.ains(1114679517));
		if (_editorDialog.ShowAndGetResult() == 1)
		{
			AddRecordRow(_editorDialog.GetCode(), _editorDialog.GetAccount());
		}
	}
	/// <summary>
	/// Adds one line to lineTable from a query on code. Nothing is added if the code is already in
	/// the matching column, or if the query returns a positive result. The first returned row
	/// supplies the line data.
	/// </summary>
	private void AddRecordRow(string name, string code)
	{
		DataRow _row;
		DataTable _table;
		int _index, _lineNo;
		string _lineKey = string.Empty;
		_lineNo = 0;
		if (ValueConverter.FindRowIndex(lineTable, StringTable.ains(1115457886), code) > -1)
		{
			MessageBox.Show(StringTable.ains(1115459814), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		queryRunner.SetSql(StringTable.ains(1115344559));
		queryRunner.AddParameter(StringTable.ains(1114869133), (object)code);
		_table = null;
		// A positive Query result exits without recalculating totals.
		if (queryRunner.Query(StringTable.ains(1114678444), ref _table, true) > 0)
		{
			return;
		}
		if (_table != null)
		{
			_index = 0;
			itemCount++;
			_lineNo = ValueConverter.GetMaxLineNumber(lineTable);
			// itemCount grows on each added line, so keys differ even within one tick. The key
			// takes the form separator + amountEdit2 text + separator + ticks + separator + count.
			_lineKey = StringTable.ains(1114678098) + amountEdit2.Text + StringTable.ains(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.ains(1114678098) + itemCount.ToString();
			// The new line number is one past the value returned from lineTable. For example, a
			// return of 4 gives line 5.
			_lineNo++;
			string _unitCode = ValueConverter.ToText(_table.Rows[_index][StringTable.ains(1114682231)]);
			_row = lineTable.NewRow();
			_row[StringTable.ains(1114679833)] = _lineKey;
			_row[StringTable.ains(1114638846)] = StringTable.ains(1114642196);
			_row[StringTable.ains(1114769599)] = ValueConverter.ToText(_table.Rows[_index][StringTable.ains(1114769599)]);
			_row[StringTable.ains(1114682231)] = _unitCode;
			_row[StringTable.ains(1114698683)] = _lineNo;
			_row[StringTable.ains(1114663675)] = ValueConverter.ToText(_table.Rows[_index][StringTable.ains(1114663675)]);
			_row[StringTable.ains(1114645252)] = ValueConverter.ToText(_table.Rows[_index][StringTable.ains(1114645252)]);
			// New lines start with zero quantity and zero line amount, while price, discount and
			// the other numeric fields come from the query row.
			_row[StringTable.ains(1114698715)] = 0;
			_row[StringTable.ains(1115372148)] = ValueConverter.ToDecimal(_table.Rows[_index][StringTable.ains(1115372148)]);
			_row[StringTable.ains(1114663655)] = ValueConverter.ToText(_table.Rows[_index][StringTable.ains(1114663655)]);
			_row[StringTable.ains(1114663786)] = ValueConverter.ToDecimal(_table.Rows[_index][StringTable.ains(1114663786)]);
			_row[StringTable.ains(1114760780)] = ValueConverter.ToDecimal(_table.Rows[_index][StringTable.ains(1114760780)]);
			_row[StringTable.ains(1114637804)] = 0;
			_row[StringTable.ains(1114760759)] = ValueConverter.ToDecimal(_table.Rows[_index][StringTable.ains(1114760759)]);
			// The column checked for duplicates at the start is filled from a different result
			// column of the query.
			_row[StringTable.ains(1115457886)] = ValueConverter.ToText(_table.Rows[_index][StringTable.ains(1114644440)]);
			lineTable.Rows.Add(_row);
		}
		// Totals are recalculated whenever the method gets past the duplicate check and the query
		// check.
		CalculateTotals();
	}
}
