/*
 * A form that edits one entry in either New or Edit mode, chosen by which constructor runs. Each
 * constructor creates its service objects, most of them bound to ConfigValues.Session, and then
 * calls ApplyModeState, which sets button states and the form title from editMode. The public
 * Refresh and PrepareNew set their flags and then call the private Refresh handler. That handler
 * either resets to a new document or loads the record named by accountCode, then restyles the
 * buttons, grid view and columns. The Build*Table methods each replace one DataTable field with a
 * freshly defined schema.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;

public sealed partial class EntryEditForm5 : DevExpress.XtraEditors.XtraForm
{
    #region Declaration
    /// <summary>
    /// Created in both constructors with ConfigValues.Session, like rateCalculator, dataService and
    /// documentNumberer; the other services in this group are built without arguments.
    /// </summary>
    QueryRunner dataAccessor;
    AppDataService dataService;
    JournalWriter3 journalWriter;
    LookUpPopulator lookUpPopulator;
    CacheEntryStore userContext;
    PriceCalculator3 rateCalculator;
    ReportService calculator;
    ItemLookup2 documentNumberer;
    /// <summary>
    /// Each table is null until its builder runs: dataTable by BuildMainTable, previousRows by
    /// BuildDetailTable, allocationTable by BuildSummaryTable, detailTable by BuildHistoryTable and
    /// ledgerTable by BuildItemTable. Calling a builder again discards the old table and its rows.
    /// </summary>
    DataTable dataTable, previousRows, allocationTable, detailTable, ledgerTable;
    /// <summary>
    /// BuildMainTable sets lineCounter back to 0 each time it replaces dataTable, so the counter
    /// starts over with each new main table.
    /// </summary>
    int lineCounter, entrySequence;
    bool isNewRow, isRecalculating;
    PermissionChecker permissions;
    decimal rateValue;
    decimal payoutTierOne, payoutTierTwo, payoutTierThree, payoutTierFour;
    decimal previousAmount, previousRate, savedDiscount, savedSurcharge, savedAdjustment;
    int tierOneKind, tierTwoKind, tierThreeKind, tierFourKind;
    int tierOnePercent, tierTwoPercent, tierThreePercent, tierFourPercent;
    decimal tierOneBase, tierTwoBase, tierThreeBase, tierFourBase;
    decimal totalAmount, materialCost, laborCost, overheadCost, marginCost, shippingCost, surchargeCost;
    decimal balanceDue;
    decimal minAmount, maxAmount, averageAmount;
    /// <summary>
    /// The constructors set this to New or Edit, and Refresh(out string) forces Edit. Both
    /// ApplyModeState and the private Refresh handler branch on it, so it must be set before either
    /// of them runs.
    /// </summary>
    ValueConverter.EditMode editMode;
    /// <summary>
    /// The public Refresh clears silentMode after reloading. PrepareNew sets silentMode,
    /// rewriteMode and isLocked and leaves them set. Both constructors set quantityFocused to
    /// false.
    /// </summary>
    bool quantityFocused, editCompleted, silentMode, isCancelled, rewriteMode, isLocked;
    decimal carriedAmount, minimumMargin, maximumMargin, currentBalance, previousBalance;

    System.ComponentModel.IContainer components;
    PanelControl topPanel;
    Panel mainPanel;
    SimpleButton refreshButton, closeButton, newButton;
    GridControl itemGrid;
    DevExpress.XtraGrid.Views.Grid.GridView gridView;
    DateEdit documentDateEdit;
    TextEdit referenceEdit;
    ComboBoxEdit categoryCombo;
    TextEdit dateTextEdit, codeEdit, nameEdit, feeEdit, quantityEdit, rateEdit, amountEdit, totalEdit;
    LabelControl dateLabel, codeLabel, typeLabel;
    GridColumn codeColumn, editableColumn, nameColumn, amountColumn, typeColumn, noteColumn, statusColumn, referenceColumn;
    SimpleButton addButton, editButton, saveButton, cancelButton;
    GridColumn totalColumn, unitColumn;
    System.Windows.Forms.Timer refreshTimer;
    PictureEdit itemPicture;
    TextEdit categoryCodeEdit;
    RepositoryItemTextEdit codeRepository, nameRepository, amountRepository;
    TextEdit deductionEdit;
    GridColumn sequenceColumn;
    RepositoryItemTextEdit quantityRepository;
    TextEdit descriptionEdit;
    SimpleButton deleteButton;
    GridColumn vendorColumn;
    LookUpEdit accountLookUp;
    GridColumn accountColumn;
    Panel leftPanel, centerPanel, bottomPanel, rightPanel;
    LabelControl infoLabel, subtitleLabel, titleLabel, hintLabel, statusLabel, categoryLabel, noteLabel;
    GridColumn serialColumn;
    TextEdit memoEdit;
    SimpleButton exportButton, importButton, selectButton;
    RepositoryItemTextEdit percentRepository;
    LabelControl rateLabel;
    ComboBoxEdit methodEdit;
    RepositoryItemComboBox statusRepository;
    RepositoryItemTextEdit priceRepository;
    LabelControl unitLabel;
    LookUpEdit categoryLookUp;
    SimpleButton applyButton;
    Panel toolbarPanel, buttonPanel;
    XtraTabControl tabControl;
    XtraTabPage salesTab, historyTab;
    GridColumn itemColumn, quantityDetailColumn, priceColumn;
    RepositoryItemTextEdit unitRepository, taxRepository, discountRepository;
    SimpleButton detailButton;
    GridColumn lineTotalColumn;
    SimpleButton printPreviewButton, backButton;
    LabelControl dueLabel, overdueLabel;
    TextEdit batchQuantityEdit, batchCodeEdit;
    SimpleButton nextButton, previousButton, confirmButton;
    TextEdit reasonEdit;
    SimpleButton approveButton, rejectButton;
    LabelControl reasonLabel;
    GridColumn documentColumn, referenceDocumentColumn;
    ComboBoxEdit paymentCombo;
    LabelControl paymentLabel;
    SimpleButton returnButton;
    GridColumn colorColumn, sizeColumn, weightColumn;
    TextEdit searchCodeEdit;
    LabelControl searchLabel, weightLabel;
    TextEdit searchValueEdit;
    RepositoryItemComboBox listRepository;
    SimpleButton printButton;
    GridColumn fromDateColumn, toDateColumn, remarkColumn;
    SimpleButton copyButton;
    TextEdit offsetEdit, feeEdit2;
    LabelControl cityLabel;
    TextEdit zipEdit;
    LabelControl zipLabel;
    TextEdit baseAmountEdit;
    LabelControl countryLabel;
    TextEdit websiteEdit;
    GridColumn quantityColumn, discountColumn;
    TextEdit contactEdit;
    GridColumn taxColumn;
    RepositoryItemDateEdit dateRepositoryItem;
    GridColumn expiryColumn, batchColumn, lotColumn;

    string costCenter = string.Empty, operatorName = string.Empty;
    bool useCache = true;
    /// <summary>
    /// Field initializers like this run before the constructor body, so these StringTable lookups
    /// are resolved once for each form instance.
    /// </summary>
    string documentCode = StringTable.ains(1115153126);
    string secondaryLabel = StringTable.ains(1115452107);
    string tertiaryLabel = StringTable.ains(1114679925);
    string documentName = string.Empty, currencyCode = string.Empty, address = string.Empty, accountCode = string.Empty, notes = string.Empty;
    /// <summary>
    /// Captured when the form object is constructed, not when it is shown or saved.
    /// </summary>
    DateTime createdAt = DateTime.Now;
    string status = string.Empty, code = string.Empty, name = string.Empty, phone = string.Empty, customerName = string.Empty, unitCode = string.Empty, defaultUnitCode = string.Empty, postalCode = string.Empty, warehouseCode = string.Empty, locationCode = string.Empty, lotCode = string.Empty, routeCode = string.Empty, revisionCode = string.Empty, accountNumber = string.Empty, iban = string.Empty, swiftCode = string.Empty, currency = string.Empty, paymentTerms = string.Empty, category = string.Empty;
    string rateMode = StringTable.ains(1114669486);
    string rateUnit = string.Empty, unit = string.Empty, batchNumber = string.Empty, lotCode2 = string.Empty, serialNumber = string.Empty, lastCode = string.Empty;
    string salesRegion = string.Empty, priceListCode = string.Empty, categoryCode = string.Empty, taxCode = string.Empty, projectCode = string.Empty, shipVia = string.Empty;
    /// <summary>
    /// DateTime.Today carries a zero time of day, so this defaults to midnight of the construction
    /// date.
    /// </summary>
    DateTime deliveryDate = DateTime.Today;
    /// <summary>
    /// Each form instance gets its own LineItem objects, so two open forms never share
    /// currentRecord or detailPanel.
    /// </summary>
    LineItem currentRecord = new LineItem();
    LineItem detailPanel = new LineItem();
    string scenarioText = StringTable.ains(1114675993);
    string lastCustomerKey = string.Empty;
    /// <summary>
    /// Both flags start true. The public Refresh and PrepareNew set isEditable to false before
    /// reloading.
    /// </summary>
    bool hasChanges = true;
    bool isEditable = true;
    string remarks = string.Empty, internalNotes = string.Empty;
    FixedWidthRecord lookupCache = new FixedWidthRecord();
    string groupKey = string.Empty;
    string lastLeadTimeText = string.Empty;
    string lastLeadTimeValue = string.Empty;
    string pendingCode = string.Empty;
    /// <summary>
    /// Public, so code outside the form can read or replace it directly.
    /// </summary>
    public string statusMessage = string.Empty;
    #endregion

    #region Constructor
    /// <summary>
    /// Opens the form in New mode for the given document name. editMode is set before
    /// ApplyModeState, so the New branch is the one that applies. accountCode is cleared
    /// afterwards, which does not affect the title because the New branch passes string.Empty for
    /// it.
    /// </summary>
    public EntryEditForm5(string name)
    {
        // ApplyModeState sets properties on controls, so it is called only after
        // InitializeComponent has run.
        InitializeComponent();
        // documentName has to be assigned before the CacheEntryStore is built from it; if this
        // line ran later, the store would receive string.Empty.
        documentName = name;
        editMode = ValueConverter.EditMode.New;
        dataAccessor = new QueryRunner(ConfigValues.Session);
        rateCalculator = new PriceCalculator3(ConfigValues.Session);
        userContext = new CacheEntryStore(documentName);
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        permissions = new PermissionChecker();
        documentNumberer = new ItemLookup2(ConfigValues.Session);
        calculator = new ReportService();
        ApplyModeState();
        accountCode = string.Empty;
        quantityFocused = false;
    }

    /// <summary>
    /// Opens the form in Edit mode for an existing record. code is stored in accountCode, which the
    /// private Refresh handler later passes to LoadRecord to fill the form.
    /// </summary>
    public EntryEditForm5(string code, string name)
    {
        InitializeComponent();
        documentName = name;
        editMode = ValueConverter.EditMode.Edit;
        dataAccessor = new QueryRunner(ConfigValues.Session);
        rateCalculator = new PriceCalculator3(ConfigValues.Session);
        userContext = new CacheEntryStore(documentName);
        dataService = new AppDataService(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        permissions = new PermissionChecker();
        documentNumberer = new ItemLookup2(ConfigValues.Session);
        calculator = new ReportService();
        // accountCode is assigned before ApplyModeState runs, so the Edit title shows it.
        accountCode = code;
        ApplyModeState();
        // Both constructors finish with quantityFocused set to false, whichever mode they open in.
        quantityFocused = false;
    }
    #endregion

    #region Form control
    /// <summary>
    /// The new modifier hides Control.Refresh, so this version runs only when the call is made
    /// through an EntryEditForm5 reference. It reloads through the handler and then clears
    /// silentMode, undoing any silent flag set earlier, for example by PrepareNew or Refresh(out
    /// string).
    /// </summary>
    public new void Refresh()
    {
        isEditable = false;
        isLocked = true;
        Refresh(null, null);
        silentMode = false;
    }

    /// <summary>
    /// Does the same as the public Refresh but leaves silentMode set and also sets rewriteMode. It
    /// does not change editMode, so in Edit mode it reloads the current record rather than starting
    /// a new document.
    /// </summary>
    public void PrepareNew()
    {
        isEditable = false;
        silentMode = true;
        rewriteMode = true;
        isLocked = true;
        Refresh(null, null);
    }

    /// <summary>
    /// Switches to Edit mode and saves without reloading the form. It returns SaveEntry's integer
    /// result and passes out the code that SaveEntry produces. silentMode stays true after the
    /// call.
    /// </summary>
    public int Refresh(out string code)
    {
        editMode = ValueConverter.EditMode.Edit;
        silentMode = true;
        return SaveEntry(false, out code);
    }

    /// <summary>
    /// Has the EventHandler signature so it can be attached to control events. It never reads
    /// sender or e, which is why the public wrappers can pass null for both.
    /// </summary>
    private void Refresh(object sender, EventArgs e)
    {
        // Hidden at the start of every refresh, in every mode.
        previousButton.Visible = false;
        // Only New and Edit take a branch here. In Review or Insert mode nothing is reset or
        // reloaded, and only the visibility and styling steps below run.
        if (editMode == ValueConverter.EditMode.New)
        {
            ResetToNewDocument();
        }
        else if (editMode == ValueConverter.EditMode.Edit)
        {
            // Editors are locked before LoadRecord fills them, so the loaded record opens
            // read-only until editing is enabled again.
            SetEditableState(false);
            LoadRecord(accountCode);
        }
        // When AppSettings.ForeignCurrencyEnabled is false, the category and status controls are hidden on every
        // refresh. Nothing here makes them visible again.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            categoryCombo.Visible = false;
            unitPriceEdit.Visible = false;
            categoryLabel.Visible = false;
            statusLabel.Visible = false;
        }
        UpdateStatusText();
        // Styling is applied again on every refresh, after any reset or load, and the same list of
        // buttons and columns is used in every mode.
        ValueConverter.ApplyButtonLook(topPanel);
        ValueConverter.ApplyButtonLook(saveButton);
        ValueConverter.ApplyButtonLook(clearButton);
        ValueConverter.ApplyButtonLook(refreshButton);
        ValueConverter.ApplyButtonLook(editButton);
        ValueConverter.ApplyButtonLook(closeButton);
        ValueConverter.ApplyButtonLook(backButton);
        ValueConverter.ApplyEditorLook(gridView);
        ValueConverter.ApplyStyle(codeColumn);
        ValueConverter.ApplyStyle(editableColumn);
        ValueConverter.ApplyStyle(nameColumn);
        ValueConverter.ApplyStyle(sequenceColumn);
        ValueConverter.ApplyStyle(amountColumn);
        ValueConverter.ApplyStyle(typeColumn);
        ValueConverter.ApplyStyle(documentColumn);
        ValueConverter.ApplyStyle(weightColumn);
        ValueConverter.ApplyStyle(referenceDocumentColumn);
        ValueConverter.ApplyStyle(noteColumn);
        ValueConverter.ApplyStyle(statusColumn);
        ValueConverter.ApplyStyle(itemColumn);
        ValueConverter.ApplyStyle(quantityDetailColumn);
        ValueConverter.ApplyStyle(priceColumn);
        ValueConverter.ApplyStyle(referenceColumn);
        ValueConverter.ApplyStyle(serialColumn);
        ValueConverter.ApplyStyle(remarkColumn);
        ValueConverter.ApplyStyle(taxColumn);
        ValueConverter.ApplyStyle(expiryColumn);
    }
    #endregion

    #region Tables
    /// <summary>
    /// Defines a main table of 34 columns: 14 typed decimal, one typed DateTime, and 19 added by
    /// name only, which ADO.NET creates as string columns. Rows added later must match this order
    /// and these types.
    /// </summary>
    private void BuildMainTable()
    {
        dataTable = null;
        dataTable = new DataTable(StringTable.ains(1114638785));
        // The same StringTable key starts all five tables, so every table here shares the same
        // name for its first column.
        dataTable.Columns.Add(StringTable.ains(1114679833));
        dataTable.Columns.Add(StringTable.ains(1114638846));
        dataTable.Columns.Add(StringTable.ains(1114769599));
        dataTable.Columns.Add(StringTable.ains(1114682231));
        dataTable.Columns.Add(StringTable.ains(1114698683));
        dataTable.Columns.Add(StringTable.ains(1114663675));
        dataTable.Columns.Add(StringTable.ains(1114645252));
        dataTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114663655));
        dataTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1115372050));
        dataTable.Columns.Add(StringTable.ains(1114663320));
        dataTable.Columns.Add(StringTable.ains(1115452156));
        dataTable.Columns.Add(StringTable.ains(1115415788));
        dataTable.Columns.Add(StringTable.ains(1114769580));
        dataTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114700248));
        dataTable.Columns.Add(StringTable.ains(1115452139));
        dataTable.Columns.Add(StringTable.ains(1114769751));
        dataTable.Columns.Add(StringTable.ains(1114769789));
        dataTable.Columns.Add(StringTable.ains(1115387144), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        dataTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
        dataTable.Columns.Add(StringTable.ains(1114771203));
        dataTable.Columns.Add(StringTable.ains(1114887174));
        dataTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));
        // Reset together with the table, so the first line added after a rebuild starts the count
        // again from zero.
        lineCounter = 0;
    }

    /// <summary>
    /// Defines six columns: five string columns followed by one decimal column. BuildSummaryTable
    /// and BuildHistoryTable use the same table-name key.
    /// </summary>
    private void BuildDetailTable()
    {
        previousRows = null;
        previousRows = new DataTable(StringTable.ains(1114796805));
        previousRows.Columns.Add(StringTable.ains(1114679833));
        previousRows.Columns.Add(StringTable.ains(1115393228));
        previousRows.Columns.Add(StringTable.ains(1114638846));
        previousRows.Columns.Add(StringTable.ains(1114663675));
        previousRows.Columns.Add(StringTable.ains(1115342924));
        previousRows.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Has the same columns as the BuildDetailTable schema, with one extra string column inserted
    /// before the trailing decimal, for seven columns in all.
    /// </summary>
    private void BuildSummaryTable()
    {
        allocationTable = null;
        allocationTable = new DataTable(StringTable.ains(1114796805));
        allocationTable.Columns.Add(StringTable.ains(1114679833));
        allocationTable.Columns.Add(StringTable.ains(1115393228));
        allocationTable.Columns.Add(StringTable.ains(1114638846));
        allocationTable.Columns.Add(StringTable.ains(1114663675));
        allocationTable.Columns.Add(StringTable.ains(1115342924));
        allocationTable.Columns.Add(StringTable.ains(1115378765));
        allocationTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Builds a schema identical to the one from BuildDetailTable, but stores it as a separate
    /// instance in detailTable, so rows in one table never appear in the other.
    /// </summary>
    private void BuildHistoryTable()
    {
        detailTable = null;
        detailTable = new DataTable(StringTable.ains(1114796805));
        detailTable.Columns.Add(StringTable.ains(1114679833));
        detailTable.Columns.Add(StringTable.ains(1115393228));
        detailTable.Columns.Add(StringTable.ains(1114638846));
        detailTable.Columns.Add(StringTable.ains(1114663675));
        detailTable.Columns.Add(StringTable.ains(1115342924));
        detailTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }

    /// <summary>
    /// Defines 14 columns, four of them typed decimal. Several column keys match ones in the main
    /// table, such as the first column and the decimal column under key 1114698715.
    /// </summary>
    private void BuildItemTable()
    {
        ledgerTable = null;
        ledgerTable = new DataTable(StringTable.ains(1115463161));
        ledgerTable.Columns.Add(StringTable.ains(1114679833));
        ledgerTable.Columns.Add(StringTable.ains(1115390203));
        ledgerTable.Columns.Add(StringTable.ains(1114769599));
        ledgerTable.Columns.Add(StringTable.ains(1114682231));
        ledgerTable.Columns.Add(StringTable.ains(1114638846));
        ledgerTable.Columns.Add(StringTable.ains(1114663675));
        ledgerTable.Columns.Add(StringTable.ains(1114773296));
        ledgerTable.Columns.Add(StringTable.ains(1114645252));
        ledgerTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        ledgerTable.Columns.Add(StringTable.ains(1114663655));
        ledgerTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        ledgerTable.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
        ledgerTable.Columns.Add(StringTable.ains(1115463159));
        ledgerTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
    }
    #endregion

    #region Mode
    /// <summary>
    /// Everything here is driven by the current editMode, so editMode must be set before this runs,
    /// as both constructors do. Edit and Review differ only in that Review disables clearButton.
    /// Neither of them sets cancelButton, returnButton or previousButton, so those keep whatever
    /// state they had before. Any other mode value changes nothing.
    /// </summary>
    private void ApplyModeState()
    {
        switch (editMode)
        {
            // New disables save and edit, leaves cancel, return and previous off, and locks the
            // editors through SetEditableState(false).
            case ValueConverter.EditMode.New:
                saveButton.Enabled = false;
                editButton.Enabled = false;
                refreshButton.Enabled = true;
                clearButton.Enabled = true;
                cancelButton.Enabled = false;
                returnButton.Enabled = false;
                previousButton.Enabled = false;
                backButton.Enabled = true;
                approveButton.Enabled = true;
                // New and Insert use the refresh_16 image and title kind 1 with an empty code.
                // Edit and Review use the delete image and title kind 2 with accountCode.
                refreshButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115452059), StringTable.ains(1114865307), string.Empty);
                refreshButton.Text = StringTable.ains(1114684971);
                SetEditableState(false);
                break;
            // Edit and Review differ only in clearButton.Enabled.
            case ValueConverter.EditMode.Edit:
                saveButton.Enabled = true;
                editButton.Enabled = true;
                refreshButton.Enabled = true;
                clearButton.Enabled = true;
                backButton.Enabled = true;
                approveButton.Enabled = true;
                refreshButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115452035), StringTable.ains(1114865307), accountCode);
                refreshButton.Text = StringTable.ains(1114676945);
                break;
            case ValueConverter.EditMode.Review:
                saveButton.Enabled = true;
                editButton.Enabled = true;
                refreshButton.Enabled = true;
                clearButton.Enabled = false;
                backButton.Enabled = true;
                approveButton.Enabled = true;
                refreshButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115452035), StringTable.ains(1114865307), accountCode);
                refreshButton.Text = StringTable.ains(1114676945);
                break;
            // Insert enables saveButton and disables every other button this method sets.
            case ValueConverter.EditMode.Insert:
                saveButton.Enabled = true;
                editButton.Enabled = false;
                refreshButton.Enabled = false;
                clearButton.Enabled = false;
                cancelButton.Enabled = false;
                returnButton.Enabled = false;
                previousButton.Enabled = false;
                backButton.Enabled = false;
                approveButton.Enabled = false;
                refreshButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115452059), StringTable.ains(1114865307), string.Empty);
                // Defaults are filled before SetEditableState(true) unlocks the editors, so the
                // user sees them as soon as editing starts.
                InitializeDefaults();
                refreshButton.Text = StringTable.ains(1114684971);
                SetEditableState(true);
                // Only Insert shows a status message while the mode is being applied.
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
            default:
                break;
        }
    }
    #endregion
    /// <summary>
    /// Fields below with no initializer start at the language defaults: null for strings, 0 for
    /// decimal and int, false for bool, and DateTime.MinValue for DateTime. Code that reads them
    /// before they are assigned sees those values.
    /// </summary>
    private string accessNote;
    private string addressText;
    /// <summary>
    /// Unlike the neighbouring strings, these lookup fields and customerTaxCode start as
    /// string.Empty instead of null.
    /// </summary>
    private string lookup1Value = string.Empty;
    private string lookup2Value = string.Empty;
    private string lookup3Value = string.Empty;
    private string lookup4Value = string.Empty;
    private string customerTaxCode = string.Empty;
    private string approvalNote;
    private string batchUnitCode;
    private string branchCode;
    private string cashierCode;
    private string companyCode;
    private string costColumn;
    private string deductionContraAccount;
    private string discountCode;
    /// <summary>
    /// Holds DateTime.MinValue until it is assigned.
    /// </summary>
    private System.DateTime documentDate;
    private decimal feeValue2;
    private decimal firstQuantityTotal;
    private string firstTaxMode;
    private string footerText;
    private string groupCode;
    private System.DateTime initialDate;
    private string initialMethod;
    /// <summary>
    /// Starts false.
    /// </summary>
    private bool isLoaded;
    private decimal leadTimeValue;
    private string lineNumberColumn;
    private string markupEdit;
    private string methodCode;
    private bool methodEditable;
    private string netColumn;
    private decimal netQuantityTotal;
    private string paymentCode;
    /// <summary>
    /// Unlike most amount fields in this form, pendingAmount and pendingCost are ints, so any value
    /// stored in them has no fractional part.
    /// </summary>
    private int pendingAmount;
    private int pendingCost;
    private System.DateTime previousDate;
    private string previousMethod;
    private string pricingCode;
    private string rateAccount;
    private string regionName;
    private decimal secondQuantityTotal;
    private string sectionCode;
    private string selectedCode;
    private string stationCode;
    private string stockEdit;
    private string subtitleText;
    private string subtotalColumn;
    private string terminalCode;
    private string tierCode;
    private string tierCodeFour;
    private string tierCodeOne;
    private string tierCodeThree;
    private string tierCodeTwo;
    private string titleText;
    private string typeCode;
    private string weightEdit;
}
