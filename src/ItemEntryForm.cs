/*
 * Holds one item entry document in a grid backed by an in-memory DataTable and works out its
 * subtotal, tax and grand total from the grid rows. Each constructor sets the mode (New or Edit)
 * and builds the helper services, then calls ApplyMode. OnFormLoad, which LoadData and ReloadAll
 * call with null arguments, first calls ResetForm to rebuild all four tables, rebind the grid and
 * reset the editors. It then either sets the default code or loads the entry for entryCode.
 * ApplyMode and SetReadOnly set which controls are enabled, combining the mode with permission
 * checks, and RecalculateTotals moves a Modified entry back to Edit after each recalculation. The
 * flags that the public entry points set decide whether ResetForm writes history and whether
 * RefreshBrowsers touches other open forms.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using iResLib.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ItemEntryForm : XtraForm
{
    /// <summary>
    /// Lookup keys read through StringTable; historyKey is the key ResetForm passes to SaveHistory.
    /// </summary>
    private string historyKey = StringTable.ains(1114951764);
    private string detailKey = StringTable.ains(1115372101);
    private string lineKey = StringTable.ains(1114679925);
    /// <summary>
    /// Both constructors pass this to CacheEntryStore, which works because field initializers run
    /// before the constructor body.
    /// </summary>
    private string storeKey = ActionKeys.ItemEntryScreenKey;
    /// <summary>
    /// The second constructor overwrites this with its sScrCode argument before InitializeComponent
    /// runs.
    /// </summary>
    private string screenCode = DocumentTypes.ItemEntryScreen;
    private string moduleKey = StringTable.ains(1114680924);
    /// <summary>
    /// Code of the entry being shown. It is set by the edit constructor, SetDefaultCode or
    /// ReadStoredCode. LoadEntry and SaveHistory use it, and the Edit and Modified titles display
    /// it.
    /// </summary>
    private string entryCode = string.Empty;
    private string docTypeText = string.Empty;
    private string referenceCode = string.Empty;
    /// <summary>
    /// Reset to zero by ResetForm together with balanceAmount.
    /// </summary>
    private decimal referenceAmount;
    private string lastItemCode = string.Empty;
    private string journalAccount = string.Empty;
    private string extraCode = string.Empty;
    private string extraName = string.Empty;
    private string taxAccount = string.Empty;
    private decimal balanceAmount;
    /// <summary>
    /// ResetForm assigns the same string again, so every reset returns it to this starting value.
    /// </summary>
    private string defaultStatus = StringTable.ains(1114669486);
    private string selectedItemCode = string.Empty;
    /// <summary>
    /// RecalculateTotals sets both totals to zero on each run before it adds up the rows, so they
    /// never carry over between runs.
    /// </summary>
    private decimal lineValueTotal;
    private decimal secondaryTotal;
    /// <summary>
    /// RecalculateTotals compares this to decide whether the other-cost editor's value goes into
    /// the grand total.
    /// </summary>
    private string totalMode = StringTable.ains(1114675993);
    /// <summary>
    /// Filled through the out parameter of FillByMode in ResetForm, then passed to
    /// SetEditableByCount together with the row count.
    /// </summary>
    private bool docTypeEditable;
    private bool isDirty;
    /// <summary>
    /// When true, RefreshBrowsers returns without touching other forms; LoadData, ReloadAll and
    /// TryLoad set it.
    /// </summary>
    private bool suppressBrowserRefresh;
    private bool reloadRequested;
    /// <summary>
    /// Starts true; ReloadAll clears it and sets reloadRequested.
    /// </summary>
    private bool isInteractive = true;
    /// <summary>
    /// When true, ResetForm skips the SaveHistory call; LoadData and ReloadAll set it before
    /// reloading.
    /// </summary>
    private bool skipHistory;
    /// <summary>
    /// Empty after each ResetForm; RecalculateTotals compares it to pick the base the tax
    /// percentage applies to.
    /// </summary>
    private string taxMode = string.Empty;
    private decimal taxAdjustment;
    public string approvalReference = string.Empty;
    /// <summary>
    /// CreateItemsTable resets itemRowCount and ResetForm resets detailRowCount, so both restart at
    /// zero whenever the tables are rebuilt.
    /// </summary>
    private int itemRowCount;
    private int detailRowCount;
    private bool isLoading;
    /// <summary>
    /// Both constructors create these services; ResetForm also replaces journalWriter with a new
    /// instance on every reset.
    /// </summary>
    private QueryRunner queryRunner;
    private AppDataService appData;
    private JournalWriter3 journalWriter;
    private CacheEntryStore cacheStore;
    private PriceCalculator3 priceCalculator;
    private ReportService reportService;
    private ItemLookup2 itemLookup;
    private PermissionChecker permissions;
    /// <summary>
    /// Drives which ApplyMode branch runs, which OnFormLoad branch runs, how FillByMode fills the
    /// document-type combo, and which look the date editor gets.
    /// </summary>
    private ValueConverter.EditMode mode;
    /// <summary>
    /// All four tables are replaced with new, empty instances by the Create methods on every
    /// ResetForm.
    /// </summary>
    private DataTable itemsTable;
    private DataTable taxDetailTable;
    private DataTable subItemsTable;
    private DataTable balancesTable;
    private LineItem currentLine = new LineItem();
    private IContainer components;
    private PanelControl panelTop;
    private Panel panelButtons;
    private SimpleButton btnReset;
    private SimpleButton btnClose;
    private SimpleButton btnSaveNew;
    private GridControl gridItems;
    private GridView gridViewItems;
    private GridView gridView2;
    private GridView gridView3;
    private DateEdit dateEntry;
    private TextEdit txtCode;
    private ComboBoxEdit cmbCode;
    private TextEdit txtDescription;
    private TextEdit txtUser;
    private TextEdit txtGrandTotal;
    private TextEdit txtTaxAmount;
    private TextEdit txtSubtotal;
    private LabelControl lblOtherCost;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn5;
    private GridColumn gridColumn6;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private SimpleButton btnLookup;
    private SimpleButton btnSave;
    private SimpleButton btnPrint;
    private SimpleButton btnAddItem;
    private GridColumn gridColumn9;
    private GridColumn gridColumn10;
    private System.Windows.Forms.Timer clockTimer;
    private PictureEdit picStatus;
    private TextEdit txtCodeValue;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
    private LabelControl lblGrandTotal;
    private TextEdit txtOtherCost;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
    private TextEdit txtBranch;
    private SimpleButton btnApprove;
    private GridColumn gridColumn11;
    private GridColumn gridColumn12;
    private Panel panel1;
    private Panel panel2;
    private Panel panel3;
    private Panel panelTotals;
    private LabelControl labelControl3;
    private Panel panel4;
    private LabelControl labelControl4;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private LabelControl lblCodeValue;
    private LabelControl lblCode;
    private LabelControl labelControl7;
    private LabelControl labelControl8;
    private LabelControl labelControl9;
    private GridColumn gridColumn13;
    private TextEdit txtRemarks;
    private SimpleButton btnOtherCost;
    private SimpleButton btnExtraCost;
    private SimpleButton btnGrandTotal;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
    private LabelControl labelControl10;
    private ComboBoxEdit cmbDocType;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
    private SimpleButton btnExtra;
    private GridColumn gridColumn14;
    private LabelControl labelControl11;
    private LookUpEdit lookUpPartner;
    private TextEdit txtTaxPercent;
    private GridColumn gridColumn15;
    private GridColumn gridColumn16;
    private ComboBoxEdit cmbTaxType;
    private LabelControl labelControl12;
    private GridColumn gridColumn17;
    private GridColumn gridColumn18;
    private GridColumn gridColumn19;
    private GridColumn gridColumn20;
    private GridColumn gridColumn21;
    private GridColumn gridColumn22;
    private GridColumn gridColumn23;
    private GridColumn gridColumn24;
    private GridColumn gridColumn25;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
    private GridColumn gridColumn26;
    private GridColumn gridColumn27;
    private GridColumn gridColumn28;

    /// <summary>
    /// Opens the form for a new entry. InitializeComponent must come first because ApplyMode sets
    /// controls, and the services must exist before ApplyMode because its New branch calls
    /// SetReadOnly, which uses permissions.
    /// </summary>
    public ItemEntryForm()
    {
        this.InitializeComponent();
        this.mode = ValueConverter.EditMode.New;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.permissions = new PermissionChecker();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.cacheStore = new CacheEntryStore(this.storeKey);
        this.appData = new AppDataService(ConfigValues.Session);
        this.itemLookup = new ItemLookup2(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.reportService = new ReportService();
        this.ApplyMode();
        // Clearing the code after ApplyMode changes nothing visible, because the New title is
        // built from string.Empty.
        this.entryCode = string.Empty;
    }

    /// <summary>
    /// Opens the form on an existing entry in Edit mode. entryCode is assigned before ApplyMode
    /// because the Edit branch puts entryCode in the form title.
    /// </summary>
    public ItemEntryForm(string sscode, string sScrCode)
    {
        this.screenCode = sScrCode;
        this.InitializeComponent();
        this.mode = ValueConverter.EditMode.Edit;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.permissions = new PermissionChecker();
        this.priceCalculator = new PriceCalculator3(ConfigValues.Session);
        this.cacheStore = new CacheEntryStore(this.storeKey);
        this.appData = new AppDataService(ConfigValues.Session);
        this.itemLookup = new ItemLookup2(ConfigValues.Session);
        this.journalWriter = new JournalWriter3();
        this.reportService = new ReportService();
        this.entryCode = sscode;
        this.ApplyMode();
    }

    /// <summary>
    /// Reloads the form in its current mode without refreshing browser forms or writing a history
    /// record for the current code.
    /// </summary>
    public void LoadData()
    {
        this.suppressBrowserRefresh = true;
        this.skipHistory = true;
        this.OnFormLoad(null, null);
    }

    /// <summary>
    /// Same reload as LoadData, but also marks the form as not interactive and records that a
    /// reload was requested.
    /// </summary>
    public void ReloadAll()
    {
        this.isInteractive = false;
        this.suppressBrowserRefresh = true;
        this.reloadRequested = true;
        this.skipHistory = true;
        this.OnFormLoad(null, null);
    }

    /// <summary>
    /// Forces Edit mode and suppresses browser refresh, then returns whatever SaveRecord returns
    /// when called with false. message must be assigned before the call because it is an out
    /// parameter, and SaveRecord then overwrites it.
    /// </summary>
    public int TryLoad(out string message)
    {
        message = string.Empty;
        this.mode = ValueConverter.EditMode.Edit;
        this.suppressBrowserRefresh = true;
        return this.SaveRecord(false, out message);
    }

    /// <summary>
    /// ResetForm runs first, so the grid is bound to new empty tables before the New or Edit branch
    /// fills anything. The View and Modified modes take neither branch and keep the cleared form.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.ResetForm();
        if (this.mode == ValueConverter.EditMode.New)
        {
            this.SetDefaultCode();
        }
        else if (this.mode == ValueConverter.EditMode.Edit)
        {
            // Unlocks the header editors, subject to permissions, before the stored entry is
            // loaded into them.
            this.SetReadOnly(false);
            this.LoadEntry(this.entryCode);
        }
        // Hides the four foreign-currency controls when that feature is off in the settings.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            this.modeCombo.Visible = false;
            this.amountEdit.Visible = false;
            this.operatorLabel.Visible = false;
            this.statusLabel.Visible = false;
        }
        // Hides four controls on every load, then moves three others up to the hidden controls'
        // Top positions so no empty gap is left.
        this.chargeLabel.Visible = false;
        this.pickButton.Visible = false;
        this.chargeEdit.Visible = false;
        this.periodButton.Visible = false;
        this.discountCaption.Top = this.chargeLabel.Top;
        this.prepaidEdit.Top = this.chargeEdit.Top;
        this.extraButton.Top = this.periodButton.Top;
        // Styles are applied again on every load, so a ReloadAll also restyles the buttons, the
        // view and each listed column.
        ValueConverter.ApplyButtonLook(this.headerPanel);
        ValueConverter.ApplyButtonLook(this.confirmButton);
        ValueConverter.ApplyButtonLook(this.deleteButton);
        ValueConverter.ApplyButtonLook(this.actionButton);
        ValueConverter.ApplyButtonLook(this.editItemButton);
        ValueConverter.ApplyButtonLook(this.cancelButton);
        ValueConverter.ApplyEditorLook(this.gridView);
        ValueConverter.ApplyStyle(this.itemCodeColumn);
        ValueConverter.ApplyStyle(this.gridColumn19);
        ValueConverter.ApplyStyle(this.keyColumn);
        ValueConverter.ApplyStyle(this.nameColumn);
        ValueConverter.ApplyStyle(this.unitPriceColumn);
        ValueConverter.ApplyStyle(this.gridColumn20);
        ValueConverter.ApplyStyle(this.discountColumn);
        ValueConverter.ApplyStyle(this.vatColumn);
        ValueConverter.ApplyStyle(this.costColumn);
        ValueConverter.ApplyStyle(this.unitColumn);
        ValueConverter.ApplyStyle(this.lineTotalColumn);
        ValueConverter.ApplyStyle(this.taxColumn);
        ValueConverter.ApplyStyle(this.anchorColumn);
        ValueConverter.ApplyStyle(this.postageColumn);
        ValueConverter.ApplyStyle(this.reviewColumn);
        ValueConverter.ApplyStyle(this.dueDateColumn);
    }

    /// <summary>
    /// Builds the grid's backing table with thirty columns. Columns added without a type are string
    /// columns, and the rest are decimal, plus one DateTime. RecalculateTotals later reads three of
    /// the decimal columns by the same keys.
    /// </summary>
    private void CreateItemsTable()
    {
        // Also resets the row counter, so the counter restarts along with the empty table.
        this.itemsTable = null;
        this.itemsTable = new DataTable(StringTable.ains(1114638785));
        this.itemsTable.Columns.Add(StringTable.ains(1114679833));
        this.itemsTable.Columns.Add(StringTable.ains(1114638846));
        this.itemsTable.Columns.Add(StringTable.ains(1114769599));
        this.itemsTable.Columns.Add(StringTable.ains(1114682231));
        this.itemsTable.Columns.Add(StringTable.ains(1114698683));
        this.itemsTable.Columns.Add(StringTable.ains(1114663675));
        this.itemsTable.Columns.Add(StringTable.ains(1114645252));
        this.itemsTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1114663655));
        this.itemsTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1115372050));
        this.itemsTable.Columns.Add(StringTable.ains(1114663320));
        this.itemsTable.Columns.Add(StringTable.ains(1114676363));
        this.itemsTable.Columns.Add(StringTable.ains(1115415788));
        this.itemsTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1115346733));
        this.itemsTable.Columns.Add(StringTable.ains(1115303027));
        this.itemsTable.Columns.Add(StringTable.ains(1115379690), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1115379611));
        this.itemsTable.Columns.Add(StringTable.ains(1115379596), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        this.itemsTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
        this.itemsTable.Columns.Add(StringTable.ains(1114771203));
        this.itemsTable.Columns.Add(StringTable.ains(1114887174));
        this.itemsTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));
        this.itemRowCount = 0;
    }

    /// <summary>
    /// Builds the sub-item table with ten columns, only the last of them decimal. ResetForm creates
    /// it before calling LoadSubItems(null).
    /// </summary>
    private void CreateSubItemsTable()
    {
        this.subItemsTable = null;
        // Uses the same table name as the tax detail table, but the two remain separate DataTable
        // instances held in different fields.
        this.subItemsTable = new DataTable(StringTable.ains(1114796805));
        this.subItemsTable.Columns.Add(StringTable.ains(1114679833));
        this.subItemsTable.Columns.Add(StringTable.ains(1115346733));
        this.subItemsTable.Columns.Add(StringTable.ains(1115379644));
        this.subItemsTable.Columns.Add(StringTable.ains(1115379630));
        this.subItemsTable.Columns.Add(StringTable.ains(1115378781));
        this.subItemsTable.Columns.Add(StringTable.ains(1115393228));
        this.subItemsTable.Columns.Add(StringTable.ains(1114638846));
        this.subItemsTable.Columns.Add(StringTable.ains(1114663675));
        this.subItemsTable.Columns.Add(StringTable.ains(1115342924));
        this.subItemsTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Builds the tax detail table with eight columns, several of them using the same keys as the
    /// item and sub-item tables.
    /// </summary>
    private void CreateTaxDetailTable()
    {
        this.taxDetailTable = null;
        this.taxDetailTable = new DataTable(StringTable.ains(1114796805));
        this.taxDetailTable.Columns.Add(StringTable.ains(1114679833));
        this.taxDetailTable.Columns.Add(StringTable.ains(1115346733));
        this.taxDetailTable.Columns.Add(StringTable.ains(1115393228));
        this.taxDetailTable.Columns.Add(StringTable.ains(1114638846));
        this.taxDetailTable.Columns.Add(StringTable.ains(1114663675));
        this.taxDetailTable.Columns.Add(StringTable.ains(1115342924));
        this.taxDetailTable.Columns.Add(StringTable.ains(1115378765));
        this.taxDetailTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Builds the balances table with five columns: a string, a DateTime, a string and two
    /// decimals.
    /// </summary>
    private void CreateBalancesTable()
    {
        this.balancesTable = null;
        this.balancesTable = new DataTable(StringTable.ains(1115378802));
        this.balancesTable.Columns.Add(StringTable.ains(1115326819));
        this.balancesTable.Columns.Add(StringTable.ains(1114686090), typeof(DateTime));
        this.balancesTable.Columns.Add(StringTable.ains(1114681173));
        this.balancesTable.Columns.Add(StringTable.ains(1115302935), typeof(decimal));
        this.balancesTable.Columns.Add(StringTable.ains(1115326738), typeof(decimal));
    }

    /// <summary>
    /// Sets the action buttons, icon, caption and title for the current mode. Edit and Modified
    /// differ only in deleteButton, which Modified disables. Edit and Modified leave editButton as
    /// it was. A mode outside these four cases changes nothing.
    /// </summary>
    private void ApplyMode()
    {
        switch (this.mode)
        {
            case ValueConverter.EditMode.New:
                this.confirmButton.Enabled = false;
                this.editItemButton.Enabled = false;
                this.actionButton.Enabled = true;
                this.deleteButton.Enabled = true;
                this.editButton.Enabled = false;
                this.actionButton.Image = Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115378786), StringTable.ains(1115019205), string.Empty);
                this.actionButton.Text = StringTable.ains(1114684971);
                // New mode unlocks the editors here, while Edit mode unlocks them later in
                // OnFormLoad.
                this.SetReadOnly(false);
                return;

            case ValueConverter.EditMode.Edit:
                this.confirmButton.Enabled = true;
                this.editItemButton.Enabled = true;
                this.actionButton.Enabled = true;
                this.deleteButton.Enabled = true;
                this.actionButton.Image = Resources.delete;
                // The Edit and Modified titles include entryCode, so entryCode must be set before
                // these branches run.
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115378696), StringTable.ains(1115019205), this.entryCode);
                this.actionButton.Text = StringTable.ains(1114676945);
                return;

            case ValueConverter.EditMode.Modified:
                this.confirmButton.Enabled = true;
                this.editItemButton.Enabled = true;
                this.actionButton.Enabled = true;
                this.deleteButton.Enabled = false;
                this.actionButton.Image = Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115378696), StringTable.ains(1115019205), this.entryCode);
                this.actionButton.Text = StringTable.ains(1114676945);
                return;

            case ValueConverter.EditMode.View:
                this.confirmButton.Enabled = true;
                this.editItemButton.Enabled = false;
                this.actionButton.Enabled = false;
                this.deleteButton.Enabled = false;
                this.editButton.Enabled = false;
                this.actionButton.Image = Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115378786), StringTable.ains(1115019205), string.Empty);
                // ResetForm re-enables accountEdit and addItemButton, so SetReadOnly(true) must
                // run after it to lock the form again for viewing.
                this.ResetForm();
                this.actionButton.Text = StringTable.ains(1114684971);
                this.SetReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                return;
        }
    }

    /// <summary>
    /// Returns the form to an empty entry. It rebuilds all four tables, refills the combos and
    /// lookups, zeroes the editors and re-applies formats and column visibility from AppSettings.
    /// Finally it rebinds the grid and refreshes the layout for the current mode.
    /// </summary>
    private void ResetForm()
    {
        // History is recorded for the current entryCode before anything is cleared, unless a
        // reload entry point set skipHistory.
        if (!this.skipHistory)
        {
            this.appData.SaveHistory(this.entryCode, this.historyKey, false, string.Empty, string.Empty);
        }
        this.journalWriter = new JournalWriter3();
        this.journalAccount = this.journalWriter.FindIisValue(StringTable.ains(1114687953));
        // aooo chooses which of two keys looks up the tax account.
        if (AppSettings.aooo == 0)
        {
            this.taxAccount = this.journalWriter.FindIisValue(StringTable.ains(1114687855));
        }
        else
        {
            this.taxAccount = this.journalWriter.FindIisValue(StringTable.ains(1114680833));
        }
        this.codeEdit.Text = string.Empty;
        this.progressiveEdit.EditValue = AppSettings.OfficeCode;
        // If the date editor is read-only, it gets the database time, because the user cannot
        // correct it; otherwise it gets the local clock.
        this.dateEdit.EditValue = this.dateEdit.Properties.ReadOnly ? ((object) this.priceCalculator.GetDatabaseTime()) : ((object) DateTime.Now);
        this.accountEdit.EditValue = string.Empty;
        this.modeCombo.Text = string.Empty;
        this.amountEdit.EditValue = new decimal(0);
        this.discountRateEdit.EditValue = new decimal(0);
        this.commissionEdit.EditValue = new decimal(0);
        this.chargeEdit.EditValue = new decimal(0);
        this.noteEdit.Text = string.Empty;
        // The grid is unbound while its tables are rebuilt, and is bound to the new itemsTable
        // again further down.
        this.entryGrid.DataSource = null;
        this.currencyEdit.EditValue = PermissionChecker.ChildSettings;
        this.totalEdit.EditValue = new decimal(0);
        this.itemPicture.Image = null;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // Must run before docTypeText is read below, because it fills accountCombo and sets
        // docTypeEditable.
        this.appData.FillByMode(this.accountCombo, this.mode, out this.docTypeEditable);
        this.appData.FillCodeCombo(this.modeCombo);
        this.appData.SetupLookUpFiltered(this.accountEdit, StringTable.ains(1114698946));
        this.accountEdit.Enabled = true;
        this.addItemButton.Enabled = true;
        this.appData.FillStatusCombo(this.discountTypeEdit);
        this.CreateItemsTable();
        this.CreateTaxDetailTable();
        this.CreateSubItemsTable();
        this.CreateBalancesTable();
        // Runs after CreateSubItemsTable so that the new sub-item table already exists.
        this.LoadSubItems(null);
        this.docTypeText = this.accountCombo.Text;
        this.referenceCode = string.Empty;
        this.referenceAmount = 0M;
        this.balanceAmount = 0M;
        this.defaultStatus = StringTable.ains(1114669486);
        this.detailRowCount = 0;
        this.taxMode = string.Empty;
        this.taxAdjustment = 0M;
        this.picturePanel.Visible = AppSettings.ShowEntryPanel;
        this.prepaidEdit.EditValue = new decimal(0);
        ValueConverter.FormatAmount(this.prepaidEdit, true);
        ValueConverter.FormatRate(this.amountEdit);
        ValueConverter.FormatAmountComponent(this.discountRateEdit);
        ValueConverter.FormatAmount(this.commissionEdit, true);
        ValueConverter.FormatAmount(this.totalEdit, true);
        ValueConverter.FormatAmount(this.chargeEdit, true);
        ValueConverter.ApplyEditorLook(this.amountRepository);
        ValueConverter.FormatAmountComponent(this.noteRepository);
        ValueConverter.ApplyEditorLook(this.costRepository);
        ValueConverter.FormatAmount(this.sourceRepository);
        ValueConverter.FormatRate(this.descriptionRepository);
        ValueConverter.FormatQuantity(this.gridColumn20);
        ValueConverter.FormatQuantity(this.unitPriceColumn);
        ValueConverter.FormatAmount(this.lineTotalColumn);
        ValueConverter.FormatAmountComponent(this.taxColumn);
        ValueConverter.FormatAmount(this.anchorColumn);
        ValueConverter.FormatRate(this.postageColumn);
        // New mode gets the editor look on the date field, while other modes get the button look.
        if (this.mode == ValueConverter.EditMode.New)
        {
            ValueConverter.ApplyEditorLook(this.dateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(this.dateEdit);
        }
        // Binds the newly created empty item table, which RecalculateTotals later reads back
        // through DataSource.
        this.entryGrid.DataSource = this.itemsTable;
        this.keyColumn.OptionsColumn.AllowEdit = true;
        this.totalMode = AppSettings.aohx.ToString();
        this.totalMode = StringTable.ains(1114675993);
        this.isDirty = false;
        this.postageColumn.Visible = AppSettings.ShowEntryExtraColumn;
        this.unitColumn.Visible = AppSettings.ShowEntryColumn1;
        this.vatColumn.Visible = AppSettings.ShowEntryColumn2;
        this.costColumn.Visible = AppSettings.ShowEntryColumn3;
        this.reviewColumn.Visible = AppSettings.ShowEntryColumnPair;
        this.dueDateColumn.Visible = AppSettings.ShowEntryColumnPair;
        // Adjusts the layout for the current mode; it is called with null arguments in the same
        // way as the load entry points.
        this.UpdateModeLayout(null, null);
        // Line totals and tax are computed columns, so users cannot type into them.
        this.lineTotalColumn.OptionsColumn.AllowEdit = false;
        this.taxColumn.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Locks or unlocks the header editors and action buttons. For the code and the date, HasAccess
    /// returning true forces read-only whatever the argument says. discountRateEdit is always
    /// read-only, since RecalculateTotals sets its value.
    /// </summary>
    private void SetReadOnly(bool readOnly)
    {
        if (this.permissions.HasAccess(StringTable.ains(1115378751), PermissionChecker.AccessLevel.EditNumber, true))
        {
            this.codeEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.codeEdit.Properties.ReadOnly = readOnly;
        }
        if (this.permissions.HasAccess(StringTable.ains(1115378751), PermissionChecker.AccessLevel.EditDate, true))
        {
            this.dateEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.dateEdit.Properties.ReadOnly = readOnly;
        }
        this.accountEdit.Properties.ReadOnly = readOnly;
        // accountEdit is only re-enabled when the form is made editable; making the form read-only
        // leaves its Enabled state as it was.
        if (!readOnly && !this.accountEdit.Enabled)
        {
            this.accountEdit.Enabled = !readOnly;
        }
        this.modeCombo.Properties.ReadOnly = readOnly;
        this.amountEdit.Properties.ReadOnly = readOnly;
        this.addItemButton.Enabled = !readOnly;
        this.discountTypeEdit.Properties.ReadOnly = readOnly;
        this.accountCombo.Properties.ReadOnly = readOnly;
        this.totalEdit.Properties.ReadOnly = readOnly;
        this.discountRateEdit.Properties.ReadOnly = true;
        this.commissionEdit.Properties.ReadOnly = readOnly;
        this.prepaidEdit.Properties.ReadOnly = readOnly;
        this.chargeEdit.Properties.ReadOnly = readOnly;
        this.noteEdit.Properties.ReadOnly = readOnly;
        this.printTestButton.Enabled = !readOnly;
        // When this permission check returns true, the three buttons stay disabled even on an
        // editable form.
        if (this.permissions.HasAccess(StringTable.ains(1115366410), PermissionChecker.AccessLevel.View, false))
        {
            this.periodButton.Enabled = false;
            this.extraButton.Enabled = false;
            this.copyButton.Enabled = false;
        }
        else
        {
            this.periodButton.Enabled = !readOnly;
            this.extraButton.Enabled = !readOnly;
            this.copyButton.Enabled = !readOnly;
        }
        this.pickButton.Enabled = !readOnly;
        // Disabling the whole grid blocks row edits in read-only mode, and stays in effect until a
        // later call passes false.
        this.entryGrid.Enabled = !readOnly;
    }

    /// <summary>
    /// Sets whether each of five columns can take focus. An AlwaysFocus setting that is on forces
    /// focus on for its column; otherwise the column follows allowFocus. The return after the last
    /// forced case only skips that column's else branch.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        if (AppSettings.AlwaysFocusEntryColumn1)
        {
            this.unitPriceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.unitPriceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn2)
        {
            this.discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn3)
        {
            this.lineTotalColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.lineTotalColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn4)
        {
            this.taxColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.taxColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.AlwaysFocusEntryColumn5)
        {
            this.postageColumn.OptionsColumn.AllowFocus = true;
            return;
        }
        this.postageColumn.OptionsColumn.AllowFocus = allowFocus;
    }

    /// <summary>
    /// Only Modified changes: it moves back to Edit, and ApplyMode then re-enables deleteButton.
    /// Every other mode is left untouched.
    /// </summary>
    private void SwitchToEditMode()
    {
        if (this.mode == ValueConverter.EditMode.Modified)
        {
            this.mode = ValueConverter.EditMode.Edit;
            this.ApplyMode();
        }
    }

    /// <summary>
    /// Refreshes the grid of each open form whose Name matches the browser key, unless
    /// suppressBrowserRefresh is set. The cast assumes that any form with that name is a
    /// TransactionBrowserForm.
    /// </summary>
    private void RefreshBrowsers()
    {
        if (this.suppressBrowserRefresh)
        {
            return;
        }
        for (int i = 0; i < Application.OpenForms.Count; i++)
        {
            Form form = Application.OpenForms[i];
            if (form.Name.Equals(StringTable.ains(1115378722)))
            {
                ((TransactionBrowserForm) form).RefreshGrid();
            }
        }
    }

    /// <summary>
    /// Fills the code editor from the cache store, then copies it to entryCode so the two stay
    /// equal.
    /// </summary>
    private void ReadStoredCode()
    {
        this.codeEdit.Text = this.cacheStore.ReadValue();
        this.entryCode = this.codeEdit.Text;
    }

    /// <summary>
    /// Puts the fixed default code into the editor and into entryCode; OnFormLoad uses this for new
    /// entries.
    /// </summary>
    private void SetDefaultCode()
    {
        this.codeEdit.Text = StringTable.ains(1114699045);
        this.entryCode = this.codeEdit.Text;
    }

    /// <summary>
    /// Adds up the bound rows to get the subtotal, tax, commission and grand total, and locks the
    /// header controls while any rows exist. If the grid has no DataSource, the method only zeroes
    /// the two running totals.
    /// </summary>
    private void RecalculateTotals()
    {
        DataTable dataSource = (DataTable) this.entryGrid.DataSource;
        decimal subtotal = 0M;
        decimal lineTaxTotal = 0M;
        int count = 0;
        this.lineValueTotal = 0M;
        this.secondaryTotal = 0M;
        if (dataSource != null)
        {
            foreach (DataRow row in dataSource.Rows)
            {
                subtotal += ValueConverter.ToDecimal(row[StringTable.ains(1114637804)]);
                this.lineValueTotal += ValueConverter.ToDecimal(row[StringTable.ains(1114698715)]);
                // Each row's tax is rounded before it is added, so the sum of rounded values can
                // differ from the rounded sum, for example 0.005 + 0.005 with 2 decimals.
                lineTaxTotal += Math.Round(ValueConverter.ToDecimal(row[StringTable.ains(1114833634)]), AppSettings.MoneyRoundingDecimals);
                count++;
            }
            // The subtotal is rounded to the TotalRoundingDecimals precision, while tax and grand total use MoneyRoundingDecimals.
            subtotal = Math.Round(subtotal, AppSettings.TotalRoundingDecimals);
            this.totalEdit.EditValue = subtotal;
            decimal total = subtotal;
            decimal otherCost = Convert.ToDecimal(this.chargeEdit.EditValue);
            decimal taxAmount = 0M;
            // In this tax mode the percentage applies to a reduced base. For example, a total of
            // 120 gives a base of 110.00, and at a rate of 10 that gives a tax of 11.00; otherwise
            // the tax would be 10% of 120, which is 12.00.
            if (this.taxMode == StringTable.ains(1114922723))
            {
                decimal taxBase = Math.Round(0.9166666666666666666666666667m * total, AppSettings.MoneyRoundingDecimals);
                taxAmount = Math.Round((Convert.ToDecimal(this.discountRateEdit.EditValue) / 100M) * taxBase, AppSettings.MoneyRoundingDecimals);
            }
            else
            {
                taxAmount = Math.Round((Convert.ToDecimal(this.discountRateEdit.EditValue) / 100M) * total, AppSettings.MoneyRoundingDecimals);
            }
            // First type: the rate is zeroed and the commission shows the summed row tax, which is
            // not added to total. Second type: the commission is the computed tax and is added to
            // total. Any other type zeroes both, so total is unchanged.
            if (this.discountTypeEdit.Text.Equals(StringTable.ains(1115022791)))
            {
                this.discountRateEdit.EditValue = new decimal(0);
                this.commissionEdit.EditValue = Math.Round(lineTaxTotal, AppSettings.MoneyRoundingDecimals);
            }
            else if (this.discountTypeEdit.Text.Equals(StringTable.ains(1114841010)))
            {
                this.commissionEdit.EditValue = taxAmount;
                total += Convert.ToDecimal(this.commissionEdit.EditValue);
            }
            else
            {
                this.discountRateEdit.EditValue = new decimal(0);
                this.commissionEdit.EditValue = new decimal(0);
                total += Convert.ToDecimal(this.commissionEdit.EditValue);
            }
            decimal grandTotal = 0M;
            // Other cost is added only when totalMode matches this key. For example, a total of
            // 132.00 with an other cost of 5 gives 137.00; otherwise the grand total stays 132.00.
            if (this.totalMode.Equals(StringTable.ains(1114679524)))
            {
                grandTotal = total + otherCost;
            }
            else
            {
                grandTotal = total;
            }
            AppDataService.SetEditableByCount(this.accountCombo, this.docTypeEditable, count);
            // Once any row exists, the account, add-item button and discount type are locked, so
            // lines cannot be mixed across accounts or types. Removing every row unlocks them
            // again.
            if (count > 0)
            {
                this.accountEdit.Enabled = false;
                this.addItemButton.Enabled = false;
                this.discountTypeEdit.Enabled = false;
            }
            else
            {
                this.accountEdit.Enabled = true;
                this.addItemButton.Enabled = true;
                this.discountTypeEdit.Enabled = true;
            }
            // AwayFromZero differs from Math.Round's default banker's rounding. For example, 2.345
            // at 2 decimals gives 2.35 here instead of 2.34.
            this.prepaidEdit.EditValue = Math.Round(grandTotal, AppSettings.MoneyRoundingDecimals, MidpointRounding.AwayFromZero);
            // A recalculation on a Modified entry puts the form back in Edit mode, so the mode
            // buttons are set again.
            this.SwitchToEditMode();
        }
    }
    /// <summary>
    /// More per-instance state. Fields without an initializer start as null, zero or false, while
    /// the last four strings start empty.
    /// </summary>
    private bool newRowFocusMoved;
    private string commissionAccount;
    private decimal balance;
    private string calcBase;
    private string calcBasis;
    private string costCenter;
    private string currencyCode;
    private int currentStep;
    private decimal discountAmount;
    private string documentNo;
    private string filterText;
    private string groupFilter;
    private bool hasPendingChange;
    private int itemCount;
    private string previousStatus;
    private string akpl = string.Empty;
    private string lastAcceptedAccount = string.Empty;
    private string feeAccount = string.Empty;
    private string contraAccount = string.Empty;
}
