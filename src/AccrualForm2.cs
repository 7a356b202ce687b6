/*
 * Backs a DevExpress editing form that clears and rebuilds its editors and line-item tables and,
 * for an existing document, loads that document's header. Each constructor sets editMode and
 * viewMode, creates the service objects and calls ApplyModeState, which sets the buttons and the
 * form header. OnFormLoad then calls ResetForm, which rebuilds five DataTables, refills the
 * combos, reformats the editors and binds itemTable to the grid. SetEditable opens or locks the
 * inputs, and permission and license checks can override its argument. The Reload methods rerun
 * OnFormLoad after setting flags, including isInitialized, which makes ResetForm skip its history
 * call.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

public sealed partial class AccrualForm2 : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner queryRunner;
    private AppDataService dataService;
    /// <summary>
    /// ResetForm replaces this with a new instance on every call before reading the eight account
    /// codes from it, so the instance made in the constructor lasts only until the first load.
    /// </summary>
    private JournalWriter3 ledgerPoster;
    private CacheEntryStore cacheStore;
    private PriceCalculator3 amountCalculator;
    private ReportService formatter;
    private ItemLookup2 lookupService;
    private System.Data.DataTable itemTable;
    private System.Data.DataTable allocationTable;
    private System.Data.DataTable detailTable;
    private System.Data.DataTable entries;
    private System.Data.DataTable accrualTable;
    /// <summary>
    /// Row counter for itemTable. BuildItemTable sets it back to zero whenever it recreates the
    /// table.
    /// </summary>
    private int itemCount;
    private int postingSequence;
    private bool isGridLoaded;
    private bool isBusy;
    private bool isPosting;
    /// <summary>
    /// ResetForm zeroes previousAmount, pendingAmount and creditLimit. originalTotal and
    /// originalBalance are not among the fields it clears.
    /// </summary>
    private decimal previousAmount;
    private decimal originalTotal;
    private decimal originalBalance;
    private decimal pendingAmount;
    private PermissionChecker permissionChecker;
    private LineItem detailPanel = new LineItem();
    /// <summary>
    /// Passed as the user argument to dataService.SaveHistory when ResetForm runs before
    /// isInitialized is set.
    /// </summary>
    private string auditUser = StringTable.GetString(1114951764);
    private string cleanupQuery = StringTable.GetString(1115372101);
    private string keyText = StringTable.GetString(1114679925);
    /// <summary>
    /// Assigned from the constructor argument before InitializeComponent runs, and also handed to
    /// the CacheEntryStore constructor.
    /// </summary>
    private string companyCode = string.Empty;
    private string codeText = StringTable.GetString(1114677674);
    /// <summary>
    /// Empty for a new document. The Edit constructor stores the number to open here.
    /// </summary>
    private string documentNumber = string.Empty;
    private string initialCountText = string.Empty;
    private string previousCode = string.Empty;
    private System.DateTime recordDate = System.DateTime.Now;
    private string defaultKey = StringTable.GetString(1114674242);
    /// <summary>
    /// accountCode1 to accountCode8 are refilled on every ResetForm by eight lookups through the
    /// newly created ledgerPoster.
    /// </summary>
    private string accountCode1 = string.Empty;
    private string accountCode2 = string.Empty;
    private string accountCode3 = string.Empty;
    private string accountCode4 = string.Empty;
    private string accountCode5 = string.Empty;
    private string accountCode6 = string.Empty;
    private string accountCode7 = string.Empty;
    private string accountCode8 = string.Empty;
    /// <summary>
    /// ResetForm restores this to the same string the initializer uses, so each reset starts from
    /// the default status text.
    /// </summary>
    private string statusText = StringTable.GetString(1114669486);
    private string lastError = string.Empty;
    /// <summary>
    /// ResetForm also puts this back to its initial string on every reset.
    /// </summary>
    private string sourceType = StringTable.GetString(1114675993);
    /// <summary>
    /// Selects the branch taken by ApplyModeState, by OnFormLoad and by ResetForm's date format.
    /// The constructors set Add or Edit, ReloadWithStatus forces Edit, and ReturnToEditMode moves
    /// Modified back to Edit.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private ValueConverter.ViewMode viewMode;
    private bool hasPendingChanges;
    /// <summary>
    /// The Reload methods set this, and they also set skipPrompt and promptOnReload before
    /// rerunning OnFormLoad. Neither OnFormLoad nor ResetForm assigns these three flags back.
    /// </summary>
    private bool reloadRequested;
    private bool skipPrompt;
    private bool promptOnReload = true;
    /// <summary>
    /// While this is false, ResetForm writes a history record through SaveHistory. Reload and
    /// ReloadWithoutPrompt set it to true first, so a reload writes no further record.
    /// </summary>
    private bool isInitialized;
    private bool isChanged;
    private bool isCountEnabled;
    private string selectedAccount = string.Empty;
    private decimal creditLimit;
    public string StatusMessage = string.Empty;
    private System.ComponentModel.IContainer components;
    private PanelControl topPanel;
    private System.Windows.Forms.Panel mainPanel;
    private DevExpress.XtraEditors.SimpleButton primaryButton;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraGrid.GridControl itemGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView summaryView;
    private DevExpress.XtraGrid.Views.Grid.GridView detailView;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.TextEdit currencyEdit;
    private DevExpress.XtraEditors.TextEdit balanceBox;
    private DevExpress.XtraEditors.TextEdit amountBox;
    private DevExpress.XtraEditors.TextEdit discountAmountEdit;
    private DevExpress.XtraEditors.TextEdit advanceEdit;
    private DevExpress.XtraEditors.TextEdit grossTotalEdit;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl nameLabel;
    private DevExpress.XtraEditors.LabelControl codeLabel;
    private DevExpress.XtraEditors.LabelControl totalLabel;
    private DevExpress.XtraGrid.Columns.GridColumn idColumn;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitPriceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
    private DevExpress.XtraGrid.Columns.GridColumn taxColumn;
    private DevExpress.XtraGrid.Columns.GridColumn discountColumn2;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraEditors.SimpleButton editLineButton;
    private DevExpress.XtraEditors.SimpleButton deleteLineButton;
    private DevExpress.XtraEditors.SimpleButton saveButton2;
    private DevExpress.XtraGrid.Columns.GridColumn noteColumn;
    private DevExpress.XtraGrid.Columns.GridColumn sortColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private DevExpress.XtraEditors.PictureEdit logoEdit;
    private DevExpress.XtraEditors.TextEdit amountEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit discountRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit taxRepository;
    private DevExpress.XtraEditors.LabelControl amountLabel;
    private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    private System.Windows.Forms.Panel bottomPanel;
    private System.Windows.Forms.Panel detailPanel2;
    private System.Windows.Forms.Panel rightPanel;
    private System.Windows.Forms.Panel footerPanel;
    private DevExpress.XtraEditors.LabelControl numberLabel;
    private DevExpress.XtraEditors.LabelControl accountLabel;
    private DevExpress.XtraEditors.LabelControl taxLabel;
    private DevExpress.XtraEditors.LabelControl discountLabel;
    private DevExpress.XtraEditors.LabelControl advanceLabel;
    private DevExpress.XtraEditors.LabelControl balanceLabel;
    private DevExpress.XtraEditors.TextEdit referenceEdit;
    private DevExpress.XtraEditors.TextEdit creditEdit;
    private DevExpress.XtraEditors.LabelControl creditLabel;
    private DevExpress.XtraEditors.LabelControl rateCaption;
    private DevExpress.XtraEditors.SimpleButton confirmButton;
    private DevExpress.XtraEditors.LabelControl itemCountLabel;
    private DevExpress.XtraEditors.ComboBoxEdit itemCountCombo;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit noteRepository;
    private DevExpress.XtraGrid.Columns.GridColumn lineColumn;
    private DevExpress.XtraEditors.LabelControl remarksLabel;
    private DevExpress.XtraEditors.MemoEdit remarksEdit;
    private DevExpress.XtraEditors.LabelControl sourceLabel;
    private DevExpress.XtraEditors.TextEdit codeNameBox;
    private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn taxCodeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn secondPriceColumn;
    private DevExpress.XtraEditors.ComboBoxEdit actionCombo;
    private DevExpress.XtraEditors.LabelControl actionLabel;
    private DevExpress.XtraGrid.Columns.GridColumn referenceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn lineNumberColumn;
    private DevExpress.XtraGrid.Columns.GridColumn costColumn;
    private DevExpress.XtraGrid.Columns.GridColumn totalColumn;
    private DevExpress.XtraGrid.Columns.GridColumn dueColumn;
    private DevExpress.XtraGrid.Columns.GridColumn paidColumn;
    private DevExpress.XtraGrid.Columns.GridColumn statusColumn;
    private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
    private DevExpress.XtraEditors.LabelControl adjustmentLabel;
    private DevExpress.XtraEditors.LabelControl adjustmentCaption;
    private DevExpress.XtraGrid.Columns.GridColumn groupColumn;
    private DevExpress.XtraGrid.Columns.GridColumn batchColumn;
    private DevExpress.XtraGrid.Columns.GridColumn createdColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateRepository;
    private DevExpress.XtraGrid.Columns.GridColumn warehouseColumn;
    private DevExpress.XtraGrid.Columns.GridColumn accountColumn;
    /// <summary>
    /// Opens the form for a new document in Add/Insert mode. The services are created before
    /// ApplyModeState runs, because its Add branch calls SetEditable, which reads
    /// permissionChecker. documentNumber is cleared afterwards. The Add header passes an empty
    /// number anyway, so this order does not change what is displayed.
    /// </summary>
    public AccrualForm2(string companyCode)
    {
        this.companyCode = companyCode;
        // InitializeComponent has to run before ApplyModeState, because ApplyModeState sets
        // properties on the designer-created buttons and editors.
        this.InitializeComponent();
        this.editMode = ValueConverter.EditMode.Add;
        this.viewMode = ValueConverter.ViewMode.Insert;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        this.amountCalculator = new PriceCalculator3(ConfigValues.Session);
        this.cacheStore = new CacheEntryStore(companyCode);
        this.dataService = new AppDataService(ConfigValues.Session);
        this.lookupService = new ItemLookup2(ConfigValues.Session);
        this.ledgerPoster = new JournalWriter3();
        this.formatter = new ReportService();
        this.ApplyModeState();
        this.documentNumber = string.Empty;
    }
    /// <summary>
    /// Opens an existing document in Edit/Update mode. documentNumber is assigned before
    /// ApplyModeState, so the header set there shows it. OnFormLoad uses the
    /// assigned number for LoadHeader.
    /// </summary>
    public AccrualForm2(string documentNumber, string companyCode)
    {
        this.companyCode = companyCode;
        this.InitializeComponent();
        // Unlike the Add constructor, this path never calls SetEditable. The Edit branch of
        // ApplyModeState leaves the fields' read-only state alone, and OnFormLoad later calls
        // SetEditable(false) before LoadHeader.
        this.editMode = ValueConverter.EditMode.Edit;
        this.viewMode = ValueConverter.ViewMode.Update;
        this.queryRunner = new QueryRunner(ConfigValues.Session);
        this.permissionChecker = new PermissionChecker();
        this.amountCalculator = new PriceCalculator3(ConfigValues.Session);
        this.cacheStore = new CacheEntryStore(companyCode);
        this.dataService = new AppDataService(ConfigValues.Session);
        this.lookupService = new ItemLookup2(ConfigValues.Session);
        this.ledgerPoster = new JournalWriter3();
        this.formatter = new ReportService();
        this.documentNumber = documentNumber;
        this.ApplyModeState();
    }
    /// <summary>
    /// Reruns the whole load path in the current mode. isInitialized is set first, so ResetForm
    /// skips SaveHistory. editMode is kept, so an Edit form loads its header from documentNumber
    /// again.
    /// </summary>
    public void Reload()
    {
        this.reloadRequested = true;
        this.isInitialized = true;
        this.OnFormLoad(null, null);
    }
    /// <summary>
    /// Works like Reload, but it also sets promptOnReload to false and skipPrompt to true before
    /// rerunning OnFormLoad. The flags stay in that state afterwards, because the load path does
    /// not reset them.
    /// </summary>
    public void ReloadWithoutPrompt()
    {
        this.promptOnReload = false;
        this.reloadRequested = true;
        this.skipPrompt = true;
        this.isInitialized = true;
        this.OnFormLoad(null, null);
    }
    /// <summary>
    /// Forces Edit mode, marks a reload and returns whatever TrySave(false, ...) returns, with
    /// message taken from TrySave's out value. It neither reruns OnFormLoad nor calls
    /// ApplyModeState, so the buttons and header keep their current state even if the mode was Add
    /// or Modified before.
    /// </summary>
    public int ReloadWithStatus(out string message)
    {
        message = string.Empty;
        this.editMode = ValueConverter.EditMode.Edit;
        this.reloadRequested = true;
        return this.TrySave(false, out message);
    }
    /// <summary>
    /// This is the load handler, and the Reload methods also call it directly with null arguments.
    /// It always clears the form first. In Add it then resets the account text, and in Edit it
    /// opens the inputs and loads the header. Modified and View load nothing here.
    /// </summary>
    private void OnFormLoad(object sender, System.EventArgs e)
    {
        this.ResetForm();
        if (this.editMode == ValueConverter.EditMode.Add)
        {
            this.ResetAccountText();
        }
        else
        {
            if (this.editMode == ValueConverter.EditMode.Edit)
            {
                // ResetForm has already run, so its workDateEdit.ReadOnly check saw the state left
                // by the designer or by an earlier SetEditable call, not the state set here.
                this.SetEditable(false);
                this.LoadHeader(this.documentNumber);
            }
        }
        // When AppSettings.UseCurrency is off, these four controls are hidden. This block only
        // ever hides them and never sets Visible back to true.
        if (!AppSettings.UseCurrency)
        {
            this.currencyCombo.Visible = false;
            this.amountEdit.Visible = false;
            this.inchargeLabel.Visible = false;
            this.workshopLabel.Visible = false;
        }
        // Gives the memo the form's background colour and no border, so it blends into the
        // surrounding panel.
        this.remarksEdit.BackColor = this.BackColor;
        this.remarksEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        // Styling of the panel, buttons, grid view and columns is reapplied on every load,
        // including reloads.
        ValueConverter.ApplyStyle(this.topPanel);
        ValueConverter.ApplyStyle(this.deleteLineButton);
        ValueConverter.ApplyStyle(this.cancelButton);
        ValueConverter.ApplyStyle(this.primaryButton);
        ValueConverter.ApplyStyle(this.editLineButton);
        ValueConverter.ApplyStyle(this.loadInvoiceButton);
        ValueConverter.ApplyStyle(this.refreshButton);
        ValueConverter.ApplyGridStyle(this.gridView);
        ValueConverter.ApplyColumnStyle(this.idColumn);
        ValueConverter.ApplyColumnStyle(this.lineNumberColumn);
        ValueConverter.ApplyColumnStyle(this.codeColumn);
        ValueConverter.ApplyColumnStyle(this.codeColumn2);
        ValueConverter.ApplyColumnStyle(this.quantityColumn);
        ValueConverter.ApplyColumnStyle(this.qtyColumn);
        ValueConverter.ApplyColumnStyle(this.unitPriceColumn);
        ValueConverter.ApplyColumnStyle(this.taxCodeColumn);
        ValueConverter.ApplyColumnStyle(this.batchColumn);
        ValueConverter.ApplyColumnStyle(this.secondPriceColumn);
        ValueConverter.ApplyColumnStyle(this.discountColumn);
        ValueConverter.ApplyColumnStyle(this.taxColumn);
        ValueConverter.ApplyColumnStyle(this.discountColumn2);
        ValueConverter.ApplyColumnStyle(this.durationColumn);
        ValueConverter.ApplyColumnStyle(this.createdColumn);
        ValueConverter.ApplyColumnStyle(this.inDateColumn);
    }
    /// <summary>
    /// Replaces itemTable with a fresh empty table of 34 columns: 16 typed decimal, one DateTime
    /// and 17 given no type, which DataColumnCollection.Add(string) creates as string columns. Any
    /// earlier rows are dropped along with the old table, and itemCount restarts at zero.
    /// </summary>
    private void BuildItemTable()
    {
        this.itemTable = null;
        this.itemTable = new System.Data.DataTable(StringTable.GetString(1114638785));
        this.itemTable.Columns.Add(StringTable.GetString(1114679833));
        this.itemTable.Columns.Add(StringTable.GetString(1114638846));
        this.itemTable.Columns.Add(StringTable.GetString(1114769599));
        this.itemTable.Columns.Add(StringTable.GetString(1114682231));
        this.itemTable.Columns.Add(StringTable.GetString(1114698683));
        this.itemTable.Columns.Add(StringTable.GetString(1114663675));
        this.itemTable.Columns.Add(StringTable.GetString(1114645252));
        this.itemTable.Columns.Add(StringTable.GetString(1115372148), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115372131), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1114698715), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1114663655));
        this.itemTable.Columns.Add(StringTable.GetString(1114663786), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1114760780), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1114637804), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1114760759), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115372050));
        this.itemTable.Columns.Add(StringTable.GetString(1115346733));
        this.itemTable.Columns.Add(StringTable.GetString(1114663320));
        this.itemTable.Columns.Add(StringTable.GetString(1114676363));
        this.itemTable.Columns.Add(StringTable.GetString(1115415788));
        this.itemTable.Columns.Add(StringTable.GetString(1114833634), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115303027));
        this.itemTable.Columns.Add(StringTable.GetString(1115379690), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115379611));
        this.itemTable.Columns.Add(StringTable.GetString(1115379596), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115372093), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115302935), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115302968), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115474565), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1115302952), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1114887174));
        this.itemTable.Columns.Add(StringTable.GetString(1115372079), typeof(decimal));
        this.itemTable.Columns.Add(StringTable.GetString(1114887458), typeof(System.DateTime));
        this.itemTable.Columns.Add(StringTable.GetString(1114771203));
        this.itemCount = 0;
    }
    /// <summary>
    /// Builds detailTable with ten string columns. It reuses the table-name id of allocationTable
    /// and several column ids from itemTable. One of those shared ids is a decimal column in
    /// itemTable but a string column here.
    /// </summary>
    private void BuildDetailTable()
    {
        this.detailTable = null;
        this.detailTable = new System.Data.DataTable(StringTable.GetString(1114796805));
        this.detailTable.Columns.Add(StringTable.GetString(1114679833));
        this.detailTable.Columns.Add(StringTable.GetString(1115379644));
        this.detailTable.Columns.Add(StringTable.GetString(1115379630));
        this.detailTable.Columns.Add(StringTable.GetString(1115346733));
        this.detailTable.Columns.Add(StringTable.GetString(1115378781));
        this.detailTable.Columns.Add(StringTable.GetString(1115393228));
        this.detailTable.Columns.Add(StringTable.GetString(1114638846));
        this.detailTable.Columns.Add(StringTable.GetString(1114663675));
        this.detailTable.Columns.Add(StringTable.GetString(1115342924));
        this.detailTable.Columns.Add(StringTable.GetString(1114663786));
    }
    /// <summary>
    /// Builds allocationTable with eight string columns. Seven of them use the same name ids as
    /// detailTable, and one is its own.
    /// </summary>
    private void BuildSummaryTable()
    {
        this.allocationTable = null;
        this.allocationTable = new System.Data.DataTable(StringTable.GetString(1114796805));
        this.allocationTable.Columns.Add(StringTable.GetString(1114679833));
        this.allocationTable.Columns.Add(StringTable.GetString(1115346733));
        this.allocationTable.Columns.Add(StringTable.GetString(1115393228));
        this.allocationTable.Columns.Add(StringTable.GetString(1114638846));
        this.allocationTable.Columns.Add(StringTable.GetString(1114663675));
        this.allocationTable.Columns.Add(StringTable.GetString(1115342924));
        this.allocationTable.Columns.Add(StringTable.GetString(1115378765));
        this.allocationTable.Columns.Add(StringTable.GetString(1114663786));
    }
    /// <summary>
    /// Builds entries with a string column, a DateTime, another string and three decimals.
    /// </summary>
    private void BuildTaxTable()
    {
        this.entries = null;
        this.entries = new System.Data.DataTable(StringTable.GetString(1115378802));
        this.entries.Columns.Add(StringTable.GetString(1115326819));
        this.entries.Columns.Add(StringTable.GetString(1114686090), typeof(System.DateTime));
        this.entries.Columns.Add(StringTable.GetString(1114681173));
        this.entries.Columns.Add(StringTable.GetString(1115302935), typeof(decimal));
        this.entries.Columns.Add(StringTable.GetString(1115326738), typeof(decimal));
        this.entries.Columns.Add(StringTable.GetString(1115326724), typeof(decimal));
    }
    /// <summary>
    /// accrualTable repeats the first five column definitions of entries exactly. It differs only
    /// in its table name and in having no sixth decimal column.
    /// </summary>
    private void BuildPendingTable()
    {
        this.accrualTable = null;
        this.accrualTable = new System.Data.DataTable(StringTable.GetString(1115474614));
        this.accrualTable.Columns.Add(StringTable.GetString(1115326819));
        this.accrualTable.Columns.Add(StringTable.GetString(1114686090), typeof(System.DateTime));
        this.accrualTable.Columns.Add(StringTable.GetString(1114681173));
        this.accrualTable.Columns.Add(StringTable.GetString(1115302935), typeof(decimal));
        this.accrualTable.Columns.Add(StringTable.GetString(1115326738), typeof(decimal));
    }
    /// <summary>
    /// Sets button enablement, the primary button's image and text, and the form header for the
    /// current editMode. Add and View use header kind 1 with no number, while Edit and Modified use
    /// kind 2 with documentNumber. Any other mode value leaves every control unchanged.
    /// </summary>
    private void ApplyModeState()
    {
        switch (this.editMode)
        {
            // Add keeps the line buttons and clearButton off, and it calls SetEditable(false) to
            // open the inputs, subject to the permission checks inside it.
            case ValueConverter.EditMode.Add:
                this.deleteLineButton.Enabled = false;
                this.editLineButton.Enabled = false;
                this.primaryButton.Enabled = true;
                this.cancelButton.Enabled = true;
                this.clearButton.Enabled = false;
                this.primaryButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormHeader(this, 1, StringTable.GetString(1115479929), StringTable.GetString(1115479905), string.Empty);
                ((System.Windows.Forms.Control)this.primaryButton).Text = StringTable.GetString(1114684971);
                this.SetEditable(false);
                break;
            // Edit and Modified differ only in cancelButton: Modified disables it, and
            // ReturnToEditMode switches back to Edit to enable it again. Neither branch touches
            // clearButton or calls SetEditable, so those keep whatever state they already had.
            case ValueConverter.EditMode.Edit:
                this.deleteLineButton.Enabled = true;
                this.editLineButton.Enabled = true;
                this.primaryButton.Enabled = true;
                this.cancelButton.Enabled = true;
                this.primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormHeader(this, 2, StringTable.GetString(1115479822), StringTable.GetString(1115479905), this.documentNumber);
                ((System.Windows.Forms.Control)this.primaryButton).Text = StringTable.GetString(1114676945);
                break;
            case ValueConverter.EditMode.Modified:
                this.deleteLineButton.Enabled = true;
                this.editLineButton.Enabled = true;
                this.primaryButton.Enabled = true;
                this.cancelButton.Enabled = false;
                this.primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormHeader(this, 2, StringTable.GetString(1115479822), StringTable.GetString(1115479905), this.documentNumber);
                ((System.Windows.Forms.Control)this.primaryButton).Text = StringTable.GetString(1114676945);
                break;
            // View disables Save and Cancel, clears the form through ResetForm, and then locks all
            // fields with SetEditable(true). SetEditable must come after ResetForm, because
            // ResetForm re-enables branchLookup and saveButton.
            case ValueConverter.EditMode.View:
                this.deleteLineButton.Enabled = true;
                this.editLineButton.Enabled = false;
                this.primaryButton.Enabled = false;
                this.cancelButton.Enabled = false;
                this.clearButton.Enabled = false;
                this.primaryButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormHeader(this, 1, StringTable.GetString(1115479929), StringTable.GetString(1115479905), string.Empty);
                this.ResetForm();
                ((System.Windows.Forms.Control)this.primaryButton).Text = StringTable.GetString(1114684971);
                this.SetEditable(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }
    /// <summary>
    /// Returns the form to an empty document and rebuilds its data. The order matters. The date is
    /// set before recordDate is copied from it. itemCountCombo is filled before its text is
    /// captured. The grid is unbound at the start and bound again only after BuildItemTable has
    /// replaced itemTable.
    /// </summary>
    private void ResetForm()
    {
        if (!this.isInitialized)
        {
            // SaveHistory receives the current documentNumber, which is empty in Add mode and is
            // the opened number in Edit mode.
            this.dataService.SaveHistory(this.documentNumber, this.auditUser, false, string.Empty, string.Empty);
        }
        this.ledgerPoster = new JournalWriter3();
        this.accountCode1 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114687644));
        this.accountCode2 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114687721));
        this.accountCode3 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114687698));
        this.accountCode4 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114687629));
        this.accountCode5 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114687664));
        this.accountCode6 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114687685));
        this.accountCode7 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114690989));
        this.accountCode8 = this.ledgerPoster.FindIisValue(StringTable.GetString(1114688346));
        ((System.Windows.Forms.Control)this.docNoEdit).Text = string.Empty;
        this.socketEdit.EditValue = AppSettings.CurrentUser;
        // An editable date takes local time. When the date is locked, either by SetEditable or by
        // a restricted EditDate permission, the server date from amountCalculator is used instead.
        // For example, in Add mode the constructor's SetEditable(false) leaves the date editable
        // unless EditDate is restricted, and in that case this branch takes the server date.
        if (!this.workDateEdit.Properties.ReadOnly)
        {
            this.workDateEdit.EditValue = System.DateTime.Now;
        }
        else
        {
            this.workDateEdit.EditValue = this.amountCalculator.GetServerDate();
        }
        this.branchLookup.EditValue = string.Empty;
        ((System.Windows.Forms.Control)this.currencyCombo).Text = string.Empty;
        this.codeNameBox.EditValue = string.Empty;
        this.amountEdit.EditValue = (default(decimal));
        this.amountBox.EditValue = (default(decimal));
        this.advanceEdit.EditValue = (default(decimal));
        this.balanceBox.EditValue = (default(decimal));
        this.discountAmountEdit.EditValue = (default(decimal));
        this.recordDate2Edit.EditValue = (default(decimal));
        this.decNoEdit.EditValue = (default(decimal));
        ((System.Windows.Forms.Control)this.referenceEdit).Text = string.Empty;
        // Unbinds the grid while the tables are rebuilt. It is bound to the new itemTable further
        // down.
        this.itemGrid.DataSource = null;
        this.currencyEdit.EditValue = PermissionChecker.ChildSettings;
        this.grossTotalEdit.EditValue = (default(decimal));
        this.logoEdit.Image = null;
        this.branchLookup.Enabled = true;
        this.saveButton.Enabled = true;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // Fills itemCountCombo according to editMode and writes isCountEnabled through the out
        // argument. This has to happen before initialCountText is read from the combo below.
        this.dataService.FillByMode(this.itemCountCombo, this.editMode, out this.isCountEnabled);
        this.dataService.FillCodeCombo(this.currencyCombo);
        this.dataService.SetupLookUpFiltered(this.branchLookup, StringTable.GetString(1114698946));
        this.dataService.FillStatusCombo(this.actionCombo);
        this.BuildItemTable();
        this.BuildSummaryTable();
        this.BuildDetailTable();
        this.BuildTaxTable();
        this.BuildPendingTable();
        this.LoadDetails(null);
        // Captured after FillByMode, so initialCountText holds the text the fill left selected.
        // recordDate takes the date chosen by the branch above.
        this.initialCountText = ((System.Windows.Forms.Control)this.itemCountCombo).Text;
        this.recordDate = this.workDateEdit.DateTime;
        this.previousCode = string.Empty;
        this.previousAmount = (default(decimal));
        this.pendingAmount = (default(decimal));
        this.statusText = StringTable.GetString(1114669486);
        this.postingSequence = 0;
        this.selectedAccount = string.Empty;
        this.creditLimit = (default(decimal));
        this.imagePanel.Visible = AppSettings.ShowExtraPanel;
        ((System.Windows.Forms.Control)this.remarksEdit).Text = string.Empty;
        this.recordDate1Edit.EditValue = (default(decimal));
        this.cardDateEdit.EditValue = (default(decimal));
        this.creditEdit.EditValue = (default(decimal));
        this.reopenDateEdit.EditValue = (default(decimal));
        ValueConverter.FormatAmount(this.recordDate2Edit, true);
        ValueConverter.FormatAmount(this.creditEdit, true);
        ValueConverter.FormatAmount(this.reopenDateEdit, true);
        ValueConverter.FormatAmount(this.cardDateEdit, true);
        ValueConverter.FormatCurrency(this.amountEdit);
        ValueConverter.FormatQuantity(this.amountBox);
        ValueConverter.FormatAmount(this.advanceEdit, true);
        ValueConverter.FormatPercent(this.balanceBox);
        ValueConverter.FormatAmount(this.discountAmountEdit, true);
        ValueConverter.FormatQuantity(this.decNoEdit, true);
        ValueConverter.FormatAmount(this.grossTotalEdit, true);
        ValueConverter.FormatAmount(this.recordDate1Edit, true);
        ValueConverter.FormatQuantity(this.timeRepository);
        ValueConverter.FormatPercent(this.discountRepository);
        ValueConverter.FormatQuantity(this.quantityRepository);
        ValueConverter.FormatRate(this.taxRepository);
        ValueConverter.FormatCurrency(this.durationRepository);
        ValueConverter.FormatQuantityColumn(this.quantityColumn);
        ValueConverter.FormatQuantityColumn(this.qtyColumn);
        ValueConverter.FormatRate(this.discountColumn);
        ValueConverter.FormatPercent(this.taxColumn);
        ValueConverter.FormatRate(this.discountColumn2);
        ValueConverter.FormatCurrency(this.durationColumn);
        // Add shows the date only, while Edit, Modified and View show both date and time.
        if (this.editMode == ValueConverter.EditMode.Add)
        {
            ValueConverter.FormatDate(this.workDateEdit);
        }
        else
        {
            ValueConverter.FormatDateTime(this.workDateEdit);
        }
        // Binding here, after all five builders have run, makes the grid show the new empty
        // itemTable instead of any earlier rows.
        this.itemGrid.DataSource = this.itemTable;
        this.codeColumn.OptionsColumn.AllowEdit = true;
        this.sourceType = StringTable.GetString(1114675993);
        this.hasPendingChanges = false;
        this.durationColumn.Visible = AppSettings.ShowExtraColumn;
        this.secondPriceColumn.Visible = AppSettings.ShowSecondPrice;
        this.taxCodeColumn.Visible = AppSettings.ShowTaxCode;
        this.batchColumn.Visible = AppSettings.ShowBatch;
        this.createdColumn.Visible = AppSettings.ShowDates;
        this.inDateColumn.Visible = AppSettings.ShowDates;
        // Runs last, after the grid is bound and the optional columns are shown or hidden, and it
        // is called with null sender and arguments.
        this.UpdateSourceMode(null, null);
    }
    /// <summary>
    /// A readOnly value of true locks the inputs and false opens them. Buttons are enabled as the
    /// inverse of readOnly. ApplyModeState passes true only for View, and OnFormLoad passes false
    /// for Edit.
    /// </summary>
    private void SetEditable(bool readOnly)
    {
        // docNoEdit and workDateEdit stay locked whenever their permission is restricted, whatever
        // readOnly is. For example, SetEditable(false) with EditNumber restricted leaves docNoEdit
        // read-only while branchLookup and the other inputs become editable.
        if (this.permissionChecker.IsRestricted(StringTable.GetString(1115474719), PermissionChecker.AccessLevel.EditNumber, true))
        {
            this.docNoEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.docNoEdit.Properties.ReadOnly = readOnly;
        }
        if (this.permissionChecker.IsRestricted(StringTable.GetString(1115474719), PermissionChecker.AccessLevel.EditDate, true))
        {
            this.workDateEdit.Properties.ReadOnly = true;
        }
        else
        {
            this.workDateEdit.Properties.ReadOnly = readOnly;
        }
        this.branchLookup.Properties.ReadOnly = readOnly;
        this.currencyCombo.Properties.ReadOnly = readOnly;
        this.amountEdit.Properties.ReadOnly = readOnly;
        this.saveButton.Enabled = !readOnly;
        this.actionCombo.Properties.ReadOnly = readOnly;
        this.itemCountCombo.Properties.ReadOnly = readOnly;
        this.grossTotalEdit.Properties.ReadOnly = readOnly;
        // amountBox, balanceBox, cardDateEdit and codeNameBox are derived or display-only. They
        // stay read-only in every mode, whatever readOnly is passed.
        this.amountBox.Properties.ReadOnly = true;
        this.amountBox.Enabled = false;
        this.advanceEdit.Properties.ReadOnly = readOnly;
        this.balanceBox.Properties.ReadOnly = true;
        this.discountAmountEdit.Properties.ReadOnly = readOnly;
        this.recordDate2Edit.Properties.ReadOnly = readOnly;
        this.recordDate1Edit.Properties.ReadOnly = readOnly;
        this.referenceEdit.Properties.ReadOnly = readOnly;
        this.creditEdit.Properties.ReadOnly = readOnly;
        this.reopenDateEdit.Properties.ReadOnly = readOnly;
        this.cardDateEdit.Properties.ReadOnly = true;
        this.saveButton2.Enabled = !readOnly;
        this.codeNameBox.Properties.ReadOnly = true;
        this.invoiceDateButton.Enabled = !readOnly;
        // A restriction on this second permission key disables all six action buttons regardless
        // of readOnly. Without the restriction, each button is enabled exactly when readOnly is
        // false. The license check below can still override this result.
        if (this.permissionChecker.IsRestricted(StringTable.GetString(1115366410), PermissionChecker.AccessLevel.Access, false))
        {
            this.approveDateButton.Enabled = false;
            this.confirmButton.Enabled = false;
            this.dispButton.Enabled = false;
            this.reopenReasonButton.Enabled = false;
            this.colDateButton.Enabled = false;
            this.cardDateButton.Enabled = false;
        }
        else
        {
            this.approveDateButton.Enabled = !readOnly;
            this.confirmButton.Enabled = !readOnly;
            this.dispButton.Enabled = !readOnly;
            this.reopenReasonButton.Enabled = !readOnly;
            this.colDateButton.Enabled = !readOnly;
            this.cardDateButton.Enabled = !readOnly;
        }
        // This runs after the permission block, so for Basic and Lite it overrides both the
        // permission result and readOnly. reopenReasonButton is always enabled and visible here, even
        // on a read-only form, and the other action buttons and reopenDateEdit are always
        // disabled.
        if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Basic) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Lite))
        {
            this.approveDateButton.Enabled = false;
            this.confirmButton.Enabled = false;
            this.dispButton.Enabled = false;
            this.reopenReasonButton.Enabled = true;
            this.colDateButton.Enabled = false;
            this.cardDateButton.Enabled = false;
            this.approveDateButton.Visible = false;
            this.confirmButton.Visible = false;
            this.dispButton.Visible = false;
            this.reopenReasonButton.Visible = true;
            this.colDateButton.Visible = false;
            this.cardDateButton.Visible = false;
            this.reopenDateEdit.Enabled = false;
        }
        // These three are set after the license block, so they depend only on readOnly. Disabling
        // itemGrid stops line edits on a locked form.
        this.loadInvoiceButton.Enabled = !readOnly;
        this.saveButton2.Enabled = !readOnly;
        this.itemGrid.Enabled = !readOnly;
    }
    /// <summary>
    /// Switches the form between two states based on codeNameBox. When the text is blank, users can
    /// add lines through the bottom new-item row and edit the code column, branchLookup, saveButton
    /// and invoiceDateButton are on, and findButton is off. Any text reverses all of this. The text
    /// is trimmed first, so "  " counts as blank and gives the Bottom row.
    /// </summary>
    private void UpdateNewRowPosition()
    {
        if (((System.Windows.Forms.Control)this.codeNameBox).Text.Trim().Equals(string.Empty))
        {
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.invoiceDateButton.Enabled = true;
            this.findButton.Enabled = false;
            this.branchLookup.Enabled = true;
            this.saveButton.Enabled = true;
            this.codeColumn.OptionsColumn.AllowEdit = true;
            this.codeColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            this.invoiceDateButton.Enabled = false;
            this.findButton.Enabled = true;
            this.branchLookup.Enabled = false;
            this.saveButton.Enabled = false;
            this.codeColumn.OptionsColumn.AllowEdit = false;
            this.codeColumn.OptionsColumn.AllowFocus = false;
        }
    }
    /// <summary>
    /// Sets whether five line columns can take focus. When a column's AppSettings flag is true, the
    /// column is always focusable; when it is false, the column follows allowFocus. For example,
    /// FocusQuantity true with the other flags false and allowFocus false leaves only
    /// quantityColumn focusable among the five.
    /// </summary>
    private void SetColumnFocus(bool allowFocus)
    {
        if (AppSettings.FocusQuantity)
        {
            this.quantityColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.quantityColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusUnitPrice)
        {
            this.unitPriceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.unitPriceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusDiscount)
        {
            this.discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.discountColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusTax)
        {
            this.taxColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.taxColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.FocusExtra)
        {
            this.durationColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            this.durationColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }
    /// <summary>
    /// Only Modified changes, to Edit, and ApplyModeState then reruns to enable cancelButton again
    /// and refresh the header. Any other mode is left as it is, and no control is touched.
    /// </summary>
    private void ReturnToEditMode()
    {
        if (this.editMode == ValueConverter.EditMode.Modified)
        {
            this.editMode = ValueConverter.EditMode.Edit;
            this.ApplyModeState();
        }
    }
    /// <summary>
    /// ResetForm itself assigns none of these fields, unlike the per-document values declared above
    /// that it clears on every reset.
    /// </summary>
    private string accountRate;
    private string accountType;
    private string loadedDocumentNumber;
    private string currentBranch;
    private decimal sourceBalanceTotal;
    private System.DateTime savedWorkDate;
    private decimal acoo;
    private int acop;
    private bool discountChanged;
    private bool hasChanges;
    private bool isModified;
    private string itemLookupEdit;
    private bool pendingDetailPrompt;
    private string rateSource;
    private bool savedDate;
    private string savedDocumentNumber;
    private string sourceOption;
    private decimal sourceRate;
    private string sourceRateCode;
}
