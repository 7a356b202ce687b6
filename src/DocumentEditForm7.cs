/*
 * A WinForms editor for a document with a grid of line items, working in a new, update, posted or
 * read-only mode held in editMode. Both constructors store the keys, create the service objects
 * and call ConfigureForMode, which sets buttons and the caption for the current mode. ApplyState
 * runs LoadFormData to reset editors, totals and account values, rebuild the empty tables and fill
 * the combos. It then numbers a new document or unlocks the editors and loads the stored record.
 * ResetForm and ApplyReadOnly set the isStandalone, silentMode and readOnlyMode flags before
 * reloading, and ApplyStateWithResult saves without showing the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;

public sealed partial class DocumentEditForm7 : XtraForm
{
    #region Declaration
    private QueryRunner queryRunner;
    /// <summary>
    /// Unlike queryRunner, this runner is created by its field initializer, so it exists before
    /// either constructor body runs.
    /// </summary>
    private QueryRunner DataAccess2 = new QueryRunner(ConfigValues.Session);
    private AppDataService appDataService;
    /// <summary>
    /// Both constructors create this writer, and LoadFormData replaces it with a fresh instance on
    /// every load before reading account values.
    /// </summary>
    private JournalWriter3 journalWriter;
    /// <summary>
    /// Keyed on sourceKey, which is the first argument for a new record and the reference number
    /// for an update.
    /// </summary>
    private CacheEntryStore primaryCache;
    /// <summary>
    /// Keyed on secondarySourceKey. That field initializer runs before the constructor body, so the
    /// key is already set when this store is created.
    /// </summary>
    private CacheEntryStore detailBinding;
    private PriceCalculator3 priceCalculator;
    private ReportService reportService;
    private ItemLookup2 itemLookup;
    private FeeCalculator feeCalculator;
    /// <summary>
    /// Rebuilt by BuildItemTable on every LoadFormData and then bound to itemGrid, so grid edits go
    /// straight into this table.
    /// </summary>
    private DataTable itemTable;
    /// <summary>
    /// detailTable, archiveTable and auditTable are built with the same table name and the same ten
    /// string columns.
    /// </summary>
    private DataTable detailTable;
    private DataTable archiveTable;
    private DataTable auditTable;
    /// <summary>
    /// Set back to 0 whenever BuildItemTable creates a new item table.
    /// </summary>
    private int itemCount;
    /// <summary>
    /// Set back to 0 by LoadFormData on every load.
    /// </summary>
    private int currentRowIndex;
    private bool isChanged;
    private PermissionChecker permissionChecker;
    private decimal totalAmount;
    /// <summary>
    /// amountOne to amountFour, totalAmount, adjustmentAmount, commissionAmount and fallbackAmount
    /// are all set back to zero in LoadFormData.
    /// </summary>
    private decimal amountOne;
    private decimal amountTwo;
    private decimal amountThree;
    private decimal amountFour;
    private int modeOne;
    private int modeTwo;
    private int modeThree;
    private int modeFour;
    private int basisOne;
    private int basisTwo;
    private int basisThree;
    private int basisFour;
    private decimal baseOne;
    private decimal baseTwo;
    private decimal baseThree;
    private decimal baseFour;
    /// <summary>
    /// depositAmount, creditAmount and reserveAmount are zeroed in LoadFormData together with their
    /// editors.
    /// </summary>
    private decimal depositAmount;
    private decimal creditAmount;
    private decimal reserveAmount;
    private decimal extraAmountOne;
    private decimal extraAmountTwo;
    private decimal extraAmountThree;
    private decimal fallbackAmount;
    /// <summary>
    /// Set by the constructors, or forced to UpdateRecord by ApplyStateWithResult.
    /// ConfigureForMode, ApplyState and LoadFormData branch on it, and it is passed to FillByMode.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// Cleared at the end of LoadFormData, after every editor has been given its reset value.
    /// </summary>
    private bool hasChanges;
    private decimal adjustmentAmount;
    /// <summary>
    /// Output of appDataService.FillByMode, which receives the current editMode when it fills
    /// categoryCombo.
    /// </summary>
    private bool typeEnabled;
    /// <summary>
    /// Set by ApplyReadOnly and ApplyStateWithResult. ResetForm clears it only after ApplyState
    /// returns, so a reload still runs with the earlier value.
    /// </summary>
    private bool silentMode;
    /// <summary>
    /// Set only by ApplyReadOnly, before it calls ApplyState. ResetForm does not clear it.
    /// </summary>
    private bool readOnlyMode;
    private decimal commissionAmount;
    private IContainer components;
    private Panel headerPanel;
    private PanelControl buttonPanel;
    private SimpleButton closeButton;
    private SimpleButton closeButton2;
    private SimpleButton printButton;
    private GridControl itemGrid;
    private GridView itemGridView;
    private DateEdit dateEdit;
    private TextEdit codeEdit;
    private TextEdit nameEdit;
    private TextEdit typeEdit;
    private TextEdit adjustmentBox;
    private TextEdit baseAmountEdit;
    private TextEdit discountEdit;
    private TextEdit taxAmountEdit;
    private TextEdit discountAmountEdit;
    private TextEdit baseAmountEdit2;
    private LabelControl dateLabel;
    private LabelControl codeLabel;
    private LabelControl statusLabel;
    private LabelControl nameLabel;
    private GridColumn codeColumn;
    private GridColumn editColumn;
    private GridColumn dateColumn;
    private GridColumn itemColumn;
    private GridColumn nameColumn;
    private GridColumn quantityColumn;
    private GridColumn amountColumn;
    private GridColumn anchorColumn;
    private SimpleButton exportButton;
    private SimpleButton deleteButton;
    private GridColumn lineColumn;
    private GridColumn idColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private PictureEdit pictureEdit;
    private TextEdit amountEdit;
    private RepositoryItemTextEdit quantityRepository;
    private RepositoryItemTextEdit priceRepository;
    private RepositoryItemTextEdit percentRepository;
    private LabelControl amountLabel;
    private TextEdit amountEdit2;
    private GridColumn unitColumn;
    private RepositoryItemTextEdit costRepository;
    private TextEdit currencyEdit;
    private GridColumn currencyColumn;
    private LookUpEdit customerLookup;
    private GridColumn warehouseColumn;
    private Panel filterPanel;
    private Panel detailPanel;
    private Panel summaryPanel;
    private Panel extraPanel;
    private LabelControl extraLabel;
    private Panel bottomPanel;
    private LabelControl subtotalLabel;
    private LabelControl freightLabel;
    private LabelControl discountLabel;
    private LabelControl depositLabel;
    private LabelControl creditLabel;
    private LabelControl reserveLabel;
    private LabelControl balanceLabel;
    private LabelControl totalLabel;
    private GridColumn detailColumn;
    private TextEdit accountEdit;
    private SpinEdit percentEdit;
    private DateEdit dueDateEdit;
    private LabelControl dueDateLabel;
    private TextEdit depositEdit;
    private TextEdit handlingEdit;
    private LabelControl depositLabel2;
    private LabelControl handlingLabel;
    private TextEdit referenceEdit;
    private SimpleButton addRowButton;
    private SimpleButton editRowButton;
    private SimpleButton deleteRowButton;
    private SimpleButton lastButton;
    private SimpleButton firstButton;
    private RepositoryItemTextEdit searchRepository;
    private LabelControl searchLabel;
    private ComboBoxEdit categoryCombo;
    private RepositoryItemComboBox typeRepository;
    private RepositoryItemTextEdit noteRepository;
    private Panel notePanel;
    private GridColumn discountColumn;
    private GridColumn lotColumn;
    private GridColumn expiryColumn;
    private RepositoryItemTextEdit expiryRepository;
    private RepositoryItemTextEdit lotRepository;
    private RepositoryItemTextEdit serialRepository;
    private GridColumn serialColumn;
    private SimpleButton nextButton;
    private SimpleButton previousButton;
    private SimpleButton printPreviewButton;
    private TextEdit creditEdit;
    private LabelControl creditLabel2;
    private SimpleButton searchButton;
    private TextEdit discountBox;
    private LabelControl refundLabel;
    private MemoEdit memoEdit;
    private SimpleButton closeAllButton;
    private GridColumn projectColumn;
    private GridColumn departmentColumn;
    private ComboBoxEdit methodCombo;
    private LabelControl reasonLabel;
    private GridColumn ledgerColumn;
    private GridColumn accountColumn;
    private GridColumn categoryColumn;
    private GridColumn subcategoryColumn;
    private GridColumn brandColumn;
    private GridColumn modelColumn;
    private GridColumn colorColumn;
    private GridColumn sizeColumn;
    private GridColumn materialColumn;
    private GridColumn originColumn;
    private GridColumn packColumn;
    private GridColumn lengthColumn;
    private GridColumn widthColumn;
    private SimpleButton postButton;
    private TextEdit feeTotalEdit;
    private LabelControl referenceLabel;
    private LabelControl issuerLabel;
    private GridColumn issuedColumn;
    private GridColumn dueColumn;
    private GridColumn paidColumn;
    private RepositoryItemDateEdit issueDateRepository;
    private GridColumn noteColumn2;
    private GridColumn noteColumn;
    private SimpleButton newButton;
    private GridColumn approvalColumn;
    private GridColumn approverColumn;

    private string headerTextOne = StringTable.Get(1114674242);
    /// <summary>
    /// Filled by LoadFormData with one of two table entries, chosen by comparing
    /// AppSettings.AmountMode.
    /// </summary>
    private string statusText = string.Empty;
    private string defaultStatus = StringTable.Get(1114956883);
    private string defaultType = StringTable.Get(1115462822);
    private string defaultFlag = StringTable.Get(1114679925);
    private string sourceKey = string.Empty;
    private string secondarySourceKey = StringTable.Get(1115017871);
    /// <summary>
    /// Stays empty for a new record. For an update it holds the first constructor argument, which
    /// LoadRecord uses and the caption shows.
    /// </summary>
    private string recordId = string.Empty;
    private string categoryText = string.Empty;
    private string accountOne = string.Empty;
    private string accountTwo = string.Empty;
    private string accountThree = string.Empty;
    private string accountFour = string.Empty;
    private string accountFive = string.Empty;
    private string accountSix = string.Empty;
    private string accountSeven = string.Empty;
    private string accountEight = string.Empty;
    private string extraReference = string.Empty;
    private string accountNine = string.Empty;
    private string accountTen = string.Empty;
    private string groupCodeOne = string.Empty;
    private string groupCodeTwo = string.Empty;
    private string groupCodeThree = string.Empty;
    private string groupCodeFour = string.Empty;
    private string firstGroup = string.Empty;
    private string secondGroup = string.Empty;
    private string otherGroup = string.Empty;
    private string thirdGroup = string.Empty;
    /// <summary>
    /// Starts true and is not reset by LoadFormData.
    /// </summary>
    private bool autoCalculate = true;
    /// <summary>
    /// Both LineItem fields are created by their initializers, so they are never null when the form
    /// opens.
    /// </summary>
    private LineItem lookedUpItem = new LineItem();
    private LineItem previousLine = new LineItem();
    /// <summary>
    /// Uses the same table entry that LoadFormData assigns to statusText in its amount-mode branch.
    /// </summary>
    private string precisionText = StringTable.Get(1114675993);
    private string lastCode = string.Empty;
    private string lastName = string.Empty;
    private bool allowEdit = true;
    /// <summary>
    /// Initialized from the same entry that LoadFormData compares AppSettings.AmountMode against,
    /// and LoadFormData sets it back to that entry on every load.
    /// </summary>
    private string modeText = StringTable.Get(1114669486);
    private string statusCode = string.Empty;
    private string planType = string.Empty;
    /// <summary>
    /// True for a form opened on its own. ResetForm and ApplyReadOnly clear it before they reload
    /// the form.
    /// </summary>
    private bool isStandalone = true;
    private string adjustmentNote = string.Empty;
    /// <summary>
    /// Public so the code that opens the form can read a result from it after the form is used.
    /// </summary>
    public string returnValue = string.Empty;
    #endregion //End of Declaration

    #region Constructor
    /// <summary>
    /// Opens the form for a new document. psKeyID becomes sourceKey, the primaryCache key, not
    /// recordId.
    /// </summary>
    public DocumentEditForm7(string psKeyID)
    {
        // Runs first because ConfigureForMode sets Enabled, Image and Text on controls that
        // InitializeComponent creates.
        InitializeComponent();
        sourceKey = psKeyID;
        editMode = ValueConverter.EditMode.NewRecord;
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        primaryCache = new CacheEntryStore(sourceKey);
        detailBinding = new CacheEntryStore(secondarySourceKey);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        reportService = new ReportService();
        permissionChecker = new PermissionChecker();
        feeCalculator = new FeeCalculator();
        // In NewRecord mode this enables printing, disables the new and detail buttons, and
        // unlocks the editors through ApplyEditLocks(false).
        ConfigureForMode();
        // A new document has no stored id. ApplyState calls LoadRecord only in UpdateRecord mode,
        // so this empty value is never loaded.
        recordId = string.Empty;
    }

    /// <summary>
    /// Opens an existing document, and the two arguments swap roles here. For ("A", "B"), recordId
    /// becomes "A" and is what gets loaded, while sourceKey and the primaryCache key become "B".
    /// </summary>
    public DocumentEditForm7(string psKeyID, string pRefNo)
    {
        InitializeComponent();
        sourceKey = pRefNo;
        editMode = ValueConverter.EditMode.UpdateRecord;
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        primaryCache = new CacheEntryStore(sourceKey);
        detailBinding = new CacheEntryStore(secondarySourceKey);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        reportService = new ReportService();
        permissionChecker = new PermissionChecker();
        feeCalculator = new FeeCalculator();
        // recordId is assigned first, so the caption ConfigureForMode sets for
        // UpdateRecord shows the reference number.
        recordId = psKeyID;
        ConfigureForMode();
    }
    #endregion //End for constructor

    #region Form Event
    /// <summary>
    /// Has the EventHandler signature so it can handle a form event, and ResetForm and
    /// ApplyReadOnly also call it directly with nulls. LoadFormData runs first to clear editors and
    /// rebuild the tables. Then a new document gets a number, or an update unlocks the editors and
    /// loads recordId. PostedRecord and ReadOnly take neither branch, so they keep only the reset
    /// values.
    /// </summary>
    private void ApplyState(object sender, EventArgs e)
    {
        LoadFormData();
        if (editMode == ValueConverter.EditMode.NewRecord)
        {
            ResetDocumentNumber();
        }
        else if (editMode == ValueConverter.EditMode.UpdateRecord)
        {
            // Editors are unlocked before LoadRecord fills them, so loaded values stay editable in
            // update mode.
            ApplyEditLocks(false);
            LoadRecord(recordId);
        }

        // When the code-field setting is off, the combo, the amount editor and two labels are
        // hidden after loading, so the values set by LoadFormData are still present.
        if (!AppSettings.ShowCodeField)
        {
            rateCombo.Visible = false;
            amountEdit.Visible = false;
            creditLabel.Visible = false;
            depositLabel.Visible = false;
        }
        // Gives the memo the form's background and no border, so it looks like plain text.
        memoEdit.BackColor = this.BackColor;
        memoEdit.BorderStyle = BorderStyles.NoBorder;

        ValueConverter.StyleControl(headerPanel);
        ValueConverter.StyleControl(printPreviewButton);
        ValueConverter.StyleControl(newButton);
        ValueConverter.StyleControl(printButton);
        ValueConverter.StyleControl(closeButton);
        ValueConverter.StyleControl(detailButton);
        ValueConverter.StyleControl(closeButton2);

        // The grid and column headers are styled after LoadFormData has bound itemTable and set
        // column visibility.
        ValueConverter.StyleGridView(itemGridView);
        ValueConverter.StyleColumnHeader(codeColumn);
        ValueConverter.StyleColumnHeader(editColumn);
        ValueConverter.StyleColumnHeader(dateColumn);
        ValueConverter.StyleColumnHeader(unitColumn);
        ValueConverter.StyleColumnHeader(quantityColumn);
        ValueConverter.StyleColumnHeader(colorColumn);
        ValueConverter.StyleColumnHeader(nameColumn);
        ValueConverter.StyleColumnHeader(projectColumn);
        ValueConverter.StyleColumnHeader(issuedColumn);
        ValueConverter.StyleColumnHeader(departmentColumn);
        ValueConverter.StyleColumnHeader(priceColumn);
        ValueConverter.StyleColumnHeader(amountColumn);
        ValueConverter.StyleColumnHeader(discountColumn);
        ValueConverter.StyleColumnHeader(lotColumn);
        ValueConverter.StyleColumnHeader(expiryColumn);
        ValueConverter.StyleColumnHeader(anchorColumn);
        ValueConverter.StyleColumnHeader(detailColumn);
        ValueConverter.StyleColumnHeader(paidColumn);
        ValueConverter.StyleColumnHeader(noteColumn2);
    }
    #endregion //End of Form Events

    #region Public Methods
    /// <summary>
    /// Reloads the form as a child instead of a standalone form. silentMode keeps its earlier value
    /// during the reload and is cleared only afterwards. readOnlyMode is left unchanged.
    /// </summary>
    public void ResetForm()
    {
        isStandalone = false;
        ApplyState(null, null);
        silentMode = false;
    }

    /// <summary>
    /// All three flags are set before ApplyState, so the reload already runs silently and
    /// read-only. editMode is not changed, so ApplyState still branches on the mode given at
    /// construction.
    /// </summary>
    public void ApplyReadOnly()
    {
        isStandalone = false;
        silentMode = true;
        readOnlyMode = true;
        ApplyState(null, null);
    }

    /// <summary>
    /// Saves without user interaction. It forces UpdateRecord mode and silent mode, then returns
    /// the int from SaveDocument(false, ...), whose out value reaches the caller through result.
    /// </summary>
    public int ApplyStateWithResult(out string result)
    {
        result = string.Empty;
        editMode = ValueConverter.EditMode.UpdateRecord;
        silentMode = true;
        return SaveDocument(false, out result);
    }
    #endregion //End of Public Methods

    #region Private Methods
    /// <summary>
    /// Creates a new, empty item table on every call, so the grid loses any earlier rows. It has 41
    /// columns: 18 decimal, one DateTime, and the rest string, which is the type Columns.Add(name)
    /// uses when none is given.
    /// </summary>
    private void BuildItemTable()
    {
        itemTable = null;
        itemTable = new DataTable(StringTable.Get(1114638785));
        // Several of these column names are also used in the three history-style tables, where
        // every column is a string.
        itemTable.Columns.Add(StringTable.Get(1114679833));
        itemTable.Columns.Add(StringTable.Get(1114638846));
        itemTable.Columns.Add(StringTable.Get(1114769599));
        itemTable.Columns.Add(StringTable.Get(1114682231));
        itemTable.Columns.Add(StringTable.Get(1114698683));
        itemTable.Columns.Add(StringTable.Get(1114663675));
        itemTable.Columns.Add(StringTable.Get(1115466765));
        itemTable.Columns.Add(StringTable.Get(1114645252));
        itemTable.Columns.Add(StringTable.Get(1115372148), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115372131), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115387144), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114663655));
        // This column is decimal here, but the same name is an untyped string column in the
        // history, archive and audit tables.
        itemTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114760780), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114760946), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114760883), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114761076), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114760759), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115372050));
        itemTable.Columns.Add(StringTable.Get(1114663320));
        itemTable.Columns.Add(StringTable.Get(1114676363));
        itemTable.Columns.Add(StringTable.Get(1115415788));
        itemTable.Columns.Add(StringTable.Get(1114769580));
        itemTable.Columns.Add(StringTable.Get(1114833634), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115462986));
        itemTable.Columns.Add(StringTable.Get(1115463033));
        itemTable.Columns.Add(StringTable.Get(1115463017));
        itemTable.Columns.Add(StringTable.Get(1115462939));
        itemTable.Columns.Add(StringTable.Get(1115462926), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115462960), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114913713), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115462947));
        itemTable.Columns.Add(StringTable.Get(1115463124), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114887505));
        itemTable.Columns.Add(StringTable.Get(1115372093), typeof(decimal));
        // The only DateTime column, so values stored here must be dates or DBNull.
        itemTable.Columns.Add(StringTable.Get(1114887458), typeof(DateTime));
        itemTable.Columns.Add(StringTable.Get(1114771203));
        itemTable.Columns.Add(StringTable.Get(1114887174));
        itemTable.Columns.Add(StringTable.Get(1115372079), typeof(decimal));
        // The item count is reset together with the table, so it never counts rows of a discarded
        // table.
        itemCount = 0;
    }

    /// <summary>
    /// Builds an empty table with ten string columns. BuildArchiveTable and BuildAuditTable build
    /// tables with the same name and columns, so rows can be matched across the three by column
    /// name.
    /// </summary>
    private void BuildHistoryTable()
    {
        detailTable = null;
        detailTable = new DataTable(StringTable.Get(1114796805));
        detailTable.Columns.Add(StringTable.Get(1114679816));
        detailTable.Columns.Add(StringTable.Get(1114679833));
        detailTable.Columns.Add(StringTable.Get(1115393228));
        detailTable.Columns.Add(StringTable.Get(1114638846));
        detailTable.Columns.Add(StringTable.Get(1114663675));
        detailTable.Columns.Add(StringTable.Get(1115342924));
        detailTable.Columns.Add(StringTable.Get(1114663786));
        detailTable.Columns.Add(StringTable.Get(1115378765));
        detailTable.Columns.Add(StringTable.Get(1115390203));
        detailTable.Columns.Add(StringTable.Get(1115466765));
    }

    private void BuildArchiveTable()
    {
        archiveTable = null;
        archiveTable = new DataTable(StringTable.Get(1114796805));
        archiveTable.Columns.Add(StringTable.Get(1114679816));
        archiveTable.Columns.Add(StringTable.Get(1114679833));
        archiveTable.Columns.Add(StringTable.Get(1115393228));
        archiveTable.Columns.Add(StringTable.Get(1114638846));
        archiveTable.Columns.Add(StringTable.Get(1114663675));
        archiveTable.Columns.Add(StringTable.Get(1115342924));
        archiveTable.Columns.Add(StringTable.Get(1114663786));
        archiveTable.Columns.Add(StringTable.Get(1115378765));
        archiveTable.Columns.Add(StringTable.Get(1115390203));
        archiveTable.Columns.Add(StringTable.Get(1115466765));
    }

    private void BuildAuditTable()
    {
        auditTable = null;
        auditTable = new DataTable(StringTable.Get(1114796805));
        auditTable.Columns.Add(StringTable.Get(1114679816));
        auditTable.Columns.Add(StringTable.Get(1114679833));
        auditTable.Columns.Add(StringTable.Get(1115393228));
        auditTable.Columns.Add(StringTable.Get(1114638846));
        auditTable.Columns.Add(StringTable.Get(1114663675));
        auditTable.Columns.Add(StringTable.Get(1115342924));
        auditTable.Columns.Add(StringTable.Get(1114663786));
        auditTable.Columns.Add(StringTable.Get(1115378765));
        auditTable.Columns.Add(StringTable.Get(1115390203));
        auditTable.Columns.Add(StringTable.Get(1115466765));
    }

    /// <summary>
    /// Sets which buttons are enabled, the close button's image and text, and the caption for
    /// editMode. Captions of type 2 include recordId, and type 1 passes an empty id. Any mode not
    /// listed returns without changes.
    /// </summary>
    private void ConfigureForMode()
    {
        switch (editMode)
        {
            case ValueConverter.EditMode.NewRecord:
                newButton.Enabled = false;
                detailButton.Enabled = false;
                closeButton.Enabled = true;
                printButton.Enabled = true;
                printPreviewButton.Enabled = true;
                closeButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormCaption(this, 1, StringTable.Get(1115466803), StringTable.Get(1115466974), string.Empty);
                closeButton.Text = StringTable.Get(1114684971);
                // NewRecord unlocks the editors here, while UpdateRecord relies on ApplyState to
                // unlock them before loading.
                ApplyEditLocks(false);
                return;
            case ValueConverter.EditMode.UpdateRecord:
                newButton.Enabled = true;
                detailButton.Enabled = true;
                closeButton.Enabled = true;
                printButton.Enabled = true;
                printPreviewButton.Enabled = true;
                closeButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormCaption(this, 2, StringTable.Get(1115466997), StringTable.Get(1115466974), recordId);
                closeButton.Text = StringTable.Get(1114676945);
                return;
            // Same as UpdateRecord except that printButton is disabled.
            case ValueConverter.EditMode.PostedRecord:
                newButton.Enabled = true;
                detailButton.Enabled = true;
                closeButton.Enabled = true;
                printButton.Enabled = false;
                printPreviewButton.Enabled = true;
                closeButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormCaption(this, 2, StringTable.Get(1115466997), StringTable.Get(1115466974), recordId);
                closeButton.Text = StringTable.Get(1114676945);
                return;
            // Disables the new-document actions and reloads the form data. LoadFormData sees
            // ReadOnly in editMode, so it formats the date as read-only and blocks edits in the
            // amount column. The editors are then locked and a status message is shown.
            case ValueConverter.EditMode.ReadOnly:
                newButton.Enabled = true;
                detailButton.Enabled = false;
                closeButton.Enabled = false;
                printButton.Enabled = false;
                printPreviewButton.Enabled = false;
                closeButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormCaption(this, 1, StringTable.Get(1115466803), StringTable.Get(1115466974), string.Empty);
                LoadFormData();
                closeButton.Text = StringTable.Get(1114684971);
                ApplyEditLocks(true);
                ValueConverter.SetStatus(UiHelper.LocalizedText18);
                return;
            default:
                return;
        }
    }

    /// <summary>
    /// Resets the form for a fresh or reloaded document. It reads the account values through a new
    /// journal writer, zeroes editors and totals, and fills the combos. It then rebuilds the four
    /// tables, formats the editors and columns, and applies the rules for the current editMode. The
    /// item table is built before it is bound to itemGrid, and OnModeChanged runs last, once the
    /// combos are filled.
    /// </summary>
    private void LoadFormData()
    {
        journalWriter = new JournalWriter3();
        accountOne = journalWriter.FindIisValue(StringTable.Get(1114687924));
        accountTwo = journalWriter.FindIisValue(StringTable.Get(1114687873));
        accountThree = journalWriter.FindIisValue(StringTable.Get(1114687978));
        accountFive = journalWriter.FindIisValue(StringTable.Get(1114687901));
        // accountSix is not looked up on its own; it always takes the value just read for
        // accountFive.
        accountSix = accountFive;
        accountSeven = journalWriter.FindIisValue(StringTable.Get(1114690989));
        accountFour = journalWriter.FindIisValue(StringTable.Get(1114691203));
        accountEight = journalWriter.FindIisValue(StringTable.Get(1114691448));
        extraReference = journalWriter.FindIisValue(StringTable.Get(1114691437));
        accountNine = journalWriter.FindIisValue(StringTable.Get(1114688130));
        codeEdit.Text = string.Empty;
        statusEdit.EditValue = AppSettings.DefaultCurrency;
        // At this point dateEdit.Properties.ReadOnly still holds the state from the previous load,
        // or from the designer on the first load. The date formatting calls further down set it
        // for this load.
        if (!dateEdit.Properties.ReadOnly)
        {
            dateEdit.EditValue = DateTime.Now;
        }
        else
        {
            // A locked date takes the server's date, while an editable one takes the local clock.
            dateEdit.EditValue = priceCalculator.GetServerDate();
        }
        accountTen = journalWriter.FindIisValue(StringTable.Get(1114688159));
        customerLookup.EditValue = string.Empty;
        rateCombo.Text = string.Empty;
        amountEdit.EditValue = 0m;
        baseAmountEdit.EditValue = 0m;
        discountAmountEdit.EditValue = 0m;
        adjustmentBox.EditValue = 0m;
        netAmountEdit.EditValue = 0m;
        amountEdit2.EditValue = 0m;
        balanceDueEdit.EditValue = 0m;
        discountBox.EditValue = 0m;
        accountEdit.Text = string.Empty;
        itemGrid.DataSource = null;
        typeEdit.EditValue = PermissionChecker.ChildSettings;
        baseAmountEdit2.EditValue = 0m;
        pictureEdit.Image = null;
        memoEdit.Text = string.Empty;
        lastCode = string.Empty;
        currentRowIndex = 0;
        groupCodeOne = string.Empty;
        groupCodeTwo = string.Empty;
        groupCodeThree = string.Empty;
        groupCodeFour = string.Empty;
        amountOne = default(decimal);
        amountTwo = default(decimal);
        amountThree = default(decimal);
        amountFour = default(decimal);
        adjustmentAmount = default(decimal);
        modeText = StringTable.Get(1114669486);
        adjustmentNote = string.Empty;
        commissionAmount = default(decimal);
        totalAmount = default(decimal);
        fallbackAmount = default(decimal);
        ValueConverter.SetStatus(UiHelper.EmptyText);
        appDataService.FillCodeCombo(rateCombo);
        appDataService.SetupLookUpFiltered(customerLookup, StringTable.Get(1114699693));
        // FillByMode receives editMode, so the category choices and typeEnabled depend on the
        // mode, and categoryText below reads the combo only after it is filled.
        appDataService.FillByMode(categoryCombo, editMode, out typeEnabled);
        appDataService.FillStatusCombo(methodCombo);
        BuildItemTable();
        BuildHistoryTable();
        BuildArchiveTable();
        BuildAuditTable();
        categoryText = categoryCombo.Text;
        extraPanel.Visible = AppSettings.ShowExtraPanel;
        // The default percent setting goes through Convert.ToDecimal, so SpinEdit.Value gets a
        // decimal whatever type the setting holds.
        percentEdit.Value = Convert.ToDecimal(AppSettings.DefaultPercent);
        discountEdit.EditValue = 0m;
        depositEdit.EditValue = 0m;
        handlingEdit.EditValue = 0m;
        feeEdit.EditValue = 0m;
        depositAmount = default(decimal);
        creditAmount = default(decimal);
        reserveAmount = default(decimal);
        firstGroup = string.Empty;
        secondGroup = string.Empty;
        otherGroup = string.Empty;
        thirdGroup = string.Empty;
        ValueConverter.FormatAmountEdit(discountEdit, true);
        ValueConverter.FormatAmountEdit(handlingEdit, true);
        ValueConverter.FormatAmountEdit(depositEdit, true);
        ValueConverter.FormatNumberEdit(amountEdit);
        ValueConverter.FormatQuantityEdit(baseAmountEdit);
        ValueConverter.FormatAmountEdit(discountAmountEdit, true);
        ValueConverter.FormatCurrencyEdit(adjustmentBox);
        ValueConverter.FormatAmountEdit(netAmountEdit, true);
        ValueConverter.FormatAmountEdit(baseAmountEdit2, true);
        ValueConverter.FormatAmountEdit(amountEdit2, true);
        ValueConverter.FormatPercentEdit(feeEdit, true);
        ValueConverter.FormatPercentEdit(discountBox, true);
        ValueConverter.FormatPercentEdit(feeTotalEdit, true);
        ValueConverter.FormatQuantityRepository(unitRepository);
        ValueConverter.FormatCurrencyRepository(priceRepository);
        ValueConverter.FormatQuantityRepository(quantityRepository);
        ValueConverter.FormatDecimalRepository(amountRepository);
        ValueConverter.FormatDecimalRepository(expiryRepository);
        ValueConverter.FormatDecimalRepository(lotRepository);
        ValueConverter.FormatDecimalRepository(serialRepository);
        ValueConverter.FormatNumberRepository(searchRepository);
        ValueConverter.FormatQuantityColumn(unitColumn);
        ValueConverter.FormatQuantityColumn(quantityColumn);
        ValueConverter.FormatDecimalColumn(priceColumn);
        ValueConverter.FormatCurrencyColumn(amountColumn);
        ValueConverter.FormatCurrencyColumn(discountColumn);
        ValueConverter.FormatCurrencyColumn(lotColumn);
        ValueConverter.FormatCurrencyColumn(expiryColumn);
        ValueConverter.FormatDecimalColumn(anchorColumn);
        ValueConverter.FormatNumberColumn(detailColumn);
        ValueConverter.FormatQuantityColumn(groupColumn);
        ValueConverter.FormatQuantityColumn(subcategoryColumn);
        ValueConverter.FormatQuantityColumn(colorColumn);
        // Only a new document gets an editable date and an editable amount column. The delete and
        // post buttons are made visible in both branches.
        if (editMode == ValueConverter.EditMode.NewRecord)
        {
            ValueConverter.FormatDateEditable(dateEdit);
            amountColumn.OptionsColumn.AllowEdit = true;
            deleteButton.Visible = true;
            postButton.Visible = true;
        }
        else
        {
            ValueConverter.FormatDateReadOnly(dateEdit);
            amountColumn.OptionsColumn.AllowEdit = false;
            deleteButton.Visible = true;
            postButton.Visible = true;
        }
        editColumn.OptionsColumn.AllowEdit = true;
        // Bound after BuildItemTable has replaced itemTable, so the grid shows the new empty table
        // and not the discarded one.
        itemGrid.DataSource = itemTable;
        // The decimal-places setting is overwritten by both branches below, so only the
        // amount-mode choice decides the final statusText.
        statusText = AppSettings.DecimalPlaces.ToString();
        if (AppSettings.AmountMode.Equals(StringTable.Get(1114669486)))
        {
            statusText = StringTable.Get(1114675993);
        }
        else
        {
            statusText = StringTable.Get(1114679524);
        }
        // Cleared after every reset value above has been assigned, so the freshly loaded form
        // starts with no pending changes.
        hasChanges = false;
        detailColumn.Visible = AppSettings.ShowDetailColumn;
        departmentColumn.Visible = AppSettings.ShowDepartment;
        projectColumn.Visible = AppSettings.ShowProject;
        issuedColumn.Visible = AppSettings.ShowIssued;
        paidColumn.Visible = AppSettings.ShowPaid;
        // The second note column shares the ShowPaid setting with paidColumn, so the two are
        // always shown or hidden together.
        noteColumn2.Visible = AppSettings.ShowPaid;
        // Hidden on every load, regardless of the Enabled state ConfigureForMode gave it.
        printPreviewButton.Visible = false;
        // Called with null arguments, like an event handler, after categoryCombo and the other
        // combos have been filled.
        OnModeChanged(null, null);
    }
    #endregion //End of Methods
    private bool newRowFocusMoved;
    private string permissionMarkers;
    private bool refreshTotalsOnActivate;
    private bool documentChanged;
    private bool skipOpenFormsRefresh;
    private decimal customerRate;
    private string originalCurrency;
    /// <summary>
    /// Public, so code outside the form can set or read it directly.
    /// </summary>
    public string authorizationNote;
    private string authorizedUser;
    private bool isLoaded;
    private bool totalsPending;
}
