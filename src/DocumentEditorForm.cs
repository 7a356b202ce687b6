/*
 * A DevExpress form for creating or editing one sales document, with a grid of line items and
 * header and total editors. Each constructor sets accessLevel (Insert or Update), creates the data
 * and permission helpers from ConfigValues.Session, and calls ConfigureButtons. Loading runs
 * through OnFormLoad. It calls ResetForm, which rebuilds the in-memory DataTables, refills the
 * combos, zeroes every amount and rebinds the grid. It then fills either a default reference for a
 * new document or the stored record for an existing one. ApplyReadOnly and UpdateNewItemRow then
 * adjust which controls can be edited, from permissions, the user's license role and whether
 * descriptionEdit is empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using Newtonsoft.Json;
using iResLib;
using Npgsql;
using System.Windows.Forms.VisualStyles;


public sealed partial class DocumentEditorForm : DevExpress.XtraEditors.XtraForm
{
    LineItem entryRecord = new LineItem();
    private QueryRunner dataGateway;
    private AppDataService allocator;
    private JournalWriter3 ledgerWriter;
    private CacheEntryStore settingsProvider;
    private PriceCalculator3 amountCalculator;
    private ReportService balanceUpdater;
    private ItemLookup2 imagePreviewer;

    /// <summary>
    /// Used as the name of both changesTable and logTable, and passed as the second argument to
    /// allocator.SaveHistory in ResetForm.
    /// </summary>
    private string finalizeKey = "iPosOnLine Tran";
    private string prepareKey = "quanoNia";
    /// <summary>
    /// Becomes the DataTable name of entryTable, the table bound to entryGrid.
    /// </summary>
    private string connectionKey = "A_SALE_MT";
    private string categoryCode = String.Empty;
    private string accountCode = "TranDate";
    /// <summary>
    /// entryTable is the grid's data source; it and the four tables below are replaced with new,
    /// empty instances on every ResetForm.
    /// </summary>
    private DataTable entryTable;
    private DataTable changesTable;
    private DataTable logTable;
    private DataTable allocationTable;
    private DataTable summaryTable;
    /// <summary>
    /// Reset to 0 each time BuildItemsTable creates a new entryTable.
    /// </summary>
    private int maxSequence = 0;
    private int postingSequence = 0;
    private bool gridLoaded, newRowPending, reportChanged;

    private decimal lastAmount;
    private string documentId = String.Empty;
    private string defaultCode = String.Empty;
    private string customerName = String.Empty;
    /// <summary>
    /// Starts at the construction time, then is overwritten in ResetForm with dateEdit's value once
    /// the date has been set.
    /// </summary>
    private DateTime documentDate = DateTime.Now;
    private string branch = "2000-01-01";
    /// <summary>
    /// These eight strings are read in ResetForm from a new JournalWriter3 by key, so they are
    /// reloaded on every reset.
    /// </summary>
    private string dateFilter = String.Empty;
    private string fromFilter = String.Empty;
    private string memoThree = String.Empty;
    private string departmentFilter = String.Empty;
    private string memoFive = String.Empty;
    private string memoSix = String.Empty;
    private string sortOrder = String.Empty;
    private string approverName = String.Empty;

    private PermissionChecker featureGate;
    /// <summary>
    /// Set by the constructors (Insert or Update) and forced to Update by LoadWithStatus.
    /// ConfigureButtons, OnFormLoad, ResetForm and allocator.FillByMode all branch on it.
    /// </summary>
    private ValueConverter.EditMode accessLevel;
    private ValueConverter.ViewMode formStatus;
    /// <summary>
    /// isLoaded is set only by Reload and ReloadAll here, and it stops ResetForm from calling
    /// SaveHistory. isReadOnly is filled as the out argument of allocator.FillByMode. showGrid
    /// starts true and is cleared by ReloadAll.
    /// </summary>
    private bool refreshPending, auditSuppressed, isAdjustment, showGrid = true, isLoaded, pendingFlag, isReadOnly;

    private decimal totalTax = 0;
    private decimal runningTotal = 0;
    private decimal defaultPrice = 0;
    /// <summary>
    /// ResetForm sets pricingMode back to this same "tiRow" value, and paymentMode below back to
    /// "siKey".
    /// </summary>
    string pricingMode = "tiRow";
    private decimal totalAmount = 0;
    string lastSearch = String.Empty;
    string paymentMode = "siKey";
    private string currencyCode = String.Empty;
    public string licenseToken = String.Empty;

    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.PanelControl topPanel;
    private System.Windows.Forms.Panel contentPanel;
    private DevExpress.XtraEditors.SimpleButton primaryButton;
    private DevExpress.XtraEditors.SimpleButton exportButton;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    private DevExpress.XtraGrid.GridControl entryGrid;
    private DevExpress.XtraGrid.Views.Grid.GridView entryView;
    private DevExpress.XtraGrid.Views.Grid.GridView historyView;
    private DevExpress.XtraGrid.Views.Grid.GridView linesView;
    private DevExpress.XtraEditors.DateEdit dateEdit;
    private DevExpress.XtraEditors.TextEdit referenceEdit;
    private DevExpress.XtraEditors.ComboBoxEdit typeCombo;
    private DevExpress.XtraEditors.TextEdit codeEdit2;
    private DevExpress.XtraEditors.TextEdit typeEdit;
    private DevExpress.XtraEditors.TextEdit maxEdit;
    private DevExpress.XtraEditors.TextEdit baseAmountEdit;
    private DevExpress.XtraEditors.TextEdit discountEdit;
    private DevExpress.XtraEditors.TextEdit discountEdit2;
    private DevExpress.XtraEditors.TextEdit roundingEdit;
    private DevExpress.XtraEditors.TextEdit grossTotalEdit;
    private DevExpress.XtraEditors.LabelControl dateLabel;
    private DevExpress.XtraEditors.LabelControl codeLabel;
    private DevExpress.XtraEditors.LabelControl typeLabel;
    private DevExpress.XtraEditors.LabelControl totalLabel;
    private DevExpress.XtraGrid.Columns.GridColumn idColumn;
    private DevExpress.XtraGrid.Columns.GridColumn amountColumn;
    private DevExpress.XtraGrid.Columns.GridColumn unitColumn;
    private DevExpress.XtraGrid.Columns.GridColumn selectColumn;
    private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn quantityColumn;
    private DevExpress.XtraGrid.Columns.GridColumn priceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn anchorColumn;
    private DevExpress.XtraEditors.SimpleButton saveButton;
    private DevExpress.XtraEditors.SimpleButton editItemButton;
    private DevExpress.XtraEditors.SimpleButton deleteItemButton;
    private DevExpress.XtraEditors.SimpleButton saveLineButton;
    private DevExpress.XtraGrid.Columns.GridColumn lineNumberColumn;
    private DevExpress.XtraGrid.Columns.GridColumn lineCodeColumn;
    private System.Windows.Forms.Timer refreshTimer;
    private DevExpress.XtraEditors.PictureEdit picture;
    private DevExpress.XtraEditors.TextEdit amountEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit priceRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit taxRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit discountRepository;
    private DevExpress.XtraEditors.LabelControl noteLabel;
    private DevExpress.XtraEditors.TextEdit advanceEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit noteRepository;
    private DevExpress.XtraEditors.TextEdit codeEdit;
    private DevExpress.XtraEditors.SimpleButton actionButton;
    private DevExpress.XtraGrid.Columns.GridColumn unitCostColumn;
    private DevExpress.XtraEditors.LookUpEdit accountLookUp;
    private DevExpress.XtraGrid.Columns.GridColumn supplierColumn;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel footerPanel;
    private System.Windows.Forms.Panel summaryPanel;
    private System.Windows.Forms.Panel auditPanel;
    private DevExpress.XtraEditors.LabelControl captionLabel;
    private System.Windows.Forms.Panel detailPanel;
    private DevExpress.XtraEditors.LabelControl warehouseLabel;
    private DevExpress.XtraEditors.LabelControl locationLabel;
    private DevExpress.XtraEditors.LabelControl batchLabel;
    private DevExpress.XtraEditors.LabelControl expiryLabel;
    private DevExpress.XtraEditors.LabelControl serialLabel;
    private DevExpress.XtraEditors.LabelControl ownerLabel;
    private DevExpress.XtraEditors.LabelControl statusLabel;
    private DevExpress.XtraEditors.LabelControl remarkLabel;
    private DevExpress.XtraGrid.Columns.GridColumn detailColumn;
    private DevExpress.XtraEditors.TextEdit descriptionText;
    private DevExpress.XtraEditors.TextEdit paidEdit;
    private DevExpress.XtraEditors.TextEdit changeEdit;
    private DevExpress.XtraEditors.LabelControl batchLabelText;
    private DevExpress.XtraEditors.LabelControl expiryLabelText;
    private DevExpress.XtraEditors.SimpleButton moveUpButton;
    private DevExpress.XtraEditors.SimpleButton moveDownButton;
    private DevExpress.XtraEditors.SimpleButton sortButton;
    private DevExpress.XtraEditors.SimpleButton copyButton;
    private DevExpress.XtraEditors.SimpleButton reopenButton;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit qtyRepository;
    private DevExpress.XtraEditors.LabelControl routeLabel;
    private DevExpress.XtraEditors.ComboBoxEdit accountEdit;
    private DevExpress.XtraEditors.SimpleButton toggleButton;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit weightRepository;
    private DevExpress.XtraEditors.Repository.RepositoryItemComboBox lookupCombo;
    private DevExpress.XtraEditors.SimpleButton exitButton;
    private DevExpress.XtraGrid.Columns.GridColumn checkColumn;
    private DevExpress.XtraEditors.TextEdit totalTaxEdit;
    private DevExpress.XtraEditors.LabelControl commentLabel;
    private DevExpress.XtraEditors.MemoEdit commentMemo;
    private DevExpress.XtraEditors.SimpleButton approveButton;
    private DevExpress.XtraEditors.SimpleButton rejectButton;
    private DevExpress.XtraEditors.LabelControl approverLabel;
    private DevExpress.XtraEditors.TextEdit descriptionEdit;
    private DevExpress.XtraGrid.Columns.GridColumn createdColumn;
    private DevExpress.XtraGrid.Columns.GridColumn modifiedColumn;
    private DevExpress.XtraGrid.Columns.GridColumn approvedColumn;
    private DevExpress.XtraEditors.ComboBoxEdit directionEdit;
    private DevExpress.XtraEditors.LabelControl priorityLabel;
    private DevExpress.XtraGrid.Columns.GridColumn rowColumn;
    private DevExpress.XtraGrid.Columns.GridColumn remarkColumn;
    private DevExpress.XtraGrid.Columns.GridColumn vatColumn;
    private DevExpress.XtraGrid.Columns.GridColumn currencyColumn;
    private DevExpress.XtraGrid.Columns.GridColumn rateColumn;
    private DevExpress.XtraGrid.Columns.GridColumn baseColumn;
    private DevExpress.XtraGrid.Columns.GridColumn shippingColumn;
    private DevExpress.XtraGrid.Columns.GridColumn insuranceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn roundingColumn;
    private DevExpress.XtraEditors.SimpleButton cancelButton;
    private DevExpress.XtraEditors.LabelControl reasonLabel;
    private DevExpress.XtraEditors.TextEdit creditEdit;
    private DevExpress.XtraEditors.LabelControl balanceLabel;
    private DevExpress.XtraGrid.Columns.GridColumn extraColumn;
    private DevExpress.XtraEditors.CheckEdit enableCheck;
    private DevExpress.XtraGrid.Columns.GridColumn sequenceColumn;
    private DevExpress.XtraGrid.Columns.GridColumn batchColumn;
    private DevExpress.XtraGrid.Columns.GridColumn expiryColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit dateRepository;
    private DevExpress.XtraGrid.Columns.GridColumn issuedColumn;
    private DevExpress.XtraGrid.Columns.GridColumn dueColumn;

    /// <summary>
    /// Constructor for a new document. InitializeComponent has to run first because every later
    /// step touches controls. The helpers must exist before ConfigureButtons, because its Insert
    /// case calls ApplyReadOnly, which queries featureGate.
    /// </summary>
    public DocumentEditorForm(String category)
    {
        categoryCode = category;

        InitializeComponent();
        accessLevel = ValueConverter.EditMode.Insert;
        formStatus = ValueConverter.ViewMode.Create;
        
        dataGateway = new QueryRunner(ConfigValues.Session);
        featureGate = new PermissionChecker();
        amountCalculator = new PriceCalculator3(ConfigValues.Session);
        settingsProvider = new CacheEntryStore(category);
        allocator = new AppDataService(ConfigValues.Session);
        imagePreviewer = new ItemLookup2(ConfigValues.Session);
        ledgerWriter = new JournalWriter3();
        balanceUpdater = new ReportService();

        ConfigureButtons();
        // The Insert title is set with String.Empty, so clearing documentId after ConfigureButtons
        // does not affect the title.
        documentId = String.Empty;
    }
    /// <summary>
    /// Constructor for an existing document id. The Update branch of ConfigureButtons does not call
    /// ApplyReadOnly; OnFormLoad does that later, just before LoadRecord.
    /// </summary>
    public DocumentEditorForm(String id, String category)
    {
        categoryCode = category;
        InitializeComponent();
        accessLevel = ValueConverter.EditMode.Update;
        formStatus = ValueConverter.ViewMode.Modify;
        dataGateway = new QueryRunner(ConfigValues.Session);
        featureGate = new PermissionChecker();
        amountCalculator = new PriceCalculator3(ConfigValues.Session);
        settingsProvider = new CacheEntryStore(category);
        allocator = new AppDataService(ConfigValues.Session);
        imagePreviewer = new ItemLookup2(ConfigValues.Session);
        ledgerWriter = new JournalWriter3();
        balanceUpdater = new ReportService();

        // documentId is assigned before ConfigureButtons, whose Update case shows it in the title.
        documentId = id;
        ConfigureButtons();
    }

    /// <summary>
    /// Runs the load again with isLoaded set, so ResetForm skips allocator.SaveHistory. The null
    /// sender and event arguments are safe because OnFormLoad never reads them.
    /// </summary>
    public void Reload() { auditSuppressed = true; isLoaded = true; OnFormLoad(null, null); }

    /// <summary>
    /// Does the same as Reload but also sets isAdjustment and clears showGrid before reloading.
    /// Both flags stay in effect after the call.
    /// </summary>
    public void ReloadAll()
    {
        showGrid = false;
        auditSuppressed = true;
        isAdjustment = true;
        isLoaded = true;
        OnFormLoad(null, null);
    }
    /// <summary>
    /// Switches to Update mode and suppresses the audit flag, then saves through
    /// TrySaveRecord(false, ...). It returns that method's integer result and its message
    /// unchanged.
    /// </summary>
    public int LoadWithStatus(out String message)
    {
        message = String.Empty;
        accessLevel = ValueConverter.EditMode.Update;
        auditSuppressed = true;
        return TrySaveRecord(false, out message);
    }

    /// <summary>
    /// The order is ResetForm first, then filling by mode, then styling. ResetForm must rebuild and
    /// rebind the empty tables before LoadDefaultReference or LoadRecord puts data in them. Modes
    /// other than Insert and Update (Approve, ViewOnly) load no data here.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        ResetForm();
        
        if (accessLevel == ValueConverter.EditMode.Insert)
        {
            LoadDefaultReference();
        }
        else if (accessLevel == ValueConverter.EditMode.Update)
        {
            // Makes the editors writable, subject to permissions, before the existing record is
            // loaded into them.
            ApplyReadOnly(false);

            LoadRecord(documentId);
        }
        // When ForeignCurrencyEnabled is off, these four controls stay hidden after every load, because ResetForm
        // does not make them visible again.
        if (!AppSettings.ForeignCurrencyEnabled) { typeCombo.Visible = false; amountEdit.Visible = false; serialLabel.Visible = false; expiryLabel.Visible = false; }

        //調整附註欄位背景顏色
        commentMemo.BackColor = this.BackColor;
        // The memo gets the form's background colour and no border. This runs on every load, so a
        // reload restores the look.
        commentMemo.BorderStyle = BorderStyles.NoBorder;

        //控制外觀
        ValueConverter.ApplyButtonLook(topPanel); // 外框
        // Control styling is reapplied on every call, so Reload and ReloadAll restore the same
        // look after ResetForm.
        ValueConverter.ApplyButtonLook(deleteItemButton); ValueConverter.ApplyButtonLook(closeButton); ValueConverter.ApplyButtonLook(primaryButton); ValueConverter.ApplyButtonLook(editItemButton); ValueConverter.ApplyButtonLook(toggleButton); ValueConverter.ApplyButtonLook(exportButton);
        ValueConverter.ApplyEditorLook(entryView); // Detail view
        // Only the columns listed in these three lines get ValueConverter.ApplyStyle. The other
        // grid columns keep their designer style.
        ValueConverter.ApplyStyle(idColumn); ValueConverter.ApplyStyle(remarkColumn); ValueConverter.ApplyStyle(amountColumn); ValueConverter.ApplyStyle(unitColumn); ValueConverter.ApplyStyle(selectColumn); ValueConverter.ApplyStyle(vatColumn); ValueConverter.ApplyStyle(descriptionColumn);
        ValueConverter.ApplyStyle(modifiedColumn); ValueConverter.ApplyStyle(sequenceColumn); ValueConverter.ApplyStyle(approvedColumn); ValueConverter.ApplyStyle(quantityColumn); ValueConverter.ApplyStyle(priceColumn); ValueConverter.ApplyStyle(anchorColumn);
        ValueConverter.ApplyStyle(detailColumn); ValueConverter.ApplyStyle(batchColumn); ValueConverter.ApplyStyle(expiryColumn);

    }

    /// <summary>
    /// Builds a new items table. Columns added without a type default to string in System.Data, so
    /// Rid, Code, SaleAmount and the others hold text, while Qty, prices, discounts and taxes are
    /// decimal and LastChangeDate is DateTime. Because a new instance replaces the old one, the
    /// grid shows an empty list until rows are added.
    /// </summary>
    private void BuildItemsTable()
    {
        entryTable = null;
        entryTable = new DataTable(this.connectionKey);
        entryTable.Columns.Add("Rid");
        entryTable.Columns.Add("UnitId");
        entryTable.Columns.Add("Barcode");
        entryTable.Columns.Add("Code");
        entryTable.Columns.Add("UnitName");
        entryTable.Columns.Add("Name");
        entryTable.Columns.Add("QtyPack");
        entryTable.Columns.Add("Qty", typeof(decimal));
        entryTable.Columns.Add("PayCost", typeof(decimal));
        entryTable.Columns.Add("SalePrice", typeof(decimal));
        entryTable.Columns.Add("SaleAmount");
        entryTable.Columns.Add("Discount", typeof(decimal));
        entryTable.Columns.Add("TaxAmount", typeof(decimal));
        entryTable.Columns.Add("DiscountAmount", typeof(decimal));
        entryTable.Columns.Add("OriDiscountTax", typeof(decimal));
        entryTable.Columns.Add("StockPrice");
        entryTable.Columns.Add("StockMemo");
        entryTable.Columns.Add("ItemMemo");
        entryTable.Columns.Add("Operator");
        entryTable.Columns.Add("OrderId");
        entryTable.Columns.Add("MarketPrice", typeof(decimal));
        entryTable.Columns.Add("CheckTime");
        entryTable.Columns.Add("OriQty", typeof(decimal));
        entryTable.Columns.Add("OriDiscountAmount");
        entryTable.Columns.Add("DiscountOther1", typeof(decimal));
        entryTable.Columns.Add("Disocunt1Memo", typeof(decimal));
        entryTable.Columns.Add("DiscountOther2", typeof(decimal));
        entryTable.Columns.Add("Disocunt2Memo", typeof(decimal));
        entryTable.Columns.Add("DiscountAkey", typeof(decimal));
        entryTable.Columns.Add("DiscountReason", typeof(decimal));
        entryTable.Columns.Add("LastChangeDate", typeof(DateTime));
        entryTable.Columns.Add("DataFrom");
        entryTable.Columns.Add("CloudPk");
        entryTable.Columns.Add("DiscountTax1", typeof(decimal));
        maxSequence = 0;
    }
    /// <summary>
    /// Builds the log table. Every column is untyped (string). It shares finalizeKey as its table
    /// name with changesTable.
    /// </summary>
    private void BuildLinesTable()
    {
        logTable = null;
        logTable = new DataTable(this.finalizeKey);
        logTable.Columns.Add("Rid");
        logTable.Columns.Add("ShopId");
        logTable.Columns.Add("ShopName");
        logTable.Columns.Add("UnitName");
        logTable.Columns.Add("Code");
        logTable.Columns.Add("Name");
        logTable.Columns.Add("UnitId");
        logTable.Columns.Add("Barcode");
        logTable.Columns.Add("CheckTime");
        logTable.Columns.Add("Qty");
    }
    /// <summary>
    /// Builds the history table with a subset of the log table's columns, also all strings and also
    /// named by finalizeKey.
    /// </summary>
    private void BuildHistoryTable()
    {
        changesTable = null;
        changesTable = new DataTable(this.finalizeKey);
        changesTable.Columns.Add("Rid");
        changesTable.Columns.Add("ShopName");
        changesTable.Columns.Add("CheckTime");
        changesTable.Columns.Add("Code");
        changesTable.Columns.Add("Name");
        changesTable.Columns.Add("Barcode");
        changesTable.Columns.Add("UnitName");
        changesTable.Columns.Add("Qty");
    }
    /// <summary>
    /// Per-sheet totals table: sheet type, date and id, with decimal Cost, SaleAmount and Gross.
    /// </summary>
    private void BuildTotalsTable()
    {
        allocationTable = null;
        allocationTable = new DataTable("A_ASHEETV");
        allocationTable.Columns.Add("ASheetType");
        allocationTable.Columns.Add("ASheetDate", typeof(DateTime));
        allocationTable.Columns.Add("ASheetId");
        allocationTable.Columns.Add("Cost", typeof(decimal));
        allocationTable.Columns.Add("SaleAmount", typeof(decimal));
        allocationTable.Columns.Add("Gross", typeof(decimal));
    }
    /// <summary>
    /// Has the same first five columns as allocationTable but no Gross column.
    /// </summary>
    private void BuildBalancesTable()
    {
        summaryTable = null;
        summaryTable = new DataTable("A_ASHET_SERVICE");
        summaryTable.Columns.Add("ASheetType");
        summaryTable.Columns.Add("ASheetDate", typeof(DateTime));
        summaryTable.Columns.Add("ASheetId");
        summaryTable.Columns.Add("Cost", typeof(decimal));
        summaryTable.Columns.Add("SaleAmount", typeof(decimal));
        
    }
    /// <summary>
    /// Sets the buttons, primary-button caption and image, and window title from accessLevel. A
    /// mode outside these four cases leaves every control as it is.
    /// </summary>
    private void ConfigureButtons()
    {
        switch (accessLevel)
        {
            // Insert mode: edit and delete are off, the title is built from form type 1 with no
            // id, and the header editors are made writable, subject to permissions.
            case ValueConverter.EditMode.Insert:
                //初始化所有Button
                deleteItemButton.Enabled = false;
                editItemButton.Enabled = false;
                primaryButton.Enabled = true;
                closeButton.Enabled = true;
                actionButton.Enabled = false;
                primaryButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, "FMain", "WPOS_MASTER", String.Empty);
                primaryButton.Text = "待 檢 查";
                ApplyReadOnly(false);
                break;
            // Update and Approve differ only in closeButton. Both title the form with documentId
            // and leave actionButton's state as it was.
            case ValueConverter.EditMode.Update:
                deleteItemButton.Enabled = true;
                editItemButton.Enabled = true;
                primaryButton.Enabled = true;
                closeButton.Enabled = true;
                primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, "FSaleScrAns", "WPOS_MASTER", documentId);
                primaryButton.Text = "刪除";
                break;
            case ValueConverter.EditMode.Approve:
                deleteItemButton.Enabled = true;
                editItemButton.Enabled = true;
                primaryButton.Enabled = true;
                closeButton.Enabled = false;
                primaryButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, "FSaleScrAns", "WPOS_MASTER", documentId);
                primaryButton.Text = "刪除";
                break;
            // ViewOnly fully resets the form, locks every editor with ApplyReadOnly(true) and
            // shows a status message. ResetForm needs allocator, ledgerWriter and
            // amountCalculator, which the constructors create before calling this.
            case ValueConverter.EditMode.ViewOnly:
                deleteItemButton.Enabled = true;
                editItemButton.Enabled = false;
                primaryButton.Enabled = false;
                closeButton.Enabled = false;
                actionButton.Enabled = false;
                primaryButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, "FMain", "WPOS_MASTER", String.Empty);
                ResetForm();
                primaryButton.Text = "待 檢 查";
                ApplyReadOnly(true);
                ValueConverter.ShowStatus(UiHelper.LocalizedText18);
                break;
        }

    }
    /// <summary>
    /// Returns the form to an empty document. It reloads settings, clears the header and amount
    /// editors, refills the combos, rebuilds all five DataTables, reapplies numeric formats and
    /// column visibility, and rebinds the grid to the new entryTable.
    /// </summary>
    private void ResetForm()
    {
        // SaveHistory is called on every reset unless Reload or ReloadAll has set isLoaded.
        if (!isLoaded)
        {
            allocator.SaveHistory(documentId, finalizeKey, false, String.Empty, String.Empty);
        }

        ledgerWriter = new JournalWriter3();

        dateFilter = ledgerWriter.FindIisValue("DateFilter");
        fromFilter = ledgerWriter.FindIisValue("FromFilter");
        memoThree = ledgerWriter.FindIisValue("MemoThree");
        departmentFilter = ledgerWriter.FindIisValue("DepartmentFilter");
        memoFive = ledgerWriter.FindIisValue("MemoFive");
        memoSix = ledgerWriter.FindIisValue("MemoSix");
        sortOrder = ledgerWriter.FindIisValue("SortOrder");
        approverName = ledgerWriter.FindIisValue("ApproverName");

        referenceEdit.Text = string.Empty;
        codeEdit.EditValue = AppSettings.OfficeCode;
        // The default date depends on whether dateEdit is already read-only. In OnFormLoad the
        // date lock comes from an earlier ApplyReadOnly call, for example the Insert constructor's
        // call, which locks it when the NoEditDate permission holds. An editable date gets the
        // local clock; a locked date gets amountCalculator.GetDatabaseTime().
        if (!dateEdit.Properties.ReadOnly)
        {
            dateEdit.EditValue = DateTime.Now;
        }
        else
        {
            dateEdit.EditValue = amountCalculator.GetDatabaseTime();
        }
        accountLookUp.EditValue = String.Empty;
        typeCombo.Text = String.Empty;
        descriptionEdit.EditValue = String.Empty;

        amountEdit.EditValue = 0m;
        baseAmountEdit.EditValue = 0m;
        roundingEdit.EditValue = 0m;
        maxEdit.EditValue = 0m;
        discountEdit2.EditValue = 0m;
        advanceEdit.EditValue = 0m;
        totalTaxEdit.EditValue = 0m;
        descriptionText.Text = String.Empty;

        // The grid is detached here and only bound to the new entryTable further down, after the
        // tables are rebuilt.
        entryGrid.DataSource = null;
        typeEdit.EditValue = PermissionChecker.ChildSettings;
        grossTotalEdit.EditValue = 0m;
        picture.Image = null;
        enableCheck.EditValue = false;
        accountLookUp.Enabled = true;
        saveButton.Enabled = true;
        enableCheck.Enabled = true;

        ValueConverter.ShowStatus(UiHelper.EmptyText);
        // Fills accountEdit according to the current accessLevel and sets isReadOnly as an out
        // value.
        allocator.FillByMode(accountEdit, accessLevel, out isReadOnly);
        allocator.FillCodeCombo(typeCombo);
        allocator.SetupLookUpFiltered(accountLookUp, "Account");
        allocator.FillStatusCombo(directionEdit);
        BuildItemsTable();
        BuildHistoryTable();
        BuildLinesTable();
        BuildTotalsTable();
        BuildBalancesTable();
        LoadLog(null);
        // Records the account text and date as defaults only after the combo fill and date
        // assignment above, so they reflect this reset's values.
        defaultCode = accountEdit.Text;
        documentDate = dateEdit.DateTime;
        customerName = String.Empty;

        lastAmount = 0;
        defaultPrice = 0;
        pricingMode = "tiRow";
        postingSequence = 0;
        // Visible only when ShowEntryPanel is set. This is set again on every reset.
        auditPanel.Visible = AppSettings.ShowEntryPanel;
        commentMemo.Text = String.Empty;
        discountEdit.EditValue = 0m;
        paidEdit.EditValue = 0m;
        changeEdit.EditValue = 0m;
        creditEdit.EditValue = 0m;
        // Number formats for the editors, repository items and columns are reapplied on each
        // reset. Each control gets the amount, rate, quantity or component format named by its
        // call.
        ValueConverter.FormatAmount(discountEdit, true);
        ValueConverter.FormatAmount(changeEdit, true);
        ValueConverter.FormatAmount(creditEdit, true);
        ValueConverter.FormatAmount(paidEdit, true);
        ValueConverter.FormatRate(amountEdit);
        ValueConverter.ApplyEditorLook(baseAmountEdit);
        ValueConverter.FormatAmount(roundingEdit, true);
        ValueConverter.FormatAmountComponent(maxEdit);
        ValueConverter.FormatAmount(discountEdit2, true);
        ValueConverter.FormatAmount(totalTaxEdit, true);
        ValueConverter.FormatAmount(grossTotalEdit, true);
        ValueConverter.FormatAmount(advanceEdit, true);
        ValueConverter.ApplyEditorLook(noteRepository);
        ValueConverter.FormatAmountComponent(taxRepository);
        ValueConverter.ApplyEditorLook(priceRepository);
        ValueConverter.FormatAmount(discountRepository);
        ValueConverter.FormatRate(qtyRepository);
        ValueConverter.FormatQuantity(selectColumn);
        ValueConverter.FormatQuantity(vatColumn);
        ValueConverter.FormatAmount(quantityColumn);
        ValueConverter.FormatAmountComponent(priceColumn);
        ValueConverter.FormatAmount(anchorColumn);
        ValueConverter.FormatRate(detailColumn);
        // The date editor gets the editor look only in Insert mode; every other mode gets the
        // button look.
        if (accessLevel == ValueConverter.EditMode.Insert)
        {
            ValueConverter.ApplyEditorLook(dateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(dateEdit);
        }
        //對應連結表單
        entryGrid.DataSource = entryTable;
        // amountColumn is the only grid column made editable here; quantityColumn, priceColumn and
        // detailColumn are locked at the end of this method.
        amountColumn.OptionsColumn.AllowEdit = true;
        paymentMode = "siKey";
        toggleButton.Visible = false;
        refreshPending = false;
        //成本開窗控制
        detailColumn.Visible = AppSettings.ShowEntryExtraColumn;
        // Optional columns follow AppSettings flags; batchColumn and expiryColumn share
        // ShowEntryColumnPair, so they are always both shown or both hidden.
        approvedColumn.Visible = AppSettings.ShowEntryColumn1;
        modifiedColumn.Visible = AppSettings.ShowEntryColumn2;
        sequenceColumn.Visible = AppSettings.ShowEntryColumn3;
        batchColumn.Visible = AppSettings.ShowEntryColumnPair;
        expiryColumn.Visible = AppSettings.ShowEntryColumnPair;

        // Runs after the column flags are set, passing null sender and arguments as a direct call
        // rather than an event.
        UpdateDetailVisibility(null, null);

        // These three columns are locked after every reset, whatever the mode. Anything that needs
        // them editable must enable them after ResetForm.
        quantityColumn.OptionsColumn.AllowEdit = false;
        priceColumn.OptionsColumn.AllowEdit = false;
        detailColumn.OptionsColumn.AllowEdit = false;
    }

    /// <summary>
    /// Sets the editors' read-only state from readOnly, then applies permission and role overrides.
    /// When a NoEdit permission holds, reference and date stay read-only even for readOnly=false.
    /// baseAmountEdit, maxEdit, paidEdit and descriptionEdit are always read-only, whatever the
    /// argument.
    /// </summary>
    private void ApplyReadOnly(bool readOnly)
    {
        //權限控制GridView

        //Master
        if (featureGate.HasAccess("SaleMaster", PermissionChecker.AccessLevel.NoEditReference, true)) { referenceEdit.Properties.ReadOnly = true; }
        else { referenceEdit.Properties.ReadOnly = readOnly; }
        // NoEditDate decides the lock ResetForm later checks when it chooses between local time
        // and database time.
        if (featureGate.HasAccess("SaleMaster", PermissionChecker.AccessLevel.NoEditDate, true)) { dateEdit.Properties.ReadOnly = true; }
        else { dateEdit.Properties.ReadOnly = readOnly; }
        accountLookUp.Properties.ReadOnly = readOnly;
        typeCombo.Properties.ReadOnly = readOnly;
        amountEdit.Properties.ReadOnly = readOnly;
        saveButton.Enabled = !readOnly;
        enableCheck.Properties.ReadOnly = readOnly;
        directionEdit.Properties.ReadOnly = readOnly;
        accountEdit.Properties.ReadOnly = readOnly;
        grossTotalEdit.Properties.ReadOnly = readOnly;
        baseAmountEdit.Properties.ReadOnly = true;
        baseAmountEdit.Enabled = false;
        roundingEdit.Properties.ReadOnly = readOnly;
        maxEdit.Properties.ReadOnly = true;
        discountEdit2.Properties.ReadOnly = readOnly;
        discountEdit.Properties.ReadOnly = readOnly;
        advanceEdit.Properties.ReadOnly = readOnly;
        descriptionText.Properties.ReadOnly = readOnly;
        changeEdit.Properties.ReadOnly = readOnly;
        creditEdit.Properties.ReadOnly = readOnly;
        paidEdit.Properties.ReadOnly = true;
        saveLineButton.Enabled = !readOnly;
        descriptionEdit.Properties.ReadOnly = true;
        rejectButton.Enabled = !readOnly;

        // Without SaleAdjust access the six adjustment buttons are disabled; otherwise they follow
        // readOnly.
        if (featureGate.HasAccess("SaleAdjust", PermissionChecker.AccessLevel.NoAccess, false))
        {
            moveDownButton.Enabled = false; copyButton.Enabled = false; moveUpButton.Enabled = false; reopenButton.Enabled = false; cancelButton.Enabled = false; sortButton.Enabled = false;
        }
        else
        {
            moveDownButton.Enabled = !readOnly; copyButton.Enabled = !readOnly; moveUpButton.Enabled = !readOnly; reopenButton.Enabled = !readOnly; cancelButton.Enabled = !readOnly; sortButton.Enabled = !readOnly;
        }
        // Cashier and Guest roles override the block above. Five adjustment buttons are hidden and
        // disabled, reopenButton is enabled and shown even when readOnly is true, and creditEdit
        // is disabled. Nothing in this method turns these back on.
        if ((AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Cashier) || (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Guest))
        {
            moveDownButton.Enabled = false; copyButton.Enabled = false; moveUpButton.Enabled = false; reopenButton.Enabled = true; cancelButton.Enabled = false; sortButton.Enabled = false;
            moveDownButton.Visible = false; copyButton.Visible = false; moveUpButton.Visible = false; reopenButton.Visible = true; cancelButton.Visible = false; sortButton.Visible = false;
            creditEdit.Enabled = false;
        }

        // Disabling entryGrid blocks every kind of grid interaction, not only editing of single
        // columns.
        toggleButton.Enabled = !readOnly;
        exitButton.Enabled = !readOnly;
        entryGrid.Enabled = !readOnly;

    }
    /// <summary>
    /// Picks between two states from descriptionEdit's trimmed text, so an empty or whitespace-only
    /// value (for example "  ") counts as empty. When it is empty, users can add rows at the
    /// bottom, the header can be edited and reject is active. When it has text, the new-item row is
    /// removed, the header and amountColumn are locked and only approve is active.
    /// </summary>
    private void UpdateNewItemRow()
    {
        if (descriptionEdit.Text.Trim().Equals(string.Empty))
        {
            //檢視模式、新增單號階段可以改銷售基本資料
            entryView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            rejectButton.Enabled = true;
            approveButton.Enabled = false;
            accountLookUp.Enabled = true;
            saveButton.Enabled = true;
            enableCheck.Enabled = true;
            amountColumn.OptionsColumn.AllowEdit = true;
            amountColumn.OptionsColumn.AllowFocus = true;
        }
        else
        {
            entryView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            rejectButton.Enabled = false;
            approveButton.Enabled = true;
            accountLookUp.Enabled = false;
            saveButton.Enabled = false;
            enableCheck.Enabled = false;
            amountColumn.OptionsColumn.AllowEdit = false;
            amountColumn.OptionsColumn.AllowFocus = false;
        }
    }

    private string customerGroup;
    private bool linesRepriced;
}
