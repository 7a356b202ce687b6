/*
 * Records an amount received against a party's open invoice rows, spreading payment and discount
 * over grid rows and saving header, detail, journal and report-total commands through one
 * RecordWriter3 batch. The form moves between the New, Edit, View and Idle modes of
 * ValueConverter.EditMode, and ApplyEditMode sets buttons, title and read-only state for each.
 * Picking a party fills allocationTable through LoadOpenInvoices; grid edits and the allocate menu
 * change per-row payment and discount, and RecalculateTotals copies the sums into the total
 * editors. SaveEntry validates, queues every write and commits once with Execute, then reloads the
 * entry through LoadEntry and switches to View.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed class LedgerEntryForm2 : XtraForm
{
	private QueryRunner queryRunner;

	private AppDataService appData;

	private JournalWriter3 journalWriter;

	private CacheEntryStore numberStore;

	private PriceCalculator3 priceCalculator;

	private ReportService reportService;

	/// <summary>
	/// Rows bound to allocationGrid. CreateAllocationTable rebuilds it, and LoadAllocations or
	/// LoadOpenInvoices fills it. The rate, amount, discount, outstanding and payment fields are
	/// decimal, the two date fields are DateTime, and the rest default to string.
	/// </summary>
	private DataTable allocationTable;

	/// <summary>
	/// Running row number used by LoadOpenInvoices to build row ids. It is reset to 0 by
	/// CreateAllocationTable, LoadOpenInvoices, AllocateAmount and AllocateAll, so ids restart at 1
	/// on each invoice load.
	/// </summary>
	private int rowCounter;

	/// <summary>
	/// Stays false until OnFormShown runs. OnCustomerChanged loads open invoices only when it is
	/// true, so the customer value that LoadEntry sets during OnFormLoad does not replace the
	/// stored allocations with open invoices.
	/// </summary>
	private bool formShown;

	/// <summary>
	/// Set by grid cell edits and by number, account and payment-type changes. It is cleared by
	/// LoadAllocations and by a successful save. SaveEntry uses it to decide whether to run the
	/// credit check and to repost payment entries.
	/// </summary>
	private bool amountsChanged;

	private PermissionChecker permissionChecker;

	/// <summary>
	/// Sum of the outstanding field over all grid rows, kept by RecalculateTotals. DispatchAction
	/// refuses the amount allocation while it is zero or below.
	/// </summary>
	private decimal totalOutstanding;

	/// <summary>
	/// Total paid as last loaded by LoadEntry, and 0 after ResetForm. SaveEntry compares the
	/// current total with it for the credit check and for the confirmed-entry block in Edit mode.
	/// </summary>
	private decimal originalTotal;

	/// <summary>
	/// Current form state. It drives ApplyEditMode, SetReadOnly, and which SaveEntry and
	/// DeleteEntry branch runs.
	/// </summary>
	private ValueConverter.EditMode editMode;

	private GridContextMenu gridMenu;

	/// <summary>
	/// Marks unsaved grid edits so OnGridLeave recalculates totals once when focus leaves the grid.
	/// ResetForm clears it.
	/// </summary>
	private bool gridEdited;

	private IContainer components;

	private PanelControl buttonPanel;

	private Panel closePanel;

	private SimpleButton deleteButton;

	private SimpleButton closeButton;

	private SimpleButton saveButton;

	private GridControl allocationGrid;

	private GridView allocationView;

	private GridView spareView1;

	private GridView spareView2;

	private DateEdit entryDateEdit;

	private TextEdit numberEdit;

	private TextEdit clockEdit;

	private TextEdit userEdit;

	private TextEdit totalPaidEdit;

	private LabelControl totalPaidLabel;

	private GridColumn invoiceColumn;

	private GridColumn amountColumn;

	private GridColumn discountColumn;

	private GridColumn outstandingColumn;

	private SimpleButton customerSearchButton;

	private SimpleButton printButton;

	private SimpleButton newButton;

	private MemoEdit notesEdit;

	private SimpleButton removeRowButton;

	private GridColumn rowIdColumn;

	private GridColumn statusColumn;

	private System.Windows.Forms.Timer clockTimer;

	private TextEdit rateEdit;

	private RepositoryItemTextEdit discountRepositoryItem;

	private TextEdit branchEdit;

	private LookUpEdit customerLookUp;

	private Panel bottomPanel;

	private Panel totalsPanel;

	private Panel headerPanel;

	private Panel infoPanel;

	private LabelControl numberLabel;

	private LabelControl customerLabel;

	private LabelControl dateLabel;

	private LabelControl rateLabel;

	private LabelControl currencyLabel;

	private LabelControl userLabel;

	private LabelControl clockLabel;

	private LabelControl notesLabel;

	private GridColumn paymentColumn;

	private GridColumn dateColumn;

	private GridColumn dueDateColumn;

	private RepositoryItemTextEdit paymentRepositoryItem;

	private GridColumn currencyColumn;

	private LookUpEdit accountLookUp;

	private LabelControl accountLabel;

	private TextEdit currencyEdit;

	private ComboBoxEdit paymentTypeCombo;

	private LabelControl paymentTypeLabel;

	private LabelControl referenceLabel;

	private TextEdit referenceEdit;

	private GridColumn rateColumn;

	private LabelControl confirmedLabel;

	private CheckEdit confirmedCheck;

	private LabelControl branchLabel;

	private SimpleButton journalAccountButton;

	private TextEdit totalDiscountEdit;

	private LabelControl totalDiscountLabel;

	private GridColumn accountCodeColumn;

	private DropDownButton allocateButton;

	private GridColumn payAllColumn;

	private RepositoryItemHyperLinkEdit payAllLinkItem;

	/// <summary>
	/// Table names passed to queryRunner and the writer. New numbers are checked for duplicates in
	/// both headerTable and archiveHeaderTable.
	/// </summary>
	private string headerTable = StringTable.ains(1115371423);

	private string detailTable = StringTable.ains(1115371451);

	private string archiveHeaderTable = StringTable.ains(1114679925);

	private string ownerCode = string.Empty;

	/// <summary>
	/// Number the entry was loaded or last saved under. SaveEntry compares it with the number
	/// editor to detect a renumber, and uses it as the key in WHERE clauses.
	/// </summary>
	private string documentNumber = string.Empty;

	private string defaultJournalCode = string.Empty;

	/// <summary>
	/// Value passed to the header and to WriteAccrualLinesB. ResetForm loads it through
	/// journalWriter.FindIisValue, and OnJournalAccountClick replaces it.
	/// </summary>
	private string journalAccount = string.Empty;

	/// <summary>
	/// Account that ApplyPaymentType puts into accountLookUp for payment codes other than its two
	/// named cases.
	/// </summary>
	private string defaultCashAccount = string.Empty;

	/// <summary>
	/// Holds the allocate drop-down items that BuildAllocateMenu adds when the form is shown.
	/// </summary>
	private BarManager barManager = new BarManager();

	private PopupMenu allocateMenu = new PopupMenu();

	/// <summary>
	/// Filled by the out parameter of each CheckPermission call. When non-empty it is written to
	/// the header and it is always passed to the audit record.
	/// </summary>
	public string authorizationNote = string.Empty;

	/// <summary>
	/// Opens the form for a new entry. The number, lookups and grid are filled later in OnFormLoad.
	/// </summary>
	public LedgerEntryForm2(string code)
	{
		InitializeComponent();
		ownerCode = code;
		editMode = ValueConverter.EditMode.New;
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		numberStore = new CacheEntryStore(ownerCode);
		appData = new AppDataService(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		reportService = new ReportService();
		permissionChecker = new PermissionChecker();
		ApplyEditMode();
		documentNumber = string.Empty;
		formShown = false;
	}

	/// <summary>
	/// Opens the form for an existing entry. documentNumber is set before ApplyEditMode because the
	/// Edit branch puts it in the form title, and OnFormLoad then loads the entry by that number.
	/// </summary>
	public LedgerEntryForm2(string number, string code)
	{
		InitializeComponent();
		ownerCode = code;
		editMode = ValueConverter.EditMode.Edit;
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		numberStore = new CacheEntryStore(ownerCode);
		appData = new AppDataService(ConfigValues.Session);
		journalWriter = new JournalWriter3();
		reportService = new ReportService();
		permissionChecker = new PermissionChecker();
		documentNumber = number;
		ApplyEditMode();
		formShown = false;
	}

	/// <summary>
	/// ResetForm runs first, then either the fixed auto-number text or the stored entry is loaded.
	/// If LoadEntry finds no row, the form stays in Edit mode with empty fields.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		ResetForm();
		if (editMode == ValueConverter.EditMode.New)
		{
			SetAutoNumber();
		}
		else if (editMode == ValueConverter.EditMode.Edit)
		{
			LoadEntry(documentNumber);
		}
		// With foreign currency turned off, the currency and rate editors, their labels and their
		// grid columns are hidden. Their values are still written on save.
		if (!AppSettings.ForeignCurrencyEnabled)
		{
			currencyEdit.Visible = false;
			rateEdit.Visible = false;
			currencyLabel.Visible = false;
			rateLabel.Visible = false;
			currencyColumn.Visible = false;
			rateColumn.Visible = false;
		}
		ValueConverter.ApplyButtonLook(buttonPanel);
		ValueConverter.ApplyButtonLook(newButton);
		ValueConverter.ApplyButtonLook(saveButton);
		ValueConverter.ApplyButtonLook(deleteButton);
		ValueConverter.ApplyButtonLook(printButton);
		ValueConverter.ApplyButtonLook(closeButton);
		ValueConverter.ApplyButtonLook(allocateButton);
		ValueConverter.ApplyEditorLook(allocationView);
		ValueConverter.ApplyStyle(invoiceColumn);
		ValueConverter.ApplyStyle(dateColumn);
		ValueConverter.ApplyStyle(dueDateColumn);
		ValueConverter.ApplyStyle(currencyColumn);
		ValueConverter.ApplyStyle(rateColumn);
		ValueConverter.ApplyStyle(amountColumn);
		ValueConverter.ApplyStyle(discountColumn);
		ValueConverter.ApplyStyle(outstandingColumn);
		ValueConverter.ApplyStyle(paymentColumn);
	}

	/// <summary>
	/// Replaces allocationTable with an empty table of the 13 fields the grid columns bind to by
	/// FieldName. Any renamed key here must also change in InitializeComponent and in every row
	/// read in SaveEntry.
	/// </summary>
	private void CreateAllocationTable()
	{
		allocationTable = null;
		allocationTable = new DataTable(StringTable.ains(1114638785));
		allocationTable.Columns.Add(StringTable.ains(1114679833));
		allocationTable.Columns.Add(StringTable.ains(1114638846));
		allocationTable.Columns.Add(StringTable.ains(1115326810));
		allocationTable.Columns.Add(StringTable.ains(1114682231));
		allocationTable.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
		allocationTable.Columns.Add(StringTable.ains(1115367395), typeof(DateTime));
		allocationTable.Columns.Add(StringTable.ains(1114681173));
		allocationTable.Columns.Add(StringTable.ains(1114654508));
		allocationTable.Columns.Add(StringTable.ains(1115367316), typeof(decimal));
		allocationTable.Columns.Add(StringTable.ains(1114914940), typeof(decimal));
		allocationTable.Columns.Add(StringTable.ains(1114914924), typeof(decimal));
		allocationTable.Columns.Add(StringTable.ains(1115367298), typeof(decimal));
		allocationTable.Columns.Add(StringTable.ains(1114914846), typeof(decimal));
		rowCounter = 0;
	}

	/// <summary>
	/// Sets the button states, the delete button's image and caption, the title and read-only state
	/// for the current mode. In New mode the delete button carries the refresh image because
	/// DeleteEntry only abandons the unsaved entry there.
	/// </summary>
	private void ApplyEditMode()
	{
		switch (editMode)
		{
		case ValueConverter.EditMode.New:
			newButton.Enabled = false;
			printButton.Enabled = false;
			deleteButton.Enabled = true;
			saveButton.Enabled = true;
			deleteButton.Image = Resources.refresh_16;
			ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115371431), StringTable.ains(1115370560), string.Empty);
			deleteButton.Text = StringTable.ains(1114684971);
			SetReadOnly(false);
			break;
		case ValueConverter.EditMode.Edit:
			newButton.Enabled = true;
			printButton.Enabled = true;
			deleteButton.Enabled = true;
			saveButton.Enabled = true;
			deleteButton.Image = Resources.delete;
			ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115370597), StringTable.ains(1115370560), documentNumber);
			deleteButton.Text = StringTable.ains(1114676945);
			SetReadOnly(false);
			break;
		case ValueConverter.EditMode.View:
			newButton.Enabled = true;
			printButton.Enabled = true;
			deleteButton.Enabled = true;
			saveButton.Enabled = false;
			deleteButton.Image = Resources.delete;
			ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115370597), StringTable.ains(1115370560), documentNumber);
			deleteButton.Text = StringTable.ains(1114676945);
			SetReadOnly(false);
			break;
		// Idle clears the form through ResetForm and locks editors. Only New stays enabled, so
		// another entry can be started.
		case ValueConverter.EditMode.Idle:
			newButton.Enabled = true;
			printButton.Enabled = false;
			deleteButton.Enabled = false;
			saveButton.Enabled = false;
			deleteButton.Image = Resources.refresh_16;
			ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115371431), StringTable.ains(1115370560), string.Empty);
			ResetForm();
			deleteButton.Text = StringTable.ains(1114684971);
			SetReadOnly(true);
			ValueConverter.ShowStatus(UiHelper.LocalizedText18);
			break;
		}
	}

	/// <summary>
	/// Reloads the journal settings, clears every editor, refills the payment-type and lookup lists
	/// and builds an empty allocationTable. The editor assignments raise their change handlers, so
	/// MarkEdited and OnCustomerChanged can run during a reset.
	/// </summary>
	private void ResetForm()
	{
		defaultJournalCode = journalWriter.FindIisValue(StringTable.ains(1114691269));
		journalAccount = journalWriter.FindIisValue(StringTable.ains(1114690818));
		defaultCashAccount = journalWriter.FindIisValue(StringTable.ains(1114691166));
		numberEdit.Text = string.Empty;
		branchEdit.EditValue = AppSettings.OfficeCode;
		entryDateEdit.EditValue = DateTime.Now;
		referenceEdit.EditValue = string.Empty;
		customerLookUp.EditValue = string.Empty;
		currencyEdit.Text = string.Empty;
		rateEdit.EditValue = new decimal(0);
		notesEdit.Text = string.Empty;
		allocationGrid.DataSource = null;
		userEdit.EditValue = PermissionChecker.ChildSettings;
		totalPaidEdit.EditValue = new decimal(0);
		confirmedCheck.Checked = false;
		paymentTypeCombo.Enabled = true;
		originalTotal = default(decimal);
		ValueConverter.ShowStatus(UiHelper.EmptyText);
		UiHelper.FillByCategory(paymentTypeCombo, StringTable.ains(1115017954));
		appData.SetupLookUpFiltered(customerLookUp, StringTable.ains(1114699693));
		// Managers and administrators get the unfiltered account list. Other roles get the list
		// filtered by StringTable.ains(1114680622) with the last flag set. OnAccountEnter repeats
		// this check each time the editor is entered.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
		{
			journalWriter.PopulateLookUpWithFlags(accountLookUp, string.Empty, true, false);
		}
		else
		{
			journalWriter.PopulateLookUpWithFlags(accountLookUp, StringTable.ains(1114680622), true, true);
		}
		accountLookUp.EditValue = string.Empty;
		CreateAllocationTable();
		// confirmedCheck is left checked after the reset, although it was cleared earlier in this
		// method.
		confirmedCheck.Checked = true;
		totalDiscountEdit.Enabled = false;
		totalPaidEdit.Enabled = false;
		ValueConverter.FormatRate(rateEdit);
		ValueConverter.FormatAmount(totalPaidEdit, true);
		ValueConverter.FormatAmount(totalDiscountEdit, true);
		ValueConverter.FormatAmountComponent(discountRepositoryItem);
		ValueConverter.FormatAmountComponent(paymentRepositoryItem);
		ValueConverter.FormatAmount(amountColumn);
		ValueConverter.FormatAmount(discountColumn);
		ValueConverter.FormatAmount(outstandingColumn);
		ValueConverter.FormatAmount(paymentColumn);
		ValueConverter.ApplyEditorLook(rateColumn);
		// The date editor gets ApplyEditorLook in New mode and ApplyButtonLook otherwise.
		if (editMode == ValueConverter.EditMode.New)
		{
			ValueConverter.ApplyEditorLook(entryDateEdit);
		}
		else
		{
			ValueConverter.ApplyButtonLook(entryDateEdit);
		}
		gridEdited = false;
	}

	/// <summary>
	/// Applies readOnly to the header editors and buttons, then overrides several of them by
	/// permission and mode. The total paid editor and the currency editor are locked in every case.
	/// </summary>
	private void SetReadOnly(bool readOnly)
	{
		// When HasAccess returns true for ChangeNumber, the number editor stays read-only whatever
		// readOnly is. The date editor below follows the same rule for ChangeDate.
		if (permissionChecker.HasAccess(StringTable.ains(1115370511), PermissionChecker.AccessLevel.ChangeNumber, true))
		{
			numberEdit.Properties.ReadOnly = true;
		}
		else
		{
			numberEdit.Properties.ReadOnly = readOnly;
		}
		if (permissionChecker.HasAccess(StringTable.ains(1115370511), PermissionChecker.AccessLevel.ChangeDate, true))
		{
			entryDateEdit.Properties.ReadOnly = true;
		}
		else
		{
			entryDateEdit.Properties.ReadOnly = readOnly;
		}
		customerLookUp.Properties.ReadOnly = readOnly;
		accountLookUp.Properties.ReadOnly = readOnly;
		rateEdit.Properties.ReadOnly = readOnly;
		totalPaidEdit.Properties.ReadOnly = true;
		notesEdit.Properties.ReadOnly = readOnly;
		removeRowButton.Enabled = !readOnly;
		customerSearchButton.Enabled = !readOnly;
		currencyEdit.Enabled = false;
		journalAccountButton.Enabled = !readOnly;
		// The journal account button is turned off whenever HasAccess returns true for the Open
		// level on StringTable.ains(1115366410).
		if (permissionChecker.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.Open, false))
		{
			journalAccountButton.Enabled = false;
		}
		else
		{
			journalAccountButton.Enabled = !readOnly;
		}
		// A saved entry keeps its party and payment type: both are locked in Edit and View.
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View)
		{
			customerLookUp.Properties.ReadOnly = true;
			customerSearchButton.Enabled = false;
			paymentTypeCombo.Enabled = false;
		}
		// Bulk allocation and the per-row pay-all link are offered only while a new entry is being
		// written.
		if (editMode == ValueConverter.EditMode.New)
		{
			allocateButton.Enabled = true;
			payAllColumn.Visible = true;
		}
		else
		{
			allocateButton.Enabled = false;
			payAllColumn.Visible = false;
		}
	}

	/// <summary>
	/// Turns View into Edit on the first change and reapplies the mode. In New, Edit and Idle it
	/// does nothing, so change events raised while loading or resetting leave those modes alone.
	/// </summary>
	private void MarkEdited()
	{
		if (editMode == ValueConverter.EditMode.View)
		{
			editMode = ValueConverter.EditMode.Edit;
			ApplyEditMode();
		}
	}

	/// <summary>
	/// Reloads every open form whose Name matches StringTable.ains(1115370548), so those lists show
	/// the saved or deleted entry.
	/// </summary>
	private void RefreshTransactionLists()
	{
		for (int i = 0; i < Application.OpenForms.Count; i++)
		{
			Form form = Application.OpenForms[i];
			if (form.Name.Equals(StringTable.ains(1115370548)))
			{
				((TransactionListForm)form).LoadList();
			}
		}
	}

	/// <summary>
	/// Takes the next number from numberStore. documentNumber then equals the new number, so the
	/// later numberStore.BuildUpdateCommand in SaveEntry is skipped for it.
	/// </summary>
	private void LoadNextNumber()
	{
		numberEdit.Text = numberStore.ReadValue();
		documentNumber = numberEdit.Text;
	}

	/// <summary>
	/// Puts the fixed text StringTable.ains(1114699045) into both the editor and documentNumber.
	/// SaveEntry replaces it with a stored number only when the upper-cased editor text equals
	/// StringTable.ains(1114698587).
	/// </summary>
	private void SetAutoNumber()
	{
		numberEdit.Text = StringTable.ains(1114699045);
		documentNumber = numberEdit.Text;
	}

	/// <summary>
	/// Sums payment, discount and outstanding over all grid rows. For example, rows paying 100 and
	/// 50 with discounts 5 and 0 give a total paid of 150 and a total discount of 5.
	/// </summary>
	private void RecalculateTotals()
	{
		DataTable dataTable = (DataTable)allocationGrid.DataSource;
		string text = string.Empty;
		decimal totalPaid = default(decimal);
		decimal totalDiscount = default(decimal);
		decimal outstanding = default(decimal);
		// With no grid source the totals and totalOutstanding keep their previous values, and
		// MarkEdited is not called.
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow row in dataTable.Rows)
		{
			ValueConverter.ToText(row[StringTable.ains(1114682231)]);
			text = ValueConverter.ToText(row[StringTable.ains(1114681173)]);
			appData.GetExchangeRate(text);
			totalPaid += ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
			totalDiscount += ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
			outstanding += ValueConverter.ToDecimal(row[StringTable.ains(1115367298)]);
		}
		// Outstanding goes only into the field used by DispatchAction, not into an editor.
		totalOutstanding = outstanding;
		totalPaidEdit.EditValue = totalPaid;
		totalDiscountEdit.EditValue = totalDiscount;
		// Any recalculation counts as an edit, so recalculating while in View switches the form to
		// Edit.
		MarkEdited();
	}

	/// <summary>
	/// Validates the header and grid, then builds one writer batch: an insert in New mode, or an
	/// update with per-row delete, update and insert in Edit mode. Nothing reaches the database
	/// until writer.Execute.
	/// </summary>
	private void SaveEntry()
	{
		// In New mode authorizationNote keeps whatever OnNewClick's Add check left in it.
		if (editMode == ValueConverter.EditMode.Edit && !permissionChecker.CheckPermission(StringTable.ains(1115370511), PermissionChecker.AccessLevel.Edit, true, out authorizationNote))
		{
			return;
		}
		AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
		// Stops silently when AccessChecker4 reports the module closed for this owner code.
		if (!accessChecker.IsModuleOpen(headerTable, StringTable.ains(1114684745), StringTable.ains(1114687429), ownerCode))
		{
			return;
		}
		RecordWriter3 writer;
		string text = string.Empty;
		string errorText = string.Empty;
		string paymentType = Convert.ToString(paymentTypeCombo.Text);
		string number = numberEdit.Text.Trim();
		// The date check runs before the field checks and returns without a message from this
		// method.
		if (!UiHelper.ValidateStartDate(entryDateEdit.DateTime, true, out errorText))
		{
			return;
		}
		// The else-if chain stops at the first failing field: number, date, party, account value,
		// account text, then grid rows. Each failure shows a message and moves focus.
		if (numberEdit.Text.Trim().Equals(string.Empty))
		{
			text = StringTable.ains(1114699216);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			numberEdit.Focus();
			// Puts the trimmed number back into the editor after focusing it.
			numberEdit.EditValue = number;
		}
		else if (entryDateEdit.EditValue == null)
		{
			text = StringTable.ains(1114699253);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			entryDateEdit.Focus();
		}
		else if (customerLookUp.Text.Trim().Equals(string.Empty))
		{
			text = StringTable.ains(1115366436);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			customerLookUp.Focus();
		}
		else if (accountLookUp.EditValue.ToString().Equals(string.Empty))
		{
			text = StringTable.ains(1114645526);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			accountLookUp.Focus();
		}
		else if (accountLookUp.Text.Trim().Equals(string.Empty))
		{
			text = StringTable.ains(1114698445);
			MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			currencyEdit.Focus();
		}
		else
		{
			// A null grid source and an empty table both get the same message,
			// StringTable.ains(1115366635).
			DataTable dataTable = (DataTable)allocationGrid.DataSource;
			if (dataTable == null)
			{
				text = StringTable.ains(1115366635);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (dataTable.Rows.Count == 0)
			{
				text = StringTable.ains(1115366635);
				MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				// A total of zero or less needs confirmation. The dialog defaults to No, and No
				// stops the save.
				if (Convert.ToDecimal(totalPaidEdit.EditValue) <= 0)
				{
					text = StringTable.ains(1115366531);
					if (MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return;
					}
				}
				// The credit check runs only when amounts changed and the payment type text equals
				// StringTable.ains(1115077510). It receives the change in total: an entry loaded
				// at 200 and now at 350 passes 150. In New mode originalTotal is 0, so the whole
				// total is passed.
				if (amountsChanged.Equals(true) && paymentTypeCombo.Text.Equals(StringTable.ains(1115077510)) && !priceCalculator.CheckCreditDifference(customerLookUp.EditValue.ToString(), Convert.ToDecimal(totalPaidEdit.EditValue) - originalTotal, branchEdit.EditValue.ToString(), true))
				{
					return;
				}
				DateTime dateTime = DateTime.Now;
				int num = 0;
				decimal paid = default(decimal);
				decimal discount = default(decimal);
				string invoiceNumber = string.Empty;
				string accountCode = string.Empty;
				ValueConverter.SetProgress(10);
				if (editMode == ValueConverter.EditMode.New)
				{
					// The stored number is taken only at save time, when the editor still holds
					// the text matching StringTable.ains(1114698587).
					if (numberEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
					{
						LoadNextNumber();
						number = numberEdit.Text.Trim();
					}
					// A number already present in either the live or the archive header table is
					// refused. RecordExists returning 1 means found.
					if (queryRunner.RecordExists(headerTable, StringTable.ains(1114679816), number) == 1)
					{
						text = string.Format(StringTable.ains(1114698582), number);
						MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						numberEdit.Focus();
					}
					else if (queryRunner.RecordExists(archiveHeaderTable, StringTable.ains(1114679816), number) == 1)
					{
						text = string.Format(StringTable.ains(1114698582), number);
						MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						numberEdit.Focus();
					}
					else
					{
						// With an editable date, the editor's day is combined with the current
						// hour, minute and second. With a read-only date, the database time from
						// priceCalculator is used instead.
						if (!entryDateEdit.Properties.ReadOnly)
						{
							dateTime = new DateTime(entryDateEdit.DateTime.Year, entryDateEdit.DateTime.Month, entryDateEdit.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
						}
						else
						{
							dateTime = priceCalculator.GetDatabaseTime();
						}
						// Header insert. The party, account and currency come from the editors,
						// the total fields from the computed total editors, and journalAccount
						// from the field set by ResetForm or OnJournalAccountClick.
						writer = new RecordWriter3();
						writer.Begin(RecordWriter3.BatchAction.Insert, headerTable);
						writer.SetValue(StringTable.ains(1114679816), number);
						writer.SetValue(StringTable.ains(1114698511), branchEdit.EditValue);
						writer.SetValue(StringTable.ains(1114686090), dateTime);
						writer.SetValue(StringTable.ains(1114682231), ownerCode);
						writer.SetValue(StringTable.ains(1114698741), customerLookUp.EditValue);
						writer.SetValue(StringTable.ains(1114681173), currencyEdit.EditValue);
						writer.SetValue(StringTable.ains(1114698528), rateEdit.EditValue);
						writer.SetValue(StringTable.ains(1115366776), totalPaidEdit.EditValue);
						writer.SetValue(StringTable.ains(1115366761), accountLookUp.EditValue);
						writer.SetValue(StringTable.ains(1114915893), totalDiscountEdit.EditValue);
						writer.SetValue(StringTable.ains(1114915862), journalAccount);
						// The payment type is stored as the code from UiHelper.MapOptionCode, not
						// as the combo text. LoadEntry maps it back with MapOptionLabel.
						writer.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(paymentTypeCombo.EditValue.ToString()));
						writer.SetValue(StringTable.ains(1114752562), referenceEdit.Text);
						writer.SetValue(StringTable.ains(1114686122), notesEdit.EditValue.ToString());
						writer.SetValue(StringTable.ains(1114698696), userEdit.EditValue);
						writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
						writer.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
						writer.SetValue(StringTable.ains(1114916057), confirmedCheck.Checked);
						if (!string.IsNullOrEmpty(authorizationNote))
						{
							writer.SetValue(StringTable.ains(1114698643), authorizationNote);
						}
						writer.EndCommand();
						ValueConverter.SetProgress(20);
						// num2 is passed by ref to every WriteAccrualLinesA call and then to
						// WriteAccrualLinesB, so whatever those methods advance carries over from
						// row to row.
						int num2 = 0;
						foreach (DataRow row in dataTable.Rows)
						{
							paid = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
							discount = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
							invoiceNumber = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
							accountCode = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
							// The detail key is the entry number followed by the grid row id.
							string value = number + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
							// Rows with neither payment nor discount above zero are skipped
							// completely: no detail row, no journal lines, no report total and no
							// progress step.
							if (paid > 0 || discount > 0)
							{
								writer.Begin(RecordWriter3.BatchAction.Insert, detailTable);
								writer.SetValue(StringTable.ains(1114679833), value);
								writer.SetValue(StringTable.ains(1114679816), number);
								writer.SetValue(StringTable.ains(1115326810), invoiceNumber);
								writer.SetValue(StringTable.ains(1114682231), accountCode);
								writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
								writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(row[StringTable.ains(1115367316)]));
								writer.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(row[StringTable.ains(1114914940)]));
								writer.SetValue(StringTable.ains(1114914924), discount);
								writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(row[StringTable.ains(1115367298)]));
								writer.SetValue(StringTable.ains(1114914846), paid);
								writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
								writer.EndCommand();
								string lineAccount = ValueConverter.ToText(row[StringTable.ains(1114654508)]);
								string text3 = StringTable.ains(1114918473) + invoiceNumber + StringTable.ains(1114670877) + notesEdit.Text;
								// One set of journal lines per paid row. The line account comes
								// from the grid row, and the description is built from the invoice
								// number and the notes.
								journalWriter.WriteAccrualLinesA(number, dateTime, lineAccount, discount, paid, text3, Convert.ToString(branchEdit.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), paymentType, ref writer, ref num2);
								// The report totals receive the row's positive discount and
								// payment. DeleteEntry and the Edit path post the negatives to
								// undo them.
								reportService.WriteTotalReport(invoiceNumber, accountCode, discount, paid, ref writer);
								num++;
								ValueConverter.UpdateProgress(dataTable.Rows.Count, num, 20, 80);
							}
						}
						// Called once after the rows, with the header account, journalAccount and
						// both totals.
						journalWriter.WriteAccrualLinesB(number, dateTime, accountLookUp.EditValue.ToString(), journalAccount, Convert.ToDecimal(totalPaidEdit.EditValue), Convert.ToDecimal(totalDiscountEdit.EditValue), notesEdit.Text, Convert.ToString(branchEdit.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), paymentType, ref writer, ref num2);
						// When the saved number differs from documentNumber, numberStore gets an
						// update command in the same batch.
						if (!documentNumber.Equals(number))
						{
							numberStore.BuildUpdateCommand(documentNumber, number, ref writer);
						}
						// A payment entry is posted only when amounts changed, the type text
						// equals StringTable.ains(1115077510) and the total is not zero.
						if (amountsChanged.Equals(true))
						{
							if (paymentTypeCombo.Text.Equals(StringTable.ains(1115077510)) && Convert.ToDecimal(totalPaidEdit.EditValue) != 0)
							{
								priceCalculator.PostPaymentEntry(number, accountLookUp.EditValue.ToString(), dateTime, ownerCode, Convert.ToDecimal(totalPaidEdit.EditValue), customerLookUp.EditValue.ToString(), branchEdit.EditValue.ToString(), StringTable.ains(1115370718), ref writer);
							}
						}
						// Nothing is written until this commit. A result of 0 means success. After
						// a failure, no state is reset, and a result of -2 leaves the form in Edit
						// mode.
						int num3 = writer.Execute(out errorText);
						writer = null;
						// On success the audit record is written, state is reset to the saved
						// number and the entry is reloaded. The message appends any year warning
						// for the entry date.
						if (num3 == 0)
						{
							NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Payment, ownerCode, StringTable.ains(1115370699), string.Empty, number, NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationNote);
							documentNumber = number;
							amountsChanged = false;
							// LoadEntry also clears amountsChanged through LoadAllocations and
							// sets View. The explicit View and ApplyEditMode below still run if no
							// row comes back.
							LoadEntry(number);
							text = string.Format(StringTable.ains(1114697822), number);
							string text4 = appData.BuildYearWarning(dateTime);
							if (text4 != string.Empty)
							{
								text += text4;
							}
							MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							editMode = ValueConverter.EditMode.View;
							ApplyEditMode();
							RefreshTransactionLists();
							ValueConverter.ShowStatus(UiHelper.LocalizedText19);
							ValueConverter.SetProgress(100);
						}
						else
						{
							if (num3 == -2)
							{
								editMode = ValueConverter.EditMode.Edit;
							}
							text = string.Format(StringTable.ains(1115366870), number);
							ErrorReporter.Show(text, errorText);
						}
					}
				}
				else if (editMode == ValueConverter.EditMode.Edit)
				{
					// A saved entry cannot take the auto-number text back as its number.
					if (numberEdit.Text.Trim().ToUpper() == StringTable.ains(1114698587))
					{
						text = string.Format(StringTable.ains(1114697783), number);
						MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						numberEdit.Focus();
					}
					else
					{
						// If the header under documentNumber is gone, the form drops to Idle
						// instead of saving.
						if (queryRunner.RecordExists(headerTable, StringTable.ains(1114679816), documentNumber) == 0)
						{
							text = string.Format(StringTable.ains(1114697974), documentNumber);
							MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							editMode = ValueConverter.EditMode.Idle;
							ApplyEditMode();
						}
						else
						{
							// The duplicate check for a renumber runs only when the number
							// changed. It returns straight away, unlike the New path, which falls
							// out of the else-if chain.
							if (!number.Equals(documentNumber))
							{
								if (queryRunner.RecordExists(headerTable, StringTable.ains(1114679816), number) == 1)
								{
									text = string.Format(StringTable.ains(1114698582), number);
									MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									numberEdit.Focus();
									return;
								}
								if (queryRunner.RecordExists(archiveHeaderTable, StringTable.ains(1114679816), number) == 1)
								{
									text = string.Format(StringTable.ains(1114698582), number);
									MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									numberEdit.Focus();
									return;
								}
							}
							// For payment type StringTable.ains(1114679437), a confirmed entry
							// cannot change its total. For example, loaded at 200 and now 250 is
							// refused.
							if (paymentType.Equals(StringTable.ains(1114679437)) && confirmedCheck.Checked && originalTotal != Convert.ToDecimal(totalPaidEdit.EditValue))
							{
								text = StringTable.ains(1115366882);
								MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else
							{
								// Edit keeps the full date and time from the editor. New replaces
								// the time with the current time.
								dateTime = new DateTime(entryDateEdit.DateTime.Year, entryDateEdit.DateTime.Month, entryDateEdit.DateTime.Day, entryDateEdit.DateTime.Hour, entryDateEdit.DateTime.Minute, entryDateEdit.DateTime.Second);
								writer = new RecordWriter3();
								// The header is updated by its old number, matched through
								// AddWhere below, while the number field gets the new value, so a
								// renumber updates the row in place.
								writer.Begin(RecordWriter3.BatchAction.Update, headerTable);
								writer.SetValue(StringTable.ains(1114679816), number);
								writer.SetValue(StringTable.ains(1114698511), branchEdit.EditValue);
								writer.SetValue(StringTable.ains(1114686090), dateTime);
								writer.SetValue(StringTable.ains(1114682231), ownerCode);
								writer.SetValue(StringTable.ains(1114698741), customerLookUp.EditValue);
								writer.SetValue(StringTable.ains(1114681173), currencyEdit.EditValue);
								writer.SetValue(StringTable.ains(1114698528), rateEdit.EditValue);
								writer.SetValue(StringTable.ains(1115366776), totalPaidEdit.EditValue);
								writer.SetValue(StringTable.ains(1115366761), accountLookUp.EditValue);
								writer.SetValue(StringTable.ains(1114915893), totalDiscountEdit.EditValue);
								writer.SetValue(StringTable.ains(1114915862), journalAccount);
								writer.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(paymentTypeCombo.EditValue.ToString()));
								writer.SetValue(StringTable.ains(1114752562), referenceEdit.Text);
								writer.SetValue(StringTable.ains(1114686122), notesEdit.EditValue.ToString());
								writer.SetValue(StringTable.ains(1114698111), userEdit.EditValue);
								writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
								writer.SetValue(StringTable.ains(1114916057), confirmedCheck.Checked);
								if (!string.IsNullOrEmpty(authorizationNote))
								{
									writer.SetValue(StringTable.ains(1114698643), authorizationNote);
								}
								writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNumber, string.Empty);
								writer.EndCommand();
								ValueConverter.SetProgress(20);
								// Reads the stored detail rows under the old number. A failed
								// query returns here, and the writer is dropped before Execute, so
								// nothing is saved.
								queryRunner.SetSql(StringTable.ains(1114673202) + detailTable + StringTable.ains(1114642255));
								queryRunner.AddParameter(StringTable.ains(1114698231), documentNumber);
								DataTable existing = null;
								if (queryRunner.Query(detailTable, ref existing, true) > 0)
								{
									return;
								}
								if (existing != null)
								{
									// Each stored row whose id is no longer in the grid is
									// deleted, and its report totals are reversed. A stored row
									// that paid 300 with discount 20 posts -300 and -20.
									foreach (DataRow row2 in existing.Rows)
									{
										string rowId = ValueConverter.ToText(row2[StringTable.ains(1114679833)]);
										if (ValueConverter.FindRowIndex(dataTable, StringTable.ains(1114679833), rowId) == -1)
										{
											writer.Begin(RecordWriter3.BatchAction.Delete, detailTable);
											writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), rowId, string.Empty);
											writer.EndCommand();
											paid = ValueConverter.ToDecimal(row2[StringTable.ains(1114914846)]);
											discount = ValueConverter.ToDecimal(row2[StringTable.ains(1114914924)]);
											invoiceNumber = ValueConverter.ToText(row2[StringTable.ains(1115326810)]);
											accountCode = ValueConverter.ToText(row2[StringTable.ains(1114682231)]);
											reportService.WriteTotalReport(invoiceNumber, accountCode, discount * decimal.MinusOne, paid * decimal.MinusOne, ref writer);
											num++;
											ValueConverter.UpdateProgress(dataTable.Rows.Count, num, 20, 20);
										}
									}
								}
								// A renumbered receipt moves its remaining stored lines to the new number.
								if (!number.Equals(documentNumber))
								{
									writer.Begin(RecordWriter3.BatchAction.Update, detailTable);
									writer.SetValue(StringTable.ains(1114679816), number);
									writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), documentNumber, string.Empty);
									writer.EndCommand();
								}
								// Queues the same journalWriter.WriteHeader call that DeleteEntry
								// makes for the old number, before the journal lines are rebuilt
								// below.
								journalWriter.WriteHeader(documentNumber, ref writer);
								num = 0;
								int num5 = 0;
								// The grid rows are rewritten only when the stored-row query
								// returned a table. Otherwise only the summary line and later
								// steps are queued.
								if (existing != null)
								{
									foreach (DataRow row3 in dataTable.Rows)
									{
										string rowKey = ValueConverter.ToText(row3[StringTable.ains(1114679833)]);
										// Rows with status StringTable.ains(1114642200) are
										// updated by row id. Their journal lines are rebuilt from
										// the new values, while the report receives only the
										// difference from the stored row.
										if (ValueConverter.ToText(row3[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200)))
										{
											writer.Begin(RecordWriter3.BatchAction.Update, detailTable);
											writer.SetValue(StringTable.ains(1114679833), ValueConverter.ToText(row3[StringTable.ains(1114679833)]));
											writer.SetValue(StringTable.ains(1114679816), number);
											writer.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(row3[StringTable.ains(1115326810)]));
											writer.SetValue(StringTable.ains(1114682231), ValueConverter.ToText(row3[StringTable.ains(1114682231)]));
											writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row3[StringTable.ains(1114681173)]));
											writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(row3[StringTable.ains(1115367316)]));
											writer.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(row3[StringTable.ains(1114914940)]));
											writer.SetValue(StringTable.ains(1114914924), ValueConverter.ToDecimal(row3[StringTable.ains(1114914924)]));
											writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(row3[StringTable.ains(1115367298)]));
											writer.SetValue(StringTable.ains(1114914846), ValueConverter.ToDecimal(row3[StringTable.ains(1114914846)]));
											writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
											writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), rowKey, string.Empty);
											writer.EndCommand();
											DataRow previous = ValueConverter.FindRow(existing, StringTable.ains(1114679833), rowKey);
											decimal previousPaid = ValueConverter.ToDecimal(previous[StringTable.ains(1114914846)]);
											decimal previousDiscount = ValueConverter.ToDecimal(previous[StringTable.ains(1114914924)]);
											invoiceNumber = ValueConverter.ToText(previous[StringTable.ains(1115326810)]);
											accountCode = ValueConverter.ToText(previous[StringTable.ains(1114682231)]);
											paid = ValueConverter.ToDecimal(row3[StringTable.ains(1114914846)]);
											discount = ValueConverter.ToDecimal(row3[StringTable.ains(1114914924)]);
											string lineAccount = ValueConverter.ToText(row3[StringTable.ains(1114654508)]);
											string text3 = StringTable.ains(1114918473) + invoiceNumber + StringTable.ains(1114670877) + notesEdit.Text;
											journalWriter.WriteAccrualLinesA(number, dateTime, lineAccount, discount, paid, text3, Convert.ToString(branchEdit.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), paymentType, ref writer, ref num5);
											// Report deltas: a payment moving from 100 to 160
											// posts +60, and a discount moving from 10 to 0 posts
											// -10.
											paid = ValueConverter.ToDecimal(row3[StringTable.ains(1114914846)]) - previousPaid;
											discount = ValueConverter.ToDecimal(row3[StringTable.ains(1114914924)]) - previousDiscount;
											reportService.WriteTotalReport(invoiceNumber, accountCode, discount, paid, ref writer);
										}
										else if (ValueConverter.ToText(row3[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196)))
										{
											paid = ValueConverter.ToDecimal(row3[StringTable.ains(1114914846)]);
											discount = ValueConverter.ToDecimal(row3[StringTable.ains(1114914924)]);
											invoiceNumber = ValueConverter.ToText(row3[StringTable.ains(1115326810)]);
											accountCode = ValueConverter.ToText(row3[StringTable.ains(1114682231)]);
											string value2 = number + ValueConverter.ToText(row3[StringTable.ains(1114679833)]);
											// Rows with status StringTable.ains(1114642196) are
											// inserted only when their payment is above zero; a
											// discount alone does not qualify, unlike in the New
											// path.
											if (paid > 0)
											{
												writer.Begin(RecordWriter3.BatchAction.Insert, detailTable);
												writer.SetValue(StringTable.ains(1114679833), value2);
												writer.SetValue(StringTable.ains(1114679816), number);
												writer.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(row3[StringTable.ains(1115326810)]));
												writer.SetValue(StringTable.ains(1114682231), ValueConverter.ToText(row3[StringTable.ains(1114682231)]));
												writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row3[StringTable.ains(1114681173)]));
												writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(row3[StringTable.ains(1115367316)]));
												writer.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(row3[StringTable.ains(1114914940)]));
												writer.SetValue(StringTable.ains(1114914924), ValueConverter.ToDecimal(row3[StringTable.ains(1114914924)]));
												writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(row3[StringTable.ains(1115367298)]));
												writer.SetValue(StringTable.ains(1114914846), ValueConverter.ToDecimal(row3[StringTable.ains(1114914846)]));
												writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
												writer.EndCommand();
												string lineAccount = ValueConverter.ToText(row3[StringTable.ains(1114654508)]);
												string text3 = StringTable.ains(1114918473) + invoiceNumber + StringTable.ains(1114670877) + notesEdit.Text;
												journalWriter.WriteAccrualLinesA(number, dateTime, lineAccount, discount, paid, text3, Convert.ToString(branchEdit.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), paymentType, ref writer, ref num5);
												reportService.WriteTotalReport(invoiceNumber, accountCode, discount, paid, ref writer);
											}
										}
										else
										{
											// Rows with any other status get no detail or report
											// write, but their journal lines are still rebuilt
											// from the grid values, so every grid row appears in
											// the new journal.
											paid = ValueConverter.ToDecimal(row3[StringTable.ains(1114914846)]);
											discount = ValueConverter.ToDecimal(row3[StringTable.ains(1114914924)]);
											invoiceNumber = ValueConverter.ToText(row3[StringTable.ains(1115326810)]);
											string lineAccount = ValueConverter.ToText(row3[StringTable.ains(1114654508)]);
											string text3 = StringTable.ains(1114918473) + invoiceNumber + StringTable.ains(1114670877) + notesEdit.Text;
											journalWriter.WriteAccrualLinesA(number, dateTime, lineAccount, discount, paid, text3, Convert.ToString(branchEdit.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), paymentType, ref writer, ref num5);
										}
										num++;
										ValueConverter.UpdateProgress(dataTable.Rows.Count, num, 20, 80);
									}
								}
								// Summary journal line, written with the same num5 counter that
								// the per-row lines advanced.
								journalWriter.WriteAccrualLinesB(number, dateTime, accountLookUp.EditValue.ToString(), journalAccount, Convert.ToDecimal(totalPaidEdit.EditValue), Convert.ToDecimal(totalDiscountEdit.EditValue), notesEdit.Text, Convert.ToString(branchEdit.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), paymentType, ref writer, ref num5);
								// Confirmed entries of payment type StringTable.ains(1114679437)
								// also repost the lines read by PostConfirmedEntries for the old
								// number.
								if (paymentType.Equals(StringTable.ains(1114679437)) && confirmedCheck.Checked)
								{
									PostConfirmedEntries(number, documentNumber, notesEdit.Text, ref writer);
								}
								existing = null;
								if (!documentNumber.Equals(number))
								{
									numberStore.BuildUpdateCommand(documentNumber, number, ref writer);
								}
								// When amounts changed, the old payment entries under the old
								// number are removed and, if the type and total qualify, reposted
								// under the new number.
								if (amountsChanged.Equals(true))
								{
									priceCalculator.RemovePaymentEntries(documentNumber, ownerCode, ref writer);
									if (paymentTypeCombo.Text.Equals(StringTable.ains(1115077510)) && Convert.ToDecimal(totalPaidEdit.EditValue) != 0)
									{
										priceCalculator.PostPaymentEntry(number, accountLookUp.EditValue.ToString(), dateTime, ownerCode, Convert.ToDecimal(totalPaidEdit.EditValue), customerLookUp.EditValue.ToString(), branchEdit.EditValue.ToString(), StringTable.ains(1115370718), ref writer);
									}
								}
								// Commits the whole update batch. On a non-zero result the form
								// keeps its mode and values, so the user can correct them and save
								// again.
								int num7 = writer.Execute(out errorText);
								writer = null;
								if (num7 == 0)
								{
									NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Payment, ownerCode, StringTable.ains(1115370653), string.Empty, number, NoOpHelper.AuditSource.Update, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationNote);
									documentNumber = number;
									amountsChanged = false;
									LoadEntry(number);
									text = string.Format(StringTable.ains(1114697822), number);
									string text4 = appData.BuildYearWarning(dateTime);
									if (text4 != string.Empty)
									{
										text += text4;
									}
									MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									editMode = ValueConverter.EditMode.View;
									ApplyEditMode();
									RefreshTransactionLists();
									ValueConverter.ShowStatus(UiHelper.LocalizedText19);
									ValueConverter.SetProgress(100);
								}
								else
								{
									text = string.Format(StringTable.ains(1115366870), number);
									ErrorReporter.Show(text, errorText);
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Reads the rows returned by the query StringTable.ains(1115370669) for originalNumber and
	/// queues journal lines for them on the writer it is given. A failed query or a null table
	/// queues nothing. The counter starts at 0 here, separate from the caller's.
	/// </summary>
	private void PostConfirmedEntries(string number, string originalNumber, string notes, ref RecordWriter3 writer)
	{
		queryRunner.SetSql(StringTable.ains(1115370669));
		queryRunner.AddParameter(StringTable.ains(1114735336), originalNumber);
		DataTable val = null;
		if (queryRunner.Query(detailTable, ref val, true) > 0)
		{
			return;
		}
		if (val == null)
		{
			return;
		}
		DateTime entryDate = entryDateEdit.DateTime;
		decimal total = default(decimal);
		string branch = string.Empty;
		string entryType = string.Empty;
		string contraAccount = string.Empty;
		int counter = 0;
		// The contra account, type, total, branch and date are overwritten on each row, so the
		// summary line after the loop uses the values from the last row.
		foreach (DataRow row in val.Rows)
		{
			string entryName = ValueConverter.ToText(row[StringTable.ains(1114915258)]);
			string lineAccount = ValueConverter.ToText(row[StringTable.ains(1114654508)]);
			string lineId = ValueConverter.ToText(row[StringTable.ains(1114915965)]);
			decimal lineAmount = ValueConverter.ToDecimal(row[StringTable.ains(1114955630)]);
			ValueConverter.ToText(row[StringTable.ains(1114680024)]);
			contraAccount = ValueConverter.ToText(row[StringTable.ains(1114915942)]);
			entryType = ValueConverter.ToText(row[StringTable.ains(1115366309)]);
			total = ValueConverter.ToDecimal(row[StringTable.ains(1114915844)]);
			branch = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
			entryDate = ValueConverter.ToDateTime(row[StringTable.ains(1115365459)], entryDateEdit.DateTime);
			string description = StringTable.ains(1114918473) + entryName + StringTable.ains(1114670877) + notes;
			// Only rows whose type equals StringTable.ains(1115017954), the same key ResetForm
			// passes to FillByCategory, get a line, each with zero discount.
			if (entryType.Equals(StringTable.ains(1115017954)))
			{
				journalWriter.WriteAccrualLinesA(number, entryDate, lineAccount, 0m, lineAmount, description, branch, JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), lineId, ref writer, ref counter);
			}
		}
		// The single summary line depends on the last row's type. An empty result leaves entryType
		// empty, so no line is written.
		if (entryType.Equals(StringTable.ains(1115017954)))
		{
			journalWriter.WriteAccrualLinesB(number, entryDate, contraAccount, string.Empty, total, 0m, notes, branch, JournalWriter3.SettingKeyFour, StringTable.ains(1114674946), string.Empty, ref writer, ref counter);
		}
	}

	/// <summary>
	/// Loads the header by number from the first returned row. On query failure or no rows, nothing
	/// changes, including the mode.
	/// </summary>
	private void LoadEntry(string number)
	{
		queryRunner.SetSql(StringTable.ains(1115370207));
		queryRunner.AddParameter(StringTable.ains(1114698231), number);
		DataTable val = null;
		if (queryRunner.Query(detailTable, ref val, true) <= 0)
		{
			if (val != null && val.Rows.Count > 0)
			{
				numberEdit.EditValue = ValueConverter.ToText(val.Rows[0][StringTable.ains(1114679816)]);
				branchEdit.EditValue = ValueConverter.ToText(val.Rows[0][StringTable.ains(1114698511)]);
				entryDateEdit.EditValue = ValueConverter.FromDbNull(val.Rows[0][StringTable.ains(1114686090)]);
				customerLookUp.EditValue = ValueConverter.ToText(val.Rows[0][StringTable.ains(1114698741)]);
				totalPaidEdit.EditValue = ValueConverter.ToDecimal(val.Rows[0][StringTable.ains(1115366776)]);
				originalTotal = ValueConverter.ToDecimal(val.Rows[0][StringTable.ains(1115366776)]);
				// The payment type is set before the account, reference and confirmed editors
				// because its change handler ApplyPaymentType can overwrite those three.
				paymentTypeCombo.EditValue = UiHelper.MapOptionLabel(ValueConverter.ToText(val.Rows[0][StringTable.ains(1115366681)]));
				accountLookUp.EditValue = ValueConverter.ToText(val.Rows[0][StringTable.ains(1115366761)]);
				// The saved currency and rate follow the account, whose change event sets the current ones.
				currencyEdit.EditValue = ValueConverter.ToText(val.Rows[0][StringTable.ains(1114681173)]);
				rateEdit.EditValue = ValueConverter.ToDecimal(val.Rows[0][StringTable.ains(1114698528)]);
				referenceEdit.EditValue = ValueConverter.ToText(val.Rows[0][StringTable.ains(1114752562)]);
				notesEdit.EditValue = ValueConverter.ToText(val.Rows[0][StringTable.ains(1114686122)]);
				confirmedCheck.Checked = ValueConverter.ToBool(val.Rows[0][StringTable.ains(1114916057)]);
				documentNumber = number;
				// LoadAllocations runs after the editor assignments, so its table replaces the one
				// that OnCustomerChanged may have loaded, and its reset of amountsChanged
				// overrides the one set by OnAccountChanged.
				LoadAllocations(number, false);
				editMode = ValueConverter.EditMode.View;
				ApplyEditMode();
				OnSelectionChanged(null, null);
			}
		}
	}

	/// <summary>
	/// Builds the detail query from four text parts and fills a fresh allocationTable with the
	/// stored rows, then recalculates the totals. A failed query leaves the current table and grid
	/// untouched.
	/// </summary>
	private void LoadAllocations(string number, bool markModified)
	{
		string text = string.Empty;
		text = StringTable.ains(1115370123);
		text += StringTable.ains(1115370240);
		text += StringTable.ains(1115370377);
		text += StringTable.ains(1115369579);
		queryRunner.SetSql(text);
		queryRunner.AddParameter(StringTable.ains(1114698231), number);
		DataTable val = null;
		if (queryRunner.Query(detailTable, ref val, true) > 0)
		{
			return;
		}
		CreateAllocationTable();
		if (val != null)
		{
			int count = val.Rows.Count;
			for (int i = 0; i < count; i++)
			{
				DataRow val2 = allocationTable.NewRow();
				val2[StringTable.ains(1114679833)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114679833)]);
				// With markModified true, rows get status StringTable.ains(1114642200) and a zero
				// payment. With false they keep status StringTable.ains(1114641560) and their
				// stored payment. LoadEntry passes false.
				if (markModified.Equals(true))
				{
					val2[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
				}
				else
				{
					val2[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				}
				val2[StringTable.ains(1115326810)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1115326810)]);
				val2[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(val.Rows[i][StringTable.ains(1114686090)]);
				val2[StringTable.ains(1115367395)] = ValueConverter.FromDbNull(val.Rows[i][StringTable.ains(1115367395)]);
				val2[StringTable.ains(1114682231)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114682231)]);
				val2[StringTable.ains(1114681173)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114681173)]);
				val2[StringTable.ains(1115367316)] = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1115367316)]);
				val2[StringTable.ains(1114914940)] = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1114914940)]);
				val2[StringTable.ains(1114914924)] = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1114914924)]);
				val2[StringTable.ains(1115367298)] = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1115367298)]);
				if (markModified.Equals(true))
				{
					val2[StringTable.ains(1114914846)] = 0;
				}
				else
				{
					val2[StringTable.ains(1114914846)] = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1114914846)]);
				}
				val2[StringTable.ains(1114654508)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114654508)]);
				allocationTable.Rows.Add(val2);
			}
		}
		allocationGrid.DataSource = allocationTable;
		// amountsChanged is cleared after RecalculateTotals, so loading stored rows alone does not
		// count as an amount change.
		RecalculateTotals();
		amountsChanged = false;
		val = null;
	}

	/// <summary>
	/// Replaces the grid with the open invoices for the party code. It needs allocationTable to
	/// exist, which ResetForm ensures through CreateAllocationTable. On query failure or a null
	/// table the grid is left empty.
	/// </summary>
	private void LoadOpenInvoices(string customerCode)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		rowCounter = 0;
		allocationTable.Rows.Clear();
		allocationGrid.DataSource = null;
		text += StringTable.ains(1115369822);
		queryRunner.SetSql(text);
		queryRunner.AddParameter(StringTable.ains(1114637786), customerCode);
		DataTable val = null;
		if (queryRunner.Query(StringTable.ains(1114912994), ref val, true) > 0)
		{
			return;
		}
		if (val == null)
		{
			return;
		}
		int count = val.Rows.Count;
		for (int i = 0; i < count; i++)
		{
			rowCounter++;
			text3 = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114679816)]);
			// The row id is StringTable.ains(1114678098), the branch text, the invoice number, the
			// same separator and rowCounter, so two rows for one invoice still get distinct ids.
			text2 = StringTable.ains(1114678098) + branchEdit.Text + text3 + StringTable.ains(1114678098) + rowCounter.ToString();
			decimal num = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1114914940)]);
			decimal num2 = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1114914924)]);
			decimal num3 = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1114914846)]);
			// The open amount is amount less discount less paid. Amount 1000, discount 50 and paid
			// 300 give 650, which becomes both the amount and the outstanding value. The row's
			// discount and payment start at 0.
			decimal num4 = num - num2 - num3;
			decimal num5 = ValueConverter.ToDecimal(val.Rows[i][StringTable.ains(1115367316)]);
			DataRow val2 = allocationTable.NewRow();
			val2[StringTable.ains(1114679833)] = text2;
			val2[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
			val2[StringTable.ains(1115326810)] = text3;
			val2[StringTable.ains(1114682231)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114682231)]);
			val2[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(val.Rows[i][StringTable.ains(1114686090)]);
			val2[StringTable.ains(1115367395)] = ValueConverter.FromDbNull(val.Rows[i][StringTable.ains(1115367395)]);
			val2[StringTable.ains(1114681173)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114681173)]);
			val2[StringTable.ains(1114654508)] = ValueConverter.ToText(val.Rows[i][StringTable.ains(1114654508)]);
			val2[StringTable.ains(1115367316)] = num5;
			val2[StringTable.ains(1114914940)] = num4;
			val2[StringTable.ains(1114914924)] = 0;
			val2[StringTable.ains(1115367298)] = num4;
			val2[StringTable.ains(1114914846)] = 0;
			allocationTable.Rows.Add(val2);
		}
		allocationGrid.DataSource = allocationTable;
		RecalculateTotals();
	}

	/// <summary>
	/// Spreads amount over the rows in grid order. Each row's open value is amount less discount:
	/// it is paid in full while enough remains, then the remainder is paid, then 0. Amount 500 over
	/// open values 300, 400 and 100 pays 300, 200 and 0.
	/// </summary>
	private void AllocateAmount(string customerCode, decimal amount)
	{
		rowCounter = 0;
		DataTable dataTable = (DataTable)allocationGrid.DataSource;
		decimal num = amount;
		int num2 = 0;
		if (dataTable != null)
		{
			int count = dataTable.Rows.Count;
			for (num2 = 0; num2 < count; num2++)
			{
				rowCounter++;
				decimal num3 = ValueConverter.ToDecimal(dataTable.Rows[num2][StringTable.ains(1114914940)]);
				decimal num4 = ValueConverter.ToDecimal(dataTable.Rows[num2][StringTable.ains(1114914924)]);
				decimal num6 = num3 - num4;
				DataRow val = dataTable.Rows[num2];
				val[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				// The remainder goes negative after a partial row, so every later row with a
				// larger open value gets 0.
				if (num6 > num)
				{
					if (num <= 0)
					{
						val[StringTable.ains(1114914846)] = 0;
					}
					else
					{
						val[StringTable.ains(1114914846)] = num;
					}
				}
				else
				{
					val[StringTable.ains(1114914846)] = num6;
				}
				num -= num6;
			}
			RecalculateTotals();
		}
	}

	/// <summary>
	/// Sets every row's payment to its amount less its discount, sets its status to
	/// StringTable.ains(1114641560), and recalculates. A null grid source does nothing.
	/// </summary>
	private void AllocateAll(string customerCode)
	{
		DataTable dataTable = (DataTable)allocationGrid.DataSource;
		int num = 0;
		decimal num2 = default(decimal);
		decimal num4 = default(decimal);
		rowCounter = 0;
		if (dataTable != null)
		{
			int count = dataTable.Rows.Count;
			for (num = 0; num < count; num++)
			{
				decimal num5 = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114914940)]);
				num2 = ValueConverter.ToDecimal(dataTable.Rows[num][StringTable.ains(1114914924)]);
				num4 = num5 - num2;
				DataRow val = dataTable.Rows[num];
				val[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
				val[StringTable.ains(1114914846)] = num4;
			}
			RecalculateTotals();
		}
	}

	/// <summary>
	/// The rate is editable only for a currency that is neither empty nor the local one.
	/// </summary>
	private void UpdateRateEnabled()
	{
		if (currencyEdit.Text.Equals(AppSettings.LocalCurrency))
		{
			rateEdit.Enabled = false;
		}
		else if (currencyEdit.Text.Equals(string.Empty))
		{
			rateEdit.Enabled = false;
		}
		else
		{
			rateEdit.Enabled = true;
		}
	}

	/// <summary>
	/// In New mode it only hands the number back to numberStore and goes Idle. In Edit or View it
	/// queues the journal, payment and report reversals and the detail and header deletes in one
	/// batch under documentNumber.
	/// </summary>
	private void DeleteEntry(bool confirm)
	{
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View)
		{
			if (!permissionChecker.CheckPermission(StringTable.ains(1115370511), PermissionChecker.AccessLevel.Delete, true, out authorizationNote))
			{
				return;
			}
		}
		string text = string.Empty;
		string text2 = documentNumber.Trim();
		string text3 = numberEdit.Text.Trim();
		if (confirm)
		{
			if (editMode == ValueConverter.EditMode.New)
			{
				text = string.Format(StringTable.ains(1115369465), text3);
			}
			else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View)
			{
				text = string.Format(StringTable.ains(1114827241), text3);
			}
			if (MessageBox.Show(text, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}
		ValueConverter.SetProgress(0);
		// Abandoning a new entry writes nothing to the header or detail tables.
		if (editMode == ValueConverter.EditMode.New)
		{
			ValueConverter.SetProgress(50);
			// A number still showing the auto-number text is not written back to numberStore.
			if (numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
			{
				numberStore.WriteValue(text3);
			}
			editMode = ValueConverter.EditMode.Idle;
			ApplyEditMode();
			ValueConverter.SetProgress(100);
			return;
		}
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View)
		{
			RecordWriter3 writer = new RecordWriter3();
			string text4 = string.Empty;
			// The reversals are queued first, and ReverseReportTotals can set the writer to null
			// on a failed query.
			journalWriter.WriteHeader(text2, ref writer);
			priceCalculator.RemovePaymentEntries(text2, ownerCode, ref writer);
			ReverseReportTotals(text2, ref writer);
			// A null writer means the stored-row query failed, so the delete stops with an empty
			// error text.
			if (writer == null)
			{
				text = string.Format(StringTable.ains(1115244322), text2);
				ErrorReporter.Show(text, text4);
				return;
			}
			ValueConverter.SetProgress(30);
			// Deletes use the loaded number, while numberStore receives the number shown in the
			// editor.
			writer.Begin(RecordWriter3.BatchAction.Delete, detailTable);
			writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), text2, string.Empty);
			writer.EndCommand();
			ValueConverter.SetProgress(60);
			writer.Begin(RecordWriter3.BatchAction.Delete, headerTable);
			writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), text2, string.Empty);
			writer.EndCommand();
			ValueConverter.SetProgress(100);
			int num = writer.Execute(out text4);
			writer = null;
			if (num == 0)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Payment, ownerCode, StringTable.ains(1115373125), string.Empty, text2, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, authorizationNote);
				RefreshTransactionLists();
				if (numberEdit.Text.Trim().ToUpper() != StringTable.ains(1114698587))
				{
					numberStore.WriteValue(text3);
				}
				editMode = ValueConverter.EditMode.Idle;
				ApplyEditMode();
			}
			else
			{
				text = string.Format(StringTable.ains(1115244322), text2);
				ErrorReporter.Show(text, text4);
			}
		}
	}

	/// <summary>
	/// Queues the negative of every stored row's payment and discount against its invoice report
	/// totals. For example, paid 300 with discount 20 posts -300 and -20. An empty query queues
	/// nothing; a failed one clears the writer so the delete stops.
	/// </summary>
	private void ReverseReportTotals(string number, ref RecordWriter3 writer)
	{
		string text = string.Empty;
		string text2 = string.Empty;
		string text3 = string.Empty;
		decimal paid = default(decimal);
		decimal discount = default(decimal);
		text = StringTable.ains(1114673202) + detailTable + StringTable.ains(1114642255);
		queryRunner.SetSql(text);
		queryRunner.AddParameter(StringTable.ains(1114698231), number);
		DataTable val = null;
		if (queryRunner.Query(detailTable, ref val, true) > 0)
		{
			writer = null;
			return;
		}
		if (val == null)
		{
			return;
		}
		foreach (DataRow row in val.Rows)
		{
			paid = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
			discount = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
			text2 = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
			text3 = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
			reportService.WriteTotalReport(text2, text3, discount * decimal.MinusOne, paid * decimal.MinusOne, ref writer);
		}
	}

	/// <summary>
	/// Maps the combo text to a code and sets the reference, confirmed and account editors for it.
	/// Clearing or setting the account raises OnAccountChanged, which reloads the currency and
	/// rate.
	/// </summary>
	private void ApplyPaymentType()
	{
		string code = UiHelper.MapOptionCode(paymentTypeCombo.Text);
		if (code.Equals(StringTable.ains(1114915949)))
		{
			referenceEdit.Enabled = false;
			referenceEdit.EditValue = string.Empty;
			confirmedCheck.Checked = true;
			confirmedCheck.Properties.ReadOnly = true;
			accountLookUp.EditValue = string.Empty;
		}
		else if (code.Equals(StringTable.ains(1115389989)))
		{
			referenceEdit.Enabled = true;
			confirmedCheck.Checked = false;
			confirmedCheck.Properties.ReadOnly = true;
			if (editMode == ValueConverter.EditMode.Edit)
			{
				confirmedCheck.Properties.ReadOnly = false;
			}
			accountLookUp.EditValue = string.Empty;
		}
		else
		{
			referenceEdit.Enabled = false;
			referenceEdit.EditValue = string.Empty;
			confirmedCheck.Checked = true;
			confirmedCheck.Properties.ReadOnly = true;
			// For payment codes outside the two named ones, confirmation is forced on and the
			// account defaults to defaultCashAccount.
			accountLookUp.EditValue = defaultCashAccount;
		}
	}

	/// <summary>
	/// The progress display is hidden before the save and SetActivity runs after it, whatever
	/// SaveEntry's outcome.
	/// </summary>
	private void OnSaveClick(object sender, EventArgs e)
	{
		ValueConverter.HideProgress();
		SaveEntry();
		ValueConverter.SetActivity();
	}

	/// <summary>
	/// Starting a new entry needs the Add permission, and its authorization note stays in
	/// authorizationNote for the later save.
	/// </summary>
	private void OnNewClick(object sender, EventArgs e)
	{
		if (!permissionChecker.CheckPermission(StringTable.ains(1115370511), PermissionChecker.AccessLevel.Add, true, out authorizationNote))
		{
			return;
		}
		// An entry being written or edited must be saved or closed first. New and Edit only show a
		// message.
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
		{
			MessageBox.Show(string.Format(StringTable.ains(1114701672), numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
			return;
		}
		ResetForm();
		editMode = ValueConverter.EditMode.New;
		ApplyEditMode();
		SetAutoNumber();
	}

	private void OnDeleteClick(object sender, EventArgs e)
	{
		ValueConverter.HideProgress();
		DeleteEntry(true);
		ValueConverter.SetActivity();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Removes the first selected grid row after confirmation. If no row is selected, the swallowed
	/// exception leaves the invoice text empty and nothing happens.
	/// </summary>
	private void OnRemoveRowClick(object sender, EventArgs e)
	{
		int num = -1;
		string text = string.Empty;
		try
		{
			num = allocationView.GetSelectedRows()[0];
			allocationView.GetRowCellValue(num, StringTable.ains(1114679833)).ToString();
			text = allocationView.GetRowCellValue(num, StringTable.ains(1115326810)).ToString();
		}
		catch (Exception)
		{
		}
		if (text.Equals(string.Empty))
		{
			return;
		}
		if (MessageBox.Show(string.Format(StringTable.ains(1115369376), text), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			// In Edit mode a removed stored row is deleted on save, and its report totals are
			// reversed, by the loop that compares stored rows with the grid.
			allocationView.DeleteRow(num);
			RecalculateTotals();
		}
	}

	private void OnSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
	{
	}

	/// <summary>
	/// Marks a row whose payment or discount changed with status StringTable.ains(1114642200),
	/// unless it has StringTable.ains(1114642196). Then it recalculates and sets both change flags.
	/// </summary>
	private void OnCellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
	{
		object value = e.Value;
		decimal num = default(decimal);
		decimal num2 = default(decimal);
		string text = allocationView.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
		if (e.Column.FieldName.Equals(StringTable.ains(1114914846)))
		{
			if (!text.Equals(StringTable.ains(1114642196)))
			{
				allocationView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
			}
		}
		else if (e.Column.FieldName.Equals(StringTable.ains(1114914924)))
		{
			// A discount change resets the row: outstanding becomes amount less the absolute
			// discount, and payment returns to 0. Amount 650 with discount 50 gives outstanding
			// 600 and payment 0.
			decimal d = Convert.ToDecimal(allocationView.GetRowCellValue(e.RowHandle, StringTable.ains(1114914940)));
			num = Math.Abs(Convert.ToDecimal(value));
			num2 = d - num;
			allocationView.SetRowCellValue(e.RowHandle, StringTable.ains(1115367298), num2);
			allocationView.SetRowCellValue(e.RowHandle, StringTable.ains(1114914846), new decimal(0));
			if (!text.Equals(StringTable.ains(1114642196)))
			{
				allocationView.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
			}
		}
		RecalculateTotals();
		amountsChanged = true;
		gridEdited = true;
	}

	private void OnValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
	{
		decimal d = Convert.ToDecimal(allocationView.GetRowCellValue(e.RowHandle, StringTable.ains(1114914846)));
		decimal num = Convert.ToDecimal(allocationView.GetRowCellValue(e.RowHandle, StringTable.ains(1114914924)));
		d = Math.Abs(d);
		Math.Abs(num);
	}

	/// <summary>
	/// Caps a typed payment or discount against the first selected row's outstanding value before
	/// it is committed. A failed column or row lookup leaves the field name empty, so no check
	/// runs.
	/// </summary>
	private void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
	{
		string text = string.Empty;
		int num = -1;
		try
		{
			text = allocationView.FocusedColumn.FieldName;
			num = allocationView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		if (text.Equals(StringTable.ains(1114914846)))
		{
			decimal num2 = Convert.ToDecimal(e.Value);
			decimal num3 = Convert.ToDecimal(allocationView.GetRowCellValue(num, StringTable.ains(1115367298)));
			// A payment above outstanding is reported and lowered to the outstanding value: typing
			// 750 against 600 stores 600.
			if (num2 > num3)
			{
				MessageBox.Show(StringTable.ains(1115368564) + StringTable.ains(1115368509) + num3.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) + StringTable.ains(1115368483) + num2.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) + StringTable.ains(1115368651), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				e.Value = num3;
			}
		}
		if (text.Equals(StringTable.ains(1114914924)))
		{
			decimal num4 = Convert.ToDecimal(e.Value);
			decimal num5 = Convert.ToDecimal(allocationView.GetRowCellValue(num, StringTable.ains(1115367298)));
			// A discount above the current outstanding value is reported and set to 0 rather than
			// capped.
			if (num4 > num5)
			{
				MessageBox.Show(StringTable.ains(1115368584) + StringTable.ains(1115368509) + num5.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) + StringTable.ains(1115368483) + num4.ToString(StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString()) + StringTable.ains(1114675397) + StringTable.ains(1115368788), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				e.Value = 0;
			}
		}
	}

	/// <summary>
	/// Called every 1000 ms by clockTimer to refresh the clock text.
	/// </summary>
	private void OnClockTick(object sender, EventArgs e)
	{
		clockEdit.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
	}

	/// <summary>
	/// Unsaved New or Edit entries prompt before closing. View and Idle close without a prompt.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New)
		{
			DialogResult dialogResult = MessageBox.Show(string.Format(StringTable.ains(1114701815), numberEdit.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Yes saves and still cancels the close. After a successful save the form is in View,
			// so closing again does not prompt.
			if (dialogResult == DialogResult.Yes)
			{
				SaveEntry();
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			// No on a new entry calls DeleteEntry without confirmation so its number goes back to
			// numberStore. No in Edit closes without saving.
			if (dialogResult == DialogResult.No && editMode == ValueConverter.EditMode.New)
			{
				DeleteEntry(false);
			}
		}
		ValueConverter.ShowStatus(UiHelper.EmptyText);
	}

	/// <summary>
	/// Opens the report dialog for documentNumber, so only the loaded or last saved number is
	/// printed.
	/// </summary>
	private void OnPrintClick(object sender, EventArgs e)
	{
		ReportDialog dialog = new ReportDialog(documentNumber, ownerCode);
		dialog.SetFileName(StringTable.ains(1115368714));
		dialog.ShowDialog();
	}

	/// <summary>
	/// A number change counts as an amount change, so the next save reruns the credit check and
	/// reposts payment entries.
	/// </summary>
	private void OnNumberChanged(object sender, EventArgs e)
	{
		MarkEdited();
		amountsChanged = true;
	}

	private void OnDateChanged(object sender, EventArgs e)
	{
		MarkEdited();
	}

	/// <summary>
	/// Party changes made after the form is shown reload that party's open invoices, which discards
	/// any allocations already in the grid.
	/// </summary>
	private void OnCustomerChanged(object sender, EventArgs e)
	{
		MarkEdited();
		if (formShown)
		{
			LoadOpenInvoices(customerLookUp.EditValue.ToString());
		}
	}

	/// <summary>
	/// Keeps the rate non-negative; a null value converts to 0.
	/// </summary>
	private void OnRateChanged(object sender, EventArgs e)
	{
		rateEdit.EditValue = Math.Abs(Convert.ToDecimal(rateEdit.EditValue));
		RecalculateTotals();
		MarkEdited();
	}

	private void OnNotesChanged(object sender, EventArgs e)
	{
		MarkEdited();
	}

	/// <summary>
	/// Form-wide shortcuts, reached first because KeyPreview is on. OnGridKeyDown also forwards
	/// grid keys here.
	/// </summary>
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		// Return sends the key sequence StringTable.ains(1114684991) through SendKeys and then
		// goes on through the switch.
		if (e.KeyCode == Keys.Return)
		{
			SendKeys.Send(StringTable.ains(1114684991));
		}
		switch (e.KeyCode)
		{
		case Keys.F9:
			if (newButton.Enabled)
			{
				OnNewClick(null, null);
			}
			break;
		case Keys.F11:
			e.Handled = true;
			notesEdit.Focus();
			// F11 moves focus to notesEdit before saving, so the editor that had focus is left
			// before SaveEntry runs.
			if (saveButton.Enabled)
			{
				OnSaveClick(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			if (deleteButton.Enabled)
			{
				OnDeleteClick(null, null);
			}
			break;
		case Keys.P:
			if (e.Control && printButton.Enabled)
			{
				OnPrintClick(null, null);
			}
			break;
		case Keys.End:
			if (e.Control)
			{
				OnCloseClick(null, null);
			}
			else if (notesEdit.Enabled)
			{
				notesEdit.Focus();
			}
			break;
		// Page Down toggles focus between the grid and the notes. Page Up goes back to the number
		// editor.
		case Keys.Next:
			if (!allocationGrid.Focused)
			{
				allocationGrid.Focus();
			}
			else
			{
				notesEdit.Focus();
			}
			break;
		case Keys.Prior:
			numberEdit.Focus();
			break;
		}
	}

	/// <summary>
	/// Delete in the grid removes the selected row with confirmation. Every other key goes through
	/// the form shortcuts.
	/// </summary>
	private void OnGridKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Delete)
		{
			OnRemoveRowClick(null, null);
		}
		else
		{
			OnFormKeyDown(sender, e);
		}
	}

	/// <summary>
	/// A result of 1 from the lookup refreshes the party list, selects the chosen code and loads
	/// its open invoices. Any other result clears the party.
	/// </summary>
	private void OnCustomerSearchClick(object sender, EventArgs e)
	{
		LookupDialog lookup = new LookupDialog();
		if (lookup.Run() == 1)
		{
			appData.SetupLookUpFiltered(customerLookUp, StringTable.ains(1114699693));
			customerLookUp.EditValue = lookup.GetSelectedCode();
			LoadOpenInvoices(lookup.GetSelectedCode());
		}
		else
		{
			customerLookUp.EditValue = string.Empty;
		}
	}

	/// <summary>
	/// The Enter handlers from here to OnCloseEnter only set the status text: field hints for
	/// editors, empty text for buttons.
	/// </summary>
	private void OnNumberEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText20);
	}

	private void OnDateEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText21);
	}

	private void OnCustomerEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText22);
	}

	private void OnRateEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText25);
	}

	private void OnGridEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText32);
	}

	private void OnNotesEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText40);
	}

	private void OnRemoveRowEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(UiHelper.LocalizedText50);
	}

	private void OnNewEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void OnSaveEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void OnDeleteEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void OnPrintEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	private void OnCloseEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowStatus(string.Empty);
	}

	/// <summary>
	/// Fills the currency from the chosen account and the rate from that currency, then enables the
	/// rate as UpdateRateEnabled decides and recalculates.
	/// </summary>
	private void OnAccountChanged(object sender, EventArgs e)
	{
		currencyEdit.EditValue = journalWriter.QueryFirstString(accountLookUp.EditValue.ToString());
		rateEdit.EditValue = appData.GetExchangeRate(currencyEdit.Text);
		UpdateRateEnabled();
		RecalculateTotals();
		amountsChanged = true;
	}

	/// <summary>
	/// Applies the payment type's effects on the reference, confirmed and account editors, and
	/// counts it as an amount change.
	/// </summary>
	private void OnPaymentTypeChanged(object sender, EventArgs e)
	{
		ApplyPaymentType();
		MarkEdited();
		amountsChanged = true;
	}

	/// <summary>
	/// Builds the allocate menu and sets formShown, so party changes from now on load open
	/// invoices.
	/// </summary>
	private void OnFormShown(object sender, EventArgs e)
	{
		BuildAllocateMenu();
		formShown = true;
	}

	private void OnReferenceChanged(object sender, EventArgs e)
	{
		MarkEdited();
	}

	private void OnConfirmedChanged(object sender, EventArgs e)
	{
		MarkEdited();
	}

	/// <summary>
	/// Refreshes the account list each time the editor is entered, with the same role filter as
	/// ResetForm.
	/// </summary>
	private void OnAccountEnter(object sender, EventArgs e)
	{
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
		{
			journalWriter.PopulateLookUpWithFlags(accountLookUp, string.Empty, true, false);
		}
		else
		{
			journalWriter.PopulateLookUpWithFlags(accountLookUp, StringTable.ains(1114680622), true, true);
		}
	}

	/// <summary>
	/// Suppresses the grid's own popup menu.
	/// </summary>
	private void OnPopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void OnNumberLeave(object sender, EventArgs e)
	{
		numberEdit.Text.Trim().Equals(documentNumber);
	}

	/// <summary>
	/// When the grid prepares a discount or payment cell, a negative value is replaced by its
	/// absolute value. Empty cells are skipped.
	/// </summary>
	private void OnCustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		int rowHandle = e.RowHandle;
		object cellValue = e.CellValue;
		if (!(cellValue == DBNull.Value) && (fieldName.Equals(StringTable.ains(1114914924)) || fieldName.Equals(StringTable.ains(1114914846))))
		{
			decimal num = default(decimal);
			num = Convert.ToDecimal(cellValue);
			if (num < 0)
			{
				num = Math.Abs(num);
				allocationView.SetRowCellValue(rowHandle, fieldName, num);
			}
		}
	}

	/// <summary>
	/// A result of 1 takes the chosen value as journalAccount and counts as an edit, but not as an
	/// amount change.
	/// </summary>
	private void OnJournalAccountClick(object sender, EventArgs e)
	{
		LookupForm lookup = new LookupForm(StringTable.ains(1115368744), journalAccount);
		if (lookup.ShowAndGetResult() == 1)
		{
			journalAccount = lookup.GetSelectedValue();
			MarkEdited();
		}
	}

	private void OnAllocateClick(object sender, EventArgs e)
	{
		DispatchAction(StringTable.ains(1114680445));
	}

	/// <summary>
	/// Runs an allocate action chosen by its key. The menu items carry these same keys as their
	/// Hint. Amount and all-rows allocation change rows only in New mode, and so does the invoice
	/// reload.
	/// </summary>
	public void DispatchAction(string action)
	{
		if (action.Equals(StringTable.ains(1114680445)))
		{
			// The amount allocation needs a positive totalOutstanding; with nothing open it shows
			// a message and stops.
			if (totalOutstanding <= 0)
			{
				MessageBox.Show(StringTable.ains(1115373078), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			AllocationDialog dialog = new AllocationDialog();
			dialog.spd(ownerCode);
			dialog.spd(Convert.ToDecimal(totalPaidEdit.EditValue));
			if (dialog.ShowAndGetResult() == 2)
			{
				decimal amount = dialog.avbs();
				// A dialog result of 2 takes the amount from dialog.avbs. In any mode but New the
				// amount is read and then dropped.
				if (editMode == ValueConverter.EditMode.New)
				{
					AllocateAmount(customerLookUp.EditValue.ToString(), amount);
				}
			}
		}
		else if (action.Equals(StringTable.ains(1114674242)))
		{
			if (editMode == ValueConverter.EditMode.New)
			{
				AllocateAll(customerLookUp.EditValue.ToString());
			}
		}
		else if (action.Equals(StringTable.ains(1114674298)) && editMode == ValueConverter.EditMode.New)
		{
			LoadOpenInvoices(customerLookUp.EditValue.ToString());
		}
	}

	private void OnGridMenuItemInvoked(object sender, object item)
	{
	}

	/// <summary>
	/// The clicked item's Hint is the action key passed to DispatchAction.
	/// </summary>
	private void OnAllocateMenuItemClick(object sender, ItemClickEventArgs e)
	{
		DispatchAction(e.Item.Hint);
	}

	/// <summary>
	/// Pays the first selected row's full outstanding value and marks its status as
	/// OnCellValueChanged does. The change also raises OnCellValueChanged, which recalculates the
	/// totals.
	/// </summary>
	private void OnPayAllClick(object sender, EventArgs e)
	{
		int num = -1;
		try
		{
			num = allocationView.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		decimal value = Convert.ToDecimal(allocationView.GetRowCellValue(num, StringTable.ains(1115367298)));
		string text = allocationView.GetRowCellValue(num, StringTable.ains(1114638846)).ToString();
		allocationView.SetRowCellValue(num, StringTable.ains(1114914846), value);
		if (!text.Equals(StringTable.ains(1114642196)))
		{
			allocationView.SetRowCellValue(num, StringTable.ains(1114638846), StringTable.ains(1114642200));
		}
	}

	/// <summary>
	/// Builds the grid context menu and the three allocate items. Each item gets an Id from 0 to 2
	/// and a Hint equal to its DispatchAction key, and the menu is attached to allocateButton's
	/// drop-down.
	/// </summary>
	private void BuildAllocateMenu()
	{
		gridMenu = new GridContextMenu(this);
		gridMenu.AddStandardButtons(true, true, true, false, false);
		gridMenu.AddHandler(OnGridMenuItemInvoked);
		barManager.Form = this;
		allocateMenu.Manager = barManager;
		BarButtonItem barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.ains(1115368881);
		barButtonItem.Id = 0;
		// The first item uses the same key as OnAllocateClick, so clicking the button body runs
		// the amount allocation.
		barButtonItem.Hint = StringTable.ains(1114680445);
		barButtonItem.ItemClick += OnAllocateMenuItemClick;
		allocateMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.ains(1115368869);
		barButtonItem.Id = 1;
		barButtonItem.Hint = StringTable.ains(1114674242);
		barButtonItem.ItemClick += OnAllocateMenuItemClick;
		allocateMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.ains(1115368023);
		barButtonItem.Id = 2;
		barButtonItem.Hint = StringTable.ains(1114674298);
		barButtonItem.ItemClick += OnAllocateMenuItemClick;
		allocateMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		allocateButton.DropDownControl = allocateMenu;
	}

	/// <summary>
	/// Deferred recalculation: totals are refreshed once when focus leaves the grid after any cell
	/// change.
	/// </summary>
	private void OnGridLeave(object sender, EventArgs e)
	{
		if (gridEdited)
		{
			RecalculateTotals();
			gridEdited = false;
		}
	}

	/// <summary>
	/// Releases the components container, which owns clockTimer, along with the form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates, lays out and wires the controls. The grid columns bind to allocationTable through
	/// FieldName keys that must match CreateAllocationTable, and clockTimer starts enabled at 1000
	/// ms.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LedgerEntryForm2));
		customerLookUp = new LookUpEdit();
		branchEdit = new TextEdit();
		rateEdit = new TextEdit();
		removeRowButton = new SimpleButton();
		notesEdit = new MemoEdit();
		totalPaidLabel = new LabelControl();
		customerSearchButton = new SimpleButton();
		totalPaidEdit = new TextEdit();
		userEdit = new TextEdit();
		clockEdit = new TextEdit();
		entryDateEdit = new DateEdit();
		numberEdit = new TextEdit();
		allocationGrid = new GridControl();
		allocationView = new GridView();
		rowIdColumn = new GridColumn();
		statusColumn = new GridColumn();
		invoiceColumn = new GridColumn();
		dateColumn = new GridColumn();
		dueDateColumn = new GridColumn();
		currencyColumn = new GridColumn();
		rateColumn = new GridColumn();
		amountColumn = new GridColumn();
		discountColumn = new GridColumn();
		discountRepositoryItem = new RepositoryItemTextEdit();
		outstandingColumn = new GridColumn();
		payAllColumn = new GridColumn();
		payAllLinkItem = new RepositoryItemHyperLinkEdit();
		paymentColumn = new GridColumn();
		paymentRepositoryItem = new RepositoryItemTextEdit();
		accountCodeColumn = new GridColumn();
		buttonPanel = new PanelControl();
		allocateButton = new DropDownButton();
		newButton = new SimpleButton();
		printButton = new SimpleButton();
		deleteButton = new SimpleButton();
		closePanel = new Panel();
		closeButton = new SimpleButton();
		saveButton = new SimpleButton();
		spareView1 = new GridView();
		spareView2 = new GridView();
		clockTimer = new System.Windows.Forms.Timer(components);
		bottomPanel = new Panel();
		notesLabel = new LabelControl();
		totalsPanel = new Panel();
		journalAccountButton = new SimpleButton();
		totalDiscountEdit = new TextEdit();
		totalDiscountLabel = new LabelControl();
		confirmedLabel = new LabelControl();
		confirmedCheck = new CheckEdit();
		referenceLabel = new LabelControl();
		referenceEdit = new TextEdit();
		paymentTypeLabel = new LabelControl();
		paymentTypeCombo = new ComboBoxEdit();
		headerPanel = new Panel();
		currencyEdit = new TextEdit();
		accountLabel = new LabelControl();
		accountLookUp = new LookUpEdit();
		rateLabel = new LabelControl();
		currencyLabel = new LabelControl();
		customerLabel = new LabelControl();
		dateLabel = new LabelControl();
		numberLabel = new LabelControl();
		infoPanel = new Panel();
		branchLabel = new LabelControl();
		userLabel = new LabelControl();
		clockLabel = new LabelControl();
		((ISupportInitialize)customerLookUp.Properties).BeginInit();
		((ISupportInitialize)branchEdit.Properties).BeginInit();
		((ISupportInitialize)rateEdit.Properties).BeginInit();
		((ISupportInitialize)notesEdit.Properties).BeginInit();
		((ISupportInitialize)totalPaidEdit.Properties).BeginInit();
		((ISupportInitialize)userEdit.Properties).BeginInit();
		((ISupportInitialize)clockEdit.Properties).BeginInit();
		((ISupportInitialize)entryDateEdit.Properties.VistaTimeProperties).BeginInit();
		((ISupportInitialize)entryDateEdit.Properties).BeginInit();
		((ISupportInitialize)numberEdit.Properties).BeginInit();
		((ISupportInitialize)allocationGrid).BeginInit();
		((ISupportInitialize)allocationView).BeginInit();
		((ISupportInitialize)discountRepositoryItem).BeginInit();
		((ISupportInitialize)payAllLinkItem).BeginInit();
		((ISupportInitialize)paymentRepositoryItem).BeginInit();
		((ISupportInitialize)buttonPanel).BeginInit();
		buttonPanel.SuspendLayout();
		closePanel.SuspendLayout();
		((ISupportInitialize)spareView1).BeginInit();
		((ISupportInitialize)spareView2).BeginInit();
		bottomPanel.SuspendLayout();
		totalsPanel.SuspendLayout();
		((ISupportInitialize)totalDiscountEdit.Properties).BeginInit();
		((ISupportInitialize)confirmedCheck.Properties).BeginInit();
		((ISupportInitialize)referenceEdit.Properties).BeginInit();
		((ISupportInitialize)paymentTypeCombo.Properties).BeginInit();
		headerPanel.SuspendLayout();
		((ISupportInitialize)currencyEdit.Properties).BeginInit();
		((ISupportInitialize)accountLookUp.Properties).BeginInit();
		infoPanel.SuspendLayout();
		SuspendLayout();
		customerLookUp.Location = new Point(82, 32);
		customerLookUp.Name = StringTable.ains(1114700555);
		customerLookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		customerLookUp.Properties.NullText = string.Empty;
		customerLookUp.Size = new Size(129, 20);
		customerLookUp.TabIndex = 2;
		customerLookUp.EditValueChanged += new EventHandler(OnCustomerChanged);
		customerLookUp.Enter += new EventHandler(OnCustomerEnter);
		branchEdit.Enabled = false;
		branchEdit.Location = new Point(56, 55);
		branchEdit.Name = StringTable.ains(1114700962);
		branchEdit.Size = new Size(63, 20);
		branchEdit.TabIndex = 1;
		rateEdit.Location = new Point(330, 56);
		rateEdit.Name = StringTable.ains(1114701136);
		rateEdit.Properties.Appearance.Options.UseTextOptions = true;
		rateEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		rateEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
		rateEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		rateEdit.Properties.Mask.EditMask = StringTable.ains(1114701132);
		rateEdit.Properties.Mask.MaskType = MaskType.Numeric;
		rateEdit.Properties.ValidateOnEnterKey = true;
		rateEdit.Size = new Size(126, 20);
		rateEdit.TabIndex = 6;
		rateEdit.EditValueChanged += new EventHandler(OnRateChanged);
		rateEdit.Enter += new EventHandler(OnRateEnter);
		removeRowButton.Location = new Point(5, 6);
		removeRowButton.Name = StringTable.ains(1114641730);
		removeRowButton.Size = new Size(81, 23);
		removeRowButton.TabIndex = 0;
		removeRowButton.TabStop = false;
		removeRowButton.Text = StringTable.ains(1114641783);
		removeRowButton.Click += new EventHandler(OnRemoveRowClick);
		removeRowButton.Enter += new EventHandler(OnRemoveRowEnter);
		notesEdit.Location = new Point(169, 6);
		notesEdit.Name = StringTable.ains(1114701124);
		notesEdit.Properties.ValidateOnEnterKey = true;
		notesEdit.Size = new Size(265, 37);
		notesEdit.TabIndex = 2;
		notesEdit.EditValueChanged += new EventHandler(OnNotesChanged);
		notesEdit.Enter += new EventHandler(OnNotesEnter);
		totalPaidLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		totalPaidLabel.AutoSizeMode = LabelAutoSizeMode.None;
		totalPaidLabel.Location = new Point(88, 35);
		totalPaidLabel.Name = StringTable.ains(1114676483);
		totalPaidLabel.Size = new Size(62, 13);
		totalPaidLabel.TabIndex = 29;
		totalPaidLabel.Text = StringTable.ains(1114761094);
		customerSearchButton.Image = (Image)resources.GetObject(StringTable.ains(1114700601));
		customerSearchButton.ImageLocation = ImageLocation.MiddleCenter;
		customerSearchButton.Location = new Point(215, 30);
		customerSearchButton.Name = StringTable.ains(1114700591);
		customerSearchButton.Size = new Size(28, 24);
		customerSearchButton.TabIndex = 3;
		customerSearchButton.TabStop = false;
		customerSearchButton.Click += new EventHandler(OnCustomerSearchClick);
		totalPaidEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		totalPaidEdit.Location = new Point(157, 32);
		totalPaidEdit.Name = StringTable.ains(1115368007);
		totalPaidEdit.Properties.Appearance.Options.UseTextOptions = true;
		totalPaidEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		totalPaidEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
		totalPaidEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		totalPaidEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
		totalPaidEdit.Properties.Mask.MaskType = MaskType.Numeric;
		totalPaidEdit.Size = new Size(139, 20);
		totalPaidEdit.TabIndex = 0;
		totalPaidEdit.TabStop = false;
		userEdit.Enabled = false;
		userEdit.Location = new Point(56, 32);
		userEdit.Name = StringTable.ains(1114701174);
		userEdit.Size = new Size(63, 20);
		userEdit.TabIndex = 1;
		clockEdit.Enabled = false;
		clockEdit.Location = new Point(56, 9);
		clockEdit.Name = StringTable.ains(1114701154);
		clockEdit.Size = new Size(63, 20);
		clockEdit.TabIndex = 0;
		entryDateEdit.EditValue = null;
		entryDateEdit.Location = new Point(537, 32);
		entryDateEdit.Name = StringTable.ains(1114701085);
		entryDateEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		entryDateEdit.Properties.ValidateOnEnterKey = true;
		entryDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
		entryDateEdit.Size = new Size(104, 20);
		entryDateEdit.TabIndex = 8;
		entryDateEdit.EditValueChanged += new EventHandler(OnDateChanged);
		entryDateEdit.Enter += new EventHandler(OnDateEnter);
		numberEdit.Location = new Point(82, 9);
		numberEdit.Name = StringTable.ains(1114701069);
		numberEdit.Properties.MaxLength = 46;
		numberEdit.Properties.ValidateOnEnterKey = true;
		numberEdit.Size = new Size(129, 20);
		numberEdit.TabIndex = 0;
		numberEdit.EditValueChanged += new EventHandler(OnNumberChanged);
		numberEdit.Enter += new EventHandler(OnNumberEnter);
		numberEdit.Leave += new EventHandler(OnNumberLeave);
		allocationGrid.Dock = DockStyle.Fill;
		allocationGrid.Location = new Point(0, 83);
		allocationGrid.MainView = allocationView;
		allocationGrid.Name = StringTable.ains(1114686157);
		allocationGrid.RepositoryItems.AddRange(new RepositoryItem[] { discountRepositoryItem, paymentRepositoryItem, payAllLinkItem });
		allocationGrid.Size = new Size(775, 220);
		allocationGrid.TabIndex = 1;
		allocationGrid.TabStop = false;
		allocationGrid.ViewCollection.AddRange(new BaseView[] { allocationView });
		allocationGrid.Enter += new EventHandler(OnGridEnter);
		allocationGrid.KeyDown += new KeyEventHandler(OnGridKeyDown);
		allocationGrid.Leave += new EventHandler(OnGridLeave);
		allocationView.Columns.AddRange(new GridColumn[] { rowIdColumn, statusColumn, invoiceColumn, dateColumn, dueDateColumn, currencyColumn, rateColumn, amountColumn, discountColumn, outstandingColumn, payAllColumn, paymentColumn, accountCodeColumn });
		allocationView.GridControl = allocationGrid;
		allocationView.Name = StringTable.ains(1114686202);
		allocationView.OptionsSelection.MultiSelect = true;
		allocationView.OptionsView.ShowGroupPanel = false;
		allocationView.CustomRowCellEdit += new CustomRowCellEditEventHandler(OnCustomRowCellEdit);
		allocationView.PopupMenuShowing += new PopupMenuShowingEventHandler(OnPopupMenuShowing);
		allocationView.CellValueChanged += new CellValueChangedEventHandler(OnCellValueChanged);
		allocationView.ValidateRow += new ValidateRowEventHandler(OnValidateRow);
		allocationView.ValidatingEditor += new BaseContainerValidateEditorEventHandler(OnValidatingEditor);
		rowIdColumn.AppearanceHeader.Options.UseTextOptions = true;
		rowIdColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		rowIdColumn.Caption = StringTable.ains(1114641807);
		rowIdColumn.FieldName = StringTable.ains(1114679833);
		rowIdColumn.Name = StringTable.ains(1114641855);
		rowIdColumn.Width = 32;
		statusColumn.Caption = StringTable.ains(1114641825);
		statusColumn.FieldName = StringTable.ains(1114638846);
		statusColumn.Name = StringTable.ains(1114640976);
		statusColumn.Width = 30;
		invoiceColumn.AppearanceHeader.Options.UseTextOptions = true;
		invoiceColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		invoiceColumn.Caption = StringTable.ains(1114686184);
		invoiceColumn.FieldName = StringTable.ains(1115326810);
		invoiceColumn.Name = StringTable.ains(1115368041);
		invoiceColumn.OptionsColumn.AllowEdit = false;
		invoiceColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		invoiceColumn.OptionsColumn.ReadOnly = true;
		invoiceColumn.OptionsFilter.AllowAutoFilter = false;
		invoiceColumn.OptionsFilter.AllowFilter = false;
		invoiceColumn.Visible = true;
		invoiceColumn.VisibleIndex = 0;
		invoiceColumn.Width = 89;
		dateColumn.AppearanceCell.Options.UseTextOptions = true;
		dateColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
		dateColumn.AppearanceHeader.Options.UseTextOptions = true;
		dateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		dateColumn.Caption = StringTable.ains(1114686090);
		dateColumn.FieldName = StringTable.ains(1114686090);
		dateColumn.Name = StringTable.ains(1114644374);
		dateColumn.OptionsColumn.AllowEdit = false;
		dateColumn.OptionsColumn.AllowSort = DefaultBoolean.True;
		dateColumn.OptionsFilter.AllowAutoFilter = false;
		dateColumn.OptionsFilter.AllowFilter = false;
		dateColumn.Visible = true;
		dateColumn.VisibleIndex = 1;
		dateColumn.Width = 55;
		dueDateColumn.AppearanceCell.Options.UseTextOptions = true;
		dueDateColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
		dueDateColumn.AppearanceHeader.Options.UseTextOptions = true;
		dueDateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		dueDateColumn.Caption = StringTable.ains(1115367953);
		dueDateColumn.FieldName = StringTable.ains(1115367395);
		dueDateColumn.Name = StringTable.ains(1115367938);
		dueDateColumn.OptionsColumn.AllowEdit = false;
		dueDateColumn.OptionsColumn.AllowSort = DefaultBoolean.True;
		dueDateColumn.OptionsFilter.AllowAutoFilter = false;
		dueDateColumn.OptionsFilter.AllowFilter = false;
		dueDateColumn.Visible = true;
		dueDateColumn.VisibleIndex = 2;
		dueDateColumn.Width = 62;
		currencyColumn.AppearanceHeader.Options.UseTextOptions = true;
		currencyColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		currencyColumn.Caption = StringTable.ains(1114689368);
		currencyColumn.FieldName = StringTable.ains(1114681173);
		currencyColumn.Name = StringTable.ains(1115367988);
		currencyColumn.OptionsColumn.AllowEdit = false;
		currencyColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		currencyColumn.OptionsFilter.AllowAutoFilter = false;
		currencyColumn.OptionsFilter.AllowFilter = false;
		currencyColumn.Visible = true;
		currencyColumn.VisibleIndex = 3;
		currencyColumn.Width = 58;
		rateColumn.AppearanceHeader.Options.UseTextOptions = true;
		rateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		rateColumn.Caption = StringTable.ains(1114698528);
		rateColumn.FieldName = StringTable.ains(1115367316);
		rateColumn.Name = StringTable.ains(1114641227);
		rateColumn.OptionsColumn.AllowEdit = false;
		rateColumn.OptionsColumn.AllowFocus = false;
		rateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		rateColumn.OptionsFilter.AllowAutoFilter = false;
		rateColumn.OptionsFilter.AllowFilter = false;
		rateColumn.Visible = true;
		rateColumn.VisibleIndex = 4;
		rateColumn.Width = 53;
		amountColumn.AppearanceHeader.Options.UseTextOptions = true;
		amountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		amountColumn.Caption = StringTable.ains(1114913713);
		amountColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		amountColumn.DisplayFormat.FormatType = FormatType.Numeric;
		amountColumn.FieldName = StringTable.ains(1114914940);
		amountColumn.Name = StringTable.ains(1115367971);
		amountColumn.OptionsColumn.AllowEdit = false;
		amountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		amountColumn.OptionsFilter.AllowAutoFilter = false;
		amountColumn.OptionsFilter.AllowFilter = false;
		amountColumn.Visible = true;
		amountColumn.VisibleIndex = 5;
		amountColumn.Width = 82;
		discountColumn.AppearanceHeader.Options.UseTextOptions = true;
		discountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		discountColumn.Caption = StringTable.ains(1114760780);
		discountColumn.ColumnEdit = discountRepositoryItem;
		discountColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		discountColumn.DisplayFormat.FormatType = FormatType.Numeric;
		discountColumn.FieldName = StringTable.ains(1114914924);
		discountColumn.Name = StringTable.ains(1114760827);
		discountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		discountColumn.OptionsFilter.AllowAutoFilter = false;
		discountColumn.OptionsFilter.AllowFilter = false;
		discountColumn.Visible = true;
		discountColumn.VisibleIndex = 6;
		discountColumn.Width = 82;
		discountRepositoryItem.AutoHeight = false;
		discountRepositoryItem.Mask.EditMask = StringTable.ains(1114674954);
		discountRepositoryItem.Mask.MaskType = MaskType.Numeric;
		discountRepositoryItem.Name = StringTable.ains(1114760811);
		outstandingColumn.AppearanceHeader.Options.UseTextOptions = true;
		outstandingColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		outstandingColumn.Caption = StringTable.ains(1114637804);
		outstandingColumn.DisplayFormat.FormatString = StringTable.ains(1114674954);
		outstandingColumn.DisplayFormat.FormatType = FormatType.Numeric;
		outstandingColumn.FieldName = StringTable.ains(1115367298);
		outstandingColumn.Name = StringTable.ains(1114760734);
		outstandingColumn.OptionsColumn.AllowEdit = false;
		outstandingColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		outstandingColumn.OptionsColumn.ReadOnly = true;
		outstandingColumn.OptionsFilter.AllowAutoFilter = false;
		outstandingColumn.OptionsFilter.AllowFilter = false;
		outstandingColumn.Visible = true;
		outstandingColumn.VisibleIndex = 7;
		outstandingColumn.Width = 88;
		payAllColumn.AppearanceHeader.Options.UseTextOptions = true;
		payAllColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		payAllColumn.Caption = StringTable.ains(1114913708);
		payAllColumn.ColumnEdit = payAllLinkItem;
		payAllColumn.Name = StringTable.ains(1115368148);
		payAllColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		payAllColumn.OptionsFilter.AllowAutoFilter = false;
		payAllColumn.OptionsFilter.AllowFilter = false;
		payAllColumn.Visible = true;
		payAllColumn.VisibleIndex = 8;
		payAllColumn.Width = 30;
		payAllLinkItem.AutoHeight = false;
		payAllLinkItem.Image = (Image)resources.GetObject(StringTable.ains(1115368185));
		payAllLinkItem.ImageAlignment = HorzAlignment.Center;
		payAllLinkItem.Name = StringTable.ains(1115368161);
		payAllLinkItem.Click += new EventHandler(OnPayAllClick);
		paymentColumn.AppearanceHeader.Options.UseTextOptions = true;
		paymentColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
		paymentColumn.Caption = StringTable.ains(1115368083);
		paymentColumn.ColumnEdit = paymentRepositoryItem;
		paymentColumn.FieldName = StringTable.ains(1114914846);
		paymentColumn.Name = StringTable.ains(1115368070);
		paymentColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
		paymentColumn.OptionsFilter.AllowAutoFilter = false;
		paymentColumn.OptionsFilter.AllowFilter = false;
		paymentColumn.Visible = true;
		paymentColumn.VisibleIndex = 9;
		paymentColumn.Width = 147;
		paymentRepositoryItem.AutoHeight = false;
		paymentRepositoryItem.DisplayFormat.FormatString = StringTable.ains(1114674954);
		paymentRepositoryItem.DisplayFormat.FormatType = FormatType.Numeric;
		paymentRepositoryItem.Mask.EditMask = StringTable.ains(1114674954);
		paymentRepositoryItem.Mask.MaskType = MaskType.Numeric;
		paymentRepositoryItem.Name = StringTable.ains(1115368105);
		accountCodeColumn.Caption = StringTable.ains(1115368286);
		accountCodeColumn.FieldName = StringTable.ains(1114654508);
		accountCodeColumn.Name = StringTable.ains(1115368271);
		buttonPanel.BorderStyle = BorderStyles.NoBorder;
		buttonPanel.Controls.Add(allocateButton);
		buttonPanel.Controls.Add(newButton);
		buttonPanel.Controls.Add(printButton);
		buttonPanel.Controls.Add(deleteButton);
		buttonPanel.Controls.Add(closePanel);
		buttonPanel.Controls.Add(saveButton);
		buttonPanel.Dock = DockStyle.Bottom;
		buttonPanel.Location = new Point(0, 80);
		buttonPanel.Name = StringTable.ains(1114701104);
		buttonPanel.Size = new Size(775, 36);
		buttonPanel.TabIndex = 4;
		allocateButton.Image = (Image)resources.GetObject(StringTable.ains(1115368309));
		allocateButton.Location = new Point(367, 6);
		allocateButton.Name = StringTable.ains(1115368218);
		allocateButton.Size = new Size(102, 24);
		allocateButton.TabIndex = 12;
		allocateButton.Text = StringTable.ains(1114913708);
		allocateButton.Click += new EventHandler(OnAllocateClick);
		newButton.Image = (Image)resources.GetObject(StringTable.ains(1114701097));
		newButton.Location = new Point(7, 6);
		newButton.Name = StringTable.ains(1114701279);
		newButton.Size = new Size(84, 24);
		newButton.TabIndex = 0;
		newButton.Text = StringTable.ains(1114701263);
		newButton.Click += new EventHandler(OnNewClick);
		newButton.Enter += new EventHandler(OnNewEnter);
		printButton.Image = (Image)resources.GetObject(StringTable.ains(1114686724));
		printButton.Location = new Point(277, 6);
		printButton.Name = StringTable.ains(1114686761);
		printButton.Size = new Size(84, 24);
		printButton.TabIndex = 3;
		printButton.Text = StringTable.ains(1114686936);
		printButton.Click += new EventHandler(OnPrintClick);
		printButton.Enter += new EventHandler(OnPrintEnter);
		deleteButton.Image = (Image)resources.GetObject(StringTable.ains(1114677104));
		deleteButton.Location = new Point(187, 6);
		deleteButton.Name = StringTable.ains(1114677093);
		deleteButton.Size = new Size(84, 24);
		deleteButton.TabIndex = 2;
		deleteButton.Text = StringTable.ains(1114684971);
		deleteButton.Click += new EventHandler(OnDeleteClick);
		deleteButton.Enter += new EventHandler(OnDeleteEnter);
		closePanel.Controls.Add(closeButton);
		closePanel.Dock = DockStyle.Right;
		closePanel.Location = new Point(673, 0);
		closePanel.Name = StringTable.ains(1114701308);
		closePanel.Size = new Size(102, 36);
		closePanel.TabIndex = 5;
		closeButton.Image = (Image)resources.GetObject(StringTable.ains(1114686932));
		closeButton.Location = new Point(12, 6);
		closeButton.Name = StringTable.ains(1114686969);
		closeButton.Size = new Size(84, 24);
		closeButton.TabIndex = 0;
		closeButton.Text = StringTable.ains(1114686952);
		closeButton.Click += new EventHandler(OnCloseClick);
		closeButton.Enter += new EventHandler(OnCloseEnter);
		saveButton.Image = (Image)resources.GetObject(StringTable.ains(1114684967));
		saveButton.Location = new Point(97, 6);
		saveButton.Name = StringTable.ains(1114676547);
		saveButton.Size = new Size(84, 24);
		saveButton.TabIndex = 1;
		saveButton.Text = StringTable.ains(1114676595);
		saveButton.Click += new EventHandler(OnSaveClick);
		saveButton.Enter += new EventHandler(OnSaveEnter);
		spareView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		spareView1.Name = StringTable.ains(1114701301);
		spareView1.OptionsSelection.EnableAppearanceFocusedCell = false;
		spareView1.OptionsView.ShowGroupPanel = false;
		spareView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
		spareView2.Name = StringTable.ains(1114701215);
		spareView2.OptionsSelection.EnableAppearanceFocusedCell = false;
		spareView2.OptionsView.ShowGroupPanel = false;
		clockTimer.Enabled = true;
		clockTimer.Interval = 1000;
		clockTimer.Tick += new EventHandler(OnClockTick);
		bottomPanel.Controls.Add(notesLabel);
		bottomPanel.Controls.Add(totalsPanel);
		bottomPanel.Controls.Add(buttonPanel);
		bottomPanel.Controls.Add(removeRowButton);
		bottomPanel.Controls.Add(notesEdit);
		bottomPanel.Dock = DockStyle.Bottom;
		bottomPanel.Location = new Point(0, 303);
		bottomPanel.Name = StringTable.ains(1114701199);
		bottomPanel.Size = new Size(775, 116);
		bottomPanel.TabIndex = 2;
		notesLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		notesLabel.AutoSizeMode = LabelAutoSizeMode.None;
		notesLabel.Location = new Point(90, 8);
		notesLabel.Name = StringTable.ains(1114686650);
		notesLabel.Size = new Size(76, 13);
		notesLabel.TabIndex = 60;
		notesLabel.Text = StringTable.ains(1114701240);
		totalsPanel.Controls.Add(journalAccountButton);
		totalsPanel.Controls.Add(totalDiscountEdit);
		totalsPanel.Controls.Add(totalDiscountLabel);
		totalsPanel.Controls.Add(confirmedLabel);
		totalsPanel.Controls.Add(confirmedCheck);
		totalsPanel.Controls.Add(totalPaidEdit);
		totalsPanel.Controls.Add(totalPaidLabel);
		totalsPanel.Dock = DockStyle.Right;
		totalsPanel.Location = new Point(440, 0);
		totalsPanel.Name = StringTable.ains(1114641690);
		totalsPanel.Size = new Size(335, 80);
		totalsPanel.TabIndex = 3;
		journalAccountButton.Image = (Image)resources.GetObject(StringTable.ains(1115368201));
		journalAccountButton.Location = new Point(300, 5);
		journalAccountButton.Name = StringTable.ains(1115368240);
		journalAccountButton.Size = new Size(27, 23);
		journalAccountButton.TabIndex = 74;
		journalAccountButton.TabStop = false;
		journalAccountButton.Click += new EventHandler(OnJournalAccountClick);
		totalDiscountEdit.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
		totalDiscountEdit.Location = new Point(157, 6);
		totalDiscountEdit.Name = StringTable.ains(1115368225);
		totalDiscountEdit.Properties.Appearance.Options.UseTextOptions = true;
		totalDiscountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		totalDiscountEdit.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
		totalDiscountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
		totalDiscountEdit.Properties.Mask.EditMask = StringTable.ains(1114674954);
		totalDiscountEdit.Properties.Mask.MaskType = MaskType.Numeric;
		totalDiscountEdit.Size = new Size(139, 20);
		totalDiscountEdit.TabIndex = 72;
		totalDiscountEdit.TabStop = false;
		totalDiscountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		totalDiscountLabel.AutoSizeMode = LabelAutoSizeMode.None;
		totalDiscountLabel.Location = new Point(53, 9);
		totalDiscountLabel.Name = StringTable.ains(1114685228);
		totalDiscountLabel.Size = new Size(97, 13);
		totalDiscountLabel.TabIndex = 73;
		totalDiscountLabel.Text = StringTable.ains(1115368401);
		confirmedLabel.Appearance.Font = new Font(StringTable.ains(1114677807), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
		confirmedLabel.Appearance.ForeColor = Color.Red;
		confirmedLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		confirmedLabel.AutoSizeMode = LabelAutoSizeMode.None;
		confirmedLabel.Location = new Point(89, 59);
		confirmedLabel.Name = StringTable.ains(1114685316);
		confirmedLabel.Size = new Size(62, 13);
		confirmedLabel.TabIndex = 33;
		confirmedLabel.Text = StringTable.ains(1115368440);
		confirmedCheck.Location = new Point(155, 57);
		confirmedCheck.Name = StringTable.ains(1115368438);
		confirmedCheck.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
		confirmedCheck.Properties.Appearance.Options.UseFont = true;
		confirmedCheck.Properties.Caption = string.Empty;
		confirmedCheck.Size = new Size(26, 19);
		confirmedCheck.TabIndex = 32;
		confirmedCheck.CheckedChanged += new EventHandler(OnConfirmedChanged);
		referenceLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		referenceLabel.AutoSizeMode = LabelAutoSizeMode.None;
		referenceLabel.Location = new Point(462, 59);
		referenceLabel.Name = StringTable.ains(1114685431);
		referenceLabel.Size = new Size(69, 13);
		referenceLabel.TabIndex = 35;
		referenceLabel.Text = StringTable.ains(1115368420);
		referenceEdit.Location = new Point(537, 56);
		referenceEdit.Name = StringTable.ains(1115368338);
		referenceEdit.Properties.ValidateOnEnterKey = true;
		referenceEdit.Size = new Size(104, 20);
		referenceEdit.TabIndex = 9;
		referenceEdit.EditValueChanged += new EventHandler(OnReferenceChanged);
		paymentTypeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		paymentTypeLabel.AutoSizeMode = LabelAutoSizeMode.None;
		paymentTypeLabel.Location = new Point(462, 12);
		paymentTypeLabel.Name = StringTable.ains(1114684504);
		paymentTypeLabel.Size = new Size(69, 13);
		paymentTypeLabel.TabIndex = 31;
		paymentTypeLabel.Text = StringTable.ains(1115128132);
		paymentTypeCombo.Location = new Point(537, 9);
		paymentTypeCombo.Name = StringTable.ains(1115368335);
		paymentTypeCombo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		paymentTypeCombo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
		paymentTypeCombo.Size = new Size(104, 20);
		paymentTypeCombo.TabIndex = 7;
		paymentTypeCombo.SelectedIndexChanged += new EventHandler(OnPaymentTypeChanged);
		headerPanel.Controls.Add(referenceLabel);
		headerPanel.Controls.Add(currencyEdit);
		headerPanel.Controls.Add(referenceEdit);
		headerPanel.Controls.Add(accountLabel);
		headerPanel.Controls.Add(paymentTypeLabel);
		headerPanel.Controls.Add(accountLookUp);
		headerPanel.Controls.Add(paymentTypeCombo);
		headerPanel.Controls.Add(rateLabel);
		headerPanel.Controls.Add(currencyLabel);
		headerPanel.Controls.Add(customerLabel);
		headerPanel.Controls.Add(dateLabel);
		headerPanel.Controls.Add(numberLabel);
		headerPanel.Controls.Add(infoPanel);
		headerPanel.Controls.Add(numberEdit);
		headerPanel.Controls.Add(entryDateEdit);
		headerPanel.Controls.Add(customerLookUp);
		headerPanel.Controls.Add(rateEdit);
		headerPanel.Controls.Add(customerSearchButton);
		headerPanel.Dock = DockStyle.Top;
		headerPanel.Location = new Point(0, 0);
		headerPanel.Name = StringTable.ains(1114686948);
		headerPanel.Size = new Size(775, 83);
		headerPanel.TabIndex = 0;
		currencyEdit.Location = new Point(330, 32);
		currencyEdit.Name = StringTable.ains(1114773898);
		currencyEdit.Size = new Size(126, 20);
		currencyEdit.TabIndex = 5;
		accountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		accountLabel.AutoSizeMode = LabelAutoSizeMode.None;
		accountLabel.Location = new Point(256, 12);
		accountLabel.Name = StringTable.ains(1114676699);
		accountLabel.Size = new Size(68, 13);
		accountLabel.TabIndex = 62;
		accountLabel.Text = StringTable.ains(1114644676);
		accountLookUp.Location = new Point(330, 9);
		accountLookUp.Name = StringTable.ains(1114686837);
		accountLookUp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
		accountLookUp.Properties.NullText = string.Empty;
		accountLookUp.Size = new Size(126, 20);
		accountLookUp.TabIndex = 4;
		accountLookUp.EditValueChanged += new EventHandler(OnAccountChanged);
		accountLookUp.Enter += new EventHandler(OnAccountEnter);
		rateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		rateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		rateLabel.Location = new Point(256, 58);
		rateLabel.Name = StringTable.ains(1114700690);
		rateLabel.Size = new Size(68, 13);
		rateLabel.TabIndex = 60;
		rateLabel.Text = StringTable.ains(1114700387);
		currencyLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		currencyLabel.AutoSizeMode = LabelAutoSizeMode.None;
		currencyLabel.Location = new Point(256, 35);
		currencyLabel.Name = StringTable.ains(1114685248);
		currencyLabel.Size = new Size(68, 13);
		currencyLabel.TabIndex = 59;
		currencyLabel.Text = StringTable.ains(1114685307);
		customerLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		customerLabel.AutoSizeMode = LabelAutoSizeMode.None;
		customerLabel.Location = new Point(4, 35);
		customerLabel.Name = StringTable.ains(1114757481);
		customerLabel.Size = new Size(76, 13);
		customerLabel.TabIndex = 57;
		customerLabel.Text = StringTable.ains(1114699707);
		dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		dateLabel.AutoSizeMode = LabelAutoSizeMode.None;
		dateLabel.Location = new Point(462, 35);
		dateLabel.Name = StringTable.ains(1114700685);
		dateLabel.Size = new Size(69, 13);
		dateLabel.TabIndex = 56;
		dateLabel.Text = StringTable.ains(1114700721);
		numberLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		numberLabel.AutoSizeMode = LabelAutoSizeMode.None;
		numberLabel.Location = new Point(4, 12);
		numberLabel.Name = StringTable.ains(1114685097);
		numberLabel.Size = new Size(76, 13);
		numberLabel.TabIndex = 55;
		numberLabel.Text = StringTable.ains(1114700705);
		infoPanel.Controls.Add(branchLabel);
		infoPanel.Controls.Add(userLabel);
		infoPanel.Controls.Add(clockLabel);
		infoPanel.Controls.Add(clockEdit);
		infoPanel.Controls.Add(userEdit);
		infoPanel.Controls.Add(branchEdit);
		infoPanel.Dock = DockStyle.Right;
		infoPanel.Location = new Point(647, 0);
		infoPanel.Name = StringTable.ains(1114686880);
		infoPanel.Size = new Size(128, 83);
		infoPanel.TabIndex = 8;
		branchLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		branchLabel.AutoSizeMode = LabelAutoSizeMode.None;
		branchLabel.Location = new Point(3, 58);
		branchLabel.Name = StringTable.ains(1114685154);
		branchLabel.Size = new Size(47, 13);
		branchLabel.TabIndex = 65;
		branchLabel.Text = StringTable.ains(1114699862);
		userLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		userLabel.AutoSizeMode = LabelAutoSizeMode.None;
		userLabel.Location = new Point(8, 35);
		userLabel.Name = StringTable.ains(1114699844);
		userLabel.Size = new Size(42, 13);
		userLabel.TabIndex = 61;
		userLabel.Text = StringTable.ains(1114699881);
		clockLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
		clockLabel.AutoSizeMode = LabelAutoSizeMode.None;
		clockLabel.Location = new Point(8, 12);
		clockLabel.Name = StringTable.ains(1114699878);
		clockLabel.Size = new Size(42, 13);
		clockLabel.TabIndex = 60;
		clockLabel.Text = StringTable.ains(1114699787);
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(775, 419);
		Controls.Add(allocationGrid);
		Controls.Add(headerPanel);
		Controls.Add(bottomPanel);
		Icon = (Icon)resources.GetObject(StringTable.ains(1114676726));
		KeyPreview = true;
		Name = StringTable.ains(1115373308);
		Text = StringTable.ains(1115373282);
		FormClosing += new FormClosingEventHandler(OnFormClosing);
		Load += new EventHandler(OnFormLoad);
		Shown += new EventHandler(OnFormShown);
		KeyDown += new KeyEventHandler(OnFormKeyDown);
		((ISupportInitialize)customerLookUp.Properties).EndInit();
		((ISupportInitialize)branchEdit.Properties).EndInit();
		((ISupportInitialize)rateEdit.Properties).EndInit();
		((ISupportInitialize)notesEdit.Properties).EndInit();
		((ISupportInitialize)totalPaidEdit.Properties).EndInit();
		((ISupportInitialize)userEdit.Properties).EndInit();
		((ISupportInitialize)clockEdit.Properties).EndInit();
		((ISupportInitialize)entryDateEdit.Properties.VistaTimeProperties).EndInit();
		((ISupportInitialize)entryDateEdit.Properties).EndInit();
		((ISupportInitialize)numberEdit.Properties).EndInit();
		((ISupportInitialize)allocationGrid).EndInit();
		((ISupportInitialize)allocationView).EndInit();
		((ISupportInitialize)discountRepositoryItem).EndInit();
		((ISupportInitialize)payAllLinkItem).EndInit();
		((ISupportInitialize)paymentRepositoryItem).EndInit();
		((ISupportInitialize)buttonPanel).EndInit();
		buttonPanel.ResumeLayout(false);
		closePanel.ResumeLayout(false);
		((ISupportInitialize)spareView1).EndInit();
		((ISupportInitialize)spareView2).EndInit();
		bottomPanel.ResumeLayout(false);
		totalsPanel.ResumeLayout(false);
		((ISupportInitialize)totalDiscountEdit.Properties).EndInit();
		((ISupportInitialize)confirmedCheck.Properties).EndInit();
		((ISupportInitialize)referenceEdit.Properties).EndInit();
		((ISupportInitialize)paymentTypeCombo.Properties).EndInit();
		headerPanel.ResumeLayout(false);
		((ISupportInitialize)currencyEdit.Properties).EndInit();
		((ISupportInitialize)accountLookUp.Properties).EndInit();
		infoPanel.ResumeLayout(false);
		ResumeLayout(false);
	}
}
