/*
 * Event handlers for the invoice form's editors, grid, keys and menus, held in one part of the
 * partial class. Most handlers first normalize an edited value and then call RecalculateDocument
 * or RecalculateTotals, so the derived figures follow every change. UpdateAmountFromPercent and
 * UpdatePercentFromAmount keep discountPercentEdit and freightBox consistent against
 * grossAmountEdit, and both call RefreshReport unless isRefreshing is set. Dialog-driven handlers
 * show a modal form and copy its values back only when it returns 1. AddInventoryRow and
 * LoadInventoryRows query dataAccess and copy result columns into lineTable and detailRows, while
 * fields such as editMode, detailTable2, currencyCode2 and the caption fields are shared across
 * handlers.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.Data;
using System.Windows.Forms;

public sealed partial class InvoiceForm : DevExpress.XtraEditors.XtraForm
{
	/// <summary>
	/// Reads discountPercentEdit as a percentage of grossAmountEdit and writes the resulting amount
	/// to freightBox. A negative percent is first written back as positive, so -10 becomes 10 in
	/// the editor itself. With 10 percent and a gross of 250, 10 / 100 * 250 gives 25, rounded to
	/// AppSettings.RoundingDigits. RefreshReport is skipped while isRefreshing is true, but
	/// RecalculateTotals runs in every case.
	/// </summary>
	private void UpdateAmountFromPercent(object sender, EventArgs e)
	{
		this.discountPercentEdit.EditValue = Math.Abs(Convert.ToDecimal(this.discountPercentEdit.EditValue));
		decimal discountValue = Convert.ToDecimal(this.discountPercentEdit.EditValue) / 100m * Convert.ToDecimal(this.grossAmountEdit.EditValue);
		this.freightBox.EditValue = Math.Round(discountValue, AppSettings.RoundingDigits);
		if (!this.isRefreshing)
		{
			this.RefreshReport();
		}
		this.RecalculateTotals();
	}

	/// <summary>
	/// Rebuilds the tax table before the allocation runs. The grid's lines, balanceTable, the
	/// percent, amountBox, the mode and currencyCode2 are passed in. detailTable2 is passed by ref,
	/// so the call can replace it. modeCombo must hold a value, because its EditValue is converted
	/// with ToString.
	/// </summary>
	private void RefreshReport()
	{
		this.BuildTaxTable();
		AppDataService.ApplyTaxAllocationAlt((DataTable)this.dataGrid.DataSource, ref this.detailTable2, this.balanceTable, Convert.ToDecimal(this.discountPercentEdit.EditValue), Convert.ToDecimal(this.amountBox.EditValue), this.dataAccess, this.modeCombo.EditValue.ToString(), this.currencyCode2, true);
	}

	/// <summary>
	/// Forces amountBox to be non-negative and recomputes the totals. Unlike the discount handlers,
	/// it does not refresh the report.
	/// </summary>
	private void HandleQuantityChanged(object sender, EventArgs e)
	{
		this.amountBox.EditValue = Math.Abs(Convert.ToDecimal(this.amountBox.EditValue));
		this.RecalculateTotals();
	}

	/// <summary>
	/// Inverse of UpdateAmountFromPercent: derives the percent from freightBox over
	/// grossAmountEdit. With 25 over 250, the percent becomes 10. The result is not rounded here,
	/// while the amount path rounds.
	/// </summary>
	private void UpdatePercentFromAmount(object sender, EventArgs e)
	{
		this.freightBox.EditValue = Math.Abs(Convert.ToDecimal(this.freightBox.EditValue));
		decimal discountValue = Convert.ToDecimal(this.freightBox.EditValue);
		decimal grossValue = Convert.ToDecimal(this.grossAmountEdit.EditValue);
		// The division runs only when both values are positive, so a zero gross never divides. In
		// the other case both fields reset to 0, which means a gross of 0 also clears any amount
		// the user entered.
		if (discountValue > 0m && grossValue > 0m)
		{
			decimal percent = discountValue / grossValue * 100m;
			this.discountPercentEdit.EditValue = percent;
		}
		else
		{
			this.discountPercentEdit.EditValue = 0m;
			this.freightBox.EditValue = 0m;
		}
		if (!this.isRefreshing)
		{
			this.RefreshReport();
		}
		this.RecalculateTotals();
	}

	/// <summary>
	/// Fills referenceBox with the current local time, using a format string looked up from
	/// StringTable.
	/// </summary>
	private void ShowCurrentTime(object sender, EventArgs e)
	{
		this.referenceBox.Text = DateTime.Now.ToString(StringTable.GetString(1114701816));
	}

	/// <summary>
	/// Closing is cancelled first when AppSettings.ValidateOnClose is 0 and ValidateLines(true)
	/// returns 1. In Edit or New mode the user then answers Yes, No or Cancel to a message that
	/// includes searchBox's value. Yes saves and still cancels the close, so the form stays open
	/// after saving. Cancel keeps the form open. SaveHistory and the status text update run only
	/// when the close goes ahead.
	/// </summary>
	private void HandleFormClosing(object sender, FormClosingEventArgs e)
	{
		if (AppSettings.ValidateOnClose == 0 && this.ValidateLines(true) == 1)
		{
			e.Cancel = true;
			return;
		}
		if (this.editMode == ValueConverter.EditMode.Edit || this.editMode == ValueConverter.EditMode.New)
		{
			DialogResult answer = MessageBox.Show(string.Format(StringTable.GetString(1114701815), this.searchBox.EditValue), AppInfo.MessageTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (answer == DialogResult.Yes)
			{
				string message = string.Empty;
				// The message returned through SaveEntry's out parameter is not read here.
				this.SaveEntry(true, out message);
				e.Cancel = true;
				return;
			}
			if (answer == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			// Answering No on a new document still calls DeleteDocument with false. An edited
			// document is left as is.
			if (answer == DialogResult.No && this.editMode == ValueConverter.EditMode.New)
			{
				this.DeleteDocument(false);
			}
		}
		this.allocationService.SaveHistory(this.defaultUnit, this.companyCode, false, string.Empty, string.Empty);
		ValueConverter.SetStatusText(UiHelper.LocalizedText16);
	}

	/// <summary>
	/// Lets the user pick a code from LookupDialog, but only while the grid has no lines. A null
	/// data source returns silently, and any existing row produces a warning. On result 1,
	/// accountLookup is set up with a filter and then given the chosen code, taxCombo gets the
	/// first display name for that code, and the document is recalculated. Any other result clears
	/// accountLookup.
	/// </summary>
	private void CreateNewNumber(object sender, EventArgs e)
	{
		DataTable lines = (DataTable)this.dataGrid.DataSource;
		if (lines == null)
		{
			return;
		}
		if (lines.Rows.Count > 0)
		{
			MessageBox.Show(StringTable.GetString(1115460427), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		LookupDialog dialog = new LookupDialog();
		if (dialog.ShowAndGetResult() == 1)
		{
			this.allocationService.SetupLookUpFiltered(this.accountLookup, StringTable.GetString(1114699693));
			this.accountLookup.EditValue = dialog.GetSelectedCode();
			this.taxCombo.EditValue = this.allocationService.GetFirstDisplayName(Convert.ToString(dialog.GetSelectedCode()));
			this.RecalculateDocument();
			return;
		}
		this.accountLookup.EditValue = string.Empty;
	}

	private void HandleNoOpClick(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Sets cashBox to the remainder of the rounded balance after the card and bank amounts. With a
	/// balance of 100, card 30 and bank 50, cash becomes 20. If card and bank together reach or
	/// exceed the balance, cash is 0 rather than negative. The document is recalculated before the
	/// totals.
	/// </summary>
	private void RecalculateBalance(object sender, EventArgs e)
	{
		decimal total = default(decimal);
		decimal cardAmount = default(decimal);
		decimal bankAmount = default(decimal);
		total = Convert.ToDecimal(this.balanceEdit.EditValue);
		// Only the balance is rounded; the card and bank amounts are used exactly as entered.
		total = Math.Round(total, AppSettings.RoundingDigits);
		cardAmount = Convert.ToDecimal(this.cardBox.EditValue);
		bankAmount = Convert.ToDecimal(this.bankEdit.EditValue);
		if (total - cardAmount - bankAmount > 0m)
		{
			this.cashBox.EditValue = total - cardAmount - bankAmount;
		}
		else
		{
			this.cashBox.EditValue = 0m;
		}
		this.RecalculateDocument();
		this.RecalculateTotals();
	}

	private void HandleRecalcRequest(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	/// <summary>
	/// Ctrl+P in HandleFormKeyDown also reaches this path, when editButton is enabled.
	/// </summary>
	private void HandleRefreshRequest(object sender, EventArgs e)
	{
		this.ProcessSearchInput();
	}

	/// <summary>
	/// Prints or exports using the trimmed defaultUnit. When UseCustomPrint holds true, PrintMode
	/// chooses between ReportPrinter and ReportExporter2. Each of those is followed by an audit
	/// entry and by UpdateRecord on the unit. Any other PrintMode, or UseCustomPrint not true,
	/// falls back to ReportDialog, which writes no audit entry and does not call UpdateRecord.
	/// </summary>
	private void ProcessSearchInput()
	{
		string unit = this.defaultUnit.Trim();
		if (AppSettings.UseCustomPrint.Equals(true))
		{
			if (AppSettings.PrintMode == StringTable.GetString(1114853376))
			{
				ReportPrinter printer = new ReportPrinter(unit);
				// Execute runs before StartWorker on the same printer instance.
				printer.Execute();
				printer.StartWorker();
				NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Print, this.searchBox.Text, StringTable.GetString(1115441690), NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetLocalAddress(), AppSettings.BranchId, DateTime.Now, AppInfo.ProductTitle, Application.ProductVersion, this.ErrorDetail);
				this.allocationService.UpdateRecord(unit);
				return;
			}
			if (AppSettings.PrintMode == StringTable.GetString(1114853426))
			{
				ReportExporter2 exporter = new ReportExporter2();
				exporter.Export(unit);
				NoOpHelper.WriteAudit(NoOpHelper.LogLevel.Print, this.searchBox.Text, StringTable.GetString(1115441727), NoOpHelper.AuditSource.Local, PermissionChecker.ChildSettings, AppSettings.UserName, ValueConverter.GetLocalAddress(), AppSettings.BranchId, DateTime.Now, AppInfo.ProductTitle, Application.ProductVersion, this.ErrorDetail);
				this.allocationService.UpdateRecord(unit);
				return;
			}
			ReportDialog reportDialog = new ReportDialog(unit, StringTable.GetString(1114679517));
			reportDialog.SetFileName(StringTable.GetString(1115484488));
			reportDialog.ShowDialog();
			return;
		}
		ReportDialog defaultDialog = new ReportDialog(unit, StringTable.GetString(1114679517));
		defaultDialog.SetFileName(StringTable.GetString(1115484488));
		defaultDialog.ShowDialog();
	}

	private void HandleTotalsChanged(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	/// <summary>
	/// Does nothing unless AutoPriceLookup is on. GetInvoiceInfo fills quantity and can overwrite
	/// captionUnit and captionType through their refs. The text it returns is not used afterwards.
	/// The quantity goes into netAmountEdit before the rows are recalculated.
	/// </summary>
	private void HandlePriceLookup(object sender, EventArgs e)
	{
		if (!AppSettings.AutoPriceLookup)
		{
			return;
		}
		decimal quantity = default(decimal);
		string text = string.Empty;
		this.allocationService.GetInvoiceInfo(this.taxCombo.Text, ref quantity, ref text, ref this.captionUnit, ref this.captionType, ref text);
		this.netAmountEdit.EditValue = quantity;
		this.RecalculateRows();
	}

	private void HandleDiscountChanged(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	private void HandleTaxChanged(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	/// <summary>
	/// Reads the record for accountLookup's value and spreads its fields over the form. costMethod,
	/// defaultRate, pendingKey and currencyCode2 are written directly as out arguments.
	/// accountLookup must hold a value, because its EditValue is converted with ToString both here
	/// and below.
	/// </summary>
	private void LoadSelectedRecord(object sender, EventArgs e)
	{
		string mode;
		string memo = string.Empty;
		string tax;
		string customer;
		string code = string.Empty;
		tax = string.Empty;
		mode = string.Empty;
		customer = string.Empty;
		int count = 0;
		decimal amount = default(decimal);
		this.allocationService.ReadRecordDetails(this.accountLookup.EditValue.ToString(), out code, out memo, out tax, out mode, out customer, out count, out amount, out this.costMethod, out this.defaultRate, out this.pendingKey, out this.currencyCode2);
		this.taxCombo.EditValue = tax;
		this.memoBox.Text = memo;
		this.modeCombo.EditValue = mode;
		// For this mode, currencyCode2 is cleared after the read, overriding the value the record
		// supplied.
		if (mode.Equals(StringTable.GetString(1114841010)))
		{
			this.currencyCode2 = string.Empty;
		}
		if (AppSettings.ShowCustomerField.Equals(true))
		{
			this.customerLookup.EditValue = customer;
		}
		// Visibility is updated only if modeCombo is not null and kept the mode just assigned.
		// After that, ResolveCode runs on the trimmed account and the document is recalculated.
		if (this.modeCombo.EditValue != null && this.modeCombo.EditValue.ToString().Equals(mode))
		{
			this.UpdateVisibilityByState(null, null);
		}
		this.ResolveCode(this.accountLookup.EditValue.ToString().Trim());
		this.RecalculateDocument();
	}

	/// <summary>
	/// Replaces a zero or negative netAmountEdit with 1, so a quantity of -3 becomes 1. The rows
	/// are recalculated before the document, so the document total sees the corrected rows.
	/// </summary>
	private void EnsurePositiveQuantity(object sender, EventArgs e)
	{
		if (Convert.ToDecimal(this.netAmountEdit.EditValue) <= 0m)
		{
			this.netAmountEdit.EditValue = 1m;
		}
		this.RecalculateRows();
		this.RecalculateDocument();
	}

	private void HandleQuantityEdited(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	private void HandleUnitPriceChanged(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	private void HandleFeeChanged(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	private void HandleDeductionChanged(object sender, EventArgs e)
	{
		this.RecalculateDocument();
	}

	/// <summary>
	/// Maps form-level shortcuts when KeyPreview is on. F9, F11, F12 and Ctrl+P act only while a
	/// specific button is enabled. Only F11 and F12 set e.Handled. Ctrl+End closes the form through
	/// OnCloseClick, and plain End focuses discountPercentEdit when that editor is enabled. Page
	/// Down switches focus between the grid and noteEdit, and Page Up focuses searchBox. F10 is
	/// matched but does nothing.
	/// </summary>
	private void HandleFormKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			// SendKeys.Send queues the keystrokes from StringTable for the focused control. The
			// switch below still runs for Return, but no case matches it.
			SendKeys.Send(StringTable.GetString(1114684991));
		}
		switch (e.KeyCode)
		{
		case Keys.F9:
			if (this.saveButton.Enabled)
			{
				this.NewDocument(null, null);
			}
			break;
		case Keys.F11:
			e.Handled = true;
			// Focus moves to noteEdit even when removeButton is disabled and RefreshDetails is
			// skipped.
			this.noteEdit.Focus();
			if (this.removeButton.Enabled)
			{
				this.RefreshDetails(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			if (this.primaryButton.Enabled)
			{
				this.OnDeleteDocumentClick(null, null);
			}
			break;
		case Keys.P:
			if (e.Control && this.editButton.Enabled)
			{
				this.HandleRefreshRequest(null, null);
			}
			break;
		case Keys.End:
			if (e.Control)
			{
				this.OnCloseClick(null, null);
			}
			else if (this.discountPercentEdit.Enabled)
			{
				this.discountPercentEdit.Focus();
			}
			break;
		case Keys.Next:
			if (!this.dataGrid.Focused)
			{
				this.dataGrid.Focus();
			}
			else
			{
				this.noteEdit.Focus();
			}
			break;
		case Keys.Prior:
			this.searchBox.Focus();
			break;
		case Keys.F10:
			break;
		}
	}

	/// <summary>
	/// Delete inside the grid runs OnDeleteClick and stops there. Every other key goes through
	/// HandleFormKeyDown, so the grid shares the form's shortcuts.
	/// </summary>
	private void HandleGridKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			this.OnDeleteClick(null, null);
			return;
		}
		this.HandleFormKeyDown(sender, e);
	}

	/// <summary>
	/// Each MenuCommand handler sets the status bar to a fixed localized text. Several handlers
	/// share the same text, and MenuCommand24 through MenuCommand28 clear the status bar with an
	/// empty string.
	/// </summary>
	private void MenuCommand01(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText20);
	}

	private void MenuCommand02(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText21);
	}

	private void MenuCommand03(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText22);
	}

	private void MenuCommand04(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText49);
	}

	private void MenuCommand05(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText24);
	}

	private void MenuCommand06(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText25);
	}

	/// <summary>
	/// Also turns KeyPreview off, so form-level shortcuts stop working until EnableKeyPreview or
	/// HandleFormActivated turns it back on.
	/// </summary>
	private void MenuCommand07(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText26);
		base.KeyPreview = false;
	}

	private void EnableKeyPreview(object sender, EventArgs e)
	{
		base.KeyPreview = true;
	}

	private void MenuCommand08(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText27);
	}

	private void MenuCommand09(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText28);
	}

	private void MenuCommand10(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText29);
	}

	private void MenuCommand11(object sender, EventArgs e)
	{
		// Turns KeyPreview off in the same way as MenuCommand07.
		base.KeyPreview = false;
		ValueConverter.SetStatusText(UiHelper.LocalizedText32);
	}

	private void MenuCommand12(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText40);
	}

	private void MenuCommand13(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText41);
	}

	private void MenuCommand14(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText42);
	}

	private void MenuCommand15(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText43);
		// Besides setting the status text, passes the same sender and arguments on to
		// OnAmountChanged.
		this.OnAmountChanged(sender, e);
	}

	private void MenuCommand16(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText45);
	}

	private void MenuCommand17(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText48);
	}

	private void MenuCommand18(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText44);
	}

	private void MenuCommand19(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText50);
	}

	private void MenuCommand20(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText50);
	}

	private void MenuCommand21(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText50);
	}

	private void MenuCommand22(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText50);
	}

	private void MenuCommand23(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText50);
	}

	private void MenuCommand24(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void MenuCommand25(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void MenuCommand26(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void MenuCommand27(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void MenuCommand28(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(string.Empty);
	}

	private void MenuCommand29(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText40);
	}

	private void MenuCommand30(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText45);
	}

	private void MenuCommand31(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText46);
	}

	private void MenuCommand32(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText47);
	}

	private void MenuCommand33(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText48);
	}

	private void MenuCommand34(object sender, EventArgs e)
	{
		ValueConverter.SetStatusText(UiHelper.LocalizedText48);
	}

	/// <summary>
	/// Each EditSetting handler opens LookupForm with a StringTable title and the current caption
	/// field. The chosen value is stored and the document recalculated only on result 1; any other
	/// result leaves the field unchanged.
	/// </summary>
	private void EditSettingOne(object sender, EventArgs e)
	{
		LookupForm lookup = new LookupForm(StringTable.GetString(1115436008), this.captionDate);
		if (lookup.ShowAndGetResult() == 1)
		{
			this.captionDate = lookup.GetSelectedValue();
			this.RecalculateDocument();
		}
	}

	private void EditSettingTwo(object sender, EventArgs e)
	{
		LookupForm lookup = new LookupForm(StringTable.GetString(1115387992), this.captionCode);
		if (lookup.ShowAndGetResult() == 1)
		{
			this.captionCode = lookup.GetSelectedValue();
			this.RecalculateDocument();
		}
	}

	private void EditSettingThree(object sender, EventArgs e)
	{
		LookupForm lookup = new LookupForm(StringTable.GetString(1115388019), this.captionName);
		if (lookup.ShowAndGetResult() == 1)
		{
			this.captionName = lookup.GetSelectedValue();
			this.RecalculateDocument();
		}
	}

	private void EditSettingFour(object sender, EventArgs e)
	{
		LookupForm lookup = new LookupForm(StringTable.GetString(1115463993), this.captionType);
		// Unlike the other EditSetting handlers, this lookup is filtered by
		// UiHelper.GetRoleLabel() before it is shown.
		lookup.SetFilterValue(UiHelper.GetRoleLabel());
		if (lookup.ShowAndGetResult() == 1)
		{
			this.captionType = lookup.GetSelectedValue();
			this.RecalculateDocument();
		}
	}

	private void EditSettingFive(object sender, EventArgs e)
	{
		LookupForm lookup = new LookupForm(StringTable.GetString(1115464148), this.captionUnit);
		if (lookup.ShowAndGetResult() == 1)
		{
			this.captionUnit = lookup.GetSelectedValue();
			this.RecalculateDocument();
		}
	}

	private void HandleGridRowChanged(object sender, RowObjectEventArgs e)
	{
		this.RecalculateTotals();
	}

	private void HandleInvalidRowException(object sender, InvalidRowExceptionEventArgs e)
	{
		// NoAction stops the grid from showing its own error message or throwing for the invalid
		// row.
		e.ExceptionMode = ExceptionMode.NoAction;
	}

	/// <summary>
	/// Restores KeyPreview every time the form is activated, undoing MenuCommand07 and
	/// MenuCommand11. RecalculateTotals runs only while hasChanged is set, and the flag is cleared
	/// afterwards, so it runs once per change.
	/// </summary>
	private void HandleFormActivated(object sender, EventArgs e)
	{
		base.KeyPreview = true;
		if (this.hasChanged)
		{
			this.RecalculateTotals();
			this.hasChanged = false;
		}
	}

	/// <summary>
	/// Follows the same pattern as CreateNewNumber but for the customer. customerLookup is set up
	/// with a filter before it receives the chosen code, and any result other than 1 clears it.
	/// </summary>
	private void SelectCustomer(object sender, EventArgs e)
	{
		SelectionDialog2 dialog = new SelectionDialog2();
		if (dialog.ShowAndGetResult() == 1)
		{
			this.allocationService.SetupLookUpFiltered(this.customerLookup, StringTable.GetString(1114840329));
			this.customerLookup.EditValue = dialog.GetSelectedCode();
			this.RecalculateDocument();
			return;
		}
		this.customerLookup.EditValue = string.Empty;
	}

	/// <summary>
	/// customerLookup must hold a value, because it is converted with ToString. pendingCode is
	/// updated before ReloadAmounts and RecalculateDocument run.
	/// </summary>
	private void HandleCustomerChanged(object sender, EventArgs e)
	{
		this.pendingCode = this.customerLookup.EditValue.ToString();
		this.ReloadAmounts();
		this.RecalculateDocument();
	}

	private void HandleTabPageChanged(object sender, TabPageChangedEventArgs e)
	{
	}

	private void HandleIdleEvent(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Requires a non-blank accountLookup text and a positive cashBox amount; either failure shows
	/// a warning and returns. InvoiceSaver receives detailTable2 and a StringTable key when
	/// detailTable2 exists, and is built without them otherwise. Result 1 stores the saver's detail
	/// table and recalculates. Result 3 does the same, unlocks addLineButton, accountLookup,
	/// netAmountEdit and taxCombo, and resets amountPosted to 0. Any other result changes nothing.
	/// </summary>
	private void SaveRecord(object sender, EventArgs e)
	{
		// The payment is read before the account check but is used only for the positive-amount
		// rule.
		decimal payment = Convert.ToDecimal(this.cashBox.EditValue);
		if (this.accountLookup.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(StringTable.GetString(1115441856), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.accountLookup.Focus();
			return;
		}
		if (payment <= 0m)
		{
			MessageBox.Show(StringTable.GetString(1115441890), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		InvoiceSaver saver = null;
		if (this.detailTable2 == null)
		{
			saver = new InvoiceSaver(this.editMode, this.branchCode, this.formatKey);
		}
		else
		{
			saver = new InvoiceSaver(this.detailTable2, StringTable.GetString(1115476076), this.editMode, this.branchCode, this.formatKey);
		}
		saver.SetCode(this.codeBox.EditValue.ToString().Trim());
		saver.SetAccount(this.accountLookup.EditValue.ToString());
		saver.SetTaxCode(this.taxCombo.Text);
		saver.SetAmount(Convert.ToDecimal(this.cashBox.EditValue));
		saver.SetNote(this.searchBox.Text.Trim());
		int result = saver.ShowAndGetResult();
		if (result == 1)
		{
			this.detailTable2 = saver.GetDetailTable();
			this.RecalculateDocument();
			return;
		}
		if (result == 3)
		{
			this.detailTable2 = saver.GetDetailTable();
			this.RecalculateDocument();
			this.addLineButton.Enabled = true;
			this.accountLookup.Properties.ReadOnly = false;
			this.netAmountEdit.Properties.ReadOnly = false;
			this.taxCombo.Properties.ReadOnly = false;
			this.amountPosted = 0m;
		}
	}

	/// <summary>
	/// Passes nine fields through ContactEditorForm: all of them are set before the dialog opens,
	/// and all are read back only on result 1. On that result, pendingCode is also copied into
	/// customerLookup, the amounts are reloaded and the document is recalculated.
	/// </summary>
	private void EditDetails(object sender, EventArgs e)
	{
		ContactEditorForm editor = new ContactEditorForm();
		editor.SetPrice(this.captionPrice);
		editor.SetCode(this.pendingCode);
		editor.SetName(this.pendingName);
		editor.SetKind(this.pendingType);
		editor.SetNote(this.pendingNote);
		editor.SetFirstDiscount(this.firstDiscountAmount);
		editor.SetSecondDiscount(this.secondDiscountAmount);
		editor.SetGrossAmount(this.grossAmount);
		editor.SetFourthDiscount(this.fourthDiscountAmount);
		if (editor.ShowAndGetResult() == 1)
		{
			this.captionPrice = editor.GetPrice();
			this.pendingCode = editor.GetCode();
			this.pendingName = editor.GetName();
			this.pendingType = editor.GetKind();
			this.pendingNote = editor.GetNote();
			this.firstDiscountAmount = editor.GetFirstDiscount();
			this.secondDiscountAmount = editor.GetSecondDiscount();
			this.grossAmount = editor.GetGrossAmount();
			this.fourthDiscountAmount = editor.GetFourthDiscount();
			this.customerLookup.EditValue = this.pendingCode;
			this.ReloadAmounts();
			this.RecalculateDocument();
		}
	}

	/// <summary>
	/// Reruns the percent-to-amount path, recomputing freightBox from the current percent and
	/// gross.
	/// </summary>
	private void HandleRecalcButtonClick(object sender, EventArgs e)
	{
		this.UpdateAmountFromPercent(null, null);
	}

	/// <summary>
	/// ChoiceDialog is preloaded with messageKey and captionTax, with its options disabled. On
	/// result 1 both values are read back, and the totals are recalculated before the document.
	/// </summary>
	private void SelectOptions(object sender, EventArgs e)
	{
		ChoiceDialog dialog = new ChoiceDialog(false);
		dialog.SetSelectedValue(this.messageKey);
		dialog.SetNote(this.captionTax);
		dialog.SetOptionsEnabled(false);
		if (dialog.ShowAndGetResult() == 1)
		{
			this.messageKey = dialog.GetSelectedValue();
			this.captionTax = dialog.GetNote();
			this.RecalculateTotals();
			this.RecalculateDocument();
		}
	}

	/// <summary>
	/// Any exception while reading the first selected row is swallowed. No selection makes the
	/// index fail, and a null cell makes ToString fail; either way code stays empty. An empty code
	/// returns without opening DetailForm2.
	/// </summary>
	private void OpenSelectedDetail(object sender, EventArgs e)
	{
		int rowHandle = -1;
		string code = string.Empty;
		try
		{
			rowHandle = this.gridView.GetSelectedRows()[0];
			code = this.gridView.GetRowCellValue(rowHandle, StringTable.GetString(1114663675)).ToString();
		}
		catch (Exception)
		{
		}
		if (code.Equals(string.Empty))
		{
			return;
		}
		DetailForm2 detailForm = new DetailForm2(code);
		detailForm.ShowDialog();
	}

	/// <summary>
	/// Each of the four spin handlers marks the event handled, so spinning never changes the
	/// editor's value.
	/// </summary>
	private void SuppressSpinUp(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void SuppressSpinDown(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void SuppressSpinStep(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void SuppressSpinReset(object sender, SpinEventArgs e)
	{
		e.Handled = true;
	}

	private void CancelGridPopupMenu(object sender, PopupMenuShowingEventArgs e)
	{
		// With Allow set to false, the grid shows no popup menu at all.
		e.Allow = false;
	}

	/// <summary>
	/// Stretches memoBox to the form width minus its left offset, footerPanel's width and a
	/// 10-pixel margin. With a form 800 wide, memoBox at 120 and footerPanel 200 wide, the width
	/// becomes 470. Any exception while setting it is ignored.
	/// </summary>
	private void ResizeTextBoxToFit(object sender, EventArgs e)
	{
		try
		{
			this.memoBox.Width = base.Width - this.memoBox.Left - this.footerPanel.Width - 10;
		}
		catch (Exception)
		{
		}
	}

	/// <summary>
	/// Blocked in ReadOnly view mode and while the grid holds lines, with a different warning for
	/// each case. On result 1, ChildForm supplies the code, account, customer and mode. Unlike the
	/// other dialog handlers, nothing is recalculated here and a cancel clears nothing.
	/// </summary>
	private void CreateNewCustomer(object sender, EventArgs e)
	{
		DataTable lines = (DataTable)this.dataGrid.DataSource;
		if (this.viewMode == ValueConverter.ViewMode.ReadOnly)
		{
			MessageBox.Show(StringTable.GetString(1115460407), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		if (lines != null && lines.Rows.Count > 0)
		{
			MessageBox.Show(StringTable.GetString(1115459651), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		ChildForm childForm = new ChildForm(string.Empty);
		if (childForm.ShowAndGetResult() == 1)
		{
			this.codeBox.EditValue = childForm.GetCode();
			this.accountLookup.EditValue = childForm.GetAccount();
			this.customerLookup.EditValue = childForm.GetCustomer();
			this.modeCombo.EditValue = childForm.GetMode();
		}
	}

	/// <summary>
	/// Needs a non-blank codeBox. The dialog receives codeBox's untrimmed text and branchCode, and
	/// on result 1 its code and account are passed to AddInventoryRow.
	/// </summary>
	private void HandleCustomerSearch(object sender, EventArgs e)
	{
		if (this.codeBox.Text.Trim().Equals(string.Empty))
		{
			MessageBox.Show(StringTable.GetString(1115476069), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		CustomerEditorDialog dialog = new CustomerEditorDialog(this.codeBox.Text, this.branchCode);
		if (dialog.ShowAndGetResult() == 1)
		{
			this.AddInventoryRow(Convert.ToString(dialog.GetCode()), Convert.ToString(dialog.GetAccount()));
		}
	}

	/// <summary>
	/// Appends one row to lineTable from a query on account; the code parameter is not read. If
	/// lineTable already has a row whose column holds this account, a warning is shown and nothing
	/// is added. A FillTable return above 0 ends the method without recalculating. When a table
	/// does come back, only its row 0 is copied, so the query is expected to return at least one
	/// row.
	/// </summary>
	private void AddInventoryRow(string code, string account)
	{
		DataRow row;
		DataTable table;
		int rowIndex;
		int lineNumber = 0;
		string lineKey = string.Empty;
		if (ValueConverter.FindRowIndex(this.lineTable, StringTable.GetString(1115346733), account) > -1)
		{
			MessageBox.Show(StringTable.GetString(1115459814), AppInfo.MessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return;
		}
		this.dataAccess.SetQuery(StringTable.GetString(1115344559));
		this.dataAccess.AddParameter(StringTable.GetString(1114869133), account);
		table = null;
		if (this.dataAccess.FillTable(StringTable.GetString(1114678444), ref table, true) > 0)
		{
			return;
		}
		if (table != null)
		{
			rowIndex = 0;
			// maxLineNumber only grows across calls. Together with the tick count and currencyBox
			// text, joined by a StringTable separator, it makes each lineKey distinct even when
			// the row count repeats.
			this.maxLineNumber++;
			// The line number is the current row count plus one, so a table with 3 rows gives the
			// new row number 4.
			lineNumber = ValueConverter.CountRows(this.lineTable);
			lineKey = StringTable.GetString(1114678098) + this.currencyBox.Text + StringTable.GetString(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.GetString(1114678098) + this.maxLineNumber.ToString();
			lineNumber++;
			string itemType = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114682231)]);
			row = this.lineTable.NewRow();
			row[StringTable.GetString(1114679833)] = lineKey;
			row[StringTable.GetString(1114638846)] = StringTable.GetString(1114642196);
			row[StringTable.GetString(1114769599)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114769599)]);
			row[StringTable.GetString(1114682231)] = itemType;
			row[StringTable.GetString(1114698683)] = lineNumber;
			row[StringTable.GetString(1114663675)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114663675)]);
			row[StringTable.GetString(1114645252)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114645252)]);
			row[StringTable.GetString(1114698715)] = 0;
			row[StringTable.GetString(1115372148)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1115372148)]);
			row[StringTable.GetString(1114663655)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114663655)]);
			row[StringTable.GetString(1114663786)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114663786)]);
			row[StringTable.GetString(1114760780)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114760780)]);
			row[StringTable.GetString(1114760946)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114760946)]);
			row[StringTable.GetString(1114760883)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114760883)]);
			row[StringTable.GetString(1114761076)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114761076)]);
			row[StringTable.GetString(1114637804)] = 0;
			row[StringTable.GetString(1114760759)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114760759)]);
			row[StringTable.GetString(1115372050)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1115372050)]);
			// This column is filled from a different source column, and it is the same column the
			// duplicate check at the top searches.
			row[StringTable.GetString(1115346733)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114644440)]);
			this.lineTable.Rows.Add(row);
		}
		this.RecalculateTotals();
	}

	/// <summary>
	/// Copies every row of a query on code into detailRows and tags each copy with parentKey. The
	/// line number restarts at 1 on each call and is used only inside the key, together with
	/// currencyBox text, the item code and the current ticks. Unlike AddInventoryRow there is no
	/// duplicate check and no recalculation. A FillTable return above 0 ends the method with
	/// nothing added.
	/// </summary>
	private void LoadInventoryRows(string code, string parentKey)
	{
		int rowIndex;
		DataRow row;
		DataTable table;
		string itemCode;
		int lineNumber = 0;
		this.dataAccess.SetQuery(StringTable.GetString(1115441826));
		this.dataAccess.AddParameter(StringTable.GetString(1114869133), code);
		table = null;
		if (this.dataAccess.FillTable(StringTable.GetString(1114678444), ref table, true) > 0)
		{
			return;
		}
		if (table != null)
		{
			for (rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
			{
				lineNumber = rowIndex + 1;
				itemCode = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114773296)]);
				string lineKey = StringTable.GetString(1114678098) + this.currencyBox.Text + StringTable.GetString(1114678098) + itemCode + StringTable.GetString(1114678098) + DateTime.Now.Ticks.ToString() + StringTable.GetString(1114678098) + lineNumber.ToString();
				row = this.detailRows.NewRow();
				row[StringTable.GetString(1114679833)] = lineKey;
				row[StringTable.GetString(1115390203)] = parentKey;
				row[StringTable.GetString(1114638846)] = StringTable.GetString(1114642196);
				row[StringTable.GetString(1114769599)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114769599)]);
				row[StringTable.GetString(1114682231)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1115389434)]);
				row[StringTable.GetString(1114663675)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114663675)]);
				row[StringTable.GetString(1114773296)] = itemCode;
				row[StringTable.GetString(1114645252)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114645252)]);
				row[StringTable.GetString(1114698715)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114698715)]);
				row[StringTable.GetString(1114663655)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1114663655)]);
				row[StringTable.GetString(1115389417)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1115389417)]);
				row[StringTable.GetString(1115463159)] = ValueConverter.ToText(table.Rows[rowIndex][StringTable.GetString(1115463159)]);
				row[StringTable.GetString(1114663786)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114663786)]);
				row[StringTable.GetString(1114637804)] = ValueConverter.ToDecimal(table.Rows[rowIndex][StringTable.GetString(1114637804)]);
				this.detailRows.Rows.Add(row);
			}
		}
	}

	private void HandleBlankEvent(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Chooses one of three states from modeCombo's text. The first value shows colNotes at visible
	/// index 13 and disables amountBox. The value that LoadSelectedRecord also checks hides
	/// colNotes and enables amountBox. Any other text hides colNotes and disables amountBox. All
	/// rows are recalculated afterwards in every case.
	/// </summary>
	private void UpdateVisibilityByState(object sender, EventArgs e)
	{
		if (this.modeCombo.Text.Equals(StringTable.GetString(1115022791)))
		{
			this.colNotes.Visible = true;
			this.amountBox.Enabled = false;
			// The index is set after Visible is turned on, so the column lands at position 13
			// among the visible columns.
			this.colNotes.VisibleIndex = 13;
		}
		else if (this.modeCombo.Text.Equals(StringTable.GetString(1114841010)))
		{
			this.colNotes.Visible = false;
			this.amountBox.Enabled = true;
		}
		else
		{
			this.colNotes.Visible = false;
			this.amountBox.Enabled = false;
		}
		this.RecalculateAllRows();
	}
}
