/*
 * Edits one record in a DevExpress form with several tabs, grids and lookup editors. Each
 * constructor picks a starting mode: a new record, an existing record opened by key, or an
 * existing record copied as new. The constructor also sets the title and creates the form's own
 * service objects. OnFormLoad calls ResetForm to clear every editor, rebuild the in-memory tables,
 * fill combos and lookups, and apply display formats. For the keyed modes it then loads the
 * record. editMode is the shared state that decides whether a load happens and which mode the form
 * ends in, and ApplyAccessVisibility runs last to hide or lock controls by the user's role.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class RecordEditForm4 : XtraForm
{
    /// <summary>
    /// Every constructor creates new service objects. QueryRunner, AppDataService, PriceCalculator3
    /// and ItemLookup2 get ConfigValues.Connection; JournalWriter3 and PermissionChecker are
    /// created without arguments.
    /// </summary>
    private QueryRunner recordRepository;

    /// <summary>
    /// ResetForm uses this service to fill the combo boxes, the filtered groupLookup, levelCombo,
    /// dateCombo, currencyCombo and the grid's status repository item.
    /// </summary>
    private AppDataService comboLoader;

    /// <summary>
    /// ResetForm uses this to fill the eight LookUpEdit filters and, through FindIisValue, to pick
    /// the value each one starts with.
    /// </summary>
    private JournalWriter3 editHelper;

    private PriceCalculator3 changeTracker;

    private ItemLookup2 lookupService;

    /// <summary>
    /// The field initialiser takes this from a StringTable entry, so it is set before any
    /// constructor body runs.
    /// </summary>
    private string originalKey = StringTable.ains(1114665182);

    /// <summary>
    /// Key of the record to load. It is empty from the parameterless constructor and the caller's
    /// key from the other two, and OnFormLoad passes it to LoadRecord.
    /// </summary>
    private string lastSavedName;

    /// <summary>
    /// Only the third constructor sets this, from its copyAsNew argument; the other two set false.
    /// When it is true, OnFormLoad loads the keyed record but leaves the form in New mode.
    /// </summary>
    private bool isSaved;

    /// <summary>
    /// rowCount, pageIndex, itemIndex and rowCounter are all set back to zero on every ResetForm
    /// call.
    /// </summary>
    private int rowCount;

    private int pageIndex;

    private int itemIndex;

    private int rowCounter;

    private bool awaitingNewRow;

    private DataTable mainTable;

    private DataTable sourceTable;

    private DataTable primaryItemsTable;

    private DataTable secondaryItemsTable;

    private DataTable codeTable;

    private DataTable gridTable;

    private DataTable deletedRowsTable;

    /// <summary>
    /// A LineItem exists from construction onward, and ResetForm does not replace it.
    /// </summary>
    private LineItem currentEntry = new LineItem();

    /// <summary>
    /// The parameterless constructor sets New and the keyed ones set Edit. OnFormLoad switches a
    /// copy to New, and ResetModeAndRefresh turns View back into Edit.
    /// </summary>
    private ValueConverter.EditMode editMode;

    /// <summary>
    /// Holds the enum's default value until it is assigned. ResetGridMode turns Reload into Edit
    /// and leaves any other value as it is.
    /// </summary>
    private ValueConverter.EditMode activeTabKind;

    /// <summary>
    /// ResetForm clears this as its last step before the role rules are applied.
    /// </summary>
    private bool refreshPending;

    /// <summary>
    /// ResetForm empties this first, so a reset form starts with no remembered code.
    /// </summary>
    private string originalCode = string.Empty;

    /// <summary>
    /// Unlike most of the other service objects, this checker is built without
    /// ConfigValues.Connection.
    /// </summary>
    private PermissionChecker lookupService2;

    private bool skipNextValidation;

    private bool lastNewItemsChecked;

    /// <summary>
    /// Public and writable from outside the form; starts as an empty string.
    /// </summary>
    public string AuthorizationToken = string.Empty;

    private string lookupMessage = string.Empty;

    private string previousFlagNote = string.Empty;

    private decimal defaultAmount;

    private bool suppressPercentUpdate;

    private bool suppressAmountUpdate;

    private bool baseValueIsZero;

    private bool skipNextValueChange;

    private IContainer components;

    private OpenFileDialog openFileDialog;

    /// <summary>
    /// ResetForm fills this repository combo from a list through comboLoader.
    /// </summary>
    private RepositoryItemComboBox statusComboRepo;

    private RepositoryItemTextEdit codeTextRepo;

    private RepositoryItemTextEdit nameTextRepo;

    private RepositoryItemTextEdit amountTextRepo;

    private RepositoryItemTextEdit quantityTextRepo;

    private RepositoryItemTextEdit descriptionTextRepo;

    private RepositoryItemTextEdit unitPriceTextRepo;

    private RepositoryItemTextEdit discountTextRepo;

    private RepositoryItemTextEdit remarkTextRepo;

    private RepositoryItemTextEdit taxTextRepo;

    private RepositoryItemTextEdit weightTextRepo;

    private RepositoryItemTextEdit batchTextRepo;

    private RepositoryItemTextEdit totalTextRepo;

    private RepositoryItemTextEdit sizeTextRepo;

    private RepositoryItemTextEdit colorTextRepo;

    private RepositoryItemTextEdit referenceTextRepo;

    private RepositoryItemTextEdit serialTextRepo;

    private SimpleButton cancelButton;

    private Panel buttonPanel;

    private SimpleButton saveButton;

    private SimpleButton closeButton;

    private PanelControl footerPanel;

    private DevExpress.XtraTab.XtraTabPage detailsTab;

    private Label thirdInfoLabel;

    private LookUpEdit categoryLookup;

    private Label lookupLabelB;

    private Label totalLabel;

    private Label averageLabel;

    private LookUpEdit filterLookup2;

    private LookUpEdit countryLookup;

    private Label lookupLabelE;

    private Label lookupLabelF;

    private Label lookupLabelG;

    private LookUpEdit filterLookup4;

    private Label lookupLabelH;

    private LookUpEdit filterLookup5;

    private Label lookupLabelI;

    private Label lookupLabelJ;

    private Label lookupLabelK;

    private Label lookupLabelL;

    private LookUpEdit cityLookup;

    private LookUpEdit filterLookup7;

    private LookUpEdit filterLookup8;

    private Label lookupLabelM;

    private Label lookupLabelN;

    private Label lookupLabelO;

    private Label lookupLabelP;

    private DevExpress.XtraTab.XtraTabPage DetailsPage;

    private Label photoLabel;

    private Panel photoPanel;

    private PictureEdit photoEdit;

    private Panel photoSidePanel;

    private Label photoCaption;

    private SimpleButton photoBrowseButton;

    private SimpleButton photoClearButton;

    private LookUpEdit groupLookup;

    private TextEdit codeCopyEdit;

    private Label nameLabel;

    private TextEdit amountEdit;

    private Label amountLabel;

    private DevExpress.XtraTab.XtraTabPage GeneralPage;

    private GridControl recordGrid;

    private GridView itemGridView;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnA;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnB;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnC;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnD;

    private RepositoryItemComboBox itemStatusRepo;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnE;

    private RepositoryItemTextEdit itemTextRepoA;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnF;

    private RepositoryItemTextEdit itemTextRepoB;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnG;

    private RepositoryItemTextEdit itemTextRepoC;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnH;

    private RepositoryItemTextEdit itemTextRepoD;

    private DevExpress.XtraGrid.Columns.GridColumn itemColumnI;

    private RepositoryItemTextEdit itemTextRepoE;

    private PanelControl gridFooterPanel;

    private SimpleButton gridAddButton;

    private SimpleButton gridRemoveButton;

    private GridView gridDetailView;

    private DevExpress.XtraTab.XtraTabPage gridTab;

    private CheckEdit activeCheck;

    private LabelControl optionLabelA;

    private SimpleButton actionButton;

    private LabelControl optionLabelB;

    private SimpleButton secondaryButton;

    private LabelControl optionLabelC;

    private PanelControl placeholderPanel;

    private TextEdit amountEdit2;

    private LabelControl valueLabelA;

    private LabelControl valueLabelB;

    private TextEdit adjustmentEdit;

    private TextEdit valueEditC;

    private LabelControl valueLabelC;

    private TextEdit valueEditD;

    private TextEdit amountEdit3;

    private LabelControl valueLabelD;

    private TextEdit endAmountEdit;

    private LabelControl valueLabelE;

    private TextEdit rangeTextEdit;

    private TextEdit codeEdit;

    private LabelControl valueLabelF;

    private LabelControl valueLabelG;

    private RadioGroup modeRadioGroup;

    private GridControl gridControl;

    private GridView itemsGridView;

    private DevExpress.XtraGrid.Columns.GridColumn historyColumnA;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn01;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn03;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn05;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn06;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn07;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn08;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn09;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn10;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn11;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn12;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn13;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn14;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn15;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn16;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn17;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn18;

    private DevExpress.XtraGrid.Columns.GridColumn historyColumnR;

    private DevExpress.XtraGrid.Columns.GridColumn historyColumnS;

    private DevExpress.XtraGrid.Columns.GridColumn historyColumnT;

    private DevExpress.XtraGrid.Columns.GridColumn historyColumnU;

    private DevExpress.XtraGrid.Columns.GridColumn historyColumnV;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn19;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn04;

    private ComboBoxEdit categoryComboBox;

    private GridView periodGridView;

    private DevExpress.XtraTab.XtraTabPage ExtraPage;

    private SplitContainerControl detailSplitContainer;

    private GridControl detailGrid;

    private GridView detailGridView;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnA;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnB;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnC;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnD;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnE;

    private RepositoryItemTextEdit detailTextRepoA;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnF;

    private RepositoryItemComboBox lookupRepositoryCombo;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnG;

    private RepositoryItemTextEdit detailTextRepoB;

    private DevExpress.XtraGrid.Columns.GridColumn detailColumnH;

    private SimpleButton detailRefreshButton;

    private SplitContainerControl lowerSplitContainer;

    private GridControl lowerGrid;

    private GridView entriesGridView;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnA;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnB;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnC;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnD;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnE;

    private RepositoryItemTextEdit lowerTextRepoA;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnF;

    private RepositoryItemComboBox entryComboBox;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnG;

    private RepositoryItemTextEdit lowerTextRepoB;

    private DevExpress.XtraGrid.Columns.GridColumn lowerColumnH;

    private SimpleButton lowerAddButton;

    private SimpleButton lowerDeleteButton;

    private GridControl summaryGrid;

    private GridView balanceGridView;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnA;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnB;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnC;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnD;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnE;

    private RepositoryItemTextEdit summaryTextRepoA;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnF;

    private RepositoryItemComboBox rateComboBox;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnG;

    private RepositoryItemTextEdit summaryTextRepoB;

    private DevExpress.XtraGrid.Columns.GridColumn summaryColumnH;

    private Panel noteEditPanel;

    private Panel noteViewPanel;

    private TextEdit noteEditA;

    private LabelControl noteLabelA;

    private TextEdit noteEditB;

    private LabelControl noteLabelB;

    private Panel noteSidePanel;

    private Panel noteFooterPanel;

    private LabelControl noteLabelC;

    private GridView noteGridViewA;

    private GridView noteGridViewB;

    private GridView noteGridViewC;

    private DevExpress.XtraTab.XtraTabPage fieldsTab;

    private LabelControl extraLabelA;

    private ComboBoxEdit departmentCombo;

    private CheckEdit reviewedCheck;

    private SimpleButton extraButton;

    private LabelControl extraLabelB;

    private ComboBoxEdit secondaryCombo;

    private LabelControl extraLabelC;

    private ComboBoxEdit levelCombo;

    private Panel InfoPanel;

    private LabelControl InfoLabel;

    private TextEdit discountEdit;

    private ComboBoxEdit defaultOwnerCombo;

    private LabelControl extraLabelE;

    private LabelControl extraLabelF;

    private TextEdit defaultCodeEdit;

    private LabelControl extraLabelG;

    private TextEdit codeEdit2;

    private LabelControl extraLabelH;

    private CheckEdit notifyCheck;

    private LabelControl extraLabelI;

    private CheckEdit allowNewItemsCheck;

    private LabelControl extraLabelJ;

    private TextEdit titleEdit;

    private LabelControl extraLabelK;

    private RadioGroup genderGroup;

    private LabelControl extraLabelL;

    private ComboBoxEdit secondaryComboEdit;

    private LabelControl extraLabelM;

    private LabelControl extraLabelN;

    private SimpleButton extraButtonB;

    private RadioGroup modeGroup;

    private LabelControl statusLabel2;

    private TextEdit middleNameEdit;

    private MemoEdit commentsMemo;

    private ComboBoxEdit roleCombo;

    private DevExpress.XtraTab.XtraTabControl mainTabControl;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn02;

    private CheckEdit flagOneCheck;

    private CheckEdit flagTwoCheck;

    private CheckEdit flagThreeCheck;

    private LabelControl statusLabel;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn20;

    private RepositoryItemTextEdit tabTextRepoA;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn21;

    private RepositoryItemTextEdit tabTextRepoB;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn22;

    private RepositoryItemTextEdit tabTextRepoC;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn23;

    private RepositoryItemTextEdit tabTextRepoD;

    private DevExpress.XtraGrid.Columns.GridColumn dataColumn24;

    private DevExpress.XtraGrid.Columns.GridColumn newRowCodeColumn;

    private DevExpress.XtraGrid.Columns.GridColumn newRowDescriptionColumn;

    private DevExpress.XtraTab.XtraTabPage finalTabPage;

    private LabelControl finalLabelA;

    private TextEdit phoneEdit;

    private LabelControl finalLabelB;

    private LabelControl finalLabelC;

    private ComboBoxEdit dateCombo;

    private LabelControl finalLabelD;

    private LabelControl finalLabelE;

    private TextEdit amountEdit4;

    private LabelControl finalLabelF;

    private ComboBoxEdit currencyCombo;

    /// <summary>
    /// Builds a form for a new record: empty key, New mode and title kind 1. Nothing is read here,
    /// and OnFormLoad skips loading because the mode is not Edit.
    /// </summary>
    public RecordEditForm4()
    {
        this.InitializeComponent();
        this.recordRepository = new QueryRunner(ConfigValues.Connection);
        this.comboLoader = new AppDataService(ConfigValues.Connection);
        this.editHelper = new JournalWriter3();
        this.changeTracker = new PriceCalculator3(ConfigValues.Connection);
        this.lookupService = new ItemLookup2(ConfigValues.Connection);
        this.lastSavedName = string.Empty;
        this.editMode = ValueConverter.EditMode.New;
        this.lookupService2 = new PermissionChecker();
        this.isSaved = false;
        this.SetFormTitle(1, string.Empty);
    }

    /// <summary>
    /// Opens an existing record for editing. The key is kept in lastSavedName for OnFormLoad to
    /// load later, and it is appended to the title.
    /// </summary>
    public RecordEditForm4(string key)
    {
        this.InitializeComponent();
        this.recordRepository = new QueryRunner(ConfigValues.Connection);
        this.comboLoader = new AppDataService(ConfigValues.Connection);
        this.editHelper = new JournalWriter3();
        this.changeTracker = new PriceCalculator3(ConfigValues.Connection);
        this.lookupService = new ItemLookup2(ConfigValues.Connection);
        this.lastSavedName = key;
        this.editMode = ValueConverter.EditMode.Edit;
        this.lookupService2 = new PermissionChecker();
        this.isSaved = false;
        this.SetFormTitle(2, key);
    }

    /// <summary>
    /// Works like the keyed constructor, but stores copyAsNew in isSaved and uses title kind 3. For
    /// example, new RecordEditForm4("K", true) makes OnFormLoad load record K and then leave the
    /// form in New mode. With false, it loads K for editing like RecordEditForm4("K").
    /// </summary>
    public RecordEditForm4(string key, bool copyAsNew)
    {
        this.InitializeComponent();
        this.recordRepository = new QueryRunner(ConfigValues.Connection);
        this.comboLoader = new AppDataService(ConfigValues.Connection);
        this.editHelper = new JournalWriter3();
        this.changeTracker = new PriceCalculator3(ConfigValues.Connection);
        this.lookupService = new ItemLookup2(ConfigValues.Connection);
        this.lastSavedName = key;
        // The mode is Edit here even for a copy, because OnFormLoad loads only in Edit mode and
        // does the switch to New itself.
        this.editMode = ValueConverter.EditMode.Edit;
        this.lookupService2 = new PermissionChecker();
        this.isSaved = copyAsNew;
        this.SetFormTitle(3, key);
    }

    /// <summary>
    /// ResetForm always runs first, so a record is loaded into freshly cleared controls and newly
    /// built tables. Only Edit mode loads anything; a new form keeps its reset values.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        this.ResetForm();
        if (this.editMode == ValueConverter.EditMode.Edit)
        {
            if (this.isSaved)
            {
                // Switching to New before the load means LoadRecord runs while the mode is New.
                // Setting New again afterwards keeps the copy in New even if the load changes
                // editMode.
                this.editMode = ValueConverter.EditMode.New;
                this.LoadRecord(this.lastSavedName);
                this.editMode = ValueConverter.EditMode.New;
                // The return stops the plain edit load below from running the same record a second
                // time.
                return;
            }
            
            // Plain edit path: the load runs with editMode still Edit, as the keyed constructor
            // set it.
            this.LoadRecord(this.lastSavedName);
        }
    }

    /// <summary>
    /// Only View (a loaded record) drops back to Edit. A New record stays New, so this cannot turn an unsaved
    /// record into an edit. The button state is refreshed in every case.
    /// </summary>
    private void ResetModeAndRefresh()
    {
        if (this.editMode == ValueConverter.EditMode.View)
        {
            this.editMode = ValueConverter.EditMode.Edit;
        }

        this.UpdateButtonsState();
    }

    /// <summary>
    /// Does for activeTabKind what ResetModeAndRefresh does for editMode, but only for Reload, and
    /// it refreshes no buttons.
    /// </summary>
    private void ResetGridMode()
    {
        if (this.activeTabKind == ValueConverter.EditMode.Reload)
        {
            this.activeTabKind = ValueConverter.EditMode.Edit;
        }
    }

    /// <summary>
    /// kind matches the constructor that calls it: 1 for new, 2 for edit, 3 for copy. Kinds 2 and 3
    /// append key to their StringTable prefix, so kind 2 with key "A1" gives that prefix followed
    /// by A1; kind 1 ignores key. Each kind also sets its own form Name. Any other kind leaves Text
    /// and Name unchanged.
    /// </summary>
    private void SetFormTitle(int kind, string key)
    {
        switch (kind)
        {
            case 1:
                this.Text = StringTable.ains(1114780097);
                this.Name = StringTable.ains(1114780132);
                break;
            case 2:
                this.Text = StringTable.ains(1114780054) + key;
                this.Name = StringTable.ains(1114780076);
                break;
            case 3:
                this.Text = StringTable.ains(1114783327) + key;
                this.Name = StringTable.ains(1114783343);
                break;
        }
    }

    /// <summary>
    /// Metodo para iniciar los controles del formulario
    /// </summary>
    private void ResetForm()
    {
        this.originalCode = string.Empty;
        // Every reset opens on fieldsTab, whatever tab was showing before.
        this.mainTabControl.SelectedTabPage = this.fieldsTab;
        this.modeGroup.Enabled = true;
        this.modeGroup.EditValue = StringTable.ains(1114680445);
        this.genderGroup.EditValue = StringTable.ains(1114675194);
        // Text editors and lookups are emptied with string.Empty rather than null; photoEdit is
        // the one control cleared with null.
        this.codeEdit2.Text = string.Empty;
        this.titleEdit.Text = string.Empty;
        this.secondaryComboEdit.Text = string.Empty;
        this.roleCombo.Text = string.Empty;
        this.commentsMemo.Text = string.Empty;
        this.photoEdit.Image = null;
        this.middleNameEdit.Text = string.Empty;
        this.groupLookup.EditValue = string.Empty;
        this.categoryComboBox.EditValue = string.Empty;
        this.secondaryCombo.Text = string.Empty;
        // The numeric editors get a decimal zero, the same value the designer gives them, so a
        // fresh form raises no change handler here before the tables below exist.
        this.amountEdit3.EditValue = 0m;
        this.amountEdit2.EditValue = 0m;
        this.amountEdit.EditValue = 0m;
        this.noteEditA.EditValue = 0m;
        this.rangeTextEdit.EditValue = 0m;
        this.endAmountEdit.EditValue = 0m;
        this.adjustmentEdit.EditValue = 0m;
        this.amountEdit4.EditValue = 0m;
        this.activeCheck.Checked = false;
        this.flagOneCheck.Checked = false;
        this.flagTwoCheck.Checked = false;
        this.flagThreeCheck.Checked = false;
        this.modeRadioGroup.EditValue = StringTable.ains(1114666542);
        this.codeEdit.Text = string.Empty;
        this.valueEditD.Text = string.Empty;
        this.valueEditC.Text = string.Empty;
        this.defaultCodeEdit.Text = string.Empty;
        // The counters go back to zero before the tables are rebuilt below.
        this.rowCount = 0;
        this.pageIndex = 0;
        this.itemIndex = 0;
        this.rowCounter = 0;
        UiHelper.FillModeChoices(this.departmentCombo);
        // The in-memory tables are rebuilt only after the editors are reset. CreateGridTables runs
        // three times, once per StringTable argument.
        this.BuildLinesTable();
        this.CreateGridTables(StringTable.ains(1114684731));
        this.CreateGridTables(StringTable.ains(1114770109));
        this.CreateGridTables(StringTable.ains(1114770103));
        this.BuildItemTable();
        this.BuildTotalsTable();
        // UpdatePageStates runs after every table above has been built.
        this.UpdatePageStates();
        this.allowNewItemsCheck.Checked = false;
        this.notifyCheck.Checked = false;
        this.reviewedCheck.Checked = false;
        // categoryComboBox and defaultOwnerCombo are both filled with FillLfeCombo, so they offer
        // the same choices.
        this.comboLoader.FillLfnCombo(this.secondaryComboEdit);
        this.comboLoader.FillLfrCombo(this.secondaryCombo);
        this.comboLoader.FillCodeCombo(this.roleCombo);
        this.comboLoader.FillLfeCombo(this.categoryComboBox);
        this.comboLoader.FillLfeCombo(this.defaultOwnerCombo);
        this.comboLoader.SetupLookUpFiltered(this.groupLookup, StringTable.ains(1114698946));
        this.comboLoader.FillAndSetEnabled(this.levelCombo, true);
        // groupLookup is emptied again after SetupLookUpFiltered, so it starts with no selection
        // under its new filter.
        this.groupLookup.EditValue = string.Empty;
        this.comboLoader.FillChoiceCombo(this.dateCombo);
        this.phoneEdit.Text = string.Empty;
        this.comboLoader.FillYesNoCombo(this.currencyCombo);
        // Each lookup is filled here before its EditValue is chosen further down, so that value is
        // picked from a filled list. filterLookup8 and cityLookup use the same StringTable
        // argument, and the last four pass an empty string.
        this.editHelper.PopulateLookUp(this.filterLookup5, StringTable.ains(1114675114), true);
        this.editHelper.PopulateLookUp(this.filterLookup8, StringTable.ains(1114674290), true);
        this.editHelper.PopulateLookUp(this.filterLookup7, StringTable.ains(1114680445), true);
        this.editHelper.PopulateLookUp(this.cityLookup, StringTable.ains(1114674290), true);
        this.editHelper.PopulateLookUp(this.filterLookup4, string.Empty, true);
        this.editHelper.PopulateLookUp(this.filterLookup2, string.Empty, true);
        this.editHelper.PopulateLookUp(this.countryLookup, string.Empty, true);
        this.editHelper.PopulateLookUp(this.categoryLookup, string.Empty, true);
        // From here on, each repository item and grid column gets one of ValueConverter's formats:
        // FormatAmount, FormatAmountComponent, FormatQuantity or ApplyEditorLook.
        this.comboLoader.FillRepositoryFromList(this.statusComboRepo);
        ValueConverter.ApplyEditorLook(this.codeTextRepo);
        ValueConverter.FormatAmountComponent(this.nameTextRepo);
        ValueConverter.FormatAmountComponent(this.referenceTextRepo);
        ValueConverter.FormatAmount(this.amountEdit2, true);
        ValueConverter.ApplyEditorLook(this.quantityTextRepo);
        ValueConverter.ApplyEditorLook(this.discountTextRepo);
        ValueConverter.ApplyEditorLook(this.weightTextRepo);
        ValueConverter.ApplyEditorLook(this.sizeTextRepo);
        ValueConverter.FormatAmountComponent(this.descriptionTextRepo);
        ValueConverter.FormatAmountComponent(this.remarkTextRepo);
        ValueConverter.FormatAmountComponent(this.batchTextRepo);
        ValueConverter.FormatAmountComponent(this.colorTextRepo);
        ValueConverter.FormatAmountComponent(this.tabTextRepoB);
        ValueConverter.FormatAmountComponent(this.tabTextRepoD);
        ValueConverter.FormatAmount(this.amountTextRepo);
        ValueConverter.FormatAmount(this.unitPriceTextRepo);
        ValueConverter.FormatAmount(this.taxTextRepo);
        ValueConverter.FormatAmount(this.totalTextRepo);
        ValueConverter.FormatAmount(this.tabTextRepoA);
        ValueConverter.FormatAmount(this.tabTextRepoC);
        ValueConverter.FormatQuantity(this.dataColumn03);
        ValueConverter.FormatAmount(this.dataColumn06);
        ValueConverter.FormatAmount(this.dataColumn19);
        ValueConverter.FormatQuantity(this.dataColumn08);
        ValueConverter.FormatQuantity(this.dataColumn11);
        ValueConverter.FormatQuantity(this.dataColumn14);
        ValueConverter.FormatQuantity(this.dataColumn17);
        ValueConverter.FormatAmount(this.dataColumn09);
        ValueConverter.FormatAmount(this.dataColumn12);
        ValueConverter.FormatAmount(this.dataColumn15);
        ValueConverter.FormatAmount(this.dataColumn18);
        ValueConverter.FormatAmountComponent(this.dataColumn07);
        ValueConverter.FormatAmountComponent(this.dataColumn10);
        ValueConverter.FormatAmountComponent(this.dataColumn13);
        ValueConverter.FormatAmountComponent(this.dataColumn16);
        ValueConverter.FormatAmountComponent(this.dataColumn20);
        ValueConverter.FormatAmountComponent(this.dataColumn22);
        // Each lookup's starting value comes from editHelper.FindIisValue, keyed by its own
        // StringTable entry.
        this.filterLookup5.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688159));
        this.filterLookup8.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688130));
        this.filterLookup7.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688346));
        this.cityLookup.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688182));
        this.filterLookup4.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688334));
        this.filterLookup2.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688362));
        this.countryLookup.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688276));
        this.categoryLookup.EditValue = this.editHelper.FindIisValue(StringTable.ains(1114688304));
        // The role value comes only from AppSettings.LocalCurrency and the combo is disabled, so it cannot
        // be changed from this form. levelCombo below also takes its value from settings but stays
        // editable unless the role is Supervisor.
        this.roleCombo.EditValue = AppSettings.LocalCurrency;
        this.roleCombo.Enabled = false;
        this.levelCombo.EditValue = AppSettings.OfficeCode;
        // Standalone editors get the two-argument FormatAmount with true; the repository items and
        // columns after them get the one-argument forms.
        ValueConverter.FormatAmount(this.discountEdit, true);
        ValueConverter.FormatAmount(this.amountEdit3, true);
        ValueConverter.FormatAmount(this.endAmountEdit, true);
        ValueConverter.FormatAmount(this.rangeTextEdit, true);
        ValueConverter.FormatAmount(this.noteEditB, true);
        ValueConverter.FormatAmount(this.itemTextRepoB);
        ValueConverter.FormatAmount(this.itemTextRepoC);
        ValueConverter.FormatAmount(this.itemTextRepoD);
        ValueConverter.FormatAmount(this.itemTextRepoE);
        ValueConverter.FormatAmountComponent(this.itemColumnF);
        ValueConverter.FormatAmountComponent(this.itemColumnG);
        ValueConverter.FormatAmountComponent(this.itemColumnH);
        ValueConverter.FormatAmountComponent(this.itemColumnI);
        ValueConverter.ApplyEditorLook(this.detailTextRepoA);
        ValueConverter.FormatAmountComponent(this.detailTextRepoB);
        ValueConverter.ApplyEditorLook(this.lowerTextRepoA);
        ValueConverter.FormatAmountComponent(this.lowerTextRepoB);
        ValueConverter.ApplyEditorLook(this.summaryTextRepoA);
        ValueConverter.FormatAmountComponent(this.summaryTextRepoB);
        ValueConverter.FormatAmount(this.detailColumnG);
        ValueConverter.FormatAmount(this.detailColumnH);
        ValueConverter.FormatQuantity(this.detailColumnE);
        ValueConverter.FormatAmount(this.lowerColumnG);
        ValueConverter.FormatAmount(this.lowerColumnH);
        ValueConverter.FormatQuantity(this.lowerColumnE);
        ValueConverter.FormatAmount(this.summaryColumnG);
        ValueConverter.FormatAmount(this.summaryColumnH);
        ValueConverter.FormatQuantity(this.summaryColumnE);
        ValueConverter.ApplyEditorLook(this.serialTextRepo);
        ValueConverter.FormatAmount(this.amountEdit, true);
        ValueConverter.FormatAmountComponent(this.amountEdit4);
        // The footer panel gets ApplyButtonLook as well as the three footer buttons.
        ValueConverter.ApplyButtonLook(this.footerPanel);
        ValueConverter.ApplyButtonLook(this.cancelButton);
        ValueConverter.ApplyButtonLook(this.closeButton);
        ValueConverter.ApplyButtonLook(this.saveButton);
        // Layout and button state are refreshed after every value above is set, so they reflect
        // the reset form.
        this.RefreshModeLayout();
        this.UpdateButtonsState();
        // ApplyAccessVisibility runs later and sets notifyCheck for every role it matches, showing
        // it only for Administrator. The AppSettings.ShowNotifyCheck choice made here survives only for a
        // role that no branch there covers.
        if (AppSettings.ShowNotifyCheck)
        {
            this.notifyCheck.Visible = true;
        }
        else
        {
            this.notifyCheck.Visible = false;
        }

        this.refreshPending = false;
        UiHelper.FillRadioGroupHeight(this.modeGroup);
        // The role rules run last, so no earlier step in this method can undo what they hide or
        // disable.
        this.ApplyAccessVisibility();
    }

    /// <summary>
    /// Metodo para definir la visibilidad de los elementos del formulario segun el nivel del usuario
    /// </summary>
    private void ApplyAccessVisibility()
    {
        // Administrator is the only branch that shows these controls and both split panels.
        // Manager, Cashier, Supervisor and Viewer all hide notifyCheck, lowerSplitContainer,
        // countryLookup, categoryLookup, lookupLabelB, lookupLabelF, averageLabel and
        // thirdInfoLabel. A role not listed here changes nothing and keeps the visibility set
        // earlier.
        if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Administrator)
        {
            this.notifyCheck.Visible = true;
            this.lowerSplitContainer.Visible = true;
            this.detailSplitContainer.PanelVisibility = SplitPanelVisibility.Both;
            this.countryLookup.Visible = true;
            this.categoryLookup.Visible = true;
            this.lookupLabelB.Visible = true;
            this.lookupLabelF.Visible = true;
            this.averageLabel.Visible = true;
            this.thirdInfoLabel.Visible = true;
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Manager)
        {
            this.notifyCheck.Visible = false;
            this.lowerSplitContainer.Visible = false;
            // Only Manager narrows detailSplitContainer to Panel1. Cashier, Supervisor and Viewer
            // leave its panel setting as it is.
            this.detailSplitContainer.PanelVisibility = SplitPanelVisibility.Panel1;
            this.countryLookup.Visible = false;
            this.categoryLookup.Visible = false;
            this.lookupLabelB.Visible = false;
            this.lookupLabelF.Visible = false;
            this.averageLabel.Visible = false;
            this.thirdInfoLabel.Visible = false;
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Cashier)
        {
            // Cashier hides the most: besides the shared set, it hides filterLookup2 with
            // lookupLabelE and totalLabel, and removes detailsTab.
            this.notifyCheck.Visible = false;
            this.lowerSplitContainer.Visible = false;
            this.countryLookup.Visible = false;
            this.categoryLookup.Visible = false;
            this.filterLookup2.Visible = false;
            this.lookupLabelE.Visible = false;
            this.lookupLabelB.Visible = false;
            this.lookupLabelF.Visible = false;
            this.totalLabel.Visible = false;
            this.averageLabel.Visible = false;
            this.thirdInfoLabel.Visible = false;
            // PageVisible false takes the whole page off the tab strip, not just its contents.
            // Only the Cashier and Viewer branches touch detailsTab, and only to hide it.
            this.detailsTab.PageVisible = false;
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Supervisor)
        {
            this.notifyCheck.Visible = false;
            this.lowerSplitContainer.Visible = false;
            this.countryLookup.Visible = false;
            this.categoryLookup.Visible = false;
            this.lookupLabelB.Visible = false;
            this.lookupLabelF.Visible = false;
            this.averageLabel.Visible = false;
            this.thirdInfoLabel.Visible = false;
            // Supervisor hides the shared set and also cannot change levelCombo, which ResetForm
            // filled from AppSettings.OfficeCode. No branch here enables it again.
            this.levelCombo.Enabled = false;
        }
        else if (AppSettings.CurrentLicenseLevel == AppSettings.UserRole.Viewer)
        {
            // Viewer hides the shared set plus totalLabel and detailsTab, and unlike Supervisor it
            // leaves levelCombo editable.
            this.notifyCheck.Visible = false;
            this.lowerSplitContainer.Visible = false;
            this.countryLookup.Visible = false;
            this.categoryLookup.Visible = false;
            this.lookupLabelB.Visible = false;
            this.lookupLabelF.Visible = false;
            this.averageLabel.Visible = false;
            this.thirdInfoLabel.Visible = false;
            this.totalLabel.Visible = false;
            this.averageLabel.Visible = false;
            this.thirdInfoLabel.Visible = false;
            this.detailsTab.PageVisible = false;
        }
    }

    /// <summary>
    /// Empty body; calling it changes nothing.
    /// </summary>
    private void OnReservedHook()
    {
    }
    /// <summary>
    /// ResetForm does not zero these three counts, so they keep their values across a reset, unlike
    /// rowCount and rowCounter.
    /// </summary>
    private int detailRowCount;
    private int entryRowCount;
    private int mainRowCount;
}
