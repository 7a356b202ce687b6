/*
 * Backs a DevExpress edit form for one document, with header fields, totals editors and a
 * line-item grid, and switches between New, Edit, Amend and View modes held in customerType. The
 * one-argument constructor starts in New mode; the two-argument one starts in Edit mode with a
 * document number that HandleFormLoad later passes to LoadDocument. ApplyModeToControls turns
 * customerType into enabled buttons, the save button's look and the form caption. HandleFormLoad
 * then clears or loads the document, styles buttons and grid columns, and shows or hides controls
 * according to one permission check. ResetEditState, PrepareNewRecord and EditRecord let callers
 * change the editing flags from outside and rerun the load or save child entries. The Build*Table
 * methods each replace one in-memory DataTable whose column names come from StringTable keys.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Npgsql;
using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;

public sealed partial class DocumentEditForm6 : DevExpress.XtraEditors.XtraForm
{
    string searchText = string.Empty;
    string reportCaption = string.Empty;
    /// <summary>
    /// The three unit-of-measure keys, templateName, defaultFlag and statusText take their starting
    /// values from StringTable.ains when the form object is created, before either constructor body
    /// runs; every other string field in this block starts as string.Empty.
    /// </summary>
    string preferredUomKey = StringTable.ains(1114743747);
    string preferredUomKey2 = StringTable.ains(1114743729);
    string uomKey = StringTable.ains(1114679925);
    /// <summary>
    /// Set by each constructor (from usr in the New constructor, from frm in the Edit one) and
    /// passed to HideActionPanels on every load.
    /// </summary>
    string userName = string.Empty;
    string templateName = StringTable.ains(1115017871);
    /// <summary>
    /// Stays empty in New mode; the Edit constructor fills it, HandleFormLoad's Edit branch passes
    /// it to LoadDocument, and the Amend caption uses it as well as the Edit one.
    /// </summary>
    string documentNumber = string.Empty;
    string warehouseCode = string.Empty;
    /// <summary>
    /// Field initializers run when the form is constructed, so this holds the moment of
    /// construction, not the moment the form loads.
    /// </summary>
    DateTime documentDateValue = DateTime.Now;
    /// <summary>
    /// The only public field on the form, so code outside the class can read or set it directly.
    /// </summary>
    public string licenseKey = string.Empty;
    string customerCode = string.Empty;
    string customerAddress = string.Empty;
    string customerCity = string.Empty;
    string customerGroup = string.Empty;
    string customerName = string.Empty;
    string vendorName = string.Empty;
    string vendorCode = string.Empty;
    string itemCode = string.Empty;
    string itemName = string.Empty;
    string unitName = string.Empty;
    string salesPerson = string.Empty;
    string costCenterName = string.Empty;
    string priorityTag = string.Empty;
    string projectCode = string.Empty;
    string costCenterCode = string.Empty;
    string costCenterName2 = string.Empty;
    string defaultFlag = StringTable.ains(1114669486);
    string currencyCode = string.Empty;
    string vatCode = string.Empty;
    string sourceCode = string.Empty;
    string shipVia = string.Empty;
    string orderNumber = string.Empty;
    string invoiceNumber = string.Empty;
    string receiptNumber = string.Empty;
    string referenceNumber = string.Empty;
    string serialNumber = string.Empty;
    string lotNumber2 = string.Empty;
    string expiryDate = string.Empty;
    string batchCode = string.Empty;
    string locationCode = string.Empty;
    string binCode = string.Empty;
    string accountCode = string.Empty;
    string accountName = string.Empty;
    string taxCode = string.Empty;
    string taxName = string.Empty;
    string paymentTerm = string.Empty;
    string paymentMethod = string.Empty;
    string shippingAddress = string.Empty;
    string shippingCity = string.Empty;
    string contactName = string.Empty;
    string contactPhone = string.Empty;
    string remark1 = string.Empty;
    string remark2 = string.Empty;
    string remark3 = string.Empty;
    string createdBy = string.Empty;
    string approvedBy = string.Empty;
    string postedBy = string.Empty;
    /// <summary>
    /// -1 lies outside any zero-based grid row or column index.
    /// </summary>
    int selectedRow = -1;
    int selectedColumn = -1;
    string lastError = string.Empty;
    string documentReference = string.Empty;
    string extraField1 = string.Empty;
    string extraField2 = string.Empty;
    string extraField3 = string.Empty;
    string extraField4 = string.Empty;
    string extraField5 = string.Empty;
    string extraField6 = string.Empty;
    string extraField7 = string.Empty;
    string extraField8 = string.Empty;
    string itemPackNote = string.Empty;
    bool showTotals = true;
    /// <summary>
    /// Both LineItem instances and the FixedWidthRecord are created with the form object, so they
    /// already exist when either constructor body starts.
    /// </summary>
    LineItem lineItems = new LineItem();
    LineItem selectionState = new LineItem();
    FixedWidthRecord fixedRecord = new FixedWidthRecord();
    string statusText = StringTable.ains(1114675993);
    string pendingReason = string.Empty;
    string notePrompt = string.Empty;
    string attachmentPath = string.Empty;
    bool allowEdit = true;
    /// <summary>
    /// True only until ResetEditState or PrepareNewRecord runs; both clear it before rerunning
    /// HandleFormLoad.
    /// </summary>
    bool isFirstLoad = true;
    string lotNumber = string.Empty;
    string filterText = string.Empty;
    string filterCode = string.Empty;
    string filterType = string.Empty;
    string filterFrom = string.Empty;
    string filterTo = string.Empty;
    string filterCategory = string.Empty;
    string filterStatus = string.Empty;
    string filterRegion = string.Empty;
    string filterBranch = string.Empty;
    /// <summary>
    /// Created in each constructor; DataAccess below is a second, separate QueryRunner on the same
    /// ConfigValues.Session, made by its field initializer.
    /// </summary>
    QueryRunner queryRunner;
    QueryRunner DataAccess = new QueryRunner(ConfigValues.Session);
    /// <summary>
    /// These service fields have no initializer and are created in both constructors, after
    /// InitializeComponent.
    /// </summary>
    AppDataService appDataService;
    JournalWriter3 journalWriter;
    LookUpPopulator lookUpPopulator;
    CacheEntryStore userCacheStore;
    CacheEntryStore templateCacheStore;
    PriceCalculator3 priceCalculator;
    ReportService validationService;
    FeeCalculator sessionState;
    ItemLookup2 itemLookup;
    /// <summary>
    /// Each table is null until its Build method runs, and every Build call replaces the table with
    /// a new, empty one.
    /// </summary>
    private DataTable primaryTable;
    private DataTable entryRowsTable;
    private DataTable lineTable;
    private DataTable gridTable;
    /// <summary>
    /// Reset to 0 each time BuildPrimaryTable rebuilds primaryTable.
    /// </summary>
    int primaryRowIndex = 0;
    int entrySequence = 0;
    /// <summary>
    /// Replaced by a new DataSession on warningLabel, then started with Begin, on every
    /// HandleFormLoad call.
    /// </summary>
    DataSession ownerView;
    bool isLoading = false;
    bool isDirty = false;
    bool headerLoaded = false;
    PermissionChecker licenseChecker;
    decimal originalAmount = 0;
    decimal previousAmount = 0;
    decimal roundingAmount = 0;
    decimal discountAmount = 0;
    decimal discountRate = 0;
    decimal feeAmount = 0;
    decimal feeRate = 0;
    int lineCount = 0;
    int itemCount = 0;
    int currentRow = 0;
    int lastRow = 0;
    int decimalPlaces = 0;
    int taxIsPercent = 0;
    int feeIsPercent = 0;
    int roundingMode = 0;
    decimal subtotal = 0;
    decimal taxAmount = 0;
    decimal feeBase = 0;
    decimal chargeBase = 0;
    decimal grandTotal = 0;
    decimal taxBase = 0;
    decimal discountTotal = 0;
    decimal netTotal = 0;
    decimal paidTotal = 0;
    decimal changeTotal = 0;
    decimal depositTotal = 0;
    decimal advanceTotal = 0;
    decimal balanceTotal = 0;
    decimal creditLimit = 0;
    decimal creditUsed = 0;
    decimal amountOutstanding = 0;
    bool isPosted = false;
    bool isLocked = false;
    decimal quantityTotal = 0;
    decimal weightTotal = 0;
    decimal exchangeRate = 0;
    decimal rateValue = 0;
    decimal carryOver = 0;
    /// <summary>
    /// The mode the form runs in: the constructors set New or Edit, EditRecord forces Edit, and
    /// both ApplyModeToControls and HandleFormLoad branch on it. The editMode field declared
    /// further down is a different field.
    /// </summary>
    ValueConverter.EditMode customerType;
    bool hasNewRows = false;
    bool isEditing = false;
    bool isAmending = false;
    /// <summary>
    /// Set true by both ResetEditState and PrepareNewRecord before they rerun HandleFormLoad.
    /// </summary>
    bool reloadRequested = false;
    bool isPrinting = false;
    bool skipNextRefresh = false;
    bool hasChanges = false;
    decimal baseQuantity = 0;
    decimal unitFactor = 0;
    decimal altQuantity = 0;
    decimal altFactor = 0;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// The controls declared from here on are created by InitializeComponent; each constructor
    /// calls it first because ApplyModeToControls, which runs in the constructor, reads and sets
    /// these controls.
    /// </summary>
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private System.Windows.Forms.Panel gridPanel;
    private DevExpress.XtraEditors.SimpleButton actionButton;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.SimpleButton refreshButton;
    private DevExpress.XtraGrid.GridControl itemGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView;
    private DevExpress.XtraEditors.DateEdit documentDate;
    private DevExpress.XtraEditors.TextEdit descriptionEdit;
    private DevExpress.XtraEditors.ComboBoxEdit accountTypeEdit;
    private DevExpress.XtraEditors.TextEdit referenceEdit;
    private DevExpress.XtraEditors.TextEdit customerEdit;
    private DevExpress.XtraEditors.TextEdit discountPercent;
    private DevExpress.XtraEditors.TextEdit taxRateEdit;
    private DevExpress.XtraEditors.TextEdit amountDue;
    private DevExpress.XtraEditors.TextEdit adjustmentAmount;
    private DevExpress.XtraEditors.TextEdit taxAmountEdit;
    private DevExpress.XtraEditors.TextEdit totalEdit;
    private DevExpress.XtraEditors.LabelControl discountLabel;
    private DevExpress.XtraEditors.LabelControl totalLabel;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl statusLabel2;
    private DevExpress.XtraGrid.Columns.GridColumn lineNumberColumn;
    private DevExpress.XtraGrid.Columns.GridColumn codeColumn;
    private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
    private DevExpress.XtraGrid.Columns.GridColumn noteColumn;
    private DevExpress.XtraEditors.SimpleButton addButton;
    private DevExpress.XtraEditors.SimpleButton editButton;
    private DevExpress.XtraEditors.SimpleButton newButton;
    private DevExpress.XtraEditors.SimpleButton printButton;
    private DevExpress.XtraGrid.Columns.GridColumn idColumn;
    private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private DevExpress.XtraEditors.PictureEdit logoPicture;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit amountRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit quantityRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceRepository;
    private DevExpress.XtraEditors.TextEdit taxEdit;
    private DevExpress.XtraEditors.LabelControl taxLabel;
    private DevExpress.XtraEditors.TextEdit discountValueEdit;
    private DevExpress.XtraGrid.Columns.GridColumn batchColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit textRepository;
    private DevExpress.XtraEditors.TextEdit searchEdit;
    private DevExpress.XtraEditors.SimpleButton addRowButton;
    private DevExpress.XtraGrid.Columns.GridColumn accountColumn;
    private DevExpress.XtraEditors.SimpleButton lookupButton;
    private DevExpress.XtraEditors.LookUpEdit accountLookup;
    private DevExpress.XtraGrid.Columns.GridColumn supplierColumn;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel leftPanel;
    private System.Windows.Forms.Panel rightPanel;
    private System.Windows.Forms.Panel detailPanel;
    private DevExpress.XtraEditors.LabelControl headerLabel;
    private System.Windows.Forms.Panel topPanel;
    private DevExpress.XtraEditors.LabelControl filterLabel;
    private DevExpress.XtraEditors.LabelControl fromDateLabel;
    private DevExpress.XtraEditors.LabelControl amountLabel;
    private DevExpress.XtraEditors.LabelControl vatLabel;
    private DevExpress.XtraEditors.LabelControl exchangeRateLabel;
    private DevExpress.XtraEditors.LabelControl shippingLabel;
    private DevExpress.XtraEditors.LabelControl depositLabel;
    private DevExpress.XtraEditors.LabelControl insuranceLabel;
    private DevExpress.XtraEditors.LabelControl balanceLabel;
    private DevExpress.XtraGrid.Columns.GridColumn extraColumn;
    private DevExpress.XtraEditors.SpinEdit copiesSpin;
    private DevExpress.XtraEditors.DateEdit valueDate;
    private DevExpress.XtraEditors.LabelControl dueDateLabel;
    private DevExpress.XtraEditors.TextEdit changeDue;
    private DevExpress.XtraEditors.TextEdit depositAmount;
    private DevExpress.XtraEditors.LabelControl projectLabel;
    private DevExpress.XtraEditors.LabelControl departmentLabel;
    private DevExpress.XtraEditors.TextEdit ownerEdit;
    private DevExpress.XtraEditors.SimpleButton copyButton;
    private DevExpress.XtraEditors.SimpleButton pasteButton;
    private DevExpress.XtraEditors.SimpleButton exportButton;
    private DevExpress.XtraEditors.SimpleButton importButton;
    private DevExpress.XtraEditors.SimpleButton printPreviewButton;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit noteRepository;
    private DevExpress.XtraEditors.LabelControl ownerLabel;
    private DevExpress.XtraEditors.ComboBoxEdit paymentMethodEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryCombo;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit codeRepository;
    private DevExpress.XtraEditors.LabelControl priorityLabel;
    private DevExpress.XtraEditors.LookUpEdit warehouseLookup;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private System.Windows.Forms.Panel toolbarPanel;
    private System.Windows.Forms.Panel bottomPanel;
    private DevExpress.XtraTab.XtraTabControl detailTabs;
    private DevExpress.XtraTab.XtraTabPage listTab;
    private DevExpress.XtraTab.XtraTabPage summaryPage;
    private DevExpress.XtraGrid.Columns.GridColumn stockColumn;
    private DevExpress.XtraGrid.Columns.GridColumn lotColumn;
    private DevExpress.XtraGrid.Columns.GridColumn serialColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit lotRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit serialRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit uomRepository;
    private DevExpress.XtraEditors.SimpleButton deleteRowButton;
    private DevExpress.XtraGrid.Columns.GridColumn reasonColumn;
    private DevExpress.XtraEditors.SimpleButton insertButton;
    private DevExpress.XtraEditors.SimpleButton approveButton;
    private DevExpress.XtraEditors.SimpleButton rejectButton;
    private DevExpress.XtraEditors.SimpleButton lookupItemButton;
    private DevExpress.XtraEditors.LabelControl changeLabel;
    private DevExpress.XtraEditors.TextEdit shortageAmount;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraEditors.TextEdit netAmount;
    private DevExpress.XtraEditors.LabelControl netLabel;
    private DevExpress.XtraEditors.LabelControl noteLabel;
    private DevExpress.XtraEditors.TextEdit creditEdit;
    private DevExpress.XtraEditors.SimpleButton pickButton;
    private DevExpress.XtraEditors.SimpleButton emailButton;
    private DevExpress.XtraEditors.TextEdit paidAmount;
    private DevExpress.XtraEditors.LabelControl paidLabel;
    private DevExpress.XtraEditors.MemoEdit infoMemo;
    private DevExpress.XtraEditors.SimpleButton historyButton;
    private DevExpress.XtraEditors.LabelControl sessionLabel;
    private DevExpress.XtraEditors.SimpleButton previewButton;
    private DevExpress.XtraGrid.Columns.GridColumn priceLevelColumn;
    private DevExpress.XtraGrid.Columns.GridColumn costColumn;
    private DevExpress.XtraEditors.ComboBoxEdit actionBox;
    private DevExpress.XtraEditors.LabelControl reasonHintLabel;
    private DevExpress.XtraGrid.Columns.GridColumn userColumn;
    private DevExpress.XtraEditors.SimpleButton addItemButton;
    private DevExpress.XtraGrid.Columns.GridColumn remarksColumn;
    private DevExpress.XtraGrid.Columns.GridColumn attachmentColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit memoRepository;
    private DevExpress.XtraGrid.Columns.GridColumn timestampColumn;
    private DevExpress.XtraEditors.SimpleButton removeButton;
    private DevExpress.XtraGrid.Columns.GridColumn discountColumn;
    private DevExpress.XtraEditors.SimpleButton exportPdfButton;
    private DevExpress.XtraEditors.LabelControl attachmentLabel;
    private DevExpress.XtraEditors.TextEdit advanceAmount;
    private DevExpress.XtraEditors.SimpleButton discountButton;
    private DevExpress.XtraGrid.Columns.GridColumn approvedColumn;
    private DevExpress.XtraEditors.SimpleButton addAttachmentButton;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private DevExpress.XtraGrid.Columns.GridColumn taxColumn;
    private DevExpress.XtraGrid.Columns.GridColumn versionColumn;
    private DevExpress.XtraEditors.MemoEdit remarkMemo;
    private DevExpress.XtraGrid.Columns.GridColumn totalColumn;
    private DevExpress.XtraEditors.TextEdit quickSearchEdit;
    private DevExpress.XtraGrid.Columns.GridColumn revisionColumn;
    private DevExpress.XtraEditors.LabelControl rateLabel;
    private DevExpress.XtraEditors.TextEdit rateEdit;
    private DevExpress.XtraEditors.SimpleButton scanButton;
    private DevExpress.XtraGrid.Columns.GridColumn dueColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateRepository;
    private DevExpress.XtraGrid.Columns.GridColumn effectiveColumn;
    private DevExpress.XtraEditors.TextEdit weightEdit;
    private DevExpress.XtraEditors.LabelControl effectiveLabel;
    private DevExpress.XtraEditors.SimpleButton calcButton;
    private DevExpress.XtraEditors.SimpleButton memoButton;
    private DevExpress.XtraEditors.LabelControl weightLabel;
    private DevExpress.XtraGrid.Columns.GridColumn weightColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitPriceColumn;
    private DevExpress.XtraEditors.ComboBoxEdit creditStatus;
    private DevExpress.XtraGrid.Columns.GridColumn categoryColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit archiveRepository;
    private DevExpress.XtraEditors.SimpleButton cancelNoteButton;
    /// <summary>
    /// Opens the form in New mode for user usr: the user cache is keyed by usr, and no document
    /// number is kept, so the New caption carries none.
    /// </summary>
    public DocumentEditForm6(string usr)
    {
        InitializeComponent();
        userName = usr;
        // Must be set before ApplyModeToControls, whose switch reads it; New disables the new and
        // edit buttons and calls SetEditState(false) there.
        customerType = ValueConverter.EditMode.New;
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        userCacheStore = new CacheEntryStore(usr);
        // templateName already holds its StringTable value here because field initializers run
        // before the constructor body.
        templateCacheStore = new CacheEntryStore(templateName);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        validationService = new ReportService();
        licenseChecker = new PermissionChecker();
        sessionState = new FeeCalculator();
        ApplyModeToControls();
        // documentNumber already starts empty from its initializer; this reset comes after
        // ApplyModeToControls, which in New mode passes string.Empty to the caption rather than
        // documentNumber.
        documentNumber = string.Empty;
    }
    /// <summary>
    /// Opens the form in Edit mode. The first argument becomes documentNumber, while the second
    /// supplies userName and keys the user cache, so callers pass the document number first.
    /// </summary>
    public DocumentEditForm6(string usr, string frm)
    {
        InitializeComponent();
        userName = frm;
        // Edit here makes ApplyModeToControls enable the new and edit buttons and use the Edit
        // caption, and later makes HandleFormLoad call LoadDocument.
        customerType = ValueConverter.EditMode.Edit;
        queryRunner = new QueryRunner(ConfigValues.Session);
        priceCalculator = new PriceCalculator3(ConfigValues.Session);
        userCacheStore = new CacheEntryStore(frm);
        templateCacheStore = new CacheEntryStore(templateName);
        appDataService = new AppDataService(ConfigValues.Session);
        itemLookup = new ItemLookup2(ConfigValues.Session);
        journalWriter = new JournalWriter3();
        lookUpPopulator = new LookUpPopulator();
        validationService = new ReportService();
        licenseChecker = new PermissionChecker();
        sessionState = new FeeCalculator();
        // documentNumber is assigned before ApplyModeToControls, whose Edit case shows it in the
        // title.
        documentNumber = usr;
        ApplyModeToControls();
    }
    /// <summary>
    /// Hides archiveColumn, addAttachmentButton and statusLabel at the start of each load;
    /// UpdateAttachmentButtons can show the last two again when FeeCalculator.AttachmentsEnabled is
    /// set.
    /// </summary>
    private void HideActionPanels(string pty)
    {
        archiveColumn.Visible = false;
        addAttachmentButton.Visible = false;
        statusLabel.Visible = false;
    }
    /// <summary>
    /// Reloads the form without changing customerType and leaves it out of editing. isEditing is
    /// cleared only after HandleFormLoad returns, so during the reload it keeps whatever value it
    /// had before.
    /// </summary>
    public void ResetEditState()
    {
        isFirstLoad = false;
        reloadRequested = true;
        HandleFormLoad(null, null);
        isEditing = false;
    }
    /// <summary>
    /// Sets isEditing and isAmending before the reload, so HandleFormLoad and anything it calls
    /// already see them as true. customerType is not changed, so the load still follows the current
    /// mode: New clears the form, Edit reloads documentNumber.
    /// </summary>
    public void PrepareNewRecord()
    {
        isFirstLoad = false;
        isEditing = true;
        isAmending = true;
        reloadRequested = true;
        HandleFormLoad(null, null);
    }
    /// <summary>
    /// Switches to Edit mode, marks the form as editing and returns the result of SaveChildEntries
    /// called with false. message is set empty first because an out parameter must be assigned
    /// before any return, and SaveChildEntries then assigns it again. ApplyModeToControls is not
    /// called, so the buttons and caption keep the look of the previous mode.
    /// </summary>
    public int EditRecord(out string message)
    {
        message = string.Empty;
        customerType = ValueConverter.EditMode.Edit;
        isEditing = true;
        return SaveChildEntries(false, out message);
    }
    /// <summary>
    /// Runs the load sequence: hide action panels, clear or load by mode, hide foreign-currency
    /// controls, start a DataSession, style buttons and grid, apply the permission check, then
    /// refresh the shortage label. It reads neither sender nor e, which is why ResetEditState and
    /// PrepareNewRecord can call it with nulls.
    /// </summary>
    private void HandleFormLoad(object sender, EventArgs e)
    {
        HideActionPanels(userName);
        // Only New and Edit have a branch here; in Amend or View mode the form is neither cleared
        // nor reloaded and keeps what it already shows.
        if (customerType == ValueConverter.EditMode.New) {
            ClearForm();
        } else if (customerType == ValueConverter.EditMode.Edit) {
            // SetEditState(false) runs before LoadDocument; it is the same call New mode makes in
            // ApplyModeToControls, while View passes true.
            SetEditState(false);
            LoadDocument(documentNumber);
        }
        // When AppSettings.ForeignCurrencyEnabled is false, the account-type and exchange-rate editors and their
        // labels are hidden. Nothing in this method makes them visible again when the flag is
        // true, so they then keep their designer visibility.
        if (!AppSettings.ForeignCurrencyEnabled) {
            accountTypeEdit.Visible = false;
            extraAmountEdit.Visible = false;
            exchangeRateLabel.Visible = false;
            vatLabel.Visible = false;
        }
        // Created on every load, including the reruns from ResetEditState and PrepareNewRecord, so
        // ownerView refers to the session from the latest load.
        ownerView = new DataSession(warningLabel);
        ownerView.Begin();
        // Copying the form's back colour and removing the border makes infoMemo blend into the
        // form background.
        infoMemo.BackColor = this.BackColor;
        infoMemo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        // Button styling is applied again on every load, and saveButton is passed to
        // ApplyButtonLook twice.
        ValueConverter.ApplyButtonLook(buttonPanel);
        ValueConverter.ApplyButtonLook(newButton);
        ValueConverter.ApplyButtonLook(refreshButton);
        ValueConverter.ApplyButtonLook(saveButton);
        ValueConverter.ApplyButtonLook(editButton);
        ValueConverter.ApplyButtonLook(closeFormButton);
        ValueConverter.ApplyButtonLook(saveButton);
        // Applies to the grid view, then column by column. Columns not listed below, such as
        // supplierColumn or tagColumn, are not passed through ApplyStyle.
        ValueConverter.ApplyEditorLook(gridView);
        ValueConverter.ApplyStyle(lineNumberColumn);
        ValueConverter.ApplyStyle(codeColumn);
        ValueConverter.ApplyStyle(descriptionColumn);
        ValueConverter.ApplyStyle(batchColumn);
        ValueConverter.ApplyStyle(unitColumn);
        ValueConverter.ApplyStyle(versionColumn);
        ValueConverter.ApplyStyle(qtyColumn);
        ValueConverter.ApplyStyle(uomColumn);
        ValueConverter.ApplyStyle(approvedColumn);
        ValueConverter.ApplyStyle(costColumn);
        ValueConverter.ApplyStyle(priceColumn);
        ValueConverter.ApplyStyle(amountColumn);
        ValueConverter.ApplyStyle(stockColumn);
        ValueConverter.ApplyStyle(lotColumn);
        ValueConverter.ApplyStyle(serialColumn);
        ValueConverter.ApplyStyle(discountColumn);
        ValueConverter.ApplyStyle(extraColumn);
        ValueConverter.ApplyStyle(dueColumn);
        ValueConverter.ApplyStyle(effectiveColumn);
        // One HasAccess check at View level decides the gated controls: the eleven controls set in
        // both branches simply follow its result, so a user without the right loses the approve,
        // paste and export buttons, the action box and the other listed editors and labels.
        if (licenseChecker.HasAccess(StringTable.ains(1115434682), PermissionChecker.AccessLevel.View, false)) {
            firstAmountLabel.Visible = true;
            approveButton.Visible = true;
            firstAmountEdit.Visible = true;
            pasteButton.Visible = true;
            saveAdvanceButton.Visible = true;
            totalLabel.Visible = true;
            discountPercent.Visible = true;
            adjustmentAmount.Visible = true;
            exportButton.Visible = true;
            reasonHintLabel.Visible = true;
            actionBox.Visible = true;
        } else {
            firstAmountLabel.Visible = false;
            approveButton.Visible = false;
            firstAmountEdit.Visible = false;
            pasteButton.Visible = false;
            saveAdvanceButton.Visible = false;
            totalLabel.Visible = false;
            discountPercent.Visible = false;
            adjustmentAmount.Visible = false;
            exportButton.Visible = false;
            reasonHintLabel.Visible = false;
            actionBox.Visible = false;
            // The last five controls in this branch are hidden without permission, but the granted
            // branch does not set them. With permission, noteLabel, noteEdit, noteButton,
            // creditStatus and cancelNoteButton keep whatever visibility they already had.
            noteLabel.Visible = false;
            noteEdit.Visible = false;
            noteButton.Visible = false;
            creditStatus.Visible = false;
            cancelNoteButton.Visible = false;
        }
        // Called last, after every visibility change made during this load.
        UpdateShortageLabel();
    }
    /// <summary>
    /// Replaces primaryTable with an empty table of 35 columns: 16 decimal, one DateTime, and 18
    /// added with no type, which DataTable makes string columns. Rows held before a rebuild are not
    /// carried over, and primaryRowIndex restarts at 0.
    /// </summary>
    private void BuildPrimaryTable()
    {
        primaryTable = null;
        primaryTable = new DataTable(StringTable.ains(1114638785));
        primaryTable.Columns.Add(StringTable.ains(1114679833));
        primaryTable.Columns.Add(StringTable.ains(1114638846));
        primaryTable.Columns.Add(StringTable.ains(1114769599));
        primaryTable.Columns.Add(StringTable.ains(1114682231));
        primaryTable.Columns.Add(StringTable.ains(1114698683));
        primaryTable.Columns.Add(StringTable.ains(1114663675));
        primaryTable.Columns.Add(StringTable.ains(1114645252));
        primaryTable.Columns.Add(StringTable.ains(1114663320));
        primaryTable.Columns.Add(StringTable.ains(1114676363));
        primaryTable.Columns.Add(StringTable.ains(1115415788));
        // The typeof argument fixes the column type, so a DataRow converts values stored here to
        // decimal and throws when a value cannot be converted.
        primaryTable.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1115434656), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114663655));
        primaryTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1115372050));
        primaryTable.Columns.Add(StringTable.ains(1114769580));
        primaryTable.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1114769751));
        primaryTable.Columns.Add(StringTable.ains(1114769789));
        primaryTable.Columns.Add(StringTable.ains(1114772287));
        primaryTable.Columns.Add(StringTable.ains(1115387144), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        // The only DateTime column in this table.
        primaryTable.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
        primaryTable.Columns.Add(StringTable.ains(1114771203));
        primaryTable.Columns.Add(StringTable.ains(1114887174));
        primaryTable.Columns.Add(StringTable.ains(1115372079), typeof(decimal));
        primaryTable.Columns.Add(StringTable.ains(1115434836), typeof(decimal));
        primaryRowIndex = 0;
    }
    /// <summary>
    /// Replaces entryRowsTable with an empty seven-column table whose last column is decimal. Apart
    /// from the sixth column, it uses the same StringTable keys in the same order as lineTable,
    /// which lacks only that column.
    /// </summary>
    private void BuildDetailTable()
    {
        entryRowsTable = null;
        entryRowsTable = new DataTable(StringTable.ains(1114796805));
        entryRowsTable.Columns.Add(StringTable.ains(1114679833));
        entryRowsTable.Columns.Add(StringTable.ains(1115393228));
        entryRowsTable.Columns.Add(StringTable.ains(1114638846));
        entryRowsTable.Columns.Add(StringTable.ains(1114663675));
        entryRowsTable.Columns.Add(StringTable.ains(1115342924));
        entryRowsTable.Columns.Add(StringTable.ains(1115378765));
        entryRowsTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }
    /// <summary>
    /// Builds lineTable with six columns, matching entryRowsTable's layout without its sixth
    /// column; both tables take their name from the same StringTable key.
    /// </summary>
    private void BuildLineTable()
    {
        lineTable = null;
        lineTable = new DataTable(StringTable.ains(1114796805));
        lineTable.Columns.Add(StringTable.ains(1114679833));
        lineTable.Columns.Add(StringTable.ains(1115393228));
        lineTable.Columns.Add(StringTable.ains(1114638846));
        lineTable.Columns.Add(StringTable.ains(1114663675));
        lineTable.Columns.Add(StringTable.ains(1115342924));
        lineTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
    }
    /// <summary>
    /// Replaces gridTable with an empty 15-column table, four of them decimal; many of its column
    /// keys also appear among primaryTable's columns.
    /// </summary>
    private void BuildHistoryTable()
    {
        gridTable = null;
        gridTable = new DataTable(StringTable.ains(1115463161));
        gridTable.Columns.Add(StringTable.ains(1114679833));
        gridTable.Columns.Add(StringTable.ains(1115390203));
        gridTable.Columns.Add(StringTable.ains(1114769599));
        gridTable.Columns.Add(StringTable.ains(1114682231));
        gridTable.Columns.Add(StringTable.ains(1114638846));
        gridTable.Columns.Add(StringTable.ains(1114663675));
        gridTable.Columns.Add(StringTable.ains(1114773296));
        gridTable.Columns.Add(StringTable.ains(1114645252));
        gridTable.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        gridTable.Columns.Add(StringTable.ains(1114663655));
        gridTable.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        gridTable.Columns.Add(StringTable.ains(1115389417), typeof(decimal));
        gridTable.Columns.Add(StringTable.ains(1115463159));
        gridTable.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        gridTable.Columns.Add(StringTable.ains(1114700248));
    }
    /// <summary>
    /// Sets buttons, the save button's image and text, and the form caption from customerType.
    /// Edit and Amend differ only in refreshButton, which is disabled in Amend. Neither of them
    /// touches appendRowButton, printButton, removeButton or rejectButton, so those keep their
    /// previous state. An unknown mode falls to the default case and changes nothing.
    /// </summary>
    private void ApplyModeToControls()
    {
        switch (customerType) {
            case ValueConverter.EditMode.New:
                newButton.Enabled = false;
                editButton.Enabled = false;
                saveButton.Enabled = true;
                refreshButton.Enabled = true;
                appendRowButton.Enabled = false;
                printButton.Enabled = false;
                removeButton.Enabled = false;
                rejectButton.Enabled = false;
                saveButton.Enabled = true;
                noteButton.Enabled = true;
                printListButton.Enabled = true;
                // New and View show the refresh image on saveButton while Edit and Amend show the
                // delete image, and its Text switches between two StringTable keys along the same
                // split.
                saveButton.Image = iResLib.Properties.Resources.refresh_16;
                // The second argument is 1 with an empty number in New and View, and 2 with
                // documentNumber in Edit and Amend.
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115434819), StringTable.ains(1114643557), string.Empty);
                saveButton.Text = StringTable.ains(1114684971);
                // New turns editing off here; Edit and Amend do not call SetEditState in this
                // method, and HandleFormLoad's Edit branch calls SetEditState(false) before
                // loading.
                SetEditState(false);
                break;
            case ValueConverter.EditMode.Edit:
                newButton.Enabled = true;
                editButton.Enabled = true;
                saveButton.Enabled = true;
                refreshButton.Enabled = true;
                saveButton.Enabled = true;
                noteButton.Enabled = false;
                printListButton.Enabled = true;
                saveButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115434868), StringTable.ains(1114643557), documentNumber);
                saveButton.Text = StringTable.ains(1114676945);
                break;
            case ValueConverter.EditMode.Amend:
                newButton.Enabled = true;
                editButton.Enabled = true;
                saveButton.Enabled = true;
                refreshButton.Enabled = false;
                saveButton.Enabled = true;
                noteButton.Enabled = false;
                printListButton.Enabled = true;
                saveButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115434868), StringTable.ains(1114643557), documentNumber);
                saveButton.Text = StringTable.ains(1114676945);
                break;
            // View is the only mode that disables save and print together,
            // and the only one that calls ResetForm. In this mode the save button shows the same
            // refresh image and text as in New.
            case ValueConverter.EditMode.View:
                newButton.Enabled = true;
                editButton.Enabled = false;
                saveButton.Enabled = false;
                refreshButton.Enabled = false;
                appendRowButton.Enabled = false;
                printButton.Enabled = false;
                removeButton.Enabled = false;
                rejectButton.Enabled = false;
                saveButton.Enabled = false;
                noteButton.Enabled = false;
                printListButton.Enabled = false;
                saveButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115434819), StringTable.ains(1114643557), string.Empty);
                ResetForm();
                saveButton.Text = StringTable.ains(1114684971);
                SetEditState(true);
                // View is also the only mode that posts a status message, through
                // ValueConverter.ShowStatus.
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Shows the attachment controls only when FeeCalculator.AttachmentsEnabled is set; otherwise they are
    /// hidden. statusText holds the allocation number shown in statusLabel; it must not be null,
    /// because it is trimmed without a check.
    /// </summary>
    private void UpdateAttachmentButtons()
    {
        if (FeeCalculator.AttachmentsEnabled) {
            addAttachmentButton.Visible = true;
            statusLabel.Visible = true;
            // A number that is blank after trimming counts as no allocation. Any other value
            // disables adding another one, so at most one allocation is made through this button.
            if (!statusText.Trim().Equals(string.Empty)) {
                addAttachmentButton.Enabled = false;
                // Only when FeeCalculator.FeePeriodMode is 2 are the tax rate and tax amount editors locked
                // together with the attachment. They are unlocked again once the path is blank.
                // For other FeePeriodMode values their Enabled state is left as it was.
                if (FeeCalculator.FeePeriodMode == 2) {
                    ratePercentEdit.Enabled = false;
                    rateAmountEdit.Enabled = false;
                }
            } else {
                addAttachmentButton.Enabled = true;
                if (FeeCalculator.FeePeriodMode == 2) {
                    ratePercentEdit.Enabled = true;
                    rateAmountEdit.Enabled = true;
                }
            }
        } else {
            // With attachments turned off, only visibility changes: the Enabled states of the
            // button and the rate editors are left as they were.
            addAttachmentButton.Visible = false;
            statusLabel.Visible = false;
        }
    }
    /// <summary>
    /// The fields from here on have no initializer unless one is shown, so their strings start null
    /// rather than empty, numbers at zero and flags false. Only categoryCode, contactAddress,
    /// contactCode, groupCode and statusCode start as string.Empty, so the other strings need a
    /// null check before calls such as Trim.
    /// </summary>
    private string accountPosting;
    private int lineIdCounter;
    private decimal adca;
    private string headerNumber;
    private string itemDescription;
    private string firstName;
    private string itemBarcode;
    private string headerItemName;
    private string city;
    private string headerBatchCode;
    private string country;
    private string itemCost;
    private int itemPosition;
    private int loadedItemPosition;
    private string lineFilterText;
    private decimal commissionRate;
    private decimal lineBaseAmount;
    private bool isActive;
    private string itemSerial;
    private string comment;
    private string headerBarcode;
    private string batchNumber;
    private string barcodeText;
    private decimal lineQuantityTotal;
    private decimal confirmedQuantityTotal;
    private int maxPaidAmount;
    private int expectedPaidOffset;
    private int shortageWarningValue;
    private string advanceAccount;
    private string agentBranchId;
    private string areaCode;
    private string bankAccount;
    private string calcMode;
    private string cashAccount;
    private string categoryCode = string.Empty;
    private string chargeAccount;
    private decimal chargeAmount;
    private string chargeCode;
    private int chargeIsPercent;
    private int chargeMode;
    private string chargeOffsetAccount;
    private bool checkCostPending;
    private string classCode;
    private decimal closingBalance;
    private string codeGenerator;
    private string collectorId;
    private string colorId;
    private string contactAddress = string.Empty;
    private string contactCode = string.Empty;
    private string costAccount;
    private string creditAccount;
    private decimal creditAmount;
    private string creditNote;
    private decimal currentBalance;
    private string currentLocation;
    private string debitAccount;
    private string debitNote;
    private string defaultVendorName;
    private string departmentName;
    private string depositAccount;
    private string discountAccount;
    private decimal discountBase;
    private string discountCode;
    private int discountIsPercent;
    private int discountMode;
    private decimal downPayment;
    /// <summary>
    /// Distinct from customerType, which every mode switch in this file reads; with no initializer
    /// it holds the enum's zero value.
    /// </summary>
    private ValueConverter.EditMode editMode;
    private string extraCode1;
    private string extraCode2;
    private string extraCode3;
    private decimal extraValue1;
    private decimal extraValue2;
    private decimal extraValue3;
    private string feeCode;
    private int feeMode;
    private string groupCode = string.Empty;
    private string insuranceId;
    private string insuranceOther;
    private bool isModified;
    private bool isNewRow;
    private bool isReady;
    private string itemAttribute1;
    private string itemAttribute2;
    private string itemAttribute3;
    private string itemTable;
    private string journalMemo;
    private string journalReference;
    private decimal lastDiscount1;
    private decimal lastDiscount2;
    private decimal lastDiscount3;
    private decimal lastDiscount4;
    private decimal lastPrice;
    private int lastRowNumber;
    private string lastUnit;
    private string lotDescription;
    private string lotReference;
    private string memberCode;
    private decimal openingBalance;
    private decimal originalChange;
    private string originalContactAddress;
    private string originalContactCode;
    private string originalContactName;
    private string originalContactPhone;
    private string originalCreditStatus;
    private string originalCustomer;
    /// <summary>
    /// With no initializer it starts at DateTime.MinValue, not at the current time.
    /// </summary>
    private System.DateTime originalDate;
    private decimal originalDiscountPercent;
    private decimal originalPaid;
    private string partyAddress;
    private string partyCity;
    private string partyCode;
    private string partyGroup;
    private string partyKind;
    private string partyPhone;
    private string payableAccount;
    private bool paymentLookupReady;
    private string paymentType;
    private decimal pendingAmount;
    private decimal pendingTotal;
    private string permissionFlags;
    private decimal pointsAmount;
    private decimal previousAmount1;
    private decimal previousAmount2;
    private decimal previousAmount3;
    private decimal previousAmount4;
    private decimal previousPaidAmount;
    private decimal previousPrice;
    private string previousUnit;
    private string primaryTitle;
    private string projectName;
    private string rateEditor;
    private string receivableAccount;
    private string referenceCode;
    private bool referenceLocked;
    private string remarks;
    private string roundingKey;
    private string roundingValue;
    private int rowCounter;
    private string salesAccount;
    private string salesType;
    private string salesmanCode;
    private string salesmanName;
    private string secondCode;
    private string secondaryTitle;
    private string selectedCode;
    private decimal selectedRate;
    /// <summary>
    /// Starts at 0, unlike selectedRow and selectedColumn near the top, which start at -1.
    /// </summary>
    private int selectedRowIndex;
    private decimal serviceAmount;
    private string shippingName;
    private string statusCode = string.Empty;
    /// <summary>
    /// Separate from the subtotal field near the top; the two names differ only in case, and C#
    /// treats them as different fields.
    /// </summary>
    private decimal subTotal;
    private string supplierId;
    private string taxAccount;
    private int taxMode;
    private string taxOffsetAccount;
    private string taxPayableAccount;
    /// <summary>
    /// A separate field from taxAmount and taxBase declared near the top; assigning one does not
    /// change the others.
    /// </summary>
    private decimal taxTotal;
    private string thirdCode;
    private string typeCode;
    private string voucherAccount;
    private decimal voucherAmount;
}
