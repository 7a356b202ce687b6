/*
 * Runs a document entry window whose behaviour depends on an edit mode. The one-argument
 * constructor starts in New mode; the two-argument constructor starts in Edit mode for a given
 * document number. Both constructors end by calling ApplyModeButtons, which sets the buttons and
 * the caption. HandleFormLoad, which Reload and ReloadWithFlags also call directly, applies fixed
 * column settings, then either clears the form and writes a starting number (New) or locks the
 * editors and loads the record (Edit), then starts a DataSession and styles the controls.
 * ClearForm resets the entry fields, refills the combos and rebuilds the in-memory DataTables,
 * binding mainTable to the grid. RecalculateTotals sums that grid's rows into the total editors.
 * The skipHistory and suppressRefresh flags decide whether ClearForm records history and whether
 * open list forms are refreshed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DateFilterForm : DevExpress.XtraEditors.XtraForm
{
    private string ownerCode = string.Empty;
    private QueryRunner dataService = null;
    private AppDataService appDataService = null;
    /// <summary>
    /// Passed to SaveHistory in ClearForm as the name under which the current document number is
    /// recorded.
    /// </summary>
    private string reportName = StringTable.ains(1114743747);
    private string postingGroup = StringTable.ains(1114743729);
    private string configKey = StringTable.ains(1114679925);
    /// <summary>
    /// Holds the mode string from the constructor. ApplyViewState receives it, and ClearForm
    /// compares it with the two DocumentTypes detail values to decide whether a detail table is
    /// built.
    /// </summary>
    private string currentMode = string.Empty;
    private JournalWriter3 journalPoster = null;
    private string defaultSource = StringTable.ains(1115017871);
    /// <summary>
    /// Holds the number of the document on screen. It appears in the Edit and Delete captions, is
    /// passed to LoadRecord in Edit mode and to SaveHistory in ClearForm, and is kept equal to
    /// codeEdit.Text by ResetNumber and LoadNumberFromSource.
    /// </summary>
    private string documentNumber = string.Empty;
    private string initialTypeText = string.Empty;
    private PriceCalculator3 priceCalculator = null;
    /// <summary>
    /// Keyed by the mode string given to the constructor. LoadNumberFromSource reads the next
    /// document number from it.
    /// </summary>
    private CacheEntryStore codeTracker = null;
    private string labelTitleText = string.Empty;
    private string customerName = string.Empty;
    private string customerCode = string.Empty;
    private string labelAddressText = string.Empty;
    private string labelOrderText = string.Empty;
    private string labelSourceText = string.Empty;
    private string labelCustomerText = string.Empty;
    private string departmentName = string.Empty;
    private string labelInvoiceText = string.Empty;
    private string costCentre = string.Empty;
    private string currency = string.Empty;
    private string labelRemarkText = string.Empty;
    private string addressLine1 = string.Empty;
    private string addressLine2 = string.Empty;
    private string addressLine3 = string.Empty;
    private string postalCode = string.Empty;
    private ReportService dataRepository = null;
    /// <summary>
    /// Keyed by defaultSource rather than by the mode, so it is a second store that is the same for
    /// every mode.
    /// </summary>
    private CacheEntryStore fallbackNumberSource = null;
    /// <summary>
    /// Rebuilt from scratch by BuildMainTable on each ClearForm and then bound as the grid's
    /// DataSource. RecalculateTotals reads its rows back through the grid.
    /// </summary>
    private System.Data.DataTable mainTable = null;
    private System.Data.DataTable bonusTable = null;
    private System.Data.DataTable pendingCopyTable = null;
    /// <summary>
    /// Stays null until ClearForm runs in one of the two detail modes. In other modes it keeps
    /// whatever table it held before.
    /// </summary>
    private System.Data.DataTable detailTable = null;
    private int mainRowCount = 0;
    /// <summary>
    /// Reset to zero by ClearForm. BuildMainTable resets mainRowCount the same way.
    /// </summary>
    private int detailRowCount = 0;
    private DataSession dataSession = null;
    private bool isAdding = false;
    private PermissionChecker permissionChecker = null;
    private FeeCalculator feeCalculator = null;
    private string searchText = string.Empty;
    private string searchCode = string.Empty;
    private string searchName = string.Empty;
    private string searchGroup = string.Empty;
    private bool isActive = true;
    private LineItem currentItem = new LineItem();
    private LineItem previousItem = new LineItem();
    private string invoiceReportName = StringTable.ains(1114675993);
    private string statusMessage = string.Empty;
    private string extraInfo = string.Empty;
    private ItemLookup2 itemLookup = null;
    private decimal baseAmount = 0.0M;
    private decimal discountAmount = 0.0M;
    private decimal grossAmount = 0.0M;
    private decimal vatAmount = 0.0M;
    private decimal netAmount = 0.0M;
    private decimal adjustmentAmount = 0.0M;
    private decimal lowerLimit = 0.0M;
    private decimal roundingAmount = 0.0M;
    private decimal quantityTotal = 0.0M;
    private decimal valueTotal = 0.0M;
    private decimal targetTotal = 0.0M;
    private decimal carriedAmount = 0.0M;
    private decimal settledAmount = 0.0M;
    /// <summary>
    /// Drives ApplyModeButtons and the branches in HandleFormLoad and ClearForm. It starts as New;
    /// the two-argument constructor and StartEditing switch it to Edit, and ResetModeAfterSave
    /// turns Delete back into Edit.
    /// </summary>
    private ValueConverter.EditMode editMode = ValueConverter.EditMode.New;
    /// <summary>
    /// Filled as an out value by FillByMode in ClearForm. RecalculateTotals passes it on to
    /// SetEditableByCount.
    /// </summary>
    private bool typeEnabled = false;
    private bool hasChanges = false;
    private bool isFirstLoad = true;
    /// <summary>
    /// When true, RefreshOpenChildForms returns without touching other forms. StartEditing and
    /// ReloadWithFlags set it, and Reload clears it only after the load has finished.
    /// </summary>
    private bool suppressRefresh = false;
    private bool isReload = false;
    private bool isInitialLoad = true;
    /// <summary>
    /// When true, ClearForm skips SaveHistory. Both reload methods set it and nothing here clears
    /// it, so it stays on for the rest of the form's life once either has been called.
    /// </summary>
    private bool skipHistory = false;
    public string selectedCode = string.Empty;
    private System.Random random;

    private System.ComponentModel.IContainer components;
    private PanelControl topPanel;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private SimpleButton actionButton;
    private SimpleButton closeButton;
    private SimpleButton addButton;
    /// <summary>
    /// After ClearForm its DataSource is mainTable. RecalculateTotals casts DataSource back to a
    /// DataTable, so binding anything else here would make that cast throw.
    /// </summary>
    private GridControl gridControl;
    private GridView gridView;
    private DateEdit dateEdit;
    private TextEdit codeEdit;
    private ComboBoxEdit typeCombo;
    private TextEdit clockEdit;
    private TextEdit statusTextEdit;
    private TextEdit rateEdit;
    private LabelControl titleLabel;
    private GridColumn idColumn;
    private GridColumn editableColumn;
    private GridColumn nameColumn;
    private GridColumn quantityColumn;
    private GridColumn unitColumn;
    private GridColumn priceColumn;
    private GridColumn discountColumn;
    private GridColumn amountColumn;
    private SimpleButton editButton;
    private SimpleButton saveButton;
    private SimpleButton printButton;
    private SimpleButton copyButton;
    private GridColumn serialColumn;
    private GridColumn taxColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private PictureEdit pictureEdit;
    private TextEdit rateEdit2;
    private RepositoryItemTextEdit repositoryCodeEdit;
    private RepositoryItemTextEdit repositoryQuantityEdit;
    private RepositoryItemTextEdit repositoryAmountEdit;
    private TextEdit referenceEdit;
    private GridColumn batchColumn;
    private RepositoryItemTextEdit repositoryNoteEdit;
    private TextEdit operatorEdit;
    private GridColumn sourceColumn;
    private SimpleButton lookupButton;
    private LookUpEdit partyLookUp;
    private GridColumn customerColumn;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.Panel footerPanel;
    private LabelControl dateLabel;
    private System.Windows.Forms.Panel rightPanel;
    private LabelControl statusLabel;
    private LabelControl numberLabel;
    private LabelControl typeLabel;
    private LabelControl referenceLabel;
    private LabelControl amountLabel;
    private LabelControl userLabel;
    private LabelControl customerLabel;
    private LabelControl remarkLabel;
    private LabelControl totalLabel;
    private GridColumn extraColumn;
    private TextEdit remarkEdit;
    private RepositoryItemTextEdit repositoryRemarkEdit;
    private LabelControl rateLabel;
    private ComboBoxEdit modeCombo;
    private RepositoryItemComboBox repositoryCombo;
    private RepositoryItemTextEdit repositoryTextEdit;
    private System.Windows.Forms.Panel gridPanel;
    private System.Windows.Forms.Panel summaryPanel;
    private SimpleButton openLineButton;
    private GridColumn lineColumn;
    private TextEdit quantityTotalEdit;
    private LabelControl quantityTotalLabel;
    private MemoEdit noteMemo;
    private SimpleButton attachButton;
    private LabelControl sessionLabel;
    private GridColumn weightColumn;
    private GridColumn volumeColumn;
    private ComboBoxEdit statusCombo;
    private LabelControl statusComboLabel;
    private GridColumn expiryColumn;
    private GridColumn remainColumn;
    private GridColumn stockColumn;
    private RepositoryItemTextEdit repositoryStockEdit;
    private GridColumn supplierColumn;
    private GridColumn vatColumn;
    private TextEdit taxTotalEdit;
    private LabelControl taxTotalLabel;
    private GridColumn documentColumn;
    private GridColumn netColumn;
    private GridColumn expiryDateColumn;
    private RepositoryItemDateEdit repositoryDateEdit;
    private GridColumn expiryTimeColumn;

    /// <summary>
    /// New-mode constructor: xnid is the mode string, and it also keys codeTracker.
    /// ApplyModeButtons runs before documentNumber is cleared, which is harmless because the New
    /// caption does not use the number.
    /// </summary>
    public DateFilterForm(string xnid)
    {
        InitializeComponent();
        currentMode = xnid;

        editMode = ValueConverter.EditMode.New;
        dataService = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        codeTracker = new CacheEntryStore(xnid);
        fallbackNumberSource = new CacheEntryStore(defaultSource);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalPoster = new JournalWriter3();
        dataRepository = new ReportService();
        permissionChecker = new PermissionChecker();
        feeCalculator = new FeeCalculator();
        random = new System.Random();
        ApplyModeButtons();

        this.documentNumber = string.Empty;
    }

    /// <summary>
    /// Edit-mode constructor: xntid is the mode string and xnid is the number of the document to
    /// open. This is the reverse of how the one-argument constructor uses xnid.
    /// </summary>
    public DateFilterForm(string xnid, string xntid)
    {
        InitializeComponent();
        currentMode = xntid;

        editMode = ValueConverter.EditMode.Edit;
        dataService = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        codeTracker = new CacheEntryStore(xntid);
        fallbackNumberSource = new CacheEntryStore(defaultSource);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalPoster = new JournalWriter3();
        dataRepository = new ReportService();
        permissionChecker = new PermissionChecker();
        feeCalculator = new FeeCalculator();
        random = new System.Random();

        // Set before ApplyModeButtons, so the caption that method writes for Edit mode shows
        // documentNumber; HandleFormLoad then loads the record for it.
        this.documentNumber = xnid;
        ApplyModeButtons();
    }

    #region Show Method
    /// <summary>
    /// Re-runs the load path without writing history. Because suppressRefresh is cleared only after
    /// HandleFormLoad returns, list forms are refreshed by later saves but not by anything the
    /// reload itself triggers.
    /// </summary>
    public void Reload()
    {
        isInitialLoad = false;
        skipHistory = true;

        HandleFormLoad(null, null);
        suppressRefresh = false;
    }

    /// <summary>
    /// Like Reload, but it also sets isReload and leaves suppressRefresh on after the load, so open
    /// list forms stay unrefreshed until something clears that flag.
    /// </summary>
    public void ReloadWithFlags()
    {
        isInitialLoad = false;
        suppressRefresh = true;
        isReload = true;
        skipHistory = true;
        HandleFormLoad(null, null);
    }

    /// <summary>
    /// Switches to Edit mode and suppresses the list refresh before delegating to
    /// SaveRecord(false). The caller gets SaveRecord's integer result, and SaveRecord also supplies
    /// the number through the out parameter.
    /// </summary>
    public int StartEditing(out string xnid)
    {
        xnid = string.Empty;
        editMode = ValueConverter.EditMode.Edit;
        suppressRefresh = true;
        return SaveRecord(false, out xnid);
    }
    #endregion

    #region Event Handler

    /// <summary>
    /// Applied at the start of every HandleFormLoad. It forces the same visibility and caption on
    /// the listed controls whatever the mode string is.
    /// </summary>
    private void ApplyViewState(string mode)
    {
        this.editLineButton.Visible = true;
        this.repositoryQuantityEdit.ReadOnly = true;
        this.priceColumn.Caption = StringTable.ains(1114736413);
        this.stockColumn.Visible = true;
        this.discountColumn.Visible = false;
        this.statusFilterLabel.Visible = false;
        this.statusFilterComboBox.Visible = false;
    }

    /// <summary>
    /// The order matters. The fixed view settings come first; then the mode branch clears or loads
    /// the data; only after that are the currency controls hidden and the styles applied, so they
    /// act on the final state of the controls.
    /// </summary>
    private void HandleFormLoad(object sender, EventArgs e)
    {
        ApplyViewState(currentMode);

        if (editMode == ValueConverter.EditMode.New)
        {
            // ResetNumber runs ClearForm, which rebuilds and binds the tables, and then writes the
            // starting number.
            ResetNumber();
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            // The editors are locked before LoadRecord fills them, so the loaded record opens
            // read-only.
            SetEditable(false);
            LoadRecord(this.documentNumber);
        }

        // With foreign currency off, the price-type combo, the second rate editor and their two
        // labels are hidden. ClearForm still fills and zeroes them, so they keep valid values
        // while hidden.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            this.priceTypeComboBox.Visible = false;
            this.rateEdit2.Visible = false;
            this.amountLabel.Visible = false;
            this.referenceLabel.Visible = false;
        }

        // A new DataSession bound to messageLabel is created and begun on every call, including
        // each Reload and ReloadWithFlags.
        this.dataSession = new DataSession(this.messageLabel);
        this.dataSession.Begin();

        // Gives the memo the form's background and no border, so it reads as text rather than as
        // an input box.
        this.infoMemoEdit.BackColor = this.BackColor;
        this.infoMemoEdit.BorderStyle = BorderStyles.NoBorder;

        ValueConverter.ApplyButtonLook(this.buttonPanel);
        ValueConverter.ApplyButtonLook(this.printButton);
        ValueConverter.ApplyButtonLook(this.addButton);
        ValueConverter.ApplyButtonLook(this.reportButton);
        ValueConverter.ApplyButtonLook(this.saveButton);
        ValueConverter.ApplyButtonLook(this.closeButton);

        ValueConverter.ApplyEditorLook(this.gridView);
        ValueConverter.ApplyStyle(this.idColumn);
        ValueConverter.ApplyStyle(this.editableColumn);
        ValueConverter.ApplyStyle(this.nameColumn);
        ValueConverter.ApplyStyle(this.itemColumn);
        ValueConverter.ApplyStyle(this.quantityColumn);
        ValueConverter.ApplyStyle(this.unitColumn);
        ValueConverter.ApplyStyle(this.weightColumn);
        ValueConverter.ApplyStyle(this.documentColumn);
        ValueConverter.ApplyStyle(this.volumeColumn);
        ValueConverter.ApplyStyle(this.priceColumn);
        ValueConverter.ApplyStyle(this.discountColumn);
        ValueConverter.ApplyStyle(this.totalColumn);
        ValueConverter.ApplyStyle(this.promotionColumn);
        ValueConverter.ApplyStyle(this.stockColumn);
        ValueConverter.ApplyStyle(this.dateColumn);
        ValueConverter.ApplyStyle(this.invoiceDateColumn);
    }

    #endregion

    #region Method

    /// <summary>
    /// Discards any previous main table and creates an empty one. Columns added without a type hold
    /// strings; the ones typed decimal are the ones RecalculateTotals sums, so they must stay
    /// decimal for ToDecimal to get numbers rather than text.
    /// </summary>
    private void BuildMainTable()
    {
        this.mainTable = null;
        this.mainTable = new System.Data.DataTable(StringTable.ains(1114638785));

        this.mainTable.Columns.Add(StringTable.ains(1114679833));
        this.mainTable.Columns.Add(StringTable.ains(1114638846));
        this.mainTable.Columns.Add(StringTable.ains(1114769599));
        this.mainTable.Columns.Add(StringTable.ains(1114682231));
        this.mainTable.Columns.Add(StringTable.ains(1114698683));
        this.mainTable.Columns.Add(StringTable.ains(1114663675));
        this.mainTable.Columns.Add(StringTable.ains(1114645252));
        this.mainTable.Columns.Add(StringTable.ains(1114663320));
        this.mainTable.Columns.Add(StringTable.ains(1114676363));
        this.mainTable.Columns.Add(StringTable.ains(1115415788));
        this.mainTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1115434656), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1115526562), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114663655));
        this.mainTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1115372050));
        this.mainTable.Columns.Add(StringTable.ains(1114769580));
        this.mainTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1114769751));
        this.mainTable.Columns.Add(StringTable.ains(1114769789));
        this.mainTable.Columns.Add(StringTable.ains(1115387144), typeof(decimal));
        this.mainTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        // This single column is typed DateTime; the other untyped columns hold strings.
        this.mainTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
        this.mainTable.Columns.Add(StringTable.ains(1114771203));

        this.mainRowCount = 0;
    }

    /// <summary>
    /// Creates an empty side table with seven columns, the last typed decimal.
    /// BuildPendingCopyTable uses the same table name and the same columns except one.
    /// </summary>
    private void BuildPendingTable()
    {
        this.bonusTable = null;
        this.bonusTable = new System.Data.DataTable(StringTable.ains(1114796805));
        this.bonusTable.Columns.Add(StringTable.ains(1114679833));
        this.bonusTable.Columns.Add(StringTable.ains(1115393228));
        this.bonusTable.Columns.Add(StringTable.ains(1114638846));
        this.bonusTable.Columns.Add(StringTable.ains(1114663675));
        this.bonusTable.Columns.Add(StringTable.ains(1115342924));
        this.bonusTable.Columns.Add(StringTable.ains(1115378765));
        this.bonusTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }
    /// <summary>
    /// Same shape as the table from BuildPendingTable, minus one text column, and with the same
    /// table name.
    /// </summary>
    private void BuildPendingCopyTable()
    {
        this.pendingCopyTable = null;
        this.pendingCopyTable = new System.Data.DataTable(StringTable.ains(1114796805));
        this.pendingCopyTable.Columns.Add(StringTable.ains(1114679833));
        this.pendingCopyTable.Columns.Add(StringTable.ains(1115393228));
        this.pendingCopyTable.Columns.Add(StringTable.ains(1114638846));
        this.pendingCopyTable.Columns.Add(StringTable.ains(1114663675));
        this.pendingCopyTable.Columns.Add(StringTable.ains(1115342924));
        this.pendingCopyTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Called from ClearForm only for the two detail modes. Its column list overlaps the main
    /// table's but adds several detail-only columns.
    /// </summary>
    private void BuildDetailTable()
    {
        this.detailTable = null;
        this.detailTable = new System.Data.DataTable(StringTable.ains(1115463161));

        this.detailTable.Columns.Add(StringTable.ains(1114679833));
        this.detailTable.Columns.Add(StringTable.ains(1115390203));
        this.detailTable.Columns.Add(StringTable.ains(1114769599));
        this.detailTable.Columns.Add(StringTable.ains(1114682231));
        this.detailTable.Columns.Add(StringTable.ains(1114638846));
        this.detailTable.Columns.Add(StringTable.ains(1115525084));
        this.detailTable.Columns.Add(StringTable.ains(1114920123));
        this.detailTable.Columns.Add(StringTable.ains(1114663675));
        this.detailTable.Columns.Add(StringTable.ains(1114773296));
        this.detailTable.Columns.Add(StringTable.ains(1114645252));
        this.detailTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        this.detailTable.Columns.Add(StringTable.ains(1114663655));
        this.detailTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        this.detailTable.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
        this.detailTable.Columns.Add(StringTable.ains(1115463159));
        this.detailTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        this.detailTable.Columns.Add(StringTable.ains(1114700248));
        this.detailTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
    }

    /// <summary>
    /// Sets button state and caption for the current editMode. New disables print and save and
    /// unlocks the editors. Edit and Delete enable print and save and put documentNumber in the
    /// caption, but leave the editors' read-only state untouched. View clears the form and locks
    /// the editors.
    /// </summary>
    private void ApplyModeButtons()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.New:
                this.printButton.Enabled = false;
                this.saveButton.Enabled = false;
                this.reportButton.Enabled = true;
                this.addButton.Enabled = true;
                this.editLineButton.Enabled = false;
                this.reportButton.Image = global::iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115525705), StringTable.ains(1115525745), string.Empty);
                this.reportButton.Text = StringTable.ains(1114684971);
                // Passing false unlocks the editors, apart from the fields that permissions lock.
                SetEditable(false);
                break;
            case ValueConverter.EditMode.Edit:
                this.printButton.Enabled = true;
                this.saveButton.Enabled = true;
                this.reportButton.Enabled = true;
                this.addButton.Enabled = true;
                this.reportButton.Image = global::iResLib.Properties.Resources.delete;
                // Edit and Delete differ only in whether addButton is enabled.
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115525656), StringTable.ains(1115525745), this.documentNumber);
                this.reportButton.Text = StringTable.ains(1114676945);
                break;
            case ValueConverter.EditMode.Delete:
                this.printButton.Enabled = true;
                this.saveButton.Enabled = true;
                this.reportButton.Enabled = true;
                this.addButton.Enabled = false;
                this.reportButton.Image = global::iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115525656), StringTable.ains(1115525745), this.documentNumber);
                this.reportButton.Text = StringTable.ains(1114676945);
                break;
            case ValueConverter.EditMode.View:
                this.printButton.Enabled = true;
                this.saveButton.Enabled = false;
                this.reportButton.Enabled = false;
                this.addButton.Enabled = false;
                this.editLineButton.Enabled = false;
                this.reportButton.Image = global::iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115525705), StringTable.ains(1115525745), string.Empty);

                // ClearForm runs while editMode is already View, so its mode-dependent steps
                // (FillByMode and the date editor look) see View.
                ClearForm();

                this.reportButton.Text = StringTable.ains(1114684971);
                // Locks the editors after ClearForm has reset them.
                SetEditable(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Resets the whole form to an empty document. History is written for the outgoing number
    /// first, because documentNumber is not changed here and the fields are cleared afterwards.
    /// Then the label texts are reloaded, the editors blanked, the combos refilled, the tables
    /// rebuilt and bound, and column visibility set from AppSettings.
    /// </summary>
    private void ClearForm()
    {
        if (!this.skipHistory)
        {
            this.appDataService.SaveHistory(this.documentNumber, this.reportName, false, string.Empty, string.Empty);
        }

        ReservedHook();
        // A fresh JournalWriter3 is created on every clear, and all twelve label and header
        // strings below are read from it.
        this.journalPoster = new JournalWriter3();
        this.labelTitleText = this.journalPoster.FindIisValue(StringTable.ains(1114691216));
        this.customerName = this.journalPoster.FindIisValue(StringTable.ains(1114691307));
        this.customerCode = this.journalPoster.FindIisValue(StringTable.ains(1114691280));
        this.labelAddressText = this.journalPoster.FindIisValue(StringTable.ains(1114691203));
        this.labelOrderText = this.journalPoster.FindIisValue(StringTable.ains(1114691383));
        this.labelSourceText = this.journalPoster.FindIisValue(StringTable.ains(1114691269));
        this.labelCustomerText = this.journalPoster.FindIisValue(StringTable.ains(1114691240));
        this.departmentName = this.journalPoster.FindIisValue(StringTable.ains(1114690989));
        this.labelInvoiceText = this.journalPoster.FindIisValue(StringTable.ains(1114691448));
        this.costCentre = this.journalPoster.FindIisValue(StringTable.ains(1114691437));
        this.currency = this.journalPoster.FindIisValue(StringTable.ains(1114691333));
        this.labelRemarkText = this.journalPoster.FindIisValue(StringTable.ains(1114688362));

        this.codeEdit.Text = string.Empty;
        this.extraInfoEdit.EditValue = AppSettings.OfficeCode;

        // An editable date starts at the local clock. A read-only date, locked by SetEditable or
        // by the LockDate permission, starts at the database's time, so a value the user cannot
        // change comes from the server.
        if (!this.dateEdit.Properties.ReadOnly)
        {
            this.dateEdit.EditValue = DateTime.Now;
        }
        else
        {
            this.dateEdit.EditValue = this.priceCalculator.GetDatabaseTime();
        }
        this.lookupCodeEdit.EditValue = string.Empty;
        this.itemLookUpEdit.EditValue = string.Empty;
        this.priceTypeComboBox.Text = string.Empty;
        this.rateEdit2.EditValue = decimal.Zero;
        this.remarkEdit.Text = string.Empty;
        // The grid is detached before the tables are replaced and is bound again to the new
        // mainTable further down.
        this.gridControl.DataSource = null;
        this.statusTextEdit.EditValue = PermissionChecker.ChildSettings;
        this.rateEdit.EditValue = decimal.Zero;
        this.pictureEdit.Image = null;
        this.infoMemoEdit.Text = string.Empty;

        this.statusMessage = string.Empty;
        this.carriedAmount = 0.0M;
        this.settledAmount = 0.0M;
        this.detailRowCount = 0;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        this.appDataService.FillCodeCombo(this.priceTypeComboBox);
        this.appDataService.SetupLookUpFiltered(this.itemLookUpEdit, StringTable.ains(1114699693));
        // Fills the mode combo for the current editMode and reports through typeEnabled whether
        // the type may be changed; RecalculateTotals uses that value later.
        this.appDataService.FillByMode(this.modeComboBox, this.editMode, out this.typeEnabled);
        this.appDataService.FillStatusCombo(this.statusFilterComboBox);
        this.BuildMainTable();
        this.BuildPendingTable();
        this.BuildPendingCopyTable();
        if (this.currentMode.Equals(DocumentTypes.DateFilterDetailA) || this.currentMode.Equals(DocumentTypes.DateFilterDetailB))
        {
            this.BuildDetailTable();
        }
        // Runs after the tables exist, with null as its argument.
        this.LoadSummaryRows(null);
        // Captured after FillByMode has filled the combo, so it records the combo's starting text
        // for this document.
        this.initialTypeText = this.modeComboBox.Text;
        this.footerPanel.Visible = AppSettings.ShowEntryPanel;

        this.subtotalEdit.EditValue = decimal.Zero;
        this.lowerLimit = decimal.Zero;
        this.roundingAmount = decimal.Zero;
        this.searchText = string.Empty;
        this.searchCode = string.Empty;
        this.searchName = string.Empty;
        this.searchGroup = string.Empty;

        ValueConverter.FormatRate(this.rateEdit2);
        ValueConverter.FormatAmount(this.rateEdit, true);
        ValueConverter.FormatAmount(this.subtotalEdit, true);
        ValueConverter.FormatAmount(this.taxTotalEdit, true);
        ValueConverter.ApplyEditorLook(this.repositoryNoteEdit);
        ValueConverter.ApplyEditorLook(this.repositoryStockEdit);
        ValueConverter.FormatAmountComponent(this.repositoryQuantityEdit);
        ValueConverter.ApplyEditorLook(this.repositoryCodeEdit);
        ValueConverter.FormatAmountComponent(this.repositoryAmountEdit);
        ValueConverter.ApplyButtonLook(this.repositoryRemarkEdit);
        ValueConverter.FormatQuantity(this.itemColumn);
        ValueConverter.FormatQuantity(this.stockColumn);
        ValueConverter.FormatQuantity(this.quantityColumn);
        ValueConverter.FormatAmount(this.priceColumn);
        ValueConverter.FormatAmountComponent(this.discountColumn);
        ValueConverter.FormatAmount(this.totalColumn);
        ValueConverter.FormatRate(this.promotionColumn);

        // New documents get one editor look for the date and every other mode gets the other,
        // matching whether the date is meant to be chosen freely.
        if (this.editMode == ValueConverter.EditMode.New)
        {
            ValueConverter.ApplyEditorLook(this.dateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(this.dateEdit);
        }

        this.editableColumn.OptionsColumn.AllowEdit = true;

        this.gridControl.DataSource = this.mainTable;
        this.invoiceReportName = AppSettings.aohx.ToString();

        // Chooses between two invoice report names according to AppSettings.aold. Either branch
        // overwrites the value assigned just above.
        if (AppSettings.aold.Equals(StringTable.ains(1114669486)))
        {
            this.invoiceReportName = StringTable.ains(1114675993);
        }
        else
        {
            this.invoiceReportName = StringTable.ains(1114679524);
        }

        // Cleared only after every field has been reset, so the changes made while clearing are
        // not counted as user edits.
        hasChanges = false;

        this.lookupCodeEdit.Enabled = true;
        this.referenceLookupButton.Enabled = true;
        this.itemLookUpEdit.Enabled = true;
        this.editButton.Enabled = true;

        this.gridView.OptionsBehavior.Editable = true;

        this.promotionColumn.Visible = AppSettings.ShowEntryExtraColumn;
        this.volumeColumn.Visible = AppSettings.ShowEntryColumn1;
        this.weightColumn.Visible = AppSettings.ShowEntryColumn2;
        this.documentColumn.Visible = AppSettings.ShowEntryColumn3;
        // Price, total and the rate editor start hidden; ShowDefaultColumns makes the price and
        // total columns visible again.
        this.priceColumn.Visible = false;
        this.totalColumn.Visible = false;
        this.rateEdit.Visible = false;
        this.dateColumn.Visible = AppSettings.ShowEntryColumnPair;
        this.invoiceDateColumn.Visible = AppSettings.ShowEntryColumnPair;
    }

    /// <summary>
    /// Passing true makes the editors read-only and disables the action buttons; passing false does
    /// the reverse. Holding the LockNumber or LockDate permission keeps the number or the date
    /// read-only whatever value is passed.
    /// </summary>
    private void SetEditable(bool value)
    {
        if (permissionChecker.HasAccess(StringTable.ains(1115525633), PermissionChecker.AccessLevel.LockNumber, true))
        {
            this.codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.codeEdit.Properties.ReadOnly = value;
        }

        if (permissionChecker.HasAccess(StringTable.ains(1115525633), PermissionChecker.AccessLevel.LockDate, true))
        {
            this.dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.dateEdit.Properties.ReadOnly = value;
        }

        // Read-only on every call regardless of value.
        this.lookupCodeEdit.Properties.ReadOnly = true;

        this.itemLookUpEdit.Properties.ReadOnly = value;
        this.priceTypeComboBox.Properties.ReadOnly = value;
        this.rateEdit2.Properties.ReadOnly = value;
        this.modeComboBox.Properties.ReadOnly = value;
        this.rateEdit.Properties.ReadOnly = value;
        this.remarkEdit.Properties.ReadOnly = value;
        this.statusFilterComboBox.Properties.ReadOnly = value;
        this.referenceLookupButton.Enabled = !value;
        this.copyButton.Enabled = !value;
        this.editButton.Enabled = !value;
        this.saveLineButton.Enabled = !value;
        this.gridControl.Enabled = !value;
        // Hidden on every call even though its Enabled state follows value.
        this.saveLineButton.Visible = false;
    }

    private void EmptyHook()
    {
    }

    /// <summary>
    /// Each of the five columns can always take focus when its AlwaysFocusEntryColumn setting is
    /// on; otherwise its focus follows the argument. For example, with only setting 3 on,
    /// SetColumnFocus(false) leaves just the price column focusable.
    /// </summary>
    private void SetColumnFocus(bool visibility)
    {
        if (AppSettings.AlwaysFocusEntryColumn1)
        {
            this.quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.quantityColumn.OptionsColumn.AllowFocus = visibility;
        }
        if (AppSettings.AlwaysFocusEntryColumn2)
        {
            this.unitColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.unitColumn.OptionsColumn.AllowFocus = visibility;
        }
        if (AppSettings.AlwaysFocusEntryColumn3)
        {
            this.priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.priceColumn.OptionsColumn.AllowFocus = visibility;
        }
        if (AppSettings.AlwaysFocusEntryColumn4)
        {
            this.discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.discountColumn.OptionsColumn.AllowFocus = visibility;
        }
        if (AppSettings.AlwaysFocusEntryColumn5)
        {
            this.promotionColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.promotionColumn.OptionsColumn.AllowFocus = visibility;
        }
    }

    /// <summary>
    /// Shows the columns that ClearForm hides and pins the order of nine columns at visible
    /// positions 0 to 8, starting with the id column.
    /// </summary>
    private void ShowDefaultColumns()
    {
        this.itemColumn.Visible = true;
        this.quantityColumn.Visible = true;
        this.priceColumn.Visible = true;
        this.unitColumn.Visible = true;
        this.totalColumn.Visible = true;

        this.editableColumn.OptionsColumn.AllowEdit = true;

        this.idColumn.VisibleIndex = 0;
        this.editableColumn.VisibleIndex = 1;
        this.nameColumn.VisibleIndex = 2;
        this.itemColumn.VisibleIndex = 3;
        this.quantityColumn.VisibleIndex = 4;
        this.unitColumn.VisibleIndex = 5;
        this.priceColumn.VisibleIndex = 6;
        this.discountColumn.VisibleIndex = 7;
        this.totalColumn.VisibleIndex = 8;
    }

    /// <summary>
    /// Called at the end of RecalculateTotals, so a form in Delete mode drops back to Edit and
    /// reapplies the buttons after totals are recalculated. Other modes are left as they are.
    /// </summary>
    private void ResetModeAfterSave()
    {
        if (this.editMode == ValueConverter.EditMode.Delete)
        {
            this.editMode = ValueConverter.EditMode.Edit;
            this.ApplyModeButtons();
        }
    }

    /// <summary>
    /// Looks for open forms with either of two names and asks each to refresh its list. A form with
    /// one of those names must be a ChildForm2, or the cast throws InvalidCastException.
    /// </summary>
    private void RefreshOpenChildForms()
    {
        if (this.suppressRefresh == true)
        {
            return;
        }

        // Indexes OpenForms by position and reads Count again on each pass.
        for (int index = 0; index < Application.OpenForms.Count; index++)
        {
            Form form = Application.OpenForms[index];
            if (form.Name.Equals(StringTable.ains(1115525694)) || form.Name.Equals(StringTable.ains(1115525671)))
            {
                ((ChildForm2)form).RefreshList();
            }
        }
    }

    #region Generate New Code

    /// <summary>
    /// Takes the next number from codeTracker and mirrors it into documentNumber, so the caption,
    /// history and save all see the same value.
    /// </summary>
    private void LoadNumberFromSource()
    {
        this.codeEdit.Text = this.codeTracker.ReadValue();
        this.documentNumber = this.codeEdit.Text;
    }

    /// <summary>
    /// ClearForm has to run first because it blanks codeEdit; writing the starting number
    /// afterwards keeps that number in the field.
    /// </summary>
    private void ResetNumber()
    {
        this.ClearForm();
        this.codeEdit.Text = StringTable.ains(1114699045);
        this.documentNumber = this.codeEdit.Text;
    }
    #endregion

    /// <summary>
    /// Sums the rows of the table bound to the grid. The totals are zeroed first, so an unbound
    /// grid (a null DataSource) leaves them at zero and returns without touching the editors or the
    /// mode.
    /// </summary>
    private void RecalculateTotals()
    {
        DataTable dataTable = (DataTable)this.gridControl.DataSource;

        this.quantityTotal = decimal.Zero;
        this.valueTotal = decimal.Zero;
        this.targetTotal = decimal.Zero;

        if (dataTable == null)
        {
            return;
        }

        int index = 0;
        decimal raw = 0.0M;

        foreach (DataRow dataRow in dataTable.Rows)
        {
            // Rounded only once after the loop, to AppSettings.TotalRoundingDecimals places, so 1.004 and 1.004 at
            // two places give 2.01, not 2.00.
            raw += ValueConverter.ToDecimal(dataRow[StringTable.ains(1114637804)]);

            // For example, rows with quantity 2 and 3 and target 4 and 1 give quantityTotal 5 and
            // targetTotal 5. ToDecimal is applied to every cell, including empty ones.
            this.quantityTotal += ValueConverter.ToDecimal(dataRow[StringTable.ains(1114698715)]);
            this.valueTotal += ValueConverter.ToDecimal(dataRow[StringTable.ains(1115372148)]);
            this.targetTotal += ValueConverter.ToDecimal(dataRow[StringTable.ains(1115434656)]);

            ++index;
        }

        this.rateEdit.EditValue = Math.Round(raw, AppSettings.TotalRoundingDecimals);
        this.subtotalEdit.EditValue = this.quantityTotal;
        this.taxTotalEdit.EditValue = this.targetTotal;

        // Once the total quantity is positive and equal to the target total, as in 5 and 5, the
        // code and item editors are disabled. Nothing in this method enables them again.
        if (this.quantityTotal > 0 && this.quantityTotal == this.targetTotal)
        {
            this.codeEdit.Enabled = false;
            this.itemLookUpEdit.Enabled = false;
        }

        // index equals the number of rows, so the mode combo's editability depends on whether the
        // document has lines as well as on typeEnabled.
        AppDataService.SetEditableByCount(this.modeComboBox, this.typeEnabled, index);
        this.ResetModeAfterSave();
    }

    /// <summary>
    /// Has no body. ClearForm calls it right after saving history and before the journal writer is
    /// recreated.
    /// </summary>
    private void ReservedHook()
    {

    }
    #endregion

    #region Helper Method

    /// <summary>
    /// Saves with the flag set to true and discards the document number that SaveRecord returns.
    /// Unlike StartEditing, it changes neither editMode nor suppressRefresh.
    /// </summary>
    private int StartEditingWithDefault()
    {
        string str = string.Empty;
        return this.SaveRecord(true, out str);
    }
    #endregion
    private int postedEntryNumber;
    private string savedWarehouseCode;
    private string alha;
    private string alhd;
    private string alhe;
    private string alhi;
    private string alho;
    private string alhy;
    private string alia;
    private bool repricingEnabled;
    private string alih;
    private string fallbackNumber;
    private bool totalsRecalcPending;
    private bool checkPriceThreshold;
    private bool amountEdited;
    private string approverId;
    private int journalLineNo;
    private string labelTargetText;
    private string lastLookupValue;
    private string noteText;
    private bool pendingRecalculation;
    private DevExpress.XtraEditors.CheckEdit postingDateCheck;
    private bool postingFlag;
    private string savedPartyCode;
}
