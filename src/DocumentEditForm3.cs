/*
 * Drives an edit form for a single document. The constructors set loadMode to New or Edit,
 * depending on whether a document ID is passed, and ApplyModeState then sets the buttons, title
 * and editability for that mode. When the form loads, ResetEntry clears every control, refills the
 * combos and lookups, rebuilds the in-memory item and link tables (plus a summary table for
 * inbound types) and binds the item table to the grid. In Edit mode the stored document is then
 * loaded by NameText. SetReadOnly sets how editable the form is, with permission checks overriding
 * it control by control. loadMode, documentType and NameText are shared across all of these steps
 * and decide which branch each one takes.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class DocumentEditForm3 : DevExpress.XtraEditors.XtraForm
{
    #region "Deklarasi Variable"
    private QueryRunner dataAccess;
    /// <summary>
    /// The only query runner created at field initialisation; every other service is created in the
    /// constructors.
    /// </summary>
    private QueryRunner DuplicateChecker6 = new QueryRunner(ConfigValues.Session);
    private AppDataService Calculator;
    private JournalWriter3 textResolver;
    private CacheEntryStore Localizer;
    private PriceCalculator3 priceCalculator;
    private ItemLookup2 codeLookup;
    private DataTable itemTable;
    private DataTable linkTable;
    private DataTable lineTable;
    /// <summary>
    /// Set back to 0 whenever CreateItemTable rebuilds the item table.
    /// </summary>
    private int rowCount;
    private decimal basePrice;
    private bool hasChanges;
    private bool isReadOnly;
    private decimal FirstAmount;
    private decimal SecondAmount;
    private decimal ThirdAmount;
    private decimal FourthAmount;
    private decimal previousAmount;
    private decimal previousRate;
    private int FirstKind;
    private int SecondKind;
    private int ThirdKind;
    private int FourthKind;
    private int FirstBasis;
    private int SecondBasis;
    private int ThirdBasis;
    private int FourthBasis;
    private decimal FirstBase;
    private decimal SecondBase;
    private decimal ThirdBase;
    private decimal FourthBase;
    private decimal QuantityTotal;
    private decimal WeightTotal;
    /// <summary>
    /// Set by the constructors and read by ApplyModeState, OnFormLoad and ResetEntry. Only New
    /// makes the document date editable in ResetEntry, and RevertFromSaved turns Modified back into
    /// Edit.
    /// </summary>
    private ValueConverter.EditMode loadMode;
    private PermissionChecker accessChecker;
    private bool isLoaded;
    private bool isEditing;
    private decimal commissionRate;
    private decimal baseAmount;
    private decimal lineTotal;
    private bool isActive;
    /// <summary>
    /// While false, every ResetEntry call first writes a history entry for NameText under
    /// bindingKey.
    /// </summary>
    private bool skipAudit;
    private decimal exchangeRate;

    private IContainer components;
    private PanelControl buttonPanel;
    private Panel gridHostPanel;
    private SimpleButton primaryButton;
    private SimpleButton secondaryButton;
    private SimpleButton closeButton;
    private GridControl ItemsGrid;
    private GridView gridView;
    private GridView linkView;
    private GridView summaryView;
    private DateEdit documentDate;
    private TextEdit NameEdit;
    private ComboBoxEdit regionComboBox;
    private TextEdit referenceEdit;
    private TextEdit currencyEdit;
    private TextEdit SurchargePercentEdit;
    private TextEdit DiscountPercentEdit;
    private TextEdit SurchargeAmountEdit;
    private TextEdit DeductionEdit;
    private TextEdit GrossTotalEdit;
    private LabelControl dateLabel;
    private LabelControl quantityLabel;
    private LabelControl priceLabel;
    private LabelControl totalLabel;
    private GridColumn codeColumn;
    private GridColumn editableColumn;
    private GridColumn unitColumn;
    private GridColumn qtyColumn;
    private GridColumn priceColumn;
    private GridColumn discountColumn;
    private GridColumn taxColumn;
    private GridColumn amountColumn;
    private SimpleButton addButton;
    private SimpleButton editButton;
    private SimpleButton deleteButton;
    private MemoEdit notesMemo;
    private SimpleButton importButton;
    private GridColumn lotColumn;
    private GridColumn expiryColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private PictureEdit photoEdit;
    private TextEdit amountTextBox;
    private RepositoryItemTextEdit quantityEditor;
    private RepositoryItemTextEdit priceEditor;
    private RepositoryItemTextEdit codeEditor;
    private TextEdit descriptionEdit;
    private GridColumn statusColumn;
    private LookUpEdit customerLookUp;
    private GridColumn supplierColumn;
    private Panel headerPanel;
    private Panel detailPanel;
    private Panel footerPanel;
    private Panel auditPanel;
    private LabelControl detailLabel;
    private Panel detailsPanel;
    private LabelControl supplierLabel;
    private LabelControl currencyLabel;
    private LabelControl rateLabel;
    private LabelControl taxLabel;
    private LabelControl fxLabel;
    private LabelControl notesLabel;
    private LabelControl lotLabel;
    private LabelControl expiryLabel;
    private GridColumn commentColumn;
    private TextEdit GrandTotalEdit;
    private LabelControl subtotalLabel;
    private DateEdit dateBox;
    private LabelControl valueDateLabel;
    private ComboBoxEdit typeCombo;
    private RepositoryItemTextEdit noteEditor;
    private LabelControl typeLabel;
    private ComboBoxEdit termsCombo;
    private RepositoryItemComboBox comboRepository;
    private LabelControl termsLabel;
    private LookUpEdit clientLookup;
    private SimpleButton pickButton;
    private SimpleButton clearButton;
    private TextEdit AdditionalEdit;
    private LabelControl freightLabel;
    private GridColumn amountColumn2;
    private RepositoryItemTextEdit unitCostEditor;
    private SimpleButton attachButton;
    private SimpleButton detachButton;
    private GridColumn lineStatusColumn;
    private SimpleButton reserveButton;
    private TextEdit QuantityEdit;
    private LabelControl depositLabel;
    private TextEdit WeightEdit;
    private LabelControl bonusLabel;
    private LabelControl periodLabel;
    private SimpleButton scanButton;
    private TextEdit BalanceEdit;
    private LabelControl weightLabel;
    private TextEdit PaidEdit;
    private LabelControl volumeLabel;
    private MemoEdit notesMemo2;
    private SimpleButton printButton;
    private GridColumn batchColumn;
    private GridColumn locationColumn;
    private ComboBoxEdit SurchargeModeCombo;
    private LabelControl priorityLabel;
    private GridColumn expiryDateColumn;
    private SimpleButton confirmButton;
    private GridColumn serialColumn;
    private GridColumn packColumn;
    private GridColumn trackColumn;
    private GridColumn reasonColumn;
    private TextEdit codeSearchBox;
    private GridColumn rowNoColumn;
    private GridColumn createdColumn;
    private RepositoryItemDateEdit dateEditor;
    private GridColumn modifiedColumn;
    private SimpleButton mergeButton;
    private SimpleButton unmergeButton;
    private GridColumn sortColumn;
    private GridColumn groupColumn;

    /// <summary>
    /// Rebuilt by every SetReadOnly call: a base string plus one suffix for each discount or tax
    /// permission the user holds.
    /// </summary>
    private string companyId = string.Empty;
    private string currentCaption = StringTable.Get(1114669486);
    private string pendingKey = string.Empty;
    private string branchCode = string.Empty;
    private string bindingKey = StringTable.Get(1114743169);
    private string tabKey = StringTable.Get(1114746485);
    private string defaultKey = StringTable.Get(1114679925);
    private string documentType = string.Empty;
    /// <summary>
    /// The document ID given to the constructor, or empty for a new document. It keys the history
    /// entry, appears in the Edit/Modified title and is passed to LoadDocument.
    /// </summary>
    private string NameText = string.Empty;
    private string captionA = string.Empty;
    private string captionB = string.Empty;
    private string captionC = string.Empty;
    private string captionD = string.Empty;
    /// <summary>
    /// Copies the permission result that also sets AllowEdit on amountColumn2 in SetReadOnly.
    /// </summary>
    private bool allowAmountEdit = true;
    private string FirstFilter = string.Empty;
    private string SecondFilter = string.Empty;
    private string ThirdFilter = string.Empty;
    private string FourthFilter = string.Empty;
    private string currencyText = string.Empty;
    private string typeText = string.Empty;
    private string notesText = string.Empty;
    private string termsText = string.Empty;
    private string previousItemCode = string.Empty;
    private LineItem lineItem = new LineItem();
    /// <summary>
    /// ResetEntry overwrites this on every reset, choosing between two mode strings according to
    /// AppSettings.TotalModeFlag.
    /// </summary>
    private string AddToTotalMode = StringTable.Get(1114675993);
    private string lastCustomer = string.Empty;
    private string termsValue = string.Empty;
    private bool isRecalculating = true;
    private string documentNumber = string.Empty;
    private string itemDescription = string.Empty;
    private string firstName = string.Empty;
    private string itemBarcode = string.Empty;
    private string itemName = string.Empty;
    private string city = string.Empty;
    private string batchCode = string.Empty;
    private string country = string.Empty;
    private string itemCost = string.Empty;
    /// <summary>
    /// ResetEntry sets this back to -1, so -1 is its cleared value; absoluteQuantity starts at the
    /// same value.
    /// </summary>
    private int itemPosition = -1;
    private int absoluteQuantity = -1;
    private string filterText = string.Empty;
    private string itemAlias = string.Empty;
    private string itemSerial = string.Empty;
    private string comment = string.Empty;
    private string barcode = string.Empty;
    private string expiryValue = string.Empty;
    private string batchNumber = string.Empty;
    private string itemPackSize = string.Empty;
    private string itemPackUnit = string.Empty;
    private string barcodeText = string.Empty;
    private string itemPackNote = string.Empty;
    private string RoundingMode = string.Empty;
    public string exportPath = string.Empty;

    #endregion
    #region "Constructor"

    /// <summary>
    /// Parameterless constructor: always New mode, with documentType left empty. The services are
    /// created before ApplyModeState because its New branch calls SetReadOnly, which needs
    /// accessChecker.
    /// </summary>
    public DocumentEditForm3()
    {
        InitializeComponent();
        loadMode = ValueConverter.EditMode.New;

        dataAccess = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        Localizer = new CacheEntryStore(documentType);
        Calculator = new AppDataService(ConfigValues.Session);
        codeLookup = new ItemLookup2(ConfigValues.Session);
        textResolver = new JournalWriter3();
        accessChecker = new PermissionChecker();

        // Must follow the creation of accessChecker, because the New branch of ApplyModeState
        // reaches SetReadOnly and its permission checks.
        ApplyModeState();

        NameText = string.Empty;
    }
    /// <summary>
    /// An empty sDataEditID opens the form in New mode and any other value opens it in Edit mode.
    /// For example, "" gives New, while a stored document's ID gives Edit and later loads that
    /// document in OnFormLoad. frName becomes documentType, which switches the inbound and outbound
    /// specific behaviour.
    /// </summary>
    public DocumentEditForm3(string sDataEditID, string frName)
    {
        InitializeComponent();
        // documentType is assigned before the service objects so that Localizer is created with
        // the caller's form name.
        this.documentType = frName;

        if (!sDataEditID.Equals(string.Empty))
        {
            this.loadMode = ValueConverter.EditMode.Edit;
        }
        else
        {
            this.loadMode = ValueConverter.EditMode.New;
        }

        dataAccess = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        Localizer = new CacheEntryStore(documentType);
        Calculator = new AppDataService(ConfigValues.Session);
        codeLookup = new ItemLookup2(ConfigValues.Session);
        textResolver = new JournalWriter3();
        accessChecker = new PermissionChecker();

        // NameText has to be set before ApplyModeState, because the Edit branch puts it into the
        // window title.
        this.NameText = sDataEditID;

        ApplyModeState();
    }

    #endregion
    #region "Event Procedure"
    /// <summary>
    /// Applies a fixed default to typeCombo for the two outbound document types only; for any other
    /// type the combo keeps its current value. ResetEntry calls this at its very end, after
    /// typeCombo has been refilled and the type-change handler has run.
    /// </summary>
    private void ApplyTypeDefault(string typeCode)
    {
        if (typeCode.Equals(DocumentTypes.Outbound) || typeCode.Equals(DocumentTypes.OutboundReturn))
        {
            typeCombo.EditValue = StringTable.Get(1114643557);
        }
    }
    /// <summary>
    /// Load handler. Everything is reset first, then the document is loaded when in Edit mode, and
    /// only then are visibility and styling applied, so the visibility rules hold whichever path
    /// was taken.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        // Runs in every mode, so an Edit load starts from cleared controls and newly built, empty
        // tables before LoadDocument fills them.
        ResetEntry();
        if (this.loadMode == ValueConverter.EditMode.New)
        {
            ResetName();
        }
        else if (this.loadMode == ValueConverter.EditMode.Edit)
        {
            // Unlocks the controls before loading. For outbound types, SetReadOnly can still lock
            // the name and date through their own permissions.
            SetReadOnly(false);
            LoadDocument(NameText);
        }

        // When region fields are switched off in settings, the region combo, the amount box and
        // their two labels are hidden together.
        if (AppSettings.ShowRegionFields == false)
        {
            regionComboBox.Visible = false;
            amountTextBox.Visible = false;
            fxLabel.Visible = false;
            taxLabel.Visible = false;
        }

        // Gives the second notes memo the form's background colour.
        notesMemo2.BackColor = this.BackColor;
        notesMemo2.BorderStyle = BorderStyles.Default;

        ValueConverter.StyleControl(buttonPanel);
        ValueConverter.StyleControl(deleteButton);
        ValueConverter.StyleControl(closeButton);
        ValueConverter.StyleControl(primaryButton);
        ValueConverter.StyleControl(editButton);
        ValueConverter.StyleControl(secondaryButton);
        ValueConverter.StyleGrid(gridView);

        ValueConverter.StyleColumn(codeColumn);
        ValueConverter.StyleColumn(editableColumn);
        ValueConverter.StyleColumn(unitColumn);
        ValueConverter.StyleColumn(qtyColumn);
        ValueConverter.StyleColumn(amountColumn2);
        ValueConverter.StyleColumn(priceColumn);
        ValueConverter.StyleColumn(batchColumn);
        ValueConverter.StyleColumn(trackColumn);
        ValueConverter.StyleColumn(locationColumn);
        ValueConverter.StyleColumn(discountColumn);
        ValueConverter.StyleColumn(taxColumn);
        ValueConverter.StyleColumn(amountColumn);
        ValueConverter.StyleColumn(commentColumn);
        ValueConverter.StyleColumn(createdColumn);
        ValueConverter.StyleColumn(modifiedColumn);

        // The surcharge controls, the additional amount, the attach button and their labels are
        // shown or hidden as one group by a single permission check.
        if (accessChecker.HasAccess(StringTable.Get(1115434682), PermissionChecker.AccessLevel.Open, false))
        {
            quantityLabel.Visible = true;
            SurchargePercentEdit.Visible = true;
            SurchargeAmountEdit.Visible = true;
            freightLabel.Visible = true;
            attachButton.Visible = true;
            AdditionalEdit.Visible = true;
            priorityLabel.Visible = true;
            SurchargeModeCombo.Visible = true;
        }
        else
        {
            quantityLabel.Visible = false;
            SurchargePercentEdit.Visible = false;
            SurchargeAmountEdit.Visible = false;
            freightLabel.Visible = false;
            attachButton.Visible = false;
            AdditionalEdit.Visible = false;
            priorityLabel.Visible = false;
            SurchargeModeCombo.Visible = false;
        }
    }

    /// <summary>
    /// Builds the in-memory line table that ResetEntry binds to the grid. It has 27 columns.
    /// Columns added without a type are string columns by default, and the decimal and DateTime
    /// columns reject values that cannot be converted to their type.
    /// </summary>
    private void CreateItemTable()
    {
        // INISIALISASI DATABASE UNTUK PENYIMPANAN DI MEMORI
        itemTable = null;
        itemTable = new DataTable(StringTable.Get(1114638785));
        itemTable.Columns.Add(StringTable.Get(1114679833));
        itemTable.Columns.Add(StringTable.Get(1114638846));
        itemTable.Columns.Add(StringTable.Get(1114769599));
        itemTable.Columns.Add(StringTable.Get(1114682231));
        itemTable.Columns.Add(StringTable.Get(1114698683));
        itemTable.Columns.Add(StringTable.Get(1114663675));
        itemTable.Columns.Add(StringTable.Get(1114645252));
        itemTable.Columns.Add(StringTable.Get(1114663320));
        itemTable.Columns.Add(StringTable.Get(1114676363));
        itemTable.Columns.Add(StringTable.Get(1115415788), typeof(string));
        itemTable.Columns.Add(StringTable.Get(1115466156), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115469404), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114663655));
        itemTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114760780), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114760759), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1115372050));
        itemTable.Columns.Add(StringTable.Get(1114833634), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114769751));
        itemTable.Columns.Add(StringTable.Get(1114769789));
        itemTable.Columns.Add(StringTable.Get(1115372093), typeof(decimal));
        itemTable.Columns.Add(StringTable.Get(1114887458), typeof(DateTime));
        itemTable.Columns.Add(StringTable.Get(1114771203));
        itemTable.Columns.Add(StringTable.Get(1114887174));
        itemTable.Columns.Add(StringTable.Get(1115372079), typeof(decimal));
        rowCount = 0;
    }
    /// <summary>
    /// Four untyped columns. The first three reuse the names of the item table's first, second and
    /// sixth columns, so matching values can be copied across by column name.
    /// </summary>
    private void CreateLinkTable()
    {
        linkTable = null;
        linkTable = new DataTable(StringTable.Get(1114796805));
        linkTable.Columns.Add(StringTable.Get(1114679833));
        linkTable.Columns.Add(StringTable.Get(1114638846));
        linkTable.Columns.Add(StringTable.Get(1114663675));
        linkTable.Columns.Add(StringTable.Get(1115342924));
    }
    /// <summary>
    /// Fourteen columns, four of them decimal. ResetEntry builds this table only for inbound and
    /// inbound-return documents; for other types lineTable keeps whatever value it already had.
    /// </summary>
    private void CreateSummaryTable()
    {
        lineTable = null;
        lineTable = new DataTable(StringTable.Get(1115463161));
        lineTable.Columns.Add(StringTable.Get(1114679833));
        lineTable.Columns.Add(StringTable.Get(1115390203));
        lineTable.Columns.Add(StringTable.Get(1114769599));
        lineTable.Columns.Add(StringTable.Get(1114638846));
        lineTable.Columns.Add(StringTable.Get(1114663675));
        lineTable.Columns.Add(StringTable.Get(1114773296));
        lineTable.Columns.Add(StringTable.Get(1114645252));
        lineTable.Columns.Add(StringTable.Get(1114698715), typeof(decimal));
        lineTable.Columns.Add(StringTable.Get(1114663655));
        lineTable.Columns.Add(StringTable.Get(1114663786), typeof(decimal));
        lineTable.Columns.Add(StringTable.Get(1115389417), typeof(decimal));
        lineTable.Columns.Add(StringTable.Get(1115463159));
        lineTable.Columns.Add(StringTable.Get(1114637804), typeof(decimal));
        lineTable.Columns.Add(StringTable.Get(1114700248));
    }
    /// <summary>
    /// Sets the button states, the primary button's image and text, and the title for the current
    /// mode. The New and View branches also set the read-only state, while Edit and Modified leave
    /// it unchanged.
    /// </summary>
    private void ApplyModeState()
    {
        switch (loadMode)
        {
            case ValueConverter.EditMode.New:
                // A new document cannot be deleted or edited yet, and it is always left editable.
                deleteButton.Enabled = false;
                editButton.Enabled = false;
                primaryButton.Enabled = true;
                closeButton.Enabled = true;
                confirmButton.Enabled = false;
                primaryButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.Get(1115451354), StringTable.Get(1115393918), string.Empty);
                primaryButton.Text = StringTable.Get(1114684971);
                SetReadOnly(false);
                break;
            // Edit does not change confirmButton or the read-only state; OnFormLoad unlocks the
            // controls itself before loading.
            case ValueConverter.EditMode.Edit:
                deleteButton.Enabled = true;
                editButton.Enabled = true;
                primaryButton.Enabled = true;
                closeButton.Enabled = true;
                primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.Get(1115451328), StringTable.Get(1115393918), NameText);
                primaryButton.Text = StringTable.Get(1114676945);
                break;
            // Identical to Edit except that closeButton is disabled. RevertFromSaved returns from
            // this state to Edit.
            case ValueConverter.EditMode.Modified:
                deleteButton.Enabled = true;
                editButton.Enabled = true;
                primaryButton.Enabled = true;
                closeButton.Enabled = false;
                primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.Get(1115451328), StringTable.Get(1115393918), NameText);
                primaryButton.Text = StringTable.Get(1114676945);
                break;
            // Clears the form through ResetEntry before locking it with SetReadOnly(true). Because
            // the mode is not New, that reset formats the document date as fixed.
            case ValueConverter.EditMode.View:
                deleteButton.Enabled = true;
                editButton.Enabled = false;
                primaryButton.Enabled = false;
                closeButton.Enabled = false;
                confirmButton.Enabled = false;
                primaryButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.Get(1115451354), StringTable.Get(1115393918), string.Empty);
                ResetEntry();
                primaryButton.Text = StringTable.Get(1114684971);
                SetReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }
    }
    #endregion
    #region "Method Internal"
    /// <summary>
    /// Restores the whole form to a blank document: clears the working fields, zeroes the totals,
    /// refills every combo and lookup, rebuilds the tables and rebinds the grid. It reads loadMode
    /// and documentType, so both must be set before it runs.
    /// </summary>
    private void ResetEntry()
    {
        if (skipAudit == false)
        {
            Calculator.SaveHistory(NameText, bindingKey, false, string.Empty, string.Empty);
        }
        NameEdit.Text = string.Empty;
        descriptionEdit.EditValue = AppSettings.DefaultDescription;
        // An editable date takes the local clock. A locked date, for example when the LockDate
        // permission holds for an outbound type, takes the date from the server instead.
        if (documentDate.Properties.ReadOnly == false)
        {
            documentDate.EditValue = DateTime.Now;
        }
        else
        {
            documentDate.EditValue = priceCalculator.GetServerDate();
        }
        isEditing = false;
        documentNumber = string.Empty;
        itemDescription = StringTable.Get(1114680445);
        firstName = string.Empty;
        itemBarcode = string.Empty;
        itemName = string.Empty;
        city = string.Empty;
        batchCode = string.Empty;
        country = string.Empty;
        itemCost = string.Empty;
        itemPosition = -1;
        itemPackNote = string.Empty;
        filterText = string.Empty;
        commissionRate = 0;
        baseAmount = 0;
        lineTotal = 0;
        itemAlias = string.Empty;
        isActive = false;
        barcode = string.Empty;
        expiryValue = string.Empty;
        batchNumber = string.Empty;
        itemPackSize = string.Empty;
        itemPackUnit = string.Empty;
        barcodeText = string.Empty;
        itemSerial = string.Empty;
        comment = string.Empty;
        // dateBox gets today's date with no time part, whereas documentDate above may carry the
        // current time.
        dateBox.EditValue = DateTime.Today;
        customerLookUp.EditValue = string.Empty;
        codeSearchBox.EditValue = string.Empty;
        regionComboBox.Text = string.Empty;
        // The four captions are looked up again on every reset instead of being kept from the
        // previous document.
        captionA = textResolver.FindIisValue(StringTable.Get(1114690116));
        captionB = textResolver.FindIisValue(StringTable.Get(1114690149));
        captionC = textResolver.FindIisValue(StringTable.Get(1114690989));
        captionD = textResolver.FindIisValue(StringTable.Get(1114691280));
        amountTextBox.EditValue = new decimal(0);
        DiscountPercentEdit.EditValue = new decimal(0);
        DeductionEdit.EditValue = new decimal(0);
        SurchargePercentEdit.EditValue = new decimal(0);
        SurchargeAmountEdit.EditValue = new decimal(0);
        basePrice = 0;
        currentCaption = StringTable.Get(1114669486);
        RoundingMode = string.Empty;
        exchangeRate = 0;
        lastCustomer = string.Empty;
        FirstFilter = string.Empty;
        SecondFilter = string.Empty;
        ThirdFilter = string.Empty;
        FourthFilter = string.Empty;
        FirstAmount = 0;
        SecondAmount = 0;
        ThirdAmount = 0;
        FourthAmount = 0;
        notesMemo.Text = string.Empty;
        // The grid is detached here and bound again to the newly built item table further down.
        ItemsGrid.DataSource = null;
        currencyEdit.EditValue = PermissionChecker.ChildSettings;
        photoEdit.Image = null;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // The lists are refilled on every reset, so each new document sees the current codes,
        // customers, terms and statuses.
        Calculator.FillCodeCombo(regionComboBox);
        Calculator.SetupLookUpFiltered(customerLookUp, StringTable.Get(1114699693));
        Calculator.SetupLookUpFiltered(clientLookup, StringTable.Get(1114840329));
        Calculator.FillByRole(termsCombo, true);
        Calculator.FillStatusCombo(SurchargeModeCombo);
        UiHelper.FillFixedPairAlt(typeCombo);
        notesMemo2.Text = string.Empty;
        // Rebuilding the tables also sets rowCount back to 0.
        CreateItemTable();
        CreateLinkTable();
        // The summary table exists only for inbound and inbound-return documents.
        if (documentType.Equals(DocumentTypes.Inbound) || documentType.Equals(DocumentTypes.InboundReturn))
        {
            CreateSummaryTable();
        }
        auditPanel.Visible = AppSettings.ShowAuditPanel;
        GrandTotalEdit.EditValue = new decimal(0);
        GrossTotalEdit.EditValue = new decimal(0);
        AdditionalEdit.EditValue = new decimal(0);
        QuantityEdit.EditValue = new decimal(0);
        PaidEdit.EditValue = new decimal(0);
        BalanceEdit.EditValue = new decimal(0);
        isReadOnly = AppSettings.DefaultReadOnly;
        // Each total, price, quantity and percent editor, and the matching grid columns, is given
        // its number format again after the values are reset.
        ValueConverter.FormatAmount(GrandTotalEdit, true);
        ValueConverter.FormatPrice(amountTextBox);
        ValueConverter.FormatQuantity(DiscountPercentEdit);
        ValueConverter.FormatAmount(DeductionEdit, true);
        ValueConverter.FormatPercent(SurchargePercentEdit);
        ValueConverter.FormatAmount(SurchargeAmountEdit, true);
        ValueConverter.FormatAmount(GrossTotalEdit, true);
        ValueConverter.FormatQuantity(QuantityEdit, true);
        ValueConverter.FormatQuantity(WeightEdit, true);
        ValueConverter.FormatAmount(BalanceEdit, true);
        ValueConverter.FormatAmount(PaidEdit, true);
        ValueConverter.FormatAmount(AdditionalEdit, true);
        ValueConverter.FormatPercent(priceEditor);
        ValueConverter.FormatQuantity(quantityEditor);
        ValueConverter.FormatRate(codeEditor);
        ValueConverter.FormatPrice(noteEditor);
        ValueConverter.FormatQuantity(unitCostEditor);
        ValueConverter.FormatNumber(qtyColumn);
        ValueConverter.FormatRate(discountColumn);
        ValueConverter.FormatPercent(taxColumn);
        ValueConverter.FormatRate(amountColumn);
        ValueConverter.FormatPrice(commentColumn);
        ValueConverter.FormatNumber(amountColumn2);

        // Only a new document gets the editable date format; every other mode, including View,
        // gets the fixed format.
        if (this.loadMode == ValueConverter.EditMode.New)
        {
            ValueConverter.FormatDateEditable(documentDate);
        }
        else
        {
            ValueConverter.FormatDateFixed(documentDate);
        }
        QuantityTotal = 0;
        WeightTotal = 0;
        editableColumn.OptionsColumn.AllowEdit = true;
        // Binding happens after CreateItemTable, so the grid always shows the current, empty
        // table.
        ItemsGrid.DataSource = itemTable;

        // Only TotalModeFlag decides the final value. If it equals the same resource string that
        // currentCaption starts with, one mode string is chosen; otherwise the other is chosen.
        AddToTotalMode = AppSettings.DefaultAddMode.ToString();
        if (AppSettings.TotalModeFlag.Equals(StringTable.Get(1114669486)))
        {
            AddToTotalMode = StringTable.Get(1114675993);
        }
        else
        {
            AddToTotalMode = StringTable.Get(1114679524);
        }
        isLoaded = false;
        commentColumn.Visible = AppSettings.ShowCommentColumn;
        locationColumn.Visible = AppSettings.ShowLocationColumn;
        batchColumn.Visible = AppSettings.ShowBatchColumn;
        trackColumn.Visible = AppSettings.ShowTrackColumn;
        createdColumn.Visible = AppSettings.ShowDateColumns;
        modifiedColumn.Visible = AppSettings.ShowDateColumns;
        // Calls the type-change handler directly with null sender and arguments. This happens
        // after typeCombo is refilled and before the outbound default is applied.
        OnTypeChanged(null, null);
        ApplyTypeDefault(documentType);
        codeSearchBox.Visible = false;
        // Records the terms value that the FillByRole call above left in termsCombo.
        termsValue = termsCombo.EditValue.ToString();
    }
    /// <summary>
    /// State true locks the header editors, footer editors, grid and entry buttons, and false
    /// unlocks them. Permission checks then override individual controls, so after a call the
    /// result depends on both State and the user's rights.
    /// </summary>
    private void SetReadOnly(bool State)
    {
        bool HKey;

        // For outbound and outbound-return types, holding LockName or LockDate keeps the name or
        // date read-only even when State is false. Without that permission, the control follows
        // State.
        if (documentType.Equals(DocumentTypes.Outbound) || documentType.Equals(DocumentTypes.OutboundReturn))
        {
            HKey = accessChecker.HasAccess(StringTable.Get(1115470585), PermissionChecker.AccessLevel.LockName, true);
            if (HKey == true)
            {
                NameEdit.Properties.ReadOnly = true;
            }
            else
            {
                NameEdit.Properties.ReadOnly = State;
            }
            HKey = accessChecker.HasAccess(StringTable.Get(1115470585), PermissionChecker.AccessLevel.LockDate, true);

            if (HKey == true)
            {
                documentDate.Properties.ReadOnly = true;
            }
            else
            {
                documentDate.Properties.ReadOnly = State;
            }
        }

        customerLookUp.Properties.ReadOnly = State;
        codeSearchBox.Properties.ReadOnly = State;
        regionComboBox.Properties.ReadOnly = State;
        amountTextBox.Properties.ReadOnly = State;
        termsCombo.Properties.ReadOnly = State;
        GrossTotalEdit.Properties.ReadOnly = State;
        DiscountPercentEdit.Properties.ReadOnly = State;
        DeductionEdit.Properties.ReadOnly = State;
        // The surcharge percent and typeCombo are made read-only whatever State is.
        SurchargePercentEdit.Properties.ReadOnly = true;
        SurchargeAmountEdit.Properties.ReadOnly = State;
        GrandTotalEdit.Properties.ReadOnly = State;
        notesMemo.Properties.ReadOnly = State;
        AdditionalEdit.Properties.ReadOnly = State;
        typeCombo.Properties.ReadOnly = true;
        dateBox.Properties.ReadOnly = State;
        clientLookup.Properties.ReadOnly = State;
        BalanceEdit.Properties.ReadOnly = State;
        PaidEdit.Properties.ReadOnly = State;
        SurchargeModeCombo.Properties.ReadOnly = State;
        // Buttons and the grid use the inverse of State: locked means disabled.
        pickButton.Enabled = !State;
        clearButton.Enabled = !State;
        ItemsGrid.Enabled = !State;
        importButton.Enabled = !State;
        addButton.Enabled = !State;
        attachButton.Enabled = !State;
        detachButton.Enabled = !State;
        reserveButton.Enabled = !State;
        // If this permission is held, the scan button is disabled even when the form is unlocked;
        // otherwise it follows State.
        HKey = accessChecker.HasAccess(StringTable.Get(1115366410), PermissionChecker.AccessLevel.Open, false);
        if (HKey == true)
        {
            scanButton.Enabled = false;
        }
        else
        {
            scanButton.Enabled = !State;
        }
        // The discount and tax controls are locked here by default, overriding the State-based
        // values set above; only the permission checks below unlock them. For example, with State
        // false and neither permission, DiscountPercentEdit stays read-only and disabled.
        discountColumn.OptionsColumn.ReadOnly = true;
        taxColumn.OptionsColumn.ReadOnly = true;
        DiscountPercentEdit.Properties.ReadOnly = true;
        DeductionEdit.Properties.ReadOnly = true;
        DiscountPercentEdit.Enabled = false;
        DeductionEdit.Enabled = false;

        // companyId starts from its base string and gains one suffix for each permission granted.
        // With both permissions it ends as base + first suffix + second suffix; with neither it is
        // just the base.
        companyId = StringTable.Get(1114669486);
        HKey = accessChecker.HasAccess(StringTable.Get(1115387382), PermissionChecker.AccessLevel.Open, false);
        if (HKey == true)
        {
            taxColumn.OptionsColumn.ReadOnly = false;

            DiscountPercentEdit.Properties.ReadOnly = false;
            DeductionEdit.Properties.ReadOnly = false;

            DiscountPercentEdit.Enabled = true;
            DeductionEdit.Enabled = true;

            companyId += StringTable.Get(1114680445);
        }
        HKey = accessChecker.HasAccess(StringTable.Get(1115387290), PermissionChecker.AccessLevel.Open, false);
        if (HKey == true)
        {
            discountColumn.OptionsColumn.ReadOnly = false;
            companyId += StringTable.Get(1114674242);
        }

        // A single permission controls both the grid column's edit flag and allowAmountEdit, so
        // the two always agree after this call.
        HKey = accessChecker.HasAccess(StringTable.Get(1115451383), PermissionChecker.AccessLevel.Open, false);
        amountColumn2.OptionsColumn.AllowEdit = HKey;
        allowAmountEdit = HKey;
    }
    /// <summary>
    /// agkod sets focusability for amountColumn2 directly. locationColumn is always focusable. The
    /// quantity, price, discount, tax and comment columns are focusable when their setting is true
    /// and otherwise follow agkod. For example, with agkod false and only AllowQtyFocus true, only
    /// quantity and location among these can take focus.
    /// </summary>
    private void SetColumnFocus(bool agkod)
    {
        amountColumn2.OptionsColumn.AllowFocus = agkod;
        locationColumn.OptionsColumn.AllowFocus = true;
        if (AppSettings.AllowQtyFocus == true)
        {
            qtyColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            qtyColumn.OptionsColumn.AllowFocus = agkod;
        }
        if (AppSettings.AllowPriceFocus == true)
        {
            priceColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            priceColumn.OptionsColumn.AllowFocus = agkod;
        }
        if (AppSettings.AllowDiscountFocus == true)
        {
            discountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            discountColumn.OptionsColumn.AllowFocus = agkod;
        }
        if (AppSettings.AllowTaxFocus == true)
        {
            taxColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            taxColumn.OptionsColumn.AllowFocus = agkod;
        }
        if (AppSettings.AllowCommentFocus == true)
        {
            commentColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            commentColumn.OptionsColumn.AllowFocus = agkod;
        }
    }
    /// <summary>
    /// Only Modified is changed, to Edit, and the Edit button state is applied again, which
    /// re-enables closeButton. Every other mode is left as it was, and no state is reapplied.
    /// </summary>
    private void RevertFromSaved()
    {
        if (loadMode == ValueConverter.EditMode.Modified)
        {
            loadMode = ValueConverter.EditMode.Edit;
            ApplyModeState();
        }
    }
    #endregion
}
