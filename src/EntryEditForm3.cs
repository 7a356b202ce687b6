/*
 * Edits one header-and-detail entry for a party in a DevExpress form. The grid is bound to
 * _itemTable, which LoadOutstanding fills with the party's open items or LoadItems fills with
 * stored detail rows; the user then types a rebate and an amount per row. _mode drives the form:
 * ApplyMode sets the buttons and calls SetReadOnly, edits made in View move the form to Edit
 * through MarkEdited, and SaveEntry takes an insert or an update path by mode. Each save or delete
 * queues all its commands on one RecordWriter3 and runs them with a single Execute. _currentNumber
 * holds the stored number and txtNumber the typed one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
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

public sealed class EntryEditForm3 : XtraForm {
    private QueryRunner _queryRunner;
    private AppDataService _appData;
    private JournalWriter3 _journal;
    private CacheEntryStore _numberStore;
    private PriceCalculator3 _priceCalculator;
    private ReportService _reportService;
    /// <summary>
    /// Backing table of the grid. CreateItemTable replaces it, LoadItems and LoadOutstanding fill
    /// it and bind it as gridItems.DataSource, and the save and total code read the rows back
    /// through that DataSource.
    /// </summary>
    private DataTable _itemTable;
    /// <summary>
    /// Running suffix for the item numbers LoadOutstanding builds. Both LoadOutstanding and
    /// CreateItemTable reset it to 0, so the first loaded row ends in 1 and the second in 2.
    /// </summary>
    private int _rowCounter;
    /// <summary>
    /// Stays false until the Shown event, so party changes made while the form loads or resets do
    /// not trigger LoadOutstanding.
    /// </summary>
    private bool _formShown;
    /// <summary>
    /// Set by edits to the number, account, payment type and grid cells. Cleared after a successful
    /// save and at the end of LoadItems. While it is set, SaveEntry runs the credit check and
    /// rebuilds the payment entries.
    /// </summary>
    private bool _amountChanged;
    /// <summary>
    /// Sum of the remaining column, written by RecalculateTotals. RunCommand refuses to open the
    /// allocation dialog while this is zero or less.
    /// </summary>
    private decimal _totalRemaining;
    /// <summary>
    /// Total as loaded from the stored header, and 0 after ResetForm. SaveEntry compares the new
    /// total with it for the credit check, and to block total changes on posted entries of one
    /// payment type.
    /// </summary>
    private decimal _originalTotal;
    /// <summary>
    /// Current state of the form: New, Edit, View or None. Set it before calling ApplyMode, because
    /// both ApplyMode and SetReadOnly read it.
    /// </summary>
    private ValueConverter.EditMode _mode;
    private PermissionChecker _permission;
    private GridContextMenu _contextMenu;
    /// <summary>
    /// Marks grid edits that have not yet been followed by a recalculation when focus leaves the
    /// grid. Reset by ResetForm and gridItems_Leave.
    /// </summary>
    private bool _gridDirty;
    private System.ComponentModel.IContainer components;
    private PanelControl panelButtons;
    private Panel panelClose;
    private SimpleButton btnDelete;
    private SimpleButton btnClose;
    private SimpleButton btnSave;
    private GridControl gridItems;
    private GridView gridViewItems;
    private GridView gridViewSpare1;
    private GridView gridViewSpare2;
    private DateEdit dateEntry;
    private TextEdit txtNumber;
    private TextEdit txtClock;
    private TextEdit txtBranch;
    private TextEdit txtTotal;
    private LabelControl lblTotal;
    private GridColumn colReference;
    private GridColumn colSubtotal;
    private GridColumn colRebate;
    private GridColumn colRemaining;
    private SimpleButton btnPickAccount;
    private SimpleButton btnPrint;
    private SimpleButton btnNew;
    private MemoEdit memoNotes;
    private SimpleButton btnDeleteRow;
    private GridColumn colItemNo;
    private GridColumn colItemType;
    private System.Windows.Forms.Timer timerClock;
    private TextEdit txtRate;
    private RepositoryItemTextEdit repoRebate;
    private TextEdit txtUser;
    private LookUpEdit lookupParty;
    private Panel panelBottom;
    private Panel panelTotals;
    private Panel panelTop;
    private Panel panelInfo;
    private LabelControl lblNumber;
    private LabelControl lblParty;
    private LabelControl lblDate;
    private LabelControl lblRate;
    private LabelControl lblCurrency;
    private LabelControl lblBranch;
    private LabelControl lblTime;
    private LabelControl lblNotes;
    private GridColumn colAmount;
    private GridColumn colDate;
    private GridColumn colDueDate;
    private RepositoryItemTextEdit repoAmount;
    private GridColumn colCurrency;
    private LookUpEdit lookupAccount;
    private LabelControl lblAccount;
    private TextEdit txtCurrency;
    private ComboBoxEdit cboPaymentType;
    private LabelControl lblPaymentType;
    private LabelControl lblReference;
    private TextEdit txtReference;
    private GridColumn colOrderPrice;
    private LabelControl lblPosted;
    private CheckEdit chkPosted;
    private LabelControl lblUser;
    private SimpleButton btnContraAccount;
    private TextEdit txtRebateTotal;
    private LabelControl lblRebateTotal;
    private GridColumn colMemo;
    private DropDownButton btnAllocate;
    private GridColumn colPayFull;
    private RepositoryItemHyperLinkEdit repoPayFull;
    /// <summary>
    /// Account codes read from _journal in ResetForm. _contraAccount is also restored by LoadEntry
    /// and replaced through btnContraAccount. _cashAccount is the value ApplyPaymentType puts into
    /// the account lookup for any payment type code other than its two special ones.
    /// </summary>
    private string _primaryAccount = string.Empty;
    private string _contraAccount = string.Empty;
    private string _cashAccount = string.Empty;
    /// <summary>
    /// Table names used by the queries and writers. _headerTable receives the header row and
    /// _detailTable the item rows. _otherHeaderTable is only checked, so that a new or renamed
    /// number is not already taken there.
    /// </summary>
    private string _headerTable = StringTable.ains(1115367389);
    private string _detailTable = StringTable.ains(1115367416);
    private string _otherHeaderTable = StringTable.ains(1114679925);
    private string _ownerCode = string.Empty;
    /// <summary>
    /// Number the entry is stored under, or the auto-number text for a new entry. It differs from
    /// txtNumber while the user renames an entry, and the save path uses the pair to find the old
    /// rows and to queue the number-store update.
    /// </summary>
    private string _currentNumber = string.Empty;
    private BarManager _barManager = new BarManager();
    private PopupMenu _popupMenu = new PopupMenu();
    /// <summary>
    /// Filled as an out value by the PermissionChecker.CheckPermission calls. When not empty, it is
    /// written into the header and the audit record.
    /// </summary>
    public string ApprovalReason = string.Empty;

    /// <summary>
    /// Opens the form for a new entry. ApplyMode runs here in New mode, whose title uses no number;
    /// EntryEditForm3_Load then calls SetAutoNumber.
    /// </summary>
    public EntryEditForm3(string ownerCode) {
        InitializeComponent();
        _ownerCode = ownerCode;
        _mode = ValueConverter.EditMode.New;
        _queryRunner = new QueryRunner(ConfigValues.Session);
        _permission = new PermissionChecker();
        _priceCalculator = new PriceCalculator3(ConfigValues.Session);
        _numberStore = new CacheEntryStore(_ownerCode);
        _appData = new AppDataService(ConfigValues.Session);
        _journal = new JournalWriter3();
        _reportService = new ReportService();
        ApplyMode();
        _currentNumber = string.Empty;
        _formShown = false;
    }

    /// <summary>
    /// Opens an existing entry. _currentNumber must be set before ApplyMode, because the Edit
    /// branch puts it into the form title. EntryEditForm3_Load then reads the stored entry through
    /// LoadEntry, which switches the form to View.
    /// </summary>
    public EntryEditForm3(string number, string ownerCode) {
        InitializeComponent();
        _ownerCode = ownerCode;
        _mode = ValueConverter.EditMode.Edit;
        _queryRunner = new QueryRunner(ConfigValues.Session);
        _permission = new PermissionChecker();
        _priceCalculator = new PriceCalculator3(ConfigValues.Session);
        _numberStore = new CacheEntryStore(_ownerCode);
        _appData = new AppDataService(ConfigValues.Session);
        _journal = new JournalWriter3();
        _reportService = new ReportService();
        _currentNumber = number;
        ApplyMode();
        _formShown = false;
    }

    /// <summary>
    /// ResetForm must run first: it fills the lookups and creates _itemTable before the auto number
    /// or the stored entry is put into the controls.
    /// </summary>
    private void EntryEditForm3_Load(object sender, EventArgs e) {
        ResetForm();
        if (_mode == ValueConverter.EditMode.New)
            SetAutoNumber();
        else if (_mode == ValueConverter.EditMode.Edit)
            LoadEntry(_currentNumber);
        // Without foreign currency, the currency and rate fields and their grid columns are
        // hidden. Their values are still read and saved.
        if (!AppSettings.ForeignCurrencyEnabled) {
            txtCurrency.Visible = false;
            txtRate.Visible = false;
            lblCurrency.Visible = false;
            lblRate.Visible = false;
            colCurrency.Visible = false;
            colOrderPrice.Visible = false;
        }
        ValueConverter.ApplyButtonLook(panelButtons);
        ValueConverter.ApplyButtonLook(btnNew);
        ValueConverter.ApplyButtonLook(btnSave);
        ValueConverter.ApplyButtonLook(btnDelete);
        ValueConverter.ApplyButtonLook(btnPrint);
        ValueConverter.ApplyButtonLook(btnClose);
        ValueConverter.ApplyButtonLook(btnAllocate);
        ValueConverter.ApplyEditorLook(gridViewItems);
        ValueConverter.ApplyStyle(colReference);
        ValueConverter.ApplyStyle(colDate);
        ValueConverter.ApplyStyle(colDueDate);
        ValueConverter.ApplyStyle(colCurrency);
        ValueConverter.ApplyStyle(colOrderPrice);
        ValueConverter.ApplyStyle(colSubtotal);
        ValueConverter.ApplyStyle(colRebate);
        ValueConverter.ApplyStyle(colRemaining);
        ValueConverter.ApplyStyle(colAmount);
    }

    /// <summary>
    /// Builds a fresh grid table with six text columns (untyped Columns.Add gives string), two
    /// DateTime columns and five decimal columns. Every field name except the owner field matches a
    /// grid column's FieldName, so binding the table shows the data without extra mapping. Also
    /// resets _rowCounter.
    /// </summary>
    private void CreateItemTable() {
        _itemTable = null;
        _itemTable = new DataTable(StringTable.ains(1114638785));
        _itemTable.Columns.Add(StringTable.ains(1114679833));
        // Row-state marker, shown in colItemType. SaveEntry's Edit path updates rows carrying one
        // marker value and inserts rows carrying another. For any other value it leaves the detail
        // data alone and only re-queues journal lines.
        _itemTable.Columns.Add(StringTable.ains(1114638846));
        _itemTable.Columns.Add(StringTable.ains(1115326810));
        _itemTable.Columns.Add(StringTable.ains(1114682231));
        _itemTable.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
        _itemTable.Columns.Add(StringTable.ains(1115367395), typeof(DateTime));
        _itemTable.Columns.Add(StringTable.ains(1114681173));
        _itemTable.Columns.Add(StringTable.ains(1114654508));
        _itemTable.Columns.Add(StringTable.ains(1115367316), typeof(decimal));
        _itemTable.Columns.Add(StringTable.ains(1114914940), typeof(decimal));
        _itemTable.Columns.Add(StringTable.ains(1114914924), typeof(decimal));
        _itemTable.Columns.Add(StringTable.ains(1115367298), typeof(decimal));
        _itemTable.Columns.Add(StringTable.ains(1114914846), typeof(decimal));
        _rowCounter = 0;
    }

    /// <summary>
    /// Brings the buttons, the title, the delete button's caption and image, and the field locks in
    /// line with _mode. In New mode the delete button gets the refresh image and another caption,
    /// and DeleteEntry then only discards the unsaved entry. Callers must set _mode first.
    /// </summary>
    private void ApplyMode() {
        switch (_mode) {
            case ValueConverter.EditMode.New:
                btnNew.Enabled = false;
                btnPrint.Enabled = false;
                btnDelete.Enabled    = true;
                btnSave.Enabled = true;
                btnDelete.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115367346), StringTable.ains(1115366490), string.Empty);
                btnDelete.Text       = StringTable.ains(1114684971);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Edit:
                btnNew.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled    = true;
                btnSave.Enabled = true;
                btnDelete.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115366525), StringTable.ains(1115366490), _currentNumber);
                btnDelete.Text       = StringTable.ains(1114676945);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.View:
                btnNew.Enabled = true;
                btnPrint.Enabled = true;
                btnDelete.Enabled = true;
                btnSave.Enabled = false;
                btnDelete.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115366525), StringTable.ains(1115366490), _currentNumber);
                btnDelete.Text       = StringTable.ains(1114676945);
                SetReadOnly(false);
                break;
            // None is the state after a delete, or after the stored entry is found missing. Only
            // New stays enabled, and ResetForm clears every field before they are locked.
            case ValueConverter.EditMode.None:
                btnNew.Enabled = true;
                btnPrint.Enabled = false;
                btnDelete.Enabled    = false;
                btnSave.Enabled = false;
                btnDelete.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115367346), StringTable.ains(1115366490), string.Empty);
                ResetForm();
                btnDelete.Text = StringTable.ains(1114684971);
                SetReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Returns every field to its empty state and reloads the lists. Assigning the controls fires
    /// their change handlers, so in View mode this can switch the form to Edit through MarkEdited,
    /// and clearing the account runs lookupAccount_EditValueChanged. The new _itemTable is created
    /// but not bound; the grid stays empty until LoadItems or LoadOutstanding binds it.
    /// </summary>
    private void ResetForm() {
        _primaryAccount = _journal.FindIisValue(StringTable.ains(1114687816));
        _contraAccount = _journal.FindIisValue(StringTable.ains(1114690818));
        _cashAccount = _journal.FindIisValue(StringTable.ains(1114687763));
        txtNumber.Text = string.Empty;
        txtUser.EditValue = AppSettings.OfficeCode;
        // A date locked by SetReadOnly takes the database time from _priceCalculator; an editable
        // date takes the local clock.
        if (!dateEntry.Properties.ReadOnly)
            dateEntry.EditValue = DateTime.Now;
        else
            dateEntry.EditValue = _priceCalculator.GetDatabaseTime();
        txtReference.EditValue = string.Empty;
        lookupParty.EditValue = string.Empty;
        txtCurrency.Text = string.Empty;
        txtRate.EditValue = new decimal(0);
        memoNotes.Text = string.Empty;
        gridItems.DataSource = null;
        txtBranch.EditValue = PermissionChecker.ChildSettings;
        txtTotal.EditValue = new decimal(0);
        chkPosted.Checked = false;
        cboPaymentType.Enabled = true;
        _originalTotal = 0;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        UiHelper.FillByCategory(cboPaymentType, StringTable.ains(1115017981));
        _appData.SetupLookUpFiltered(lookupParty, StringTable.ains(1114698946));
        // Administrators and owners get the account list with no filter and with the last flag
        // false; other roles get a filtered list. lookupAccount_Enter repeats the same choice each
        // time the lookup gains focus.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner) {
            _journal.PopulateLookUpWithFlags(lookupAccount, string.Empty, true, false);
        } else {
            _journal.PopulateLookUpWithFlags(lookupAccount, StringTable.ains(1114680622), true, true);
        }
        lookupAccount.EditValue = string.Empty;
        CreateItemTable();
        // chkPosted ends up checked here, overriding the false written earlier in this method.
        chkPosted.Checked = true;
        txtRebateTotal.Enabled = false;
        txtTotal.Enabled = false;
        ValueConverter.FormatRate(txtRate);
        ValueConverter.FormatAmount(txtTotal, true);
        ValueConverter.FormatAmount(txtRebateTotal, true);
        ValueConverter.FormatAmountComponent(repoRebate);
        ValueConverter.FormatAmountComponent(repoAmount);
        ValueConverter.FormatAmount(colSubtotal);
        ValueConverter.FormatAmount(colRebate);
        ValueConverter.FormatAmount(colRemaining);
        ValueConverter.FormatAmount(colAmount);
        ValueConverter.ApplyEditorLook(colOrderPrice);
        // New mode gets the editor look on the date; the other modes get the button look.
        if (_mode == ValueConverter.EditMode.New) {
            ValueConverter.ApplyEditorLook(dateEntry);
        } else {
            ValueConverter.ApplyButtonLook(dateEntry);
        }
        CacheHub cache = new CacheHub(ConfigValues.Session.BuildConnectionString());
        cache.Refresh();
        _gridDirty = false;
    }

    /// <summary>
    /// The number and date fields stay locked whenever their permission check returns true,
    /// whatever readOnly says; the other fields follow readOnly. Rate, currency and total are
    /// always disabled here. UpdateRateEnabled later enables the rate for a foreign currency.
    /// </summary>
    private void SetReadOnly(bool readOnly) {
        if (_permission.HasAccess(StringTable.ains(1115366502), PermissionChecker.AccessLevel.NumberField, true))
            txtNumber.Properties.ReadOnly = true;
        else
            txtNumber.Properties.ReadOnly = readOnly;
        if (_permission.HasAccess(StringTable.ains(1115366502), PermissionChecker.AccessLevel.DateField, true))
            dateEntry.Properties.ReadOnly = true;
        else
            dateEntry.Properties.ReadOnly = readOnly;
        lookupParty.Properties.ReadOnly = readOnly;
        lookupAccount.Properties.ReadOnly = readOnly;
        txtRate.Properties.ReadOnly = readOnly;
        cboPaymentType.Properties.ReadOnly = readOnly;
        txtRate.Enabled = false;
        txtTotal.Properties.ReadOnly = true;
        memoNotes.Properties.ReadOnly = readOnly;
        btnDeleteRow.Enabled = !readOnly;
        btnPickAccount.Enabled = !readOnly;
        txtCurrency.Enabled = false;
        btnContraAccount.Enabled = !readOnly;
        // The contra account button is disabled when the approval check returns true; otherwise it
        // follows readOnly.
        if (_permission.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.Approve, false))
            btnContraAccount.Enabled = false;
        else
            btnContraAccount.Enabled = !readOnly;
        // A stored entry keeps its party and payment type: in Edit and View the party lookup, the
        // party picker and the payment type are locked.
        if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.View) {
            lookupParty.Properties.ReadOnly = true;
            btnPickAccount.Enabled = false;
            cboPaymentType.Enabled = false;
        }
        // Allocation, meaning the drop-down button and the pay-in-full column, is offered only
        // while the entry is new. RunCommand also checks for New before it changes any rows.
        if (_mode == ValueConverter.EditMode.New) {
            btnAllocate.Enabled = true;
            colPayFull.Visible = true;
            return;
        }
        btnAllocate.Enabled = false;
        colPayFull.Visible = false;
    }

    /// <summary>
    /// Any user change to a viewed entry moves it to Edit and reapplies the UI state. New, Edit and
    /// None are left as they are. Called from most change handlers and from RecalculateTotals.
    /// </summary>
    private void MarkEdited() {
        if (_mode == ValueConverter.EditMode.View) {
            _mode = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }

    /// <summary>
    /// Finds open forms by Form.Name, casts each match to LedgerListForm and asks it to reload, so
    /// it shows the saved or deleted entry.
    /// </summary>
    private void RefreshLedgerLists() {
        for (int i = 0; i < Application.OpenForms.Count; i++) {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.ains(1115366459)))
                ((LedgerListForm)form).RefreshList();
        }
    }

    /// <summary>
    /// Takes the next number from the store and copies it into _currentNumber as well. After this,
    /// the insert path sees no renumbering and queues no number-store update.
    /// </summary>
    private void ReadNextNumber() {
        txtNumber.Text = _numberStore.ReadValue();
        _currentNumber = txtNumber.Text;
    }

    /// <summary>
    /// Fills the number box with the auto-number text. SaveEntry replaces it with a real number
    /// only when the typed text, upper-cased, equals its auto-number token.
    /// </summary>
    private void SetAutoNumber() {
        txtNumber.Text = StringTable.ains(1114699045);
        _currentNumber = txtNumber.Text;
    }

    /// <summary>
    /// Sums amount, rebate and remaining over every grid row: txtTotal gets the amounts,
    /// txtRebateTotal the rebates and _totalRemaining the remaining balances. Example: rows with
    /// amounts 100 and 50 and rebates 5 and 0 give a total of 150 and a rebate total of 5. With no
    /// bound table it returns early and leaves the totals as they were.
    /// </summary>
    private void RecalculateTotals() {
        DataTable items = (DataTable)gridItems.DataSource;
        decimal amount = 0;
        decimal totalAmount = 0;
        decimal rebate = 0;
        decimal totalRebate = 0;
        decimal remaining = 0;
        decimal totalRemaining = 0;
        if (items == null)
            return;
        foreach (DataRow row in items.Rows) {
            amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
            remaining = ValueConverter.ToDecimal(row[StringTable.ains(1115367298)]);
            rebate = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
            totalAmount += amount;
            totalRebate += rebate;
            totalRemaining += remaining;
        }
        _totalRemaining = totalRemaining;
        txtTotal.EditValue = totalAmount;
        txtRebateTotal.EditValue = totalRebate;
        // A recalculation counts as an edit, so a viewed entry moves to Edit. This is why
        // LoadEntry sets View only after LoadItems has recalculated.
        MarkEdited();
    }

    /// <summary>
    /// Validates the form, then queues every command for an insert (New) or an update (Edit) on one
    /// RecordWriter3 and runs them with a single Execute. Any failed check returns before the
    /// writer is created. On success the entry is reloaded from the database and the form switches
    /// to View; on failure the error is shown and the form keeps its mode.
    /// </summary>
    private void SaveEntry() {
        // Only updates need the edit permission here; the add permission for a new entry is
        // checked in btnNew_Click. The check also fills ApprovalReason.
        if (_mode == ValueConverter.EditMode.Edit && !_permission.CheckPermission(StringTable.ains(1115366502), PermissionChecker.AccessLevel.Edit, true, out ApprovalReason))
            return;
        AccessChecker4 checker = new AccessChecker4(ConfigValues.Session, true);
        // Stops when AccessChecker4 reports that the module is not open for this header table and
        // owner code.
        if (!checker.IsModuleOpen(_headerTable, StringTable.ains(1114684745), StringTable.ains(1114687429), _ownerCode))
            return;
        string message = string.Empty;
        string errorText = string.Empty;
        int result = -1;
        decimal amount = 0;
        decimal rebate = 0;
        string reference = string.Empty;
        string ownerField = string.Empty;
        // The payment type text is captured once. It is passed to every journal call below and
        // compared with option tokens on the Edit path.
        string paymentType = Convert.ToString(cboPaymentType.Text);
        string number = txtNumber.Text.Trim();
        if (!UiHelper.ValidateStartDate(dateEntry.DateTime, true, out errorText))
            return;
        // Empty-number check. The trimmed text is put back, so the box shows exactly what was
        // validated.
        if (txtNumber.Text.Trim().Equals(string.Empty)) {
            message = StringTable.ains(1114699216);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            txtNumber.Focus();
            txtNumber.EditValue = number;
            return;
        }
        if (dateEntry.EditValue == null) {
            message = StringTable.ains(1114699253);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEntry.Focus();
            return;
        }
        if (lookupParty.Text.Trim().Equals(string.Empty)) {
            message = StringTable.ains(1115366436);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lookupParty.Focus();
            return;
        }
        if (lookupAccount.EditValue.ToString().Equals(string.Empty)) {
            message = StringTable.ains(1114645526);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            lookupAccount.Focus();
            return;
        }
        if (lookupAccount.Text.Trim().Equals(string.Empty)) {
            message = StringTable.ains(1114698445);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            txtCurrency.Focus();
            return;
        }
        // A missing table and an empty table give the same message: an entry must have at least
        // one item row.
        DataTable items = (DataTable)gridItems.DataSource;
        if (items == null) {
            message = StringTable.ains(1115366635);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (items.Rows.Count == 0) {
            message = StringTable.ains(1115366635);
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // A zero or negative total is allowed only if the user answers Yes; the dialog defaults to
        // No.
        if (Convert.ToDecimal(txtTotal.EditValue) <= 0) {
            message = StringTable.ains(1115366531);
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
        }
        // For one payment type, the change in amount is checked against the party's credit. The
        // difference is the new total minus _originalTotal: a loaded total of 200 and a new total
        // of 350 check a difference of 150. A new entry has _originalTotal 0, so its whole total
        // is checked.
        if (_amountChanged && cboPaymentType.Text.Equals(StringTable.ains(1115077510))) {
            decimal difference = Convert.ToDecimal(txtTotal.EditValue) - _originalTotal;
            if (!_priceCalculator.CheckCreditDifference(lookupParty.EditValue.ToString(), difference, txtUser.EditValue.ToString(), true))
                return;
        }
        DateTime entryDate = DateTime.Now;
        int progress = 0;
        ValueConverter.SetProgress(10);
        if (_mode == ValueConverter.EditMode.New) {
            // An auto-number token in the box is replaced by the next stored number before the
            // duplicate checks, so those checks run against the real number.
            if (txtNumber.Text.Trim().ToUpper() == StringTable.ains(1114698587)) {
                ReadNextNumber();
                number = txtNumber.Text.Trim();
            }
            // The number must be free in both header tables. RecordExists returning 1 stops the
            // save and puts the focus on the number.
            result = _queryRunner.RecordExists(_headerTable, StringTable.ains(1114679816), number);
            if (result == 1) {
                message = string.Format(StringTable.ains(1114698582), number);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtNumber.Focus();
                return;
            }
            result = _queryRunner.RecordExists(_otherHeaderTable, StringTable.ains(1114679816), number);
            if (result == 1) {
                message = string.Format(StringTable.ains(1114698582), number);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtNumber.Focus();
                return;
            }
            // An editable date keeps the chosen day but takes the current clock time: a chosen day
            // saved at 14:05:09 is stored as that day at 14:05:09. A locked date uses the database
            // time instead.
            if (!dateEntry.Properties.ReadOnly) {
                entryDate = new DateTime(dateEntry.DateTime.Year, dateEntry.DateTime.Month, dateEntry.DateTime.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            } else {
                entryDate = _priceCalculator.GetDatabaseTime();
            }
            // Begin, SetValue and EndCommand only queue commands; nothing in this branch is sent
            // until writer.Execute at its end.
            RecordWriter3 writer = new RecordWriter3();
            writer.Begin(RecordWriter3.BatchAction.Insert, _headerTable);
            writer.SetValue(StringTable.ains(1114679816), number);
            writer.SetValue(StringTable.ains(1114698511), txtUser.EditValue);
            writer.SetValue(StringTable.ains(1114686090), entryDate);
            writer.SetValue(StringTable.ains(1114682231), _ownerCode);
            writer.SetValue(StringTable.ains(1114698741), lookupParty.EditValue);
            writer.SetValue(StringTable.ains(1114681173), txtCurrency.EditValue);
            writer.SetValue(StringTable.ains(1114698528), txtRate.EditValue);
            writer.SetValue(StringTable.ains(1115366776), txtTotal.EditValue);
            writer.SetValue(StringTable.ains(1115366761), lookupAccount.EditValue);
            writer.SetValue(StringTable.ains(1114915893), txtRebateTotal.EditValue);
            writer.SetValue(StringTable.ains(1114915862), _contraAccount);
            writer.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(cboPaymentType.EditValue.ToString()));
            writer.SetValue(StringTable.ains(1114752562), txtReference.Text);
            writer.SetValue(StringTable.ains(1114686122), memoNotes.EditValue.ToString());
            writer.SetValue(StringTable.ains(1114698696), txtBranch.EditValue);
            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            writer.SetValue(StringTable.ains(1114698692), AppSettings.LoggedInUserId);
            writer.SetValue(StringTable.ains(1114916057), chkPosted.Checked);
            // The approval reason column is written only when a permission check has filled
            // ApprovalReason.
            if (!string.IsNullOrEmpty(ApprovalReason))
                writer.SetValue(StringTable.ains(1114698643), ApprovalReason);
            writer.EndCommand();
            ValueConverter.SetProgress(20);
            // journalLine is passed by ref through every WriteAccrualLinesA call and the closing
            // WriteAccrualLinesB call, so all the journal lines of one entry share one running
            // counter.
            int journalLine = 0;
            foreach (DataRow row in items.Rows) {
                amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
                rebate = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
                reference = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
                ownerField = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                // The stored item key is the header number followed by the grid item number; for
                // example, number R1 and grid item 7 give R17.
                string itemNumber = number + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                // Rows with neither an amount nor a rebate above zero are skipped entirely: they
                // get no detail row, journal line or summary change. Negative cell values are
                // turned positive by gridViewItems_CustomRowCellEdit.
                if (amount > 0 || rebate > 0) {
                    writer.Begin(RecordWriter3.BatchAction.Insert, _detailTable);
                    writer.SetValue(StringTable.ains(1114679833), itemNumber);
                    writer.SetValue(StringTable.ains(1114679816), number);
                    writer.SetValue(StringTable.ains(1115326810), reference);
                    writer.SetValue(StringTable.ains(1114682231), ownerField);
                    writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
                    writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(row[StringTable.ains(1115367316)]));
                    writer.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(row[StringTable.ains(1114914940)]));
                    writer.SetValue(StringTable.ains(1114914924), rebate);
                    writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(row[StringTable.ains(1115367298)]));
                    writer.SetValue(StringTable.ains(1114914846), amount);
                    writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                    writer.EndCommand();
                    string memo = ValueConverter.ToText(row[StringTable.ains(1114654508)]);
                    // The journal description joins a string-table prefix, the row reference, a
                    // separator and the entry notes.
                    string description = StringTable.ains(1114918473) + reference + StringTable.ains(1114670877) + memoNotes.Text;
                    _journal.WriteAccrualLinesA(number, entryDate, memo, rebate, amount, description, Convert.ToString(txtUser.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), paymentType, ref writer, ref journalLine);
                    // Each saved row adds its rebate and amount to the summary for its reference.
                    // DeleteEntry and the Edit path queue the same call with negated or difference
                    // values to undo or adjust that effect.
                    _reportService.WriteSummaryReport(reference, ownerField, rebate, amount, ref writer);
                    progress++;
                    // Progress moves from 20 toward 80 as rows are processed.
                    ValueConverter.UpdateProgress(items.Rows.Count, progress, 20, 80);
                }
            }
            // After the rows, one closing set of journal lines uses the chosen account, the contra
            // account and the two totals, continuing the same journalLine counter.
            _journal.WriteAccrualLinesB(number, entryDate, lookupAccount.EditValue.ToString(), _contraAccount, Convert.ToDecimal(txtTotal.EditValue), Convert.ToDecimal(txtRebateTotal.EditValue), memoNotes.Text, Convert.ToString(txtUser.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), paymentType, ref writer, ref journalLine);
            // When the saved number differs from _currentNumber (the user replaced the auto-number
            // text), the number store gets an update from the old value to the saved one.
            if (!_currentNumber.Equals(number))
                _numberStore.BuildUpdateCommand(_currentNumber, number, ref writer);
            // The payment entry is posted only when something changed, the payment type matches
            // the option it applies to, and the total is not zero.
            if (_amountChanged) {
                if (cboPaymentType.Text.Equals(StringTable.ains(1115077510)) && Convert.ToDecimal(txtTotal.EditValue) != 0)
                    _priceCalculator.PostPaymentEntry(number, lookupAccount.EditValue.ToString(), entryDate, _ownerCode, Convert.ToDecimal(txtTotal.EditValue), lookupParty.EditValue.ToString(), txtUser.EditValue.ToString(), StringTable.ains(1115366665), ref writer);
            }
            // Execute returns 0 on success; the writer reference is dropped either way.
            result = writer.Execute(out errorText);
            writer = null;
            if (result == 0) {
                _amountChanged = false;
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.PaymentEntry, ownerField, StringTable.ains(1115366662), string.Empty, number, NoOpHelper.AuditSource.Added, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, ApprovalReason);
                _currentNumber = number;
                // The entry is reloaded from the database, which rebinds the grid from the stored
                // rows and clears _amountChanged. The mode is then set to View and the ledger
                // lists are refreshed.
                LoadEntry(number);
                message = string.Format(StringTable.ains(1114697822), number);
                // A non-empty year warning for the entry date is appended to the success message.
                string warning = _appData.BuildYearWarning(entryDate);
                if (warning != string.Empty)
                    message += warning;
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                _mode = ValueConverter.EditMode.View;
                ApplyMode();
                RefreshLedgerLists();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
                return;
            }
            // A result of -2 sets the mode to Edit without calling ApplyMode, so the next save
            // takes the update path while the buttons stay as they were.
            if (result == -2)
                _mode = ValueConverter.EditMode.Edit;
            message = string.Format(StringTable.ains(1115366870), number);
            ErrorReporter.Show(message, errorText);
            return;
        }
        // Update path: rewrites the header, reconciles the stored detail rows with the grid, and
        // re-queues every journal line of the entry.
        if (_mode == ValueConverter.EditMode.Edit) {
            // An existing entry cannot take the auto-number token as its number.
            if (txtNumber.Text.Trim().ToUpper() == StringTable.ains(1114698587)) {
                message = string.Format(StringTable.ains(1114697783), number);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtNumber.Focus();
                return;
            }
            // The stored entry must still exist under its old number; if it is gone, the form
            // drops to None and is cleared.
            result = _queryRunner.RecordExists(_headerTable, StringTable.ains(1114679816), _currentNumber);
            if (result == 0) {
                message = string.Format(StringTable.ains(1114697974), _currentNumber);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                _mode = ValueConverter.EditMode.None;
                ApplyMode();
                return;
            }
            // A rename needs the free-number checks only when the typed number differs from the
            // stored one.
            if (!number.Equals(_currentNumber)) {
                result = _queryRunner.RecordExists(_headerTable, StringTable.ains(1114679816), number);
                if (result == 1) {
                    message = string.Format(StringTable.ains(1114698582), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtNumber.Focus();
                    return;
                }
                result = _queryRunner.RecordExists(_otherHeaderTable, StringTable.ains(1114679816), number);
                if (result == 1) {
                    message = string.Format(StringTable.ains(1114698582), number);
                    MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtNumber.Focus();
                    return;
                }
            }
            // For one payment type, a posted entry may not change its total: any difference from
            // the loaded total stops the save.
            if (paymentType.Equals(StringTable.ains(1114679437)) && chkPosted.Checked && _originalTotal != Convert.ToDecimal(txtTotal.EditValue)) {
                message = StringTable.ains(1115366882);
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Unlike the insert path, the update keeps the full date and time shown in the date
            // editor.
            entryDate = new DateTime(dateEntry.DateTime.Year, dateEntry.DateTime.Month, dateEntry.DateTime.Day, dateEntry.DateTime.Hour, dateEntry.DateTime.Minute, dateEntry.DateTime.Second);
            RecordWriter3 writer = new RecordWriter3();
            // The header update selects the row by the old number while writing the typed number,
            // so a rename changes the key in the same command.
            writer.Begin(RecordWriter3.BatchAction.Update, _headerTable);
            writer.SetValue(StringTable.ains(1114679816), number);
            writer.SetValue(StringTable.ains(1114698511), txtUser.EditValue);
            writer.SetValue(StringTable.ains(1114686090), entryDate);
            writer.SetValue(StringTable.ains(1114682231), _ownerCode);
            writer.SetValue(StringTable.ains(1114698741), lookupParty.EditValue);
            writer.SetValue(StringTable.ains(1114681173), txtCurrency.EditValue);
            writer.SetValue(StringTable.ains(1114698528), txtRate.EditValue);
            writer.SetValue(StringTable.ains(1115366776), txtTotal.EditValue);
            writer.SetValue(StringTable.ains(1115366761), lookupAccount.EditValue);
            writer.SetValue(StringTable.ains(1114915893), txtRebateTotal.EditValue);
            writer.SetValue(StringTable.ains(1114915862), _contraAccount);
            writer.SetValue(StringTable.ains(1115366681), UiHelper.MapOptionCode(cboPaymentType.EditValue.ToString()));
            writer.SetValue(StringTable.ains(1114752562), txtReference.Text);
            writer.SetValue(StringTable.ains(1114686122), memoNotes.EditValue.ToString());
            writer.SetValue(StringTable.ains(1114698111), txtBranch.EditValue);
            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
            writer.SetValue(StringTable.ains(1114916057), chkPosted.Checked);
            if (!string.IsNullOrEmpty(ApprovalReason))
                writer.SetValue(StringTable.ains(1114698643), ApprovalReason);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), _currentNumber, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(20);
            // Called with the old number before any new journal line is queued, as DeleteEntry
            // also does.
            _journal.WriteHeader(_currentNumber, ref writer);
            ValueConverter.SetProgress(20);
            // Reads the stored detail rows by the old number. A positive return from Query ends
            // the save, and the commands queued so far are never executed.
            _queryRunner.SetSql(StringTable.ains(1114673202) + _detailTable + StringTable.ains(1114642255));
            _queryRunner.AddParameter(StringTable.ains(1114698231), _currentNumber);
            DataTable savedItems = null;
            if (_queryRunner.Query(_detailTable, ref savedItems, true) > 0)
                return;
            progress = 0;
            if (savedItems != null) {
                // Stored rows that are no longer in the grid, such as rows removed with
                // btnDeleteRow, have their summary effect reversed with negated values and are
                // deleted. Example: a removed row with amount 80 and rebate 5 queues a summary
                // change of -5 and -80.
                foreach (DataRow saved in savedItems.Rows) {
                    string savedItemNumber = ValueConverter.ToText(saved[StringTable.ains(1114679833)]);
                    if (ValueConverter.FindRowIndex(items, StringTable.ains(1114679833), savedItemNumber) == -1) {
                        amount = ValueConverter.ToDecimal(saved[StringTable.ains(1114914846)]);
                        rebate = ValueConverter.ToDecimal(saved[StringTable.ains(1114914924)]);
                        reference = ValueConverter.ToText(saved[StringTable.ains(1115326810)]);
                        ownerField = ValueConverter.ToText(saved[StringTable.ains(1114682231)]);
                        _reportService.WriteSummaryReport(reference, ownerField, rebate * -1, amount * -1, ref writer);
                        writer.Begin(RecordWriter3.BatchAction.Delete, _detailTable);
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), savedItemNumber, string.Empty);
                        writer.EndCommand();
                        progress++;
                        ValueConverter.UpdateProgress(items.Rows.Count, progress, 20, 20);
                    }
                }
            }
            progress = 0;
            int journalLine = 0;
            if (savedItems != null) {
                foreach (DataRow row in items.Rows) {
                    string itemNumber = ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                    // Rows carrying the changed marker are updated in place by their own item key.
                    // The summary gets only the difference from the stored row found by that key:
                    // a stored amount of 80 and a new amount of 120 give +40. The journal then
                    // gets the full new amounts.
                    if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642200))) {
                        writer.Begin(RecordWriter3.BatchAction.Update, _detailTable);
                        writer.SetValue(StringTable.ains(1114679833), ValueConverter.ToText(row[StringTable.ains(1114679833)]));
                        writer.SetValue(StringTable.ains(1114679816), number);
                        writer.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(row[StringTable.ains(1115326810)]));
                        writer.SetValue(StringTable.ains(1114682231), ValueConverter.ToText(row[StringTable.ains(1114682231)]));
                        writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
                        writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(row[StringTable.ains(1115367316)]));
                        writer.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(row[StringTable.ains(1114914940)]));
                        writer.SetValue(StringTable.ains(1114914924), ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]));
                        writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(row[StringTable.ains(1115367298)]));
                        writer.SetValue(StringTable.ains(1114914846), ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]));
                        writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                        writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), itemNumber, string.Empty);
                        writer.EndCommand();
                        DataRow saved = ValueConverter.FindRow(savedItems, StringTable.ains(1114679833), itemNumber);
                        amount = ValueConverter.ToDecimal(saved[StringTable.ains(1114914846)]);
                        rebate = ValueConverter.ToDecimal(saved[StringTable.ains(1114914924)]);
                        reference = ValueConverter.ToText(saved[StringTable.ains(1115326810)]);
                        ownerField = ValueConverter.ToText(saved[StringTable.ains(1114682231)]);
                        amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]) - amount;
                        rebate = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]) - rebate;
                        _reportService.WriteSummaryReport(reference, ownerField, rebate, amount, ref writer);
                        amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
                        rebate = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
                        string memo = ValueConverter.ToText(row[StringTable.ains(1114654508)]);
                        string description = StringTable.ains(1114918473) + reference + StringTable.ains(1114670877) + memoNotes.Text;
                        _journal.WriteAccrualLinesA(number, entryDate, memo, rebate, amount, description, Convert.ToString(txtUser.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), paymentType, ref writer, ref journalLine);
                    } else if (ValueConverter.ToText(row[StringTable.ains(1114638846)]).Equals(StringTable.ains(1114642196))) {
                        amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
                        rebate = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
                        reference = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
                        ownerField = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
                        string newItemNumber = number + ValueConverter.ToText(row[StringTable.ains(1114679833)]);
                        if (amount > 0 || rebate > 0) {
                            writer.Begin(RecordWriter3.BatchAction.Insert, _detailTable);
                            writer.SetValue(StringTable.ains(1114679833), newItemNumber);
                            writer.SetValue(StringTable.ains(1114679816), number);
                            writer.SetValue(StringTable.ains(1115326810), ValueConverter.ToText(row[StringTable.ains(1115326810)]));
                            writer.SetValue(StringTable.ains(1114682231), ValueConverter.ToText(row[StringTable.ains(1114682231)]));
                            writer.SetValue(StringTable.ains(1114681173), ValueConverter.ToText(row[StringTable.ains(1114681173)]));
                            writer.SetValue(StringTable.ains(1115367316), ValueConverter.ToDecimal(row[StringTable.ains(1115367316)]));
                            writer.SetValue(StringTable.ains(1114914940), ValueConverter.ToDecimal(row[StringTable.ains(1114914940)]));
                            writer.SetValue(StringTable.ains(1114914924), ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]));
                            writer.SetValue(StringTable.ains(1115367298), ValueConverter.ToDecimal(row[StringTable.ains(1115367298)]));
                            writer.SetValue(StringTable.ains(1114914846), ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]));
                            writer.SetValue(StringTable.ains(1114681700), DateTime.Now);
                            writer.EndCommand();
                            _reportService.WriteSummaryReport(reference, ownerField, rebate, amount, ref writer);
                            string memo = ValueConverter.ToText(row[StringTable.ains(1114654508)]);
                            string description = StringTable.ains(1114918473) + reference + StringTable.ains(1114670877) + memoNotes.Text;
                            _journal.WriteAccrualLinesA(number, entryDate, memo, rebate, amount, description, Convert.ToString(txtUser.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), paymentType, ref writer, ref journalLine);
                        }
                    } else {
                        if (!_currentNumber.Equals(number)) {
                            writer.Begin(RecordWriter3.BatchAction.Update, _detailTable);
                            writer.SetValue(StringTable.ains(1114679816), number);
                            writer.AddWhere(StringTable.ains(1114679833), StringTable.ains(1114673589), itemNumber, string.Empty);
                            writer.EndCommand();
                        }
                        amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
                        rebate = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
                        reference = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
                        string memo = ValueConverter.ToText(row[StringTable.ains(1114654508)]);
                        string description = StringTable.ains(1114918473) + reference + StringTable.ains(1114670877) + memoNotes.Text;
                        _journal.WriteAccrualLinesA(number, entryDate, memo, rebate, amount, description, Convert.ToString(txtUser.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), paymentType, ref writer, ref journalLine);
                    }
                    progress++;
                    ValueConverter.UpdateProgress(items.Rows.Count, progress, 20, 80);
                }
            }
            _journal.WriteAccrualLinesB(number, entryDate, lookupAccount.EditValue.ToString(), _contraAccount, Convert.ToDecimal(txtTotal.EditValue), Convert.ToDecimal(txtRebateTotal.EditValue), memoNotes.Text, Convert.ToString(txtUser.EditValue), JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), paymentType, ref writer, ref journalLine);
            // For that payment type, a posted entry also gets clearing journal lines built from
            // rows read under the old number; see WriteClearingJournal.
            if (paymentType.Equals(StringTable.ains(1114679437)) && chkPosted.Checked)
                WriteClearingJournal(number, _currentNumber, memoNotes.Text, ref writer);
            savedItems = null;
            if (!_currentNumber.Equals(number))
                _numberStore.BuildUpdateCommand(_currentNumber, number, ref writer);
            // Payment entries are rebuilt only when something changed. Those under the old number
            // are removed, and a new one is posted under the typed number when the payment type
            // and a non-zero total allow it.
            if (_amountChanged) {
                _priceCalculator.RemovePaymentEntries(_currentNumber, _ownerCode, ref writer);
                if (cboPaymentType.Text.Equals(StringTable.ains(1115077510)) && Convert.ToDecimal(txtTotal.EditValue) != 0)
                    _priceCalculator.PostPaymentEntry(number, lookupAccount.EditValue.ToString(), entryDate, _ownerCode, Convert.ToDecimal(txtTotal.EditValue), lookupParty.EditValue.ToString(), txtUser.EditValue.ToString(), StringTable.ains(1115366665), ref writer);
            }
            result = writer.Execute(out errorText);
            writer = null;
            if (result == 0) {
                _amountChanged = false;
                // Success is handled as on the insert path, except that the audit is recorded as a
                // change.
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.PaymentEntry, ownerField, StringTable.ains(1115365991), string.Empty, number, NoOpHelper.AuditSource.Changed, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, ApprovalReason);
                _currentNumber = number;
                LoadEntry(number);
                message = string.Format(StringTable.ains(1114697822), number);
                string warning = _appData.BuildYearWarning(entryDate);
                if (warning != string.Empty)
                    message += warning;
                MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                _mode = ValueConverter.EditMode.View;
                ApplyMode();
                RefreshLedgerLists();
                ValueConverter.ShowStatus(UiHelper.LocalizedText19);
                ValueConverter.SetProgress(100);
                return;
            }
            // On failure the mode stays Edit, so the user can correct the form and save again.
            message = string.Format(StringTable.ains(1115366870), number);
            ErrorReporter.Show(message, errorText);
        }
    }

    /// <summary>
    /// Queues journal lines for the rows that a separate query returns under the previous number; a
    /// positive Query return queues nothing. Each row whose status matches one option adds
    /// WriteAccrualLinesA lines with a zero rebate. Account, status, total, user and date are
    /// overwritten on every pass, so the closing WriteAccrualLinesB uses the last row's values and
    /// runs only if that last row's status matches.
    /// </summary>
    private void WriteClearingJournal(string number, string previousNumber, string notes, ref RecordWriter3 writer) {
        _queryRunner.SetSql(StringTable.ains(1115365941));
        _queryRunner.AddParameter(StringTable.ains(1114735336), previousNumber);
        DataTable rows = null;
        if (_queryRunner.Query(_detailTable, ref rows, true) > 0)
            return;
        int journalLine = 0;
        // The date starts as the editor value and is then read from each row, with the editor
        // value passed as the fallback.
        DateTime entryDate = dateEntry.DateTime;
        decimal total = 0;
        string user = string.Empty;
        string status = string.Empty;
        string account = string.Empty;
        foreach (DataRow row in rows.Rows) {
            string reference = ValueConverter.ToText(row[StringTable.ains(1114915258)]);
            string memo = ValueConverter.ToText(row[StringTable.ains(1114654508)]);
            string paymentType = ValueConverter.ToText(row[StringTable.ains(1114915965)]);
            decimal amount = ValueConverter.ToDecimal(row[StringTable.ains(1114955630)]);
            account = ValueConverter.ToText(row[StringTable.ains(1114915942)]);
            status = ValueConverter.ToText(row[StringTable.ains(1115366309)]);
            total = ValueConverter.ToDecimal(row[StringTable.ains(1114915844)]);
            user = ValueConverter.ToText(row[StringTable.ains(1114749296)]);
            entryDate = ValueConverter.ToDateTime(row[StringTable.ains(1115365459)], dateEntry.DateTime);
            string description = StringTable.ains(1114918473) + reference + StringTable.ains(1114670877) + notes;
            if (status.Equals(StringTable.ains(1115017981)))
                _journal.WriteAccrualLinesA(number, entryDate, memo, decimal.Zero, amount, description, user, JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), paymentType, ref writer, ref journalLine);
        }
        if (status.Equals(StringTable.ains(1115017981)))
            _journal.WriteAccrualLinesB(number, entryDate, account, string.Empty, total, decimal.Zero, notes, user, JournalWriter3.SettingKeyFour, StringTable.ains(1114675082), string.Empty, ref writer, ref journalLine);
    }

    /// <summary>
    /// Loads the header row for a number into the controls, then its items, and switches the form
    /// to View. If the query fails or finds no row, the form keeps its current contents and mode.
    /// </summary>
    private void LoadEntry(string number) {
        _queryRunner.SetSql(StringTable.ains(1115365446));
        _queryRunner.AddParameter(StringTable.ains(1114698231), number);
        DataTable header = null;
        if (_queryRunner.Query(_detailTable, ref header, true) > 0)
            return;
        if (header != null && header.Rows.Count > 0) {
            txtNumber.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114679816)]);
            txtUser.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114698511)]);
            dateEntry.EditValue = ValueConverter.FromDbNull(header.Rows[0][StringTable.ains(1114686090)]);
            lookupParty.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114698741)]);
            txtTotal.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115366776)]);
            // _originalTotal is the baseline that SaveEntry compares new totals against.
            _originalTotal = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1115366776)]);
            // The stored code is turned back into the combo's label, the reverse of the
            // MapOptionCode call used when saving.
            cboPaymentType.EditValue = UiHelper.MapOptionLabel(ValueConverter.ToText(header.Rows[0][StringTable.ains(1115366681)]));
            lookupAccount.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1115366761)]);
            // The saved account follows the payment type, and the saved currency and rate follow the
            // account, as each change event sets the one after it.
            txtCurrency.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114681173)]);
            txtRate.EditValue = ValueConverter.ToDecimal(header.Rows[0][StringTable.ains(1114698528)]);
            txtReference.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114752562)]);
            memoNotes.EditValue = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114686122)]);
            chkPosted.Checked = ValueConverter.ToBool(header.Rows[0][StringTable.ains(1114916057)]);
            // The contra account is not shown in any control; it lives only in this field until
            // the next save.
            _contraAccount = ValueConverter.ToText(header.Rows[0][StringTable.ains(1114915862)]);
            _currentNumber = number;
            // Items are loaded unmarked, so a later save updates only the rows the user touches.
            LoadItems(number, false);
            _mode = ValueConverter.EditMode.View;
            ApplyMode();
        }
    }

    /// <summary>
    /// Reads the stored detail rows of a number into a fresh _itemTable and binds it. With
    /// markChanged, every row gets the changed marker and an amount of 0; without it, rows keep the
    /// unchanged marker and their stored amount. Item numbers are copied as stored, so the update
    /// path can match grid rows to stored rows by that key.
    /// </summary>
    private void LoadItems(string number, bool markChanged) {
        DataTable rows;
        string query = string.Empty;
        query = StringTable.ains(1115365425);
        query += StringTable.ains(1115365557);
        query += StringTable.ains(1115365692);
        query += StringTable.ains(1115365787);
        _queryRunner.SetSql(query);
        _queryRunner.AddParameter(StringTable.ains(1114698231), number);
        rows = null;
        // If the query fails, the old table stays bound and no new one is created.
        if (_queryRunner.Query(_detailTable, ref rows, true) > 0)
            return;
        CreateItemTable();
        if (rows != null) {
            for (int i = 0; i < rows.Rows.Count; i++) {
                DataRow item = _itemTable.NewRow();
                item[StringTable.ains(1114679833)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114679833)]);
                if (markChanged)
                    item[StringTable.ains(1114638846)] = StringTable.ains(1114642200);
                else
                    item[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                item[StringTable.ains(1115326810)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1115326810)]);
                item[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(rows.Rows[i][StringTable.ains(1114686090)]);
                item[StringTable.ains(1115367395)] = ValueConverter.FromDbNull(rows.Rows[i][StringTable.ains(1115367395)]);
                item[StringTable.ains(1114682231)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114682231)]);
                item[StringTable.ains(1114681173)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114681173)]);
                item[StringTable.ains(1114654508)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114654508)]);
                item[StringTable.ains(1115367316)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1115367316)]);
                item[StringTable.ains(1114914940)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1114914940)]);
                item[StringTable.ains(1114914924)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1114914924)]);
                item[StringTable.ains(1115367298)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1115367298)]);
                if (markChanged)
                    item[StringTable.ains(1114914846)] = 0;
                else
                    item[StringTable.ains(1114914846)] = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1114914846)]);
                _itemTable.Rows.Add(item);
            }
        }
        gridItems.DataSource = _itemTable;
        RecalculateTotals();
        // _amountChanged is cleared last, after the events fired while LoadEntry filled the header
        // controls have already set it.
        _amountChanged = false;
        rows = null;
    }

    /// <summary>
    /// Replaces the grid with the party's outstanding items. Each row shows what is still open:
    /// both subtotal and remaining become subtotal minus rebate minus the amount already paid,
    /// while rebate and amount start at 0. Example: subtotal 500, rebate 20 and paid 100 give 380
    /// in both columns.
    /// </summary>
    private void LoadOutstanding(string partyCode) {
        string query = string.Empty;
        _rowCounter = 0;
        // _itemTable must already exist; ResetForm creates it before the form is shown.
        _itemTable.Rows.Clear();
        gridItems.DataSource = null;
        query += StringTable.ains(1115369171);
        _queryRunner.SetSql(query);
        _queryRunner.AddParameter(StringTable.ains(1114637786), partyCode);
        DataTable rows = null;
        if (_queryRunner.Query(StringTable.ains(1114912994), ref rows, true) > 0)
            return;
        if (rows != null) {
            for (int i = 0; i < rows.Rows.Count; i++) {
                _rowCounter++;
                string reference = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114679816)]);
                // The grid item number is a string-table token, the user code from txtUser, the
                // reference, the same token again, and the running counter. The insert path later
                // prefixes the header number to it.
                string itemNumber = StringTable.ains(1114678098) + txtUser.Text + reference + StringTable.ains(1114678098) + _rowCounter.ToString();
                decimal subtotal = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1114914940)]);
                decimal rebate = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1114914924)]);
                decimal amount = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1114914846)]);
                decimal orderPrice = ValueConverter.ToDecimal(rows.Rows[i][StringTable.ains(1115367316)]);
                decimal remaining = subtotal - rebate - amount;
                DataRow item = _itemTable.NewRow();
                item[StringTable.ains(1114679833)] = itemNumber;
                item[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                item[StringTable.ains(1115326810)] = reference;
                item[StringTable.ains(1114682231)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114682231)]);
                item[StringTable.ains(1114686090)] = ValueConverter.FromDbNull(rows.Rows[i][StringTable.ains(1114686090)]);
                item[StringTable.ains(1115367395)] = ValueConverter.FromDbNull(rows.Rows[i][StringTable.ains(1115367395)]);
                item[StringTable.ains(1114681173)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114681173)]);
                item[StringTable.ains(1114654508)] = ValueConverter.ToText(rows.Rows[i][StringTable.ains(1114654508)]);
                item[StringTable.ains(1115367316)] = orderPrice;
                item[StringTable.ains(1114914940)] = remaining;
                item[StringTable.ains(1114914924)] = 0;
                item[StringTable.ains(1115367298)] = remaining;
                item[StringTable.ains(1114914846)] = 0;
                _itemTable.Rows.Add(item);
            }
            // The table is bound only when the query returned a table; otherwise the grid stays
            // unbound.
            gridItems.DataSource = _itemTable;
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Spreads an amount over the rows from the top, each row taking at most its subtotal minus
    /// rebate. The available amount drops by each row's full open balance, so once it reaches zero
    /// or below the remaining rows get 0. Example: 300 spread over open balances of 200, 150 and 50
    /// gives 200, 100 and 0. Rows get the unchanged marker, and the totals are recalculated.
    /// </summary>
    private void AllocateAmount(string partyCode, decimal amount) {
        DataTable items = (DataTable)gridItems.DataSource;
        decimal available = amount;
        if (items != null) {
            for (int i = 0; i < items.Rows.Count; i++) {
                _rowCounter++;
                decimal subtotal = ValueConverter.ToDecimal(items.Rows[i][StringTable.ains(1114914940)]);
                decimal rebate = ValueConverter.ToDecimal(items.Rows[i][StringTable.ains(1114914924)]);
                decimal remaining = subtotal - rebate;
                DataRow row = items.Rows[i];
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                if (remaining > available) {
                    if (available <= 0)
                        row[StringTable.ains(1114914846)] = 0;
                    else
                        row[StringTable.ains(1114914846)] = available;
                } else {
                    row[StringTable.ains(1114914846)] = remaining;
                }
                available -= remaining;
            }
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Sets every row's amount to its full open balance (subtotal minus rebate), marks the row
    /// unchanged and recalculates. Example: a subtotal of 380 with a rebate of 30 gives 350.
    /// </summary>
    private void PayAllOutstanding(string partyCode) {
        DataTable items = (DataTable)gridItems.DataSource;
        if (items != null) {
            for (int i = 0; i < items.Rows.Count; i++) {
                decimal subtotal = ValueConverter.ToDecimal(items.Rows[i][StringTable.ains(1114914940)]);
                decimal rebate = ValueConverter.ToDecimal(items.Rows[i][StringTable.ains(1114914924)]);
                decimal remaining = subtotal - rebate;
                DataRow row = items.Rows[i];
                row[StringTable.ains(1114638846)] = StringTable.ains(1114641560);
                row[StringTable.ains(1114914846)] = remaining;
            }
            RecalculateTotals();
        }
    }

    /// <summary>
    /// The rate is editable only for a currency that is neither empty nor the local one.
    /// </summary>
    private void UpdateRateEnabled() {
        if (txtCurrency.Text.Equals(AppSettings.LocalCurrency)) {
            txtRate.Enabled = false;
            return;
        }
        if (txtCurrency.Text.Equals(string.Empty)) {
            txtRate.Enabled = false;
            return;
        }
        txtRate.Enabled = true;
    }

    /// <summary>
    /// Discards a new entry or deletes a stored one. In New mode nothing touches the database: a
    /// typed number other than the auto-number token is written back to the number store, and the
    /// form goes to None. For a stored entry, the journal call, payment-entry removal, summary
    /// reversals, detail rows and header row are queued on one writer and run by a single Execute.
    /// confirm is false only when a new entry is discarded while closing the form.
    /// </summary>
    private void DeleteEntry(bool confirm) {
        // Deleting a stored entry needs the delete permission, and the check also fills
        // ApprovalReason.
        if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.View) {
            if (!_permission.CheckPermission(StringTable.ains(1115366502), PermissionChecker.AccessLevel.Delete, true, out ApprovalReason))
                return;
        }
        string message = string.Empty;
        string number = _currentNumber;
        string typedNumber = txtNumber.Text.Trim();
        if (confirm) {
            if (_mode == ValueConverter.EditMode.New)
                message = string.Format(StringTable.ains(1115369465), typedNumber);
            else if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.View)
                message = string.Format(StringTable.ains(1114827241), typedNumber);
            // Answering No leaves the form and the database unchanged.
            if (MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
        }
        ValueConverter.SetProgress(0);
        if (_mode == ValueConverter.EditMode.New) {
            ValueConverter.SetProgress(50);
            if (txtNumber.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                _numberStore.WriteValue(typedNumber);
            _mode = ValueConverter.EditMode.None;
            ApplyMode();
            ValueConverter.SetProgress(100);
            return;
        }
        if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.View) {
            string errorText = string.Empty;
            RecordWriter3 writer = new RecordWriter3();
            // The writer is built in this order: the journal header call, the payment-entry
            // removal, then the summary reversal from the stored rows.
            _journal.WriteHeader(number, ref writer);
            _priceCalculator.RemovePaymentEntries(number, _ownerCode, ref writer);
            ReverseItemSummaries(number, ref writer);
            // ReverseItemSummaries sets the writer to null when its read fails. The delete then
            // stops with an error before anything is executed.
            if (writer == null) {
                message = string.Format(StringTable.ains(1115244322), number);
                ErrorReporter.Show(message, errorText);
                return;
            }
            ValueConverter.SetProgress(30);
            // Detail rows are deleted before the header row, both selected by the header number.
            writer.Begin(RecordWriter3.BatchAction.Delete, _detailTable);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), number, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(60);
            writer.Begin(RecordWriter3.BatchAction.Delete, _headerTable);
            writer.AddWhere(StringTable.ains(1114679816), StringTable.ains(1114673589), number, string.Empty);
            writer.EndCommand();
            ValueConverter.SetProgress(100);
            int result = writer.Execute(out errorText);
            writer = null;
            if (result == 0) {
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction.PaymentEntry, string.Empty, StringTable.ains(1115369361), string.Empty, number, NoOpHelper.AuditSource.Removed, PermissionChecker.ChildSettings, AppSettings.LoggedInUserId, ValueConverter.GetMachineName(), AppSettings.OfficeCode, DateTime.Now, AppInfo.Title, Application.ProductVersion, ApprovalReason);
                RefreshLedgerLists();
                // After a successful delete, a typed number other than the auto-number token is
                // handed back to the number store, as for a discarded new entry.
                if (txtNumber.Text.Trim().ToUpper() != StringTable.ains(1114698587))
                    _numberStore.WriteValue(typedNumber);
                _mode = ValueConverter.EditMode.None;
                ApplyMode();
                return;
            }
            message = string.Format(StringTable.ains(1115244322), number);
            ErrorReporter.Show(message, errorText);
        }
    }

    /// <summary>
    /// Reads the stored detail rows and queues negated rebate and amount for each one, undoing
    /// their summary effect. If the read fails, the writer is cleared so the delete stops; if it
    /// returns nothing, nothing is queued.
    /// </summary>
    private void ReverseItemSummaries(string number, ref RecordWriter3 writer) {
        string query = string.Empty;
        query = StringTable.ains(1114673202) + _detailTable + StringTable.ains(1114642255);
        _queryRunner.SetSql(query);
        _queryRunner.AddParameter(StringTable.ains(1114698231), number);
        DataTable rows = null;
        if (_queryRunner.Query(_detailTable, ref rows, true) > 0) {
            writer = null;
            return;
        }
        if (rows == null)
            return;
        foreach (DataRow row in rows.Rows) {
            decimal amount = ValueConverter.ToDecimal(row[StringTable.ains(1114914846)]);
            decimal rebate = ValueConverter.ToDecimal(row[StringTable.ains(1114914924)]);
            string reference = ValueConverter.ToText(row[StringTable.ains(1115326810)]);
            string ownerField = ValueConverter.ToText(row[StringTable.ains(1114682231)]);
            // Example: a stored row with rebate 5 and amount 80 queues -5 and -80.
            _reportService.WriteSummaryReport(reference, ownerField, rebate * -1, amount * -1, ref writer);
        }
    }

    /// <summary>
    /// Sets the reference, posted flag and account from the payment type code. Two codes clear the
    /// account and lock the posted box: the first leaves it checked, the second unchecked and
    /// editable only in Edit. The second code also enables the reference. Any other code clears the
    /// reference, locks posted as checked and selects _cashAccount. Changing the account runs
    /// lookupAccount_EditValueChanged, which refreshes the currency and rate.
    /// </summary>
    private void ApplyPaymentType() {
        string code = UiHelper.MapOptionCode(cboPaymentType.Text);
        if (code.Equals(StringTable.ains(1114915949))) {
            txtReference.Enabled = false;
            txtReference.EditValue = string.Empty;
            chkPosted.Checked = true;
            chkPosted.Properties.ReadOnly = true;
            lookupAccount.EditValue = string.Empty;
            return;
        }
        if (code.Equals(StringTable.ains(1115389989))) {
            txtReference.Enabled = true;
            chkPosted.Checked = false;
            chkPosted.Properties.ReadOnly = true;
            if (_mode == ValueConverter.EditMode.Edit)
                chkPosted.Properties.ReadOnly = false;
            lookupAccount.EditValue = string.Empty;
            return;
        }
        txtReference.Enabled = false;
        txtReference.EditValue = string.Empty;
        chkPosted.Checked = true;
        chkPosted.Properties.ReadOnly = true;
        lookupAccount.EditValue = _cashAccount;
    }

    /// <summary>
    /// The progress display is hidden before the save, and SetActivity runs afterwards whatever the
    /// outcome.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e) {
        ValueConverter.HideProgress();
        SaveEntry();
        ValueConverter.SetActivity();
    }

    /// <summary>
    /// A new entry needs the add permission. An unsaved Edit or New entry blocks it with a message
    /// until that entry is saved or discarded. ResetForm runs before the mode changes, so it still
    /// sees the previous mode.
    /// </summary>
    private void btnNew_Click(object sender, EventArgs e) {
        if (!_permission.CheckPermission(StringTable.ains(1115366502), PermissionChecker.AccessLevel.Add, true, out ApprovalReason))
            return;
        if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.New) {
            MessageBox.Show(string.Format(StringTable.ains(1114701672), txtNumber.EditValue), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        ResetForm();
        _mode = ValueConverter.EditMode.New;
        ApplyMode();
        SetAutoNumber();
    }

    private void btnDelete_Click(object sender, EventArgs e) {
        ValueConverter.HideProgress();
        DeleteEntry(true);
        ValueConverter.SetActivity();
    }

    private void btnClose_Click(object sender, EventArgs e) {
        Close();
    }

    /// <summary>
    /// Removes the first selected row after confirmation. A failing lookup leaves the reference
    /// empty, and then nothing happens. On an existing entry the removed row is absent at save
    /// time, so the Edit path deletes its stored row and reverses its summary.
    /// </summary>
    private void btnDeleteRow_Click(object sender, EventArgs e) {
        int rowHandle = -1;
        string reference = string.Empty;
        try {
            rowHandle = gridViewItems.GetSelectedRows()[0];
            gridViewItems.GetRowCellValue(rowHandle, StringTable.ains(1114679833)).ToString();
            reference = gridViewItems.GetRowCellValue(rowHandle, StringTable.ains(1115326810)).ToString();
        } catch (Exception) {
        }
        if (reference.Equals(string.Empty))
            return;
        if (MessageBox.Show(string.Format(StringTable.ains(1115369376), reference), AppInfo.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            gridViewItems.DeleteRow(rowHandle);
            RecalculateTotals();
        }
    }

    /// <summary>
    /// Keeps the row state in step with edits. An amount edit marks the row changed. A rebate edit
    /// sets remaining to subtotal minus the absolute rebate and resets the amount to 0: subtotal
    /// 380 and rebate -30 give remaining 350. Rows with the new-row marker keep it, so they are
    /// still inserted on save. Totals are then recalculated and both dirty flags set.
    /// </summary>
    private void gridViewItems_CellValueChanged(object sender, CellValueChangedEventArgs e) {
        object value = e.Value;
        decimal rebate = 0;
        decimal remaining = 0;
        string itemType = string.Empty;
        try {
            itemType = gridViewItems.GetRowCellValue(e.RowHandle, StringTable.ains(1114638846)).ToString();
        } catch (Exception) {
        }
        if (e.Column.FieldName.Equals(StringTable.ains(1114914846))) {
            if (!itemType.Equals(StringTable.ains(1114642196)))
                gridViewItems.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
        } else if (e.Column.FieldName.Equals(StringTable.ains(1114914924))) {
            decimal subtotal = Convert.ToDecimal(gridViewItems.GetRowCellValue(e.RowHandle, StringTable.ains(1114914940)));
            rebate = Math.Abs(Convert.ToDecimal(value));
            remaining = subtotal - rebate;
            gridViewItems.SetRowCellValue(e.RowHandle, StringTable.ains(1115367298), remaining);
            gridViewItems.SetRowCellValue(e.RowHandle, StringTable.ains(1114914846), new decimal(0));
            if (!itemType.Equals(StringTable.ains(1114642196)))
                gridViewItems.SetRowCellValue(e.RowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
        }
        RecalculateTotals();
        _amountChanged = true;
        _gridDirty = true;
    }

    /// <summary>
    /// Checks grid input against the row's remaining column before the value is accepted. An amount
    /// above it is cut to the remaining value, and a rebate above it is reset to 0. Example: with
    /// remaining 350, an amount of 400 becomes 350.
    /// </summary>
    private void gridViewItems_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) {
        string fieldName = string.Empty;
        int rowHandle = -1;
        try {
            fieldName = gridViewItems.FocusedColumn.FieldName;
            rowHandle = gridViewItems.GetSelectedRows()[0];
        } catch (Exception) {
        }
        // The format string is a string-table prefix followed by
        // AppSettings.MoneyRoundingDecimals, so the message shows both values with the configured
        // number of decimals.
        string numberFormat = StringTable.ains(1114674954) + AppSettings.MoneyRoundingDecimals.ToString();
        if (fieldName.Equals(StringTable.ains(1114914846))) {
            decimal entered = Convert.ToDecimal(e.Value);
            decimal remaining = Convert.ToDecimal(gridViewItems.GetRowCellValue(rowHandle, StringTable.ains(1115367298)));
            if (entered > remaining) {
                MessageBox.Show(StringTable.ains(1115368564) + StringTable.ains(1115368509) + remaining.ToString(numberFormat) + StringTable.ains(1114675397) + StringTable.ains(1115368483) + entered.ToString(numberFormat) + StringTable.ains(1114675397) + StringTable.ains(1115368651), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Value = remaining;
            }
        }
        if (fieldName.Equals(StringTable.ains(1114914924))) {
            decimal entered = Convert.ToDecimal(e.Value);
            decimal remaining = Convert.ToDecimal(gridViewItems.GetRowCellValue(rowHandle, StringTable.ains(1115367298)));
            if (entered > remaining) {
                MessageBox.Show(StringTable.ains(1115368584) + StringTable.ains(1115368509) + remaining.ToString(numberFormat) + StringTable.ains(1114675397) + StringTable.ains(1115368483) + entered.ToString(numberFormat) + StringTable.ains(1114675397) + StringTable.ains(1115368788), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Value = 0;
            }
        }
    }

    /// <summary>
    /// The designer sets the timer interval to 1000 ms, so the clock box updates once a second.
    /// </summary>
    private void timerClock_Tick(object sender, EventArgs e) {
        txtClock.Text = DateTime.Now.ToString(StringTable.ains(1114701816));
    }

    /// <summary>
    /// Closing with unsaved changes asks first. Yes saves but cancels the close, so the form stays
    /// open whatever the save result; Cancel keeps the form open. No closes the form, and for a new
    /// entry first discards it through DeleteEntry without a second prompt.
    /// </summary>
    private void EntryEditForm3_FormClosing(object sender, FormClosingEventArgs e) {
        if (_mode == ValueConverter.EditMode.Edit || _mode == ValueConverter.EditMode.New) {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.ains(1114701815), txtNumber.EditValue), AppInfo.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Yes) {
                SaveEntry();
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.Cancel) {
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.No && _mode == ValueConverter.EditMode.New)
                DeleteEntry(false);
        }
        ValueConverter.ShowStatus(UiHelper.EmptyText);
    }

    private void btnPrint_Click(object sender, EventArgs e) {
        ReportDialog dialog = new ReportDialog(_currentNumber, _ownerCode);
        dialog.SetFileName(StringTable.ains(1115368714));
        dialog.ShowDialog();
    }

    /// <summary>
    /// A number change also counts as an amount change, so the next save re-checks credit and
    /// rebuilds the payment entries.
    /// </summary>
    private void txtNumber_EditValueChanged(object sender, EventArgs e) {
        MarkEdited();
        _amountChanged = true;
    }

    private void dateEntry_EditValueChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    /// <summary>
    /// After the form is shown, choosing a party replaces the grid with that party's outstanding
    /// items, dropping any amounts typed so far.
    /// </summary>
    private void lookupParty_EditValueChanged(object sender, EventArgs e) {
        MarkEdited();
        if (_formShown)
            LoadOutstanding(lookupParty.EditValue.ToString());
    }

    private void txtRate_EditValueChanged(object sender, EventArgs e) {
        // A negative rate is stored as its absolute value.
        txtRate.EditValue = Math.Abs(Convert.ToDecimal(txtRate.EditValue));
        RecalculateTotals();
        MarkEdited();
    }

    private void memoNotes_EditValueChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    /// <summary>
    /// Keyboard shortcuts; KeyPreview is set in the designer, so the form sees keys first. Return
    /// sends the key sequence from the string table. F9 is new, F11 saves after moving focus to the
    /// notes box, F12 deletes, Ctrl+P prints, Ctrl+End closes and End alone focuses the notes. Each
    /// button shortcut runs only while its button is enabled.
    /// </summary>
    private void EntryEditForm3_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Return)
            SendKeys.Send(StringTable.ains(1114684991));
        switch (e.KeyCode) {
            case Keys.F9:
                if (btnNew.Enabled)
                    btnNew_Click(null, null);
                break;
            case Keys.F11:
                e.Handled = true;
                memoNotes.Focus();
                if (btnSave.Enabled)
                    btnSave_Click(null, null);
                break;
            case Keys.F12:
                e.Handled = true;
                if (btnDelete.Enabled)
                    btnDelete_Click(null, null);
                break;
            case Keys.P:
                if (e.Control && btnPrint.Enabled)
                    btnPrint_Click(null, null);
                break;
            case Keys.End:
                if (e.Control)
                    btnClose_Click(null, null);
                else if (memoNotes.Enabled)
                    memoNotes.Focus();
                break;
            // Page Down (Keys.Next) toggles focus between the grid and the notes; Page Up
            // (Keys.Prior) returns to the number.
            case Keys.Next:
                if (!gridItems.Focused)
                    gridItems.Focus();
                else
                    memoNotes.Focus();
                break;
            case Keys.Prior:
                txtNumber.Focus();
                break;
        }
    }

    /// <summary>
    /// Delete in the grid removes the selected row; other keys are passed to the form's shortcut
    /// handler.
    /// </summary>
    private void gridItems_KeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Delete) {
            btnDeleteRow_Click(null, null);
            return;
        }
        EntryEditForm3_KeyDown(sender, e);
    }

    /// <summary>
    /// A picker result of 1 reloads the party list, selects the picked party and loads its
    /// outstanding items; any other result clears the party.
    /// </summary>
    private void btnPickAccount_Click(object sender, EventArgs e) {
        ItemPicker picker = new ItemPicker();
        if (picker.Run() == 1) {
            _appData.SetupLookUpFiltered(lookupParty, StringTable.ains(1114698946));
            lookupParty.EditValue = picker.GetSelectedCode();
            LoadOutstanding(picker.GetSelectedCode());
            return;
        }
        lookupParty.EditValue = string.Empty;
    }

    /// <summary>
    /// Status-bar hints for each field as it gains focus.
    /// </summary>
    private void txtNumber_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText20);
    }

    private void dateEntry_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText21);
    }

    private void lookupParty_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText22);
    }

    private void txtRate_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText25);
    }

    private void gridItems_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText32);
    }

    private void memoNotes_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText40);
    }

    private void btnDeleteRow_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(UiHelper.LocalizedText50);
    }

    /// <summary>
    /// Buttons clear the status hint.
    /// </summary>
    private void btnNew_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnSave_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnDelete_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnPrint_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(string.Empty);
    }

    private void btnClose_Enter(object sender, EventArgs e) {
        ValueConverter.ShowStatus(string.Empty);
    }

    /// <summary>
    /// The currency follows the account and the rate follows the currency; then the rate field's
    /// enabled state and the totals are refreshed. This counts as an amount change for the next
    /// save.
    /// </summary>
    private void lookupAccount_EditValueChanged(object sender, EventArgs e) {
        txtCurrency.EditValue = _journal.QueryFirstString(lookupAccount.EditValue.ToString());
        txtRate.EditValue = _appData.GetExchangeRate(txtCurrency.Text);
        UpdateRateEnabled();
        RecalculateTotals();
        _amountChanged = true;
    }

    /// <summary>
    /// A payment type change resets the reference, posted flag and account through
    /// ApplyPaymentType.
    /// </summary>
    private void cboPaymentType_SelectedIndexChanged(object sender, EventArgs e) {
        ApplyPaymentType();
        MarkEdited();
        _amountChanged = true;
    }

    /// <summary>
    /// The allocation menu is built once here, and only after that may party changes load
    /// outstanding items.
    /// </summary>
    private void EntryEditForm3_Shown(object sender, EventArgs e) {
        SetupAllocateMenu();
        _formShown = true;
    }

    private void txtReference_EditValueChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    private void chkPosted_CheckedChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    /// <summary>
    /// The account list is rebuilt on each focus, using the same role rule as ResetForm.
    /// </summary>
    private void lookupAccount_Enter(object sender, EventArgs e) {
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner) {
            _journal.PopulateLookUpWithFlags(lookupAccount, string.Empty, true, false);
            return;
        }
        _journal.PopulateLookUpWithFlags(lookupAccount, StringTable.ains(1114680622), true, true);
    }

    /// <summary>
    /// The grid's built-in popup menu is always suppressed.
    /// </summary>
    private void gridViewItems_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }

    /// <summary>
    /// The pay-in-full link sets the first selected row's amount to its remaining value and marks
    /// the row changed, unless the row carries the new-row marker.
    /// </summary>
    private void repoPayFull_Click(object sender, EventArgs e) {
        int rowHandle = -1;
        decimal remaining = new decimal(0);
        try {
            rowHandle = gridViewItems.GetSelectedRows()[0];
        } catch (Exception) {
        }
        remaining = Convert.ToDecimal(gridViewItems.GetRowCellValue(rowHandle, StringTable.ains(1115367298)));
        string itemType = gridViewItems.GetRowCellValue(rowHandle, StringTable.ains(1114638846)).ToString();
        gridViewItems.SetRowCellValue(rowHandle, StringTable.ains(1114914846), remaining);
        if (!itemType.Equals(StringTable.ains(1114642196)))
            gridViewItems.SetRowCellValue(rowHandle, StringTable.ains(1114638846), StringTable.ains(1114642200));
    }

    /// <summary>
    /// Negative rebate or amount values found while the grid picks a cell editor are written back
    /// as positive, so -50 becomes 50. DBNull cells are left alone.
    /// </summary>
    private void gridViewItems_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e) {
        string fieldName = e.Column.FieldName;
        int rowHandle = e.RowHandle;
        object cellValue = e.CellValue;
        if (cellValue == DBNull.Value)
            return;
        if (fieldName.Equals(StringTable.ains(1114914924)) || fieldName.Equals(StringTable.ains(1114914846))) {
            decimal value = Convert.ToDecimal(cellValue);
            if (value < 0) {
                value = Math.Abs(value);
                gridViewItems.SetRowCellValue(rowHandle, fieldName, value);
            }
        }
    }

    /// <summary>
    /// The picked account replaces _contraAccount only when the lookup returns 1, and it is written
    /// with the header on the next save.
    /// </summary>
    private void btnContraAccount_Click(object sender, EventArgs e) {
        LookupForm lookup = new LookupForm(StringTable.ains(1115368744), _contraAccount);
        if (lookup.ShowAndGetResult() == 1) {
            _contraAccount = lookup.GetSelectedValue();
            MarkEdited();
        }
    }

    /// <summary>
    /// The drop-down button's own click runs the allocate command; its menu items run the others.
    /// </summary>
    private void btnAllocate_Click(object sender, EventArgs e) {
        RunCommand(StringTable.ains(1114680445));
    }

    /// <summary>
    /// Runs a menu command by its key; the keys are the Hint values SetupAllocateMenu gives its
    /// items. The allocate command needs a positive _totalRemaining, passes the owner code and the
    /// current total to the dialog, and applies the dialog amount only when the result is 2 and the
    /// entry is new. The pay-all and reload commands also act only on a new entry.
    /// </summary>
    public void RunCommand(string command) {
        if (command.Equals(StringTable.ains(1114680445))) {
            decimal amount = 0;
            if (_totalRemaining <= 0) {
                MessageBox.Show(StringTable.ains(1115368908), AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            AllocationDialog dialog = new AllocationDialog();
            dialog.spd(_ownerCode);
            dialog.spd(Convert.ToDecimal(txtTotal.EditValue));
            int result = dialog.ShowAndGetResult();
            if (result == 1)
                return;
            if (result == 2) {
                amount = dialog.avbs();
                if (_mode == ValueConverter.EditMode.New)
                    AllocateAmount(lookupParty.EditValue.ToString(), amount);
            }
        } else if (command.Equals(StringTable.ains(1114674242))) {
            if (_mode == ValueConverter.EditMode.New)
                PayAllOutstanding(lookupParty.EditValue.ToString());
        } else if (command.Equals(StringTable.ains(1114674298)) && _mode == ValueConverter.EditMode.New) {
            LoadOutstanding(lookupParty.EditValue.ToString());
        }
    }

    private void OnContextMenuItem(object sender, object item) {
    }

    /// <summary>
    /// The clicked item's Hint is the command key.
    /// </summary>
    private void allocateMenuItem_ItemClick(object sender, ItemClickEventArgs e) {
        RunCommand(e.Item.Hint);
    }

    /// <summary>
    /// Builds the grid context menu and the drop-down of btnAllocate, which has three items whose
    /// Hint values are the command keys RunCommand matches. Called once from the Shown event; a
    /// second call would add the items again.
    /// </summary>
    private void SetupAllocateMenu() {
        _contextMenu = new GridContextMenu(this);
        _contextMenu.AddStandardButtons(true, true, true, false, false);
        _contextMenu.AddHandler(new GridContextMenu.ItemInvokedHandler(OnContextMenuItem));
        _barManager.Form = this;
        _popupMenu.Manager = _barManager;
        BarButtonItem item = new BarButtonItem();
        item.Caption = StringTable.ains(1115368881);
        item.Id = 0;
        item.Hint = StringTable.ains(1114680445);
        item.ItemClick += new ItemClickEventHandler(allocateMenuItem_ItemClick);
        _popupMenu.ItemLinks.Add(item);
        _barManager.Items.Add(item);
        item = new BarButtonItem();
        item.Caption = StringTable.ains(1115368869);
        item.Id = 1;
        item.Hint = StringTable.ains(1114674242);
        item.ItemClick += new ItemClickEventHandler(allocateMenuItem_ItemClick);
        _popupMenu.ItemLinks.Add(item);
        _barManager.Items.Add(item);
        item = new BarButtonItem();
        item.Caption = StringTable.ains(1115368023);
        item.Id = 2;
        item.Hint = StringTable.ains(1114674298);
        item.ItemClick += new ItemClickEventHandler(allocateMenuItem_ItemClick);
        _popupMenu.ItemLinks.Add(item);
        _barManager.Items.Add(item);
        btnAllocate.DropDownControl = _popupMenu;
    }

    /// <summary>
    /// Leaving the grid recalculates the totals once if any cell changed since the last
    /// recalculation.
    /// </summary>
    private void gridItems_Leave(object sender, EventArgs e) {
        if (_gridDirty) {
            RecalculateTotals();
            _gridDirty = false;
        }
    }

    /// <summary>
    /// Disposes the designer components before the base form.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates the controls, wires every event handler used above, binds the grid
    /// columns to the _itemTable field names, and sets KeyPreview and the one-second clock timer.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditForm3));
        lookupParty = new LookUpEdit();
        txtUser = new TextEdit();
        txtRate = new TextEdit();
        btnDeleteRow = new SimpleButton();
        memoNotes = new MemoEdit();
        lblTotal = new LabelControl();
        btnPickAccount = new SimpleButton();
        txtTotal = new TextEdit();
        txtBranch = new TextEdit();
        txtClock = new TextEdit();
        dateEntry = new DateEdit();
        txtNumber = new TextEdit();
        gridItems = new GridControl();
        gridViewItems = new GridView();
        colItemNo = new GridColumn();
        colItemType = new GridColumn();
        colReference = new GridColumn();
        colDate = new GridColumn();
        colDueDate = new GridColumn();
        colCurrency = new GridColumn();
        colOrderPrice = new GridColumn();
        colSubtotal = new GridColumn();
        colRebate = new GridColumn();
        repoRebate = new RepositoryItemTextEdit();
        colRemaining = new GridColumn();
        colPayFull = new GridColumn();
        repoPayFull = new RepositoryItemHyperLinkEdit();
        colAmount = new GridColumn();
        repoAmount = new RepositoryItemTextEdit();
        colMemo = new GridColumn();
        panelButtons = new PanelControl();
        btnAllocate = new DropDownButton();
        btnNew = new SimpleButton();
        btnPrint = new SimpleButton();
        btnDelete = new SimpleButton();
        panelClose = new Panel();
        btnClose = new SimpleButton();
        btnSave = new SimpleButton();
        gridViewSpare1 = new GridView();
        gridViewSpare2 = new GridView();
        timerClock = new System.Windows.Forms.Timer(components);
        panelBottom = new Panel();
        lblNotes = new LabelControl();
        panelTotals = new Panel();
        btnContraAccount = new SimpleButton();
        txtRebateTotal = new TextEdit();
        lblRebateTotal = new LabelControl();
        lblPosted = new LabelControl();
        chkPosted = new CheckEdit();
        lblReference = new LabelControl();
        txtReference = new TextEdit();
        lblPaymentType = new LabelControl();
        cboPaymentType = new ComboBoxEdit();
        panelTop = new Panel();
        txtCurrency = new TextEdit();
        lblAccount = new LabelControl();
        lookupAccount = new LookUpEdit();
        lblRate = new LabelControl();
        lblCurrency = new LabelControl();
        lblParty = new LabelControl();
        lblDate = new LabelControl();
        lblNumber = new LabelControl();
        panelInfo = new Panel();
        lblUser = new LabelControl();
        lblBranch = new LabelControl();
        lblTime = new LabelControl();
        ((System.ComponentModel.ISupportInitialize)lookupParty.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtUser.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtRate.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)memoNotes.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtTotal.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtBranch.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtClock.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateEntry.Properties.VistaTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)dateEntry.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtNumber.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridItems).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewItems).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoRebate).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoPayFull).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repoAmount).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelButtons).BeginInit();
        panelButtons.SuspendLayout();
        panelClose.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridViewSpare1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewSpare2).BeginInit();
        panelBottom.SuspendLayout();
        panelTotals.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txtRebateTotal.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)chkPosted.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)txtReference.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cboPaymentType.Properties).BeginInit();
        panelTop.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)txtCurrency.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lookupAccount.Properties).BeginInit();
        panelInfo.SuspendLayout();
        SuspendLayout();
        // lookupParty
        lookupParty.Location = new Point(82, 32);
        lookupParty.Name = StringTable.ains(1114700555);
        lookupParty.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        lookupParty.Properties.NullText = string.Empty;
        lookupParty.Size = new Size(129, 20);
        lookupParty.TabIndex = 2;
        lookupParty.EditValueChanged += new EventHandler(lookupParty_EditValueChanged);
        lookupParty.Enter += new EventHandler(lookupParty_Enter);
        // txtUser
        txtUser.Enabled = false;
        txtUser.Location = new Point(66, 55);
        txtUser.Name = StringTable.ains(1114700962);
        txtUser.Size = new Size(63, 20);
        txtUser.TabIndex = 1;
        // txtRate
        txtRate.Location = new Point(325, 56);
        txtRate.Name = StringTable.ains(1114701136);
        txtRate.Properties.Appearance.Options.UseTextOptions = true;
        txtRate.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtRate.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        txtRate.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        txtRate.Properties.Mask.EditMask = StringTable.ains(1114701132);
        txtRate.Properties.Mask.MaskType = MaskType.Numeric;
        txtRate.Properties.ValidateOnEnterKey = true;
        txtRate.Size = new Size(126, 20);
        txtRate.TabIndex = 6;
        txtRate.EditValueChanged += new EventHandler(txtRate_EditValueChanged);
        txtRate.Enter += new EventHandler(txtRate_Enter);
        // btnDeleteRow
        btnDeleteRow.Location = new Point(5, 6);
        btnDeleteRow.Name = StringTable.ains(1114641730);
        btnDeleteRow.Size = new Size(81, 23);
        btnDeleteRow.TabIndex = 0;
        btnDeleteRow.TabStop = false;
        btnDeleteRow.Text = StringTable.ains(1114641783);
        btnDeleteRow.Click += new EventHandler(btnDeleteRow_Click);
        btnDeleteRow.Enter += new EventHandler(btnDeleteRow_Enter);
        // memoNotes
        memoNotes.Location = new Point(176, 10);
        memoNotes.Name = StringTable.ains(1114701124);
        memoNotes.Properties.ValidateOnEnterKey = true;
        memoNotes.Size = new Size(302, 37);
        memoNotes.TabIndex = 0;
        memoNotes.EditValueChanged += new EventHandler(memoNotes_EditValueChanged);
        memoNotes.Enter += new EventHandler(memoNotes_Enter);
        // lblTotal
        lblTotal.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblTotal.AutoSizeMode = LabelAutoSizeMode.None;
        lblTotal.Location = new Point(43, 39);
        lblTotal.Name = StringTable.ains(1114676483);
        lblTotal.Size = new Size(62, 13);
        lblTotal.TabIndex = 29;
        lblTotal.Text = StringTable.ains(1114761094);
        // btnPickAccount
        btnPickAccount.Image = (Image)resources.GetObject(StringTable.ains(1114700601));
        btnPickAccount.ImageLocation = ImageLocation.MiddleCenter;
        btnPickAccount.Location = new Point(215, 30);
        btnPickAccount.Name = StringTable.ains(1114700591);
        btnPickAccount.Size = new Size(28, 24);
        btnPickAccount.TabIndex = 3;
        btnPickAccount.TabStop = false;
        btnPickAccount.Click += new EventHandler(btnPickAccount_Click);
        // txtTotal
        txtTotal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        txtTotal.Location = new Point(112, 36);
        txtTotal.Name = StringTable.ains(1115368007);
        txtTotal.Properties.Appearance.Options.UseTextOptions = true;
        txtTotal.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtTotal.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        txtTotal.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        txtTotal.Properties.Mask.EditMask = StringTable.ains(1114674954);
        txtTotal.Properties.Mask.MaskType = MaskType.Numeric;
        txtTotal.Size = new Size(139, 20);
        txtTotal.TabIndex = 0;
        txtTotal.TabStop = false;
        // txtBranch
        txtBranch.Enabled = false;
        txtBranch.Location = new Point(66, 32);
        txtBranch.Name = StringTable.ains(1114701174);
        txtBranch.Size = new Size(63, 20);
        txtBranch.TabIndex = 1;
        // txtClock
        txtClock.Enabled = false;
        txtClock.Location = new Point(66, 9);
        txtClock.Name = StringTable.ains(1114701154);
        txtClock.Size = new Size(63, 20);
        txtClock.TabIndex = 0;
        // dateEntry
        dateEntry.EditValue = null;
        dateEntry.Location = new Point(526, 9);
        dateEntry.Name = StringTable.ains(1114701085);
        dateEntry.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        dateEntry.Properties.ValidateOnEnterKey = true;
        dateEntry.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        dateEntry.Size = new Size(105, 20);
        dateEntry.TabIndex = 7;
        dateEntry.EditValueChanged += new EventHandler(dateEntry_EditValueChanged);
        dateEntry.Enter += new EventHandler(dateEntry_Enter);
        // txtNumber
        txtNumber.Location = new Point(82, 9);
        txtNumber.Name = StringTable.ains(1114701069);
        txtNumber.Properties.MaxLength = 46;
        txtNumber.Properties.ValidateOnEnterKey = true;
        txtNumber.Size = new Size(129, 20);
        txtNumber.TabIndex = 0;
        txtNumber.EditValueChanged += new EventHandler(txtNumber_EditValueChanged);
        txtNumber.Enter += new EventHandler(txtNumber_Enter);
        // gridItems
        gridItems.Dock = DockStyle.Fill;
        gridItems.Location = new Point(0, 83);
        gridItems.MainView = gridViewItems;
        gridItems.Name = StringTable.ains(1114686157);
        gridItems.RepositoryItems.AddRange(new RepositoryItem[] { repoRebate, repoAmount, repoPayFull });
        gridItems.Size = new Size(775, 213);
        gridItems.TabIndex = 1;
        gridItems.TabStop = false;
        gridItems.ViewCollection.AddRange(new BaseView[] { gridViewItems });
        gridItems.Enter += new EventHandler(gridItems_Enter);
        gridItems.KeyDown += new KeyEventHandler(gridItems_KeyDown);
        gridItems.Leave += new EventHandler(gridItems_Leave);
        // gridViewItems
        gridViewItems.Columns.AddRange(new GridColumn[] { colItemNo, colItemType, colReference, colDate, colDueDate, colCurrency, colOrderPrice, colSubtotal, colRebate, colRemaining, colPayFull, colAmount, colMemo });
        gridViewItems.GridControl = gridItems;
        gridViewItems.Name = StringTable.ains(1114686202);
        gridViewItems.OptionsSelection.MultiSelect = true;
        gridViewItems.OptionsView.ShowGroupPanel = false;
        gridViewItems.CustomRowCellEdit += new CustomRowCellEditEventHandler(gridViewItems_CustomRowCellEdit);
        gridViewItems.PopupMenuShowing += new PopupMenuShowingEventHandler(gridViewItems_PopupMenuShowing);
        gridViewItems.CellValueChanged += new CellValueChangedEventHandler(gridViewItems_CellValueChanged);
        gridViewItems.ValidatingEditor += new BaseContainerValidateEditorEventHandler(gridViewItems_ValidatingEditor);
        // colItemNo
        colItemNo.Caption = StringTable.ains(1114641807);
        colItemNo.FieldName = StringTable.ains(1114679833);
        colItemNo.Name = StringTable.ains(1114641855);
        colItemNo.Width = 32;
        // colItemType
        colItemType.Caption = StringTable.ains(1114641825);
        colItemType.FieldName = StringTable.ains(1114638846);
        colItemType.Name = StringTable.ains(1114640976);
        colItemType.Width = 30;
        // colReference
        colReference.AppearanceHeader.Options.UseTextOptions = true;
        colReference.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colReference.Caption = StringTable.ains(1114686184);
        colReference.FieldName = StringTable.ains(1115326810);
        colReference.Name = StringTable.ains(1115368041);
        colReference.OptionsColumn.AllowEdit = false;
        colReference.OptionsColumn.AllowSort = DefaultBoolean.False;
        colReference.OptionsColumn.ReadOnly = true;
        colReference.OptionsFilter.AllowAutoFilter = false;
        colReference.OptionsFilter.AllowFilter = false;
        colReference.Visible = true;
        colReference.VisibleIndex = 0;
        colReference.Width = 85;
        // colDate
        colDate.AppearanceCell.Options.UseTextOptions = true;
        colDate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        colDate.AppearanceHeader.Options.UseTextOptions = true;
        colDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colDate.Caption = StringTable.ains(1114686090);
        colDate.FieldName = StringTable.ains(1114686090);
        colDate.Name = StringTable.ains(1114644374);
        colDate.OptionsColumn.AllowEdit = false;
        colDate.OptionsColumn.AllowSort = DefaultBoolean.True;
        colDate.OptionsFilter.AllowAutoFilter = false;
        colDate.OptionsFilter.AllowFilter = false;
        colDate.Visible = true;
        colDate.VisibleIndex = 1;
        colDate.Width = 54;
        // colDueDate
        colDueDate.AppearanceCell.Options.UseTextOptions = true;
        colDueDate.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
        colDueDate.AppearanceHeader.Options.UseTextOptions = true;
        colDueDate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colDueDate.Caption = StringTable.ains(1115367953);
        colDueDate.FieldName = StringTable.ains(1115367395);
        colDueDate.Name = StringTable.ains(1115367938);
        colDueDate.OptionsColumn.AllowEdit = false;
        colDueDate.OptionsColumn.AllowSort = DefaultBoolean.True;
        colDueDate.OptionsFilter.AllowAutoFilter = false;
        colDueDate.OptionsFilter.AllowFilter = false;
        colDueDate.Visible = true;
        colDueDate.VisibleIndex = 2;
        colDueDate.Width = 67;
        // colCurrency
        colCurrency.AppearanceHeader.Options.UseTextOptions = true;
        colCurrency.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colCurrency.Caption = StringTable.ains(1114689368);
        colCurrency.FieldName = StringTable.ains(1114681173);
        colCurrency.Name = StringTable.ains(1115367988);
        colCurrency.OptionsColumn.AllowEdit = false;
        colCurrency.OptionsColumn.AllowSort = DefaultBoolean.False;
        colCurrency.OptionsFilter.AllowAutoFilter = false;
        colCurrency.OptionsFilter.AllowFilter = false;
        colCurrency.Visible = true;
        colCurrency.VisibleIndex = 3;
        colCurrency.Width = 60;
        // colOrderPrice
        colOrderPrice.AppearanceHeader.Options.UseTextOptions = true;
        colOrderPrice.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colOrderPrice.Caption = StringTable.ains(1114698528);
        colOrderPrice.FieldName = StringTable.ains(1115367316);
        colOrderPrice.Name = StringTable.ains(1114641227);
        colOrderPrice.OptionsColumn.AllowEdit = false;
        colOrderPrice.OptionsColumn.AllowFocus = false;
        colOrderPrice.OptionsColumn.AllowSort = DefaultBoolean.False;
        colOrderPrice.OptionsFilter.AllowAutoFilter = false;
        colOrderPrice.OptionsFilter.AllowFilter = false;
        colOrderPrice.Visible = true;
        colOrderPrice.VisibleIndex = 4;
        colOrderPrice.Width = 67;
        // colSubtotal
        colSubtotal.AppearanceHeader.Options.UseTextOptions = true;
        colSubtotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colSubtotal.Caption = StringTable.ains(1114913713);
        colSubtotal.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colSubtotal.DisplayFormat.FormatType = FormatType.Numeric;
        colSubtotal.FieldName = StringTable.ains(1114914940);
        colSubtotal.Name = StringTable.ains(1115367971);
        colSubtotal.OptionsColumn.AllowEdit = false;
        colSubtotal.OptionsColumn.AllowSort = DefaultBoolean.False;
        colSubtotal.OptionsFilter.AllowAutoFilter = false;
        colSubtotal.OptionsFilter.AllowFilter = false;
        colSubtotal.Visible = true;
        colSubtotal.VisibleIndex = 5;
        colSubtotal.Width = 70;
        // colRebate
        colRebate.AppearanceHeader.Options.UseTextOptions = true;
        colRebate.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colRebate.Caption = StringTable.ains(1114760780);
        colRebate.ColumnEdit = repoRebate;
        colRebate.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colRebate.DisplayFormat.FormatType = FormatType.Numeric;
        colRebate.FieldName = StringTable.ains(1114914924);
        colRebate.Name = StringTable.ains(1114760827);
        colRebate.OptionsColumn.AllowSort = DefaultBoolean.False;
        colRebate.OptionsFilter.AllowAutoFilter = false;
        colRebate.OptionsFilter.AllowFilter = false;
        colRebate.Visible = true;
        colRebate.VisibleIndex = 6;
        colRebate.Width = 83;
        // repoRebate
        repoRebate.AutoHeight = false;
        repoRebate.Mask.EditMask = StringTable.ains(1114674954);
        repoRebate.Mask.MaskType = MaskType.Numeric;
        repoRebate.Name = StringTable.ains(1114760811);
        // colRemaining
        colRemaining.AppearanceHeader.Options.UseTextOptions = true;
        colRemaining.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colRemaining.Caption = StringTable.ains(1114637804);
        colRemaining.DisplayFormat.FormatString = StringTable.ains(1114674954);
        colRemaining.DisplayFormat.FormatType = FormatType.Numeric;
        colRemaining.FieldName = StringTable.ains(1115367298);
        colRemaining.Name = StringTable.ains(1114760734);
        colRemaining.OptionsColumn.AllowEdit = false;
        colRemaining.OptionsColumn.AllowSort = DefaultBoolean.False;
        colRemaining.OptionsColumn.ReadOnly = true;
        colRemaining.OptionsFilter.AllowAutoFilter = false;
        colRemaining.OptionsFilter.AllowFilter = false;
        colRemaining.Visible = true;
        colRemaining.VisibleIndex = 7;
        colRemaining.Width = 93;
        // colPayFull
        colPayFull.AppearanceHeader.Options.UseTextOptions = true;
        colPayFull.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colPayFull.Caption = StringTable.ains(1114913708);
        colPayFull.ColumnEdit = repoPayFull;
        colPayFull.Name = StringTable.ains(1115368148);
        colPayFull.OptionsColumn.AllowSort = DefaultBoolean.False;
        colPayFull.OptionsFilter.AllowAutoFilter = false;
        colPayFull.OptionsFilter.AllowFilter = false;
        colPayFull.Visible = true;
        colPayFull.VisibleIndex = 8;
        colPayFull.Width = 30;
        // repoPayFull
        repoPayFull.AutoHeight = false;
        repoPayFull.Image = (Image)resources.GetObject(StringTable.ains(1115368185));
        repoPayFull.ImageAlignment = HorzAlignment.Center;
        repoPayFull.Name = StringTable.ains(1115368161);
        repoPayFull.Click += new EventHandler(repoPayFull_Click);
        // colAmount
        colAmount.AppearanceHeader.Options.UseTextOptions = true;
        colAmount.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        colAmount.Caption = StringTable.ains(1115368083);
        colAmount.ColumnEdit = repoAmount;
        colAmount.FieldName = StringTable.ains(1114914846);
        colAmount.Name = StringTable.ains(1115368070);
        colAmount.OptionsColumn.AllowSort = DefaultBoolean.False;
        colAmount.OptionsFilter.AllowAutoFilter = false;
        colAmount.OptionsFilter.AllowFilter = false;
        colAmount.Visible = true;
        colAmount.VisibleIndex = 9;
        colAmount.Width = 137;
        // repoAmount
        repoAmount.AutoHeight = false;
        repoAmount.DisplayFormat.FormatString = StringTable.ains(1114674954);
        repoAmount.DisplayFormat.FormatType = FormatType.Numeric;
        repoAmount.Mask.EditMask = StringTable.ains(1114674954);
        repoAmount.Mask.MaskType = MaskType.Numeric;
        repoAmount.Name = StringTable.ains(1115368105);
        // colMemo
        colMemo.Caption = StringTable.ains(1115368286);
        colMemo.FieldName = StringTable.ains(1114654508);
        colMemo.Name = StringTable.ains(1115368271);
        // panelButtons
        panelButtons.BorderStyle = BorderStyles.NoBorder;
        panelButtons.Controls.Add(btnAllocate);
        panelButtons.Controls.Add(btnNew);
        panelButtons.Controls.Add(btnPrint);
        panelButtons.Controls.Add(btnDelete);
        panelButtons.Controls.Add(panelClose);
        panelButtons.Controls.Add(btnSave);
        panelButtons.Dock = DockStyle.Bottom;
        panelButtons.Location = new Point(0, 87);
        panelButtons.Name = StringTable.ains(1114701104);
        panelButtons.Size = new Size(775, 36);
        panelButtons.TabIndex = 2;
        // btnAllocate
        btnAllocate.Image = (Image)resources.GetObject(StringTable.ains(1115368309));
        btnAllocate.Location = new Point(367, 6);
        btnAllocate.Name = StringTable.ains(1115368218);
        btnAllocate.Size = new Size(102, 24);
        btnAllocate.TabIndex = 11;
        btnAllocate.Text = StringTable.ains(1114913708);
        btnAllocate.Click += new EventHandler(btnAllocate_Click);
        // btnNew
        btnNew.Image = (Image)resources.GetObject(StringTable.ains(1114701097));
        btnNew.Location = new Point(7, 6);
        btnNew.Name = StringTable.ains(1114701279);
        btnNew.Size = new Size(84, 24);
        btnNew.TabIndex = 0;
        btnNew.Text = StringTable.ains(1114701263);
        btnNew.Click += new EventHandler(btnNew_Click);
        btnNew.Enter += new EventHandler(btnNew_Enter);
        // btnPrint
        btnPrint.Image = (Image)resources.GetObject(StringTable.ains(1114686724));
        btnPrint.Location = new Point(277, 6);
        btnPrint.Name = StringTable.ains(1114686761);
        btnPrint.Size = new Size(84, 24);
        btnPrint.TabIndex = 3;
        btnPrint.Text = StringTable.ains(1114686936);
        btnPrint.Click += new EventHandler(btnPrint_Click);
        btnPrint.Enter += new EventHandler(btnPrint_Enter);
        // btnDelete
        btnDelete.Image = (Image)resources.GetObject(StringTable.ains(1114677104));
        btnDelete.Location = new Point(187, 6);
        btnDelete.Name = StringTable.ains(1114677093);
        btnDelete.Size = new Size(84, 24);
        btnDelete.TabIndex = 2;
        btnDelete.Text = StringTable.ains(1114684971);
        btnDelete.Click += new EventHandler(btnDelete_Click);
        btnDelete.Enter += new EventHandler(btnDelete_Enter);
        // panelClose
        panelClose.Controls.Add(btnClose);
        panelClose.Dock = DockStyle.Right;
        panelClose.Location = new Point(673, 0);
        panelClose.Name = StringTable.ains(1114701308);
        panelClose.Size = new Size(102, 36);
        panelClose.TabIndex = 5;
        // btnClose
        btnClose.Image = (Image)resources.GetObject(StringTable.ains(1114686932));
        btnClose.Location = new Point(12, 6);
        btnClose.Name = StringTable.ains(1114686969);
        btnClose.Size = new Size(84, 24);
        btnClose.TabIndex = 0;
        btnClose.Text = StringTable.ains(1114686952);
        btnClose.Click += new EventHandler(btnClose_Click);
        btnClose.Enter += new EventHandler(btnClose_Enter);
        // btnSave
        btnSave.Image = (Image)resources.GetObject(StringTable.ains(1114684967));
        btnSave.Location = new Point(97, 6);
        btnSave.Name = StringTable.ains(1114676547);
        btnSave.Size = new Size(84, 24);
        btnSave.TabIndex = 1;
        btnSave.Text = StringTable.ains(1114676595);
        btnSave.Click += new EventHandler(btnSave_Click);
        btnSave.Enter += new EventHandler(btnSave_Enter);
        // gridViewSpare1
        gridViewSpare1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        gridViewSpare1.Name = StringTable.ains(1114701301);
        gridViewSpare1.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridViewSpare1.OptionsView.ShowGroupPanel = false;
        // gridViewSpare2
        gridViewSpare2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        gridViewSpare2.Name = StringTable.ains(1114701215);
        gridViewSpare2.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridViewSpare2.OptionsView.ShowGroupPanel = false;
        // timerClock
        timerClock.Enabled = true;
        timerClock.Interval = 1000;
        timerClock.Tick += new EventHandler(timerClock_Tick);
        // panelBottom
        panelBottom.Controls.Add(lblNotes);
        panelBottom.Controls.Add(panelTotals);
        panelBottom.Controls.Add(panelButtons);
        panelBottom.Controls.Add(btnDeleteRow);
        panelBottom.Controls.Add(memoNotes);
        panelBottom.Dock = DockStyle.Bottom;
        panelBottom.Location = new Point(0, 296);
        panelBottom.Name = StringTable.ains(1114701199);
        panelBottom.Size = new Size(775, 123);
        panelBottom.TabIndex = 2;
        // lblNotes
        lblNotes.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblNotes.AutoSizeMode = LabelAutoSizeMode.None;
        lblNotes.Location = new Point(97, 12);
        lblNotes.Name = StringTable.ains(1114686650);
        lblNotes.Size = new Size(76, 13);
        lblNotes.TabIndex = 60;
        lblNotes.Text = StringTable.ains(1114701240);
        // panelTotals
        panelTotals.Controls.Add(btnContraAccount);
        panelTotals.Controls.Add(txtRebateTotal);
        panelTotals.Controls.Add(lblRebateTotal);
        panelTotals.Controls.Add(lblPosted);
        panelTotals.Controls.Add(chkPosted);
        panelTotals.Controls.Add(txtTotal);
        panelTotals.Controls.Add(lblTotal);
        panelTotals.Dock = DockStyle.Right;
        panelTotals.Location = new Point(484, 0);
        panelTotals.Name = StringTable.ains(1114641690);
        panelTotals.Size = new Size(291, 87);
        panelTotals.TabIndex = 1;
        // btnContraAccount
        btnContraAccount.Image = (Image)resources.GetObject(StringTable.ains(1115368201));
        btnContraAccount.Location = new Point(255, 9);
        btnContraAccount.Name = StringTable.ains(1115368240);
        btnContraAccount.Size = new Size(27, 23);
        btnContraAccount.TabIndex = 71;
        btnContraAccount.TabStop = false;
        btnContraAccount.Click += new EventHandler(btnContraAccount_Click);
        // txtRebateTotal
        txtRebateTotal.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
        txtRebateTotal.Location = new Point(112, 10);
        txtRebateTotal.Name = StringTable.ains(1115368225);
        txtRebateTotal.Properties.Appearance.Options.UseTextOptions = true;
        txtRebateTotal.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        txtRebateTotal.Properties.DisplayFormat.FormatString = StringTable.ains(1114674954);
        txtRebateTotal.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        txtRebateTotal.Properties.Mask.EditMask = StringTable.ains(1114674954);
        txtRebateTotal.Properties.Mask.MaskType = MaskType.Numeric;
        txtRebateTotal.Size = new Size(139, 20);
        txtRebateTotal.TabIndex = 69;
        txtRebateTotal.TabStop = false;
        // lblRebateTotal
        lblRebateTotal.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblRebateTotal.AutoSizeMode = LabelAutoSizeMode.None;
        lblRebateTotal.Location = new Point(8, 13);
        lblRebateTotal.Name = StringTable.ains(1114685228);
        lblRebateTotal.Size = new Size(97, 13);
        lblRebateTotal.TabIndex = 70;
        lblRebateTotal.Text = StringTable.ains(1115368401);
        // lblPosted
        lblPosted.Appearance.Font = new Font(StringTable.ains(1114677807), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        lblPosted.Appearance.ForeColor = Color.Red;
        lblPosted.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblPosted.AutoSizeMode = LabelAutoSizeMode.None;
        lblPosted.Location = new Point(43, 60);
        lblPosted.Name = StringTable.ains(1114685316);
        lblPosted.Size = new Size(62, 13);
        lblPosted.TabIndex = 31;
        lblPosted.Text = StringTable.ains(1115368440);
        // chkPosted
        chkPosted.Location = new Point(109, 58);
        chkPosted.Name = StringTable.ains(1115368438);
        chkPosted.Properties.Appearance.Font = new Font(StringTable.ains(1114677807), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        chkPosted.Properties.Appearance.Options.UseFont = true;
        chkPosted.Properties.Caption = string.Empty;
        chkPosted.Size = new Size(26, 19);
        chkPosted.TabIndex = 30;
        chkPosted.CheckedChanged += new EventHandler(chkPosted_CheckedChanged);
        // lblReference
        lblReference.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblReference.AutoSizeMode = LabelAutoSizeMode.None;
        lblReference.Location = new Point(457, 59);
        lblReference.Name = StringTable.ains(1114685431);
        lblReference.Size = new Size(67, 13);
        lblReference.TabIndex = 35;
        lblReference.Text = StringTable.ains(1115368420);
        // txtReference
        txtReference.Location = new Point(527, 56);
        txtReference.Name = StringTable.ains(1115368338);
        txtReference.Properties.ValidateOnEnterKey = true;
        txtReference.Size = new Size(104, 20);
        txtReference.TabIndex = 9;
        txtReference.EditValueChanged += new EventHandler(txtReference_EditValueChanged);
        // lblPaymentType
        lblPaymentType.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblPaymentType.AutoSizeMode = LabelAutoSizeMode.None;
        lblPaymentType.Location = new Point(457, 35);
        lblPaymentType.Name = StringTable.ains(1114684504);
        lblPaymentType.Size = new Size(67, 13);
        lblPaymentType.TabIndex = 31;
        lblPaymentType.Text = StringTable.ains(1115128132);
        // cboPaymentType
        cboPaymentType.Location = new Point(527, 32);
        cboPaymentType.Name = StringTable.ains(1115368335);
        cboPaymentType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        cboPaymentType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        cboPaymentType.Size = new Size(104, 20);
        cboPaymentType.TabIndex = 8;
        cboPaymentType.SelectedIndexChanged += new EventHandler(cboPaymentType_SelectedIndexChanged);
        // panelTop
        panelTop.Controls.Add(lblReference);
        panelTop.Controls.Add(txtCurrency);
        panelTop.Controls.Add(txtReference);
        panelTop.Controls.Add(lblAccount);
        panelTop.Controls.Add(lookupAccount);
        panelTop.Controls.Add(lblRate);
        panelTop.Controls.Add(lblPaymentType);
        panelTop.Controls.Add(lblCurrency);
        panelTop.Controls.Add(cboPaymentType);
        panelTop.Controls.Add(lblParty);
        panelTop.Controls.Add(lblDate);
        panelTop.Controls.Add(lblNumber);
        panelTop.Controls.Add(panelInfo);
        panelTop.Controls.Add(txtNumber);
        panelTop.Controls.Add(dateEntry);
        panelTop.Controls.Add(lookupParty);
        panelTop.Controls.Add(txtRate);
        panelTop.Controls.Add(btnPickAccount);
        panelTop.Dock = DockStyle.Top;
        panelTop.Location = new Point(0, 0);
        panelTop.Name = StringTable.ains(1114686948);
        panelTop.Size = new Size(775, 83);
        panelTop.TabIndex = 0;
        // txtCurrency
        txtCurrency.Location = new Point(325, 32);
        txtCurrency.Name = StringTable.ains(1114773898);
        txtCurrency.Size = new Size(126, 20);
        txtCurrency.TabIndex = 5;
        // lblAccount
        lblAccount.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblAccount.AutoSizeMode = LabelAutoSizeMode.None;
        lblAccount.Location = new Point(243, 12);
        lblAccount.Name = StringTable.ains(1114676699);
        lblAccount.Size = new Size(76, 13);
        lblAccount.TabIndex = 62;
        lblAccount.Text = StringTable.ains(1114644676);
        // lookupAccount
        lookupAccount.Location = new Point(325, 9);
        lookupAccount.Name = StringTable.ains(1114686837);
        lookupAccount.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        lookupAccount.Properties.NullText = string.Empty;
        lookupAccount.Size = new Size(126, 20);
        lookupAccount.TabIndex = 4;
        lookupAccount.EditValueChanged += new EventHandler(lookupAccount_EditValueChanged);
        lookupAccount.Enter += new EventHandler(lookupAccount_Enter);
        // lblRate
        lblRate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblRate.AutoSizeMode = LabelAutoSizeMode.None;
        lblRate.Location = new Point(243, 58);
        lblRate.Name = StringTable.ains(1114700690);
        lblRate.Size = new Size(76, 13);
        lblRate.TabIndex = 60;
        lblRate.Text = StringTable.ains(1114700387);
        // lblCurrency
        lblCurrency.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblCurrency.AutoSizeMode = LabelAutoSizeMode.None;
        lblCurrency.Location = new Point(243, 35);
        lblCurrency.Name = StringTable.ains(1114685248);
        lblCurrency.Size = new Size(76, 13);
        lblCurrency.TabIndex = 59;
        lblCurrency.Text = StringTable.ains(1114685307);
        // lblParty
        lblParty.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblParty.AutoSizeMode = LabelAutoSizeMode.None;
        lblParty.Location = new Point(4, 35);
        lblParty.Name = StringTable.ains(1114757481);
        lblParty.Size = new Size(76, 13);
        lblParty.TabIndex = 57;
        lblParty.Text = StringTable.ains(1114698961);
        // lblDate
        lblDate.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblDate.AutoSizeMode = LabelAutoSizeMode.None;
        lblDate.Location = new Point(457, 12);
        lblDate.Name = StringTable.ains(1114700685);
        lblDate.Size = new Size(67, 13);
        lblDate.TabIndex = 56;
        lblDate.Text = StringTable.ains(1114700721);
        // lblNumber
        lblNumber.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblNumber.AutoSizeMode = LabelAutoSizeMode.None;
        lblNumber.Location = new Point(4, 12);
        lblNumber.Name = StringTable.ains(1114685097);
        lblNumber.Size = new Size(76, 13);
        lblNumber.TabIndex = 55;
        lblNumber.Text = StringTable.ains(1114700705);
        // panelInfo
        panelInfo.Controls.Add(lblUser);
        panelInfo.Controls.Add(lblBranch);
        panelInfo.Controls.Add(lblTime);
        panelInfo.Controls.Add(txtClock);
        panelInfo.Controls.Add(txtBranch);
        panelInfo.Controls.Add(txtUser);
        panelInfo.Dock = DockStyle.Right;
        panelInfo.Location = new Point(638, 0);
        panelInfo.Name = StringTable.ains(1114686880);
        panelInfo.Size = new Size(137, 83);
        panelInfo.TabIndex = 10;
        // lblUser
        lblUser.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblUser.AutoSizeMode = LabelAutoSizeMode.None;
        lblUser.Location = new Point(9, 59);
        lblUser.Name = StringTable.ains(1114685154);
        lblUser.Size = new Size(51, 13);
        lblUser.TabIndex = 64;
        lblUser.Text = StringTable.ains(1114699862);
        // lblBranch
        lblBranch.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblBranch.AutoSizeMode = LabelAutoSizeMode.None;
        lblBranch.Location = new Point(6, 35);
        lblBranch.Name = StringTable.ains(1114699844);
        lblBranch.Size = new Size(54, 13);
        lblBranch.TabIndex = 61;
        lblBranch.Text = StringTable.ains(1114699881);
        // lblTime
        lblTime.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        lblTime.AutoSizeMode = LabelAutoSizeMode.None;
        lblTime.Location = new Point(6, 12);
        lblTime.Name = StringTable.ains(1114699878);
        lblTime.Size = new Size(54, 13);
        lblTime.TabIndex = 60;
        lblTime.Text = StringTable.ains(1114699787);
        // EntryEditForm3
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(775, 419);
        Controls.Add(gridItems);
        Controls.Add(panelTop);
        Controls.Add(panelBottom);
        Icon = (Icon)resources.GetObject(StringTable.ains(1114676726));
        KeyPreview = true;
        Name = StringTable.ains(1115368368);
        Text = StringTable.ains(1115368357);
        FormClosing += new FormClosingEventHandler(EntryEditForm3_FormClosing);
        Load += new EventHandler(EntryEditForm3_Load);
        Shown += new EventHandler(EntryEditForm3_Shown);
        KeyDown += new KeyEventHandler(EntryEditForm3_KeyDown);
        ((System.ComponentModel.ISupportInitialize)lookupParty.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtUser.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtRate.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)memoNotes.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtTotal.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtBranch.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtClock.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateEntry.Properties.VistaTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)dateEntry.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtNumber.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridItems).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewItems).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoRebate).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoPayFull).EndInit();
        ((System.ComponentModel.ISupportInitialize)repoAmount).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelButtons).EndInit();
        panelButtons.ResumeLayout(false);
        panelClose.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridViewSpare1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewSpare2).EndInit();
        panelBottom.ResumeLayout(false);
        panelTotals.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)txtRebateTotal.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)chkPosted.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)txtReference.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cboPaymentType.Properties).EndInit();
        panelTop.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)txtCurrency.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)lookupAccount.Properties).EndInit();
        panelInfo.ResumeLayout(false);
        ResumeLayout(false);
    }
}
