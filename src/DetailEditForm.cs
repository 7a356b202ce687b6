/*
 * Hosts the add and edit screen for one document of the type given to the constructor, with a line
 * grid bound to a DataTable and two companion tables. Each constructor sets editMode (ADD with no
 * document number, EDIT with one), creates the data services and then calls ApplyModeButtons to
 * set the buttons and the title. ApplyModeState has an event handler's shape. It either resets the
 * screen through ReloadRecord and ClearText, or locks the fields and loads the voucher by
 * documentNo, and in both cases applies the shared styling afterwards. ReloadRecord clears the
 * header editors and running totals, replaces the three tables with new ones and rebinds the grid.
 * RefreshData2 and RefreshDataWithStatus set their flags first, then rerun that setup or save
 * without messages.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;



public sealed partial class DetailEditForm : DevExpress.XtraEditors.XtraForm
{
    private QueryRunner dataAccess;
    private AppDataService comboLookup;
    /// <summary>
    /// rowLoader is created in each constructor, but every ReloadRecord replaces it with a new
    /// JournalWriter3 before reading the ten caption values from it.
    /// </summary>
    private JournalWriter3 rowLoader;
    private CacheEntryStore recordCache;
    private PriceCalculator3 amountCalculator;
    private ReportService reportService;
    private ItemLookup2 documentWriter;
    /// <summary>
    /// itemRows is the line table shown in gridControl. CreateMainTable replaces the object, so the
    /// grid must be rebound afterwards, as ReloadRecord does.
    /// </summary>
    private DataTable itemRows;
    /// <summary>
    /// detailTable is built by CreateItemTable, and paymentTable is built by CreateDetailTable.
    /// </summary>
    private DataTable detailTable;
    private DataTable paymentTable;
    /// <summary>
    /// rowCount goes back to 0 each time CreateMainTable builds a new line table.
    /// </summary>
    private int rowCount;
    private int selectedIndex;
    private CacheEntryStore defaultCache;
    private DataSession refresher;
    private bool isDirty;
    private bool isLoading;
    private bool isAutoComplete;
    private decimal discountTotal;
    private bool isValid;
    private bool canEdit;
    private bool dataDirty;
    private decimal taxAmount;
    private decimal netAmount;
    /// <summary>
    /// ReloadRecord sets availableLimit, creditAmount, depositAmount, balanceAmount, nonCashTotal
    /// and discountTotal to 0. taxAmount, netAmount, previousTotal and previousTax are not reset
    /// there, so they keep their values across reloads.
    /// </summary>
    private decimal availableLimit;
    private decimal creditAmount;
    private decimal depositAmount;
    private decimal balanceAmount;
    private decimal nonCashTotal;
    private PermissionChecker catalog;
    private bool autoFill;
    /// <summary>
    /// Set to ADD or EDIT by the constructor used, and forced to EDIT by RefreshDataWithStatus.
    /// ApplyModeButtons also handles VIEW and REFRESH, and ReloadRecord and FillByMode read it, so
    /// a change must come before those calls.
    /// </summary>
    private ValueConverter.EditMode editMode;
    /// <summary>
    /// forceReload, skipStockCheck and skipHistory start false, and RefreshData2 sets all three to
    /// true. ReloadRecord reads skipHistory and skips its history write while it is true.
    /// </summary>
    private bool forceReload;
    private bool skipStockCheck;
    private bool skipHistory;
    private bool pendingSave;
    private bool pendingPrint;
    private bool pendingClose;
    private decimal previousTotal;
    private decimal previousTax;
    /// <summary>
    /// The control fields below are used by the methods in this class. They must exist before
    /// ApplyModeButtons runs, because it sets Enabled, Image and Text on several of the buttons.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PanelControl mainPanel;
    private DevExpress.XtraEditors.PanelControl buttonPanel;
    private SimpleButton confirmButton;
    private SimpleButton linkButton;
    private SimpleButton saveButton;
    private GridView detailGridView;
    private GridView itemGridView;
    private DateEdit dateEdit;
    private TextEdit numberEdit;
    private ComboBoxEdit locationComboBox;
    private TextEdit transferNoEdit;
    private TextEdit ownerEdit;
    private TextEdit amountEdit;
    private TextEdit quantityEdit;
    private TextEdit rateEdit;
    private TextEdit totalEdit;
    private TextEdit sumEdit;
    private TextEdit averageEdit;
    private LabelControl grossLabel;
    private LabelControl codeLabel;
    private LabelControl discountLabel;
    private LabelControl balanceLabel;
    private GridColumn codeColumn;
    private GridColumn packingColumn;
    private GridColumn colCode;
    private GridColumn codeColumn2;
    private GridColumn realAmountColumn;
    private GridColumn colBaseCost;
    private GridColumn colSurcharge;
    private GridColumn remarkColumn;
    private SimpleButton abortButton;
    private SimpleButton printButton;
    private SimpleButton deleteButton;
    private SimpleButton cancelButton;
    private GridColumn sortColumn;
    private GridColumn idColumn;
    private System.Windows.Forms.Timer clockTimer;
    private PictureEdit photoEdit;
    private TextEdit advanceEdit;
    private RepositoryItemTextEdit codeRepository;
    private RepositoryItemTextEdit nameRepository;
    private RepositoryItemTextEdit priceRepository;
    private TextEdit commentEdit;
    private LabelControl addressLabel;
    private TextEdit valueEdit;
    private GridColumn sourceColumn;
    private RepositoryItemTextEdit amountRepository;
    private TextEdit descriptionEdit;
    private SimpleButton copyButton;
    private GridColumn colUnit;
    private SimpleButton refreshButton;
    private LookUpEdit lookupEdit;
    private GridColumn customerColumn;
    private Panel headerPanel;
    private Panel footerPanel;
    private Panel topPanel;
    private Panel photoPanel;
    private LabelControl statusLabel;
    private Panel infoPanel;
    private LabelControl dueLabel;
    private LabelControl typeLabel;
    private LabelControl dateLabel;
    private LabelControl referenceLabel;
    private LabelControl contactLabel;
    private LabelControl captionLabel;
    private LabelControl vatLabel;
    private LabelControl balanceLabel2;
    private LabelControl statusLabel2;
    private GridColumn stampColumn;
    private TextEdit notesEdit;
    private SpinEdit daysSpinEdit;
    private DateEdit dueDateEdit;
    private LabelControl dueDateLabel;
    private TextEdit changeEdit;
    private TextEdit paidEdit;
    private LabelControl paidLabel;
    private LabelControl changeLabel;
    private TextEdit extraEdit;
    private SimpleButton addRowButton;
    private SimpleButton editRowButton;
    private SimpleButton deleteRowButton;
    private SimpleButton exportButton;
    private SimpleButton helpButton;
    private RepositoryItemTextEdit quantityRepository;
    private LabelControl paymentLabel;
    private ComboBoxEdit accountComboBox;
    private RepositoryItemComboBox paymentRepository;
    private RepositoryItemTextEdit remarkRepository;
    private SimpleButton calculateButton;
    private GridColumn unitColumn;
    private TextEdit adjustEdit;
    private LabelControl adjustLabel;
    private SimpleButton searchButton;
    private GridColumn adminColumn;
    private TextEdit otherTaxEdit;
    private LabelControl requesterLabel;
    private SimpleButton categorySixButton;
    private MemoEdit memoEdit;
    private SimpleButton clearButton;
    private LabelControl memoLabel;
    private GridColumn reportIdColumn;
    private GridColumn ptCountColumn;
    private ComboBoxEdit typeComboBox;
    private LabelControl noteLabel;
    private GridColumn strengthColumn;
    private SimpleButton removeButton;
    private LabelControl filterLabel;
    private TextEdit feeEdit;
    private LabelControl secondCopyLabel;
    private SimpleButton agentButton;
    private GridColumn colFreight;
    private GridColumn nonCoverColumn;
    private GridColumn batchColumn;
    private GridColumn realPartyColumn;
    private Panel bottomPanel;
    private XtraTabPage generalTab;
    private XtraTabPage historyTab;
    private LabelControl internalLabel;
    private SimpleButton addItemButton;
    private TextEdit countEdit;
    private RepositoryItemTextEdit valueRepository;
    private RepositoryItemTextEdit percentRepository;
    private RepositoryItemTextEdit unitRepository;
    private LabelControl overLabel;
    private TextEdit codeEdit;
    private SimpleButton generateButton;
    private GridColumn colInsurance;
    private GridColumn itemNameColumn;
    private RepositoryItemDateEdit dateRepository;
    private GridColumn colGrossValue;
    private GridColumn colNetValue;
    private SimpleButton importButton;
    private GridColumn noteColumn;
    private GridColumn statusColumn;
    private LineItem stateTracker = new LineItem();
    private string reportFilter = string.Empty;
    /// <summary>
    /// The key under which ReloadRecord saves documentNo to history, unless skipHistory is set.
    /// </summary>
    private string historyKey = StringTable.ains(1114951764);
    private string detailSql = StringTable.ains(1115372101);
    private string tertiaryConfigKey = StringTable.ains(1114679925);
    private string documentType = string.Empty;
    private string documentNo = string.Empty;
    private string selectedAccount = string.Empty;
    /// <summary>
    /// Starts at the construction time and is then overwritten by ReloadRecord with the date shown
    /// in dateEdit after the reset.
    /// </summary>
    private DateTime lastDate = DateTime.Now;
    /// <summary>
    /// captionOne to captionTen start empty, and each ReloadRecord fills them from
    /// rowLoader.FindIisValue with one StringTable key each.
    /// </summary>
    private string captionOne = string.Empty;
    private string captionTwo = string.Empty;
    private string captionThree = string.Empty;
    private string captionFour = string.Empty;
    private string captionFive = string.Empty;
    private string captionSix = string.Empty;
    private string captionSeven = string.Empty;
    private string captionEight = string.Empty;
    private string captionNine = string.Empty;
    private string captionTen = string.Empty;
    private bool autoSave = true;
    /// <summary>
    /// ReloadRecord replaces this with one of two StringTable values, picked by comparing
    /// AppSettings.aold with the key used for dateSource's default.
    /// </summary>
    private string paymentKind = StringTable.ains(1114675993);
    /// <summary>
    /// ReloadRecord puts this back to the same StringTable value it starts with.
    /// </summary>
    private string dateSource = StringTable.ains(1114669486);
    private string lastMessage = string.Empty;
    private string itemCode = string.Empty;
    private string defaultKey = StringTable.ains(1115017871);
    /// <summary>
    /// Starts true, and RefreshData2 sets it to false before rerunning the setup.
    /// </summary>
    private bool confirmSave = true;
    private string pendingCode = string.Empty;
    private string lastError = string.Empty;
    /// <summary>
    /// The only public field here, so callers can read or set it directly without a method.
    /// </summary>
    public string approvalNote = string.Empty;

    /// <summary>
    /// Opens the form for a new document. editMode is ADD, so ApplyModeButtons uses an empty
    /// document number in the title and disables delete, remove, copy and agent.
    /// </summary>
    public DetailEditForm(string documentType)
    {
        // Runs first in both constructors, because ApplyModeButtons later sets properties on
        // controls that must already exist.
        InitializeComponent();

        this.documentType = documentType;
        this.editMode = ValueConverter.EditMode.ADD;
        // QueryRunner, PriceCalculator3, AppDataService and ItemLookup2 all take
        // ConfigValues.Session, while PermissionChecker, JournalWriter3 and ReportService are
        // created without it.
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.catalog = new PermissionChecker();
        this.amountCalculator = new PriceCalculator3(ConfigValues.Session);

        this.defaultCache = new CacheEntryStore(defaultKey);
        // defaultCache is keyed by defaultKey and recordCache by the documentType passed in, so
        // the two stores take different keys.
        this.recordCache = new CacheEntryStore(this.documentType);
        this.comboLookup = new AppDataService(ConfigValues.Session);
        this.documentWriter = new ItemLookup2(ConfigValues.Session);
        this.rowLoader = new JournalWriter3();
        this.reportService = new ReportService();

        // Must come after editMode is set, because ApplyModeButtons switches on it to pick the
        // button states and the title.
        ApplyModeButtons();
        this.documentNo = string.Empty;
    }

    /// <summary>
    /// Opens an existing document for editing. It builds the same services as the ADD constructor,
    /// but sets editMode to EDIT and keeps documentNo for the title and for LoadVoucher.
    /// </summary>
    public DetailEditForm(string documentNo, string documentType)
    {
        InitializeComponent();

        this.documentType = documentType;
        this.editMode = ValueConverter.EditMode.EDIT;
        this.dataAccess = new QueryRunner(ConfigValues.Session);
        this.catalog = new PermissionChecker();
        this.amountCalculator = new PriceCalculator3(ConfigValues.Session);

        this.defaultCache = new CacheEntryStore(defaultKey);
        this.recordCache = new CacheEntryStore(this.documentType);
        this.comboLookup = new AppDataService(ConfigValues.Session);
        this.documentWriter = new ItemLookup2(ConfigValues.Session);
        this.rowLoader = new JournalWriter3();
        this.reportService = new ReportService();

        // In EDIT mode the caption takes documentNo, so it is assigned before ApplyModeButtons.
        this.documentNo = documentNo;
        ApplyModeButtons();
    }

    /// <summary>
    /// Reruns the whole mode setup with the reload flags on. In ADD mode skipHistory stops
    /// ReloadRecord from saving history. In EDIT mode the voucher is loaded again from documentNo.
    /// None of the flags set here is reset in this method, so they stay on for later calls.
    /// </summary>
    public void RefreshData2()
    {
        confirmSave = false;
        forceReload = true;
        skipStockCheck = true;
        skipHistory = true;
        // Called directly with null sender and args. ApplyModeState reads neither, so the nulls
        // change nothing.
        ApplyModeState(null, null);
    }
    /// <summary>
    /// Returns SaveDocument's int unchanged and passes its status text through the out parameter.
    /// </summary>
    public int RefreshDataWithStatus(out string status)
    {
        status = string.Empty;
        // The status overload always switches to EDIT before saving, whatever mode the form was
        // opened in, so the save goes through the edit path even for a form created in ADD mode.
        this.editMode = ValueConverter.EditMode.EDIT;
        // Set together with the EDIT switch, so the save runs with both in place.
        forceReload = true;
        // The document is saved without messages; the status text comes back through the out
        // parameter. It starts empty, so a caller sees an empty string unless the save sets it.
        return SaveDocument(false, out status);
    }

    /// <summary>
    /// Has the sender and EventArgs shape so it can be wired to a form event and also called
    /// directly, as RefreshData2 does. VIEW and REFRESH match neither branch and get only the
    /// visibility and styling steps.
    /// </summary>
    private void ApplyModeState(object sender, EventArgs e)
    {
        // In ADD mode ReloadRecord clears and rebuilds everything first, and ClearText runs only
        // after the tables and combos exist again.
        if (this.editMode == ValueConverter.EditMode.ADD)
        {
            ReloadRecord();
            ClearText();
        }
        else if (editMode == ValueConverter.EditMode.EDIT)
        {
            // Field states are set to false before LoadVoucher fills them from documentNo.
            ApplyFieldStates(false);
            LoadVoucher(documentNo);
        }
        // No branch makes these four controls visible again, so when foreign currency is enabled
        // they keep the visibility they already had.
        if (!AppSettings.ForeignCurrencyEnabled)
        {
            locationComboBox.Visible = false;
            advanceEdit.Visible = false;
            contactLabel.Visible = false;
            referenceLabel.Visible = false;
        }

        // Each call creates a new DataSession on memoLabel and replaces the one in refresher, so
        // RefreshData2 starts a fresh session every time it reruns this method.
        refresher = new DataSession(memoLabel);
        refresher.Begin();

        // Gives memoEdit the form's background color, so it reads like a label on the form.
        memoEdit.BackColor = this.BackColor;
        memoEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;

        ValueConverter.ApplyButtonLook(mainPanel);
        ValueConverter.ApplyButtonLook(deleteButton);
        ValueConverter.ApplyButtonLook(abortButton);
        ValueConverter.ApplyButtonLook(printButton);
        ValueConverter.ApplyButtonLook(removeButton);
        ValueConverter.ApplyButtonLook(saveButton);
        ValueConverter.ApplyButtonLook(agentButton);
        ValueConverter.ApplyEditorLook(detailGridView);

        // Each listed column gets the same ValueConverter.ApplyStyle call, on every ApplyModeState
        // run.
        ValueConverter.ApplyStyle(codeColumn);
        ValueConverter.ApplyStyle(packingColumn);
        ValueConverter.ApplyStyle(colCode);
        ValueConverter.ApplyStyle(sourceColumn);
        ValueConverter.ApplyStyle(codeColumn2);
        ValueConverter.ApplyStyle(colInsurance);
        ValueConverter.ApplyStyle(realAmountColumn);
        ValueConverter.ApplyStyle(reportIdColumn);
        ValueConverter.ApplyStyle(colFreight);
        ValueConverter.ApplyStyle(ptCountColumn);
        ValueConverter.ApplyStyle(colBaseCost);
        ValueConverter.ApplyStyle(colSurcharge);
        ValueConverter.ApplyStyle(nonCoverColumn);
        ValueConverter.ApplyStyle(batchColumn);
        ValueConverter.ApplyStyle(realPartyColumn);
        ValueConverter.ApplyStyle(remarkColumn);
        ValueConverter.ApplyStyle(stampColumn);
        ValueConverter.ApplyStyle(colGrossValue);
        ValueConverter.ApplyStyle(colNetValue);
    }

    /// <summary>
    /// Replaces paymentTable with a new named table that has no columns. Anything still holding the
    /// old reference keeps the old rows, because the old table is dropped, not cleared.
    /// </summary>
    private void CreateDetailTable()
    {
        paymentTable = null;
        paymentTable = new DataTable(StringTable.ains(1115470100));
    }
    /// <summary>
    /// Builds a new line table with 29 columns. Thirteen are decimal, one is DateTime and the other
    /// fifteen are untyped, which makes them string columns. A value that will not convert to a
    /// typed column's type raises an exception when it is put into a row.
    /// </summary>
    private void CreateMainTable()
    {
        itemRows = null;
        itemRows = new DataTable(StringTable.ains(1114638785));

        itemRows.Columns.Add(StringTable.ains(1114679833));
        itemRows.Columns.Add(StringTable.ains(1114638846));
        itemRows.Columns.Add(StringTable.ains(1114769599));
        itemRows.Columns.Add(StringTable.ains(1114682231));
        itemRows.Columns.Add(StringTable.ains(1114698683));
        itemRows.Columns.Add(StringTable.ains(1114663675));
        itemRows.Columns.Add(StringTable.ains(1114645252));
        itemRows.Columns.Add(StringTable.ains(1115372148), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1115372131), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114698715), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114663655));
        itemRows.Columns.Add(StringTable.ains(1114663786), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114760780), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114760946), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114760883), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114761076), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114637804), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114760759), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1115372050));
        itemRows.Columns.Add(StringTable.ains(1115372032));
        itemRows.Columns.Add(StringTable.ains(1114663320));
        itemRows.Columns.Add(StringTable.ains(1114676363));
        itemRows.Columns.Add(StringTable.ains(1115415788));
        itemRows.Columns.Add(StringTable.ains(1114833634), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1115372093), typeof(decimal));
        itemRows.Columns.Add(StringTable.ains(1114887458), typeof(DateTime));
        itemRows.Columns.Add(StringTable.ains(1114771203));
        itemRows.Columns.Add(StringTable.ains(1114887174));
        itemRows.Columns.Add(StringTable.ains(1115372079), typeof(decimal));
        // The counter goes back to zero together with the new table, so it never counts rows of a
        // table that has been dropped.
        rowCount = 0;
    }

    /// <summary>
    /// Builds detailTable, the linked sub rows of the lines. Every column is left untyped, so each one holds strings, unlike
    /// the decimal columns in the line table.
    /// </summary>
    private void CreateItemTable()
    {
        detailTable = null;
        detailTable = new DataTable(StringTable.ains(1114796805));
        // Six of the eight keys here are the same StringTable keys as line-table columns. Three of
        // those six are decimal in the line table, so values copied between the tables change
        // type.
        detailTable.Columns.Add(StringTable.ains(1114679833));
        detailTable.Columns.Add(StringTable.ains(1115393228));
        detailTable.Columns.Add(StringTable.ains(1114638846));
        detailTable.Columns.Add(StringTable.ains(1114663675));
        detailTable.Columns.Add(StringTable.ains(1115342924));
        detailTable.Columns.Add(StringTable.ains(1114663786));
        detailTable.Columns.Add(StringTable.ains(1114760780));
        detailTable.Columns.Add(StringTable.ains(1114760759));
    }
    /// <summary>
    /// Sets the button states, printButton's image and text, and the form title from editMode. The
    /// default case changes nothing, so an unlisted mode leaves the controls as they were.
    /// </summary>
    private void ApplyModeButtons()
    {
        switch (editMode)
        {
            default:
                break;
            case ValueConverter.EditMode.ADD:

                deleteButton.Enabled = false;
                removeButton.Enabled = false;
                printButton.Enabled = true;
                abortButton.Enabled = true;

                copyButton.Enabled = false;
                agentButton.Enabled = false;

                // printButton changes role with the mode: ADD and REFRESH give it the refresh
                // image and one text, while EDIT and VIEW give it the delete image and another
                // text.
                printButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115470086), StringTable.ains(1114692665), string.Empty);
                printButton.Text = StringTable.ains(1114684971);

                // ADD sets field states to false here, and REFRESH sets them to true after its
                // reload.
                ApplyFieldStates(false);

                break;
            // The EDIT and VIEW cases differ only in abortButton, which VIEW turns off. VIEW also
            // leaves copyButton as it was, the same as EDIT.
            case ValueConverter.EditMode.EDIT:

                deleteButton.Enabled = true;
                removeButton.Enabled = true;
                printButton.Enabled = true;
                abortButton.Enabled = true;

                agentButton.Enabled = true;
                printButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115470135), StringTable.ains(1114692665), documentNo);
                printButton.Text = StringTable.ains(1114676945);

                break;
            case ValueConverter.EditMode.VIEW:

                deleteButton.Enabled = true;
                removeButton.Enabled = true;
                printButton.Enabled = true;
                abortButton.Enabled = false;

                agentButton.Enabled = true;
                printButton.Image = iResLib.Properties.Resources.delete;
                ValueConverter.SetFormTitle(this, 2, StringTable.ains(1115470135), StringTable.ains(1114692665), documentNo);
                printButton.Text = StringTable.ains(1114676945);

                break;
            // The only case that reloads. It enables deleteButton, disables remove, print, abort,
            // copy and agent, and uses the same title as ADD.
            case ValueConverter.EditMode.REFRESH:
                deleteButton.Enabled = true;
                removeButton.Enabled = false;
                printButton.Enabled = false;
                abortButton.Enabled = false;

                copyButton.Enabled = false;
                agentButton.Enabled = false;
                printButton.Image = iResLib.Properties.Resources.refresh_16;
                ValueConverter.SetFormTitle(this, 1, StringTable.ains(1115470086), StringTable.ains(1114692665), string.Empty);
                // editMode is REFRESH during this call, so ReloadRecord takes the non-ADD branch
                // and gives dateEdit the button look rather than the editor look.
                ReloadRecord();

                printButton.Text = StringTable.ains(1114684971);

                ApplyFieldStates(true);
                break;
        }
    }

    /// <summary>
    /// Resets the screen to an empty document. It optionally records history, reads the captions,
    /// clears the editors and totals, sets up the labels for the document type, fills the combos,
    /// rebuilds the three tables and rebinds the grid, then applies formats and column visibility.
    /// </summary>
    private void ReloadRecord()
    {
        // Records the current documentNo under historyKey before the screen is cleared.
        // ReloadRecord does not change documentNo itself.
        if (!skipHistory)
        {
            comboLookup.SaveHistory(this.documentNo, historyKey, false, string.Empty, string.Empty);
        }

        OnIdle();

        // A new JournalWriter3 on each reload, so the ten captions come from a fresh instance and
        // not from the one made by the constructor.
        rowLoader = new JournalWriter3();

        captionOne = rowLoader.FindIisValue(StringTable.ains(1114687585));
        captionTwo = rowLoader.FindIisValue(StringTable.ains(1114687612));
        captionThree = rowLoader.FindIisValue(StringTable.ains(1114688417));
        captionFour = rowLoader.FindIisValue(StringTable.ains(1114687508));
        captionFive = rowLoader.FindIisValue(StringTable.ains(1114687531));
        captionSix = rowLoader.FindIisValue(StringTable.ains(1114687574));
        captionSeven = rowLoader.FindIisValue(StringTable.ains(1114690989));
        captionEight = rowLoader.FindIisValue(StringTable.ains(1114687545));
        captionNine = rowLoader.FindIisValue(StringTable.ains(1114688346));
        captionTen = rowLoader.FindIisValue(StringTable.ains(1114688362));

        numberEdit.Text = string.Empty;
        descriptionEdit.EditValue = AppSettings.OfficeCode;
        // An editable date starts at the local clock. A read-only date, which the user cannot
        // change, takes amountCalculator.GetDatabaseTime instead.
        if (!dateEdit.Properties.ReadOnly)
        {
            dateEdit.EditValue = DateTime.Now;
        }
        else
        {
            dateEdit.EditValue = amountCalculator.GetDatabaseTime();
        }
        commentEdit.EditValue = string.Empty;
        lookupEdit.EditValue = string.Empty;
        locationComboBox.Text = string.Empty;
        // The zeros are written as 0m so these editors hold decimal values, the same type the
        // amount formatting below works on.
        advanceEdit.EditValue = 0m;
        quantityEdit.EditValue = 0m;
        countEdit.EditValue = 0m;
        sumEdit.EditValue = 0m;
        amountEdit.EditValue = 0m;
        totalEdit.EditValue = 0m;
        valueEdit.EditValue = 0m;
        adjustEdit.EditValue = 0m;
        otherTaxEdit.EditValue = 0m;
        balanceAmount = 0m;
        dateSource = StringTable.ains(1114669486);
        nonCashTotal = 0m;
        discountTotal = 0m;
        availableLimit = 0m;
        creditAmount = 0m;
        depositAmount = 0m;
        selectedIndex = 0;

        notesEdit.Text = string.Empty;
        // The grid is unbound while its tables are rebuilt and is bound to the new itemRows near
        // the end of this method.
        gridControl.DataSource = null;
        ownerEdit.EditValue = PermissionChecker.ChildSettings;
        averageEdit.EditValue = 0m;

        photoEdit.Image = null;
        itemCode = string.Empty;
        codeEdit.EditValue = string.Empty;
        memoEdit.Text = string.Empty;
        ValueConverter.ShowStatus(UiHelper.EmptyText);
        comboLookup.FillCodeCombo(locationComboBox);

        // Only the four listed type constants change the labels, the lookup filter and
        // sourceColumn's caption; other types leave these controls as they were. documentType must
        // not be null, since Equals is called on it.
        if (documentType.Equals(DocumentTypes.EntryEditor4First) || documentType.Equals(DocumentTypes.EntryEditor4FirstAlt))
        {
            typeLabel.Text = StringTable.ains(1114698961);
            captionLabel.Text = StringTable.ains(1115376530);
            comboLookup.SetupLookUpFiltered(lookupEdit, StringTable.ains(1114698946));

            sourceColumn.Caption = StringTable.ains(1115376913);
        }
        else if (documentType.Equals(DocumentTypes.EntryEditor4Second) || documentType.Equals(DocumentTypes.EntryEditor4SecondAlt))
        {
            typeLabel.Text = StringTable.ains(1114699707);
            captionLabel.Text = StringTable.ains(1114689641);
            comboLookup.SetupLookUpFiltered(lookupEdit, StringTable.ains(1114699693));

            sourceColumn.Caption = StringTable.ains(1115018918);
        }

        // Fills accountComboBox for the current editMode and sets autoFill through the out
        // parameter, so autoFill is decided again on every reload.
        comboLookup.FillByMode(accountComboBox, editMode, out autoFill);
        comboLookup.FillStatusCombo(typeComboBox);

        // Replaces the three tables after the combos are filled. Anything bound to the old tables
        // must be bound again, as the grid is below.
        CreateMainTable();
        CreateItemTable();
        CreateDetailTable();

        // Taken after the account combo is filled and the date is set, so selectedAccount and
        // lastDate hold the reset values and not the values from before the reload.
        selectedAccount = accountComboBox.Text;
        lastDate = dateEdit.DateTime;

        photoPanel.Visible = AppSettings.ShowEntryPanel;
        // SpinEdit.Value is decimal, so the day count setting is cast before it is assigned.
        daysSpinEdit.Value = (decimal)AppSettings.DefaultDayCount;

        rateEdit.EditValue = 0m;
        changeEdit.EditValue = 0m;
        paidEdit.EditValue = 0m;
        feeEdit.EditValue = 0m;

        ValueConverter.FormatAmount(rateEdit, true);
        ValueConverter.FormatAmount(paidEdit, true);
        ValueConverter.FormatAmount(feeEdit, true);
        ValueConverter.FormatAmount(changeEdit, true);

        ValueConverter.FormatRate(advanceEdit);
        ValueConverter.ApplyEditorLook(quantityEdit);
        ValueConverter.ApplyEditorLook(countEdit);
        ValueConverter.FormatAmount(sumEdit, true);
        ValueConverter.FormatAmountComponent(amountEdit);
        ValueConverter.FormatAmount(totalEdit, true);
        ValueConverter.FormatAmount(adjustEdit, true);
        ValueConverter.FormatAmount(otherTaxEdit, true);
        ValueConverter.FormatAmount(averageEdit, true);
        ValueConverter.FormatAmount(valueEdit, true);
        ValueConverter.ApplyEditorLook(amountRepository);
        ValueConverter.FormatAmountComponent(nameRepository);
        ValueConverter.ApplyEditorLook(codeRepository);
        ValueConverter.FormatAmount(priceRepository);
        ValueConverter.FormatAmount(valueRepository);
        ValueConverter.FormatAmount(percentRepository);
        ValueConverter.FormatAmount(unitRepository);
        ValueConverter.FormatRate(quantityRepository);
        ValueConverter.FormatQuantity(sourceColumn);
        ValueConverter.FormatQuantity(codeColumn2);
        ValueConverter.FormatQuantity(colInsurance);
        ValueConverter.FormatAmount(colBaseCost);
        ValueConverter.FormatAmountComponent(colSurcharge);
        ValueConverter.FormatAmountComponent(nonCoverColumn);
        ValueConverter.FormatAmountComponent(batchColumn);
        ValueConverter.FormatAmountComponent(realPartyColumn);
        ValueConverter.FormatAmount(remarkColumn);
        ValueConverter.FormatRate(stampColumn);

        // ADD gives the date editor the editor look. Every other mode, REFRESH included, gives it
        // the button look.
        if (editMode == ValueConverter.EditMode.ADD)
        {
            ValueConverter.ApplyEditorLook(dateEdit);
        }
        else
        {
            ValueConverter.ApplyButtonLook(dateEdit);
        }
        ValueConverter.ApplyEditorLook(dueDateEdit);

        // Binds the grid to the line table just built by CreateMainTable, which holds no rows yet.
        gridControl.DataSource = itemRows;

        packingColumn.OptionsColumn.AllowEdit = true;
        // The if/else sets paymentKind to one of two StringTable values, depending on whether
        // AppSettings.aold equals the key used for dateSource's default.
        paymentKind = AppSettings.aohx.ToString();
        if (AppSettings.aold.Equals(StringTable.ains(1114669486)))
        {
            paymentKind = StringTable.ains(1114675993);
        }
        else
        {
            paymentKind = StringTable.ains(1114679524);
        }
        canEdit = false;
        stampColumn.Visible = AppSettings.ShowEntryExtraColumn;
        // The four optional columns and the gross and net pair follow the settings only when the
        // general tab is selected. Otherwise they keep their current visibility, while stampColumn
        // follows its setting either way.
        if (tabControl.SelectedTabPage == generalTab)
        {
            ptCountColumn.Visible = AppSettings.ShowEntryColumn1;
            reportIdColumn.Visible = AppSettings.ShowEntryColumn2;
            colFreight.Visible = AppSettings.ShowEntryColumn3;
            colInsurance.Visible = AppSettings.ShowEntryColumn4;
            colGrossValue.Visible = AppSettings.ShowEntryColumnPair;
            colNetValue.Visible = AppSettings.ShowEntryColumnPair;
        }
        // Runs on every reload, whichever tab is selected, and is called with null sender and args
        // like an event.
        UpdateColumnVisibility(null, null);
        // The code editor, the over label and the generate button are hidden, and auto-complete is
        // turned off, at the end of every reload.
        codeEdit.Visible = false;
        overLabel.Visible = false;
        generateButton.Visible = false;
        isAutoComplete = false;
    }
    /// <summary>
    /// The fields from here on have no initializers except priceSource. Their strings start as null
    /// rather than empty, bools start false and decimals start at 0.
    /// </summary>
    private bool amountSignCorrected;
    private bool skipNextRecalculation;
    private string loadedDocumentNo;
    private int dueOffset;
    private bool suppressAmountWarning;
    private string permissionMarkers;
    private bool skipColumnRecalculation;
    private bool hasCostAccess;
    private string enteredAmountBase;
    private string areaCode;
    private string groupCode;
    private bool hasChildRows;
    private decimal initialLimit;
    private bool isCalculated;
    private bool isEditingRow;
    private decimal lastSettlementAmount;
    private string pricingMode;
    private bool profitEdited;
    private string salesCode;
    private string savedAccount;
    private string savedDocNo;
    private string statusText;
    private bool suppressProfitPrompt;
    private decimal usedCardAmount;
    private bool includeExtra;
    /// <summary>
    /// The only field in this group that starts as an empty string and not null.
    /// </summary>
    private string priceSource = string.Empty;
    private decimal lastWarnedAmount;
}
