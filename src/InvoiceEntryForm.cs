/*
 * Edits one document of the given type: a header filled from lookups, plus a grid of a target's
 * open items whose offset and paid amounts the user fills in. The mode field (Add, Edit, Browse,
 * Closed) drives the form, and ApplyMode and SetReadOnly turn mode, role and permission checks
 * into enabled buttons and read-only fields. Loading runs LoadDocument, LoadDetails, then
 * RecalculateTotals. Choosing a target runs LoadOpenItems, then allocation or cell edits, then
 * RecalculateTotals. SaveDocument and CancelDocument queue header, line, journal, report and
 * receivable commands on one RecordWriter3, run a single Execute, then reload and refresh open
 * list forms.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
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

public sealed class InvoiceEntryForm : XtraForm
{
	private QueryRunner queryRunner;

	private AppDataService dataService;

	private JournalWriter3 journal;

	private CacheEntryStore codeStore;

	private PriceCalculator3 priceCalculator;

	private ReportService reportService;

	/// <summary>
	/// Backing table for the grid, rebuilt by CreateDetailTable. LoadOpenItems clears and refills
	/// it in place, so it must exist before a target change can load items.
	/// </summary>
	private DataTable detailTable;

	/// <summary>
	/// Running number appended to the line codes LoadOpenItems builds, so codes stay distinct
	/// within one load. CreateDetailTable and LoadOpenItems reset it to zero.
	/// </summary>
	private int rowCounter;

	/// <summary>
	/// Set only in OnFormShown. Until then a target change, such as the one ResetFields makes
	/// during the first load, doesn't load open items.
	/// </summary>
	private bool isShown;

	/// <summary>
	/// Set by edits to the code, split option, handler or grid amounts. LoadDetails and a
	/// successful save clear it. SaveDocument uses it to decide whether to run the credit check and
	/// rewrite the receivable.
	/// </summary>
	private bool amountChanged;

	private PermissionChecker permissions;

	/// <summary>
	/// Parts of the converted total that RecalculateTotals splits by row type; both are recomputed
	/// from zero on every call.
	/// </summary>
	private decimal otherCurrencyTotal;

	private decimal localCurrencyTotal;

	/// <summary>
	/// Header total as loaded from the database, or 0 for a new document. SaveDocument compares the
	/// current total with it for the credit check and for the split-mode rule in Edit.
	/// </summary>
	private decimal originalAmount;

	/// <summary>
	/// Sum of the grid's balance column from the last RecalculateTotals. ExecuteCommand refuses to
	/// allocate while it is zero or below.
	/// </summary>
	private decimal balanceTotal;

	/// <summary>
	/// Current editing state. Each change of it is followed by ApplyMode, which resets buttons,
	/// title and read-only state to match.
	/// </summary>
	private ValueConverter.EditMode mode;

	private GridContextMenu gridMenu;

	/// <summary>
	/// Set when a grid cell changes and cleared once OnGridLeave has recalculated, so leaving the
	/// grid recalculates only after an edit.
	/// </summary>
	private bool gridDirty;

	private IContainer components;

	private PanelControl panelButtons;

	private Panel panelExit;

	private SimpleButton btnDelete;

	private SimpleButton btnExit;

	private SimpleButton btnSave;

	private GridControl gcDetails;

	private GridView gvDetails;

	private GridView gvDetailsImport;

	private GridView gvDetailsStore;

	private DateEdit deOpDate;

	private TextEdit txtCode;

	private TextEdit txtTime;

	private TextEdit txtOperator;

	private TextEdit txtTotal;

	private LabelControl lblTotal;

	private GridColumn colItemCode;

	private GridColumn colAmount;

	private GridColumn colPaid;

	private GridColumn colBalance;

	private SimpleButton btnChooseTarget;

	private SimpleButton btnPrint;

	private SimpleButton btnNew;

	private MemoEdit txtRemark;

	private SimpleButton btnRemoveRow;

	private GridColumn colSeq;

	private GridColumn colRowState;

	private Timer clockTimer;

	private TextEdit txtRate;

	private RepositoryItemTextEdit riPaidEdit;

	private TextEdit txtEmpNo;

	private LookUpEdit lueTarget;

	private Panel panelBottom;

	private Panel panelTotals;

	private Panel panelHeader;

	private Panel panelInfo;

	private LabelControl lblTargetName;

	private LabelControl lblTargetCode;

	private LabelControl lblDate;

	private LabelControl lblRate;

	private LabelControl lblCurrency;

	private LabelControl lblOperator;

	private LabelControl lblTime;

	private LabelControl lblRemark;

	private GridColumn colOffset;

	private GridColumn colDate;

	private GridColumn colDueDate;

	private RepositoryItemTextEdit riOffsetEdit;

	private GridColumn colCurrency;

	private LookUpEdit lueHandler;

	private LabelControl lblHandler;

	private TextEdit txtCurrency;

	private ComboBoxEdit cboSplit;

	private LabelControl lblSplit;

	private LabelControl lblSykNo;

	private TextEdit txtSykNo;

	private GridColumn colQuantity;

	private LabelControl lblStorno;

	private CheckEdit chkStorno;

	private LabelControl lblEmpNo;

	private SimpleButton btnPickHandler;

	private TextEdit txtDiscount;

	private LabelControl lblDiscount;

	private GridColumn colAccount;

	private DropDownButton btnScan;

	private GridColumn colFill;

	private RepositoryItemHyperLinkEdit riFillLink;

	private GridColumn colOriginalOffset;

	private GridColumn colOriginalPaid;

	/// <summary>
	/// Header, line and archive table names used by the queries and writes below. The archive table
	/// is only consulted for duplicate codes.
	/// </summary>
	private string mainTableName = StringTable.Get(1114744044);

	private string detailTableName = StringTable.Get(1114744138);

	private string archiveTableName = StringTable.Get(1114679925);

	/// <summary>
	/// Document type passed to the constructors. It scopes the code store, access checks,
	/// receivables, approvals and audit entries.
	/// </summary>
	private string docType = string.Empty;

	/// <summary>
	/// Code the document is stored under. While the user renames, it lags behind txtCode, and
	/// SaveDocument uses both to find the record and to detect a rename.
	/// </summary>
	private string currentCode = string.Empty;

	private string accountSetting = string.Empty;

	private string departmentSetting = string.Empty;

	/// <summary>
	/// Value ApplySplitMode puts into lueHandler for options other than the first two.
	/// </summary>
	private string defaultHandler = string.Empty;

	/// <summary>
	/// Saved with the header and passed to the closing journal entry. ResetFields reads it from the
	/// journal settings, LoadDocument restores it, and OnPickHandlerClick can replace it.
	/// </summary>
	private string handlerCode = string.Empty;

	/// <summary>
	/// Manager and menu behind the drop-down on btnScan, wired in SetupMenus once the form is
	/// shown.
	/// </summary>
	private DevExpress.XtraBars.BarManager barManager = new DevExpress.XtraBars.BarManager();

	private DevExpress.XtraBars.PopupMenu popupMenu = new DevExpress.XtraBars.PopupMenu();

	/// <summary>
	/// Text returned by the permission checks in OnNewClick and CancelDocument. When not empty it
	/// is written with the header and passed to every audit entry.
	/// </summary>
	public string auditNote = string.Empty;

	/// <summary>
	/// Opens the form on a new document. mode is set before ApplyMode so the buttons and title
	/// start in Add state. ApplyMode runs after the services are created because SetReadOnly inside
	/// it queries permissions.
	/// </summary>
	public InvoiceEntryForm(string RuName)
	{
		InitializeComponent();
		docType = RuName;
		mode = ValueConverter.EditMode.Add;
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		codeStore = new CacheEntryStore(docType);
		dataService = new AppDataService(ConfigValues.Session);
		journal = new JournalWriter3();
		reportService = new ReportService();
		permissions = new PermissionChecker();
		ApplyMode();
		currentCode = string.Empty;
		isShown = false;
	}

	/// <summary>
	/// Opens the form on a stored document. currentCode is set before ApplyMode so the Edit title
	/// carries the code. OnFormLoad then loads that code and moves to Browse if it is found.
	/// </summary>
	public InvoiceEntryForm(string RuCode, string RuName)
	{
		InitializeComponent();
		docType = RuName;
		mode = ValueConverter.EditMode.Edit;
		queryRunner = new QueryRunner(ConfigValues.Session);
		priceCalculator = new PriceCalculator3(ConfigValues.Session);
		codeStore = new CacheEntryStore(docType);
		dataService = new AppDataService(ConfigValues.Session);
		journal = new JournalWriter3();
		reportService = new ReportService();
		permissions = new PermissionChecker();
		currentCode = RuCode;
		ApplyMode();
		isShown = false;
	}

	/// <summary>
	/// Runs once before the form is first shown. ResetFields comes first because it rebuilds the
	/// grid table and lookup lists that SetAutoCode and LoadDocument then fill.
	/// </summary>
	private void OnFormLoad(object sender, EventArgs e)
	{
		ResetFields();
		if (mode == ValueConverter.EditMode.Add)
		{
			SetAutoCode();
		}
		else if (mode == ValueConverter.EditMode.Edit)
		{
			// If the code isn't found, LoadDocument leaves the fields empty and the mode at Edit.
			LoadDocument(currentCode);
		}
		// Without the extended-fields setting, currency, rate and quantity are only hidden; they
		// are still computed and saved.
		if (!AppSettings.ShowExtendedFields)
		{
			txtCurrency.Visible = false;
			txtRate.Visible = false;
			lblCurrency.Visible = false;
			lblRate.Visible = false;
			colCurrency.Visible = false;
			colQuantity.Visible = false;
		}
		ValueConverter.ApplyStyle(panelButtons);
		ValueConverter.ApplyStyle(btnNew);
		ValueConverter.ApplyStyle(btnSave);
		ValueConverter.ApplyStyle(btnDelete);
		ValueConverter.ApplyStyle(btnPrint);
		ValueConverter.ApplyStyle(btnExit);
		ValueConverter.ApplyStyle(btnScan);
		ValueConverter.ApplyGridStyle(gvDetails);
		ValueConverter.StyleColumn(colItemCode);
		ValueConverter.StyleColumn(colDate);
		ValueConverter.StyleColumn(colDueDate);
		ValueConverter.StyleColumn(colCurrency);
		ValueConverter.StyleColumn(colQuantity);
		ValueConverter.StyleColumn(colAmount);
		ValueConverter.StyleColumn(colPaid);
		ValueConverter.StyleColumn(colBalance);
		ValueConverter.StyleColumn(colOffset);
	}

	/// <summary>
	/// Builds a fresh, empty grid table. The columns added without a type hold strings, while the
	/// two date columns and the seven amount columns are typed, so the grid formats and sums them
	/// as values. Resetting rowCounter makes line codes built afterwards start again from one.
	/// </summary>
	private void CreateDetailTable()
	{
		detailTable = null;
		detailTable = new DataTable(StringTable.Get(1114638785));
		detailTable.Columns.Add(StringTable.Get(1114679833));
		detailTable.Columns.Add(StringTable.Get(1114638846));
		detailTable.Columns.Add(StringTable.Get(1115326810));
		detailTable.Columns.Add(StringTable.Get(1114682231));
		detailTable.Columns.Add(StringTable.Get(1114686090), typeof(DateTime));
		detailTable.Columns.Add(StringTable.Get(1115367395), typeof(DateTime));
		detailTable.Columns.Add(StringTable.Get(1114681173));
		detailTable.Columns.Add(StringTable.Get(1114654508));
		detailTable.Columns.Add(StringTable.Get(1115367316), typeof(decimal));
		detailTable.Columns.Add(StringTable.Get(1114914940), typeof(decimal));
		detailTable.Columns.Add(StringTable.Get(1114914924), typeof(decimal));
		detailTable.Columns.Add(StringTable.Get(1115367298), typeof(decimal));
		detailTable.Columns.Add(StringTable.Get(1114914846), typeof(decimal));
		detailTable.Columns.Add(StringTable.Get(1115326847), typeof(decimal));
		detailTable.Columns.Add(StringTable.Get(1115326795), typeof(decimal));
		rowCounter = 0;
	}

	/// <summary>
	/// Maps mode onto buttons, title and editability. In Add the delete button carries the refresh
	/// image and text and acts as a discard. Browse leaves fields editable, and the first change
	/// turns it into Edit through MarkModified. Closed clears every field and locks them until New
	/// is pressed.
	/// </summary>
	private void ApplyMode()
	{
		switch (mode)
		{
		case ValueConverter.EditMode.Add:
			btnNew.Enabled = false;
			btnPrint.Enabled = false;
			btnDelete.Enabled = true;
			btnSave.Enabled = true;
			btnDelete.Image = Resources.refresh_16;
			ValueConverter.SetFormTitle(this, 1, StringTable.Get(1115487532), StringTable.Get(1115393806), string.Empty);
			btnDelete.Text = StringTable.Get(1114684971);
			SetReadOnly(active: false);
			break;
		case ValueConverter.EditMode.Edit:
			btnNew.Enabled = true;
			btnPrint.Enabled = true;
			btnDelete.Enabled = true;
			btnSave.Enabled = true;
			btnDelete.Image = Resources.delete;
			ValueConverter.SetFormTitle(this, 2, StringTable.Get(1115487699), StringTable.Get(1115393806), currentCode);
			btnDelete.Text = StringTable.Get(1114676945);
			SetReadOnly(active: false);
			break;
		case ValueConverter.EditMode.Browse:
			btnNew.Enabled = true;
			btnPrint.Enabled = true;
			btnDelete.Enabled = true;
			btnSave.Enabled = false;
			btnDelete.Image = Resources.delete;
			ValueConverter.SetFormTitle(this, 2, StringTable.Get(1115487699), StringTable.Get(1115393806), currentCode);
			btnDelete.Text = StringTable.Get(1114676945);
			SetReadOnly(active: false);
			break;
		case ValueConverter.EditMode.Closed:
			btnNew.Enabled = true;
			btnPrint.Enabled = false;
			btnDelete.Enabled = false;
			btnSave.Enabled = false;
			btnDelete.Image = Resources.refresh_16;
			ValueConverter.SetFormTitle(this, 1, StringTable.Get(1115478861), StringTable.Get(1115393806), string.Empty);
			// Closed clears the form through ResetFields before locking it, so nothing from the
			// previous document stays visible.
			ResetFields();
			btnDelete.Text = StringTable.Get(1114684971);
			SetReadOnly(active: true);
			ValueConverter.ShowHint(UiHelper.LocalizedText18);
			break;
		}
	}

	/// <summary>
	/// Returns every input to its empty state and reloads lookup lists for a new document. Setting
	/// lueTarget and lueHandler here raises their change events. The handler change recalculates
	/// against an unbound grid and so only zeroes the cached sums. The target change loads open
	/// items only once the form has been shown.
	/// </summary>
	private void ResetFields()
	{
		accountSetting = journal.FindIisValue(StringTable.Get(1114691269));
		departmentSetting = journal.FindIisValue(StringTable.Get(1114690722));
		defaultHandler = journal.FindIisValue(StringTable.Get(1114691383));
		handlerCode = journal.FindIisValue(StringTable.Get(1114690867));
		txtCode.Text = string.Empty;
		txtEmpNo.EditValue = AppSettings.CurrentUserCode;
		// A read-only date can't be corrected by the user, so it takes server time; an editable
		// one starts from the local clock.
		if (!deOpDate.Properties.ReadOnly)
		{
			deOpDate.EditValue = DateTime.Now;
		}
		else
		{
			deOpDate.EditValue = priceCalculator.GetServerTime();
		}
		txtSykNo.EditValue = string.Empty;
		lueTarget.EditValue = string.Empty;
		txtCurrency.Text = string.Empty;
		txtRate.EditValue = 0m;
		txtRemark.Text = string.Empty;
		gcDetails.DataSource = null;
		txtOperator.EditValue = PermissionChecker.ChildSettings;
		txtTotal.EditValue = 0m;
		chkStorno.Checked = false;
		cboSplit.Enabled = true;
		originalAmount = 0m;
		ValueConverter.ShowHint(UiHelper.LocalizedText16);
		UiHelper.FillByCategory(cboSplit, StringTable.Get(1114913729));
		dataService.SetupLookUpFiltered(lueTarget, StringTable.Get(1114699693));
		// Admin and SuperAdmin get the handler list without a filter. Other roles pass a fixed
		// filter string with the last flag set.
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Admin || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SuperAdmin)
		{
			journal.PopulateLookUpWithFlags(lueHandler, string.Empty, true, false);
		}
		else
		{
			journal.PopulateLookUpWithFlags(lueHandler, StringTable.Get(1114677748), true, true);
		}
		lueHandler.EditValue = string.Empty;
		// The grid was unbound above, so the new empty table isn't shown until a load binds it.
		CreateDetailTable();
		// chkStorno ends this method checked, even though it was cleared earlier.
		chkStorno.Checked = true;
		txtDiscount.Enabled = false;
		txtTotal.Enabled = false;
		ValueConverter.FormatRateEdit(txtRate);
		ValueConverter.FormatAmountEdit(txtDiscount, true);
		ValueConverter.FormatAmountEdit(txtTotal, true);
		ValueConverter.FormatRepositoryItem(riPaidEdit);
		ValueConverter.FormatRepositoryItem(riOffsetEdit);
		ValueConverter.FormatAmountColumn(colAmount);
		ValueConverter.FormatAmountColumn(colPaid);
		ValueConverter.FormatAmountColumn(colBalance);
		ValueConverter.FormatAmountColumn(colOffset);
		ValueConverter.FormatQuantityColumn(colQuantity);
		// New documents get a date-only editor and stored ones get date and time. This matches how
		// SaveDocument builds billDate in each mode.
		if (mode == ValueConverter.EditMode.Add)
		{
			ValueConverter.FormatDateEdit(deOpDate);
		}
		else
		{
			ValueConverter.FormatDateTimeEdit(deOpDate);
		}
		gridDirty = false;
	}

	/// <summary>
	/// active true locks the form and false unlocks it. Permission checks override the flag in one
	/// direction only: a restricted code or date stays read-only even when active is false. Later
	/// rules fix target and split in Edit and Browse, hide the handler picker for Guest and
	/// Operator, and allow scan and the fill column only in Add.
	/// </summary>
	private void SetReadOnly(bool active)
	{
		if (permissions.IsRestricted(StringTable.Get(1115487739), PermissionChecker.AccessLevel.CodeEdit, true))
		{
			txtCode.Properties.ReadOnly = true;
		}
		else
		{
			txtCode.Properties.ReadOnly = active;
		}
		if (permissions.IsRestricted(StringTable.Get(1115487739), PermissionChecker.AccessLevel.DateEdit, true))
		{
			deOpDate.Properties.ReadOnly = true;
		}
		else
		{
			deOpDate.Properties.ReadOnly = active;
		}
		lueTarget.Properties.ReadOnly = active;
		lueHandler.Properties.ReadOnly = active;
		txtRate.Properties.ReadOnly = active;
		txtTotal.Properties.ReadOnly = true;
		txtRemark.Properties.ReadOnly = active;
		btnRemoveRow.Enabled = !active;
		btnChooseTarget.Enabled = !active;
		txtCurrency.Enabled = false;
		// The permission check just below overwrites this assignment and gives the final value.
		btnPickHandler.Enabled = !active;
		if (permissions.IsRestricted(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Visible, false))
		{
			btnPickHandler.Enabled = false;
		}
		else
		{
			btnPickHandler.Enabled = !active;
		}
		// A stored document can't change target or split, so its lines stay tied to the target
		// they were loaded for.
		if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Browse)
		{
			lueTarget.Properties.ReadOnly = true;
			btnChooseTarget.Enabled = false;
			cboSplit.Enabled = false;
		}
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Guest || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Operator)
		{
			btnPickHandler.Enabled = false;
			btnPickHandler.Visible = false;
		}
		if (mode == ValueConverter.EditMode.Add)
		{
			btnScan.Enabled = true;
			colFill.Visible = true;
		}
		else
		{
			btnScan.Enabled = false;
			colFill.Visible = false;
		}
	}

	/// <summary>
	/// Moves Browse to Edit on the first change so Save becomes enabled. Add and Edit are left as
	/// they are.
	/// </summary>
	private void MarkModified()
	{
		if (mode == ValueConverter.EditMode.Browse)
		{
			mode = ValueConverter.EditMode.Edit;
			ApplyMode();
		}
	}

	/// <summary>
	/// Reloads every open form with the matching name so it shows the save or delete just made. Any
	/// form with that name is cast to RecordListForm7.
	/// </summary>
	private void RefreshListForms()
	{
		for (int i = 0; i < Application.OpenForms.Count; i++)
		{
			Form form = Application.OpenForms[i];
			if (form.Name.Equals(StringTable.Get(1115487727)))
			{
				((RecordListForm7)form).LoadRecords();
			}
		}
	}

	/// <summary>
	/// Replaces the placeholder with the next code from codeStore and adopts it as currentCode. The
	/// later rename check in SaveDocument then sees no difference.
	/// </summary>
	private void AssignNewCode()
	{
		txtCode.Text = codeStore.ReadValue();
		currentCode = txtCode.Text;
	}

	/// <summary>
	/// Puts the automatic-code placeholder in the code box. currentCode follows it, so a code the
	/// user types afterwards differs from currentCode.
	/// </summary>
	private void SetAutoCode()
	{
		txtCode.Text = StringTable.Get(1114699045);
		currentCode = txtCode.Text;
	}

	/// <summary>
	/// Rebuilds header totals from the grid table. Each row's offset is converted with its own
	/// currency's exchange rate and divided by the header rate. For example, offset 100 at currency
	/// rate 30 with header rate 10 adds 300 to the total. Paid amounts sum into txtDiscount and
	/// balances into balanceTotal without conversion.
	/// </summary>
	private void RecalculateTotals()
	{
		DataTable dataTable = (DataTable)gcDetails.DataSource;
		decimal offsetAmount = 0m;
		decimal total = 0m;
		decimal currencyRate = 0m;
		decimal rate = 0m;
		string currency = string.Empty;
		string rowType = string.Empty;
		decimal paidAmount = 0m;
		decimal discountTotal = 0m;
		decimal balance = 0m;
		decimal balanceSum = 0m;
		otherCurrencyTotal = 0m;
		localCurrencyTotal = 0m;
		balanceTotal = 0m;
		rate = Convert.ToDecimal(txtRate.EditValue);
		// A missing or zero rate is treated as 1 (Convert.ToDecimal gives 0 for null), so the
		// division below never divides by zero.
		if (rate <= 0m)
		{
			rate = 1m;
		}
		// The cached sums were zeroed above, so an unbound grid clears them but leaves the text
		// boxes and mode unchanged.
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow row in dataTable.Rows)
		{
			rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
			currency = ValueConverter.ToText(row[StringTable.Get(1114681173)]);
			currencyRate = dataService.GetExchangeRate(currency);
			offsetAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]);
			paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]);
			balance = ValueConverter.ToDecimal(row[StringTable.Get(1115367298)]);
			total = total + offsetAmount * currencyRate / rate;
			discountTotal += paidAmount;
			balanceSum += balance;
			// Rows whose type equals one fixed type go to localCurrencyTotal; all others go to
			// otherCurrencyTotal.
			if (!rowType.Equals(StringTable.Get(1114680081)))
			{
				otherCurrencyTotal = otherCurrencyTotal + offsetAmount * currencyRate / rate;
			}
			else
			{
				localCurrencyTotal = localCurrencyTotal + offsetAmount * currencyRate / rate;
			}
		}
		balanceTotal = balanceSum;
		txtTotal.EditValue = total;
		txtDiscount.EditValue = discountTotal;
		// Any recalculation with a bound grid counts as a change, so a document in Browse switches
		// to Edit.
		MarkModified();
	}

	/// <summary>
	/// Validates the form and writes the document as one batch. Checks run in a fixed order, and
	/// the first failure shows a message and stops with nothing written. Add inserts the header and
	/// lines. Edit updates the header and deletes, updates or inserts lines by comparing the grid
	/// with the stored lines, queueing matching report corrections. Journal, report and receivable
	/// helpers add their commands to the same writer by ref, and nothing reaches the database
	/// before writer.Execute.
	/// </summary>
	private void SaveDocument()
	{
		RecordWriter3 writer = null;
		string message = string.Empty;
		string error = string.Empty;
		int result = -1;
		decimal offsetAmount = 0m;
		decimal paidAmount = 0m;
		string itemCode = string.Empty;
		string rowType = string.Empty;
		DateTime billDate = DateTime.Now;
		int progress = 0;
		// Only an existing document needs the edit right here; both modes go through the generic
		// modify check below.
		if (mode == ValueConverter.EditMode.Edit && !permissions.CheckAccess(StringTable.Get(1115487739), PermissionChecker.AccessLevel.EditBill, true, out string accessError))
		{
			return;
		}
		AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
		if (!accessChecker.CanModify(mainTableName, StringTable.Get(1114684745), StringTable.Get(1114687429), docType))
		{
			return;
		}
		string splitMode = Convert.ToString(cboSplit.Text);
		string code = txtCode.Text.Trim();
		if (!UiHelper.ValidateStartDate(deOpDate.DateTime, true, out error))
		{
			return;
		}
		// Field checks run in screen order and stop at the first empty field, moving focus there.
		// The handler is checked twice, first its value and then its displayed text.
		if (txtCode.Text.Trim().Equals(string.Empty))
		{
			message = StringTable.Get(1114699216);
			MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			txtCode.Focus();
			txtCode.EditValue = code;
		}
		else if (deOpDate.EditValue == null)
		{
			message = StringTable.Get(1114699253);
			MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			deOpDate.Focus();
		}
		else if (lueTarget.Text.Trim().Equals(string.Empty))
		{
			message = StringTable.Get(1115366436);
			MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			lueTarget.Focus();
		}
		else if (lueHandler.EditValue.ToString().Equals(string.Empty))
		{
			message = StringTable.Get(1114645526);
			MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			lueHandler.Focus();
		}
		else if (lueHandler.Text.Trim().Equals(string.Empty))
		{
			message = StringTable.Get(1114698445);
			MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			txtCurrency.Focus();
		}
		else
		{
			DataTable dataTable = (DataTable)gcDetails.DataSource;
			if (dataTable == null)
			{
				message = StringTable.Get(1115366635);
				MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			else if (dataTable.Rows.Count == 0)
			{
				message = StringTable.Get(1115366635);
				MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			else if (Convert.ToDecimal(txtTotal.EditValue) <= 0m)
			{
				message = StringTable.Get(1115366531);
				if (MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
			}
			// For this split option, the credit check covers only the increase over the loaded
			// total. Loaded 500 and now 800 checks 300. A new document has originalAmount 0, so
			// its whole total is checked.
			if (amountChanged.Equals(true) && cboSplit.Text.Equals(StringTable.Get(1115077510)))
			{
				decimal money = Convert.ToDecimal(txtTotal.EditValue) - originalAmount;
				if (!priceCalculator.CheckCredit(lueTarget.EditValue.ToString(), money, txtEmpNo.EditValue.ToString(), true))
				{
					return;
				}
			}
			// ValidateRows returns a non-empty text naming the failing rows when any fail, and the
			// message wraps that text.
			string invalidRows = reportService.ValidateRows(dataTable, docType);
			if (!string.IsNullOrEmpty(invalidRows))
			{
				message = StringTable.Get(1115474245) + invalidRows + StringTable.Get(1115479033);
				MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				billDate = DateTime.Now;
				progress = 0;
				ValueConverter.SetProgress(10);
				// Add branch. It ends with the return further down, so even when a failure
				// switches mode to Edit, control never falls into the Edit branch in the same
				// call.
				if (mode == ValueConverter.EditMode.Add)
				{
					// The chosen day is combined with the current clock time, so a save at
					// 14:05:09 stores that day at 14:05:09.
					if (!deOpDate.Properties.ReadOnly)
					{
						billDate = new DateTime(deOpDate.DateTime.Year, deOpDate.DateTime.Month, deOpDate.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
					}
					else
					{
						billDate = priceCalculator.GetServerTime();
					}
					// Unless this check is restricted for the user, any message from
					// BuildRateMessage for these rows and billDate stops the save.
					if (!permissions.IsRestricted(StringTable.Get(1115487639), PermissionChecker.AccessLevel.Visible, false))
					{
						message = dataService.BuildRateMessage(dataTable, billDate, StringTable.Get(1115295066));
						if (message != string.Empty)
						{
							MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					// A code is taken from the store only once the save has got this far, just
					// before the duplicate checks.
					if (txtCode.Text.Trim().ToUpper() == StringTable.Get(1114698587))
					{
						AssignNewCode();
						code = txtCode.Text.Trim();
					}
					// A code already present in either the live table or the archive table is
					// rejected; RecordExists returns 1 when found.
					result = queryRunner.RecordExists(mainTableName, StringTable.Get(1114679816), code);
					if (result == 1)
					{
						message = string.Format(StringTable.Get(1114698582), code);
						MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						txtCode.Focus();
					}
					else
					{
						result = queryRunner.RecordExists(archiveTableName, StringTable.Get(1114679816), code);
						if (result == 1)
						{
							message = string.Format(StringTable.Get(1114698582), code);
							MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							txtCode.Focus();
						}
						else
						{
							// The header insert is queued first; the lines, journal and report
							// commands queued after it use the same code.
							writer = new RecordWriter3();
							writer.Begin(RecordWriter3.BatchAction.Insert, mainTableName);
							writer.SetValue(StringTable.Get(1114679816), code);
							writer.SetValue(StringTable.Get(1114698511), txtEmpNo.EditValue);
							writer.SetValue(StringTable.Get(1114686090), billDate);
							writer.SetValue(StringTable.Get(1114682231), docType);
							writer.SetValue(StringTable.Get(1114698741), lueTarget.EditValue);
							writer.SetValue(StringTable.Get(1114681173), txtCurrency.EditValue);
							writer.SetValue(StringTable.Get(1114698528), txtRate.EditValue);
							writer.SetValue(StringTable.Get(1115366776), txtTotal.EditValue);
							writer.SetValue(StringTable.Get(1115366761), lueHandler.EditValue);
							writer.SetValue(StringTable.Get(1114915893), txtDiscount.EditValue);
							writer.SetValue(StringTable.Get(1114915862), handlerCode);
							writer.SetValue(StringTable.Get(1115366681), UiHelper.MapOptionCode(cboSplit.EditValue.ToString()));
							writer.SetValue(StringTable.Get(1114752562), txtSykNo.Text);
							writer.SetValue(StringTable.Get(1114686122), txtRemark.EditValue.ToString());
							writer.SetValue(StringTable.Get(1114698696), txtOperator.EditValue);
							writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
							writer.SetValue(StringTable.Get(1114698692), AppSettings.CurrentUserName);
							writer.SetValue(StringTable.Get(1114916057), chkStorno.Checked);
							if (!string.IsNullOrEmpty(auditNote))
							{
								writer.SetValue(StringTable.Get(1114698643), auditNote);
							}
							writer.AddCommand();
							ValueConverter.SetProgress(20);
							// journalLine is passed by ref to every journal call, so the entries
							// of one document are numbered in sequence across all rows and the
							// closing WriteAccrualLinesB.
							int journalLine = 0;
							foreach (DataRow row in dataTable.Rows)
							{
								offsetAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]);
								paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]);
								itemCode = ValueConverter.ToText(row[StringTable.Get(1115326810)]);
								rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
								// Stored line codes are the document code followed by the grid's
								// line code, which keeps them distinct across documents.
								string detailCode = code + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
								// Rows with neither an offset nor a paid amount above zero are
								// left out entirely: no line, journal entry or report.
								if (offsetAmount > 0m || paidAmount > 0m)
								{
									writer.Begin(RecordWriter3.BatchAction.Insert, detailTableName);
									writer.SetValue(StringTable.Get(1114679833), detailCode);
									writer.SetValue(StringTable.Get(1114679816), code);
									writer.SetValue(StringTable.Get(1115326810), itemCode);
									writer.SetValue(StringTable.Get(1114682231), rowType);
									writer.SetValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
									writer.SetValue(StringTable.Get(1115367316), ValueConverter.ToDecimal(row[StringTable.Get(1115367316)]));
									writer.SetValue(StringTable.Get(1114914940), ValueConverter.ToDecimal(row[StringTable.Get(1114914940)]));
									writer.SetValue(StringTable.Get(1114914924), paidAmount);
									writer.SetValue(StringTable.Get(1115367298), ValueConverter.ToDecimal(row[StringTable.Get(1115367298)]));
									writer.SetValue(StringTable.Get(1114914846), offsetAmount);
									writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
									writer.AddCommand();
									string account = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
									string memo = StringTable.Get(1114918473) + itemCode + StringTable.Get(1114670877) + txtRemark.Text;
									journal.WriteAccrualLinesA(code, billDate, account, paidAmount, offsetAmount, memo, Convert.ToString(txtEmpNo.EditValue), JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), splitMode, ref writer, ref journalLine);
									reportService.WriteStatusReport(itemCode, rowType, paidAmount, offsetAmount, ref writer);
									// The balance report is written only when chkStorno is
									// checked. The checkbox value is also saved on the header, and
									// the reversals in SaveDocument and ReverseDetails read a flag
									// under that column name to decide whether to undo it.
									if (chkStorno.Checked)
									{
										reportService.WriteBalanceReport(itemCode, rowType, paidAmount, offsetAmount, ref writer);
									}
									progress++;
									ValueConverter.ReportProgress(dataTable.Rows.Count, progress, 20, 80);
								}
							}
							// After the rows, one closing journal entry for the header totals
							// continues the same line counter.
							journal.WriteAccrualLinesB(code, billDate, lueHandler.EditValue.ToString(), handlerCode, Convert.ToDecimal(txtTotal.EditValue), Convert.ToDecimal(txtDiscount.EditValue), txtRemark.Text, Convert.ToString(txtEmpNo.EditValue), JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), splitMode, ref writer, ref journalLine);
							// If the user typed their own code, currentCode still holds the
							// placeholder, so the code store gets an update from the placeholder
							// to the typed code.
							if (!currentCode.Equals(code))
							{
								codeStore.BuildUpdateCommand(currentCode, code, ref writer);
							}
							// The receivable is written only when something changed amounts since
							// load. The flag is cleared only after a successful execute, so a
							// retry after a failed one writes it again.
							if (amountChanged.Equals(true))
							{
								if (cboSplit.Text.Equals(StringTable.Get(1115077510)) && Convert.ToDecimal(txtTotal.EditValue) != 0m)
								{
									priceCalculator.AddReceivable(code, lueHandler.EditValue.ToString(), billDate, docType, Convert.ToDecimal(txtTotal.EditValue), lueTarget.EditValue.ToString(), txtEmpNo.EditValue.ToString(), StringTable.Get(1115487665), ref writer);
								}
							}
							// Execute returns 0 on success. The writer is dropped either way, and
							// the next save builds a new one.
							result = writer.Execute(out error);
							writer = null;
							if (result == 0)
							{
								amountChanged = false;
								NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Sale, docType, StringTable.Get(1115487660), string.Empty, code, NoOpHelper.AuditSource.RuAdd, PermissionChecker.ChildSettings, AppSettings.CurrentUserName, ValueConverter.GetMachineName(), AppSettings.CurrentUserCode, DateTime.Now, AppInfo.ProductCode, Application.ProductVersion, auditNote);
								if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Branch)
								{
									// Branch installations also sync the approval record, passing
									// the new code as both the old and the new code.
									new SessionStateHolder(ConfigValues.Session).SyncApproval(docType, mode, code, code);
								}
								currentCode = code;
								// Reloading from the database shows what was stored, including the
								// prefixed line codes. It also clears amountChanged and sets
								// Browse.
								LoadDocument(code);
								message = string.Format(StringTable.Get(1114697822), code);
								string warning = dataService.BuildYearWarning(billDate);
								if (warning != string.Empty)
								{
									message += warning;
								}
								MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								mode = ValueConverter.EditMode.Browse;
								ApplyMode();
								RefreshListForms();
								ValueConverter.ShowHint(UiHelper.LocalizedText19);
								ValueConverter.SetProgress(100);
							}
							else
							{
								// A result of -2 moves the form to Edit. Any other failure leaves
								// it in Add, so the same insert can be tried again.
								if (result == -2)
								{
									mode = ValueConverter.EditMode.Edit;
								}
								message = string.Format(StringTable.Get(1115366870), code);
								ErrorReporter.Report(message, error);
							}
						}
					}
					return;
				}
				// Edit branch. The stored record is found through currentCode, even when txtCode
				// has been changed.
				if (mode == ValueConverter.EditMode.Edit)
				{
					SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
					// If the approval check reports the document as deleted, nothing is saved.
					if (approval.CheckApproval(this, docType, mode, currentCode) == SessionStateHolder.ApprovalResult.Deleted)
					{
						return;
					}
					// Unlike Add, the full date and time from the picker are kept.
					billDate = new DateTime(deOpDate.DateTime.Year, deOpDate.DateTime.Month, deOpDate.DateTime.Day, deOpDate.DateTime.Hour, deOpDate.DateTime.Minute, deOpDate.DateTime.Second);
					if (!permissions.IsRestricted(StringTable.Get(1115487639), PermissionChecker.AccessLevel.Visible, false))
					{
						message = dataService.BuildRateMessage(dataTable, billDate, StringTable.Get(1115295066));
						if (message != string.Empty)
						{
							MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
					}
					// The placeholder can't replace the code of a stored document.
					if (txtCode.Text.Trim().ToUpper() == StringTable.Get(1114698587))
					{
						message = string.Format(StringTable.Get(1114697783), code);
						MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						txtCode.Focus();
					}
					else
					{
						// If the stored record has disappeared since loading, the form is closed
						// instead of saving.
						result = queryRunner.RecordExists(mainTableName, StringTable.Get(1114679816), currentCode);
						if (result == 0)
						{
							message = string.Format(StringTable.Get(1114697974), currentCode);
							MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							mode = ValueConverter.EditMode.Closed;
							ApplyMode();
						}
						else
						{
							// A rename must not collide with another live or archived document.
							if (!code.Equals(currentCode))
							{
								result = queryRunner.RecordExists(mainTableName, StringTable.Get(1114679816), code);
								if (result == 1)
								{
									message = string.Format(StringTable.Get(1114698582), code);
									MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									txtCode.Focus();
									return;
								}
								result = queryRunner.RecordExists(archiveTableName, StringTable.Get(1114679816), code);
								if (result == 1)
								{
									message = string.Format(StringTable.Get(1114698582), code);
									MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									txtCode.Focus();
									return;
								}
							}
							// With this split option and chkStorno checked, the total may not
							// differ from the loaded one. Loaded 500 and now 480 blocks the save.
							if (splitMode.Equals(StringTable.Get(1114679437)) && chkStorno.Checked && originalAmount != Convert.ToDecimal(txtTotal.EditValue))
							{
								message = StringTable.Get(1115366882);
								MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else
							{
								writer = new RecordWriter3();
								writer.Begin(RecordWriter3.BatchAction.Edit, mainTableName);
								writer.SetValue(StringTable.Get(1114679816), code);
								writer.SetValue(StringTable.Get(1114698511), txtEmpNo.EditValue);
								writer.SetValue(StringTable.Get(1114686090), billDate);
								writer.SetValue(StringTable.Get(1114682231), docType);
								writer.SetValue(StringTable.Get(1114698741), lueTarget.EditValue);
								writer.SetValue(StringTable.Get(1114681173), txtCurrency.EditValue);
								writer.SetValue(StringTable.Get(1114698528), txtRate.EditValue);
								writer.SetValue(StringTable.Get(1115366776), txtTotal.EditValue);
								writer.SetValue(StringTable.Get(1115366761), lueHandler.EditValue);
								writer.SetValue(StringTable.Get(1114915893), txtDiscount.EditValue);
								writer.SetValue(StringTable.Get(1114915862), handlerCode);
								writer.SetValue(StringTable.Get(1115366681), UiHelper.MapOptionCode(cboSplit.EditValue.ToString()));
								writer.SetValue(StringTable.Get(1114752562), txtSykNo.Text);
								writer.SetValue(StringTable.Get(1114686122), txtRemark.EditValue.ToString());
								writer.SetValue(StringTable.Get(1114698111), txtOperator.EditValue);
								writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
								writer.SetValue(StringTable.Get(1114916057), chkStorno.Checked);
								if (!string.IsNullOrEmpty(auditNote))
								{
									writer.SetValue(StringTable.Get(1114698643), auditNote);
								}
								// The update targets the row under currentCode, so a rename
								// changes the key of that same row.
								writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), currentCode, string.Empty);
								writer.AddCommand();
								// Queued for the stored code before any new journal entries are
								// added to the batch.
								journal.WriteHeader(currentCode, ref writer);
								ValueConverter.SetProgress(20);
								queryRunner.SetCommandText(StringTable.Get(1115486796));
								queryRunner.AddParameter(StringTable.Get(1114698231), currentCode);
								DataTable oldDetails = null;
								// FillTable returns a positive value on failure. The save stops
								// then, and the partly built writer is discarded unexecuted.
								if (queryRunner.FillTable(detailTableName, ref oldDetails, true) > 0)
								{
									return;
								}
								progress = 0;
								// First pass: a stored line missing from the grid (removed through
								// OnRemoveRowClick) gets negated status reports, plus balance
								// reports if it was flagged, and then a delete.
								if (oldDetails != null)
								{
									foreach (DataRow previous in oldDetails.Rows)
									{
										string previousCode = ValueConverter.ToText(previous[StringTable.Get(1114679833)]);
										offsetAmount = ValueConverter.ToDecimal(previous[StringTable.Get(1114914846)]);
										paidAmount = ValueConverter.ToDecimal(previous[StringTable.Get(1114914924)]);
										itemCode = ValueConverter.ToText(previous[StringTable.Get(1115326810)]);
										rowType = ValueConverter.ToText(previous[StringTable.Get(1114682231)]);
										bool previousChecked = ValueConverter.ToBool(previous[StringTable.Get(1114916057)]);
										if (ValueConverter.FindRowIndex(dataTable, StringTable.Get(1114679833), previousCode) == -1)
										{
											// Negating undoes what the save reported: a line saved
											// with paid 200 and offset 100 reports -200 and -100.
											reportService.WriteStatusReport(itemCode, rowType, paidAmount * -1m, offsetAmount * -1m, ref writer);
											if (previousChecked)
											{
												reportService.WriteBalanceReport(itemCode, rowType, paidAmount * -1m, offsetAmount * -1m, ref writer);
											}
											writer.Begin(RecordWriter3.BatchAction.Delete, detailTableName);
											writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), previousCode, string.Empty);
											writer.AddCommand();
											progress++;
											ValueConverter.ReportProgress(dataTable.Rows.Count, progress, 20, 20);
										}
									}
								}
								// Second pass over the grid, chosen by the row-state column. Rows
								// with the marker that cell edits write are updated, and rows with
								// the marker those edits leave alone are inserted. Every other row
								// keeps its stored line, but its journal entries and balance
								// reports are still written again.
								progress = 0;
								int journalLine = 0;
								if (oldDetails != null)
								{
									foreach (DataRow row in dataTable.Rows)
									{
										string detailCode = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
										// Updated line: the stored line is rewritten in place,
										// keyed by its existing line code.
										if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642200)))
										{
											writer.Begin(RecordWriter3.BatchAction.Edit, detailTableName);
											writer.SetValue(StringTable.Get(1114679833), ValueConverter.ToText(row[StringTable.Get(1114679833)]));
											writer.SetValue(StringTable.Get(1114679816), code);
											writer.SetValue(StringTable.Get(1115326810), ValueConverter.ToText(row[StringTable.Get(1115326810)]));
											writer.SetValue(StringTable.Get(1114682231), ValueConverter.ToText(row[StringTable.Get(1114682231)]));
											writer.SetValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
											writer.SetValue(StringTable.Get(1115367316), ValueConverter.ToDecimal(row[StringTable.Get(1115367316)]));
											writer.SetValue(StringTable.Get(1114914940), ValueConverter.ToDecimal(row[StringTable.Get(1114914940)]));
											writer.SetValue(StringTable.Get(1114914924), ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]));
											writer.SetValue(StringTable.Get(1115367298), ValueConverter.ToDecimal(row[StringTable.Get(1115367298)]));
											writer.SetValue(StringTable.Get(1114914846), ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]));
											writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
											writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), detailCode, string.Empty);
											writer.AddCommand();
											DataRow oldRow = ValueConverter.FindRow(oldDetails, StringTable.Get(1114679833), detailCode);
											offsetAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]);
											paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]);
											itemCode = ValueConverter.ToText(row[StringTable.Get(1115326810)]);
											rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
											string account = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
											string memo = StringTable.Get(1114918473) + itemCode + StringTable.Get(1114670877) + txtRemark.Text;
											journal.WriteAccrualLinesA(code, billDate, account, paidAmount, offsetAmount, memo, Convert.ToString(txtEmpNo.EditValue), JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), splitMode, ref writer, ref journalLine);
											decimal oldOffset = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114914846)]);
											decimal oldPaid = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114914924)]);
											string oldItemCode = ValueConverter.ToText(oldRow[StringTable.Get(1115326810)]);
											string oldRowType = ValueConverter.ToText(oldRow[StringTable.Get(1114682231)]);
											bool oldChecked = ValueConverter.ToBool(oldRow[StringTable.Get(1114916057)]);
											// The status report gets only the difference: stored
											// offset 40 and new offset 100 report +60.
											offsetAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]) - oldOffset;
											paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]) - oldPaid;
											reportService.WriteStatusReport(itemCode, rowType, paidAmount, offsetAmount, ref writer);
											// The balance report is replaced whole instead. The
											// old values are reversed if they were reported, and
											// the new values are added if chkStorno is now
											// checked.
											if (oldChecked)
											{
												reportService.WriteBalanceReport(oldItemCode, oldRowType, oldPaid * -1m, oldOffset * -1m, ref writer);
											}
											if (chkStorno.Checked)
											{
												reportService.WriteBalanceReport(itemCode, rowType, ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]), ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]), ref writer);
											}
										}
										else if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196)))
										{
											offsetAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]);
											paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]);
											itemCode = ValueConverter.ToText(row[StringTable.Get(1115326810)]);
											rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
											// Inserted lines get the same code prefix and
											// zero-amount filter as in Add.
											string newDetailCode = code + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
											if (offsetAmount > 0m || paidAmount > 0m)
											{
												writer.Begin(RecordWriter3.BatchAction.Insert, detailTableName);
												writer.SetValue(StringTable.Get(1114679833), newDetailCode);
												writer.SetValue(StringTable.Get(1114679816), code);
												writer.SetValue(StringTable.Get(1115326810), ValueConverter.ToText(row[StringTable.Get(1115326810)]));
												writer.SetValue(StringTable.Get(1114682231), ValueConverter.ToText(row[StringTable.Get(1114682231)]));
												writer.SetValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
												writer.SetValue(StringTable.Get(1115367316), ValueConverter.ToDecimal(row[StringTable.Get(1115367316)]));
												writer.SetValue(StringTable.Get(1114914940), ValueConverter.ToDecimal(row[StringTable.Get(1114914940)]));
												writer.SetValue(StringTable.Get(1114914924), ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]));
												writer.SetValue(StringTable.Get(1115367298), ValueConverter.ToDecimal(row[StringTable.Get(1115367298)]));
												writer.SetValue(StringTable.Get(1114914846), ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]));
												writer.SetValue(StringTable.Get(1114681700), DateTime.Now);
												writer.AddCommand();
												reportService.WriteStatusReport(itemCode, rowType, paidAmount, offsetAmount, ref writer);
												if (chkStorno.Checked)
												{
													reportService.WriteBalanceReport(itemCode, rowType, paidAmount, offsetAmount, ref writer);
												}
												string account = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
												string memo = StringTable.Get(1114918473) + itemCode + StringTable.Get(1114670877) + txtRemark.Text;
												journal.WriteAccrualLinesA(code, billDate, account, paidAmount, offsetAmount, memo, Convert.ToString(txtEmpNo.EditValue), JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), splitMode, ref writer, ref journalLine);
											}
										}
										else
										{
											// Unchanged line: no line write and no status report.
											// The balance reports are still swapped, so changing
											// only chkStorno still moves them.
											DataRow oldRow = ValueConverter.FindRow(oldDetails, StringTable.Get(1114679833), detailCode);
											decimal oldOffset = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114914846)]);
											decimal oldPaid = ValueConverter.ToDecimal(oldRow[StringTable.Get(1114914924)]);
											string oldItemCode = ValueConverter.ToText(oldRow[StringTable.Get(1115326810)]);
											string oldRowType = ValueConverter.ToText(oldRow[StringTable.Get(1114682231)]);
											bool oldChecked = ValueConverter.ToBool(oldRow[StringTable.Get(1114916057)]);
											offsetAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]);
											paidAmount = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]);
											itemCode = ValueConverter.ToText(row[StringTable.Get(1115326810)]);
											rowType = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
											string account = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
											string memo = StringTable.Get(1114918473) + itemCode + StringTable.Get(1114670877) + txtRemark.Text;
											if (oldChecked)
											{
												reportService.WriteBalanceReport(oldItemCode, oldRowType, oldPaid * -1m, oldOffset * -1m, ref writer);
											}
											if (chkStorno.Checked)
											{
												reportService.WriteBalanceReport(itemCode, rowType, paidAmount, offsetAmount, ref writer);
											}
											journal.WriteAccrualLinesA(code, billDate, account, paidAmount, offsetAmount, memo, Convert.ToString(txtEmpNo.EditValue), JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), splitMode, ref writer, ref journalLine);
										}
										progress++;
										ValueConverter.ReportProgress(dataTable.Rows.Count, progress, 20, 80);
									}
								}
								// One closing journal entry for the header totals continues the
								// counter used by the rows.
								journal.WriteAccrualLinesB(code, billDate, lueHandler.EditValue.ToString(), handlerCode, Convert.ToDecimal(txtTotal.EditValue), Convert.ToDecimal(txtDiscount.EditValue), txtRemark.Text, Convert.ToString(txtEmpNo.EditValue), JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), splitMode, ref writer, ref journalLine);
								// With this split option and chkStorno checked,
								// ReverseSplitJournal adds further journal entries built from the
								// split rows stored under the old code.
								if (splitMode.Equals(StringTable.Get(1114679437)) && chkStorno.Checked)
								{
									ReverseSplitJournal(code, currentCode, txtRemark.Text, ref writer);
								}
								if (!currentCode.Equals(code))
								{
									codeStore.BuildUpdateCommand(currentCode, code, ref writer);
								}
								// When amounts changed, the old receivable is removed. For the one
								// split option and a non-zero total, it is added again with the
								// new values.
								if (amountChanged.Equals(true))
								{
									priceCalculator.RemoveReceivable(currentCode, docType, ref writer);
									if (cboSplit.Text.Equals(StringTable.Get(1115077510)) && Convert.ToDecimal(txtTotal.EditValue) != 0m)
									{
										priceCalculator.AddReceivable(code, lueHandler.EditValue.ToString(), billDate, docType, Convert.ToDecimal(txtTotal.EditValue), lueTarget.EditValue.ToString(), txtEmpNo.EditValue.ToString(), StringTable.Get(1115487665), ref writer);
									}
								}
								result = writer.Execute(out error);
								writer = null;
								if (result == 0)
								{
									amountChanged = false;
									NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Sale, docType, StringTable.Get(1115486876), string.Empty, code, NoOpHelper.AuditSource.RuEdit, PermissionChecker.ChildSettings, AppSettings.CurrentUserName, ValueConverter.GetMachineName(), AppSettings.CurrentUserCode, DateTime.Now, AppInfo.ProductCode, Application.ProductVersion, auditNote);
									if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Branch)
									{
										// The sync receives both the new and the old code, so a
										// rename carries over.
										approval.SyncApproval(docType, mode, code, currentCode);
									}
									currentCode = code;
									LoadDocument(code);
									message = string.Format(StringTable.Get(1114697822), code);
									string warning = dataService.BuildYearWarning(billDate);
									if (warning != string.Empty)
									{
										message += warning;
									}
									MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
									mode = ValueConverter.EditMode.Browse;
									ApplyMode();
									RefreshListForms();
									ValueConverter.ShowHint(UiHelper.LocalizedText19);
									ValueConverter.SetProgress(100);
								}
								else
								{
									// A failed update keeps Edit mode and amountChanged, so Save
									// can be pressed again.
									message = string.Format(StringTable.Get(1115366870), code);
									ErrorReporter.Report(message, error);
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Adds journal entries built from the split rows stored under the old code, and queues nothing
	/// if the query fails. Only rows whose split type equals one fixed value produce entries, each
	/// with zero paid and its pay amount as offset. The closing WriteAccrualLinesB uses the values
	/// of the last row read. It runs only when that last row's split type matches.
	/// </summary>
	private void ReverseSplitJournal(string RuCode, string RuNameOld, string PINo, ref RecordWriter3 mkR)
	{
		queryRunner.SetCommandText(StringTable.Get(1115486906));
		queryRunner.AddParameter(StringTable.Get(1114735336), RuNameOld);
		DataTable dataTable = null;
		if (queryRunner.FillTable(detailTableName, ref dataTable, true) > 0)
		{
			return;
		}
		int journalLine = 0;
		DateTime billOpDate = deOpDate.DateTime;
		decimal totalMoney = 0m;
		string bankNo = string.Empty;
		string splitType = string.Empty;
		string offsetAccount = string.Empty;
		foreach (DataRow row in dataTable.Rows)
		{
			string itemCode = ValueConverter.ToText(row[StringTable.Get(1114915258)]);
			string account = ValueConverter.ToText(row[StringTable.Get(1114654508)]);
			string employeeNo = ValueConverter.ToText(row[StringTable.Get(1114915965)]);
			decimal payMoney = ValueConverter.ToDecimal(row[StringTable.Get(1114955630)]);
			offsetAccount = ValueConverter.ToText(row[StringTable.Get(1114915942)]);
			splitType = ValueConverter.ToText(row[StringTable.Get(1115366309)]);
			totalMoney = ValueConverter.ToDecimal(row[StringTable.Get(1114915844)]);
			bankNo = ValueConverter.ToText(row[StringTable.Get(1114749296)]);
			// A missing stored date falls back to the date on the form.
			billOpDate = ValueConverter.ToDateTime(row[StringTable.Get(1115365459)], deOpDate.DateTime);
			string memoStr = StringTable.Get(1114918473) + itemCode + StringTable.Get(1114670877) + PINo;
			if (splitType.Equals(StringTable.Get(1114913729)))
			{
				journal.WriteAccrualLinesA(RuCode, billOpDate, account, 0.0m, payMoney, memoStr, bankNo, JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), employeeNo, ref mkR, ref journalLine);
			}
		}
		if (splitType.Equals(StringTable.Get(1114913729)))
		{
			journal.WriteAccrualLinesB(RuCode, billOpDate, offsetAccount, string.Empty, totalMoney, 0.0m, PINo, bankNo, JournalWriter3.SettingKeyFour, StringTable.Get(1114674946), string.Empty, ref mkR, ref journalLine);
		}
	}

	/// <summary>
	/// Reads the header under RuCode, copies it into the form, then loads its lines and switches to
	/// Browse. A failed query or a missing row leaves the fields and mode as they were. Filling the
	/// boxes raises their change events, which set amountChanged and may change mode. LoadDetails
	/// clears the flag afterwards, and the final ApplyMode fixes the state.
	/// </summary>
	private void LoadDocument(string RuCode)
	{
		queryRunner.SetCommandText(StringTable.Get(1115486211));
		queryRunner.AddParameter(StringTable.Get(1114698231), RuCode);
		DataTable dataTable = null;
		if (queryRunner.FillTable(detailTableName, ref dataTable, true) > 0)
		{
			return;
		}
		if (dataTable != null && dataTable.Rows.Count > 0)
		{
			txtCode.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1114679816)]);
			txtEmpNo.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1114698511)]);
			deOpDate.EditValue = ValueConverter.ToDateValue(dataTable.Rows[0][StringTable.Get(1114686090)]);
			lueTarget.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1114698741)]);
			txtTotal.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.Get(1115366776)]);
			// The loaded total becomes the baseline for the credit check and the split-mode rule
			// in SaveDocument.
			originalAmount = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.Get(1115366776)]);
			// Setting the split option can raise OnSplitChanged, which resets the number box,
			// chkStorno and handler. The saved values set on the following lines then overwrite
			// them.
			cboSplit.EditValue = UiHelper.MapOptionLabel(ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1115366681)]));
			txtSykNo.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1114752562)]);
			txtRemark.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1114686122)]);
			chkStorno.Checked = ValueConverter.ToBool(dataTable.Rows[0][StringTable.Get(1114916057)]);
			lueHandler.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1115366761)]);
			// The saved currency and rate follow the handler, whose change event sets the current ones.
			txtCurrency.EditValue = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1114681173)]);
			txtRate.EditValue = ValueConverter.ToDecimal(dataTable.Rows[0][StringTable.Get(1114698528)]);
			handlerCode = ValueConverter.ToText(dataTable.Rows[0][StringTable.Get(1114915862)]);
			currentCode = RuCode;
			LoadDetails(RuCode, false);
			mode = ValueConverter.EditMode.Browse;
			ApplyMode();
		}
	}

	/// <summary>
	/// Loads a document's stored lines into a fresh grid table. The two original columns keep the
	/// loaded offset and paid amounts. With isStorn true, every row gets the edit marker and zero
	/// offsets, so a save would rewrite each line. With false, rows get the load marker and keep
	/// their offsets. Within this class it is only called with false.
	/// </summary>
	private void LoadDetails(string ruCode, bool isStorn)
	{
		string text = string.Empty;
		text = StringTable.Get(1115486458);
		text += StringTable.Get(1115486539);
		text += StringTable.Get(1115486677);
		text += StringTable.Get(1115486598);
		text += StringTable.Get(1115057850);
		text += StringTable.Get(1115424335);
		text += StringTable.Get(1115486539);
		text += StringTable.Get(1115424470);
		text += StringTable.Get(1115486598);
		queryRunner.SetCommandText(text);
		queryRunner.AddParameter(StringTable.Get(1114698231), ruCode);
		DataTable dataTable = null;
		if (queryRunner.FillTable(detailTableName, ref dataTable, true) > 0)
		{
			return;
		}
		// The table is rebuilt only after the query succeeds, so a failed query leaves the old
		// grid in place.
		CreateDetailTable();
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				DataRow dataRow = detailTable.NewRow();
				dataRow[StringTable.Get(1114679833)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679833)]);
				if (isStorn.Equals(true))
				{
					dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114642200);
				}
				else
				{
					dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				}
				dataRow[StringTable.Get(1115326810)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1115326810)]);
				dataRow[StringTable.Get(1114686090)] = ValueConverter.ToDateValue(dataTable.Rows[i][StringTable.Get(1114686090)]);
				dataRow[StringTable.Get(1115367395)] = ValueConverter.ToDateValue(dataTable.Rows[i][StringTable.Get(1115367395)]);
				dataRow[StringTable.Get(1114682231)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114682231)]);
				dataRow[StringTable.Get(1114681173)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114681173)]);
				dataRow[StringTable.Get(1114654508)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114654508)]);
				dataRow[StringTable.Get(1115367316)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1115367316)]);
				dataRow[StringTable.Get(1114914940)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914940)]);
				dataRow[StringTable.Get(1114914924)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914924)]);
				dataRow[StringTable.Get(1115367298)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1115367298)]);
				if (isStorn.Equals(true))
				{
					dataRow[StringTable.Get(1114914846)] = 0;
					dataRow[StringTable.Get(1115326847)] = 0;
				}
				else
				{
					dataRow[StringTable.Get(1114914846)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914846)]);
					dataRow[StringTable.Get(1115326847)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914846)]);
				}
				dataRow[StringTable.Get(1115326795)] = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914924)]);
				detailTable.Rows.Add(dataRow);
			}
		}
		gcDetails.DataSource = detailTable;
		RecalculateTotals();
		// Cleared last because the boxes LoadDocument fills raise events that set amountChanged,
		// and a freshly loaded document must not count as changed.
		amountChanged = false;
	}

	/// <summary>
	/// Replaces the grid with the target's open items. The table is cleared and the grid unbound
	/// first, so an empty target code leaves an empty grid and repeated calls don't duplicate rows.
	/// Each row shows only what is still open: amount 1000, paid 300 and offset 200 give 500. That
	/// value fills both the amount and balance columns, while paid, offset and the original columns
	/// start at 0.
	/// </summary>
	private void LoadOpenItems(string PhCode)
	{
		rowCounter = 0;
		detailTable.Rows.Clear();
		gcDetails.DataSource = null;
		balanceTotal = 0m;
		if (PhCode.Trim().Equals(string.Empty))
		{
			return;
		}
		// The query text is joined from fixed fragments and document-type codes. Only the target
		// code is passed as a parameter.
		string typeList = DocumentTypes.GetCode(StringTable.Get(1114680081)) + StringTable.Get(1114675228) + DocumentTypes.GetCode(StringTable.Get(1114680130)) + StringTable.Get(1114954376);
		string otherType = DocumentTypes.GetCode(StringTable.Get(1114870323));
		string sql = string.Empty;
		sql = sql + StringTable.Get(1115424443) + typeList + StringTable.Get(1115424697) + otherType + StringTable.Get(1115423932);
		queryRunner.SetCommandText(sql);
		queryRunner.AddParameter(StringTable.Get(1114637786), PhCode);
		DataTable dataTable = null;
		if (queryRunner.FillTable(StringTable.Get(1114912994), ref dataTable, true) > 0)
		{
			return;
		}
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				// rowCounter is appended to the built line code, so two rows for the same item
				// still get distinct codes.
				rowCounter++;
				string itemCode = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114679816)]);
				string detailCode = StringTable.Get(1114678098) + txtEmpNo.Text + itemCode + StringTable.Get(1114678098) + rowCounter;
				decimal amount = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914940)]);
				decimal paid = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914924)]);
				decimal offset = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914846)]);
				decimal remaining = amount - paid - offset;
				decimal quantity = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1115367316)]);
				DataRow dataRow = detailTable.NewRow();
				dataRow[StringTable.Get(1114679833)] = detailCode;
				dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				dataRow[StringTable.Get(1115326810)] = itemCode;
				dataRow[StringTable.Get(1114682231)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114682231)]);
				dataRow[StringTable.Get(1114686090)] = ValueConverter.ToDateValue(dataTable.Rows[i][StringTable.Get(1114686090)]);
				dataRow[StringTable.Get(1115367395)] = ValueConverter.ToDateValue(dataTable.Rows[i][StringTable.Get(1115367395)]);
				dataRow[StringTable.Get(1114681173)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114681173)]);
				dataRow[StringTable.Get(1114654508)] = ValueConverter.ToText(dataTable.Rows[i][StringTable.Get(1114654508)]);
				dataRow[StringTable.Get(1115367316)] = quantity;
				dataRow[StringTable.Get(1114914940)] = remaining;
				dataRow[StringTable.Get(1114914924)] = 0;
				dataRow[StringTable.Get(1115367298)] = remaining;
				dataRow[StringTable.Get(1114914846)] = 0;
				dataRow[StringTable.Get(1115326847)] = 0;
				dataRow[StringTable.Get(1115326795)] = 0;
				detailTable.Rows.Add(dataRow);
			}
			// The grid is rebound only when the query returned a table; otherwise it stays unbound
			// and empty.
			gcDetails.DataSource = detailTable;
			RecalculateTotals();
		}
	}

	/// <summary>
	/// Spreads SykMoney over the rows from top to bottom, filling each row's remaining amount
	/// (amount minus paid) before moving on. With remaining 100, 50 and 30 and 120 to spread, the
	/// first row gets 100 (20 left) and the second gets 20. The third gets 0. Every row gets the
	/// load marker, and totals are recalculated at the end.
	/// </summary>
	private void AllocateAmount(string PhCode, decimal SykMoney)
	{
		DataTable dataTable = (DataTable)gcDetails.DataSource;
		decimal cashMoney = SykMoney;
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				rowCounter++;
				decimal amount = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914940)]);
				decimal paid = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914924)]);
				decimal offset = 0m;
				decimal remaining = amount - paid - offset;
				DataRow dataRow = dataTable.Rows[i];
				dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				if (remaining > cashMoney)
				{
					if (cashMoney <= 0m)
					{
						dataRow[StringTable.Get(1114914846)] = 0;
					}
					else
					{
						dataRow[StringTable.Get(1114914846)] = cashMoney;
					}
				}
				else
				{
					dataRow[StringTable.Get(1114914846)] = remaining;
				}
				// The full remaining amount is subtracted even when less was allocated. Once the
				// money runs out it stays at or below zero, and later rows get 0.
				cashMoney -= remaining;
			}
			RecalculateTotals();
		}
	}

	/// <summary>
	/// Sets every row's offset to its full remaining amount (amount minus paid), gives it the load
	/// marker, then recalculates totals.
	/// </summary>
	private void AllocateFull(string PhCode)
	{
		rowCounter = 0;
		DataTable dataTable = (DataTable)gcDetails.DataSource;
		decimal paid = 0m;
		decimal offset = 0m;
		if (dataTable != null)
		{
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				decimal amount = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914940)]);
				paid = ValueConverter.ToDecimal(dataTable.Rows[i][StringTable.Get(1114914924)]);
				offset = 0m;
				decimal remaining = amount - paid - offset;
				DataRow dataRow = dataTable.Rows[i];
				dataRow[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
				dataRow[StringTable.Get(1114914846)] = remaining;
			}
			RecalculateTotals();
		}
	}

	/// <summary>
	/// The rate can be edited only for a currency that is set and differs from the base currency.
	/// </summary>
	private void UpdateRateEnabled()
	{
		if (txtCurrency.Text.Equals(AppSettings.BaseCurrency))
		{
			txtRate.Enabled = false;
			return;
		}
		if (txtCurrency.Text.Equals(string.Empty))
		{
			txtRate.Enabled = false;
			return;
		}
		txtRate.Enabled = true;
	}

	/// <summary>
	/// Discards a new document or deletes a stored one. A new one only writes a typed code back
	/// through codeStore and closes the form. For a stored one, receivable removal, report
	/// reversals and the deletes of lines and header are queued on one writer and run together. If
	/// ReverseDetails can't read the lines, it nulls the writer and nothing is executed.
	/// </summary>
	private void CancelDocument(bool isAsk)
	{
		if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Browse)
		{
			// Only stored documents need the delete right. The out value becomes auditNote for the
			// audit entry.
			if (!permissions.CheckAccess(StringTable.Get(1115487739), PermissionChecker.AccessLevel.DeleteBill, true, out auditNote))
			{
				return;
			}
		}
		string text = string.Empty;
		string ruCode = currentCode;
		string code = txtCode.Text.Trim();
		// OnFormClosing passes false because the user has already answered its own prompt.
		if (isAsk)
		{
			if (mode == ValueConverter.EditMode.Add)
			{
				text = string.Format(StringTable.Get(1115369465), code);
			}
			else if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Browse)
			{
				text = string.Format(StringTable.Get(1114827241), code);
			}
			if (MessageBox.Show(text, AppInfo.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
		}
		ValueConverter.SetProgress(0);
		if (mode == ValueConverter.EditMode.Add)
		{
			ValueConverter.SetProgress(50);
			if (txtCode.Text.Trim().ToUpper() != StringTable.Get(1114698587))
			{
				codeStore.WriteValue(code);
			}
			mode = ValueConverter.EditMode.Closed;
			ApplyMode();
			ValueConverter.SetProgress(100);
			return;
		}
		// Closed mode has nothing left to discard or delete.
		if (mode != ValueConverter.EditMode.Edit && mode != ValueConverter.EditMode.Browse)
		{
			return;
		}
		SessionStateHolder approval = new SessionStateHolder(ConfigValues.Session);
		// The delete goes ahead unless the approval check reports the document as already deleted.
		if (approval.CheckApproval(this, docType, ValueConverter.EditMode.Delete, ruCode) != SessionStateHolder.ApprovalResult.Deleted)
		{
			RecordWriter3 writer = new RecordWriter3();
			string err = string.Empty;
			journal.WriteHeader(ruCode, ref writer);
			priceCalculator.RemoveReceivable(ruCode, docType, ref writer);
			ReverseDetails(ruCode, ref writer);
			if (writer == null)
			{
				text = string.Format(StringTable.Get(1115244322), ruCode);
				ErrorReporter.Report(text, err);
				return;
			}
			ValueConverter.SetProgress(30);
			// Lines are deleted by document code and then the header, after the reversals that
			// read those lines were queued.
			writer.Begin(RecordWriter3.BatchAction.Delete, detailTableName);
			writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), ruCode, string.Empty);
			writer.AddCommand();
			ValueConverter.SetProgress(60);
			writer.Begin(RecordWriter3.BatchAction.Delete, mainTableName);
			writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), ruCode, string.Empty);
			writer.AddCommand();
			ValueConverter.SetProgress(100);
			int num = writer.Execute(out err);
			writer = null;
			if (num == 0)
			{
				NoOpHelper.WriteAudit(NoOpHelper.AuditAction.Sale, docType, StringTable.Get(1115424085), string.Empty, ruCode, NoOpHelper.AuditSource.RuRemove, PermissionChecker.ChildSettings, AppSettings.CurrentUserName, ValueConverter.GetMachineName(), AppSettings.CurrentUserCode, DateTime.Now, AppInfo.ProductCode, Application.ProductVersion, auditNote);
				if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Branch)
				{
					approval.SyncApproval(docType, ValueConverter.EditMode.Delete, ruCode, string.Empty);
				}
				RefreshListForms();
				if (txtCode.Text.Trim().ToUpper() != StringTable.Get(1114698587))
				{
					codeStore.WriteValue(code);
				}
				// After a delete, the form is cleared and locked through the Closed state.
				mode = ValueConverter.EditMode.Closed;
				ApplyMode();
			}
			else
			{
				text = string.Format(StringTable.Get(1115244322), ruCode);
				ErrorReporter.Report(text, err);
			}
		}
	}

	/// <summary>
	/// Queues negated status reports for every saved row of a voucher. Negated balance reports are
	/// added only for rows saved with the check box set, mirroring what the save posted. An empty
	/// result queues nothing; a failed read sets mk to null, so the caller drops the whole batch.
	/// </summary>
	private void ReverseDetails(string PhCode, ref RecordWriter3 mk)
	{
		string input = string.Empty;
		string input2 = string.Empty;
		DataTable dataTable = null;
		queryRunner.SetCommandText(StringTable.Get(1115486796));
		queryRunner.AddParameter(StringTable.Get(1114698231), PhCode);
		dataTable = null;
		if (queryRunner.FillTable(detailTableName, ref dataTable, true) > 0)
		{
			mk = null;
			return;
		}
		if (dataTable == null)
		{
			return;
		}
		foreach (DataRow row in dataTable.Rows)
		{
			decimal num = ValueConverter.ToDecimal(row[StringTable.Get(1114914846)]);
			decimal num2 = ValueConverter.ToDecimal(row[StringTable.Get(1114914924)]);
			input = ValueConverter.ToText(row[StringTable.Get(1115326810)]);
			input2 = ValueConverter.ToText(row[StringTable.Get(1114682231)]);
			bool flag = ValueConverter.ToBool(row[StringTable.Get(1114916057)]);
			reportService.WriteStatusReport(input, input2, num2 * -1m, num * -1m, ref mk);
			if (flag)
			{
				reportService.WriteBalanceReport(input, input2, num2 * -1m, num * -1m, ref mk);
			}
		}
	}

	/// <summary>
	/// Sets the fields that depend on the chosen split option, compared by its mapped code. The
	/// first option clears the number box and forces chkStorno on and read-only. The second opens
	/// the number box and clears chkStorno, which is editable only in Edit. Any other option forces
	/// chkStorno on and sets the default handler. Each setting of lueHandler raises
	/// OnHandlerChanged, which reloads currency and rate.
	/// </summary>
	private void ApplySplitMode()
	{
		string text = UiHelper.MapOptionCode(cboSplit.Text);
		if (text.Equals(StringTable.Get(1114915949)))
		{
			txtSykNo.Enabled = false;
			txtSykNo.EditValue = string.Empty;
			chkStorno.Checked = true;
			chkStorno.Properties.ReadOnly = true;
			lueHandler.EditValue = string.Empty;
		}
		else if (text.Equals(StringTable.Get(1115389989)))
		{
			txtSykNo.Enabled = true;
			chkStorno.Checked = false;
			chkStorno.Properties.ReadOnly = true;
			if (mode == ValueConverter.EditMode.Edit)
			{
				chkStorno.Properties.ReadOnly = false;
			}
			lueHandler.EditValue = string.Empty;
		}
		else
		{
			txtSykNo.Enabled = false;
			txtSykNo.EditValue = string.Empty;
			chkStorno.Checked = true;
			chkStorno.Properties.ReadOnly = true;
			lueHandler.EditValue = defaultHandler;
		}
	}

	/// <summary>
	/// The busy indicator wraps the save, and SaveDocument returns early after any failed check.
	/// </summary>
	private void OnSaveClick(object sender, EventArgs e)
	{
		ValueConverter.BeginBusy();
		SaveDocument();
		ValueConverter.EndBusy();
	}

	/// <summary>
	/// Starts a new document only from Browse or Closed; unsaved work in Add or Edit gets a message
	/// instead. mode is set to Add before ResetFields so the date editor is formatted for a new
	/// document.
	/// </summary>
	private void OnNewClick(object sender, EventArgs e)
	{
		if (!permissions.CheckAccess(StringTable.Get(1115487739), PermissionChecker.AccessLevel.NewBill, true, out auditNote))
		{
			return;
		}
		if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Add)
		{
			MessageBox.Show(string.Format(StringTable.Get(1114701672), txtCode.EditValue), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Question);
			return;
		}
		mode = ValueConverter.EditMode.Add;
		ResetFields();
		ApplyMode();
		SetAutoCode();
	}

	private void OnDeleteClick(object sender, EventArgs e)
	{
		ValueConverter.BeginBusy();
		CancelDocument(isAsk: true);
		ValueConverter.EndBusy();
	}

	private void OnExitClick(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Removes the first selected grid row after confirmation. If no row can be read, the exception
	/// is swallowed and itemCode stays empty, so nothing happens. The row leaves only the grid
	/// table; for a stored document, SaveDocument later finds the stored line missing and reverses
	/// and deletes it.
	/// </summary>
	private void OnRemoveRowClick(object sender, EventArgs e)
	{
		int selectedRows = -1;
		string itemCode = string.Empty;
		try
		{
			selectedRows = gvDetails.GetSelectedRows()[0];
			gvDetails.GetRowCellValue(selectedRows, StringTable.Get(1114679833)).ToString();
			itemCode = gvDetails.GetRowCellValue(selectedRows, StringTable.Get(1115326810)).ToString();
		}
		catch (Exception)
		{
		}
		if (!itemCode.Equals(string.Empty) && MessageBox.Show(string.Format(StringTable.Get(1115369376), itemCode), AppInfo.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
		{
			gvDetails.DeleteRow(selectedRows);
			// Selection moves to the previous row, or stays at the first position when the first
			// row was removed.
			if (selectedRows > 0)
			{
				gvDetails.SelectRow(selectedRows - 1);
			}
			else
			{
				gvDetails.SelectRow(selectedRows);
			}
			RecalculateTotals();
		}
	}

	/// <summary>
	/// Keeps a row consistent after a paid or offset edit and marks it for saving. A paid edit sets
	/// the balance to amount minus the absolute paid value and resets the offset: amount 500 and
	/// paid 200 give balance 300 and offset 0. Either edit writes the edit marker, except on rows
	/// holding the marker that SaveDocument inserts.
	/// </summary>
	private void OnCellValueChanged(object sender, CellValueChangedEventArgs e)
	{
		object value = e.Value;
		decimal num = 0m;
		decimal num2 = 0m;
		string text = gvDetails.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)).ToString();
		if (e.Column.FieldName.Equals(StringTable.Get(1114914846)))
		{
			if (!text.Equals(StringTable.Get(1114642196)))
			{
				gvDetails.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
			}
		}
		else if (e.Column.FieldName.Equals(StringTable.Get(1114914924)))
		{
			decimal d = Convert.ToDecimal(gvDetails.GetRowCellValue(e.RowHandle, StringTable.Get(1114914940)));
			num = Math.Abs(Convert.ToDecimal(value));
			num2 = d - num;
			gvDetails.SetRowCellValue(e.RowHandle, StringTable.Get(1115367298), num2);
			gvDetails.SetRowCellValue(e.RowHandle, StringTable.Get(1114914846), 0m);
			if (!text.Equals(StringTable.Get(1114642196)))
			{
				gvDetails.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
			}
		}
		// Any cell change recalculates totals and counts as an amount change for the next save.
		RecalculateTotals();
		amountChanged = true;
		gridDirty = true;
	}

	private void OnValidateRow(object sender, ValidateRowEventArgs e)
	{
		decimal d = Convert.ToDecimal(gvDetails.GetRowCellValue(e.RowHandle, StringTable.Get(1114914846)));
		decimal d2 = Convert.ToDecimal(gvDetails.GetRowCellValue(e.RowHandle, StringTable.Get(1114914924)));
		_ = Math.Abs(d2);
	}

	/// <summary>
	/// Checks a paid or offset value against the row's balance before the grid accepts it. An
	/// offset above the balance is cut down to the balance, so 450 against 300 becomes 300. A paid
	/// value above it is reset to 0. If the focused column or selected row can't be read, the
	/// column name stays empty and nothing is checked.
	/// </summary>
	private void OnValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
	{
		string empty = string.Empty;
		int num = -1;
		try
		{
			empty = gvDetails.FocusedColumn.FieldName;
			num = gvDetails.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		if (empty.Equals(StringTable.Get(1114914846)))
		{
			decimal d = Convert.ToDecimal(e.Value);
			decimal d2 = Convert.ToDecimal(gvDetails.GetRowCellValue(num, StringTable.Get(1115367298)));
			if (d > d2)
			{
				MessageBox.Show(StringTable.Get(1115368564) + StringTable.Get(1115368509) + d2.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces) + StringTable.Get(1114675397) + StringTable.Get(1115368483) + d.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces) + StringTable.Get(1114675397) + StringTable.Get(1115368651), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				e.Value = d2;
			}
		}
		if (empty.Equals(StringTable.Get(1114914924)))
		{
			decimal d3 = Convert.ToDecimal(e.Value);
			decimal d4 = Convert.ToDecimal(gvDetails.GetRowCellValue(num, StringTable.Get(1115367298)));
			if (d3 > d4)
			{
				MessageBox.Show(StringTable.Get(1115368584) + StringTable.Get(1115368509) + d4.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces) + StringTable.Get(1114675397) + StringTable.Get(1115368483) + d3.ToString(StringTable.Get(1114674954) + AppSettings.DecimalPlaces) + StringTable.Get(1114675397) + StringTable.Get(1115368788), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				e.Value = 0;
			}
		}
	}

	/// <summary>
	/// Shows the current time; the timer ticks every 1000 ms.
	/// </summary>
	private void OnClockTick(object sender, EventArgs e)
	{
		txtTime.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
	}

	/// <summary>
	/// Asks about unsaved work in Add or Edit. Yes saves but keeps the form open, so after a
	/// successful save (Browse) the next close goes straight through. Cancel keeps the form open.
	/// No in Add discards the new document without a second prompt, and No in Edit closes without
	/// saving.
	/// </summary>
	private void OnFormClosing(object sender, FormClosingEventArgs e)
	{
		if (mode == ValueConverter.EditMode.Edit || mode == ValueConverter.EditMode.Add)
		{
			DialogResult dialogResult = MessageBox.Show(string.Format(StringTable.Get(1114701815), txtCode.EditValue), AppInfo.Caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (dialogResult == DialogResult.Yes)
			{
				SaveDocument();
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (dialogResult == DialogResult.No && mode == ValueConverter.EditMode.Add)
			{
				CancelDocument(isAsk: false);
			}
		}
		ValueConverter.ShowHint(UiHelper.LocalizedText16);
	}

	/// <summary>
	/// Prints the stored document under currentCode, not the text in the code box.
	/// </summary>
	private void OnPrintClick(object sender, EventArgs e)
	{
		ReportDialog reportDialog = new ReportDialog(currentCode, docType);
		reportDialog.SetFileName(StringTable.Get(1115484488));
		reportDialog.ShowDialog();
	}

	/// <summary>
	/// A code change counts as an amount change, so a rename also rewrites the receivable on save.
	/// </summary>
	private void OnCodeChanged(object sender, EventArgs e)
	{
		MarkModified();
		amountChanged = true;
	}

	private void OnDateChanged(object sender, EventArgs e)
	{
		MarkModified();
	}

	/// <summary>
	/// Once the form is shown, picking another target reloads the grid with that target's open
	/// items, discarding any allocation made.
	/// </summary>
	private void OnTargetChanged(object sender, EventArgs e)
	{
		MarkModified();
		if (isShown)
		{
			LoadOpenItems(lueTarget.EditValue.ToString());
		}
	}

	/// <summary>
	/// A negative rate is made positive before totals are recalculated with it.
	/// </summary>
	private void OnRateChanged(object sender, EventArgs e)
	{
		txtRate.EditValue = Math.Abs(Convert.ToDecimal(txtRate.EditValue));
		RecalculateTotals();
		MarkModified();
	}

	private void OnRemarkChanged(object sender, EventArgs e)
	{
		MarkModified();
	}

	/// <summary>
	/// Form-wide shortcuts. KeyPreview is on, so they run before the focused control. Each action
	/// checks its button's Enabled state, so shortcuts follow the same mode rules as the buttons.
	/// </summary>
	private void OnFormKeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			// Return first sends a fixed key sequence to the focused control.
			SendKeys.Send(StringTable.Get(1114684991));
		}
		switch (e.KeyCode)
		{
		case Keys.F9:
			if (btnNew.Enabled)
			{
				OnNewClick(null, null);
			}
			break;
		case Keys.F10:
			break;
		case Keys.F11:
			// Focus moves to the remark box before the save runs.
			e.Handled = true;
			txtRemark.Focus();
			if (btnSave.Enabled)
			{
				OnSaveClick(null, null);
			}
			break;
		case Keys.F12:
			e.Handled = true;
			if (btnDelete.Enabled)
			{
				OnDeleteClick(null, null);
			}
			break;
		case Keys.P:
			if (e.Control && btnPrint.Enabled)
			{
				OnPrintClick(null, null);
			}
			break;
		case Keys.End:
			if (e.Control)
			{
				OnExitClick(null, null);
			}
			else if (txtRemark.Enabled)
			{
				txtRemark.Focus();
			}
			break;
		// Page Down toggles focus between the grid and the remark box; Page Up, handled in the
		// default case, jumps to the code box.
		case Keys.Next:
			if (!gcDetails.Focused)
			{
				gcDetails.Focus();
			}
			else
			{
				txtRemark.Focus();
			}
			break;
		default:
			if (e.KeyCode == Keys.Prior)
			{
				txtCode.Focus();
			}
			break;
		}
	}

	/// <summary>
	/// Delete in the grid removes the selected row; every other key goes to the form shortcuts.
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
	/// Lets the user pick a target in a dialog, where a result of 1 means a pick was made. Setting
	/// lueTarget raises OnTargetChanged, which may already load items. LoadOpenItems clears the
	/// table first, so the explicit call replaces rows rather than duplicating them. A cancelled
	/// dialog clears the target, which after the form is shown also empties the grid.
	/// </summary>
	private void OnChooseTargetClick(object sender, EventArgs e)
	{
		LookupDialog lookupDialog = new LookupDialog();
		if (lookupDialog.ShowPicker() == 1)
		{
			dataService.SetupLookUpFiltered(lueTarget, StringTable.Get(1114699693));
			lueTarget.EditValue = lookupDialog.GetSelectedCode();
			LoadOpenItems(lookupDialog.GetSelectedCode());
		}
		else
		{
			lueTarget.EditValue = string.Empty;
		}
	}

	/// <summary>
	/// Enter handlers show a context hint for the field; the button handlers below clear it.
	/// </summary>
	private void OnCodeEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText20);
	}

	private void OnDateEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText21);
	}

	private void OnTargetEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText22);
	}

	private void OnRateEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText25);
	}

	private void OnGridEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText32);
	}

	private void OnRemarkEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText40);
	}

	private void OnRemoveRowEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(UiHelper.LocalizedText50);
	}

	private void OnNewEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnSaveEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnDeleteEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnPrintEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	private void OnExitEnter(object sender, EventArgs e)
	{
		ValueConverter.ShowHint(string.Empty);
	}

	/// <summary>
	/// Takes the handler's currency from the journal lookup and that currency's exchange rate, then
	/// recalculates totals. It fires whenever lueHandler is set, including in LoadDocument and
	/// ApplySplitMode, and always counts as an amount change.
	/// </summary>
	private void OnHandlerChanged(object sender, EventArgs e)
	{
		txtCurrency.EditValue = journal.QueryFirstString(lueHandler.EditValue.ToString());
		txtRate.EditValue = dataService.GetExchangeRate(txtCurrency.Text);
		UpdateRateEnabled();
		RecalculateTotals();
		amountChanged = true;
	}

	/// <summary>
	/// Changing the split option updates its dependent fields and counts as an amount change,
	/// because the receivable depends on it.
	/// </summary>
	private void OnSplitChanged(object sender, EventArgs e)
	{
		ApplySplitMode();
		MarkModified();
		amountChanged = true;
	}

	/// <summary>
	/// Menus are built once the form is shown, and only from then on do target changes load open
	/// items.
	/// </summary>
	private void OnFormShown(object sender, EventArgs e)
	{
		SetupMenus();
		isShown = true;
	}

	private void OnSykNoChanged(object sender, EventArgs e)
	{
		MarkModified();
	}

	private void OnStornoChanged(object sender, EventArgs e)
	{
		MarkModified();
	}

	/// <summary>
	/// Reloads the handler list each time the box is entered, with the same role filter as
	/// ResetFields.
	/// </summary>
	private void OnHandlerEnter(object sender, EventArgs e)
	{
		if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Admin || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.SuperAdmin)
		{
			journal.PopulateLookUpWithFlags(lueHandler, string.Empty, true, false);
		}
		else
		{
			journal.PopulateLookUpWithFlags(lueHandler, StringTable.Get(1114677748), true, true);
		}
	}

	/// <summary>
	/// Suppresses the grid's built-in context menu.
	/// </summary>
	private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
	{
		e.Allow = false;
	}

	private void OnCodeLeave(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Turns a negative paid or offset value into its absolute value when the cell is prepared;
	/// empty cells are skipped.
	/// </summary>
	private void OnCustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
	{
		string fieldName = e.Column.FieldName;
		int rowHandle = e.RowHandle;
		object cellValue = e.CellValue;
		if (cellValue == DBNull.Value)
		{
			return;
		}
		if (fieldName.Equals(StringTable.Get(1114914924)) || fieldName.Equals(StringTable.Get(1114914846)))
		{
			decimal d = default(decimal);
			d = Convert.ToDecimal(cellValue);
			if (d < 0m)
			{
				d = Math.Abs(d);
				gvDetails.SetRowCellValue(rowHandle, fieldName, d);
			}
		}
	}

	/// <summary>
	/// Changes only handlerCode, which is saved with the header and the closing journal entry, and
	/// leaves lueHandler unchanged. A result of 1 means a value was chosen.
	/// </summary>
	private void OnPickHandlerClick(object sender, EventArgs e)
	{
		LookupForm lookup = new LookupForm(StringTable.Get(1115368744), handlerCode);
		if (lookup.ShowAndGetResult() == 1)
		{
			handlerCode = lookup.GetSelectedValue();
			MarkModified();
		}
	}

	/// <summary>
	/// Fills the selected row's offset with its whole balance and marks the row like a cell edit
	/// does. If no row is selected, selectedRows stays -1 and the grid is read at that handle.
	/// </summary>
	private void OnFillLinkClick(object sender, EventArgs e)
	{
		int selectedRows = -1;
		decimal value = 0m;
		try
		{
			selectedRows = gvDetails.GetSelectedRows()[0];
		}
		catch (Exception)
		{
		}
		value = Convert.ToDecimal(gvDetails.GetRowCellValue(selectedRows, StringTable.Get(1115367298)));
		string text = gvDetails.GetRowCellValue(selectedRows, StringTable.Get(1114638846)).ToString();
		gvDetails.SetRowCellValue(selectedRows, StringTable.Get(1114914846), value);
		if (!text.Equals(StringTable.Get(1114642196)))
		{
			gvDetails.SetRowCellValue(selectedRows, StringTable.Get(1114638846), StringTable.Get(1114642200));
		}
	}

	/// <summary>
	/// The button's own click runs the same command as the first item of its drop-down.
	/// </summary>
	private void OnScanClick(object sender, EventArgs e)
	{
		ExecuteCommand(StringTable.Get(1114680445));
	}

	/// <summary>
	/// Runs a grid command selected by its hint text, coming from the scan button or its menu. The
	/// first command spreads an amount entered in AllocationDialog, the second allocates every row
	/// in full, and the third reloads the target's open items. The two allocations need a positive
	/// balanceTotal, and all three change rows only in Add.
	/// </summary>
	public void ExecuteCommand(string MemuHint)
	{
		if (MemuHint.Equals(StringTable.Get(1114680445)))
		{
			decimal sykMoney = default(decimal);
			if (balanceTotal <= 0m)
			{
				MessageBox.Show(StringTable.Get(1115373078), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			AllocationDialog allocationDialog = new AllocationDialog();
			allocationDialog.SetDocType(docType);
			allocationDialog.SetAmount(Convert.ToDecimal(txtTotal.EditValue));
			// The dialog is seeded with the current total. Choice 1 cancels, and choice 2 returns
			// the amount to spread.
			int num = allocationDialog.ShowChoice();
			if (num == 1)
			{
				return;
			}
			if (num == 2)
			{
				sykMoney = allocationDialog.GetAmount();
				if (mode == ValueConverter.EditMode.Add)
				{
					AllocateAmount(lueTarget.EditValue.ToString(), sykMoney);
				}
			}
		}
		else if (MemuHint.Equals(StringTable.Get(1114674242)))
		{
			if (balanceTotal <= 0m)
			{
				MessageBox.Show(StringTable.Get(1115373078), AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (mode == ValueConverter.EditMode.Add)
			{
				AllocateFull(lueTarget.EditValue.ToString());
			}
		}
		else if (MemuHint.Equals(StringTable.Get(1114674298)) && mode == ValueConverter.EditMode.Add)
		{
			LoadOpenItems(lueTarget.EditValue.ToString());
		}
	}

	private void OnGridMenuItem(object sender, object e)
	{
	}

	/// <summary>
	/// Dispatch uses the item's Hint, which SetupMenus set to the command key.
	/// </summary>
	private void OnMenuItemClick(object sender, ItemClickEventArgs e)
	{
		ExecuteCommand(e.Item.Hint);
	}

	/// <summary>
	/// Builds the grid context menu and the scan drop-down. Each drop-down item carries its command
	/// in Hint, which OnMenuItemClick passes to ExecuteCommand, so captions don't affect dispatch.
	/// Called once from OnFormShown.
	/// </summary>
	private void SetupMenus()
	{
		gridMenu = new GridContextMenu(this);
		gridMenu.AddStandardButtons(true, true, true, false, false);
		gridMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(OnGridMenuItem));
		barManager.Form = this;
		popupMenu.Manager = barManager;
		BarButtonItem barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.Get(1115368881);
		barButtonItem.Id = 0;
		barButtonItem.Hint = StringTable.Get(1114680445);
		barButtonItem.ItemClick += OnMenuItemClick;
		popupMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.Get(1115368869);
		barButtonItem.Id = 1;
		barButtonItem.Hint = StringTable.Get(1114674242);
		barButtonItem.ItemClick += OnMenuItemClick;
		popupMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		barButtonItem = new BarButtonItem();
		barButtonItem.Caption = StringTable.Get(1115368023);
		barButtonItem.Id = 2;
		barButtonItem.Hint = StringTable.Get(1114674298);
		barButtonItem.ItemClick += OnMenuItemClick;
		popupMenu.ItemLinks.Add(barButtonItem);
		barManager.Items.Add(barButtonItem);
		btnScan.DropDownControl = popupMenu;
	}

	/// <summary>
	/// Recalculates once on leaving the grid after a cell change, then clears gridDirty.
	/// </summary>
	private void OnGridLeave(object sender, EventArgs e)
	{
		if (gridDirty)
		{
			RecalculateTotals();
			gridDirty = false;
		}
	}

	/// <summary>
	/// Disposes the designer-created components, including the clock timer, along with the form.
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
	/// Creates, lays out and wires the controls. Grid columns bind to the detail table through
	/// their FieldName values, so a column renamed in CreateDetailTable must be renamed here too.
	/// KeyPreview is set so OnFormKeyDown sees keys first, and the clock timer ticks every 1000 ms.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InvoiceEntryForm));
		lueTarget = new DevExpress.XtraEditors.LookUpEdit();
		txtEmpNo = new DevExpress.XtraEditors.TextEdit();
		txtRate = new DevExpress.XtraEditors.TextEdit();
		btnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
		txtRemark = new DevExpress.XtraEditors.MemoEdit();
		lblTotal = new DevExpress.XtraEditors.LabelControl();
		btnChooseTarget = new DevExpress.XtraEditors.SimpleButton();
		txtTotal = new DevExpress.XtraEditors.TextEdit();
		txtOperator = new DevExpress.XtraEditors.TextEdit();
		txtTime = new DevExpress.XtraEditors.TextEdit();
		deOpDate = new DevExpress.XtraEditors.DateEdit();
		txtCode = new DevExpress.XtraEditors.TextEdit();
		gcDetails = new DevExpress.XtraGrid.GridControl();
		gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
		colSeq = new DevExpress.XtraGrid.Columns.GridColumn();
		colRowState = new DevExpress.XtraGrid.Columns.GridColumn();
		colItemCode = new DevExpress.XtraGrid.Columns.GridColumn();
		colDate = new DevExpress.XtraGrid.Columns.GridColumn();
		colDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
		colCurrency = new DevExpress.XtraGrid.Columns.GridColumn();
		colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
		colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
		colPaid = new DevExpress.XtraGrid.Columns.GridColumn();
		riPaidEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
		colFill = new DevExpress.XtraGrid.Columns.GridColumn();
		riFillLink = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
		colOffset = new DevExpress.XtraGrid.Columns.GridColumn();
		riOffsetEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
		colAccount = new DevExpress.XtraGrid.Columns.GridColumn();
		panelButtons = new DevExpress.XtraEditors.PanelControl();
		btnScan = new DevExpress.XtraEditors.DropDownButton();
		btnNew = new DevExpress.XtraEditors.SimpleButton();
		btnPrint = new DevExpress.XtraEditors.SimpleButton();
		btnDelete = new DevExpress.XtraEditors.SimpleButton();
		panelExit = new System.Windows.Forms.Panel();
		btnExit = new DevExpress.XtraEditors.SimpleButton();
		btnSave = new DevExpress.XtraEditors.SimpleButton();
		gvDetailsImport = new DevExpress.XtraGrid.Views.Grid.GridView();
		gvDetailsStore = new DevExpress.XtraGrid.Views.Grid.GridView();
		clockTimer = new System.Windows.Forms.Timer(components);
		panelBottom = new System.Windows.Forms.Panel();
		lblRemark = new DevExpress.XtraEditors.LabelControl();
		panelTotals = new System.Windows.Forms.Panel();
		btnPickHandler = new DevExpress.XtraEditors.SimpleButton();
		txtDiscount = new DevExpress.XtraEditors.TextEdit();
		lblDiscount = new DevExpress.XtraEditors.LabelControl();
		lblStorno = new DevExpress.XtraEditors.LabelControl();
		chkStorno = new DevExpress.XtraEditors.CheckEdit();
		lblSykNo = new DevExpress.XtraEditors.LabelControl();
		txtSykNo = new DevExpress.XtraEditors.TextEdit();
		lblSplit = new DevExpress.XtraEditors.LabelControl();
		cboSplit = new DevExpress.XtraEditors.ComboBoxEdit();
		panelHeader = new System.Windows.Forms.Panel();
		txtCurrency = new DevExpress.XtraEditors.TextEdit();
		lblHandler = new DevExpress.XtraEditors.LabelControl();
		lueHandler = new DevExpress.XtraEditors.LookUpEdit();
		lblRate = new DevExpress.XtraEditors.LabelControl();
		lblCurrency = new DevExpress.XtraEditors.LabelControl();
		lblTargetCode = new DevExpress.XtraEditors.LabelControl();
		lblDate = new DevExpress.XtraEditors.LabelControl();
		lblTargetName = new DevExpress.XtraEditors.LabelControl();
		panelInfo = new System.Windows.Forms.Panel();
		lblEmpNo = new DevExpress.XtraEditors.LabelControl();
		lblOperator = new DevExpress.XtraEditors.LabelControl();
		lblTime = new DevExpress.XtraEditors.LabelControl();
		colOriginalOffset = new DevExpress.XtraGrid.Columns.GridColumn();
		colOriginalPaid = new DevExpress.XtraGrid.Columns.GridColumn();
		((System.ComponentModel.ISupportInitialize)lueTarget.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtEmpNo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtRate.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtRemark.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtTotal.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtOperator.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtTime.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)deOpDate.Properties.VistaTimeProperties).BeginInit();
		((System.ComponentModel.ISupportInitialize)deOpDate.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtCode.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)gcDetails).BeginInit();
		((System.ComponentModel.ISupportInitialize)gvDetails).BeginInit();
		((System.ComponentModel.ISupportInitialize)riPaidEdit).BeginInit();
		((System.ComponentModel.ISupportInitialize)riFillLink).BeginInit();
		((System.ComponentModel.ISupportInitialize)riOffsetEdit).BeginInit();
		((System.ComponentModel.ISupportInitialize)panelButtons).BeginInit();
		panelButtons.SuspendLayout();
		panelExit.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)gvDetailsImport).BeginInit();
		((System.ComponentModel.ISupportInitialize)gvDetailsStore).BeginInit();
		panelBottom.SuspendLayout();
		panelTotals.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)txtDiscount.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)chkStorno.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)txtSykNo.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)cboSplit.Properties).BeginInit();
		panelHeader.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)txtCurrency.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)lueHandler.Properties).BeginInit();
		panelInfo.SuspendLayout();
		SuspendLayout();
		lueTarget.Location = new System.Drawing.Point(82, 32);
		lueTarget.Name = StringTable.Get(1114700555);
		lueTarget.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		lueTarget.Properties.NullText = string.Empty;
		lueTarget.Size = new System.Drawing.Size(129, 20);
		lueTarget.TabIndex = 2;
		lueTarget.EditValueChanged += new System.EventHandler(OnTargetChanged);
		lueTarget.Enter += new System.EventHandler(OnTargetEnter);
		txtEmpNo.Enabled = false;
		txtEmpNo.Location = new System.Drawing.Point(56, 55);
		txtEmpNo.Name = StringTable.Get(1114700962);
		txtEmpNo.Size = new System.Drawing.Size(63, 20);
		txtEmpNo.TabIndex = 1;
		txtRate.Location = new System.Drawing.Point(330, 56);
		txtRate.Name = StringTable.Get(1114701136);
		txtRate.Properties.Appearance.Options.UseTextOptions = true;
		txtRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		txtRate.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
		txtRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		txtRate.Properties.Mask.EditMask = StringTable.Get(1114701132);
		txtRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		txtRate.Properties.ValidateOnEnterKey = true;
		txtRate.Size = new System.Drawing.Size(126, 20);
		txtRate.TabIndex = 6;
		txtRate.EditValueChanged += new System.EventHandler(OnRateChanged);
		txtRate.Enter += new System.EventHandler(OnRateEnter);
		btnRemoveRow.Location = new System.Drawing.Point(5, 6);
		btnRemoveRow.Name = StringTable.Get(1114641730);
		btnRemoveRow.Size = new System.Drawing.Size(81, 23);
		btnRemoveRow.TabIndex = 0;
		btnRemoveRow.TabStop = false;
		btnRemoveRow.Text = StringTable.Get(1114641783);
		btnRemoveRow.Click += new System.EventHandler(OnRemoveRowClick);
		btnRemoveRow.Enter += new System.EventHandler(OnRemoveRowEnter);
		txtRemark.Location = new System.Drawing.Point(169, 6);
		txtRemark.Name = StringTable.Get(1114701124);
		txtRemark.Properties.ValidateOnEnterKey = true;
		txtRemark.Size = new System.Drawing.Size(265, 37);
		txtRemark.TabIndex = 2;
		txtRemark.EditValueChanged += new System.EventHandler(OnRemarkChanged);
		txtRemark.Enter += new System.EventHandler(OnRemarkEnter);
		lblTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblTotal.Location = new System.Drawing.Point(67, 37);
		lblTotal.Name = StringTable.Get(1114676483);
		lblTotal.Size = new System.Drawing.Size(62, 13);
		lblTotal.TabIndex = 29;
		lblTotal.Text = StringTable.Get(1114761094);
		btnChooseTarget.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114700601));
		btnChooseTarget.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
		btnChooseTarget.Location = new System.Drawing.Point(215, 30);
		btnChooseTarget.Name = StringTable.Get(1114700591);
		btnChooseTarget.Size = new System.Drawing.Size(28, 24);
		btnChooseTarget.TabIndex = 3;
		btnChooseTarget.TabStop = false;
		btnChooseTarget.Click += new System.EventHandler(OnChooseTargetClick);
		txtTotal.EditValue = 0m;
		txtTotal.Location = new System.Drawing.Point(136, 34);
		txtTotal.Name = StringTable.Get(1115368007);
		txtTotal.Properties.Appearance.Options.UseTextOptions = true;
		txtTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		txtTotal.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
		txtTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		txtTotal.Properties.Mask.EditMask = StringTable.Get(1114674954);
		txtTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		txtTotal.Size = new System.Drawing.Size(139, 20);
		txtTotal.TabIndex = 0;
		txtTotal.TabStop = false;
		txtOperator.Enabled = false;
		txtOperator.Location = new System.Drawing.Point(56, 32);
		txtOperator.Name = StringTable.Get(1114701174);
		txtOperator.Size = new System.Drawing.Size(63, 20);
		txtOperator.TabIndex = 1;
		txtTime.Enabled = false;
		txtTime.Location = new System.Drawing.Point(56, 9);
		txtTime.Name = StringTable.Get(1114701154);
		txtTime.Size = new System.Drawing.Size(63, 20);
		txtTime.TabIndex = 0;
		deOpDate.EditValue = null;
		deOpDate.Location = new System.Drawing.Point(537, 32);
		deOpDate.Name = StringTable.Get(1114701085);
		deOpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		deOpDate.Properties.ValidateOnEnterKey = true;
		deOpDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton()
		});
		deOpDate.Size = new System.Drawing.Size(104, 20);
		deOpDate.TabIndex = 8;
		deOpDate.EditValueChanged += new System.EventHandler(OnDateChanged);
		deOpDate.Enter += new System.EventHandler(OnDateEnter);
		txtCode.Location = new System.Drawing.Point(82, 9);
		txtCode.Name = StringTable.Get(1114701069);
		txtCode.Properties.MaxLength = 46;
		txtCode.Properties.ValidateOnEnterKey = true;
		txtCode.Size = new System.Drawing.Size(129, 20);
		txtCode.TabIndex = 0;
		txtCode.EditValueChanged += new System.EventHandler(OnCodeChanged);
		txtCode.Enter += new System.EventHandler(OnCodeEnter);
		txtCode.Leave += new System.EventHandler(OnCodeLeave);
		gcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
		gcDetails.Location = new System.Drawing.Point(0, 83);
		gcDetails.MainView = gvDetails;
		gcDetails.Name = StringTable.Get(1114686157);
		gcDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[3]
		{
			riPaidEdit,
			riOffsetEdit,
			riFillLink
		});
		gcDetails.Size = new System.Drawing.Size(775, 219);
		gcDetails.TabIndex = 1;
		gcDetails.TabStop = false;
		gcDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[1]
		{
			gvDetails
		});
		gcDetails.Enter += new System.EventHandler(OnGridEnter);
		gcDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(OnGridKeyDown);
		gcDetails.Leave += new System.EventHandler(OnGridLeave);
		gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[15]
		{
			colSeq,
			colRowState,
			colItemCode,
			colDate,
			colDueDate,
			colCurrency,
			colQuantity,
			colAmount,
			colPaid,
			colBalance,
			colFill,
			colOffset,
			colAccount,
			colOriginalOffset,
			colOriginalPaid
		});
		gvDetails.GridControl = gcDetails;
		gvDetails.Name = StringTable.Get(1114686202);
		gvDetails.OptionsSelection.MultiSelect = true;
		gvDetails.OptionsView.ShowGroupPanel = false;
		gvDetails.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(OnCustomRowCellEdit);
		gvDetails.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(OnPopupMenuShowing);
		gvDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(OnCellValueChanged);
		gvDetails.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(OnValidateRow);
		gvDetails.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(OnValidatingEditor);
		colSeq.Caption = StringTable.Get(1114641807);
		colSeq.FieldName = StringTable.Get(1114679833);
		colSeq.Name = StringTable.Get(1114641855);
		colSeq.Width = 32;
		colRowState.Caption = StringTable.Get(1114641825);
		colRowState.FieldName = StringTable.Get(1114638846);
		colRowState.Name = StringTable.Get(1114640976);
		colRowState.Width = 30;
		colItemCode.AppearanceHeader.Options.UseTextOptions = true;
		colItemCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colItemCode.Caption = StringTable.Get(1114686184);
		colItemCode.FieldName = StringTable.Get(1115326810);
		colItemCode.Name = StringTable.Get(1115368041);
		colItemCode.OptionsColumn.AllowEdit = false;
		colItemCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colItemCode.OptionsColumn.ReadOnly = true;
		colItemCode.OptionsFilter.AllowAutoFilter = false;
		colItemCode.OptionsFilter.AllowFilter = false;
		colItemCode.Visible = true;
		colItemCode.VisibleIndex = 0;
		colItemCode.Width = 91;
		colDate.AppearanceCell.Options.UseTextOptions = true;
		colDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colDate.AppearanceHeader.Options.UseTextOptions = true;
		colDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colDate.Caption = StringTable.Get(1114686090);
		colDate.FieldName = StringTable.Get(1114686090);
		colDate.Name = StringTable.Get(1114644374);
		colDate.OptionsColumn.AllowEdit = false;
		colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
		colDate.OptionsFilter.AllowAutoFilter = false;
		colDate.OptionsFilter.AllowFilter = false;
		colDate.Visible = true;
		colDate.VisibleIndex = 1;
		colDate.Width = 56;
		colDueDate.AppearanceCell.Options.UseTextOptions = true;
		colDueDate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colDueDate.AppearanceHeader.Options.UseTextOptions = true;
		colDueDate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colDueDate.Caption = StringTable.Get(1115367953);
		colDueDate.FieldName = StringTable.Get(1115367395);
		colDueDate.Name = StringTable.Get(1115367938);
		colDueDate.OptionsColumn.AllowEdit = false;
		colDueDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
		colDueDate.OptionsFilter.AllowAutoFilter = false;
		colDueDate.OptionsFilter.AllowFilter = false;
		colDueDate.Visible = true;
		colDueDate.VisibleIndex = 2;
		colDueDate.Width = 63;
		colCurrency.AppearanceHeader.Options.UseTextOptions = true;
		colCurrency.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colCurrency.Caption = StringTable.Get(1114689368);
		colCurrency.FieldName = StringTable.Get(1114681173);
		colCurrency.Name = StringTable.Get(1115367988);
		colCurrency.OptionsColumn.AllowEdit = false;
		colCurrency.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colCurrency.OptionsFilter.AllowAutoFilter = false;
		colCurrency.OptionsFilter.AllowFilter = false;
		colCurrency.Visible = true;
		colCurrency.VisibleIndex = 3;
		colCurrency.Width = 59;
		colQuantity.AppearanceHeader.Options.UseTextOptions = true;
		colQuantity.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colQuantity.Caption = StringTable.Get(1114698528);
		colQuantity.FieldName = StringTable.Get(1115367316);
		colQuantity.Name = StringTable.Get(1114641227);
		colQuantity.OptionsColumn.AllowEdit = false;
		colQuantity.OptionsColumn.AllowFocus = false;
		colQuantity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colQuantity.OptionsFilter.AllowAutoFilter = false;
		colQuantity.OptionsFilter.AllowFilter = false;
		colQuantity.Visible = true;
		colQuantity.VisibleIndex = 4;
		colQuantity.Width = 53;
		colAmount.AppearanceHeader.Options.UseTextOptions = true;
		colAmount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colAmount.Caption = StringTable.Get(1114913713);
		colAmount.DisplayFormat.FormatString = StringTable.Get(1114674954);
		colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		colAmount.FieldName = StringTable.Get(1114914940);
		colAmount.Name = StringTable.Get(1115367971);
		colAmount.OptionsColumn.AllowEdit = false;
		colAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colAmount.OptionsFilter.AllowAutoFilter = false;
		colAmount.OptionsFilter.AllowFilter = false;
		colAmount.Visible = true;
		colAmount.VisibleIndex = 5;
		colAmount.Width = 84;
		colPaid.AppearanceHeader.Options.UseTextOptions = true;
		colPaid.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colPaid.Caption = StringTable.Get(1114760780);
		colPaid.ColumnEdit = riPaidEdit;
		colPaid.DisplayFormat.FormatString = StringTable.Get(1114674954);
		colPaid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		colPaid.FieldName = StringTable.Get(1114914924);
		colPaid.Name = StringTable.Get(1114760827);
		colPaid.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colPaid.OptionsFilter.AllowAutoFilter = false;
		colPaid.OptionsFilter.AllowFilter = false;
		colPaid.Visible = true;
		colPaid.VisibleIndex = 6;
		colPaid.Width = 84;
		riPaidEdit.AutoHeight = false;
		riPaidEdit.Mask.EditMask = StringTable.Get(1114674954);
		riPaidEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		riPaidEdit.Name = StringTable.Get(1114760811);
		colBalance.AppearanceHeader.Options.UseTextOptions = true;
		colBalance.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colBalance.Caption = StringTable.Get(1114637804);
		colBalance.DisplayFormat.FormatString = StringTable.Get(1114674954);
		colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		colBalance.FieldName = StringTable.Get(1115367298);
		colBalance.Name = StringTable.Get(1114760734);
		colBalance.OptionsColumn.AllowEdit = false;
		colBalance.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colBalance.OptionsColumn.ReadOnly = true;
		colBalance.OptionsFilter.AllowAutoFilter = false;
		colBalance.OptionsFilter.AllowFilter = false;
		colBalance.Visible = true;
		colBalance.VisibleIndex = 7;
		colBalance.Width = 89;
		colFill.AppearanceHeader.Options.UseTextOptions = true;
		colFill.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colFill.Caption = StringTable.Get(1114913708);
		colFill.ColumnEdit = riFillLink;
		colFill.Name = StringTable.Get(1115424116);
		colFill.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colFill.OptionsFilter.AllowAutoFilter = false;
		colFill.OptionsFilter.AllowFilter = false;
		colFill.Visible = true;
		colFill.VisibleIndex = 8;
		colFill.Width = 30;
		riFillLink.AutoHeight = false;
		riFillLink.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115368185));
		riFillLink.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
		riFillLink.Name = StringTable.Get(1115368161);
		riFillLink.Click += new System.EventHandler(OnFillLinkClick);
		colOffset.AppearanceHeader.Options.UseTextOptions = true;
		colOffset.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
		colOffset.Caption = StringTable.Get(1115368083);
		colOffset.ColumnEdit = riOffsetEdit;
		colOffset.FieldName = StringTable.Get(1114914846);
		colOffset.Name = StringTable.Get(1115368070);
		colOffset.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
		colOffset.OptionsFilter.AllowAutoFilter = false;
		colOffset.OptionsFilter.AllowFilter = false;
		colOffset.Visible = true;
		colOffset.VisibleIndex = 9;
		colOffset.Width = 148;
		riOffsetEdit.AutoHeight = false;
		riOffsetEdit.DisplayFormat.FormatString = StringTable.Get(1114674954);
		riOffsetEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		riOffsetEdit.Mask.EditMask = StringTable.Get(1114674954);
		riOffsetEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		riOffsetEdit.Name = StringTable.Get(1115368105);
		colAccount.Caption = StringTable.Get(1115368286);
		colAccount.FieldName = StringTable.Get(1114654508);
		colAccount.Name = StringTable.Get(1115368271);
		panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		panelButtons.Controls.Add(btnScan);
		panelButtons.Controls.Add(btnNew);
		panelButtons.Controls.Add(btnPrint);
		panelButtons.Controls.Add(btnDelete);
		panelButtons.Controls.Add(panelExit);
		panelButtons.Controls.Add(btnSave);
		panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
		panelButtons.Location = new System.Drawing.Point(0, 81);
		panelButtons.Name = StringTable.Get(1114701104);
		panelButtons.Size = new System.Drawing.Size(775, 36);
		panelButtons.TabIndex = 4;
		btnScan.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115368309));
		btnScan.Location = new System.Drawing.Point(367, 6);
		btnScan.Name = StringTable.Get(1115368218);
		btnScan.Size = new System.Drawing.Size(102, 24);
		btnScan.TabIndex = 11;
		btnScan.Text = StringTable.Get(1114913708);
		btnScan.Click += new System.EventHandler(OnScanClick);
		btnNew.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114701097));
		btnNew.Location = new System.Drawing.Point(7, 6);
		btnNew.Name = StringTable.Get(1114701279);
		btnNew.Size = new System.Drawing.Size(84, 24);
		btnNew.TabIndex = 0;
		btnNew.Text = StringTable.Get(1114701263);
		btnNew.Click += new System.EventHandler(OnNewClick);
		btnNew.Enter += new System.EventHandler(OnNewEnter);
		btnPrint.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114686724));
		btnPrint.Location = new System.Drawing.Point(277, 6);
		btnPrint.Name = StringTable.Get(1114686761);
		btnPrint.Size = new System.Drawing.Size(84, 24);
		btnPrint.TabIndex = 3;
		btnPrint.Text = StringTable.Get(1114686936);
		btnPrint.Click += new System.EventHandler(OnPrintClick);
		btnPrint.Enter += new System.EventHandler(OnPrintEnter);
		btnDelete.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114677104));
		btnDelete.Location = new System.Drawing.Point(187, 6);
		btnDelete.Name = StringTable.Get(1114677093);
		btnDelete.Size = new System.Drawing.Size(84, 24);
		btnDelete.TabIndex = 2;
		btnDelete.Text = StringTable.Get(1114684971);
		btnDelete.Click += new System.EventHandler(OnDeleteClick);
		btnDelete.Enter += new System.EventHandler(OnDeleteEnter);
		panelExit.Controls.Add(btnExit);
		panelExit.Dock = System.Windows.Forms.DockStyle.Right;
		panelExit.Location = new System.Drawing.Point(673, 0);
		panelExit.Name = StringTable.Get(1114701308);
		panelExit.Size = new System.Drawing.Size(102, 36);
		panelExit.TabIndex = 5;
		btnExit.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114686932));
		btnExit.Location = new System.Drawing.Point(12, 6);
		btnExit.Name = StringTable.Get(1114686969);
		btnExit.Size = new System.Drawing.Size(84, 24);
		btnExit.TabIndex = 0;
		btnExit.Text = StringTable.Get(1114686952);
		btnExit.Click += new System.EventHandler(OnExitClick);
		btnExit.Enter += new System.EventHandler(OnExitEnter);
		btnSave.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1114684967));
		btnSave.Location = new System.Drawing.Point(97, 6);
		btnSave.Name = StringTable.Get(1114676547);
		btnSave.Size = new System.Drawing.Size(84, 24);
		btnSave.TabIndex = 1;
		btnSave.Text = StringTable.Get(1114676595);
		btnSave.Click += new System.EventHandler(OnSaveClick);
		btnSave.Enter += new System.EventHandler(OnSaveEnter);
		gvDetailsImport.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		gvDetailsImport.Name = StringTable.Get(1114701301);
		gvDetailsImport.OptionsSelection.EnableAppearanceFocusedCell = false;
		gvDetailsImport.OptionsView.ShowGroupPanel = false;
		gvDetailsStore.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
		gvDetailsStore.Name = StringTable.Get(1114701215);
		gvDetailsStore.OptionsSelection.EnableAppearanceFocusedCell = false;
		gvDetailsStore.OptionsView.ShowGroupPanel = false;
		clockTimer.Enabled = true;
		clockTimer.Interval = 1000;
		clockTimer.Tick += new System.EventHandler(OnClockTick);
		panelBottom.Controls.Add(lblRemark);
		panelBottom.Controls.Add(panelTotals);
		panelBottom.Controls.Add(panelButtons);
		panelBottom.Controls.Add(btnRemoveRow);
		panelBottom.Controls.Add(txtRemark);
		panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		panelBottom.Location = new System.Drawing.Point(0, 302);
		panelBottom.Name = StringTable.Get(1114701199);
		panelBottom.Size = new System.Drawing.Size(775, 117);
		panelBottom.TabIndex = 2;
		lblRemark.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblRemark.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblRemark.Location = new System.Drawing.Point(90, 8);
		lblRemark.Name = StringTable.Get(1114686650);
		lblRemark.Size = new System.Drawing.Size(76, 13);
		lblRemark.TabIndex = 60;
		lblRemark.Text = StringTable.Get(1114701240);
		panelTotals.Controls.Add(btnPickHandler);
		panelTotals.Controls.Add(txtDiscount);
		panelTotals.Controls.Add(lblDiscount);
		panelTotals.Controls.Add(lblStorno);
		panelTotals.Controls.Add(chkStorno);
		panelTotals.Controls.Add(txtTotal);
		panelTotals.Controls.Add(lblTotal);
		panelTotals.Dock = System.Windows.Forms.DockStyle.Right;
		panelTotals.Location = new System.Drawing.Point(462, 0);
		panelTotals.Name = StringTable.Get(1114641690);
		panelTotals.Size = new System.Drawing.Size(313, 81);
		panelTotals.TabIndex = 3;
		btnPickHandler.Image = (System.Drawing.Image)resources.GetObject(StringTable.Get(1115368201));
		btnPickHandler.Location = new System.Drawing.Point(279, 7);
		btnPickHandler.Name = StringTable.Get(1115368240);
		btnPickHandler.Size = new System.Drawing.Size(27, 23);
		btnPickHandler.TabIndex = 71;
		btnPickHandler.TabStop = false;
		btnPickHandler.Click += new System.EventHandler(OnPickHandlerClick);
		txtDiscount.EditValue = 0m;
		txtDiscount.Location = new System.Drawing.Point(136, 8);
		txtDiscount.Name = StringTable.Get(1115368225);
		txtDiscount.Properties.Appearance.Options.UseTextOptions = true;
		txtDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		txtDiscount.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
		txtDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
		txtDiscount.Properties.Mask.EditMask = StringTable.Get(1114674954);
		txtDiscount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
		txtDiscount.Size = new System.Drawing.Size(139, 20);
		txtDiscount.TabIndex = 69;
		txtDiscount.TabStop = false;
		lblDiscount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblDiscount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblDiscount.Location = new System.Drawing.Point(32, 11);
		lblDiscount.Name = StringTable.Get(1114685228);
		lblDiscount.Size = new System.Drawing.Size(97, 13);
		lblDiscount.TabIndex = 70;
		lblDiscount.Text = StringTable.Get(1115368401);
		lblStorno.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		lblStorno.Appearance.ForeColor = System.Drawing.Color.Red;
		lblStorno.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblStorno.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblStorno.Location = new System.Drawing.Point(68, 61);
		lblStorno.Name = StringTable.Get(1114685316);
		lblStorno.Size = new System.Drawing.Size(62, 13);
		lblStorno.TabIndex = 33;
		lblStorno.Text = StringTable.Get(1115368440);
		chkStorno.Location = new System.Drawing.Point(134, 59);
		chkStorno.Name = StringTable.Get(1115368438);
		chkStorno.Properties.Appearance.Font = new System.Drawing.Font(StringTable.Get(1114677807), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		chkStorno.Properties.Appearance.Options.UseFont = true;
		chkStorno.Properties.Caption = string.Empty;
		chkStorno.Size = new System.Drawing.Size(26, 19);
		chkStorno.TabIndex = 32;
		chkStorno.CheckedChanged += new System.EventHandler(OnStornoChanged);
		lblSykNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblSykNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblSykNo.Location = new System.Drawing.Point(462, 59);
		lblSykNo.Name = StringTable.Get(1114685431);
		lblSykNo.Size = new System.Drawing.Size(69, 13);
		lblSykNo.TabIndex = 35;
		lblSykNo.Text = StringTable.Get(1115368420);
		txtSykNo.Location = new System.Drawing.Point(537, 56);
		txtSykNo.Name = StringTable.Get(1115368338);
		txtSykNo.Properties.ValidateOnEnterKey = true;
		txtSykNo.Size = new System.Drawing.Size(104, 20);
		txtSykNo.TabIndex = 9;
		txtSykNo.EditValueChanged += new System.EventHandler(OnSykNoChanged);
		lblSplit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblSplit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblSplit.Location = new System.Drawing.Point(462, 12);
		lblSplit.Name = StringTable.Get(1114684504);
		lblSplit.Size = new System.Drawing.Size(69, 13);
		lblSplit.TabIndex = 31;
		lblSplit.Text = StringTable.Get(1115128132);
		cboSplit.Location = new System.Drawing.Point(537, 9);
		cboSplit.Name = StringTable.Get(1115368335);
		cboSplit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		cboSplit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
		cboSplit.Size = new System.Drawing.Size(104, 20);
		cboSplit.TabIndex = 7;
		cboSplit.SelectedIndexChanged += new System.EventHandler(OnSplitChanged);
		panelHeader.Controls.Add(lblSykNo);
		panelHeader.Controls.Add(txtCurrency);
		panelHeader.Controls.Add(txtSykNo);
		panelHeader.Controls.Add(lblHandler);
		panelHeader.Controls.Add(lblSplit);
		panelHeader.Controls.Add(lueHandler);
		panelHeader.Controls.Add(cboSplit);
		panelHeader.Controls.Add(lblRate);
		panelHeader.Controls.Add(lblCurrency);
		panelHeader.Controls.Add(lblTargetCode);
		panelHeader.Controls.Add(lblDate);
		panelHeader.Controls.Add(lblTargetName);
		panelHeader.Controls.Add(panelInfo);
		panelHeader.Controls.Add(txtCode);
		panelHeader.Controls.Add(deOpDate);
		panelHeader.Controls.Add(lueTarget);
		panelHeader.Controls.Add(txtRate);
		panelHeader.Controls.Add(btnChooseTarget);
		panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
		panelHeader.Location = new System.Drawing.Point(0, 0);
		panelHeader.Name = StringTable.Get(1114686948);
		panelHeader.Size = new System.Drawing.Size(775, 83);
		panelHeader.TabIndex = 0;
		txtCurrency.Location = new System.Drawing.Point(330, 32);
		txtCurrency.Name = StringTable.Get(1114773898);
		txtCurrency.Size = new System.Drawing.Size(126, 20);
		txtCurrency.TabIndex = 5;
		lblHandler.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblHandler.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblHandler.Location = new System.Drawing.Point(256, 12);
		lblHandler.Name = StringTable.Get(1114676699);
		lblHandler.Size = new System.Drawing.Size(68, 13);
		lblHandler.TabIndex = 62;
		lblHandler.Text = StringTable.Get(1114644676);
		lueHandler.Location = new System.Drawing.Point(330, 9);
		lueHandler.Name = StringTable.Get(1114686837);
		lueHandler.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
		{
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
		});
		lueHandler.Properties.NullText = string.Empty;
		lueHandler.Size = new System.Drawing.Size(126, 20);
		lueHandler.TabIndex = 4;
		lueHandler.EditValueChanged += new System.EventHandler(OnHandlerChanged);
		lueHandler.Enter += new System.EventHandler(OnHandlerEnter);
		lblRate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblRate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblRate.Location = new System.Drawing.Point(256, 58);
		lblRate.Name = StringTable.Get(1114700690);
		lblRate.Size = new System.Drawing.Size(68, 13);
		lblRate.TabIndex = 60;
		lblRate.Text = StringTable.Get(1114700387);
		lblCurrency.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblCurrency.Location = new System.Drawing.Point(256, 35);
		lblCurrency.Name = StringTable.Get(1114685248);
		lblCurrency.Size = new System.Drawing.Size(68, 13);
		lblCurrency.TabIndex = 59;
		lblCurrency.Text = StringTable.Get(1114685307);
		lblTargetCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblTargetCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblTargetCode.Location = new System.Drawing.Point(4, 35);
		lblTargetCode.Name = StringTable.Get(1114757481);
		lblTargetCode.Size = new System.Drawing.Size(76, 13);
		lblTargetCode.TabIndex = 57;
		lblTargetCode.Text = StringTable.Get(1114699707);
		lblDate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblDate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblDate.Location = new System.Drawing.Point(462, 35);
		lblDate.Name = StringTable.Get(1114700685);
		lblDate.Size = new System.Drawing.Size(69, 13);
		lblDate.TabIndex = 56;
		lblDate.Text = StringTable.Get(1114700721);
		lblTargetName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblTargetName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblTargetName.Location = new System.Drawing.Point(4, 12);
		lblTargetName.Name = StringTable.Get(1114685097);
		lblTargetName.Size = new System.Drawing.Size(76, 13);
		lblTargetName.TabIndex = 55;
		lblTargetName.Text = StringTable.Get(1114700705);
		panelInfo.Controls.Add(lblEmpNo);
		panelInfo.Controls.Add(lblOperator);
		panelInfo.Controls.Add(lblTime);
		panelInfo.Controls.Add(txtTime);
		panelInfo.Controls.Add(txtOperator);
		panelInfo.Controls.Add(txtEmpNo);
		panelInfo.Dock = System.Windows.Forms.DockStyle.Right;
		panelInfo.Location = new System.Drawing.Point(647, 0);
		panelInfo.Name = StringTable.Get(1114686880);
		panelInfo.Size = new System.Drawing.Size(128, 83);
		panelInfo.TabIndex = 8;
		lblEmpNo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblEmpNo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblEmpNo.Location = new System.Drawing.Point(3, 58);
		lblEmpNo.Name = StringTable.Get(1114685154);
		lblEmpNo.Size = new System.Drawing.Size(47, 13);
		lblEmpNo.TabIndex = 65;
		lblEmpNo.Text = StringTable.Get(1114699862);
		lblOperator.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblOperator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblOperator.Location = new System.Drawing.Point(8, 35);
		lblOperator.Name = StringTable.Get(1114699844);
		lblOperator.Size = new System.Drawing.Size(42, 13);
		lblOperator.TabIndex = 61;
		lblOperator.Text = StringTable.Get(1114699881);
		lblTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
		lblTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
		lblTime.Location = new System.Drawing.Point(8, 12);
		lblTime.Name = StringTable.Get(1114699878);
		lblTime.Size = new System.Drawing.Size(42, 13);
		lblTime.TabIndex = 60;
		lblTime.Text = StringTable.Get(1114699787);
		colOriginalOffset.Caption = StringTable.Get(1115481264);
		colOriginalOffset.FieldName = StringTable.Get(1115326847);
		colOriginalOffset.Name = StringTable.Get(1115481264);
		colOriginalPaid.Caption = StringTable.Get(1115481251);
		colOriginalPaid.FieldName = StringTable.Get(1115326795);
		colOriginalPaid.Name = StringTable.Get(1115481251);
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		ClientSize = new System.Drawing.Size(775, 419);
		Controls.Add(gcDetails);
		Controls.Add(panelHeader);
		Controls.Add(panelBottom);
		Icon = (System.Drawing.Icon)resources.GetObject(StringTable.Get(1114676726));
		KeyPreview = true;
		Name = StringTable.Get(1115424026);
		Text = StringTable.Get(1115393806);
		FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnFormClosing);
		Load += new System.EventHandler(OnFormLoad);
		Shown += new System.EventHandler(OnFormShown);
		KeyDown += new System.Windows.Forms.KeyEventHandler(OnFormKeyDown);
		((System.ComponentModel.ISupportInitialize)lueTarget.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtEmpNo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtRate.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtRemark.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtTotal.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtOperator.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtTime.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)deOpDate.Properties.VistaTimeProperties).EndInit();
		((System.ComponentModel.ISupportInitialize)deOpDate.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtCode.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)gcDetails).EndInit();
		((System.ComponentModel.ISupportInitialize)gvDetails).EndInit();
		((System.ComponentModel.ISupportInitialize)riPaidEdit).EndInit();
		((System.ComponentModel.ISupportInitialize)riFillLink).EndInit();
		((System.ComponentModel.ISupportInitialize)riOffsetEdit).EndInit();
		((System.ComponentModel.ISupportInitialize)panelButtons).EndInit();
		panelButtons.ResumeLayout(false);
		panelExit.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)gvDetailsImport).EndInit();
		((System.ComponentModel.ISupportInitialize)gvDetailsStore).EndInit();
		panelBottom.ResumeLayout(false);
		panelTotals.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)txtDiscount.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)chkStorno.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)txtSykNo.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)cboSplit.Properties).EndInit();
		panelHeader.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)txtCurrency.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)lueHandler.Properties).EndInit();
		panelInfo.ResumeLayout(false);
		ResumeLayout(false);
	}
}
