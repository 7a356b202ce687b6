/*
 * Handles the events of an entry-editing form: the close prompt, dialogs that fill the account,
 * category and setting fields, keyboard shortcuts, editing and normalizing rows in detailGridView,
 * and status-bar help text. Many change handlers end in ReturnToEditMode, and some first call
 * RecalculateAmounts or UpdateTotals so the totals follow the edited values. Grid handlers read
 * and write cells by field names taken from StringTable. The row editor copies the selected row
 * into an EntryRecord and writes the edited values back. KeyPreview is turned off by one handler
 * and back on by another, and turning it back on also recomputes the totals when isDirty is set.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using MRG.Controls.UI;
using Newtonsoft.Json.Linq;
using Npgsql;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.XSSF.UserModel;
using System;

using System.Windows.Forms;


public sealed partial class EntryEditorForm4 : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Prompts only while editState is Open or New; in any other state the close goes ahead with no
	/// prompt. Yes saves through SaveEntry and still cancels the close, so the form stays open.
	/// Cancel keeps it open. No on a New entry calls SaveVoucher(false) and lets the close go
	/// ahead, while No on an Open entry saves nothing. The status text is cleared only when the
	/// close goes ahead, because the Yes and Cancel branches return first.
	/// </summary>
	private void ConfirmClose(object sender, FormClosingEventArgs e)
	{
		this.codeEdit.Text.Trim();
		if (this.editState == ValueConverter.EditMode.Open || this.editState == ValueConverter.EditMode.New)
		{
			// The prompt text is formatted with the code editor's current value.
			DialogResult dialogResult = MessageBox.Show(string.Format(StringTable.ains(1114701815), this.codeEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == System.Windows.Forms.DialogResult.Yes)
			{
			    string text = string.Empty;
                // SaveEntry sets text as an out value, which is not read here.
                SaveEntry(true, out text);
				e.Cancel = true;
				return;
			}
			if (dialogResult == System.Windows.Forms.DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (dialogResult == System.Windows.Forms.DialogResult.No && this.editState == ValueConverter.EditMode.New)
			{
				this.SaveVoucher(false);
			}
		}
		ValueConverter.ShowStatus(UiHelper.EmptyText);
	}

	/// <summary>
	/// currentMode picks the dialog: ItemPicker for the two First modes, LookupDialog for the two
	/// Second modes, and nothing happens in any other mode. A result of 1 filters the account
	/// lookup, assigns the picked code and sets the category to that code's first display name. Any
	/// other result clears the account lookup.
	/// </summary>
	private void PickLinkedItem(object sender, EventArgs e)
	{
		if (this.currentMode.Equals(DocumentTypes.EntryEditor4First) || this.currentMode.Equals(DocumentTypes.EntryEditor4FirstAlt))
		{
			ItemPicker itemPicker = new ItemPicker();
			if (itemPicker.Run() == 1)
			{
                // The lookup is filtered before EditValue is assigned, and each mode uses its own
                // filter string.
                this.comboBinder.SetupLookUpFiltered(this.accountLookup, StringTable.ains(1114698946));
				this.accountLookup.EditValue = itemPicker.GetSelectedCode();
				this.categoryCombo.EditValue = this.comboBinder.GetFirstDisplayName(itemPicker.GetSelectedCode());
			}
			else
			{
				this.accountLookup.EditValue = string.Empty;
			}
			return;
		}
		if (this.currentMode.Equals(DocumentTypes.EntryEditor4Second) || this.currentMode.Equals(DocumentTypes.EntryEditor4SecondAlt))
		{
			LookupDialog lookupDialog = new LookupDialog();
			if (lookupDialog.Run() == 1)
			{
                this.comboBinder.SetupLookUpFiltered(this.accountLookup, StringTable.ains(1114699693));
				this.accountLookup.EditValue = lookupDialog.GetSelectedCode();
				this.categoryCombo.EditValue = this.comboBinder.GetFirstDisplayName(lookupDialog.GetSelectedCode());
				return;
			}
			this.accountLookup.EditValue = string.Empty;
		}
	}

	private void OnPlaceholderClick(object sender, EventArgs e)
	{
	}

	private void OnRefreshRequested(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}

	/// <summary>
	/// Also reached through F3 in HandleSearchKey, which passes null arguments.
	/// </summary>
	private void SearchByCode(object sender, EventArgs e)
	{
		// An empty or all-whitespace account shows a message and puts focus back on the account
		// lookup, so no search runs.
		if (this.accountLookup.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(StringTable.ains(1115388857), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			this.accountLookup.Focus();
			return;
		}
		ChildForm2 childForm = new ChildForm2(this.accountLookup.EditValue.ToString(), ActionKeys.CodeSearch);
		// A blank result from the search form leaves the description and the voucher defaults
		// untouched. A non-blank result fills the description and is passed to
		// LoadVoucherDefaults.
		string text = childForm.auzm();
		if (!text.Trim().Equals(string.Empty))
		{
			this.descriptionEdit.EditValue = text;
			this.LoadVoucherDefaults(text);
		}
	}

	private void OpenDetailDialog(object sender, EventArgs e)
	{
        // Opens a report dialog for the current document number and mode, named by a file name
        // from the string table.
        ReportDialog reportDialog = new ReportDialog(this.documentNumber, this.currentMode);
        reportDialog.SetFileName(StringTable.ains(1115524291));
		reportDialog.ShowDialog();
	}

	private void OnReloadRequested(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}

	/// <summary>
	/// Does nothing unless AppSettings.ForeignCurrencyEnabled is set. The same text variable is passed for two ref
	/// arguments, so only the last value written to it remains, and that value is not used.
	/// </summary>
	private void UpdateRateFromCombo(object sender, EventArgs e)
	{
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			return;
		}
		decimal num = default(decimal);
		string text = string.Empty;
        // Through ref, GetInvoiceInfo fills num and can overwrite companySettingSix and
        // companySettingFour. num then becomes the factor, and the amounts are recalculated with
        // it.
        this.comboBinder.GetInvoiceInfo(this.categoryCombo.Text, ref num, ref this.companySettingSix, ref text, ref this.companySettingFour, ref text);
		this.factorBox.EditValue = num;
		this.RecalculateAmounts();
	}

	private void OnRecalcRequested(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}

	private void OnSettingsChanged(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}

	private void OnItemSelectionChanged(object sender, EventArgs e)
	{
		// A new account refreshes the category and the memo from comboBinder, both keyed by the
		// same account value.
		this.categoryCombo.EditValue = this.comboBinder.GetFirstDisplayName(this.accountLookup.EditValue.ToString());
		this.memoEdit.Text = this.comboBinder.GetDetailSummary(this.accountLookup.EditValue.ToString());
		this.ReturnToEditMode();
	}

	private void ValidateQuantity(object sender, EventArgs e)
	{
		// Clamps the factor to 1 when it is zero or negative, so 0 or -2 becomes 1 and 0.5 stays
		// 0.5. The recalculation runs after the clamp so it uses the corrected factor.
		if (Convert.ToDecimal(this.factorBox.EditValue) <= System.Decimal.Zero)
		{
			this.factorBox.EditValue = new decimal(1);
		}
		this.RecalculateAmounts();
		this.ReturnToEditMode();
	}

	private void OnQuantityChanged(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}
	
	private void OnNoteChanged(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}

	private void OnMemoChanged(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}

	private void OnTypeChanged(object sender, EventArgs e)
	{
		this.ReturnToEditMode();
	}

	/// <summary>
	/// Shared keyboard handler; HandleGridKey forwards to it as well. The shortcut methods are
	/// called with null arguments, so they must not depend on sender or e.
	/// </summary>
	private void HandleEditorKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			// Enter sends the key sequence held in the string table. Return has no case in the
			// switch, so control then reaches default and returns.
			SendKeys.Send(StringTable.ains(1114684991));
		}
		switch (e.KeyCode)
		{
		// Ctrl+End closes through CloseButtonClick. End without Ctrl does nothing.
		case Keys.End:
			if (e.Control)
			{
				this.CloseButtonClick(null, null);
			}
			break;
		// F7, F8 and F10 are deliberately listed so they break without acting instead of reaching
		// default.
		case Keys.F7:
		case Keys.F8:
		case Keys.F10:
			break;
		// F9 reopens only while saveButton is enabled.
		case Keys.F9:
			if (this.saveButton.Enabled)
			{
				this.ReopenButtonClick(null, null);
			}
			break;
		case Keys.F11:
			// Handled is set before the enabled check, so F11 is consumed even when closeButton is
			// disabled. Focus moves to noteEdit before printing.
			e.Handled = true;
			this.noteEdit.Focus();
			if (this.closeButton.Enabled)
			{
				this.PrintButtonClick(null, null);
				return;
			}
			break;
		case Keys.F12:
			// As with F11, F12 is consumed whether or not detailsButton is enabled. Saving runs
			// only when it is enabled.
			e.Handled = true;
			if (this.detailsButton.Enabled)
			{
				this.SaveButtonClick(null, null);
				return;
			}
			break;
		// Ctrl+P opens the detail dialog only while editButton is enabled.
		case Keys.P:
			if (e.Control && this.editButton.Enabled)
			{
				this.OpenDetailDialog(null, null);
				return;
			}
			break;
		// Page Down toggles focus: from anywhere but the grid it goes to the grid, and from the
		// grid it goes to noteEdit.
		case Keys.Next:
			if (!this.detailGrid.Focused)
			{
				this.detailGrid.Focus();
				return;
			}
			this.noteEdit.Focus();
			return;
		// Page Up always returns focus to the code editor.
		case Keys.Prior:
			this.codeEdit.Focus();
			break;
		default:
			return;
		}
	}

	private void HandleSearchKey(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.F3)
		{
			this.SearchByCode(null, null);
		}
	}

	private void HandleGridKey(object sender, KeyEventArgs e)
	{
		// Delete removes the selected row and is not passed on. Every other key gets the form-wide
		// shortcuts.
		if (e.KeyCode == Keys.Delete)
		{
			this.DeleteSelectedRow(null, null);
			return;
		}
		this.HandleEditorKeyDown(sender, e);
	}

	/// <summary>
	/// Each help handler writes one UiHelper text to the status bar. Several handlers share the
	/// same text, so changing one text changes what all of them show.
	/// </summary>
	private void OpenHelpOverview(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText20);
	}

	private void OpenHelpDetails(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText21);
	}

	private void OpenHelpIndex(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText22);
	}

	private void OpenHelpSearch(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText49);
	}

	private void OpenHelpExamples(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText24);
	}

	private void OpenHelpGlossary(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText25);
	}

	private void OnBlankEditChanged(object sender, EventArgs e)
	{
	}

	private void OnBlankFocusEnter(object sender, EventArgs e)
	{
	}

	private void OnBlankFocusLeave(object sender, EventArgs e)
	{
	}

	private void OnBlankRowChanged(object sender, EventArgs e)
	{
	}

	private void OnBlankValidated(object sender, EventArgs e)
	{
	}

	private void OnDeactivateKeyPreview(object sender, EventArgs e)
	{
		// With KeyPreview off, the form's own key handlers stop seeing keys before the focused
		// control does.
		this.KeyPreview = false;
		ValueConverter.ShowStatus(UiHelper.LocalizedText32);
	}

	private void OnActivateKeyPreview(object sender, EventArgs e)
	{
		// Restores key preview. When isDirty is set, totals are recomputed once and the flag is
		// cleared, so a later activation does not recompute unless something sets the flag again.
		this.KeyPreview = true;
		if (this.isDirty)
		{
			this.UpdateTotals();
			this.isDirty = false;
		}
	}

	private void OpenHelpPrinting(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}

	private void OpenHelpExport(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText41);
	}

	private void OpenHelpImport(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText42);
	}

	private void OpenHelpShortcuts(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText43);
	}

	private void OpenHelpSettings(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText45);
	}

	private void OpenHelpReports(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void OpenHelpFilters(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText44);
	}

	private void OpenHelpAbout(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenHelpRelated(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenHelpTips(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenHelpContext(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OpenHelpFaq(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void ResetHelpContext(object sender, EventArgs e)
	{
		// The reset handlers clear the status bar by writing an empty string.
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ResetHelpSection(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ResetHelpPanel(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ResetHelpLink(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void ResetHelpPage(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void OpenHelpNewRecord(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}

	private void OpenHelpEditRecord(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText45);
	}

	private void OpenHelpDeleteRecord(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText46);
	}

	private void OpenHelpCopyRecord(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText47);
	}

	private void OpenHelpPrintRecord(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void OpenHelpSaveRecord(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void EditCustomTextOne(object sender, EventArgs e)
	{
        // The dialog opens on the current value. Only a result of 1 replaces the value and returns
        // to edit mode; any other result keeps the old value.
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115381392), this.companySettingOne);
		if (lookupForm.ShowAndGetResult() == 1)
		{
			this.companySettingOne = lookupForm.GetSelectedValue();
			this.ReturnToEditMode();
		}
	}

	private void EditCustomTextTwo(object sender, EventArgs e)
	{
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115381422), this.companySettingTwo);
		if (lookupForm.ShowAndGetResult() == 1)
		{
			this.companySettingTwo = lookupForm.GetSelectedValue();
			this.ReturnToEditMode();
		}
	}

	private void EditCustomTextThree(object sender, EventArgs e)
	{
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115381625), this.companySettingThree);
		if (lookupForm.ShowAndGetResult() == 1)
		{
			this.companySettingThree = lookupForm.GetSelectedValue();
			this.ReturnToEditMode();
		}
	}

	private void EditCustomTextFour(object sender, EventArgs e)
	{
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115471874), this.companySettingFour);
		if (lookupForm.ShowAndGetResult() == 1)
		{
			this.companySettingFour = lookupForm.GetSelectedValue();
			this.ReturnToEditMode();
		}
	}

	private void EditCustomTextFive(object sender, EventArgs e)
	{
        // This handler edits companySettingSix. EditCustomTextSeven edits companySettingFive, and
        // EditCustomTextSix edits bankSettingTwo.
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115383229), this.companySettingSix);
		if (lookupForm.ShowAndGetResult() == 1)
		{
			this.companySettingSix = lookupForm.GetSelectedValue();
			this.ReturnToEditMode();
		}
	}

	private void EditCustomTextSix(object sender, EventArgs e)
	{
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115472093), this.bankSettingTwo);
		if (lookupForm.ShowAndGetResult() == 1)
		{
			this.bankSettingTwo = lookupForm.GetSelectedValue();
			this.ReturnToEditMode();
		}
	}

	private void HandleInvalidRow(object sender, InvalidRowExceptionEventArgs e)
	{
		// NoAction makes the grid show no error message and raise no exception for an invalid row,
		// leaving the row as it is.
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	/// <summary>
	/// newRowPending makes the new-row setup run once. A non-negative handle is an existing row and
	/// clears the flag. On a negative handle the first call runs the setup and sets the flag, and
	/// later calls return early until an existing row clears it again.
	/// </summary>
	private void OnInitNewRow(object sender, InitNewRowEventArgs e)
	{
		string text = string.Empty;
		text = this.detailGridView.FocusedColumn.FieldName;
		if (e.RowHandle >= 0)
		{
			this.newRowPending = false;
			return;
		}
		if (this.newRowPending)
		{
			return;
		}
		// ApplyColumnFocus(false) runs only when the focused column is the row's key field, the
		// same field OpenSelectedItem reads.
		if (text.Equals(StringTable.ains(1114663675)))
		{
			this.ApplyColumnFocus(false);
		}
		this.newRowPending = true;
	}

	private void HandleNextKey(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Next)
		{
			this.noteEdit.Focus();
			return;
		}
	}

	private void SearchOnRowObject(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
	{
		// Totals are recomputed each time this row-object event fires.
		this.UpdateTotals();
	}

	private void EditFilterCriteria(object sender, EventArgs e)
	{
        // The dialog opens on the current filter with bankSettingOne as its note. On a result of 1
        // both values are replaced and the totals are recomputed before returning to edit mode.
        ChoiceDialog choiceDialog = new ChoiceDialog(false);
		choiceDialog.SetSelectedValue(this.filterCriteria);
		choiceDialog.SetNote(this.bankSettingOne);
		if (choiceDialog.ShowAndGetResult() == 1)
		{
			this.filterCriteria = choiceDialog.GetSelectedValue();
			this.bankSettingOne = choiceDialog.GetNote();
			this.UpdateTotals();
			this.ReturnToEditMode();
		}
	}

	private void SuppressSpinUp(object sender, SpinEventArgs e)
	{
		// Marking the spin event handled stops the editor from changing its value through spin
		// buttons or the mouse wheel. The other Suppress handlers do the same.
		e.Handled = true;
	}

	private void SuppressSpinDown(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void SuppressSpinWheel(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void SuppressSpinEdit(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void OpenSelectedItem(object sender, EventArgs e)
	{
		// The view-access check comes first, so a user without it gets no dialog at all.
		if (!this.accessChecker.HasAccess(StringTable.ains(1114868776), PermissionChecker.AccessLevel.View, true))
		{
			return;
		}
		int num = -1;
		string text = string.Empty;
		try
		{
			// GetSelectedRows()[0] throws when no row is selected, and a null cell throws on
			// ToString. Both are caught below, text stays empty, and the method returns without a
			// message.
			num = this.detailGridView.GetSelectedRows()[0];
            text = this.detailGridView.GetRowCellValue(num, StringTable.ains(1114663675)).ToString();
		}
		catch (Exception)
		{
		}
		if (text.Equals(string.Empty))
		{
			return;
		}
        ItemDetailForm itemDetailForm = new ItemDetailForm(text);
		itemDetailForm.ShowDialog();
	}

	private void SuppressGridPopup(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		// Setting Allow to false stops the grid's built-in context menu from opening.
		e.Allow = false;
	}

	private void ResizeSummaryMemo(object sender, EventArgs e)
	{
		try
		{
			// The memo fills the width left of the side panel with a 10-pixel margin. For example,
			// form width 1000, memo left 200 and panel width 250 give 540. Any exception from the
			// assignment is swallowed.
			this.memoEdit.Width = base.Width - this.memoEdit.Left - this.sidePanel.Width - 10;
		}
		catch (Exception)
		{
		}
	}

	private void SaveRowDetails(object sender, EventArgs e)
	{
		int num = -1;
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		string text4 = string.Empty;
		string text5 = string.Empty;
		decimal num2 = 0m;
		decimal num3 = 0m;
		decimal num4 = 0m;
		decimal num5 = 0m;
		decimal num6 = 0m;
		decimal num7 = 0m;
		decimal num8 = 0m;
		decimal num9 = 0m;
		decimal num10 = 0m;
		decimal num11 = 0m;
		try
		{
			// Every cell read is inside one try block. If any read fails, for example
			// Convert.ToDecimal on a DBNull cell, text is reset below and the user sees a message
			// instead of the editor.
			num = this.detailGridView.GetSelectedRows()[0];
            text = (this.detailGridView.GetRowCellValue(num, StringTable.ains(1114663675)).ToString() ?? "");
            text2 = (this.detailGridView.GetRowCellValue(num, StringTable.ains(1114679833)).ToString() ?? "");
            text3 = (this.detailGridView.GetRowCellValue(num, StringTable.ains(1114645252)).ToString() ?? "");
            text4 = (this.detailGridView.GetRowCellValue(num, StringTable.ains(1114663655)).ToString() ?? "");
			num2 = Convert.ToDecimal(this.detailGridView.GetRowCellValue(num, StringTable.ains(1114698715)));
			num3 = Convert.ToDecimal(this.detailGridView.GetRowCellValue(num, StringTable.ains(1114760780)));
			num4 = 0m;
			num5 = 0m;
			num6 = 0m;
			num8 = Convert.ToDecimal(this.detailGridView.GetRowCellValue(num, StringTable.ains(1114663786)));
			num9 = Convert.ToDecimal(this.detailGridView.GetRowCellValue(num, StringTable.ains(1114637804)));
            num10 = Convert.ToDecimal(this.detailGridView.GetRowCellValue(num, StringTable.ains(1115372093)));
			num11 = Convert.ToDecimal(this.detailGridView.GetRowCellValue(num, StringTable.ains(1114760759)));
		}
		catch (Exception)
		{
			text = string.Empty;
		}
		if (text.Equals(string.Empty))
		{
			MessageBox.Show(string.Format(StringTable.ains(1115376649), new object[0]), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// The record is built from the row's values, the distribution mode and the current
		// account. num4 to num7 and text5 keep their zero or empty starting values.
		EntryRecord entryRecord = new EntryRecord(text2, text, this.distributionModeBox.EditValue.ToString());
		entryRecord.eqq(this.currentMode);
		entryRecord.eqo(text3);
		entryRecord.eqp(text5);
		entryRecord.eqt(this.accountLookup.EditValue.ToString());
		entryRecord.equ(text4);
		entryRecord.eqp(num2);
		entryRecord.eqq(num3);
		entryRecord.eqr(num4);
		entryRecord.eqs(num5);
		entryRecord.eqt(num6);
		entryRecord.equ(num7);
		entryRecord.eqv(num8);
		entryRecord.eqw(num9);
        entryRecord.eqx(num11);
		entryRecord.eqy(num10);
		// The grid is written back only when ShowEditor() returns 0. For any other result the row stays
		// as the user left it.
		if ((int)entryRecord.ShowEditor() == 0)
		{
			this.detailGridView.SetRowCellValue(num, StringTable.ains(1114663655), entryRecord.eqo());
			this.detailGridView.SetRowCellValue(num, StringTable.ains(1114698715), entryRecord.GetEditedQuantity());
			// These two columns are written only when the edited value differs from the value read
			// earlier. The remaining columns are written back every time.
			if (num3 != entryRecord.eqp())
			{
				this.detailGridView.SetRowCellValue(num, StringTable.ains(1114760780), entryRecord.eqp());
			}
			if (num8 != entryRecord.equ())
			{
				this.detailGridView.SetRowCellValue(num, StringTable.ains(1114663786), entryRecord.equ());
			}
			this.detailGridView.SetRowCellValue(num, StringTable.ains(1114637804), entryRecord.eqv());
			this.detailGridView.SetRowCellValue(num, StringTable.ains(1114760759), entryRecord.eqw());
			this.detailGridView.SetRowCellValue(num, StringTable.ains(1115372093), entryRecord.eqx());
			// RefreshData redraws the grid so the written values appear.
			this.detailGridView.RefreshData();
		}
	}

	private void OnTypeComboChanged(object sender, EventArgs e)
	{
		// The approval column is shown only when the distribution mode text equals the first
		// string. The other two branches both hide it, and ApplyDistribution runs in every case.
		if (this.distributionModeBox.Text.Equals(StringTable.ains(1115022791)))
		{
			this.approvalColumn.Visible = true;
		}
		else if (this.distributionModeBox.Text.Equals(StringTable.ains(1114841010)))
		{
			this.approvalColumn.Visible = false;
		}
		else
		{
			this.approvalColumn.Visible = false;
		}
		this.ApplyDistribution();
	}

	private void OnSearchAndRefresh(object sender, EventArgs e)
	{
		this.UpdateTotals();
		this.ReturnToEditMode();
	}

	private void CheckCodeUnchanged(object sender, EventArgs e)
	{
		this.codeEdit.Text.Trim().Equals(this.documentNumber);
	}

	private void UpdateKeyColumnEditable(object sender, FocusedRowChangedEventArgs e)
	{
		// A negative handle, such as the new item row, allows editing of this column. Existing
		// rows are locked.
		if (e.FocusedRowHandle < 0)
		{
			this.editableColumn.OptionsColumn.AllowEdit = true;
			return;
		}
		this.editableColumn.OptionsColumn.AllowEdit = false;
	}

	/// <summary>
	/// Null and DBNull cells are left alone. The first field is the one SaveRowDetails fills with
	/// GetEditedQuantity.
	/// </summary>
	private void NormalizeCellValue(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		object cellValue = e.CellValue;
		int rowHandle = e.RowHandle;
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
			decimal num = default(decimal);
			num = Convert.ToDecimal(cellValue);
			// In the matching AppSettings mode, 0 becomes 1 and is written. A negative value is
			// first written as it is and then as its absolute value, so -3 ends as 3. Outside that
			// mode only negatives change: -3 becomes 3, while 0 stays 0.
			if (num <= System.Decimal.Zero)
			{
				if (AppSettings.CurrentMode.Equals(StringTable.ains(1114674242)))
				{
					if (num == System.Decimal.Zero)
					{
						num = decimal.One;
					}
					this.detailGridView.SetRowCellValue(rowHandle, fieldName, num);
				}
				if (num < System.Decimal.Zero)
				{
					num = Math.Abs(num);
					this.detailGridView.SetRowCellValue(rowHandle, fieldName, num);
					return;
				}
			}
		}
		else if (fieldName.Equals(StringTable.ains(1114663786)) || fieldName.Equals(StringTable.ains(1114760780)))
		{
			decimal num2 = default(decimal);
			num2 = Convert.ToDecimal(cellValue);
			// For the other two fields a negative value becomes its absolute value, so -12.5
			// becomes 12.5. isLoading and hasChanges are set before the write, so code that runs
			// during SetRowCellValue already sees them.
			if (num2 < System.Decimal.Zero)
			{
				num2 = Math.Abs(num2);
				this.isLoading = true;
				this.hasChanges = true;
				this.detailGridView.SetRowCellValue(rowHandle, fieldName, num2);
			}
		}
	}

	private void SuppressSpinFocus(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void ReleaseSession(object sender, FormClosedEventArgs e)
	{
		// After the form has closed, the progress indicator is closed if one exists.
		if (this.progressIndicator != null)
		{
			this.progressIndicator.Close();
		}
	}

	private void OpenSearchForm(object sender, EventArgs e)
	{
        // The export form receives the trimmed code text as the document to work on.
        ReportExportForm reportExportForm = new ReportExportForm(this.codeEdit.Text.Trim());
		reportExportForm.ShowDialog();
	}

	private void OpenHelpCodes(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText48);
	}

	private void EditCustomTextSeven(object sender, EventArgs e)
	{
        LookupForm lookupForm = new LookupForm(StringTable.ains(1115472027), this.companySettingFive);
		if (lookupForm.ShowAndGetResult() == 1)
		{
			this.companySettingFive = lookupForm.GetSelectedValue();
			this.ReturnToEditMode();
		}
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the designer's component container only on an explicit dispose, then lets the
		// base form release its own resources.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
