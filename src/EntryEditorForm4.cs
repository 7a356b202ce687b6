/*
 * Drives a DevExpress form that edits one document: header controls above a grid of detail lines
 * bound to an in-memory DataTable. Each constructor picks the New or Open edit state, builds the
 * service objects and calls ApplyModeState to set the buttons. InitializeView, which also runs
 * from the public Refresh methods, either resets the form or loads a stored header, depending on
 * editState. It then restyles the controls. ResetForm rebuilds the three tables and rebinds the
 * grid. UpdateTotals sums the grid rows into the total editors and moves an Edit state back to
 * Open, so editState is the shared value that most methods branch on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using iResLib;

public sealed partial class EntryEditorForm4 : XtraForm {
    private QueryRunner database;
    private AppDataService comboBinder;
    private JournalWriter3 ledgerPoster;
    private CacheEntryStore inventoryService;
    private PriceCalculator3 amountCalculator;
    private ReportService draftBuffer;
    private ItemLookup2 pictureLoader;
    /// <summary>
    /// Grid data source, rebuilt by CreateItemTable on every ResetForm; UpdateTotals reads three of
    /// its decimal columns.
    /// </summary>
    private DataTable countTable;
    /// <summary>
    /// Recreated by ResetAuxTable with a name only and no columns.
    /// </summary>
    private DataTable auxTable;
    /// <summary>
    /// Built by CreateSummaryTable; it shares four column names with countTable but is not bound to
    /// any control here.
    /// </summary>
    private DataTable itemTable;
    /// <summary>
    /// Set back to 0 whenever countTable is rebuilt.
    /// </summary>
    private int itemCount;
    private int lineCounter;
    private DataSession progressIndicator;
    private bool hasChanges;
    private bool isLoading;
    private decimal pendingAmount;
    private bool newRowPending;
    private bool isDirty;
    /// <summary>
    /// Recomputed from the grid rows by UpdateTotals, which zeroes it even when the grid has no
    /// data source.
    /// </summary>
    private decimal totalQuantity;
    private decimal totalValue;
    /// <summary>
    /// Filled as an out value by FillByMode in ResetForm and later handed to SetEditableByCount
    /// together with the row count.
    /// </summary>
    private bool comboLoaded;
    private decimal currentTotal;
    private decimal adjustmentAmount;
    /// <summary>
    /// When true, CloseOpenDependents skips reloading the other open forms; the Refresh methods and
    /// RefreshForSave set it.
    /// </summary>
    private bool isSilent;
    private bool isCreditNote;
    private PermissionChecker accessChecker;
    /// <summary>
    /// Central state: ApplyModeState sets buttons from it, InitializeView picks reset or load from
    /// it, and ResetForm picks the date editor style from it.
    /// </summary>
    private ValueConverter.EditMode editState;
    private IContainer components;
    private PanelControl topPanel;
    private Panel headerPanel;
    private SimpleButton detailsButton;
    private SimpleButton secondaryButton;
    private SimpleButton closeButton;
    private GridControl detailGrid;
    private GridView detailGridView;
    private GridView auxGridView;
    private GridView summaryGridView;
    private DateEdit dateEdit;
    private TextEdit codeEdit;
    private ComboBoxEdit categoryCombo;
    private TextEdit codeEdit2;
    private TextEdit categoryEdit;
    private TextEdit amountEdit;
    private LabelControl infoLabel;
    private GridColumn dateColumn;
    private GridColumn editableColumn;
    private GridColumn codeColumn;
    private GridColumn quantityColumn;
    private GridColumn priceColumn;
    private GridColumn totalColumn;
    private GridColumn noteColumn;
    private GridColumn statusColumn;
    private SimpleButton addButton;
    private SimpleButton editButton;
    private SimpleButton saveButton;
    private SimpleButton removeButton;
    private GridColumn lineNumberColumn;
    private GridColumn itemTypeColumn;
    private Timer refreshTimer;
    private PictureEdit imageEdit;
    private TextEdit factorBox;
    private RepositoryItemTextEdit itemCodeRepository;
    private RepositoryItemTextEdit quantityRepository;
    private RepositoryItemTextEdit priceRepository;
    private TextEdit descriptionEdit;
    private GridColumn descriptionColumn;
    private RepositoryItemTextEdit descriptionRepository;
    private TextEdit codeBox;
    private SimpleButton actionButton;
    private GridColumn groupColumn;
    private SimpleButton browseButton;
    private LookUpEdit accountLookup;
    private GridColumn customerColumn;
    private Panel filterPanel;
    private Panel detailPanel;
    private Panel buttonPanel;
    private Panel auxPanel;
    private LabelControl infoLabel2;
    private Panel sidePanel;
    private LabelControl dateLabel;
    private LabelControl codeLabel;
    private LabelControl quantityLabel;
    private LabelControl priceLabel;
    private LabelControl noteLabel;
    private LabelControl statusLabel;
    private LabelControl totalLabel;
    private LabelControl discountLabel;
    private LabelControl taxLabel;
    private GridColumn approvalColumn;
    private TextEdit noteEdit;
    private RepositoryItemTextEdit referenceRepository;
    private LabelControl referenceLabel;
    private ComboBoxEdit categoryComboEdit;
    private RepositoryItemComboBox categoryRepository;
    private RepositoryItemTextEdit remarkRepository;
    private GridColumn remarkColumn;
    private TextEdit totalQuantityEdit;
    private LabelControl quantityTotalLabel;
    private GridColumn extraColumn;
    private MemoEdit memoEdit;
    private SimpleButton confirmButton;
    private LabelControl progressLabel;
    private GridColumn taxColumn;
    private GridColumn discountColumn;
    private ComboBoxEdit distributionModeBox;
    private LabelControl paymentLabel;
    private GridColumn paymentColumn;
    private TextEdit totalValueEdit;
    private LabelControl totalValueLabel;
    private GridColumn shippingColumn;
    private GridColumn deliveryColumn;
    private GridColumn createdColumn;
    private RepositoryItemDateEdit createdDateRepository;
    private GridColumn modifiedColumn;
    private SimpleButton exportButton;
    private LineItem draftState = new LineItem();
    /// <summary>
    /// Captions and keys are read from StringTable by numeric id when the form object is created.
    /// </summary>
    private string formTitle = StringTable.Get(1114951764);
    private string detailStatement = StringTable.Get(1115372101);
    private string headerText = StringTable.Get(1114679925);
    private string currentMode = string.Empty;
    private string documentNumber = string.Empty;
    private string paymentMode = string.Empty;
    /// <summary>
    /// The ten setting strings that follow are refilled through ledgerPoster.FindIisValue each time
    /// ResetForm runs.
    /// </summary>
    private string companySettingOne = string.Empty;
    private string companySettingTwo = string.Empty;
    private string companySettingThree = string.Empty;
    private string companySettingFour = string.Empty;
    private string companySettingFive = string.Empty;
    private string companySettingSix = string.Empty;
    private string bankSettingOne = string.Empty;
    private string bankSettingTwo = string.Empty;
    private string contactSettingOne = string.Empty;
    private string contactSettingTwo = string.Empty;
    private bool isLoaded = true;
    private string filterCriteria = StringTable.Get(1114675993);
    private bool initialized = true;
    public string authorizationCode = string.Empty;

    /// <summary>
    /// Starts a blank document. Every service used by ApplyModeState, ApplyEditability and
    /// ResetForm is created before ApplyModeState runs, because the New path calls
    /// ApplyEditability, which needs accessChecker. Clearing documentNumber afterwards is harmless,
    /// since the New branch passes string.Empty to the caption style.
    /// </summary>
    public EntryEditorForm4(string mode) {
        this.InitializeComponent();
        this.currentMode = mode;
        this.editState = ValueConverter.EditMode.New;
        this.database = new QueryRunner(ConfigValues.Session);
        this.accessChecker = new PermissionChecker();
        this.amountCalculator = new PriceCalculator3(ConfigValues.Session);
        this.inventoryService = new CacheEntryStore(this.currentMode);
        this.comboBinder = new AppDataService(ConfigValues.Session);
        this.pictureLoader = new ItemLookup2(ConfigValues.Session);
        this.ledgerPoster = new JournalWriter3();
        this.draftBuffer = new ReportService();
        this.ApplyModeState();
        this.documentNumber = string.Empty;
    }

    /// <summary>
    /// Opens an existing document by number. documentNumber is assigned before ApplyModeState
    /// because the Open branch passes it to ValueConverter.ApplyStyle for the caption.
    /// </summary>
    public EntryEditorForm4(string number, string mode) {
        this.InitializeComponent();
        this.currentMode = mode;
        this.editState = ValueConverter.EditMode.Open;
        this.database = new QueryRunner(ConfigValues.Session);
        this.accessChecker = new PermissionChecker();
        this.amountCalculator = new PriceCalculator3(ConfigValues.Session);
        this.inventoryService = new CacheEntryStore(this.currentMode);
        this.comboBinder = new AppDataService(ConfigValues.Session);
        this.pictureLoader = new ItemLookup2(ConfigValues.Session);
        this.ledgerPoster = new JournalWriter3();
        this.draftBuffer = new ReportService();
        this.documentNumber = number;
        this.ApplyModeState();
    }

    /// <summary>
    /// Hides Control.Refresh with new, so a call through a Control or Form reference still reaches
    /// the base method, not this one. It reruns InitializeView with null arguments in silent mode,
    /// so dependent browser forms are not reloaded.
    /// </summary>
    public new void Refresh() {
        this.initialized = false;
        this.isSilent = true;
        this.InitializeView(null, null);
    }

    /// <summary>
    /// Same as Refresh, but it also sets isCreditNote to true before the view is rebuilt.
    /// </summary>
    public void RefreshLocked() {
        this.initialized = false;
        this.isSilent = true;
        this.isCreditNote = true;
        this.InitializeView(null, null);
    }

    /// <summary>
    /// Forces the Open state and silent mode, then returns SaveEntry's result with its message,
    /// passing false as the first argument.
    /// </summary>
    public int RefreshForSave(out string message) {
        message = string.Empty;
        this.editState = ValueConverter.EditMode.Open;
        this.isSilent = true;
        return this.SaveEntry(false, out message);
    }

    /// <summary>
    /// Has an event-handler signature but is also called directly with null sender and args. Each
    /// run sets the total column caption and hides the note column and distribution controls before
    /// any state-specific work.
    /// </summary>
    private void InitializeView(object sender, EventArgs e) {
        this.totalColumn.Caption = StringTable.Get(1114736413);
        this.noteColumn.Visible = false;
        this.paymentLabel.Visible = false;
        this.distributionModeBox.Visible = false;
        // Only New and Open do header work here. New clears everything and puts the default number
        // in the code box. Open unlocks the controls, then loads the stored header for
        // documentNumber. Edit and Locked skip both and go straight to styling.
        if (this.editState == ValueConverter.EditMode.New) {
            this.ResetForm();
            this.SetDefaultNumber();
        } else if (this.editState == ValueConverter.EditMode.Open) {
            this.ApplyEditability(false);
            this.LoadVoucherHeader(this.documentNumber);
        }
        // With category fields switched off, four controls are hidden; nothing here makes them
        // visible again when the setting is on.
        if (!AppSettings.ShowCategoryFields) {
            this.categoryCombo.Visible = false;
            this.factorBox.Visible = false;
            this.noteLabel.Visible = false;
            this.priceLabel.Visible = false;
        }
        // A new DataSession is bound to progressLabel and begun on every call, replacing the
        // previous reference.
        this.progressIndicator = new DataSession(this.progressLabel);
        this.progressIndicator.Begin();
        // Giving the memo the form's back colour and no border makes it read like a label.
        this.memoEdit.BackColor = this.BackColor;
        this.memoEdit.BorderStyle = BorderStyles.NoBorder;
        ValueConverter.ApplyStyle(this.topPanel);
        ValueConverter.ApplyStyle(this.saveButton);
        ValueConverter.ApplyStyle(this.closeButton);
        ValueConverter.ApplyStyle(this.detailsButton);
        ValueConverter.ApplyStyle(this.editButton);
        ValueConverter.ApplyStyle(this.secondaryButton);
        ValueConverter.ApplyStyle(this.exportButton);
        ValueConverter.ApplyEditStyle(this.detailGridView);
        ValueConverter.ApplyColumnStyle(this.dateColumn);
        ValueConverter.ApplyColumnStyle(this.editableColumn);
        ValueConverter.ApplyColumnStyle(this.codeColumn);
        ValueConverter.ApplyColumnStyle(this.descriptionColumn);
        ValueConverter.ApplyColumnStyle(this.quantityColumn);
        ValueConverter.ApplyColumnStyle(this.priceColumn);
        ValueConverter.ApplyColumnStyle(this.taxColumn);
        ValueConverter.ApplyColumnStyle(this.shippingColumn);
        ValueConverter.ApplyColumnStyle(this.discountColumn);
        ValueConverter.ApplyColumnStyle(this.totalColumn);
        ValueConverter.ApplyColumnStyle(this.noteColumn);
        ValueConverter.ApplyColumnStyle(this.statusColumn);
        ValueConverter.ApplyColumnStyle(this.approvalColumn);
        ValueConverter.ApplyColumnStyle(this.createdColumn);
        ValueConverter.ApplyColumnStyle(this.modifiedColumn);
    }

    /// <summary>
    /// Produces an empty named table with no columns; the old reference is simply dropped.
    /// </summary>
    private void ResetAuxTable() {
        this.auxTable = null;
        this.auxTable = new DataTable(StringTable.Get(1115470100));
    }

    /// <summary>
    /// Builds the 25-column grid table: ten decimal columns, one DateTime column and fourteen
    /// columns added without a type, which DataTable makes string. The three columns UpdateTotals
    /// sums are among the decimal ones, so their values stay numeric. Changing a type here changes
    /// what ValueConverter.ToDecimal receives.
    /// </summary>
    private void CreateItemTable() {
        this.countTable = null;
        this.countTable = new DataTable(StringTable.Get(1114638785));
        this.countTable.Columns.Add(StringTable.Get(1114679833));
        this.countTable.Columns.Add(StringTable.Get(1114638846));
        this.countTable.Columns.Add(StringTable.Get(1114769599));
        this.countTable.Columns.Add(StringTable.Get(1114682231));
        this.countTable.Columns.Add(StringTable.Get(1114698683));
        this.countTable.Columns.Add(StringTable.Get(1114663675));
        this.countTable.Columns.Add(StringTable.Get(1114645252));
        this.countTable.Columns.Add(StringTable.Get(1115372148), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1115372131), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1115524478), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1114663655));
        this.countTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1114760780), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1114760759), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1115372050));
        this.countTable.Columns.Add(StringTable.Get(1115372032));
        this.countTable.Columns.Add(StringTable.Get(1114663320));
        this.countTable.Columns.Add(StringTable.Get(1114676363));
        this.countTable.Columns.Add(StringTable.Get(1115415788));
        this.countTable.Columns.Add(StringTable.Get(1114833634), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1115372093), typeof(decimal));
        this.countTable.Columns.Add(StringTable.Get(1114887458), typeof(DateTime));
        this.countTable.Columns.Add(StringTable.Get(1114771203));
        this.itemCount = 0;
    }

    /// <summary>
    /// Six-column table whose last column is decimal; the rest are strings.
    /// </summary>
    private void CreateSummaryTable() {
        this.itemTable = null;
        this.itemTable = new DataTable(StringTable.Get(1114796805));
        this.itemTable.Columns.Add(StringTable.Get(1114679833));
        this.itemTable.Columns.Add(StringTable.Get(1115393228));
        this.itemTable.Columns.Add(StringTable.Get(1114638846));
        this.itemTable.Columns.Add(StringTable.Get(1114663675));
        this.itemTable.Columns.Add(StringTable.Get(1115342924));
        this.itemTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Maps editState to button availability and the form caption; a value with no case changes
    /// nothing. New and Locked show the refresh image and a caption with no number. Open and Edit
    /// show the delete image and pass documentNumber. Edit differs from Open only in disabling
    /// closeButton. Open and Edit leave actionButton and control editability as they were.
    /// </summary>
    private void ApplyModeState() {
        switch (this.editState) {
            case ValueConverter.EditMode.New:
                this.saveButton.Enabled = false;
                this.editButton.Enabled = false;
                this.detailsButton.Enabled = true;
                this.closeButton.Enabled = true;
                this.actionButton.Enabled = false;
                this.exportButton.Enabled = false;
                this.detailsButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.ApplyStyle(this, 1, StringTable.Get(1115524451), StringTable.Get(1115524362), string.Empty);
                this.detailsButton.Text = StringTable.Get(1114684971);
                // Passing false leaves the header controls and grid editable, apart from the
                // permission locks applied in ApplyEditability.
                this.ApplyEditability(false);
                break;
            case ValueConverter.EditMode.Open:
                this.saveButton.Enabled = true;
                this.editButton.Enabled = true;
                this.detailsButton.Enabled = true;
                this.closeButton.Enabled = true;
                this.exportButton.Enabled = true;
                this.detailsButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.ApplyStyle(this, 2, StringTable.Get(1115524406), StringTable.Get(1115524362), this.documentNumber);
                this.detailsButton.Text = StringTable.Get(1114676945);
                break;
            case ValueConverter.EditMode.Edit:
                this.saveButton.Enabled = true;
                this.editButton.Enabled = true;
                this.detailsButton.Enabled = true;
                this.closeButton.Enabled = false;
                this.exportButton.Enabled = true;
                this.detailsButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.ApplyStyle(this, 2, StringTable.Get(1115524406), StringTable.Get(1115524362), this.documentNumber);
                this.detailsButton.Text = StringTable.Get(1114676945);
                break;
            case ValueConverter.EditMode.Locked:
                this.saveButton.Enabled = true;
                this.editButton.Enabled = false;
                this.detailsButton.Enabled = false;
                this.closeButton.Enabled = false;
                this.actionButton.Enabled = false;
                this.exportButton.Enabled = false;
                this.detailsButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.ApplyStyle(this, 1, StringTable.Get(1115524451), StringTable.Get(1115524362), string.Empty);
                // ResetForm runs before ApplyEditability(true). Its date branch therefore sees the
                // ReadOnly flag left by the previous state, not the locked one.
                this.ResetForm();
                this.detailsButton.Text = StringTable.Get(1114684971);
                this.ApplyEditability(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }

    /// <summary>
    /// Returns every header field, total and table to its starting value and reloads the setting
    /// strings and combos. The grid's DataSource is cleared early and only set again once the new
    /// countTable exists, so the grid never shows the discarded table.
    /// </summary>
    private void ResetForm() {
        this.ResetLayout();
        // A fresh JournalWriter3 is made before the ten setting lookups, so each reset reads the
        // settings again instead of reusing the one built in the constructor.
        this.ledgerPoster = new JournalWriter3();
        this.companySettingOne = this.ledgerPoster.FindIisValue(StringTable.Get(1114687585));
        this.companySettingTwo = this.ledgerPoster.FindIisValue(StringTable.Get(1114687612));
        this.companySettingThree = this.ledgerPoster.FindIisValue(StringTable.Get(1114688417));
        this.companySettingFour = this.ledgerPoster.FindIisValue(StringTable.Get(1114687508));
        this.companySettingFive = this.ledgerPoster.FindIisValue(StringTable.Get(1114687531));
        this.companySettingSix = this.ledgerPoster.FindIisValue(StringTable.Get(1114687574));
        this.bankSettingOne = this.ledgerPoster.FindIisValue(StringTable.Get(1114690989));
        this.bankSettingTwo = this.ledgerPoster.FindIisValue(StringTable.Get(1114687545));
        this.contactSettingOne = this.ledgerPoster.FindIisValue(StringTable.Get(1114688346));
        this.contactSettingTwo = this.ledgerPoster.FindIisValue(StringTable.Get(1114688362));
        this.codeEdit.Text = string.Empty;
        this.codeBox.EditValue = AppSettings.DefaultLocation;
        // The date source follows the editor's ReadOnly flag. An editable date takes the local
        // clock, while a read-only date takes amountCalculator's server date, so a user who cannot
        // change the date gets the server's value.
        if (!this.dateEdit.Properties.ReadOnly) {
            this.dateEdit.EditValue = DateTime.Now;
        } else {
            this.dateEdit.EditValue = this.amountCalculator.GetServerDate();
        }
        this.descriptionEdit.EditValue = string.Empty;
        this.accountLookup.EditValue = string.Empty;
        this.categoryCombo.Text = string.Empty;
        this.factorBox.EditValue = 0M;
        this.totalQuantityEdit.EditValue = 0M;
        this.totalValueEdit.EditValue = 0M;
        this.currentTotal = 0M;
        this.adjustmentAmount = 0M;
        this.lineCounter = 0;
        this.noteEdit.Text = string.Empty;
        this.detailGrid.DataSource = null;
        this.categoryEdit.EditValue = PermissionChecker.ChildSettings;
        this.amountEdit.EditValue = 0M;
        this.imageEdit.Image = null;
        this.memoEdit.Text = string.Empty;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        this.comboBinder.FillCodeCombo(this.categoryCombo);
        this.codeLabel.Text = StringTable.Get(1114699707);
        this.statusLabel.Text = StringTable.Get(1114689641);
        this.comboBinder.SetupLookUpFiltered(this.accountLookup, StringTable.Get(1114699693));
        this.descriptionColumn.Caption = StringTable.Get(1115018918);
        // Fills the mode combo for the current editState and records through the out argument
        // whether it loaded; UpdateTotals later passes that flag on.
        this.comboBinder.FillByMode(this.categoryComboEdit, this.editState, out this.comboLoaded);
        this.comboBinder.FillStatusCombo(this.distributionModeBox);
        this.CreateItemTable();
        this.CreateSummaryTable();
        this.ResetAuxTable();
        // Read only after FillByMode has filled the combo, so it captures the combo's text after
        // filling.
        this.paymentMode = this.categoryComboEdit.Text;
        this.auxPanel.Visible = AppSettings.ShowAuxPanel;
        ValueConverter.ApplyNumberStyle(this.factorBox);
        ValueConverter.ApplyEditStyle(this.totalQuantityEdit, true);
        ValueConverter.ApplyEditStyle(this.totalValueEdit, true);
        ValueConverter.ApplyStyle(this.amountEdit, true);
        ValueConverter.ApplyEditStyle(this.descriptionRepository);
        ValueConverter.ApplyInputStyle(this.quantityRepository);
        ValueConverter.ApplyEditStyle(this.itemCodeRepository);
        ValueConverter.ApplyAmountStyle(this.priceRepository);
        ValueConverter.ApplyNumberStyle(this.referenceRepository);
        ValueConverter.ApplyColumnFormat(this.descriptionColumn);
        ValueConverter.ApplyColumnFormat(this.quantityColumn);
        ValueConverter.ApplyAmountStyle(this.totalColumn);
        ValueConverter.ApplyInputStyle(this.noteColumn);
        ValueConverter.ApplyAmountStyle(this.statusColumn);
        ValueConverter.ApplyNumberStyle(this.approvalColumn);
        if (this.editState == ValueConverter.EditMode.New) {
            ValueConverter.ApplyEditStyle(this.dateEdit);
        } else {
            ValueConverter.ApplyStyle(this.dateEdit);
        }
        this.detailGrid.DataSource = this.countTable;
        this.editableColumn.OptionsColumn.AllowEdit = true;
        // filterCriteria gets one of two StringTable values, depending on whether
        // AppSettings.FilterType equals a given key.
        if (AppSettings.FilterType.Equals(StringTable.Get(1114669486))) {
            this.filterCriteria = StringTable.Get(1114675993);
        } else {
            this.filterCriteria = StringTable.Get(1114679524);
        }
        this.isDirty = false;
        this.approvalColumn.Visible = AppSettings.ShowApproval;
        this.discountColumn.Visible = AppSettings.ShowDiscount;
        this.taxColumn.Visible = AppSettings.ShowTax;
        this.shippingColumn.Visible = AppSettings.ShowShipping;
        this.createdColumn.Visible = AppSettings.ShowAudit;
        this.modifiedColumn.Visible = AppSettings.ShowAudit;
        // After a reset, total and price are neither editable nor, for total, visible. Status and
        // the amount editor are hidden too, and the confirm, remove and action buttons disappear.
        this.totalColumn.OptionsColumn.AllowEdit = false;
        this.priceColumn.OptionsColumn.AllowEdit = false;
        this.totalColumn.Visible = false;
        this.statusColumn.Visible = false;
        this.amountEdit.Visible = false;
        this.accountLookup.Enabled = true;
        this.browseButton.Enabled = true;
        this.descriptionEdit.Enabled = true;
        this.addButton.Enabled = true;
        this.confirmButton.Visible = false;
        this.removeButton.Visible = false;
        this.actionButton.Visible = false;
    }

    /// <summary>
    /// Applies a read-only flag to the header and the inverse to the grid and its buttons. The code
    /// and date editors become read-only regardless of the argument when accessChecker reports the
    /// matching restriction. For example, ApplyEditability(false) with the date restriction leaves
    /// the date locked while everything else becomes editable. The description editor is always
    /// read-only.
    /// </summary>
    private void ApplyEditability(bool readOnly) {
        if (this.accessChecker.HasRestriction(StringTable.Get(1115470293), PermissionChecker.AccessLevel.LockNumber, true)) {
            this.codeEdit.Properties.ReadOnly = true;
        } else {
            this.codeEdit.Properties.ReadOnly = readOnly;
        }
        if (this.accessChecker.HasRestriction(StringTable.Get(1115470293), PermissionChecker.AccessLevel.LockDate, true)) {
            this.dateEdit.Properties.ReadOnly = true;
        } else {
            this.dateEdit.Properties.ReadOnly = readOnly;
        }
        this.descriptionEdit.Properties.ReadOnly = true;
        this.accountLookup.Properties.ReadOnly = readOnly;
        this.categoryCombo.Properties.ReadOnly = readOnly;
        this.factorBox.Properties.ReadOnly = readOnly;
        this.categoryComboEdit.Properties.ReadOnly = readOnly;
        this.amountEdit.Properties.ReadOnly = readOnly;
        this.noteEdit.Properties.ReadOnly = readOnly;
        this.distributionModeBox.Properties.ReadOnly = readOnly;
        this.detailGrid.Enabled = !readOnly;
        this.browseButton.Enabled = !readOnly;
        this.removeButton.Enabled = !readOnly;
        this.addButton.Enabled = !readOnly;
    }

    /// <summary>
    /// Sets which line columns can take focus. For each of the five columns, its AppSettings lock
    /// flag forces AllowFocus to true; when the flag is off, the column follows allowFocus. For
    /// example, ApplyColumnFocus(false) with only LockPrice on leaves price focusable and the other
    /// four not.
    /// </summary>
    private void ApplyColumnFocus(bool allowFocus) {
        if (AppSettings.LockQuantity) {
            this.quantityColumn.OptionsColumn.AllowFocus = true;
        } else {
            this.quantityColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.LockPrice) {
            this.priceColumn.OptionsColumn.AllowFocus = true;
        } else {
            this.priceColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.LockTotal) {
            this.totalColumn.OptionsColumn.AllowFocus = true;
        } else {
            this.totalColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.LockNote) {
            this.noteColumn.OptionsColumn.AllowFocus = true;
        } else {
            this.noteColumn.OptionsColumn.AllowFocus = allowFocus;
        }
        if (AppSettings.LockApproval) {
            this.approvalColumn.OptionsColumn.AllowFocus = true;
        } else {
            this.approvalColumn.OptionsColumn.AllowFocus = allowFocus;
        }
    }

    private void OnTotalsChanged() {
    }

    /// <summary>
    /// Only Edit changes, going back to Open with the buttons refreshed. Because UpdateTotals calls
    /// this, any recalculation re-enables closeButton, while New, Open and Locked stay untouched.
    /// </summary>
    private void ReturnToEditMode() {
        if (this.editState == ValueConverter.EditMode.Edit) {
            this.editState = ValueConverter.EditMode.Open;
            this.ApplyModeState();
        }
    }

    /// <summary>
    /// Unless silent, walks Application.OpenForms and calls ReloadGrid on each form whose Name
    /// equals the given StringTable value. The cast assumes that such a form is an
    /// EntryBrowserForm, or it throws InvalidCastException.
    /// </summary>
    private void CloseOpenDependents() {
        if (!this.isSilent) {
            for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++) {
                Form form = System.Windows.Forms.Application.OpenForms[i];
                if (form.Name.Equals(StringTable.Get(1115524574))) {
                    ((EntryBrowserForm) form).ReloadGrid();
                }
            }
        }
    }

    /// <summary>
    /// Takes the next value from inventoryService into the code box and copies it to
    /// documentNumber, so later captions and loads use that number.
    /// </summary>
    private void LoadRecordNumber() {
        this.codeEdit.Text = this.inventoryService.ReadValue();
        this.documentNumber = this.codeEdit.Text;
    }

    /// <summary>
    /// Puts the StringTable default into the code box and keeps documentNumber equal to it, which
    /// the caption in ApplyModeState relies on.
    /// </summary>
    private void SetDefaultNumber() {
        this.codeEdit.Text = StringTable.Get(1114699045);
        this.documentNumber = this.codeEdit.Text;
    }

    /// <summary>
    /// Sums the bound table's rows into the amount, quantity and value editors. A DataSource that
    /// is not a DataTable makes the cast throw. A null source only zeroes the two total fields and
    /// leaves the editors and state unchanged.
    /// </summary>
    private void UpdateTotals() {
        decimal num;
        int num2;
        DataTable dataSource = (DataTable) this.detailGrid.DataSource;
        num = 0M;
        num2 = 0;
        this.totalQuantity = 0M;
        this.totalValue = 0M;
        if (dataSource != null)
        {
            foreach (DataRow row in dataSource.Rows)
            {
                // Each ToDecimal result for the three columns is added per row, and num2 counts
                // the rows visited.
                num += ValueConverter.ToDecimal(row[StringTable.Get(1114637804)]);
                this.totalQuantity += ValueConverter.ToDecimal(row[StringTable.Get(1114698715)]);
                this.totalValue += ValueConverter.ToDecimal(row[StringTable.Get(1115372148)]);
                num2++;
            }
            // Only the amount is rounded, using Math.Round's default banker's rounding. For
            // example, rows giving 1.255 and 2.1 sum to 3.355, which with two QuantityDecimals
            // becomes 3.36; the quantity and value totals are written unrounded.
            num = Math.Round(num, AppSettings.QuantityDecimals);
            this.amountEdit.EditValue = num;
            this.totalQuantityEdit.EditValue = this.totalQuantity;
            this.totalValueEdit.EditValue = this.totalValue;
            // The editors are written before the Edit-to-Open switch, so ApplyModeState runs with
            // the new totals already shown.
            this.OnTotalsChanged();
            this.ReturnToEditMode();
            // The row count and the comboLoaded flag decide, inside AppDataService, whether the
            // mode combo stays editable.
            AppDataService.SetEditableByCount(this.categoryComboEdit, this.comboLoaded, num2);
        }
    }

    private void ResetLayout() {
    }
}
