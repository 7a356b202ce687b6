/*
 * Runs a DevExpress form for entering receipt and payment vouchers. documentType is matched
 * against the cash and bank receipt and payment values of DocumentTypes, and that choice sets
 * labels, permission keys, default departments and the journal side each account lands on. The
 * header holds one account and an amount. The grid holds counter-account lines whose converted
 * total must equal that amount before SaveEntry queues the header, the detail rows and the journal
 * lines into one RecordWriter3 batch and commits it. The editMode field drives the form: ApplyMode
 * sets buttons, title and read-only state for each mode, MarkEdited turns View into Edit on any
 * change, and save, load and delete move the form between New, Edit, View and Closed. Voucher
 * numbers are read from a CacheEntryStore created at load and are written back to it when a new
 * voucher is abandoned or a saved one is deleted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;

/// <summary>
/// Modes as coded: a new form starts in New, and a successful save or LoadEntry ends in View.
/// MarkEdited turns View into Edit. Deleting ends in Closed, and so does finding in Edit that the
/// stored header is gone. In Closed only New stays enabled, and OnNewClick returns the form to New.
/// A commit result of -2 on insert is the one place that moves New straight to Edit.
/// </summary>
public sealed class LedgerEntryForm : XtraForm {
    private QueryRunner queryRunner;
    private AppDataService dataService;
    private JournalWriter3 journalWriter;
    private LookUpPopulator lookUpPopulator;
    private PriceCalculator3 priceCalculator;
    private CacheEntryStore numberStore;
    /// <summary>
    /// Grid data source. CreateDetailTable replaces it with a fresh table on every ClearForm and
    /// LoadDetails, and the grid is rebound each time, so rows must be read after those calls
    /// rather than through a reference kept from before.
    /// </summary>
    private DataTable detailTable;
    /// <summary>
    /// Highest line counter seen. CreateDetailTable resets it to 0, and LoadDetails raises it from
    /// the digits of each stored row id. OnDetailCellValueChanged increments it before appending it
    /// to each generated row id, so ids made in one session keep growing.
    /// </summary>
    private int lastLineId;
    private PermissionChecker permissionChecker;
    /// <summary>
    /// Set on the first InitNewRow for the new-item row (negative handle), and cleared when a real
    /// row handle arrives or ValidateRow runs, so the new-row preparation branch is reached at most
    /// once per new row.
    /// </summary>
    private bool newRowStarted;
    /// <summary>
    /// Current mode. ApplyMode must run after every change so buttons, title and read-only state
    /// match it. SaveEntry and DeleteEntry pick their insert, update or release path from this
    /// value.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Set after every grid cell change. A later selection change or leaving the grid recalculates
    /// the total once more and clears it.
    /// </summary>
    private bool detailChanged;
    /// <summary>
    /// Amount and account as loaded by LoadEntry. For payments, the Edit path of SaveEntry needs
    /// balance only to cover an increase over this amount, or the full amount when the account was
    /// switched.
    /// </summary>
    private decimal originalAmount;
    private string headerTableName = StringTable.Get(1114646049);
    private string detailTableName = StringTable.Get(1114646228);
    private string postedTableName = StringTable.Get(1114679925);
    private string documentType = string.Empty;
    /// <summary>
    /// Number the voucher is stored under. In Edit mode it stays the key for the header update, the
    /// journal header call and the detail query, while numberEdit may hold a new number. SaveEntry
    /// compares the two to detect renumbering, and a successful save copies the new number in.
    /// </summary>
    private string currentNumber = string.Empty;
    /// <summary>
    /// Default departments read by ClearForm through LookUpPopulator.GetTitle. The header default
    /// goes into departmentLookUp, and the detail default goes into any grid row whose account
    /// needs a department; receipt or payment type picks which pair is used.
    /// </summary>
    private string receiptHeaderDepartment = string.Empty;
    private string receiptDetailDepartment = string.Empty;
    private string paymentHeaderDepartment = string.Empty;
    private string paymentDetailDepartment = string.Empty;
    private string originalAccount = string.Empty;
    /// <summary>
    /// Filled by the out parameter of the HasAccess checks in SaveEntry, DeleteEntry and
    /// OnNewClick. It is stored on the header row when non-empty and passed to every audit entry.
    /// </summary>
    public string AuthorizationNote = string.Empty;
    private IContainer components;
    private PanelControl buttonPanel;
    private Panel closePanel;
    private SimpleButton deleteButton;
    private SimpleButton closeButton;
    private SimpleButton saveButton;
    private GridControl detailGrid;
    private GridView detailView;
    private GridView spareView1;
    private GridView spareView2;
    private DateEdit dateEdit;
    private TextEdit numberEdit;
    private ComboBoxEdit currencyCombo;
    private TextEdit clockEdit;
    private TextEdit userEdit;
    private TextEdit detailTotalEdit;
    private LabelControl detailTotalLabel;
    private GridColumn lineNoColumn;
    private GridColumn accountColumn;
    private GridColumn accountNameColumn;
    private GridColumn amountColumn;
    private SimpleButton printButton;
    private SimpleButton newButton;
    private SimpleButton deleteRowButton;
    private GridColumn idColumn;
    private GridColumn statusColumn;
    private Timer clockTimer;
    private TextEdit rateEdit;
    private TextEdit officeEdit;
    private Panel bottomPanel;
    private Panel totalPanel;
    private Panel headerPanel;
    private Panel infoPanel;
    private LabelControl numberLabel;
    private LabelControl dateLabel;
    private LabelControl currencyLabel;
    private LabelControl userLabel;
    private LabelControl timeLabel;
    private LabelControl notesLabel;
    private LabelControl rateLabel;
    private LabelControl accountLabel;
    private SearchLookUpEdit accountLookUp;
    private LabelControl amountLabel;
    private TextEdit amountEdit;
    private RepositoryItemTextEdit amountRepositoryEdit;
    private LabelControl titleLabel;
    private GridColumn currencyColumn;
    private GridColumn rateColumn;
    private RepositoryItemTextEdit rateRepositoryEdit;
    private LabelControl officeLabel;
    private TextEdit balanceEdit;
    private TextEdit notesEdit;
    private GridColumn descriptionColumn;
    private RepositoryItemSearchLookUpEdit accountRepositoryLookUp;
    private GridView accountRepositoryView;
    private LabelControl departmentLabel;
    private GridColumn requiresDepartmentColumn;
    private RepositoryItemComboBox repositoryCombo;
    private GridView repositoryComboView;
    private GridColumn departmentColumn;
    private SearchLookUpEdit departmentLookUp;
    private RepositoryItemSearchLookUpEdit departmentRepositoryLookUp;
    private GridView departmentRepositoryView;

    /// <summary>
    /// Starts a blank voucher of the given type. documentType and permissionChecker must be set
    /// before ApplyMode, because ApplyMode builds the title from the type and calls SetReadOnly,
    /// which asks the checker about number and date locks. OnFormLoad fills the controls later.
    /// </summary>
    public LedgerEntryForm(string type) {
        InitializeComponent();
        editMode = ValueConverter.EditMode.New;
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        permissionChecker = new PermissionChecker();
        documentType = type;
        // A type outside the four known values leaves the form name, title and labels at their
        // designer defaults, and every type-specific branch elsewhere falls through as well.
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            base.Name = StringTable.Get(1114646215);
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            base.Name = StringTable.Get(1114646249);
        }
        ApplyMode();
        currentNumber = string.Empty;
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// Opens an existing voucher. currentNumber is set before ApplyMode so the Edit-mode title
    /// carries the number. OnFormLoad then loads the record, and the form ends in View once a
    /// header row is found.
    /// </summary>
    public LedgerEntryForm(string number, string type) {
        InitializeComponent();
        editMode = ValueConverter.EditMode.Edit;
        queryRunner = new QueryRunner(ConfigValues.Session);
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        permissionChecker = new PermissionChecker();
        documentType = type;
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            base.Name = StringTable.Get(1114646215);
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            base.Name = StringTable.Get(1114646249);
        }
        currentNumber = number;
        ApplyMode();
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
    }

    /// <summary>
    /// numberStore is created here rather than in the constructors, so a SetEntryType call made
    /// before the form is shown still decides which number sequence is used. New mode gets a
    /// cleared form with a placeholder number, and Edit mode loads currentNumber.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e) {
        numberStore = new CacheEntryStore(documentType);
        if (editMode == ValueConverter.EditMode.New) {
            StartNewEntry();
            SetReadOnly(false);
        } else if (editMode == ValueConverter.EditMode.Edit) {
            LoadEntry(currentNumber);
        }
        // Single-currency setups hide the header currency and rate and the grid currency and rate
        // columns. RecalculateTotal still reads their values.
        if (!AppSettings.MultiCurrencyEnabled) {
            currencyCombo.Visible = false;
            rateEdit.Visible = false;
            currencyLabel.Visible = false;
            rateLabel.Visible = false;
            currencyColumn.Visible = false;
            rateColumn.Visible = false;
        }
        // Balance stays hidden unless the user passes the View check on this permission key.
        balanceEdit.Visible = false;
        if (permissionChecker.HasAccess(StringTable.Get(1114646172), PermissionChecker.AccessLevel.View, false)) {
            balanceEdit.Visible = true;
        }
        // Styling is applied after loading, so it covers the controls in the state that New or
        // Edit left them.
        ValueConverter.ApplyStyle(buttonPanel);
        ValueConverter.ApplyStyle(newButton);
        ValueConverter.ApplyStyle(saveButton);
        ValueConverter.ApplyStyle(deleteButton);
        ValueConverter.ApplyStyle(printButton);
        ValueConverter.ApplyStyle(closeButton);
        ValueConverter.ApplyGridStyle(detailView);
        ValueConverter.ApplyColumnStyle(lineNoColumn);
        ValueConverter.ApplyColumnStyle(accountColumn);
        ValueConverter.ApplyColumnStyle(accountNameColumn);
        ValueConverter.ApplyColumnStyle(descriptionColumn);
        ValueConverter.ApplyColumnStyle(currencyColumn);
        ValueConverter.ApplyColumnStyle(rateColumn);
        ValueConverter.ApplyColumnStyle(amountColumn);
        ValueConverter.ApplyColumnStyle(departmentColumn);
    }

    /// <summary>
    /// Only the type is replaced. Labels, title, form name and permission keys already chosen from
    /// the old type stay until ApplyMode or ClearForm runs again. numberStore picks the new type up
    /// only when this is called before OnFormLoad.
    /// </summary>
    public void SetEntryType(string type) {
        documentType = type;
    }

    /// <summary>
    /// Column order and types matter to the rest of the form. Untyped columns hold strings, the
    /// department-required flag is bool, and rate and amount are decimal, so RecalculateTotal and
    /// SaveEntry can read them as numbers. Every column name must match a grid column FieldName set
    /// in InitializeComponent.
    /// </summary>
    private void CreateDetailTable() {
        detailTable = null;
        detailTable = new DataTable(StringTable.Get(1114638785));
        detailTable.Columns.Add(StringTable.Get(1114679833));
        detailTable.Columns.Add(StringTable.Get(1114638846));
        detailTable.Columns.Add(StringTable.Get(1114698683));
        detailTable.Columns.Add(StringTable.Get(1114681232));
        detailTable.Columns.Add(StringTable.Get(1114680661));
        detailTable.Columns.Add(StringTable.Get(1114681173));
        detailTable.Columns.Add(StringTable.Get(1114680024));
        detailTable.Columns.Add(StringTable.Get(1114638827), typeof(bool));
        detailTable.Columns.Add(StringTable.Get(1114638745));
        detailTable.Columns.Add(StringTable.Get(1114698528), typeof(decimal));
        detailTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        // The counter restarts here, so LoadDetails must raise it again from the loaded ids after
        // calling this.
        lastLineId = 0;
    }

    /// <summary>
    /// Maps each mode to button state, title, delete caption and image, and read-only state. New
    /// and Closed share the add-style title with no number and the refresh image. Edit and View
    /// share the numbered title and the delete image, and differ only in whether Save is enabled.
    /// Any other mode value changes nothing.
    /// </summary>
    private void ApplyMode() {
        switch (editMode) {
            default:
                return;
            case ValueConverter.EditMode.New:
                // In New the delete button acts as a discard that writes the number back to the
                // store (see DeleteEntry). New and Print stay off until the voucher is saved.
                newButton.Enabled = false;
                printButton.Enabled = false;
                deleteButton.Enabled = true;
                saveButton.Enabled = true;
                deleteButton.Image = Resources.refresh_16;
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    ValueConverter.SetFormTitle(this, 1, StringTable.Get(1114646149), StringTable.Get(1114646186), string.Empty);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    ValueConverter.SetFormTitle(this, 1, StringTable.Get(1114646362), StringTable.Get(1114646336), string.Empty);
                }
                deleteButton.Text = StringTable.Get(1114684971);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.Edit:
                newButton.Enabled = true;
                printButton.Enabled = true;
                deleteButton.Enabled = true;
                saveButton.Enabled = true;
                deleteButton.Image = Resources.delete;
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    ValueConverter.SetFormTitle(this, 2, StringTable.Get(1114646385), StringTable.Get(1114646186), currentNumber);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    ValueConverter.SetFormTitle(this, 2, StringTable.Get(1114646375), StringTable.Get(1114646336), currentNumber);
                }
                deleteButton.Text = StringTable.Get(1114676945);
                SetReadOnly(false);
                break;
            case ValueConverter.EditMode.View:
                newButton.Enabled = true;
                printButton.Enabled = true;
                deleteButton.Enabled = true;
                saveButton.Enabled = false;
                deleteButton.Image = Resources.delete;
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    ValueConverter.SetFormTitle(this, 2, StringTable.Get(1114646385), StringTable.Get(1114646186), currentNumber);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    ValueConverter.SetFormTitle(this, 2, StringTable.Get(1114646375), StringTable.Get(1114646336), currentNumber);
                }
                deleteButton.Text = StringTable.Get(1114676945);
                SetReadOnly(false);
                break;
            // Closed clears the form and locks it. Save, delete and print are off and New stays
            // on, so OnNewClick is the only way back.
            case ValueConverter.EditMode.Closed:
                newButton.Enabled = true;
                printButton.Enabled = false;
                deleteButton.Enabled = false;
                saveButton.Enabled = false;
                deleteButton.Image = Resources.refresh_16;
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    ValueConverter.SetFormTitle(this, 1, StringTable.Get(1114646149), StringTable.Get(1114646186), string.Empty);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    ValueConverter.SetFormTitle(this, 1, StringTable.Get(1114646362), StringTable.Get(1114646336), string.Empty);
                }
                ClearForm();
                deleteButton.Text = StringTable.Get(1114684971);
                SetReadOnly(true);
                ValueConverter.SetStatusHint(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Owner and Administrator licence levels get the unfiltered repository setup. Other users get
    /// a list filtered by a receipt or payment key, so the accounts offered in the grid depend on
    /// both role and type. This runs again on grid entry and whenever the account column gains
    /// focus.
    /// </summary>
    private void FillAccountRepository() {
        accountRepositoryLookUp.ShowClearButton = false;
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator) {
            journalWriter.SetupRepositorySearchLookUp(accountRepositoryLookUp);
            return;
        }
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            journalWriter.PopulateRepositorySearchLookUp(accountRepositoryLookUp, StringTable.Get(1114674290));
            return;
        }
        if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            journalWriter.PopulateRepositorySearchLookUp(accountRepositoryLookUp, StringTable.Get(1114675106));
        }
    }

    /// <summary>
    /// Resets every header control to its default, reloads the combo and lookup sources, rebuilds
    /// an empty detail table, binds it, and clears detailChanged. LoadEntry and StartNewEntry both
    /// start here, so anything loaded must be written after this call.
    /// </summary>
    private void ClearForm() {
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            accountLabel.Text = StringTable.Get(1114646286);
            titleLabel.Text = StringTable.Get(1114646325);
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            accountLabel.Text = StringTable.Get(1114646488);
            titleLabel.Text = StringTable.Get(1114646466);
        }
        numberEdit.Text = string.Empty;
        officeEdit.EditValue = AppSettings.OfficeCode;
        dateEdit.EditValue = DateTime.Now;
        currencyCombo.Text = string.Empty;
        accountLookUp.EditValue = string.Empty;
        accountLookUp.Properties.ShowClearButton = false;
        rateEdit.EditValue = new decimal(0);
        departmentLookUp.EditValue = string.Empty;
        notesEdit.EditValue = string.Empty;
        // Unbinding first means any RecalculateTotal triggered while the fields below are reset
        // finds a null data source and returns early, instead of summing old rows.
        detailGrid.DataSource = null;
        userEdit.EditValue = PermissionChecker.ChildSettings;
        detailTotalEdit.EditValue = new decimal(0);
        amountEdit.EditValue = new decimal(0);
        ValueConverter.SetStatusHint(UiHelper.EmptyText);
        dataService.FillCodeCombo(currencyCombo);
        dataService.SetupSearchLookUp(departmentRepositoryLookUp);
        FillAccountRepository();
        // The last argument splits by role: false for Owner or Administrator and true for everyone
        // else, the same split OnAccountEnter uses.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner) {
            journalWriter.PopulateSearchLookUp(accountLookUp, StringTable.Get(1114677748), true, false);
            journalWriter.SetupSearchLookUp(departmentLookUp);
        } else {
            journalWriter.PopulateSearchLookUp(accountLookUp, StringTable.Get(1114677748), true, true);
            journalWriter.SetupSearchLookUp(departmentLookUp);
        }
        // A new LookUpPopulator is made on every clear, so the four default departments are
        // re-read each time.
        lookUpPopulator = new LookUpPopulator();
        receiptHeaderDepartment = lookUpPopulator.GetTitle(StringTable.Get(1114646518));
        receiptDetailDepartment = lookUpPopulator.GetTitle(StringTable.Get(1114646426));
        paymentHeaderDepartment = lookUpPopulator.GetTitle(StringTable.Get(1114646414));
        paymentDetailDepartment = lookUpPopulator.GetTitle(StringTable.Get(1114646451));
        // The header department default depends on type; any other type leaves it at the empty
        // string set above.
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            departmentLookUp.EditValue = receiptHeaderDepartment;
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            departmentLookUp.EditValue = paymentHeaderDepartment;
        }
        CreateDetailTable();
        ValueConverter.SetRateFormat(rateEdit);
        ValueConverter.SetAmountFormat(detailTotalEdit, false);
        ValueConverter.SetAmountFormat(amountEdit, false);
        ValueConverter.SetAmountFormat(balanceEdit, true);
        ValueConverter.SetAmountFormat(amountRepositoryEdit);
        ValueConverter.SetRateFormat(rateRepositoryEdit);
        ValueConverter.SetAmountColumnFormat(amountColumn);
        // The date format depends on the mode at the time of the clear. A new voucher shows date
        // and time; a saved one shows only the date. The insert path of SaveEntry replaces the
        // time part with the current clock time anyway.
        if (editMode == ValueConverter.EditMode.New) {
            ValueConverter.SetDateTimeFormat(dateEdit);
        } else {
            ValueConverter.SetDateFormat(dateEdit);
        }
        detailGrid.DataSource = detailTable;
        accountColumn.OptionsColumn.AllowEdit = true;
        detailChanged = false;
    }

    /// <summary>
    /// readOnly applies to the header editors, the grid and the row-delete button. The exception is
    /// number and date: they are forced read-only whenever HasAccess grants the LockNumber or
    /// LockDate level on the type's permission key, whatever readOnly says. The currency combo is
    /// set read-only on every call and is filled by OnAccountChanged from the chosen account.
    /// Balance is not touched here.
    /// </summary>
    private void SetReadOnly(bool readOnly) {
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            if (permissionChecker.HasAccess(StringTable.Get(1114645592), PermissionChecker.AccessLevel.LockNumber, true)) {
                numberEdit.Properties.ReadOnly = true;
            } else {
                numberEdit.Properties.ReadOnly = readOnly;
            }
            if (permissionChecker.HasAccess(StringTable.Get(1114645592), PermissionChecker.AccessLevel.LockDate, true)) {
                dateEdit.Properties.ReadOnly = true;
            } else {
                dateEdit.Properties.ReadOnly = readOnly;
            }
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            if (permissionChecker.HasAccess(StringTable.Get(1114645576), PermissionChecker.AccessLevel.LockNumber, true)) {
                numberEdit.Properties.ReadOnly = true;
            } else {
                numberEdit.Properties.ReadOnly = readOnly;
            }
            if (permissionChecker.HasAccess(StringTable.Get(1114645576), PermissionChecker.AccessLevel.LockDate, true)) {
                dateEdit.Properties.ReadOnly = true;
            } else {
                dateEdit.Properties.ReadOnly = readOnly;
            }
        }
        accountLookUp.Properties.ReadOnly = readOnly;
        currencyCombo.Properties.ReadOnly = true;
        rateEdit.Properties.ReadOnly = readOnly;
        detailTotalEdit.Properties.ReadOnly = readOnly;
        notesEdit.Properties.ReadOnly = readOnly;
        amountEdit.Properties.ReadOnly = readOnly;
        detailGrid.Enabled = !readOnly;
        deleteRowButton.Enabled = !readOnly;
    }

    private void PrepareNewRow(bool focusAccount) { }

    /// <summary>
    /// Only View moves to Edit. New and Edit stay as they are, and Closed is not touched, so edits
    /// in a closed form do not reopen it. Every header change handler and RecalculateTotal go
    /// through here.
    /// </summary>
    private void MarkEdited() {
        if (editMode == ValueConverter.EditMode.View) {
            editMode = ValueConverter.EditMode.Edit;
            ApplyMode();
        }
    }

    /// <summary>
    /// Finds open forms whose Name equals the list-form name for this type and casts each to
    /// PageListForm to refresh its grid. A type outside the four values leaves formName empty,
    /// which matches only forms with an empty name.
    /// </summary>
    private void RefreshListForms() {
        string formName = string.Empty;
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            formName = StringTable.Get(1114645625);
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            formName = StringTable.Get(1114645615);
        }
        for (int i = 0; i < Application.OpenForms.Count; i++) {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(formName)) {
                ((PageListForm)(object)form).RefreshGrid();
            }
        }
    }

    /// <summary>
    /// Replaces the placeholder with the number read from numberStore and makes it currentNumber.
    /// Since currentNumber then holds the same text, the BuildUpdateCommand step later in SaveEntry
    /// is normally skipped for an auto-numbered voucher.
    /// </summary>
    private void TakeNextNumber() {
        numberEdit.Text = numberStore.ReadValue();
        currentNumber = numberEdit.Text;
    }

    /// <summary>
    /// Clears the form and puts a fixed string-table placeholder into both the number box and
    /// currentNumber. SaveEntry and DeleteEntry compare the upper-cased number text with a separate
    /// fixed text to decide whether a real number has been assigned.
    /// </summary>
    private void StartNewEntry() {
        ClearForm();
        numberEdit.Text = StringTable.Get(1114699045);
        currentNumber = numberEdit.Text;
    }

    /// <summary>
    /// Sums the grid amounts into the header currency. Each amount is first rounded to
    /// AmountDecimals, and the conversion depends on the text GetCurrencyName returns for the
    /// header currency, compared with two fixed texts. Worked example with amount 100, row rate 4
    /// and header rate 2: the first text gives round(round(100/4)*2) = 50, and the second gives
    /// round(round(100*4)/2) = 200. Intermediate steps round to RateDecimals, and the sum rounds to
    /// AmountDecimals.
    /// </summary>
    private void RecalculateTotal() {
        decimal total;
        decimal amount;
        decimal rate;
        string headerOperator;
        DataTable table = (DataTable)detailGrid.DataSource;
        total = 0;
        amount = 0;
        rate = 0;
        decimal headerRate = Convert.ToDecimal(rateEdit.EditValue);
        headerOperator = dataService.GetCurrencyName(currencyCombo.Text);
        string currency = string.Empty;
        string rowOperator = string.Empty;
        // With no bound table nothing is written to the total box, and MarkEdited is not reached.
        if (table == null) {
            return;
        }
        foreach (DataRow row in table.Rows) {
            currency = ValueConverter.ToText(row[StringTable.Get(1114681173)]);
            rowOperator = dataService.GetCurrencyName(currency);
            amount = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
            amount = Math.Round(amount, AppSettings.AmountDecimals);
            rate = ValueConverter.ToDecimal(row[StringTable.Get(1114698528)]);
            if (headerOperator.Equals(StringTable.Get(1114685032))) {
                total += Math.Round(Math.Round(amount / rate, AppSettings.RateDecimals) * headerRate, AppSettings.RateDecimals);
            } else if (headerOperator.Equals(StringTable.Get(1114687462))) {
                total += Math.Round(Math.Round(amount * rate, AppSettings.RateDecimals) / headerRate, AppSettings.RateDecimals);
            } else if (headerOperator.Equals(string.Empty)) {
                if (rowOperator.Equals(StringTable.Get(1114685032))) {
                    total += Math.Round(amount / rate, AppSettings.RateDecimals);
                } else {
                    total += Math.Round(amount * rate, AppSettings.RateDecimals);
                }
            }
        }
        total = Math.Round(total, AppSettings.AmountDecimals);
        detailTotalEdit.EditValue = total;
        // Recalculating counts as an edit, so a View-mode form switches to Edit. LoadDetails runs
        // this before LoadEntry sets View, which is why a freshly loaded voucher still ends in
        // View.
        MarkEdited();
    }

    /// <summary>
    /// Validates the form, then queues header, detail rows, journal lines and any number-store
    /// update into one RecordWriter3 and makes a single Commit call, whose result decides success.
    /// Every early return happens before Commit, leaving mode and controls as they were apart from
    /// message boxes and focus.
    /// </summary>
    private void SaveEntry() {
        // Only Edit mode asks for the Edit permission here. New vouchers are checked for Add in
        // OnNewClick, and the constructors make no such check.
        if (editMode == ValueConverter.EditMode.Edit) {
            // Receipt types check one permission key and payment types another; SetReadOnly,
            // DeleteEntry and OnNewClick use the same pair.
            if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                if (!permissionChecker.HasAccess(StringTable.Get(1114645592), PermissionChecker.AccessLevel.Edit, true, out AuthorizationNote)) {
                    return;
                }
            } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                if (!permissionChecker.HasAccess(StringTable.Get(1114645576), PermissionChecker.AccessLevel.Edit, true, out AuthorizationNote)) {
                    return;
                }
            }
        }
        // IsEditable receives the header table, two fixed keys and the type. A false result stops
        // the save before any field is checked.
        AccessChecker4 accessChecker = new AccessChecker4(ConfigValues.Session, true);
        if (!accessChecker.IsEditable(headerTableName, StringTable.Get(1114684745), StringTable.Get(1114687429), documentType)) {
            return;
        }
        string message = string.Empty;
        string errorMessage = string.Empty;
        int result = -1;
        string number = numberEdit.Text.Trim();
        // A failed start-date check returns without showing anything here; errorMessage is not
        // used on this path.
        if (!UiHelper.ValidateStartDate(dateEdit.DateTime, true, out errorMessage)) {
            return;
        }
        if (numberEdit.Text.Trim().Equals(string.Empty)) {
            message = StringTable.Get(1114699216);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            numberEdit.Focus();
            numberEdit.EditValue = number;
            return;
        }
        if (dateEdit.EditValue == null) {
            message = StringTable.Get(1114699253);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            dateEdit.Focus();
            return;
        }
        if (accountLookUp.Text.Trim().Equals(string.Empty)) {
            message = StringTable.Get(1114645526);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            accountLookUp.Focus();
            return;
        }
        if (currencyCombo.EditValue == null) {
            message = StringTable.Get(1114698445);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            currencyCombo.Focus();
            return;
        }
        // A missing data source and an empty table produce the same message.
        DataTable details = (DataTable)detailGrid.DataSource;
        if (details == null) {
            message = StringTable.Get(1114645555);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (details.Rows.Count == 0) {
            message = StringTable.Get(1114645555);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // Both values are rounded to AmountDecimals before comparing. With 2 decimals, an amount
        // of 150.004 and a total of 150.00 both become 150.00 and match, while 150.01 against
        // 150.00 is refused as a mismatch. Either side at or below zero is refused first.
        decimal amount = Convert.ToDecimal(amountEdit.EditValue);
        decimal detailTotal = Convert.ToDecimal(detailTotalEdit.EditValue);
        decimal balance = Convert.ToDecimal(balanceEdit.EditValue);
        amount = Math.Round(amount, AppSettings.AmountDecimals);
        detailTotal = Math.Round(detailTotal, AppSettings.AmountDecimals);
        string zeroMessage = string.Empty;
        string mismatchMessage = string.Empty;
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            zeroMessage = StringTable.Get(1114645719);
            mismatchMessage = StringTable.Get(1114645648);
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            zeroMessage = StringTable.Get(1114645850);
            mismatchMessage = StringTable.Get(1114645860);
        }
        if (amount <= decimal.Zero || detailTotal <= decimal.Zero) {
            message = zeroMessage;
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        if (amount != detailTotal) {
            message = mismatchMessage;
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            amountEdit.Focus();
            return;
        }
        DateTime entryDate = DateTime.Now;
        int progress = 0;
        ValueConverter.ShowProgress(10);
        // Read once before the mode split, so both paths store the same header department; an
        // empty string is written as null.
        string department = departmentLookUp.EditValue.ToString();
        if (editMode == ValueConverter.EditMode.New) {
            // For new payments the account's balance for today must cover the whole amount. For
            // example, a balance of 80 against an amount of 100 is refused before any number is
            // taken.
            if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                balance = journalWriter.ComputeBalanceForDate(DateTime.Now, Convert.ToString(accountLookUp.EditValue));
                if (balance < amount) {
                    message = StringTable.Get(1114698479);
                    MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    amountEdit.Focus();
                    return;
                }
            }
            // Upper-casing lets the marker match however it was typed. Only then is the next
            // stored number taken, and number is re-read so the duplicate checks below test the
            // real number.
            if (numberEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587)) {
                TakeNextNumber();
                number = numberEdit.Text.Trim();
            }
            // A result of 1 from either the header or the posted table stops the save with a
            // message carrying the number; other results let it continue.
            result = queryRunner.RecordExists(headerTableName, StringTable.Get(1114679816), number);
            if (result == 1) {
                message = string.Format(StringTable.Get(1114698582), number);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                numberEdit.Focus();
                return;
            }
            result = queryRunner.RecordExists(postedTableName, StringTable.Get(1114679816), number);
            if (result == 1) {
                message = string.Format(StringTable.Get(1114698582), number);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                numberEdit.Focus();
                return;
            }
            // New vouchers keep the chosen day but take the current clock time. The Edit path
            // keeps the time held in dateEdit instead.
            entryDate = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
                DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            // One writer carries every command of this save. The authorization note is added to
            // the header only when a permission check captured one.
            RecordWriter3 writer = new RecordWriter3();
            writer.BeginCommand(RecordWriter3.BatchAction.Insert, headerTableName);
            writer.AddValue(StringTable.Get(1114679816), number);
            writer.AddValue(StringTable.Get(1114698511), officeEdit.EditValue);
            writer.AddValue(StringTable.Get(1114681232), accountLookUp.EditValue);
            writer.AddValue(StringTable.Get(1114686090), entryDate);
            if (!department.Equals(string.Empty)) {
                writer.AddValue(StringTable.Get(1114679984), department);
            } else {
                writer.AddValue(StringTable.Get(1114679984), null);
            }
            writer.AddValue(StringTable.Get(1114681173), currencyCombo.EditValue);
            writer.AddValue(StringTable.Get(1114698528), rateEdit.EditValue);
            writer.AddValue(StringTable.Get(1114682231), documentType);
            writer.AddValue(StringTable.Get(1114698715), amountEdit.EditValue);
            writer.AddValue(StringTable.Get(1114645807), detailTotalEdit.EditValue);
            writer.AddValue(StringTable.Get(1114686122), notesEdit.EditValue);
            writer.AddValue(StringTable.Get(1114698696), userEdit.EditValue);
            writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
            writer.AddValue(StringTable.Get(1114698692), AppSettings.ComputerName);
            if (!string.IsNullOrEmpty(AuthorizationNote)) {
                writer.AddValue(StringTable.Get(1114698643), AuthorizationNote);
            }
            writer.EndCommand();
            decimal debit = 0;
            decimal credit = 0;
            int lineNo = 0;
            string description = Convert.ToString(notesEdit.EditValue);
            if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                if (Convert.ToDecimal(amountEdit.EditValue) > decimal.Zero) {
                    debit = Convert.ToDecimal(amountEdit.EditValue);
                    credit = 0;
                    lineNo++;
                    journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), description,
                        accountLookUp.EditValue.ToString(),
                        StringTable.Get(1114675178), debit, credit, Convert.ToString(officeEdit.EditValue),
                        StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyFive, department, ref writer);
                }
            } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                if (Convert.ToDecimal(amountEdit.EditValue) > decimal.Zero) {
                    debit = 0;
                    credit = Convert.ToDecimal(amountEdit.EditValue);
                    lineNo++;
                    journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), description,
                        accountLookUp.EditValue.ToString(),
                        StringTable.Get(1114675130), debit, credit, Convert.ToString(officeEdit.EditValue),
                        StringTable.Get(1114679479),
                        decimal.One, JournalWriter3.SettingKeyFive, department, ref writer);
                }
            }
            ValueConverter.ShowProgress(20);
            // Each grid row becomes a detail insert whose id is the voucher number followed by the
            // row's own id. Each row also gets a journal line on the side opposite the header:
            // receipts credit the row account and payments debit it. A receipt of 150 split into
            // rows of 100 and 50 gives debit 150 on the header account and credits of 100 and 50.
            // The journal uses each row's raw amount, not the converted value RecalculateTotal
            // summed. Rows with a zero amount get a detail record but no journal line.
            foreach (DataRow row in details.Rows) {
                string rowId = number + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                amount = Math.Round(ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), AppSettings.AmountDecimals);
                description = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
                bool requiresDepartment = ValueConverter.ToBool(row[StringTable.Get(1114638827)]);
                string rowDepartment = ValueConverter.ToText(row[StringTable.Get(1114638745)]);
                writer.BeginCommand(RecordWriter3.BatchAction.Insert, detailTableName);
                writer.AddValue(StringTable.Get(1114679833), rowId);
                writer.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
                writer.AddValue(StringTable.Get(1114679816), number);
                writer.AddValue(StringTable.Get(1114681232), ValueConverter.ToText(row[StringTable.Get(1114681232)]));
                writer.AddValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
                writer.AddValue(StringTable.Get(1114680024), description);
                writer.AddValue(StringTable.Get(1114698528), ValueConverter.ToDecimal(row[StringTable.Get(1114698528)]));
                writer.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                writer.AddValue(StringTable.Get(1114681140), requiresDepartment);
                if (!rowDepartment.Equals(string.Empty)) {
                    writer.AddValue(StringTable.Get(1114679984), rowDepartment);
                } else {
                    writer.AddValue(StringTable.Get(1114679984), null);
                }
                writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
                writer.EndCommand();
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    if (ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]) > decimal.Zero) {
                        debit = 0;
                        credit = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                        lineNo++;
                        journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), description,
                            ValueConverter.ToText(row[StringTable.Get(1114681232)]),
                            StringTable.Get(1114675130), debit, credit, Convert.ToString(officeEdit.EditValue),
                            StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyFive, rowDepartment, ref writer);
                    }
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    if (ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]) > decimal.Zero) {
                        debit = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                        credit = 0;
                        lineNo++;
                        journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), description,
                            ValueConverter.ToText(row[StringTable.Get(1114681232)]),
                            StringTable.Get(1114675178), debit, credit, Convert.ToString(officeEdit.EditValue),
                            StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyFive, rowDepartment, ref writer);
                    }
                }
                progress += 1;
                ValueConverter.StepProgress(details.Rows.Count, progress, 20, 80);
            }
            // A user-typed number differs from the placeholder held in currentNumber, so the store
            // update is queued into the same batch with the placeholder first. An auto-taken
            // number skips it (see TakeNextNumber).
            if (!currentNumber.Equals(number)) {
                numberStore.BuildUpdateCommand(currentNumber, number, ref writer);
            }
            // Commit returning 0 counts as success; any other value is reported together with
            // errorMessage.
            result = writer.Commit(out errorMessage);
            writer = null;
            if (result == 0) {
                string auditDescription = string.Empty;
                string auditTitle = string.Empty;
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    auditDescription = StringTable.Get(1114645982);
                    auditTitle = StringTable.Get(1114646186);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    auditDescription = StringTable.Get(1114645957);
                    auditTitle = StringTable.Get(1114646336);
                }
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Transaction, auditTitle, auditDescription, string.Empty, number, accountLookUp.EditValue.ToString(),
                    NoOpHelper.AuditSource.Insert, PermissionChecker.ChildSettings,
                    AppSettings.ComputerName, ValueConverter.GetMachineAddress(), AppSettings.OfficeCode, DateTime.Now, AppInfo.ModuleCode, Application.ProductVersion,
                    AuthorizationNote);
                // currentNumber is updated before LoadEntry so later saves key on the stored row.
                // LoadEntry clears and refills every control from the database, so the form shows
                // what was committed.
                currentNumber = number;
                LoadEntry(number);
                message = string.Format(StringTable.Get(1114697822), number);
                string yearWarning = dataService.BuildYearWarning(entryDate);
                if (yearWarning != string.Empty) {
                    message += yearWarning;
                }
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // LoadEntry already ends in View when it finds the header. Setting it again here
                // keeps View even if that reload found nothing.
                editMode = ValueConverter.EditMode.View;
                ApplyMode();
                RefreshListForms();
                ValueConverter.SetStatusHint(UiHelper.LocalizedText19);
                return;
            }
            // -2 moves a failed insert to Edit, so the next save takes the update path keyed on
            // currentNumber instead of inserting again. Other failures stay in New.
            if (result == -2) {
                editMode = ValueConverter.EditMode.Edit;
            }
            message = string.Format(StringTable.Get(1114697835), number, errorMessage);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }
        // Update path. A number still showing the marker is refused, the stored header must still
        // exist under currentNumber, and a new number chosen by renumbering must be free in both
        // the header and posted tables.
        if (editMode == ValueConverter.EditMode.Edit) {
            if (numberEdit.Text.Trim().ToUpper() == StringTable.Get(1114698587)) {
                message = string.Format(StringTable.Get(1114697783), number);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                numberEdit.Focus();
                return;
            }
            result = queryRunner.RecordExists(headerTableName, StringTable.Get(1114679816), currentNumber);
            // A 0 result means no header is stored under currentNumber. The form is cleared and
            // closed rather than the header being recreated.
            if (result == 0) {
                message = string.Format(StringTable.Get(1114697974), currentNumber);
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                editMode = ValueConverter.EditMode.Closed;
                ApplyMode();
                return;
            }
            if (!number.Equals(currentNumber)) {
                result = queryRunner.RecordExists(headerTableName, StringTable.Get(1114679816), number);
                if (result == 1) {
                    message = string.Format(StringTable.Get(1114698582), number);
                    MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    numberEdit.Focus();
                    return;
                }
                result = queryRunner.RecordExists(postedTableName, StringTable.Get(1114679816), number);
                if (result == 1) {
                    message = string.Format(StringTable.Get(1114698582), number);
                    MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    numberEdit.Focus();
                    return;
                }
            }
            // For payments only money beyond what is already booked must be covered. With
            // originalAmount 100, a new amount of 130 and a balance of 20, the increase of 30
            // exceeds 20 and the save stops; lowering the amount never fails this check. Switching
            // to another account needs that account's balance to cover the whole amount.
            if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                balance = journalWriter.ComputeBalanceForDate(DateTime.Now, Convert.ToString(accountLookUp.EditValue));
                if (amount > originalAmount && balance < (amount - originalAmount)) {
                    message = StringTable.Get(1114698479);
                    MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    amountEdit.Focus();
                    return;
                }
                if (!accountLookUp.EditValue.ToString().Equals(originalAccount) && balance < amount) {
                    message = StringTable.Get(1114698479);
                    MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    amountEdit.Focus();
                    return;
                }
            }
            // Keeps the date and time exactly as shown in dateEdit, unlike the insert path.
            entryDate = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
                dateEdit.DateTime.Hour, dateEdit.DateTime.Minute, dateEdit.DateTime.Second);
            // The header update is keyed on currentNumber, so renumbering rewrites the key column
            // of the same row.
            RecordWriter3 writer = new RecordWriter3();
            writer.BeginCommand(RecordWriter3.BatchAction.Update, headerTableName);
            writer.AddValue(StringTable.Get(1114679816), number);
            writer.AddValue(StringTable.Get(1114698511), officeEdit.EditValue);
            writer.AddValue(StringTable.Get(1114681232), accountLookUp.EditValue);
            writer.AddValue(StringTable.Get(1114686090), entryDate);
            if (!department.Equals(string.Empty)) {
                writer.AddValue(StringTable.Get(1114679984), department);
            } else {
                writer.AddValue(StringTable.Get(1114679984), null);
            }
            writer.AddValue(StringTable.Get(1114681173), currencyCombo.EditValue);
            writer.AddValue(StringTable.Get(1114698528), rateEdit.EditValue);
            writer.AddValue(StringTable.Get(1114682231), documentType);
            writer.AddValue(StringTable.Get(1114698715), amountEdit.EditValue);
            writer.AddValue(StringTable.Get(1114645807), detailTotalEdit.EditValue);
            writer.AddValue(StringTable.Get(1114686122), notesEdit.EditValue);
            writer.AddValue(StringTable.Get(1114698111), userEdit.EditValue);
            writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
            if (!string.IsNullOrEmpty(AuthorizationNote)) {
                writer.AddValue(StringTable.Get(1114698643), AuthorizationNote);
            }
            writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), currentNumber, string.Empty);
            writer.EndCommand();
            // WriteHeader for currentNumber is queued ahead of the new journal lines; DeleteEntry
            // makes the same call for a voucher being removed. The lines below are written under
            // the possibly new number.
            journalWriter.WriteHeader(currentNumber, ref writer);
            decimal debit = 0;
            decimal credit = 0;
            int lineNo = 0;
            string description = Convert.ToString(notesEdit.EditValue);
            if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                if (Convert.ToDecimal(amountEdit.EditValue) > decimal.Zero) {
                    debit = Convert.ToDecimal(amountEdit.EditValue);
                    credit = 0;
                    lineNo++;
                    journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), description,
                        accountLookUp.EditValue.ToString(),
                        StringTable.Get(1114675178), debit, credit,
                        Convert.ToString(officeEdit.EditValue),
                        StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyFive, department, ref writer);
                }
            } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                if (Convert.ToDecimal(amountEdit.EditValue) > decimal.Zero) {
                    debit = 0;
                    credit = Convert.ToDecimal(amountEdit.EditValue);
                    lineNo++;
                    journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482), description,
                        accountLookUp.EditValue.ToString(),
                        StringTable.Get(1114675130), debit, credit,
                        Convert.ToString(officeEdit.EditValue),
                        StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyFive, department, ref writer);
                }
            }
            ValueConverter.ShowProgress(20);
            // Reads the stored detail rows for currentNumber outside the batch. A positive Fill
            // result stops the save with no message and no Commit, and the queued writer is
            // dropped.
            queryRunner.SetCommand(StringTable.Get(1114645997) + detailTableName + StringTable.Get(1114642255));
            queryRunner.AddParameter(StringTable.Get(1114698231), currentNumber);
            DataTable existing = null;
            if (queryRunner.Fill(StringTable.Get(1114678444), ref existing, true) > 0) {
                return;
            }
            progress = 0;
            // Stored rows whose id is no longer in the grid table, so that FindRowIndex returns
            // -1, are queued for deletion. This is how rows removed with the row-delete button
            // reach the database.
            if (existing != null) {
                foreach (DataRow existingRow in existing.Rows) {
                    string existingId = ValueConverter.ToText(existingRow[StringTable.Get(1114679833)]);
                    if (ValueConverter.FindRowIndex(details, StringTable.Get(1114679833), existingId) == -1) {
                        writer.BeginCommand(RecordWriter3.BatchAction.Delete, detailTableName);
                        writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), existingId,
                            string.Empty);
                        writer.EndCommand();
                        progress += 1;
                        ValueConverter.StepProgress(details.Rows.Count, progress, 20, 20);
                    }
                }
            }
            progress = 0;
            // The status column decides the detail command for each row (see the note below).
            // Every row with a positive amount gets a journal line whatever its status, so journal
            // lines are written for the full grid on each save, not just for changed rows.
            foreach (DataRow row in details.Rows) {
                string rowId = ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                amount = Math.Round(ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]), AppSettings.AmountDecimals);
                description = ValueConverter.ToText(row[StringTable.Get(1114680024)]);
                string status = ValueConverter.ToText(row[StringTable.Get(1114638846)]);
                bool requiresDepartment = ValueConverter.ToBool(row[StringTable.Get(1114638827)]);
                string rowDepartment = ValueConverter.ToText(row[StringTable.Get(1114638745)]);
                // Only rows marked as changed are updated, and only rows marked as new are
                // inserted. Rows loaded and left untouched are not rewritten unless the voucher is
                // renumbered, but they still get journal lines below.
                if (status.Equals(StringTable.Get(1114642200)) || (!number.Equals(currentNumber) && !status.Equals(StringTable.Get(1114642196)))) {
                    writer.BeginCommand(RecordWriter3.BatchAction.Update, detailTableName);
                    writer.AddValue(StringTable.Get(1114679833), rowId);
                    writer.AddValue(StringTable.Get(1114679816), number);
                    writer.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
                    writer.AddValue(StringTable.Get(1114681232), ValueConverter.ToText(row[StringTable.Get(1114681232)]));
                    writer.AddValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
                    writer.AddValue(StringTable.Get(1114680024), description);
                    writer.AddValue(StringTable.Get(1114698528), ValueConverter.ToDecimal(row[StringTable.Get(1114698528)]));
                    writer.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                    writer.AddValue(StringTable.Get(1114681140), requiresDepartment);
                    if (!rowDepartment.Equals(string.Empty)) {
                        writer.AddValue(StringTable.Get(1114679984), rowDepartment);
                    } else {
                        writer.AddValue(StringTable.Get(1114679984), null);
                    }
                    writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
                    writer.AddCondition(StringTable.Get(1114679833), StringTable.Get(1114673589), rowId, string.Empty);
                    writer.EndCommand();
                } else if (ValueConverter.ToText(row[StringTable.Get(1114638846)]).Equals(StringTable.Get(1114642196))) {
                    string newRowId = number + ValueConverter.ToText(row[StringTable.Get(1114679833)]);
                    writer.BeginCommand(RecordWriter3.BatchAction.Insert, detailTableName);
                    writer.AddValue(StringTable.Get(1114679833), newRowId);
                    writer.AddValue(StringTable.Get(1114698683), ValueConverter.ToInt(row[StringTable.Get(1114698683)]));
                    writer.AddValue(StringTable.Get(1114679816), number);
                    writer.AddValue(StringTable.Get(1114681232), ValueConverter.ToText(row[StringTable.Get(1114681232)]));
                    writer.AddValue(StringTable.Get(1114681173), ValueConverter.ToText(row[StringTable.Get(1114681173)]));
                    writer.AddValue(StringTable.Get(1114680024), description);
                    writer.AddValue(StringTable.Get(1114698528), ValueConverter.ToDecimal(row[StringTable.Get(1114698528)]));
                    writer.AddValue(StringTable.Get(1114698715), ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]));
                    writer.AddValue(StringTable.Get(1114681140), requiresDepartment);
                    if (!rowDepartment.Equals(string.Empty)) {
                        writer.AddValue(StringTable.Get(1114679984), rowDepartment);
                    } else {
                        writer.AddValue(StringTable.Get(1114679984), null);
                    }
                    writer.AddValue(StringTable.Get(1114681700), DateTime.Now);
                    writer.EndCommand();
                }
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    if (ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]) > decimal.Zero) {
                        debit = 0;
                        credit = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                        lineNo += 1;
                        journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482),
                            description,
                            ValueConverter.ToText(row[StringTable.Get(1114681232)]), StringTable.Get(1114675130), debit, credit,
                            Convert.ToString(officeEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyFive,
                            rowDepartment,
                            ref writer);
                    }
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    if (ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]) > decimal.Zero) {
                        debit = ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                        credit = 0;
                        lineNo += 1;
                        journalWriter.WriteRecord(lineNo, number, StringTable.Get(1114674994), entryDate, StringTable.Get(1114679482),
                            description,
                            ValueConverter.ToText(row[StringTable.Get(1114681232)]), StringTable.Get(1114675178), debit, credit,
                            Convert.ToString(officeEdit.EditValue), StringTable.Get(1114679479), decimal.One, JournalWriter3.SettingKeyFive,
                            rowDepartment,
                            ref writer);
                    }
                }
                progress += 1;
                ValueConverter.StepProgress(details.Rows.Count, progress, 20, 80);
            }
            existing = null;
            // Renumbering also queues the number store update, with the old number first.
            if (!currentNumber.Equals(number)) {
                numberStore.BuildUpdateCommand(currentNumber, number, ref writer);
            }
            // Success mirrors the insert path and also shows progress 100. Failure only shows the
            // message and leaves the form in Edit with its edits intact.
            result = writer.Commit(out errorMessage);
            writer = null;
            if (result == 0) {
                string auditDescription = string.Empty;
                string auditTitle = string.Empty;
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    auditDescription = StringTable.Get(1114645943);
                    auditTitle = StringTable.Get(1114646186);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    auditDescription = StringTable.Get(1114645084);
                    auditTitle = StringTable.Get(1114646336);
                }
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Transaction, auditTitle, auditDescription, string.Empty, number, accountLookUp.EditValue.ToString(),
                    NoOpHelper.AuditSource.Update,
                    PermissionChecker.ChildSettings,
                    AppSettings.ComputerName, ValueConverter.GetMachineAddress(), AppSettings.OfficeCode, DateTime.Now, AppInfo.ModuleCode,
                    Application.ProductVersion,
                    AuthorizationNote);
                currentNumber = number;
                LoadEntry(number);
                message = string.Format(StringTable.Get(1114697822), number);
                string yearWarning = dataService.BuildYearWarning(entryDate);
                if (yearWarning != string.Empty) {
                    message += yearWarning;
                }
                MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                editMode = ValueConverter.EditMode.View;
                ApplyMode();
                RefreshListForms();
                ValueConverter.SetStatusHint(UiHelper.LocalizedText19);
                ValueConverter.ShowProgress(100);
                return;
            }
            message = string.Format(StringTable.Get(1114697835), number, errorMessage);
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Clears the form and fills it only when the header query returns a row. In that case it fills
    /// the header controls, records originalAmount and originalAccount for the payment balance
    /// check, loads the grid and ends in View. A positive Fill result, or no row, leaves the
    /// cleared form in whatever mode it had.
    /// </summary>
    private void LoadEntry(string number) {
        ClearForm();
        queryRunner.SetCommand(StringTable.Get(1114645058));
        queryRunner.AddParameter(StringTable.Get(1114698231), number);
        DataTable table = null;
        if (queryRunner.Fill(StringTable.Get(1114678444), ref table, true) > 0) {
            return;
        }
        if (table != null && table.Rows.Count > 0) {
            numberEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114679816)]);
            officeEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114698511)]);
            accountLookUp.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114681232)]);
            dateEdit.EditValue = ValueConverter.ToDateValue(table.Rows[0][StringTable.Get(1114686090)]);
            currencyCombo.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114681173)]);
            rateEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114698528)]);
            amountEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114698715)]);
            notesEdit.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114686122)]);
            detailTotalEdit.EditValue = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114645807)]);
            departmentLookUp.EditValue = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114679984)]);
            // Captured from the stored row, not from the controls, so later edits in the boxes do
            // not move the baseline.
            originalAmount = ValueConverter.ToDecimal(table.Rows[0][StringTable.Get(1114698715)]);
            originalAccount = ValueConverter.ToText(table.Rows[0][StringTable.Get(1114681232)]);
            LoadDetails(number);
            // Called with null arguments to set the department column's read-only state for the
            // first selected row and to run any pending recalculation.
            OnDetailSelectionChanged(null, null);
            // View is set last, after every fill step that can reach MarkEdited.
            editMode = ValueConverter.EditMode.View;
            ApplyMode();
        }
    }

    /// <summary>
    /// Reloads grid rows for a voucher into a new detail table. Every loaded row gets the same
    /// fixed status text, which is neither the new-row nor the changed-row marker, so an Edit save
    /// leaves the row alone unless the voucher is renumbered. A positive Fill result returns before
    /// the table is rebuilt, leaving the empty table from ClearForm bound.
    /// </summary>
    private void LoadDetails(string number) {
        int lineId = 0;
        queryRunner.SetCommand(StringTable.Get(1114645024));
        queryRunner.AddParameter(StringTable.Get(1114698231), number);
        DataTable table = null;
        if (queryRunner.Fill(StringTable.Get(1114678444), ref table, true) > 0) {
            return;
        }
        CreateDetailTable();
        if (table != null) {
            for (int i = 0; i < table.Rows.Count; i++) {
                DataRow row = detailTable.NewRow();
                // The digits of each stored id feed lastLineId, so row ids generated later use a
                // counter above every loaded value.
                lineId = Convert.ToInt32(ValueConverter.ExtractDigits(ValueConverter.ToText(table.Rows[i][StringTable.Get(1114679833)])));
                row[StringTable.Get(1114679833)] = ValueConverter.ToText(table.Rows[i][StringTable.Get(1114679833)]);
                row[StringTable.Get(1114638846)] = StringTable.Get(1114641560);
                row[StringTable.Get(1114698683)] = ValueConverter.ToInt(table.Rows[i][StringTable.Get(1114698683)]);
                row[StringTable.Get(1114681232)] = ValueConverter.ToText(table.Rows[i][StringTable.Get(1114681232)]);
                row[StringTable.Get(1114680661)] = ValueConverter.ToText(table.Rows[i][StringTable.Get(1114680661)]);
                row[StringTable.Get(1114681173)] = ValueConverter.ToText(table.Rows[i][StringTable.Get(1114681173)]);
                row[StringTable.Get(1114680024)] = ValueConverter.ToText(table.Rows[i][StringTable.Get(1114680024)]);
                row[StringTable.Get(1114698528)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.Get(1114698528)]);
                row[StringTable.Get(1114698715)] = ValueConverter.ToDecimal(table.Rows[i][StringTable.Get(1114698715)]);
                bool requiresDepartment;
                // bool.TryParse accepts only true or false text in any letter case. A stored
                // "True" gives true, while "1", empty text or null all give false.
                row[StringTable.Get(1114638827)] =
                    bool.TryParse(ValueConverter.ToText(table.Rows[i][StringTable.Get(1114681140)]), out requiresDepartment)
                        ? requiresDepartment
                        : false;
                row[StringTable.Get(1114638745)] = ValueConverter.ToText(table.Rows[i][StringTable.Get(1114679984)]);
                detailTable.Rows.Add(row);
                if (lineId > lastLineId) {
                    lastLineId = lineId;
                }
            }
        }
        detailGrid.DataSource = detailTable;
        // Recomputes the total from the loaded rows, replacing the stored total LoadEntry just put
        // in the box.
        RecalculateTotal();
        table = null;
    }

    /// <summary>
    /// With confirm false the question is skipped; OnFormClosing uses this when a new voucher is
    /// abandoned. In New mode nothing is written to the voucher tables: the number goes to
    /// numberStore unless it is still the marker, and the form moves to Closed. In Edit or View,
    /// the journal header call and both deletes go into one batch, keyed on the number box text.
    /// </summary>
    private void DeleteEntry(bool confirm) {
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View) {
            if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                if (!permissionChecker.HasAccess(StringTable.Get(1114645592), PermissionChecker.AccessLevel.Delete, true, out AuthorizationNote)) {
                    return;
                }
            } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                if (!permissionChecker.HasAccess(StringTable.Get(1114645576), PermissionChecker.AccessLevel.Delete, true, out AuthorizationNote)) {
                    return;
                }
            }
        }
        string message = string.Empty;
        string number = numberEdit.Text.Trim();
        string releasedNumber = numberEdit.Text.Trim();
        ValueConverter.ShowProgress(0);
        // The question text depends on the mode; in any other mode it stays empty.
        if (confirm) {
            if (editMode == ValueConverter.EditMode.New) {
                message = string.Format(StringTable.Get(1114701529), releasedNumber);
            } else if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View) {
                message = string.Format(StringTable.Get(1114701536), releasedNumber);
            }
            if (MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.No) {
                return;
            }
        }
        if (editMode == ValueConverter.EditMode.New) {
            ValueConverter.ShowProgress(50);
            if (numberEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
                numberStore.WriteValue(releasedNumber);
            }
            editMode = ValueConverter.EditMode.Closed;
            ApplyMode();
            ValueConverter.ShowProgress(100);
            return;
        }
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.View) {
            RecordWriter3 writer = new RecordWriter3();
            string errorMessage = string.Empty;
            ValueConverter.ShowProgress(30);
            journalWriter.WriteHeader(number, ref writer);
            // Details are queued for deletion before the header in the same batch.
            writer.BeginCommand(RecordWriter3.BatchAction.Delete, detailTableName);
            writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), number, string.Empty);
            writer.EndCommand();
            ValueConverter.ShowProgress(60);
            writer.BeginCommand(RecordWriter3.BatchAction.Delete, headerTableName);
            writer.AddCondition(StringTable.Get(1114679816), StringTable.Get(1114673589), number, string.Empty);
            writer.EndCommand();
            int result = writer.Commit(out errorMessage);
            writer = null;
            if (result == 0) {
                string auditDescription = string.Empty;
                string auditTitle = string.Empty;
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    auditDescription = StringTable.Get(1114645367);
                    auditTitle = StringTable.Get(1114646186);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    auditDescription = StringTable.Get(1114645277);
                    auditTitle = StringTable.Get(1114646336);
                }
                NoOpHelper.WriteAudit(NoOpHelper.AuditAction3.Transaction, auditTitle, auditDescription, string.Empty, number, string.Empty, NoOpHelper.AuditSource.Delete, PermissionChecker.ChildSettings,
                    AppSettings.ComputerName, ValueConverter.GetMachineAddress(), AppSettings.OfficeCode, DateTime.Now, AppInfo.ModuleCode, Application.ProductVersion,
                    AuthorizationNote);
                // On success the list forms refresh, then the number is written to the store and
                // the form moves to Closed.
                RefreshListForms();
                if (numberEdit.Text.Trim().ToUpper() != StringTable.Get(1114698587)) {
                    numberStore.WriteValue(releasedNumber);
                }
                editMode = ValueConverter.EditMode.Closed;
                ApplyMode();
                ValueConverter.ShowProgress(100);
                return;
            }
            // A failed commit leaves the mode unchanged and shows the fixed prefix followed by
            // errorMessage.
            message = StringTable.Get(1114701656) + errorMessage;
            MessageBox.Show(message, AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Wraps SaveEntry in BeginWait and EndWait. F11 comes through here too, while the closing
    /// prompt calls SaveEntry directly, without the wait calls.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e) {
        ValueConverter.BeginWait();
        SaveEntry();
        ValueConverter.EndWait();
    }

    /// <summary>
    /// Checks the Add permission, then refuses while a voucher is unsaved (New or Edit), showing a
    /// message with the current number instead. From View or Closed it clears the form, enters New
    /// and starts a fresh placeholder number. StartNewEntry clears a second time with New already
    /// set, so the date picks the date-and-time format.
    /// </summary>
    private void OnNewClick(object sender, EventArgs e) {
        if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
            if (!permissionChecker.HasAccess(StringTable.Get(1114645592), PermissionChecker.AccessLevel.Add, true, out AuthorizationNote)) {
                return;
            }
        } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
            if (!permissionChecker.HasAccess(StringTable.Get(1114645576), PermissionChecker.AccessLevel.Add, true, out AuthorizationNote)) {
                return;
            }
        }
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New) {
            MessageBox.Show(
                string.Format(StringTable.Get(1114701672), numberEdit.EditValue),
                AppInfo.Caption, MessageBoxButtons.OK, MessageBoxIcon.Question);
            return;
        }
        ClearForm();
        editMode = ValueConverter.EditMode.New;
        ApplyMode();
        StartNewEntry();
    }

    private void OnDeleteClick(object sender, EventArgs e) {
        ValueConverter.BeginWait();
        DeleteEntry(true);
        ValueConverter.EndWait();
    }

    private void OnCloseClick(object sender, EventArgs e) {
        Close();
    }

    /// <summary>
    /// Uses the first selected row. Any exception while reading it, such as an empty selection or a
    /// null account cell, leaves the account empty, and the click does nothing. After deletion the
    /// remaining rows are renumbered and the total recomputed; the database changes only at the
    /// next save.
    /// </summary>
    private void OnDeleteRowClick(object sender, EventArgs e) {
        int rowHandle = -1;
        string account = string.Empty;
        try {
            rowHandle = detailView.GetSelectedRows()[0];
            account = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114681232)).ToString();
        } catch (Exception) { }
        if (account.Equals(string.Empty)) {
            return;
        }
        if (MessageBox.Show(string.Format(StringTable.Get(1114641592), account), AppInfo.Caption, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes) {
            detailView.DeleteRow(rowHandle);
            ValueConverter.Renumber((DataTable)detailGrid.DataSource);
            RecalculateTotal();
        }
    }

    /// <summary>
    /// Runs on selection changes and once from LoadEntry, and a pending detailChanged triggers one
    /// more recalculation. For a row with an account, the department column becomes editable only
    /// when the row's flag is set; otherwise the column is locked and the row's department cleared.
    /// The read-only setting belongs to the whole column, so it follows whichever row was handled
    /// last.
    /// </summary>
    private void OnDetailSelectionChanged(object sender, SelectionChangedEventArgs e) {
        int rowHandle = -1;
        string account = string.Empty;
        bool requiresDepartment = false;
        try {
            rowHandle = detailView.GetSelectedRows()[0];
            account = detailView.GetRowCellValue(rowHandle, StringTable.Get(1114681232)).ToString();
            requiresDepartment = Convert.ToBoolean(detailView.GetRowCellValue(rowHandle, StringTable.Get(1114638827)));
        } catch (Exception) { }
        if (detailChanged) {
            RecalculateTotal();
            detailChanged = false;
        }
        if (account.Equals(string.Empty)) {
            return;
        }
        if (requiresDepartment) {
            departmentColumn.OptionsColumn.ReadOnly = false;
        } else {
            departmentColumn.OptionsColumn.ReadOnly = true;
            detailView.SetRowCellValue(rowHandle, StringTable.Get(1114638745), null);
        }
    }

    /// <summary>
    /// Keeps a row's helper columns in step with edits. Picking an account on a row without a line
    /// number treats it as new: the row gets a generated id, the next line number, the account's
    /// name, currency and rate, a zero amount, and the default detail department when the account
    /// needs one. Picking an account on a numbered row refreshes the name and department and marks
    /// the row changed unless it is still new. Every change recalculates the total and sets
    /// detailChanged.
    /// </summary>
    private void OnDetailCellValueChanged(object sender, CellValueChangedEventArgs e) {
        object value = e.Value;
        string status = string.Empty;
        int lineNo = 0;
        int existingLineNo = -1;
        try {
            status = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114638846)));
        } catch (Exception) { }
        if (e.Column.FieldName.Equals(StringTable.Get(1114681232))) {
            string accountName = journalWriter.FindIitValue(value.ToString());
            string currency = journalWriter.QueryFirstString(value.ToString());
            decimal rate = dataService.GetExchangeRate(currency);
            bool requiresDepartment = journalWriter.ContainsIiwKey(value.ToString());
            // The line number is one past what CountRows reports. An exception while reading the
            // existing line number leaves it at -1, which counts as a new row.
            lineNo = ValueConverter.CountRows(detailTable);
            try {
                existingLineNo = Convert.ToInt32(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114698683)));
            } catch (Exception) { }
            if (existingLineNo <= 0) {
                lastLineId += 1;
                lineNo += 1;
                // The generated id joins the office text, the current tick count and the counter,
                // each preceded by the same fixed string-table text. SaveEntry prefixes the
                // voucher number when it inserts the row.
                string rowId = StringTable.Get(1114678098) + officeEdit.Text + StringTable.Get(1114678098) +
                              DateTime.Now.Ticks.ToString() + StringTable.Get(1114678098) + lastLineId.ToString();
                // Only an empty status is set to the new-row marker, so a row already marked keeps
                // its status.
                if (status.Equals(string.Empty)) {
                    detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642196));
                }
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114679833), rowId);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698683), lineNo);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680661), accountName);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114681173), currency);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698528), rate);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698715), 0);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638827), requiresDepartment);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), null);
                if (requiresDepartment) {
                    departmentColumn.OptionsColumn.ReadOnly = false;
                    if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                        detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), receiptDetailDepartment);
                    } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                        detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), paymentDetailDepartment);
                    }
                } else {
                    departmentColumn.OptionsColumn.ReadOnly = true;
                }
            } else {
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114645252), accountName);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638827), requiresDepartment);
                detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), null);
                if (requiresDepartment) {
                    departmentColumn.OptionsColumn.ReadOnly = false;
                    if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                        detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), receiptDetailDepartment);
                    } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                        detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), paymentDetailDepartment);
                    }
                } else {
                    departmentColumn.OptionsColumn.ReadOnly = true;
                }
                // A new row stays new, so the next save inserts it instead of updating an id that
                // is not stored.
                if (!status.Equals(StringTable.Get(1114642196))) {
                    detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            }
        } else if (e.Column.FieldName.Equals(StringTable.Get(1114698715)) ||
                   e.Column.FieldName.Equals(StringTable.Get(1114680024)) ||
                   e.Column.FieldName.Equals(StringTable.Get(1114638745))) {
            // Amount, description and department edits only mark the row changed; any exception
            // there is ignored, and the total is still recalculated below.
            try {
                if (!status.Equals(StringTable.Get(1114642196))) {
                    detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638846), StringTable.Get(1114642200));
                }
            } catch (Exception) { }
        }
        RecalculateTotal();
        detailChanged = true;
    }

    /// <summary>
    /// Fires while a cell is being edited. The event's column is not checked, so the focused column
    /// decides. For the account column it fills name, currency, rate, department flag and default
    /// department as the value changes. It does not touch line number, id, status or the department
    /// column's read-only state; OnDetailCellValueChanged handles those once the value is posted.
    /// </summary>
    private void OnDetailCellValueChanging(object sender, CellValueChangedEventArgs e) {
        string account = string.Empty;
        string fieldName = string.Empty;
        try {
            fieldName = detailView.FocusedColumn.FieldName;
        } catch (Exception) { }
        if (fieldName.Equals(StringTable.Get(1114681232))) {
            account = e.Value.ToString();
            string currency;
            bool requiresDepartment;
            string accountName = journalWriter.FindIitValue(account);
            currency = journalWriter.QueryFirstString(account);
            requiresDepartment = journalWriter.ContainsIiwKey(account);
            decimal rate = dataService.GetExchangeRate(currency);
            detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114680661), accountName);
            detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114681173), currency);
            detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698528), rate);
            detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638827), requiresDepartment);
            detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), null);
            if (requiresDepartment) {
                if (documentType.Equals(DocumentTypes.CashReceipt) || documentType.Equals(DocumentTypes.BankReceipt)) {
                    detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), receiptDetailDepartment);
                } else if (documentType.Equals(DocumentTypes.CashPayment) || documentType.Equals(DocumentTypes.BankPayment)) {
                    detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114638745), paymentDetailDepartment);
                }
            }
        }
    }

    private void OnDetailValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e) { }

    /// <summary>
    /// InitNewRow with a negative handle marks the new-item row as started, once. A later call with
    /// a real handle clears the flag, and the preparation call is made only when the account column
    /// has focus at that moment.
    /// </summary>
    private void OnDetailInitNewRow(object sender, InitNewRowEventArgs e) {
        string fieldName;
        fieldName = detailView.FocusedColumn.FieldName;
        if (e.RowHandle < 0) {
            if (!newRowStarted) {
                if (fieldName.Equals(StringTable.Get(1114681232))) {
                    PrepareNewRow(false);
                }
                newRowStarted = true;
                return;
            }
        } else {
            newRowStarted = false;
        }
    }

    /// <summary>
    /// A row without an account is rejected. OnDetailInvalidRow then suppresses the grid's own
    /// error handling, and a fixed key text is sent through SendKeys. A row in the base currency
    /// has its rate forced to 1, whatever the lookup returned. Validation always ends the new-row
    /// state.
    /// </summary>
    private void OnDetailValidateRow(object sender, ValidateRowEventArgs e) {
        string account = string.Empty;
        string currency = string.Empty;
        try {
            account = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114681232)));
            currency = Convert.ToString(detailView.GetRowCellValue(e.RowHandle, StringTable.Get(1114681173)));
        } catch (Exception) { }
        if (account.Equals(string.Empty)) {
            e.Valid = false;
            SendKeys.Send(StringTable.Get(1114641750));
        }
        if (currency.Equals(AppSettings.BaseCurrency)) {
            detailView.SetRowCellValue(e.RowHandle, StringTable.Get(1114698528), 1);
        }
        newRowStarted = false;
    }

    /// <summary>
    /// clockTimer calls this every 1000 ms; it formats the current time with a fixed format text.
    /// </summary>
    private void OnClockTick(object sender, EventArgs e) {
        clockEdit.Text = DateTime.Now.ToString(StringTable.Get(1114701816));
    }

    /// <summary>
    /// With unsaved work (New or Edit) the user chooses. Yes saves and keeps the form open whatever
    /// the save result, so a second close is needed. Cancel keeps the form open. No closes the
    /// form; for a new voucher it first runs DeleteEntry without asking, so the number goes back to
    /// the store. In Edit, No discards the changes.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e) {
        if (editMode == ValueConverter.EditMode.Edit || editMode == ValueConverter.EditMode.New) {
            DialogResult answer = MessageBox.Show(string.Format(StringTable.Get(1114701815), numberEdit.EditValue),
                AppInfo.Caption, MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);
            if (answer == DialogResult.Yes) {
                SaveEntry();
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.Cancel) {
                e.Cancel = true;
                return;
            }
            if (answer == DialogResult.No && editMode == ValueConverter.EditMode.New) {
                DeleteEntry(false);
            }
        }
        ValueConverter.SetStatusHint(UiHelper.EmptyText);
    }

    /// <summary>
    /// Prints the voucher whose number is in the box. ApplyMode enables the button only in Edit and
    /// View.
    /// </summary>
    private void OnPrintClick(object sender, EventArgs e) {
        ReportDialog dialog = new ReportDialog(numberEdit.Text.Trim(), documentType);
        dialog.SetFileName(StringTable.Get(1114700882));
        dialog.ShowDialog();
    }

    /// <summary>
    /// Base-currency vouchers cannot change the header rate.
    /// </summary>
    private void UpdateRateEnabled() {
        if (currencyCombo.Text.Equals(AppSettings.BaseCurrency)) {
            rateEdit.Enabled = false;
            return;
        }
        rateEdit.Enabled = true;
    }

    /// <summary>
    /// Loads the selected currency's rate into the rate box, then enables or disables the box.
    /// </summary>
    private void OnCurrencySelected(object sender, EventArgs e) {
        rateEdit.EditValue = dataService.GetExchangeRate(currencyCombo.Text);
        UpdateRateEnabled();
    }

    private void OnNumberChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    private void OnDateChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    /// <summary>
    /// A rate of zero or below becomes 1: a typed 0 or -2 turns into 1, and a null value converts
    /// to 0 and also becomes 1. This keeps the header rate that RecalculateTotal divides by
    /// positive when it comes from this box.
    /// </summary>
    private void OnRateChanged(object sender, EventArgs e) {
        if (Convert.ToDecimal(rateEdit.EditValue) <= decimal.Zero) {
            rateEdit.EditValue = new decimal(1);
        }
        RecalculateTotal();
        MarkEdited();
    }

    private void OnNotesChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    /// <summary>
    /// Sets the currency from the chosen account, rebuilds the total label around that currency
    /// text, and shows the account's balance for today. An empty account shows 0.
    /// </summary>
    private void OnAccountChanged(object sender, EventArgs e) {
        currencyCombo.EditValue = journalWriter.QueryFirstString(accountLookUp.EditValue.ToString());
        detailTotalLabel.Text = StringTable.Get(1114645299) + currencyCombo.Text + StringTable.Get(1114645281);
        balanceEdit.EditValue = new decimal(0);
        if (!accountLookUp.EditValue.ToString().Equals(string.Empty)) {
            decimal balance = journalWriter.ComputeBalanceForDate(DateTime.Now, accountLookUp.EditValue.ToString());
            balanceEdit.EditValue = balance;
        }
        MarkEdited();
    }

    /// <summary>
    /// A currency change reconverts every row, because RecalculateTotal depends on the header
    /// currency name.
    /// </summary>
    private void OnCurrencyChanged(object sender, EventArgs e) {
        MarkEdited();
        RecalculateTotal();
    }

    private void OnAmountChanged(object sender, EventArgs e) {
        MarkEdited();
    }

    /// <summary>
    /// Enter sends a fixed key text through SendKeys. F9 runs New, F11 runs Save with focus moved
    /// to notes first, and F12 runs Delete; each runs only when its button is enabled, so these
    /// keys follow ApplyMode. Ctrl+P prints when allowed, Ctrl+End closes, Page Down moves to the
    /// grid and Page Up to the number box.
    /// </summary>
    private void OnFormKeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Return) {
            SendKeys.Send(StringTable.Get(1114684991));
        }
        switch (e.KeyCode) {
            case Keys.F9:
                if (newButton.Enabled) {
                    OnNewClick(null, null);
                }
                break;
            case Keys.F11:
                e.Handled = true;
                notesEdit.Focus();
                if (saveButton.Enabled) {
                    OnSaveClick(null, null);
                }
                break;
            case Keys.F12:
                e.Handled = false;
                if (deleteButton.Enabled) {
                    OnDeleteClick(null, null);
                }
                break;
            case Keys.P:
                if (e.Control && printButton.Enabled) {
                    OnPrintClick(null, null);
                }
                break;
            case Keys.End:
                if (e.Control) {
                    OnCloseClick(null, null);
                }
                break;
            case Keys.Next:
                detailGrid.Focus();
                break;
            case Keys.Prior:
                numberEdit.Focus();
                break;
        }
    }

    /// <summary>
    /// Delete removes the selected row, and every other key goes to the form handler. KeyPreview is
    /// off while the grid has focus, so this forwarding is what keeps the shortcuts working there
    /// without running them twice.
    /// </summary>
    private void OnGridKeyDown(object sender, KeyEventArgs e) {
        if (e.KeyCode == Keys.Delete) {
            OnDeleteRowClick(null, null);
            return;
        }
        OnFormKeyDown(sender, e);
    }

    private void OnNumberEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText20);
    }

    private void OnDateEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText21);
    }

    private void OnCurrencyEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText24);
    }

    private void OnRateEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText25);
    }

    /// <summary>
    /// Turns KeyPreview off so the form does not handle grid keys ahead of OnGridKeyDown, and
    /// refreshes the grid account list.
    /// </summary>
    private void OnGridEnter(object sender, EventArgs e) {
        KeyPreview = false;
        ValueConverter.SetStatusHint(UiHelper.LocalizedText32);
        FillAccountRepository();
    }

    /// <summary>
    /// Repopulates the header account list on entry, with the same role split as ClearForm.
    /// </summary>
    private void OnAccountEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText30);
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator || AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Owner) {
            journalWriter.PopulateSearchLookUp(accountLookUp, StringTable.Get(1114677748), true, false);
            return;
        }
        journalWriter.PopulateSearchLookUp(accountLookUp, StringTable.Get(1114677748), true, true);
    }

    private void OnAmountEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText31);
    }

    /// <summary>
    /// Restores KeyPreview for the header controls and runs any pending recalculation.
    /// </summary>
    private void OnGridLeave(object sender, EventArgs e) {
        KeyPreview = true;
        if (detailChanged) {
            RecalculateTotal();
            detailChanged = false;
        }
    }

    private void OnNotesEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText40);
    }

    private void OnDeleteRowEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(UiHelper.LocalizedText50);
    }

    private void OnNewEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(string.Empty);
    }

    private void OnSaveEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(string.Empty);
    }

    private void OnDeleteEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(string.Empty);
    }

    private void OnPrintEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(string.Empty);
    }

    private void OnCloseEnter(object sender, EventArgs e) {
        ValueConverter.SetStatusHint(string.Empty);
    }

    /// <summary>
    /// NoAction keeps an invalid row focused without the grid's own error message.
    /// </summary>
    private void OnDetailInvalidRow(object sender, InvalidRowExceptionEventArgs e) {
        e.ExceptionMode = ExceptionMode.NoAction;
    }

    private void OnDetailKeyDown(object sender, KeyEventArgs e) { }

    /// <summary>
    /// Each posted row recalculates the total.
    /// </summary>
    private void OnDetailRowUpdated(object sender, RowObjectEventArgs e) {
        RecalculateTotal();
    }

    /// <summary>
    /// Refreshes the grid account list whenever the account column gains focus.
    /// </summary>
    private void OnDetailFocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e) {
        if (e.FocusedColumn.FieldName.Equals(StringTable.Get(1114681232))) {
            FillAccountRepository();
        }
    }

    /// <summary>
    /// Turns off every grid context menu.
    /// </summary>
    private void OnDetailPopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
        e.Allow = false;
    }

    /// <summary>
    /// Disposing components also disposes clockTimer, which was created in that container.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Each grid column's FieldName must match a detailTable column name. The id,
    /// status and department-flag columns get no VisibleIndex. The grid adds new rows at the
    /// bottom, allows multi-select and does not move focus with Tab. KeyPreview starts on for the
    /// shortcuts, and clockTimer ticks every 1000 ms from creation.
    /// </summary>
    private void InitializeComponent() {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(LedgerEntryForm));
        officeEdit = new TextEdit();
        rateEdit = new TextEdit();
        deleteRowButton = new SimpleButton();
        detailTotalLabel = new LabelControl();
        detailTotalEdit = new TextEdit();
        userEdit = new TextEdit();
        clockEdit = new TextEdit();
        currencyCombo = new ComboBoxEdit();
        dateEdit = new DateEdit();
        numberEdit = new TextEdit();
        detailGrid = new GridControl();
        detailView = new GridView();
        idColumn = new GridColumn();
        statusColumn = new GridColumn();
        lineNoColumn = new GridColumn();
        accountColumn = new GridColumn();
        accountRepositoryLookUp = new RepositoryItemSearchLookUpEdit();
        accountRepositoryView = new GridView();
        accountNameColumn = new GridColumn();
        descriptionColumn = new GridColumn();
        currencyColumn = new GridColumn();
        rateColumn = new GridColumn();
        rateRepositoryEdit = new RepositoryItemTextEdit();
        amountColumn = new GridColumn();
        amountRepositoryEdit = new RepositoryItemTextEdit();
        requiresDepartmentColumn = new GridColumn();
        departmentColumn = new GridColumn();
        departmentRepositoryLookUp = new RepositoryItemSearchLookUpEdit();
        departmentRepositoryView = new GridView();
        repositoryCombo = new RepositoryItemComboBox();
        repositoryComboView = new GridView();
        buttonPanel = new PanelControl();
        newButton = new SimpleButton();
        printButton = new SimpleButton();
        deleteButton = new SimpleButton();
        closePanel = new Panel();
        closeButton = new SimpleButton();
        saveButton = new SimpleButton();
        spareView1 = new GridView();
        spareView2 = new GridView();
        clockTimer = new Timer(components);
        bottomPanel = new Panel();
        totalPanel = new Panel();
        notesLabel = new LabelControl();
        headerPanel = new Panel();
        departmentLookUp = new SearchLookUpEdit();
        departmentLabel = new LabelControl();
        notesEdit = new TextEdit();
        balanceEdit = new TextEdit();
        titleLabel = new LabelControl();
        amountLabel = new LabelControl();
        amountEdit = new TextEdit();
        accountLabel = new LabelControl();
        accountLookUp = new SearchLookUpEdit();
        rateLabel = new LabelControl();
        currencyLabel = new LabelControl();
        dateLabel = new LabelControl();
        numberLabel = new LabelControl();
        infoPanel = new Panel();
        officeLabel = new LabelControl();
        userLabel = new LabelControl();
        timeLabel = new LabelControl();
        ((ISupportInitialize)officeEdit.Properties).BeginInit();
        ((ISupportInitialize)rateEdit.Properties).BeginInit();
        ((ISupportInitialize)detailTotalEdit.Properties).BeginInit();
        ((ISupportInitialize)userEdit.Properties).BeginInit();
        ((ISupportInitialize)clockEdit.Properties).BeginInit();
        ((ISupportInitialize)currencyCombo.Properties).BeginInit();
        ((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)dateEdit.Properties).BeginInit();
        ((ISupportInitialize)numberEdit.Properties).BeginInit();
        ((ISupportInitialize)detailGrid).BeginInit();
        ((ISupportInitialize)detailView).BeginInit();
        ((ISupportInitialize)accountRepositoryLookUp).BeginInit();
        ((ISupportInitialize)accountRepositoryView).BeginInit();
        ((ISupportInitialize)rateRepositoryEdit).BeginInit();
        ((ISupportInitialize)amountRepositoryEdit).BeginInit();
        ((ISupportInitialize)departmentRepositoryLookUp).BeginInit();
        ((ISupportInitialize)departmentRepositoryView).BeginInit();
        ((ISupportInitialize)repositoryCombo).BeginInit();
        ((ISupportInitialize)repositoryComboView).BeginInit();
        ((ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        closePanel.SuspendLayout();
        ((ISupportInitialize)spareView1).BeginInit();
        ((ISupportInitialize)spareView2).BeginInit();
        bottomPanel.SuspendLayout();
        totalPanel.SuspendLayout();
        headerPanel.SuspendLayout();
        ((ISupportInitialize)departmentLookUp.Properties).BeginInit();
        ((ISupportInitialize)notesEdit.Properties).BeginInit();
        ((ISupportInitialize)balanceEdit.Properties).BeginInit();
        ((ISupportInitialize)amountEdit.Properties).BeginInit();
        ((ISupportInitialize)accountLookUp.Properties).BeginInit();
        infoPanel.SuspendLayout();
        SuspendLayout();
        officeEdit.Enabled = false;
        officeEdit.Location = new Point(64, 55);
        officeEdit.Name = StringTable.Get(1114700962);
        officeEdit.Size = new Size(63, 20);
        officeEdit.TabIndex = 1;
        rateEdit.Location = new Point(481, 85);
        rateEdit.Name = StringTable.Get(1114701136);
        rateEdit.Properties.Appearance.Options.UseTextOptions = true;
        rateEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        rateEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        rateEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        rateEdit.Properties.Mask.EditMask = StringTable.Get(1114701132);
        rateEdit.Properties.Mask.MaskType = MaskType.Numeric;
        rateEdit.Properties.ValidateOnEnterKey = true;
        rateEdit.Size = new Size(100, 20);
        rateEdit.TabIndex = 15;
        rateEdit.EditValueChanged += OnRateChanged;
        rateEdit.Enter += OnRateEnter;
        deleteRowButton.Location = new Point(5, 4);
        deleteRowButton.Name = StringTable.Get(1114641730);
        deleteRowButton.Size = new Size(81, 23);
        deleteRowButton.TabIndex = 0;
        deleteRowButton.TabStop = false;
        deleteRowButton.Text = StringTable.Get(1114641783);
        deleteRowButton.Click += OnDeleteRowClick;
        deleteRowButton.Enter += OnDeleteRowEnter;
        detailTotalLabel.Appearance.Font = new Font(StringTable.Get(1114677807), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        detailTotalLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        detailTotalLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        detailTotalLabel.Location = new Point(36, 6);
        detailTotalLabel.Name = StringTable.Get(1114645468);
        detailTotalLabel.Size = new Size(166, 25);
        detailTotalLabel.TabIndex = 29;
        detailTotalLabel.Text = StringTable.Get(1114645452);
        detailTotalEdit.EditValue = new decimal(new int[]
        {
            0,
            0,
            0,
            0
        });
        detailTotalEdit.Enabled = false;
        detailTotalEdit.Location = new Point(208, 9);
        detailTotalEdit.Name = StringTable.Get(1114645490);
        detailTotalEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 192, 192);
        detailTotalEdit.Properties.Appearance.Font = new Font(StringTable.Get(1114677807), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        detailTotalEdit.Properties.Appearance.ForeColor = Color.Black;
        detailTotalEdit.Properties.Appearance.Options.UseBackColor = true;
        detailTotalEdit.Properties.Appearance.Options.UseFont = true;
        detailTotalEdit.Properties.Appearance.Options.UseForeColor = true;
        detailTotalEdit.Properties.Appearance.Options.UseTextOptions = true;
        detailTotalEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        detailTotalEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        detailTotalEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        detailTotalEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        detailTotalEdit.Properties.Mask.MaskType = MaskType.Numeric;
        detailTotalEdit.Size = new Size(166, 20);
        detailTotalEdit.TabIndex = 2;
        userEdit.Enabled = false;
        userEdit.Location = new Point(64, 32);
        userEdit.Name = StringTable.Get(1114701174);
        userEdit.Size = new Size(63, 20);
        userEdit.TabIndex = 22;
        userEdit.TabStop = false;
        clockEdit.Enabled = false;
        clockEdit.Location = new Point(64, 9);
        clockEdit.Name = StringTable.Get(1114701154);
        clockEdit.Size = new Size(63, 20);
        clockEdit.TabIndex = 21;
        clockEdit.TabStop = false;
        currencyCombo.Location = new Point(346, 85);
        currencyCombo.Name = StringTable.Get(1114685293);
        currencyCombo.Properties.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        currencyCombo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
        currencyCombo.Properties.ValidateOnEnterKey = true;
        currencyCombo.Size = new Size(96, 20);
        currencyCombo.TabIndex = 13;
        currencyCombo.SelectedIndexChanged += OnCurrencySelected;
        currencyCombo.EditValueChanged += OnCurrencyChanged;
        currencyCombo.Enter += OnCurrencyEnter;
        dateEdit.EditValue = null;
        dateEdit.Location = new Point(92, 34);
        dateEdit.Name = StringTable.Get(1114701085);
        dateEdit.Properties.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        dateEdit.Properties.ValidateOnEnterKey = true;
        dateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new[]
        {
            new EditorButton()
        });
        dateEdit.Size = new Size(129, 20);
        dateEdit.TabIndex = 3;
        dateEdit.EditValueChanged += OnDateChanged;
        dateEdit.Enter += OnDateEnter;
        numberEdit.Location = new Point(92, 9);
        numberEdit.Name = StringTable.Get(1114701069);
        numberEdit.Properties.MaxLength = 46;
        numberEdit.Properties.ValidateOnEnterKey = true;
        numberEdit.Size = new Size(129, 20);
        numberEdit.TabIndex = 1;
        numberEdit.EditValueChanged += OnNumberChanged;
        numberEdit.Enter += OnNumberEnter;
        detailGrid.Dock = DockStyle.Fill;
        detailGrid.Location = new Point(0, 111);
        detailGrid.MainView = detailView;
        detailGrid.Name = StringTable.Get(1114686157);
        detailGrid.RepositoryItems.AddRange(new RepositoryItem[]
        {
            amountRepositoryEdit,
            rateRepositoryEdit,
            accountRepositoryLookUp,
            repositoryCombo,
            departmentRepositoryLookUp
        });
        detailGrid.Size = new Size(775, 235);
        detailGrid.TabIndex = 1;
        detailGrid.ViewCollection.AddRange(new BaseView[]
        {
            detailView
        });
        detailGrid.Enter += OnGridEnter;
        detailGrid.KeyDown += OnGridKeyDown;
        detailGrid.Leave += OnGridLeave;
        detailView.Columns.AddRange(new[]
        {
            idColumn,
            statusColumn,
            lineNoColumn,
            accountColumn,
            accountNameColumn,
            departmentColumn,
            descriptionColumn,
            currencyColumn,
            rateColumn,
            amountColumn,
            requiresDepartmentColumn
        });
        detailView.GridControl = detailGrid;
        detailView.Name = StringTable.Get(1114686202);
        detailView.OptionsNavigation.AutoMoveRowFocus = false;
        detailView.OptionsNavigation.UseTabKey = false;
        detailView.OptionsSelection.MultiSelect = true;
        detailView.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
        detailView.OptionsView.ShowGroupPanel = false;
        detailView.PopupMenuShowing += OnDetailPopupMenuShowing;
        detailView.SelectionChanged += OnDetailSelectionChanged;
        detailView.InitNewRow += OnDetailInitNewRow;
        detailView.FocusedColumnChanged += OnDetailFocusedColumnChanged;
        detailView.CellValueChanged += OnDetailCellValueChanged;
        detailView.CellValueChanging += OnDetailCellValueChanging;
        detailView.InvalidRowException += OnDetailInvalidRow;
        detailView.ValidateRow += OnDetailValidateRow;
        detailView.RowUpdated += OnDetailRowUpdated;
        detailView.KeyDown += OnDetailKeyDown;
        detailView.ValidatingEditor += OnDetailValidatingEditor;
        idColumn.Caption = StringTable.Get(1114641807);
        idColumn.FieldName = StringTable.Get(1114679833);
        idColumn.Name = StringTable.Get(1114641855);
        idColumn.OptionsColumn.AllowFocus = false;
        idColumn.Width = 32;
        statusColumn.Caption = StringTable.Get(1114641825);
        statusColumn.FieldName = StringTable.Get(1114638846);
        statusColumn.Name = StringTable.Get(1114640976);
        statusColumn.OptionsColumn.AllowFocus = false;
        statusColumn.Width = 30;
        lineNoColumn.AppearanceHeader.Options.UseTextOptions = true;
        lineNoColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        lineNoColumn.Caption = StringTable.Get(1114640960);
        lineNoColumn.FieldName = StringTable.Get(1114698683);
        lineNoColumn.Name = StringTable.Get(1114641017);
        lineNoColumn.OptionsColumn.AllowEdit = false;
        lineNoColumn.OptionsColumn.AllowFocus = false;
        lineNoColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        lineNoColumn.OptionsColumn.ReadOnly = true;
        lineNoColumn.OptionsFilter.AllowAutoFilter = false;
        lineNoColumn.OptionsFilter.AllowFilter = false;
        lineNoColumn.Visible = true;
        lineNoColumn.VisibleIndex = 0;
        lineNoColumn.Width = 34;
        accountColumn.AppearanceHeader.Options.UseTextOptions = true;
        accountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        accountColumn.Caption = StringTable.Get(1114680598);
        accountColumn.ColumnEdit = accountRepositoryLookUp;
        accountColumn.FieldName = StringTable.Get(1114681232);
        accountColumn.Name = StringTable.Get(1114645474);
        accountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        accountColumn.OptionsFilter.AllowAutoFilter = false;
        accountColumn.OptionsFilter.AllowFilter = false;
        accountColumn.Visible = true;
        accountColumn.VisibleIndex = 1;
        accountColumn.Width = 60;
        accountRepositoryLookUp.AutoHeight = false;
        accountRepositoryLookUp.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        accountRepositoryLookUp.Name = StringTable.Get(1114645398);
        accountRepositoryLookUp.NullText = string.Empty;
        accountRepositoryLookUp.View = accountRepositoryView;
        accountRepositoryView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        accountRepositoryView.Name = StringTable.Get(1114640903);
        accountRepositoryView.OptionsSelection.EnableAppearanceFocusedCell = false;
        accountRepositoryView.OptionsView.ShowGroupPanel = false;
        accountNameColumn.AppearanceHeader.Options.UseTextOptions = true;
        accountNameColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        accountNameColumn.Caption = StringTable.Get(1114680690);
        accountNameColumn.FieldName = StringTable.Get(1114680661);
        accountNameColumn.Name = StringTable.Get(1114643526);
        accountNameColumn.OptionsColumn.AllowEdit = false;
        accountNameColumn.OptionsColumn.AllowFocus = false;
        accountNameColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        accountNameColumn.OptionsColumn.ReadOnly = true;
        accountNameColumn.OptionsFilter.AllowAutoFilter = false;
        accountNameColumn.OptionsFilter.AllowFilter = false;
        accountNameColumn.Visible = true;
        accountNameColumn.VisibleIndex = 2;
        accountNameColumn.Width = 216;
        descriptionColumn.AppearanceHeader.Options.UseTextOptions = true;
        descriptionColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        descriptionColumn.Caption = StringTable.Get(1114645435);
        descriptionColumn.FieldName = StringTable.Get(1114680024);
        descriptionColumn.Name = StringTable.Get(1114645412);
        descriptionColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        descriptionColumn.OptionsFilter.AllowAutoFilter = false;
        descriptionColumn.OptionsFilter.AllowFilter = false;
        descriptionColumn.Visible = true;
        descriptionColumn.VisibleIndex = 4;
        descriptionColumn.Width = 187;
        currencyColumn.AppearanceHeader.Options.UseTextOptions = true;
        currencyColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        currencyColumn.Caption = StringTable.Get(1114689368);
        currencyColumn.FieldName = StringTable.Get(1114681173);
        currencyColumn.Name = StringTable.Get(1114644567);
        currencyColumn.OptionsColumn.AllowEdit = false;
        currencyColumn.OptionsColumn.AllowFocus = false;
        currencyColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        currencyColumn.OptionsFilter.AllowAutoFilter = false;
        currencyColumn.OptionsFilter.AllowFilter = false;
        currencyColumn.Visible = true;
        currencyColumn.VisibleIndex = 5;
        currencyColumn.Width = 40;
        rateColumn.AppearanceHeader.Options.UseTextOptions = true;
        rateColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        rateColumn.Caption = StringTable.Get(1114698528);
        rateColumn.ColumnEdit = rateRepositoryEdit;
        rateColumn.FieldName = StringTable.Get(1114698528);
        rateColumn.Name = StringTable.Get(1114641227);
        rateColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        rateColumn.OptionsFilter.AllowAutoFilter = false;
        rateColumn.OptionsFilter.AllowFilter = false;
        rateColumn.Visible = true;
        rateColumn.VisibleIndex = 6;
        rateColumn.Width = 28;
        rateRepositoryEdit.AutoHeight = false;
        rateRepositoryEdit.Name = StringTable.Get(1114641276);
        amountColumn.AppearanceHeader.Options.UseTextOptions = true;
        amountColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        amountColumn.Caption = StringTable.Get(1114637804);
        amountColumn.ColumnEdit = amountRepositoryEdit;
        amountColumn.DisplayFormat.FormatString = StringTable.Get(1114674954);
        amountColumn.DisplayFormat.FormatType = FormatType.Numeric;
        amountColumn.FieldName = StringTable.Get(1114698715);
        amountColumn.Name = StringTable.Get(1114644604);
        amountColumn.OptionsColumn.AllowIncrementalSearch = false;
        amountColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        amountColumn.OptionsFilter.AllowAutoFilter = false;
        amountColumn.OptionsFilter.AllowFilter = false;
        amountColumn.Visible = true;
        amountColumn.VisibleIndex = 7;
        amountColumn.Width = 72;
        amountRepositoryEdit.AutoHeight = false;
        amountRepositoryEdit.Name = StringTable.Get(1114644591);
        requiresDepartmentColumn.Caption = StringTable.Get(1114638827);
        requiresDepartmentColumn.FieldName = StringTable.Get(1114638827);
        requiresDepartmentColumn.Name = StringTable.Get(1114641160);
        requiresDepartmentColumn.Width = 30;
        departmentColumn.AppearanceHeader.Options.UseTextOptions = true;
        departmentColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
        departmentColumn.Caption = StringTable.Get(1114641209);
        departmentColumn.ColumnEdit = departmentRepositoryLookUp;
        departmentColumn.FieldName = StringTable.Get(1114638745);
        departmentColumn.Name = StringTable.Get(1114641186);
        departmentColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
        departmentColumn.OptionsFilter.AllowAutoFilter = false;
        departmentColumn.OptionsFilter.AllowFilter = false;
        departmentColumn.Visible = true;
        departmentColumn.VisibleIndex = 3;
        departmentColumn.Width = 120;
        departmentRepositoryLookUp.AutoHeight = false;
        departmentRepositoryLookUp.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        departmentRepositoryLookUp.Name = StringTable.Get(1114641367);
        departmentRepositoryLookUp.View = departmentRepositoryView;
        departmentRepositoryView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        departmentRepositoryView.Name = StringTable.Get(1114641404);
        departmentRepositoryView.OptionsSelection.EnableAppearanceFocusedCell = false;
        departmentRepositoryView.OptionsView.ShowGroupPanel = false;
        repositoryCombo.AutoHeight = false;
        repositoryCombo.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        repositoryCombo.Name = StringTable.Get(1114644511);
        repositoryComboView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        repositoryComboView.Name = StringTable.Get(1114641388);
        repositoryComboView.OptionsSelection.EnableAppearanceFocusedCell = false;
        repositoryComboView.OptionsView.ShowGroupPanel = false;
        buttonPanel.BorderStyle = BorderStyles.NoBorder;
        buttonPanel.Controls.Add(newButton);
        buttonPanel.Controls.Add(printButton);
        buttonPanel.Controls.Add(deleteButton);
        buttonPanel.Controls.Add(closePanel);
        buttonPanel.Controls.Add(saveButton);
        buttonPanel.Dock = DockStyle.Bottom;
        buttonPanel.Location = new Point(0, 37);
        buttonPanel.Name = StringTable.Get(1114701104);
        buttonPanel.Size = new Size(775, 36);
        buttonPanel.TabIndex = 1;
        newButton.Image = (Image)resources.GetObject(StringTable.Get(1114701097));
        newButton.Location = new Point(7, 6);
        newButton.Name = StringTable.Get(1114701279);
        newButton.Size = new Size(84, 24);
        newButton.TabIndex = 0;
        newButton.Text = StringTable.Get(1114701263);
        newButton.Click += OnNewClick;
        newButton.Enter += OnNewEnter;
        printButton.Image = (Image)resources.GetObject(StringTable.Get(1114686724));
        printButton.Location = new Point(277, 6);
        printButton.Name = StringTable.Get(1114686761);
        printButton.Size = new Size(84, 24);
        printButton.TabIndex = 3;
        printButton.Text = StringTable.Get(1114686936);
        printButton.Click += OnPrintClick;
        printButton.Enter += OnPrintEnter;
        deleteButton.Image = (Image)resources.GetObject(StringTable.Get(1114677104));
        deleteButton.Location = new Point(187, 6);
        deleteButton.Name = StringTable.Get(1114677093);
        deleteButton.Size = new Size(84, 24);
        deleteButton.TabIndex = 2;
        deleteButton.Text = StringTable.Get(1114684971);
        deleteButton.Click += OnDeleteClick;
        deleteButton.Enter += OnDeleteEnter;
        closePanel.Controls.Add(closeButton);
        closePanel.Dock = DockStyle.Right;
        closePanel.Location = new Point(673, 0);
        closePanel.Name = StringTable.Get(1114701308);
        closePanel.Size = new Size(102, 36);
        closePanel.TabIndex = 4;
        closeButton.Image = (Image)resources.GetObject(StringTable.Get(1114686932));
        closeButton.Location = new Point(11, 6);
        closeButton.Name = StringTable.Get(1114686969);
        closeButton.Size = new Size(84, 24);
        closeButton.TabIndex = 0;
        closeButton.Text = StringTable.Get(1114686952);
        closeButton.Click += OnCloseClick;
        closeButton.Enter += OnCloseEnter;
        saveButton.Image = (Image)resources.GetObject(StringTable.Get(1114684967));
        saveButton.Location = new Point(97, 6);
        saveButton.Name = StringTable.Get(1114676547);
        saveButton.Size = new Size(84, 24);
        saveButton.TabIndex = 1;
        saveButton.Text = StringTable.Get(1114676595);
        saveButton.Click += OnSaveClick;
        saveButton.Enter += OnSaveEnter;
        spareView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        spareView1.Name = StringTable.Get(1114701301);
        spareView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        spareView1.OptionsView.ShowGroupPanel = false;
        spareView2.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        spareView2.Name = StringTable.Get(1114701215);
        spareView2.OptionsSelection.EnableAppearanceFocusedCell = false;
        spareView2.OptionsView.ShowGroupPanel = false;
        clockTimer.Enabled = true;
        clockTimer.Interval = 1000;
        clockTimer.Tick += OnClockTick;
        bottomPanel.Controls.Add(totalPanel);
        bottomPanel.Controls.Add(buttonPanel);
        bottomPanel.Controls.Add(deleteRowButton);
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new Point(0, 346);
        bottomPanel.Name = StringTable.Get(1114701199);
        bottomPanel.Size = new Size(775, 73);
        bottomPanel.TabIndex = 2;
        totalPanel.Controls.Add(detailTotalEdit);
        totalPanel.Controls.Add(detailTotalLabel);
        totalPanel.Dock = DockStyle.Right;
        totalPanel.Location = new Point(393, 0);
        totalPanel.Name = StringTable.Get(1114641690);
        totalPanel.Size = new Size(382, 37);
        totalPanel.TabIndex = 0;
        notesLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        notesLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        notesLabel.Location = new Point(264, 62);
        notesLabel.Name = StringTable.Get(1114686650);
        notesLabel.Size = new Size(76, 13);
        notesLabel.TabIndex = 10;
        notesLabel.Text = StringTable.Get(1114701240);
        headerPanel.Controls.Add(departmentLookUp);
        headerPanel.Controls.Add(departmentLabel);
        headerPanel.Controls.Add(notesEdit);
        headerPanel.Controls.Add(balanceEdit);
        headerPanel.Controls.Add(notesLabel);
        headerPanel.Controls.Add(titleLabel);
        headerPanel.Controls.Add(amountLabel);
        headerPanel.Controls.Add(amountEdit);
        headerPanel.Controls.Add(accountLabel);
        headerPanel.Controls.Add(accountLookUp);
        headerPanel.Controls.Add(rateLabel);
        headerPanel.Controls.Add(currencyLabel);
        headerPanel.Controls.Add(dateLabel);
        headerPanel.Controls.Add(numberLabel);
        headerPanel.Controls.Add(infoPanel);
        headerPanel.Controls.Add(numberEdit);
        headerPanel.Controls.Add(dateEdit);
        headerPanel.Controls.Add(currencyCombo);
        headerPanel.Controls.Add(rateEdit);
        headerPanel.Dock = DockStyle.Top;
        headerPanel.Location = new Point(0, 0);
        headerPanel.Name = StringTable.Get(1114686948);
        headerPanel.Size = new Size(775, 111);
        headerPanel.TabIndex = 0;
        departmentLookUp.Location = new Point(92, 59);
        departmentLookUp.Name = StringTable.Get(1114644486);
        departmentLookUp.Properties.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        departmentLookUp.Properties.NullText = string.Empty;
        departmentLookUp.Size = new Size(129, 20);
        departmentLookUp.TabIndex = 17;
        departmentLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        departmentLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        departmentLabel.Location = new Point(14, 61);
        departmentLabel.Name = StringTable.Get(1114676483);
        departmentLabel.Size = new Size(74, 13);
        departmentLabel.TabIndex = 16;
        departmentLabel.Text = StringTable.Get(1114644521);
        notesEdit.Location = new Point(346, 61);
        notesEdit.Name = StringTable.Get(1114701124);
        notesEdit.Size = new Size(288, 20);
        notesEdit.TabIndex = 11;
        notesEdit.TabStop = false;
        notesEdit.EditValueChanged += OnNotesChanged;
        notesEdit.Enter += OnNotesEnter;
        balanceEdit.EditValue = new decimal(new int[]
        {
            0,
            0,
            0,
            0
        });
        balanceEdit.Location = new Point(481, 9);
        balanceEdit.Name = StringTable.Get(1114700362);
        balanceEdit.Properties.Appearance.BackColor = Color.White;
        balanceEdit.Properties.Appearance.Font = new Font(StringTable.Get(1114677807), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
        balanceEdit.Properties.Appearance.Options.UseBackColor = true;
        balanceEdit.Properties.Appearance.Options.UseFont = true;
        balanceEdit.Properties.Appearance.Options.UseTextOptions = true;
        balanceEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        balanceEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        balanceEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        balanceEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        balanceEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
        balanceEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        balanceEdit.Properties.Mask.MaskType = MaskType.Numeric;
        balanceEdit.Properties.ReadOnly = true;
        balanceEdit.Size = new Size(153, 20);
        balanceEdit.TabIndex = 7;
        balanceEdit.TabStop = false;
        titleLabel.Appearance.Font = new Font(StringTable.Get(1114677807), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
        titleLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Near;
        titleLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        titleLabel.Location = new Point(10, 88);
        titleLabel.Name = StringTable.Get(1114700416);
        titleLabel.Size = new Size(190, 16);
        titleLabel.TabIndex = 4;
        titleLabel.Text = StringTable.Get(1114644703);
        amountLabel.Appearance.Font = new Font(StringTable.Get(1114677807), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        amountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        amountLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        amountLabel.Location = new Point(227, 38);
        amountLabel.Name = StringTable.Get(1114684504);
        amountLabel.Size = new Size(113, 13);
        amountLabel.TabIndex = 8;
        amountLabel.Text = StringTable.Get(1114700767);
        amountEdit.EditValue = new decimal(new int[]
        {
            0,
            0,
            0,
            0
        });
        amountEdit.Location = new Point(346, 35);
        amountEdit.Name = StringTable.Get(1114700750);
        amountEdit.Properties.Appearance.BackColor = Color.FromArgb(255, 192, 192);
        amountEdit.Properties.Appearance.Font = new Font(StringTable.Get(1114677807), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        amountEdit.Properties.Appearance.Options.UseBackColor = true;
        amountEdit.Properties.Appearance.Options.UseFont = true;
        amountEdit.Properties.Appearance.Options.UseTextOptions = true;
        amountEdit.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        amountEdit.Properties.DisplayFormat.FormatString = StringTable.Get(1114674954);
        amountEdit.Properties.DisplayFormat.FormatType = FormatType.Numeric;
        amountEdit.Properties.EditFormat.FormatString = StringTable.Get(1114674954);
        amountEdit.Properties.EditFormat.FormatType = FormatType.Numeric;
        amountEdit.Properties.Mask.EditMask = StringTable.Get(1114674954);
        amountEdit.Properties.Mask.MaskType = MaskType.Numeric;
        amountEdit.Size = new Size(129, 20);
        amountEdit.TabIndex = 9;
        amountEdit.EditValueChanged += OnAmountChanged;
        amountEdit.Enter += OnAmountEnter;
        accountLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        accountLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        accountLabel.Location = new Point(227, 12);
        accountLabel.Name = StringTable.Get(1114700796);
        accountLabel.Size = new Size(113, 13);
        accountLabel.TabIndex = 5;
        accountLabel.Text = StringTable.Get(1114644676);
        accountLookUp.Location = new Point(346, 9);
        accountLookUp.Name = StringTable.Get(1114686837);
        accountLookUp.Properties.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        accountLookUp.Properties.NullText = string.Empty;
        accountLookUp.Size = new Size(129, 20);
        accountLookUp.TabIndex = 6;
        accountLookUp.EditValueChanged += OnAccountChanged;
        accountLookUp.Enter += OnAccountEnter;
        rateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        rateLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        rateLabel.Location = new Point(445, 88);
        rateLabel.Name = StringTable.Get(1114700690);
        rateLabel.Size = new Size(33, 13);
        rateLabel.TabIndex = 14;
        rateLabel.Text = StringTable.Get(1114700387);
        currencyLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        currencyLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        currencyLabel.Location = new Point(227, 88);
        currencyLabel.Name = StringTable.Get(1114685248);
        currencyLabel.Size = new Size(113, 13);
        currencyLabel.TabIndex = 12;
        currencyLabel.Text = StringTable.Get(1114685307);
        dateLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        dateLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        dateLabel.Location = new Point(12, 37);
        dateLabel.Name = StringTable.Get(1114700685);
        dateLabel.Size = new Size(76, 13);
        dateLabel.TabIndex = 2;
        dateLabel.Text = StringTable.Get(1114700721);
        numberLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        numberLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        numberLabel.Location = new Point(12, 12);
        numberLabel.Name = StringTable.Get(1114685097);
        numberLabel.Size = new Size(76, 13);
        numberLabel.TabIndex = 0;
        numberLabel.Text = StringTable.Get(1114700705);
        infoPanel.Controls.Add(officeLabel);
        infoPanel.Controls.Add(userLabel);
        infoPanel.Controls.Add(timeLabel);
        infoPanel.Controls.Add(clockEdit);
        infoPanel.Controls.Add(userEdit);
        infoPanel.Controls.Add(officeEdit);
        infoPanel.Dock = DockStyle.Right;
        infoPanel.Location = new Point(640, 0);
        infoPanel.Name = StringTable.Get(1114686880);
        infoPanel.Size = new Size(135, 111);
        infoPanel.TabIndex = 11;
        officeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        officeLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        officeLabel.Location = new Point(11, 59);
        officeLabel.Name = StringTable.Get(1114685154);
        officeLabel.Size = new Size(47, 13);
        officeLabel.TabIndex = 69;
        officeLabel.Text = StringTable.Get(1114699862);
        userLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        userLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        userLabel.Location = new Point(9, 35);
        userLabel.Name = StringTable.Get(1114699844);
        userLabel.Size = new Size(49, 13);
        userLabel.TabIndex = 61;
        userLabel.Text = StringTable.Get(1114699881);
        timeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
        timeLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
        timeLabel.Location = new Point(9, 12);
        timeLabel.Name = StringTable.Get(1114699878);
        timeLabel.Size = new Size(49, 13);
        timeLabel.TabIndex = 60;
        timeLabel.Text = StringTable.Get(1114699787);
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(775, 419);
        Controls.Add(detailGrid);
        Controls.Add(headerPanel);
        Controls.Add(bottomPanel);
        KeyPreview = true;
        Name = StringTable.Get(1114644726);
        Text = StringTable.Get(1114646186);
        FormClosing += OnFormClosing;
        Load += OnFormLoad;
        KeyDown += OnFormKeyDown;
        ((ISupportInitialize)officeEdit.Properties).EndInit();
        ((ISupportInitialize)rateEdit.Properties).EndInit();
        ((ISupportInitialize)detailTotalEdit.Properties).EndInit();
        ((ISupportInitialize)userEdit.Properties).EndInit();
        ((ISupportInitialize)clockEdit.Properties).EndInit();
        ((ISupportInitialize)currencyCombo.Properties).EndInit();
        ((ISupportInitialize)dateEdit.Properties.VistaTimeProperties).EndInit();
        ((ISupportInitialize)dateEdit.Properties).EndInit();
        ((ISupportInitialize)numberEdit.Properties).EndInit();
        ((ISupportInitialize)detailGrid).EndInit();
        ((ISupportInitialize)detailView).EndInit();
        ((ISupportInitialize)accountRepositoryLookUp).EndInit();
        ((ISupportInitialize)accountRepositoryView).EndInit();
        ((ISupportInitialize)rateRepositoryEdit).EndInit();
        ((ISupportInitialize)amountRepositoryEdit).EndInit();
        ((ISupportInitialize)departmentRepositoryLookUp).EndInit();
        ((ISupportInitialize)departmentRepositoryView).EndInit();
        ((ISupportInitialize)repositoryCombo).EndInit();
        ((ISupportInitialize)repositoryComboView).EndInit();
        ((ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        closePanel.ResumeLayout(false);
        ((ISupportInitialize)spareView1).EndInit();
        ((ISupportInitialize)spareView2).EndInit();
        bottomPanel.ResumeLayout(false);
        totalPanel.ResumeLayout(false);
        headerPanel.ResumeLayout(false);
        ((ISupportInitialize)departmentLookUp.Properties).EndInit();
        ((ISupportInitialize)notesEdit.Properties).EndInit();
        ((ISupportInitialize)balanceEdit.Properties).EndInit();
        ((ISupportInitialize)amountEdit.Properties).EndInit();
        ((ISupportInitialize)accountLookUp.Properties).EndInit();
        infoPanel.ResumeLayout(false);
        ResumeLayout(false);
    }
}
